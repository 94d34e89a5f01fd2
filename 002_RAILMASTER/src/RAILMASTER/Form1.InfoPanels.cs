/*
 * These are helper members of Form1. A receive loop takes sensor board UDP datagrams, decodes them
 * into static temperatures and fan flags, and pushes the fan state to two forms through Invoke.
 * Registry checks compare the stored last-run date and latest version with the current ones and
 * update them. Other members fill the license panel, set up log4net and provide static log
 * wrappers, trim the log folder, show pump and injector data dialogs, color an IIC indicator and
 * store a pressure ramp request. The info panels are shown by moving a child form's panel1 into
 * panel_main.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Drawing;
using Dundas.Gauges.WinControl;
using Connections;
using System.Configuration;
using System.IO;
using System.Linq;
using log4net;
using Microsoft.Win32;
using Support2;

namespace RAILMASTER
{
	public partial class Form1 : Form, CommunicationMember
    {
        /// <summary>
        /// Reads one cylinder measurement from buffercilindro using fixed offsets from a base index
        /// of 1. The injection flux is at 1+INJ_FILTERMAX and the backflow four slots after it. The
        /// 25 flux samples are at 105, 107 and so on up to 153. The ready flag is at 155, so the
        /// buffer needs at least 156 elements.
        /// </summary>
        private void UpdateCylinderFlux()
        {
            int tempi = 1;
            FLUSSO_INJ_CILINDRO = buffercilindro[tempi + INJ_FILTERMAX];
            // Only this stored copy is rounded to 3 decimals; FLUSSO_INJ_CILINDRO keeps the
            // unrounded buffer value.
            storagedata.old_fluxinj = ((float)Math.Round(FLUSSO_INJ_CILINDRO, 3));
            FLUSSO_BACKFLOW_INJ = ((float)Math.Round(buffercilindro[tempi + INJ_FILTERMAX + 4], 3));
            // Samples sit in every second slot: for i = 24 the index is 1 + 104 + 48 = 153.
            for (int i = 0; i < 25; i++)
            {
                ultimoflux[i] = (double)buffercilindro[tempi + 104 + (2 * i)];
            }
            // The measurement counts as ready only when that slot holds exactly 1.
            misura_cilindro_pronta = buffercilindro[tempi + 154] == 1;
        }

        /// <summary>
        /// Moves the news panel into panel_main and on top of it; unlike the license and adjust
        /// handlers, nothing here moves it back.
        /// </summary>
        private void ShowNewsPanel(object sender, EventArgs e)
        {
            fnews.panel1.Parent = panel_main;
            fnews.panel1.BringToFront();
        }

        // SERIALIZZA IL DISPLAY TRASFORMA IN HEX
        public string trasforma(byte[] hex)
        {
            // A null input gives null and an empty array gives an empty string. Otherwise each
            // byte becomes two lowercase hex digits plus a space, so n bytes give 3n characters:
            // {0x0A, 0xFF} gives "0a ff ".
            if (hex == null) return null;
            if (hex.Length == 0) return String.Empty;

            StringBuilder str = new StringBuilder();

            foreach (byte by in hex)
            {
                str.Append(by.ToString("x2"));
                str.Append(' ');
            }
            return str.ToString();
        }

        // RICEVE E RISPONDE ALLE RICHIESTE DELLLA SCHEDA SENSORI: se la scheda scompare in automatico si disabilita per essere riconosciuta al restart RM
        public void serverThread()
        {
            // The condition is checked again only after Receive returns, because Receive blocks
            // until a datagram arrives. Clearing SensorBoard_IP therefore takes effect after the
            // next packet.
            while (SensorBoard_IP != "")
            {
                IPEndPoint iPEndPoint = new IPEndPoint(IPAddress.Any, 0);
                // The endpoint accepts any sender; Receive fills it with the address the datagram
                // came from.
                byte[] buffer = this.sensorboard_client.Receive(ref iPEndPoint);
                byte[] hex = buffer;
                string str = this.trasforma(hex);
                Form1.scheda_sensori.risposta = str;
                // Any datagram counts as a board reply, even one whose length is not decoded
                // below.
                schedasensori_risponde = true;
                // 36 characters means 12 bytes, as trasforma gives 3 per byte. Byte k starts at
                // 3k, so Substring(3k, 2) picks it. Bytes 1 to 3 are inputs, outputs and switches,
                // and bytes 4 to 11 are four integer/hundredths temperature pairs. Byte 0 is not
                // decoded.
                if (Form1.scheda_sensori.risposta.Length == 36)
                {
                    Form1.scheda_sensori.stato_ingressi = Form1.scheda_sensori.risposta.Substring(3, 2);
                    Form1.scheda_sensori.stato_uscite = Form1.scheda_sensori.risposta.Substring(6, 2);
                    // The low four bits of the outputs byte drive FAN1 to FAN4: "05" sets FAN1 and
                    // FAN3 and clears FAN2 and FAN4.
                    byte b = Convert.ToByte(Form1.scheda_sensori.stato_uscite, 16);
                    Form1.FAN1 = Convert.ToBoolean(b & 0x01);
                    Form1.FAN2 = Convert.ToBoolean(b & 0x02);
                    Form1.FAN3 = Convert.ToBoolean(b & 0x04);
                    Form1.FAN4 = Convert.ToBoolean(b & 0x08);
                    Form1.scheda_sensori.stato_switch = Form1.scheda_sensori.risposta.Substring(9, 2);
                    Form1.scheda_sensori.t1 = Form1.scheda_sensori.risposta.Substring(12, 2);
                    Form1.scheda_sensori.t1d = Form1.scheda_sensori.risposta.Substring(15, 2);
                    Form1.scheda_sensori.t2 = Form1.scheda_sensori.risposta.Substring(18, 2);
                    Form1.scheda_sensori.t2d = Form1.scheda_sensori.risposta.Substring(21, 2);
                    Form1.scheda_sensori.t3 = Form1.scheda_sensori.risposta.Substring(24, 2);
                    Form1.scheda_sensori.t3d = Form1.scheda_sensori.risposta.Substring(27, 2);
                    Form1.scheda_sensori.t4 = Form1.scheda_sensori.risposta.Substring(30, 2);
                    Form1.scheda_sensori.t4d = Form1.scheda_sensori.risposta.Substring(33, 2);
                    int Tanteroformat = Convert.ToInt32(Form1.scheda_sensori.t1, 16);
                    int Tdecimaleformat = Convert.ToInt32(Form1.scheda_sensori.t1d, 16);
                    int EGRantero = Convert.ToInt32(Form1.scheda_sensori.t2, 16);
                    int EGRDecimale = Convert.ToInt32(Form1.scheda_sensori.t2d, 16);
                    int CONTinterno = Convert.ToInt32(Form1.scheda_sensori.t3, 16);
                    int CONTdecimale = Convert.ToInt32(Form1.scheda_sensori.t3d, 16);
                    int val1 = Convert.ToInt32(Form1.scheda_sensori.t4, 16);
                    int val2 = Convert.ToInt32(Form1.scheda_sensori.t4d, 16);
                    // Each temperature is the integer byte plus the second byte in hundredths: t1
                    // "19" and t1d "32" give 25 + 50/100 = 25.5.
                    Form1.scheda_sensori.temp1 = Tanteroformat + Tdecimaleformat / 100f;
                    Form1.scheda_sensori.temp2 = EGRantero + EGRDecimale / 100f;
                    Form1.scheda_sensori.temp3 = CONTinterno + CONTdecimale / 100f;
                    Form1.scheda_sensori.temp4 = val1 + val2 / 100f;
                    // Simulated cooling replaces all four decoded temperatures with the high
                    // cooling threshold after decoding, so the real values are discarded.
                    if (simula_cooling)
                    {
                        Form1.scheda_sensori.temp1 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
                        Form1.scheda_sensori.temp2 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
                        Form1.scheda_sensori.temp3 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
                        Form1.scheda_sensori.temp4 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
                    }
                }
                // The fan updates run after every datagram, including ones not 36 characters long;
                // in that case the FAN flags keep their earlier values.
                Form1.FanIlluminationCallback method = new Form1.FanIlluminationCallback(DiagForm.illumina_ventole);
                // Invoke runs the callback on the UI thread and waits for it, so this receive loop
                // is held until each form has updated its fans. The first reply comes while the
                // constructor still runs: the handle check skips the update instead of letting
                // Invoke throw and end this loop before the form window exists.
                if (this.IsHandleCreated) this.Invoke(method);
                Form1.FanIlluminationCallback method2 = new Form1.FanIlluminationCallback(FreeTestForm.illumina_ventole);
                if (this.IsHandleCreated) this.Invoke(method2);
            }
        }

        /// <summary>
        /// Works in two independent blocks on HKCU\Software\RailMaster. The first compares the
        /// stored last-run date with today and the second compares the stored latest version with
        /// CURRENT_VER. Each block sets an error flag when the stored value is ahead and rewrites
        /// it when it is missing or behind.
        /// </summary>
        private void CheckLicenseAndVersion()
        {
            try
            {
                object valore_checksw;
                // The value is stored as a short date string and parsed back with
                // Convert.ToDateTime, so it depends on the current culture's date format.
                valore_checksw = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true).GetValue("DataControlloSW");
                if (valore_checksw != null)
                {
                    string data = valore_checksw.ToString();
                    ULTIMA_ESECUZIONE = Convert.ToDateTime(data);
                    // A stored date later than today means the system clock reads earlier than a
                    // previous run.
                    if (ULTIMA_ESECUZIONE > DateTime.Today)
                        ERRORE_DATA_SISTEMA = true;
                }
                // The stored date only moves forward. A future date is kept, so the error flag is
                // raised again on each run until the clock passes it. An equal date is left
                // untouched.
                if (valore_checksw == null || ULTIMA_ESECUZIONE < DateTime.Today)
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true);
                    key.SetValue("DataControlloSW", DateTime.Now.ToShortDateString());
                    key.Close();
                }
            }
            catch (Exception ee)
            {
                // Any failure in reading or parsing the date overwrites it with today's date and
                // logs the message.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true);
                key.SetValue("DataControlloSW", DateTime.Now.ToShortDateString());
                key.Close();
                PrintLogError("ControllaATTUALIZZAZIONE: " + ee.Message);
            }
            try
            {
                object valore_ultimaversione;
                valore_ultimaversione = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true).GetValue("UltimaVersioneDisponibile");
                if (valore_ultimaversione != null)
                {
                    ULTIMA_VERSIONE = Convert.ToInt16(valore_ultimaversione);
                    // A stored version newer than the running one flags that a newer version is
                    // known.
                    if (ULTIMA_VERSIONE > CURRENT_VER)
                        ERRORE_ULTIMA_VERSIONE = true;
                }
                // A missing or lower stored version is replaced with CURRENT_VER; an equal one is
                // left as is.
                if (valore_ultimaversione == null || ULTIMA_VERSIONE < CURRENT_VER)
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true);
                    key.SetValue("UltimaVersioneDisponibile", Convert.ToString(CURRENT_VER));
                    key.Close();
                }
            }
            catch (NullReferenceException)
            {
                // Only a NullReferenceException is handled here; a value that Convert.ToInt16
                // cannot parse is not caught in this method.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\RailMaster", true);
                key.SetValue("UltimaVersioneDisponibile", Convert.ToString(CURRENT_VER));
                key.Close();
            }
        }

		private void ShowLicenseInfo(object sender, EventArgs e) {
            // Each call toggles the panel between its own form and panel_main. The labels are
            // refilled on every call, including the one that hides the panel.
            if (formlicense.panel1.Parent == formlicense)
            {
                formlicense.panel1.Parent = panel_main;
                formlicense.panel1.BringToFront();
            }
            else
            {
                formlicense.panel1.Parent = formlicense;
            }
            ID_INFO.Insert(7, "-").Insert(11, "-").Insert(16, "-");
            formlicense.label_versionlicense.Text = "Versione requisiti: " + VERSIONE_LICENZA.ToString();
            formlicense.label_version.Text = VERSIONE_SOFTWARE;
            formlicense.label_serial.Text = LICENZA_MATRICOLA;
            formlicense.label_pcid.Text = LICENZA_ID;
            formlicense.label_license.Text = LICENZA_DATA.ToShortDateString();
            // Expired dates turn their label OrangeRed. The main license is compared with
            // DateTime.Now, and the other expiries with Realdatetime.
            if (LICENZA_DATA < DateTime.Now)
                formlicense.label_license.ForeColor = Color.OrangeRed;
            formlicense.label_c3i.Text = LICENZA_C3I.ToShortDateString();
            if (LICENZA_C3I < Realdatetime)
                formlicense.label_c3i.ForeColor = Color.OrangeRed;
            formlicense.label_qr.Text = DATA_LICENZA_QR.ToShortDateString();
            if (DATA_LICENZA_QR < Realdatetime)
                formlicense.label_qr.ForeColor = Color.OrangeRed;

            // PARAMETRI GENERALI SCHEDA
            formlicense.label_board_serial.Text = MATRICOLA_SCHEDA;
            formlicense.label_board_fw.Text = VERSIONE_FIRMWARE;
            formlicense.label_datapar.Text = RELEASE_PARAMETRI;
            // PARAMETRI ANSWER
            formlicense.label_coder_serial.Text = LICENZA_CODER;
            formlicense.label_qrcoder_serial.Text = LICENZA_QRCODER;
            formlicense.label_coder_version.Text = "";
            formlicense.label_coder_sn.Text = "";
            formlicense.label_IIC_SN.Text = SN_LIC_IIC_CODER;
            formlicense.label_IIC_Exp.Text = DATA_LICENZA_IIC.ToShortDateString();
            if (DATA_LICENZA_IIC < Realdatetime)
                formlicense.label_IIC_Exp.ForeColor = Color.OrangeRed;
            // The ticket labels are written only for a year after 2000, so a default DateTime
            // leaves whatever text they had before.
            if (DataTicket.Year > 2000)
            {
                formlicense.label_ticketExec.Text = DataTicket.ToShortDateString();
                formlicense.label_ticketExp.Text = DataScadenzaTicket.ToShortDateString();
            }
            // Coder labels are cleared first, then filled from the first match in the order QR,
            // active C3I, IIC, ANSWER; with none connected they stay empty.
            formlicense.label_coder_version.Text = "";
            formlicense.label_coder_sn.Text = "";
            if (Form1.QRCODER_CONNESSO)
            {
                formlicense.label_coder_version.Text = "Versione QR: " + Form1.Conn_C3I.SerialText;
                formlicense.label_coder_sn.Text = Form1.Conn_C3I.LastMessage;
            }
            else if (Form1.Conn_C3I.IsActive)
            {
                formlicense.label_coder_version.Text = "Versione C3I: " + Form1.Conn_C3I.SerialText;
                formlicense.label_coder_sn.Text = Form1.Conn_C3I.LastMessage;
            }
            else if (Form1.IICCODER_CONNESSO)
            {
                formlicense.label_coder_version.Text = "Versione IIC: " + Form1.IIC_CODER_VERSION;
                formlicense.label_coder_sn.Text = Form1.IIC_SERIAL_NUMBER;
            }
            else if (Form1.ANSWER_CONNESSO)
            {
                // In the ANSWER branch both labels take Conn_C3I.LastMessage.
                formlicense.label_coder_version.Text = "Versione ANSWER: " + Form1.Conn_C3I.LastMessage;
                formlicense.label_coder_sn.Text = Form1.Conn_C3I.LastMessage;
            }

            if (Form1.ABILITA_HPP_SHARP)
                formlicense.label_hpp.Text = "PERMESSO";
            else
                formlicense.label_hpp.Text = "NEGATO";
            // As with the ticket, the options are shown only when their expiry year is after 2000.
            if (scadenzaOpzioni.Year > 2000)
            {
                formlicense.label_Option.Text = opzioniLicenza;
                formlicense.label_ExpOption.Text = scadenzaOpzioni.ToShortDateString();
            }
            formlicense.label_ExpC4I.Text = LICENZA_C4I.ToShortDateString();
            if (LICENZA_C4I < Realdatetime)
                formlicense.label_ExpC4I.ForeColor = Color.OrangeRed;
        }

        /// <summary>
        /// Creates the log and log_data folders under the application folder and configures the
        /// "Sensorboard" logger on the log folder. It then reads EnableDetailInfo, which gates
        /// PrintLogDetail, and writes a version banner. An EnableResMessage value of exactly 1234
        /// enables PrintLogReserved; any other value disables it.
        /// </summary>
        private void InitializeLogging()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory + "\\log";
            if (!Directory.Exists(dir))
            {
                DirectoryInfo di = Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\log");
            }
            LogConfiguration.ConfigureLogger("Sensorboard", dir, true);
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "\\log_data"))
            {
                DirectoryInfo di = Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "\\log_data");
            }

            ILog log = LogManager.GetLogger("Sensorboard");
            AppSettingsReader settingsReader = new AppSettingsReader();
            detailLogEnabled = (bool)settingsReader.GetValue("EnableDetailInfo", typeof(bool));

            log.Info("--------------------------------");
            log.Info(" v" + Form1.VERSIONE_SOFTWARE);
            log.Info("--------------------------------");

            object FAKE = settingsReader.GetValue("EnableResMessage", typeof(int));
            if ((int)FAKE == 1234)
                injectorTestRunning = true;
            else
                injectorTestRunning = false;
        }
        
        /// <summary>
        /// These static wrappers pick a log4net logger by name; where each named logger writes
        /// depends on the log4net configuration.
        /// </summary>
        public static void PrintLog(string str_val) 
        { 
            LogManager.GetLogger("Sensorboard").Info(str_val); 
        }
        public static void PrintLogDetail(string str_val)
        {
            // Detail messages are dropped unless EnableDetailInfo was true when InitializeLogging
            // ran.
            if (detailLogEnabled == true)
                LogManager.GetLogger("Info").Info(str_val);
        }
        public static void PrintLogError(string str_val) 
        {
            LogManager.GetLogger("ErrorAppender").Error(str_val); 
        }
        public static void PrintLogDebug(string str_val)
        {
            LogManager.GetLogger("Debug").Debug(str_val);
        }
        public static void PrintLogReserved(string str_val)
        {
            // Reserved messages are written only when EnableResMessage was 1234 at startup.
            if (injectorTestRunning == true)
                LogManager.GetLogger("Reserved").Debug(str_val);
        }

        /// <summary>
        /// Runs a first cleanup using MyLeaveLogFileSizeMb as the age argument and then measures
        /// the size. While the size exceeds MyMaxLogFileSizeMb, it lowers the argument by one and
        /// cleans again. Any exception goes to PrintLog, not the error logger.
        /// </summary>
        private void CheckDiskSpace()
        { 
            AppSettingsReader settingsReader = new AppSettingsReader(); 
            try
            {
                string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\log\\RM4.txt";
                string findGeneralPATH = (string)settingsReader.GetValue("GeneralPATH", typeof(string));
                bool resourceLeakLOG = (bool)settingsReader.GetValue("resourceLeakLOG", typeof(bool));
                // The megabyte setting is scaled by 1024 * 1024, so 50 becomes 52,428,800.
                double _maxLogFileSize = (double)settingsReader.GetValue("MyMaxLogFileSizeMb", typeof(double)) * 1024 * 1024;
                int _leaveLogFileSizeMb = (int)settingsReader.GetValue("MyLeaveLogFileSizeMb", typeof(int));

                OldFileCleaner.DeleteMatchingFilesOlderThan(filepath, (double)_leaveLogFileSizeMb, findGeneralPATH, resourceLeakLOG);
                double currentLogFileSize = DirectorySizeCalculator.GetDirectorySize(new DirectoryInfo(filepath), false);
                int days = _leaveLogFileSizeMb;
                while (currentLogFileSize > _maxLogFileSize)
                {
                    // The argument never drops below 1, so the loop ends even if the size stays
                    // above the limit. With a starting value of 10 it tries 9, 8 and so on down to
                    // 1.
                    if (days <= 1)
                        break;
                    days -= 1;
                    string[] txt = {"RM log exceeded max size of ", filepath, "MB, Deleted Oldest ", days.ToString(), "MB"};
                    PrintLog(string.Concat(txt));
                    OldFileCleaner.DeleteMatchingFilesOlderThan(filepath, (double)days, findGeneralPATH, resourceLeakLOG);
                    currentLogFileSize = DirectorySizeCalculator.GetDirectorySize(new DirectoryInfo(filepath), false);
                }
            }
            catch (Exception er)
            {
                PrintLog(er.Message);
            }
        }
        
        private void ShowPumpData(object sender, EventArgs e)
        {
            // Does nothing unless a pump is selected.
            if (!POMPA_SELEZIONATA)
                return;
            string str_msg = datipompa.RegulatorType;
            // An empty or null regulator type is shown as "Standard"; the cooling line is printed
            // with no value.
            MessageBox.Show("Codice: " + datipompa.Release + Environment.NewLine + "Produttore: " + datipompa.Manufacturer + Environment.NewLine +
                "P. Lavoro: " + datipompa.N2 + Environment.NewLine + "Pmax: " + datipompa.MaxRequiredPressure +
                Environment.NewLine + "Regolatore: " + (str_msg == "" || str_msg == null ? "Standard" : str_msg) + Environment.NewLine + "Raffreddamento: " + Environment.NewLine + "Annotazione: " + datipompa.N3 + Environment.NewLine + "Annotazione: " + datipompa.N4 +
                Environment.NewLine + "Annotazione: " + datipompa.N5 + Environment.NewLine + "Annotazione: " + datipompa.N6 +
                Environment.NewLine + "Annotazione: " + datipompa.N7 + Environment.NewLine + "Annotazione: " + datipompa.N8 +
                Environment.NewLine + "Annotazione: " + datipompa.N9 + Environment.NewLine + "Annotazione: " + datipompa.N10,
                "Pompa in Uso", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void ShowInjectorData(object sender, EventArgs e)
        {
            string regType;
            // Scans injector slots 1 to 6 and shows a dialog only for the first installed one;
            // slot 0 is never read.
            for (byte i = 1; i < 7; i++)
            {
                if (InjectorTestForm.INIETTORE_INSTALLATO[i])
                {
                    // CodeType "KSX19903-1" is shown as code "7601-6", and every other type as
                    // "7601-7".
                    if (datiiniettore[i].CodeType == "KSX19903-1")
                        regType = "7601-6";
                    else
                        regType = "7601-7";
                
                    MessageBox.Show("Codice: " + datiiniettore[i].Release + Environment.NewLine + "Produttore: " + datiiniettore[i].Manufacturer + Environment.NewLine +
                    "P. Lavoro: " + datiiniettore[i].N2 + Environment.NewLine + "Pmax: " + datiiniettore[i].MaxRequiredPressure +
                    Environment.NewLine + "Codice: " + regType + Environment.NewLine + "Raffreddamento: " + Environment.NewLine + "Annotazione: " + datiiniettore[i].N3 + Environment.NewLine + "Annotazione: " + datiiniettore[i].N4 +
                    Environment.NewLine + "Annotazione: " + datiiniettore[i].N5 + Environment.NewLine + "Annotazione: " + datiiniettore[i].N6 +
                    Environment.NewLine + "Annotazione: " + datiiniettore[i].N7 + Environment.NewLine + "Annotazione: " + datiiniettore[i].N8 +
                    Environment.NewLine + "Annotazione: " + datiiniettore[i].N9 + Environment.NewLine + "Annotazione: " + datiiniettore[i].N10,
                    "Sensori in Uso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                }
            }
        }

        private bool AnyInjectorInstalled()
        {
            // Returns true if any of slots 1 to 6 is installed; slot 0 is not checked.
            for (byte i = 1; i < 7; i++)
            {
                if (InjectorTestForm.INIETTORE_INSTALLATO[i])
                    return true;
            }
            return false;
        }

        private void UpdateIicIndicators()
        {
            // State indicator 0 changes only while the IIC coder is connected: green for a valid
            // license, red otherwise. When disconnected its last color stays.
            if (IICCODER_CONNESSO)
            {
                if (LICENZA_IIC_OK)
                {
                    gaugeContainer.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                }
                else
                {
                    gaugeContainer.StateIndicators[0].FillColor = Color.Red;
                    gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                }
            }
        }

        /// <summary>
        /// Stores a new ramp in the static currPressureRamp: destination, start and intermediate
        /// pressures first, then state 1.
        /// </summary>
        public static void StartRampPressure(int dest_pressure, int start_pressure, int intermediate_pressure)
        {
            object lockrampa = new object();
            bool lockTaken = false;
            try
            {
                Monitor.Enter(lockrampa, ref lockTaken);
                currPressureRamp.dest_pressure = dest_pressure;
                currPressureRamp.start_pressure = start_pressure;
                currPressureRamp.intermediate_pressure = intermediate_pressure;
                currPressureRamp.state = 1;
            }
            finally
            {
                if (lockTaken) Monitor.Exit(lockrampa);
            }
        }

        private void ShowAdjustPanel(object sender, EventArgs e)
        {
            // Toggles the adjust panel between its own form and panel_main, the same way as the
            // license panel.
            if (formadjust.panel1.Parent == formadjust)
            {
                formadjust.panel1.Parent = panel_main;
                formadjust.panel1.BringToFront();
            }
            else
            {
                formadjust.panel1.Parent = formadjust;
            }
        }
    }
}
