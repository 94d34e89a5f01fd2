/*
 * Handles start-up housekeeping, keyboard shortcuts, the window title, remote version checks,
 * launching the updater, telemetry inserts and port traffic for the main form. At start-up it
 * fills blank LED labels, deletes leftover *.SK files and exits if another process with the same
 * name is running. The version checks only ever set NUOVA_VERSIONE and NUOVA_VERSIONE_PARAMETRI to
 * true, never back to false. ParseVersionXml also fills INTERNET_VERSION and
 * NUOVA_VERSIONE_PARAMETRI_SUL_SITO, so it has to run before RunUpdateProgram or
 * CheckLicenseOnline, which build their command strings from those fields. Letter shortcuts depend
 * on indicator Enabled flags, which StopAndDisableIndicators clears, and the number and arrow keys
 * only act in simulator mode.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Net;
using System.Diagnostics;
using System.Xml;
using Support2;
using Dundas.Gauges.WinControl;
using log4net;


namespace RAILMASTER
{
    public partial class Form1 : System.Windows.Forms.Form, Connections.CommunicationMember
    {
        #region inizializza

        /// <summary>
        /// Replaces blank LED labels with "NESSUNO". The loop starts at index 1, so statoled[0] is
        /// never changed, and a null entry stays null because only an exact "" matches.
        /// </summary>
        private void FillEmptyLeds()
        {
            for (int i = 1; i < statoled.Length; i++)
            {
                if (statoled[i] == "")
                {
                    statoled[i] = "NESSUNO";
                }
            }
        }

        private void DeleteMatchingFiles()
        {
            //ripristina le impostazioni di base....
            try
            {
                string[] s_setting;
                // Only the top level of the start-up folder is searched. If any delete throws, the
                // empty catch stops the loop, so the remaining files stay.
                s_setting = System.IO.Directory.GetFiles(Application.StartupPath, "*.SK");
                for (int i = 0; i < s_setting.Length; i++)
                {
                    System.IO.File.Delete(s_setting[i]);
                }
            }
            catch { }
        }

        /// <summary>
        /// GetProcessesByName also returns this process, so a single running copy gives one entry
        /// and the loop does nothing. With two or more entries it shows the warning and kills the
        /// process running this code.
        /// </summary>
        private void CloseDuplicateInstances()
        {
            Process[] runningProcess = Process.GetProcessesByName("RAILMASTER");
            for (int i = 0; i < runningProcess.Length; i++)
            {
                Process aProcess = runningProcess[i];
                if (i > 0)
                {
                    //ce ne sono due aperti!
                    System.Windows.Forms.MessageBox.Show("RailMaster 2 warning!\nPer garantire la corretta universalità dei DATI,\nl'applicazione verrà chiusa.\nSi prega di aprirne una sola per PC!");
                    // Kill ends the process at once, so no later start-up code, finally block or
                    // save routine runs.
                    Process.GetCurrentProcess().Kill();
                }
            }
        }


        /// <summary>
        /// Keyboard shortcuts for the form. Simulator keys change fields only while SIMULATORE is
        /// true. Each letter key calls the same handler as its button, but only while the matching
        /// indicator is enabled. Any exception thrown by a called handler is swallowed by the empty
        /// catch.
        /// </summary>
        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                switch (e.KeyCode)
                {
                    #region PRIMA SERIE DI TASTI
                    case Keys.D1:  //aggiunge KG 1 alla pressione attuale nel simulatore....
                        if (SIMULATORE)
                        {
                            // Steps of 54 with a ceiling of 926: from 0, seventeen presses give
                            // 918, and the eighteenth would give 972, which is clamped to 926.
                            PRESSIONE_ATTUALE += 54;
                            if (PRESSIONE_ATTUALE > 926)
                            {
                                PRESSIONE_ATTUALE = 926;
                            }
                        }
                        break;
                    case Keys.D2: // toglie kg 1 alla pressine attuale nel simulatore..... 
                        if (SIMULATORE)
                        {
                            // Floor at 0: from 50, one press gives -4, which is clamped to 0.
                            PRESSIONE_ATTUALE -= 54;
                            if (PRESSIONE_ATTUALE < 0)
                            {
                                PRESSIONE_ATTUALE = 0;
                            }
                        }
                        break;
                   case Keys.D3:// COLL IN SIMULATORE
                        if (SIMULATORE)
                        {
                            CollStroke(true);
                        }
                        break;
                    case Keys.D4://SCOLL IN SIMULATORE
                        if (SIMULATORE)
                        {
                            CollStroke(false);
                        }
                        break;
                    case Keys.S:
                        if (IndicatorFive.Enabled)
                        {
                            // The handler gets a null sender and null args, so every handler
                            // reached from here must not read either argument.
                            ToggleThermoregulation(null, null);
                        }
                        break;
                    case Keys.T:
                        if (IndicatorSix.Enabled)
                        {
                            ToggleVacuumForce(null, null);
                        }
                        break;
                    case Keys.P: 
                        if (IndicatorSeven.Enabled)
                        {
                            OnPumpTestClick(null, null);
                        }
                        break;

                    case Keys.L:
                        if (IndicatorEight.Enabled)
                        {
                            OnInjectorTestClick(null, null);
                        }
                        break;

                    case Keys.F:
                        if (IndicatorTen.Enabled)
                        {
                            OnFreeTestClick(null, null);
                        }
                        break;

                    case Keys.D:
                        if (IndicatorEleven.Enabled)
                        {
                            OnDiagClick(null, null);
                        }
                        break;

                    case Keys.R:
                        if (IndicatorTwelve.Enabled)
                        {
                            OnReportsClick(null, null);
                        }
                        break;

                    case Keys.Oemplus:
                    case Keys.Add:
                        if (SIMULATORE)
                        {
                            // Only increments the counter. Nothing here bounds it or resets it.
                            MISURE_CILINDRO_ATTUALI += 1;  //test automatismo quantità rilevate
                        }

                        break;

                    case Keys.OemMinus:
                    case Keys.Subtract:
                        if (SIMULATORE)
                        {
                            // Passes the current FLUSSO_INJ_CILINDRO, so the stroke size depends
                            // on what F1 and F2 have set; after F1 has taken it to 0, the value
                            // passed is 0.
                            AddStroke(FLUSSO_INJ_CILINDRO);  //aggiunge l'impulso al pacchetto in simulazione....
                        }
                        break;

                    case Keys.PageUp:
                        if (SIMULATORE)
                        {
                            // QUANTOMANCA has no bounds on either PageUp or PageDown, so it can go
                            // negative.
                            QUANTOMANCA += 1;
                        }
                        break;

                    case Keys.PageDown:
                        if (SIMULATORE)
                        {
                            QUANTOMANCA -= 1;
                        }
                        break;

                    #endregion

                    #region seconda serie di keydown (cambio leva)

                    case Keys.F1:// cambio leva in simulatore....
                        if (SIMULATORE)
                        {
                            // Flow drops by 250, floored at 0. Backflow drops by 30 only while it
                            // is above 30: for example 60 becomes 30, and the next press leaves 30
                            // unchanged, so a positive backflow never reaches 0 this way.
                            FLUSSO_INJ_CILINDRO -= 250;
                            if (FLUSSO_INJ_CILINDRO < 0)
                            {
                                FLUSSO_INJ_CILINDRO = 0;
                            }
                            if (FLUSSO_BACKFLOW_INJ > 30)
                            {
                                FLUSSO_BACKFLOW_INJ -= 30;
                            }
                        }
                        break;

                    case Keys.F2:// cambio leva in simulatore....
                        if (SIMULATORE)
                        {
                            // F2 has no ceiling. It also marks a cylinder measurement as ready,
                            // which F1 never clears.
                            FLUSSO_INJ_CILINDRO += 250;
                            FLUSSO_BACKFLOW_INJ += 30; //questi aggiungono un piccolo flusso....
                            misura_cilindro_pronta = true;
                        }
                        break;
                    #endregion
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Builds the window title from version, machine, serial, licence dates and parameter
        /// release, then stores it in INTESTAZIONE.
        /// </summary>
        private void UpdateTitle()
        {
            string buf;
            if (ConfigState == 1)
            {
                LicenseManager lm = new LicenseManager();
                buf = lm.GetMachineId();
            }
            else
            {
                // Each insert shifts the positions after it. For example "ABCDEFGHIJKLMNOP"
                // becomes "ABCDEFG-HIJ-KLMN-OP", giving groups of 7, 3, 4 and the rest. ID_INFO
                // needs at least 14 characters, or Insert throws, and nothing in this method
                // catches that.
                buf = ID_INFO.Insert(7, "-");
                buf = buf.Insert(11, "-");
                buf = buf.Insert(16, "-");
            }
            Text = "RailMaster 2 rel. " + VERSIONE_SOFTWARE;
            Text = Text + " - ID: " + MACHINE.ToUpper() + " (" + SERIAL + ")";
            Text = Text + " - ID cod. " + buf;
            Text = Text + " - SSC: " + LICENZA_DATA.ToShortDateString();
            Text = Text + " - SC3I: " + LICENZA_C3I.ToShortDateString();
            Text = Text + " - Parametri: " + RELEASE_PARAMETRI;
            INTESTAZIONE = Text;  // risalvo il titolo della finestra....
        }


        #endregion


        //controlla nuove versioni software
        public void RequestStop()
        {
            // Only sets the flag. Any loop that reads StopRequested has to do the actual stopping.
            StopRequested = true;
        }
        /// <summary>
        /// Reads the remote XML as a stream. A "release" or "parametri" element sets a flag so the
        /// next text node is read as that element's value. A "bts" element is read straight away by
        /// stepping one node forward.
        /// </summary>
        private void ParseVersionXml()
        {
            try
            {
                //Estrae la lettura dal file XML di testo al seguente indirizzo.....
                XmlTextReader tr = new XmlTextReader("http://updates.example/AGGIORNAMENTI/RAILMASTER_C.xml");
                tr.DtdProcessing = DtdProcessing.Ignore;
                bool b_release = false;
                bool b_parametri = false;

                while (tr.Read())
                {
                    switch (tr.NodeType)
                    {
                        case XmlNodeType.Element:

                            if (tr.Name == "release")
                            {
                                b_release = true;  //la successiva voce corrisponde alla release
                            }
                            else if (tr.Name == "bts")
                            {
                                tr.Read();   //si sposta sul testo che mi interessa .....
                                // If the element is empty or not a number within Int16 range, the
                                // conversion throws. The outer catch then abandons the whole
                                // parse, including the comparisons below.
                                LatestCode = Convert.ToInt16(tr.Value); //converte in intero....
                            }

                            else if (tr.Name == "parametri")
                            {
                                b_parametri = true;  //la successiva voce corrisponde ai parametri
                            }

                            break;
                        case XmlNodeType.Text:

                            if (b_release)  //release
                            {
                                INTERNET_VER = System.Convert.ToInt16(tr.Value);  //legge la release dall'XML da inserire in questa variabile
                                INTERNET_VERSION = tr.Value;  //legge la release dall'XML da inserire in questa variabile
                                b_release = false;
                            }

                            else if (b_parametri)  //data di pubblicazione degli ultimi parametri
                            {
                                // A text that is not a date throws here too and ends the parse.
                                // Any value already read before that point is kept.
                                INTERNET_PAR = System.Convert.ToDateTime(tr.Value);  //data di rilascio dei migiori aggiornamenti paramentri RM1....
                                NUOVA_VERSIONE_PARAMETRI_SUL_SITO = tr.Value; //stringa esatta....
                                b_parametri = false;
                            }

                            break;

                    }

                }
                // If the release text never appeared, INTERNET_VER keeps its earlier value, and
                // the comparison uses that.
                if (CURRENT_VER < INTERNET_VER) //se la versine di questo SW È di RELEASE inferiore rispetto a quella sul server....
                {
                    NUOVA_VERSIONE = true;
                }

                // "IGNOTA" means no parameter release is stored locally, so an update is always
                // flagged. Any other value must parse as a date, or the catch leaves the flag as
                // it was.
                if (RELEASE_PARAMETRI != "IGNOTA")  //se i parametri invece non li ha caricato, perchè non c'è la rel. param. sottoscritta, allora è inferiore....
                {
                    //altrimenti aggiorna il booleano in automatico....
                    if (Convert.ToDateTime(RELEASE_PARAMETRI) < INTERNET_PAR)//rilascio di aggiornamenti antecedente quelli online....
                    {
                        NUOVA_VERSIONE_PARAMETRI = true;  //notifica aggiornamento parametri TRUE...
                    }
                }
                else //non hai caricato mai il tuo primo parametro a bordo e quindi lo devi scaricare .....
                {
                    NUOVA_VERSIONE_PARAMETRI = true;  //notifica nuova versione dei parametri TRUE.....
                }
            }
            catch { }
        }

        /// <summary>
        /// Second version check against a different remote document. It reads the "value" attribute
        /// of softver and paramver and strips the dots to get integers, so "2.1.5" becomes 215.
        /// </summary>
        public void GetLastVersion()
        {
            try
            {
                XmlDocument xdoc = new XmlDocument();
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.DtdProcessing = DtdProcessing.Ignore;
                xdoc.Load(XmlReader.Create("http://updates.example/get_file.aspx", settings));
                // A missing node or attribute throws a NullReferenceException, which the catch
                // swallows, so neither flag is changed.
                int remote_soft_ver = int.Parse(xdoc.DocumentElement.SelectSingleNode("softver").Attributes["value"].Value.Replace(".", ""));
                int remote_param_ver = int.Parse(xdoc.DocumentElement.SelectSingleNode("paramver").Attributes["value"].Value.Replace(".", ""));

                if (CURRENT_VER < remote_soft_ver) //se la versine di questo SW È di RELEASE inferiore rispetto a quella sul server....
                {
                    NUOVA_VERSIONE = true;
                }

                // RELEASE_PARAMETRI has its dots stripped and is parsed the same way. "IGNOTA"
                // throws a FormatException, so in that case this method never flags a parameter
                // update; only ParseVersionXml does.
                if(int.Parse(RELEASE_PARAMETRI.Replace(".", "")) < remote_param_ver)  //se la data dei parametri è inferiore a quella della versione su server....
                {
                    NUOVA_VERSIONE_PARAMETRI = true;
                }

            }
            catch (Exception) { }
        }

        /// <summary>
        /// Launches the updater with INTERNET_VERSION and then closes the application. For example,
        /// "215" produces the argument "/file 215/update", and an empty version produces "/file
        /// /update". Process.Start is outside any try here, so a missing updater executable throws
        /// to the caller.
        /// </summary>
        private void RunUpdateProgram()
        {
            //carica automaticamente l'aggiornamento che trova sul sito....
            string command = "/file " + INTERNET_VERSION + "/update";  //sessione di download automatico contenente la versine .... da scaricare!
            System.Diagnostics.Process.Start(Application.StartupPath + "/RAILMASTER_Update.exe", command);
            // Runs only after the updater has started, so the saving and exiting happen while the
            // updater is already running.
            SaveStatisticsAndExit(null, null);  //chiude l'applicazione.....
        }


        private void CheckLicenseOnline()
        {
            try
            {
                // The id is the serial, the parameter date text taken from the site, and a
                // trailing "*". The same string is passed as the argument to the setup program.
                string command = SERIAL + "," + NUOVA_VERSIONE_PARAMETRI_SUL_SITO+",*";  //sessione di download automatico contenente la versine .... da scaricare!
                //verifica l'esistenza remota dell'aggiornamento dei parametri
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri("http://updates.example/get_file_p.aspx?id=" + command));
                // For most non-success HTTP status codes GetResponse throws a WebException, which
                // the empty catch swallows, so the status check below mainly matters together with
                // the licence condition.
                HttpWebResponse resp = (HttpWebResponse)req.GetResponse();
                if (resp.StatusCode == HttpStatusCode.OK && (!LICENZA_SCADUTA)) //per potersi autoaggiornare deve avere lo stato di licenza non scaduto.....
                {
                    // Setup is started only for an OK response while the licence has not expired.
                    // Starting setup is always followed by saving and exiting.
                    System.Diagnostics.Process.Start(Application.StartupPath + "/RAILMASTER_Setup.exe", command);
                    SaveStatisticsAndExit(null, null);  //chiude l'applicazione.....
                }
            }
            catch { }
           
        }

        /// <summary>
        /// Stops the refresh timer and disables the indicators. Because HandleKeyDown checks these
        /// same Enabled flags, this also turns off their keyboard shortcuts.
        /// </summary>
        private void StopAndDisableIndicators()
        {
            AutoRefreshTimer.Stop();
            IndicatorFive.Enabled = false;
            IndicatorSix.Enabled = false;
            IndicatorSeven.Enabled = false;
            IndicatorEight.Enabled = false;
            IndicatorTen.Enabled = false;
            IndicatorEleven.Enabled = false;
            IndicatorTwelve.Enabled = false;

        }





        #region sensorboard
        private void ConnectSensorBoard()
        {
            // For UDP, Connect only sets the default remote endpoint and sends nothing. Sends with
            // no explicit endpoint go to the sensor board at port 21020, and received datagrams
            // are filtered to that endpoint.
            sensorboard_client = new System.Net.Sockets.UdpClient();
            // IPAddress.Parse throws for a malformed SensorBoard_IP, and nothing in this method
            // catches it.
            System.Net.IPEndPoint ep = new System.Net.IPEndPoint(System.Net.IPAddress.Parse(SensorBoard_IP), 21020);
            sensorboard_client.Connect(ep);
            // A new Thread is a foreground thread by default, so the process stays alive until
            // serverThread returns.
            System.Threading.Thread server_thread = new System.Threading.Thread(serverThread);
            server_thread.Start();
        }
      
        #endregion


        #region telemetria invia segnalazioni
        /// <summary>
        /// Inserts one report row using SQL parameters. Serial and version come from the form's
        /// static fields, and isRemoved is always "0". All errors are swallowed, so the caller
        /// cannot tell whether the row was written.
        /// </summary>
        public static void Telemetria_invio_nuovo_report(string Report, DateTime DataOra, string Manufacturer, string Model, string Position, string Parameter, string Parameter_Date, string Old_Code, string New_Code, string Response_Time)
        {
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection();
            myConnection.ConnectionString = StrBuilder.ConnectionString;
            try
            {
                myConnection.Open();
                System.Data.SqlClient.SqlCommand myQuery = new System.Data.SqlClient.SqlCommand();
                string s_query;
                s_query = "INSERT INTO Telemetria_Report_Stram (Report,Data_Ora,Serial,Manufacturer,Model,Position,Parameter,Parameter_Date,Old_Code,New_Code,Response_Time,isRemoved,version) VALUES (@Report,@Data_Ora,@Serial,@Manufacturer,@Model,@Position,@Parameter,@Parameter_Date,@Old_Code,@New_Code,@Response_Time,@isRemoved,@version)";
                myQuery = new System.Data.SqlClient.SqlCommand(s_query, myConnection);
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Report", Report));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Data_Ora", DataOra));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Serial", SERIAL));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Manufacturer", Manufacturer));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Model", Model));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Position", Position));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Parameter", Parameter));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Parameter_Date", Parameter_Date));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Old_Code", Old_Code));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@New_Code", New_Code));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Response_Time", Response_Time));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@isRemoved", "0"));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@version", VERSIONE_SOFTWARE));
                myQuery.ExecuteNonQuery();
                myConnection.Close();
            }
            catch { }

        }

        /// <summary>
        /// Inserts a pump report row. Manufacturer, pump code and extension are read from datipompa
        /// at the moment of the call, and the parameter release is read from RELEASE_PARAMETRI.
        /// Errors are swallowed in the same way.
        /// </summary>
        public static void Telemetria_invio_nuovo_report_pompe(string report, DateTime DataOra)
        {
            System.Data.SqlClient.SqlConnection myConnection = new System.Data.SqlClient.SqlConnection();
            myConnection.ConnectionString = StrBuilder.ConnectionString;
            try
            {
                myConnection.Open();
                System.Data.SqlClient.SqlCommand myQuery = new System.Data.SqlClient.SqlCommand();
                string s_query = "INSERT INTO Telemetria_Pompa_Stram (Report,Data_Ora,Serial,Manufacturer,PumpCode,Estensione,Rel_param,isRemoved,version) VALUES (@Report,@Data_Ora,@Serial,@Manufacturer,@PumpCode,@Estensione,@Rel_param,@isRemoved,@version)";
                myQuery = new System.Data.SqlClient.SqlCommand(s_query, myConnection);
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Report", report));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Data_Ora", DataOra));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Serial", SERIAL));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Manufacturer", datipompa.Manufacturer));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@PumpCode", datipompa.PumpCode));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Estensione", datipompa.estensione));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@Rel_param", RELEASE_PARAMETRI));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@isRemoved", "0"));
                myQuery.Parameters.Add(new System.Data.SqlClient.SqlParameter("@version", VERSIONE_SOFTWARE));
                myQuery.ExecuteNonQuery();
                myConnection.Close();
            }
            catch { }

        }

        #endregion
        #region comando porte
        /// <summary>
        /// Clears vialibera_coder before writing the whole amt table to the coder port, so the flag
        /// stays false until other code sets it again.
        /// </summary>
        void SendCoderFrame()
        {
            vialibera_coder = false;
            CoderPort.Write(Conn_C3I.Tables.amt, 0, Conn_C3I.Tables.amt.Length); // invia la richiesta di autorizzazione....
        }
        #endregion

    }
}
