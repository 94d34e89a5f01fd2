/*
 * Loads the board and machine settings from a key=value file beside the executable and opens the
 * link to the board, either over Ethernet or over a serial port. The settings it reads
 * (IP_Address, PortNumber, MAC_Address, SerialPortName, COMUNICA_VIA_LAN) decide which connection
 * method is used and what it targets. Before an Ethernet connection, a static neighbour entry is
 * written so the board's IP maps to its configured MAC. Status events from either link become
 * readable text, and AnswerReady routes each reply into the matching command slot of the active
 * link before handing it to ParseBoardMessage.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Net.NetworkInformation;
using System.Diagnostics;
using Connections;
using System.Data.SqlClient;
using System.Management;
using System.Data.OleDb;
using Dundas.Gauges.WinControl;
using log4net;
using System.Text.RegularExpressions;
using System.Data.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Linq;

namespace RAILMASTER
{
    public partial class Form1 : Form, CommunicationMember
    {
        // legge il file di configurazione e lo carica nelle variabili, al bisogno
        private bool LoadSettingsFile()
        {
            // The result only reports whether the file exists: it stays true even if every line
            // fails to parse.
            bool doit = false;
            if (!File.Exists(Application.StartupPath + "\\config.conf"))
            {
                return doit;
            }
            doit = true;
            StreamReader file = new StreamReader(Application.StartupPath + "\\config.conf");
            // Each line is split on '=', so for "KSPEED = 1.5" the key is "KSPEED" and the value
            // "1.5"; any text after a second '=' is dropped.
            char m = '=';
            string line_of_text = "";
            while (line_of_text != null)
            {
                // The try is inside the loop, so one bad line is logged and skipped without
                // stopping the read; a line with no '=' throws when data[1] is read and is handled
                // the same way.
                try
                {
                    line_of_text = file.ReadLine();
                    if (line_of_text == null)
                    {
                        break;
                    }
                    string[] data = line_of_text.Split(m);
                    data[0] = data[0].Trim();
                    data[1] = data[1].Trim();
                    data[1] = data[1].Replace("\r", "");
                    // Keys are matched exactly and are case-sensitive; unknown keys fall to
                    // default and are ignored, and a repeated key leaves the last value read.
                    switch (data[0])
                    {
                        case "MACHINE":
                            MACHINE = data[1];
                            break;
                        case "SERIAL":
                            SERIAL = data[1];
                            break;
                        case "IP_Address":
                            IP_Address = data[1];
                            break;
                        case "PortNumber":
                            PortNumber = data[1];
                            break;
                        case "MAC_Address":
                            MAC_Address = data[1];
                            break;
                        case "SerialPortName":
                            SerialPortName = data[1];
                            break;
                        // The key alone turns LAN on: its value is never examined, and leaving the
                        // key out keeps whatever COMUNICA_VIA_LAN already held.
                        case "COMUNICA_VIA_LAN":
                            COMUNICA_VIA_LAN = true;
                            break;
                        case "PRESENZA_DENSO":
                            // Only the three listed values change anything; any other value leaves
                            // all three DENSO flags as they were, and ABSENT does not clear the
                            // other two.
                            string presenza = data[1];
                            if (presenza == "ABSENT")
                            {
                                DENSO_EXT_ABSENT = true;
                            }
                            if (presenza == "ENCODER+PRESSIONE")
                            {
                                DENSO_EXT_ENCODER = true;
                                DENSO_EXT_PROXIMITY = false;
                            }
                            if (presenza == "PRESSIONE+ENCODER")
                            {
                                DENSO_EXT_PROXIMITY = true;
                                DENSO_EXT_ENCODER = false;
                            }
                            break;
                        case "SENSORI SOFTWARE":
                            // The comparison is case-sensitive, so "enabled" gives false.
                            SCHEDA_SENSORI_DI_COLPO = data[1] == "ENABLED";
                            break;
                        case "INVERTER_UTILIZZATO":
                            INVERTER_UTILIZZATO = data[1];
                            break;
                        case "SensorBoard_IP":
                            SensorBoard_IP = data[1];
                            break;
                        case "KF_KOBOLD":
                            // Integer keys are parsed with the current culture, while the float
                            // keys below use BoardDecimalFormat.
                            KF_KOBOLD = Convert.ToInt32(data[1]);
                            break;
                        case "KF_TITAN":
                            KF_TITAN = Convert.ToInt32(data[1]);
                            break;
                        case "LINGUA":
                            LINGUA = data[1];
                            break;
                        case "KSPEED":
                            KSPEED = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "DCYL":
                            DCYL = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "STROKES":
                            STROKES = Convert.ToInt32(data[1]);
                            break;
                        case "ZRDS":
                            ZRDS = Convert.ToInt32(data[1]);
                            break;
                        case "KRDS":
                            KRDS = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "ZT_TANK":
                            ZT_TANK = Convert.ToInt32(data[1]);
                            break;
                        case "KT_TANK":
                            KT_TANK = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "ZT_R":
                            ZT_R = Convert.ToInt32(data[1]);
                            break;
                        case "KT_R":
                            KT_R = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "ZT_OUT":
                            ZT_OUT = Convert.ToInt32(data[1]);
                            break;
                        case "KT_OUT":
                            KT_OUT = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "DEFAULT_GRADI":
                            DEFAULT_GRADI = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "MIN_TEMP_TEST":
                            MIN_TEMP_TEST = Convert.ToInt32(data[1]);
                            break;
                        case "I_REG_INJ_TEST":
                            // This value goes into the pump data object rather than into a field
                            // of the form.
                            datipompa.I_RegulatorCurrentForInjTests = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "INJ_FILTERMAX":
                            INJ_FILTERMAX = Convert.ToInt32(data[1]);
                            // The buffer is reallocated with one extra slot so indexes 0 through
                            // INJ_FILTERMAX are valid; for example, 10 gives an 11-element array,
                            // and any earlier contents are discarded.
                            buffercilindro = new float[INJ_FILTERMAX + 1];
                            break;
                        case "PANEL_PC":
                            // Unlike the other ENABLED checks, this one upper-cases the value
                            // first, so "enabled" also matches; the menu check mark is kept in
                            // step with the flag.
                            if (data[1].ToUpper() == "ENABLED")
                            {
                                CODITEC_SENSOR = true;
                                ToolsMenuItem.Checked = true;
                            }
                            else
                            {
                                CODITEC_SENSOR = false;
                                ToolsMenuItem.Checked = false;
                            }
                            break;
                        case "TRIGGER_1600":
                            TRIGGER_1600 = Convert.ToInt32(data[1]);
                            break;
                        case "TRIGGER_1400":
                            TRIGGER_1400 = Convert.ToInt32(data[1]);
                            break;
                        case "TRIGGER_1800":
                            TRIGGER_1800 = Convert.ToInt32(data[1]);
                            break;
                        case "BUFFER_TR_MAX":
                            BUFFER_TR_MAX = Convert.ToInt32(data[1]);
                            // As with the injection filter buffer, size BUFFER_TR_MAX + 1 allows
                            // indexes up to BUFFER_TR_MAX, and the array is replaced each time the
                            // key is read.
                            buffer_tempo_risposta = new int[BUFFER_TR_MAX + 1];
                            break;
                        case "OFFSET_TEMPO_RISPOSTA":
                            OFFSET_TEMPO_RISPOSTA = Convert.ToInt32(data[1]);
                            break;
                        case "SOGLIA_RAFFREDDAMENTO_LO":
                            SOGLIA_RAFFREDDAMENTO_LO = Convert.ToInt32(data[1]);
                            break;
                        case "SOGLIA_RAFFREDDAMENTO_HI":
                            SOGLIA_RAFFREDDAMENTO_HI = Convert.ToInt32(data[1]);
                            break;
                        case "COOLING_PRESSURE":
                            COOLING_PRESSURE = Convert.ToInt32(data[1]);
                            break;
                        case "COOLING_PULSE_TIME":
                            COOLING_PULSETIME = Convert.ToInt32(data[1]);
                            break;
                        case "MISURE_CILINDRO_NECESSARIE":
                            MISURE_CILINDRO_NECESSARIE = Convert.ToInt32(data[1]);
                            // Having this key at all switches on the use of cylinder measurements,
                            // whatever number it holds.
                            utilizza_misure = true;
                            break;
                        case "KP_TP":
                            KP_TP = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "ZP_TP":
                            ZP_TP = Convert.ToInt32(data[1]);
                            break;
                        case "KP_IP":
                            KP_IP = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "IP_IP":
                            IP_IP = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "KDIV":
                            KDIV = Convert.ToSingle(data[1], BoardDecimalFormat);
                            break;
                        case "SENSORI_TR":
                            // The four sensor keys fill SENSORE_TR indexes 1 to 4; index 0 is not
                            // set here.
                            SENSORE_TR[1] = data[1] == "ENABLED";
                            break;
                        case "SENSORI_TR2":
                            SENSORE_TR[2] = data[1] == "ENABLED";
                            break;
                        case "SENSORI_TR3":
                            SENSORE_TR[3] = data[1] == "ENABLED";
                            break;
                        case "SENSORI_TR4":
                            SENSORE_TR[4] = data[1] == "ENABLED";
                            break;
                        default:
                            break;
                    }
                }
                catch (Exception e)
                {
                    PrintLogError("Errore duranta la lettura del file di configurazione : " + e.Message);
                }
            }
            file.Close();
            return doit;
        }

        public void getCPU()
        {
        }

        public void getRAM()
        {
        }

        // Imposta la voce statica nella tabella ARP per l'indirizzo IP della scheda
        private void SetStaticArpEntry(string ip_address, string mac_address)
        {
            // METODO_CORRENTE stores a label naming the step in progress; the label does not
            // always match the method name.
            METODO_CORRENTE = "ARP_GetRemoteMACAddress";
            // ARP_EFFETTUATO makes the entry be written only once, until something else clears the
            // flag.
            if (ARP_EFFETTUATO)
            {
                return;
            }
            IPAddress indirizzo;
            // Nothing runs unless the IP parses and the MAC is six hex pairs joined by '-' or ':',
            // for example "00-1A-2B-3C-4D-5E".
            if (ip_address == null || mac_address == null
                || !IPAddress.TryParse(ip_address, out indirizzo)
                || !Regex.IsMatch(mac_address, "^[0-9A-Fa-f]{2}([-:][0-9A-Fa-f]{2}){5}$"))
            {
                return;
            }
            Process proc = new Process();
            proc.StartInfo.FileName = "arp";
            // "arp -s ip mac" adds a static entry to the ARP table.
            proc.StartInfo.Arguments = string.Concat("-s ", ip_address, " ", mac_address);
            proc.Start();
            // The same neighbour entry is also set through netsh on every network interface, since
            // the board could be reachable through any of them.
            NetworkInterface[] allnic = NetworkInterface.GetAllNetworkInterfaces();
            Process proc_ = new Process();
            for (int p = 0; p < allnic.Length; p++)
            {
                // Double quotes are removed from the interface name because it is wrapped in
                // quotes inside the netsh arguments.
                string nome = allnic[p].Name.Replace("\"", "");
                proc_.StartInfo.FileName = "netsh";
                string[] b_ = new string[6];
                b_[0] = "interface ipv4 set neighbors \"";
                b_[1] = nome;
                b_[2] = "\" ";
                b_[3] = ip_address;
                b_[4] = " ";
                b_[5] = mac_address;
                proc_.StartInfo.Arguments = string.Concat(b_);
                // One Process object is reused, so each Start launches a new netsh instance, and
                // proc_ then refers to the most recent one.
                proc_.Start();
            }
            // The flag is set before the waits, so a later call returns early even while the
            // commands are still running.
            ARP_EFFETTUATO = true;
            proc.WaitForExit();
            proc_.WaitForExit();
        }

        private void SetIdleMethod()
        {
            METODO_CORRENTE = "force_arp_reset";
        }

        private void ConnectSerialPort()
        {
            METODO_CORRENTE = "StartComunication_Rs232";
            // The serial link is kept in backupConnection; AnswerReady uses it whenever
            // COMUNICA_VIA_LAN is false.
            backupConnection = new RS232_Communication(SerialPortName);
            // The handler is attached before Connect so that status changes raised during
            // connection are not missed.
            backupConnection.StatusChanged += new Communication.StatusChangedEventHandler(OnSerialStatusChanged);
            backupConnection.Connect();
        }

        private void ConnectEthernet()
        {
            try
            {
                METODO_CORRENTE = "StartComunication";
                // int.Parse throws on a port that is not a number; the catch below logs it and no
                // connection is attempted.
                lanCommunication = new Ethernet_Communication(IP_Address, int.Parse(PortNumber));
                // The static ARP entry is set before Connect so the board's address already
                // resolves when the first packets go out.
                SetStaticArpEntry(IP_Address, MAC_Address);
                lanCommunication.StatusChanged += new Communication.StatusChangedEventHandler(OnLanStatusChanged);
                lanCommunication.Connect();
            }
            catch (Exception errore)
            {
                PrintLog("StartComunication():" + errore.Message);
            }
        }

        /// <summary>
        /// Turns the LAN link status into text in statolan; any unlisted status keeps the previous
        /// text.
        /// </summary>
        private void OnLanStatusChanged(object sender, StatusChandedEventArgs e)
        {
            METODO_CORRENTE = "bty_StatusChanged";
            ConnectionStatus esito = e.NewStatus;
            switch (esito)
            {
                case ConnectionStatus.IDLE:
                    statolan = "IDLE";
                    break;
                case ConnectionStatus.CONNECTION_OK:
                    statolan = "CONNESSIONE OK";
                    break;
                case ConnectionStatus.TRANSMISSION_ERROR:
                    statolan = "ERRORE IN TRASMISSIONE";
                    break;
                case ConnectionStatus.RECEIVE_ERROR:
                    statolan = "ERRORE IN RICEZIONE";
                    break;
                case ConnectionStatus.CHECKSUM_ERROR:
                    statolan = "ERRORE INTERNO SU CHECKSUM";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Serial counterpart of OnLanStatusChanged, writing the text to statocom instead.
        /// </summary>
        private void OnSerialStatusChanged(object sender, StatusChandedEventArgs e)
        {
            switch (e.NewStatus)
            {
                case ConnectionStatus.IDLE:
                    statocom = "IDLE";
                    break;
                case ConnectionStatus.CONNECTION_OK:
                    statocom = "CONNESSIONE OK";
                    break;
                case ConnectionStatus.TRANSMISSION_ERROR:
                    statocom = "ERRORE IN TRASMISSIONE";
                    break;
                case ConnectionStatus.RECEIVE_ERROR:
                    statocom = "ERRORE IN RICEZIONE";
                    break;
                case ConnectionStatus.CHECKSUM_ERROR:
                    statocom = "ERRORE INTERNO SU CHECKSUM";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called back by the communication layer with each reply; COMUNICA_VIA_LAN picks whether
        /// the LAN or the serial link's slot tables receive it.
        /// </summary>
        public void AnswerReady(ConnectionStatus st, byte Num, string s)
        {
            if (COMUNICA_VIA_LAN)
            {
                // Replies that arrive with an error status are dropped and do not touch messaggio.
                if (st == ConnectionStatus.CONNECTION_OK)
                {
                    messaggio = s;
                    // messaggio is updated before this check, but replies of two characters or
                    // fewer are otherwise ignored.
                    if (s.Length > 2)
                    {
                        // Replies that do not start with "PG" are one-shot answers, and their slot
                        // is Num % 50, so Num 123 goes to slot 23.
                        if (s.Substring(0, 2) != "PG")
                        {
                            lanCommunication.dati_comando_oneshot[Num % 50].Reply = s;
                            lanCommunication.dati_comando_oneshot[Num % 50].evaso = true;
                            numero_com_oneshot_ricevuta = Num % 50;
                        }
                        else
                        {
                            // "PG" replies are cyclic answers and use Num directly as the slot
                            // index, with no modulo.
                            lanCommunication.dati_comando_ciclico[Num].Reply = s;
                            lanCommunication.dati_comando_ciclico[Num].evaso = true;
                            numero_com_ciclico_ricevuta = Num;
                        }
                        // vialibera is set after the reply is stored and before parsing, so a new
                        // command can be sent.
                        vialibera = (true);
                        ParseBoardMessage(s, Num);
                    }
                }
            }
            else
            {
                if (st == ConnectionStatus.CONNECTION_OK)
                {
                    messaggio = s;
                    if (s.Length > 2)
                    {
                        if (s.Substring(0, 2) != "PG")
                        {
                            backupConnection.dati_comando_oneshot[Num % 50].Reply = s;
                            backupConnection.dati_comando_oneshot[Num % 50].evaso = true;
                            numero_com_oneshot_ricevuta = Num % 50;
                        }
                        else
                        {
                            backupConnection.dati_comando_ciclico[Num].Reply = s;
                            backupConnection.dati_comando_ciclico[Num].evaso = true;
                            numero_com_ciclico_ricevuta = Num;
                        }
                        vialibera = (true);
                        ParseBoardMessage(s, Num);
                    }
                }
            }
        }

        /// <summary>
        /// Appends fboard.messaggio to the board list box and keeps the newest line selected.
        /// </summary>
        private void UpdateMessageList()
        {
            // The list is cleared only when it already holds more than five items: with 6 items
            // missing is -1, so it empties and then holds just the new message, while with 5 items
            // it grows to 6.
            int missing = 5 - fboard.listBox1.Items.Count;
            if (missing < 0)
            {
                fboard.listBox1.Items.Clear();
            }
            fboard.listBox1.Items.Add(fboard.messaggio);
            // Selecting the last item scrolls the list box so the newest message stays visible.
            fboard.listBox1.SelectedIndex = (fboard.listBox1.Items.Count - 1);
        }
    }
}
