using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using Support2;

namespace RAILMASTER
{
    public partial class Form1 : Form, Connections.CommunicationMember
    {
        /// <summary>
        /// Every static initializer in this class runs once, top to bottom, on the first access to
        /// Form1. That includes the constructors of the sub-windows further down. If any one of
        /// them throws, the type becomes unusable and every later access throws
        /// TypeInitializationException. The static values here are shared by all Form1 instances
        /// and all threads.
        /// </summary>
        public static string VERSIONE_SOFTWARE = ResourceLookup.GetString(88303);
        /// <summary>
        /// The cast keeps only the low 16 bits, so the table value must fit in a short to arrive
        /// unchanged. The same holds for VER_C and INTERNET_VER.
        /// </summary>
        public static short CURRENT_VER = (short)NumberTable.dcn(894);

        public device arduinoMotor;

        /// <summary>
        /// The byte cast keeps only the low 8 bits of the table value.
        /// </summary>
        public static byte info_cr = (byte)NumberTable.dcn(1);
        public static str_PressureRamp currPressureRamp = new str_PressureRamp();
        public static string SERIAL = ResourceLookup.GetString(88337);
        public static int MISURE_CILINDRO_NECESSARIE = NumberTable.dcn(23);
        public static int MISURE_CILINDRO_ATTUALI = -1;
        /// <summary>
        /// Flags in this class are read from the number table as integers. Any non-zero entry means
        /// true, and zero means false.
        /// </summary>
        public static bool utilizza_misure = NumberTable.dcn(2) != 0;
        public static bool conta_misure = NumberTable.dcn(1) != 0;
        public static string PAYOFF = ResourceLookup.GetString(88351);
        public static bool TicketExpired = NumberTable.dcn(1) != 0;
        public static short info_dll;
        public static int INJCNF = NumberTable.dcn(1);

        public static bool INVALID_PAR = NumberTable.dcn(1) != 0;
        public static int counter3_secondi = -1;
        public static bool velocizza_countdown = NumberTable.dcn(1) != 0;
        public static double v_perc = NumberTable.dnd(2);
        public static string log_operazione = "";
        public static string TIPO_MISURA = ResourceLookup.GetString(88478);
        public static string STATO_CILINDRO = ResourceLookup.GetString(88454);
        /// <summary>
        /// All entries start false. The array has the same length as the other arrays sized by
        /// NumberTable.dcn(10).
        /// </summary>
        public static bool[] SENSORE_TR = new bool[NumberTable.dcn(10)];

        private byte bytes_hardware_db;
        private string hardware_db;
        private bool seleziona_nuovo_tipo_scheda;
        private double setpoint1;
        private double setpoint2;
        private double setpoint3;
        private string filepath;
        private string struc;
        private string correctAnswerMessage;
        private bool pausa;
        private int term;
        private float numero_iniettore_corrente;
        private float numero_pompa_corrente;

        public static string VERSIONE_FIRMWARE = ResourceLookup.GetString(88340);

        public static short VER_C = (short)NumberTable.dcn(1);

        public static string RELEASE_PARAMETRI = "";
        public bool stato_ac;

        public static string RELEASE_IXDALIN = "";

        public static string RELEASE_DELPHI = "";

        public static string RELEASE_DENSO = "";

        public static string RELEASE_CATERPILLAR = "";

        public static string RELEASE_SIEMENS = "";

        /// <summary>
        /// volatile makes each read see the latest write from any thread. A single read or write of
        /// a reference or a bool is atomic, but a read followed by a write on these fields is not.
        /// The other flags in this class are not volatile.
        /// </summary>
        public volatile static string LOGIN = ResourceLookup.GetString(88501);
        public static bool cambiauser = NumberTable.dcn(1) != 0;
        public static bool SIMULATORE = NumberTable.dcn(1) != 0;
        public static bool SIMULATORE_INJ = NumberTable.dcn(1) != 0;

        public static bool BLOCCA_CODIFICA = NumberTable.dcn(1) != 0;

        public volatile static bool ANSWER_CONNESSO = NumberTable.dcn(1) != 0;

        public static bool porta_coder_exist = NumberTable.dcn(1) != 0;

        public volatile static bool QRCODER_CONNESSO = NumberTable.dcn(1) != 0;
        public volatile static bool IICCODER_CONNESSO = NumberTable.dcn(1) != 0;

        public static bool LICENZA_IIC_OK = NumberTable.dcn(1) != 0;

        public static bool WAIT_IIC_RELEASE = NumberTable.dcn(2) != 0;

        public static double KDIV = NumberTable.dnc(111);

        public static int COMANDO_CICLICO_CODER = NumberTable.dcn(2);

        public static double ENCODER_MOTORE = NumberTable.dnd(2);

        public static double BATTUTE_BURETTA = NumberTable.dnd(2);

        public static int DEFAULT_BATTUTE = NumberTable.dcn(505);

        public static bool TESTCOOLING_INCORSO = NumberTable.dcn(1) != 0;

        public static int TimerPhase = NumberTable.dcn(1);

        public static bool LOGGA_PORTATE = NumberTable.dcn(1) != 0;

        public static bool forza_stato_vacuum_on = NumberTable.dcn(1) != 0;
        public static bool forza_stato_vacuum_off = NumberTable.dcn(1) != 0;

        public bool richiedi_portata;

        static public bool RICHIEDI_VELOCITA = NumberTable.dcn(1) != 0;

        static public bool RICHIEDI_PRESSIONE = NumberTable.dcn(1) != 0;

        static public bool F1_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F2_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F3_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F4_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F5_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F6_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F7_DISABLED = NumberTable.dcn(1) != 0;

        static public bool F8_DISABLED = NumberTable.dcn(1) != 0;

        public static int ticktick = NumberTable.dcn(1);
        public static double DCYL = NumberTable.dnc(35);
        public static int STROKES = NumberTable.dcn(8);
        public static int CILINDRO_M = NumberTable.dcn(1);
        static public double POSIZIONE_RIGA = NumberTable.dnd(2);
        static public int INJ_FILTERMAX = NumberTable.dcn(12);
        static public bool utilizza_motoreabb;
        static public bool utilizza_888554;
        static public bool utilizza_888555;
        public static bool SCHEDA_SENSORI_DI_COLPO = NumberTable.dcn(1) != 0;
        public static bool chiudi_form_buretta = NumberTable.dcn(1) != 0;
        public static int numero_richieste_make_c3i = NumberTable.dcn(2);

        public Stopwatch vm;

        /// <summary>
        /// A single builder shared by the whole program. It starts empty, and any key set on it is
        /// seen by every later user.
        /// </summary>
        public static System.Data.SqlClient.SqlConnectionStringBuilder StrBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();

        public static int TEMPO_RISPOSTA_RILEVATO = NumberTable.dcn(1);
        public static int OFFSET_TEMPO_RISPOSTA = NumberTable.dcn(17);
        public static int iID_TelemetriaInizio = NumberTable.dcn(1);

        /// <summary>
        /// This array shares its length with the other arrays sized by NumberTable.dcn(10): the
        /// alarm ID arrays, datiiniettore, pilotaggio_inj, OLD_CODICE, NEW_CODICE,
        /// STRINGA_DI_PILOTAGGIO, riga_report and SENSORE_TR. An index valid for one is valid for
        /// all of them, and resizing one alone breaks that. Elements start at 0.
        /// </summary>
        public static int[] iID_TestTestata = new int[NumberTable.dcn(10)];

        public static int iID_TestTestataPompa = NumberTable.dcn(1);
        public static int iID_TelemCom2 = NumberTable.dcn(1);

        public static bool ATTIVA_TELEMETRIA = NumberTable.dcn(1) != 0;

        public static bool ABILITA_HP0 = NumberTable.dcn(1) != 0;

        public static bool ABILITA_HP2 = NumberTable.dcn(1) != 0;

        public static int[] iID_TestTestata_Allarmi_TERMOSTATO = new int[NumberTable.dcn(10)];

        public static int[] iID_TestTestata_Allarmi_PRESSOSTATO = new int[NumberTable.dcn(10)];

        public static int[] iID_TestTestata_Allarmi_INVERTER1 = new int[NumberTable.dcn(10)];

        public static int[] iID_TestTestata_Allarmi_INVERTER2 = new int[NumberTable.dcn(10)];

        public static int[] iID_TestTestata_Allarmi_MINOIL = new int[NumberTable.dcn(10)];

        public static int[] iID_TestTestata_Allarmi_SPORTELLO = new int[NumberTable.dcn(10)];

        public static int iId_TipoTest = NumberTable.dcn(1);
        public static int riga = NumberTable.dcn(1);

        private int class_consumo_pompa;

        /// <summary>
        /// Starts from the same resource string as VERSIONE_FIRMWARE.
        /// </summary>
        static string MATRICOLA_SCHEDA = ResourceLookup.GetString(88340);
        static string INTESTAZIONE = "";

        public static string SCHEDA;
        public static string SENSORI;
        static public string VER_CONTROLLO;
        static public string VER_SENSORI;

        static public int VER_CONTROLLO1;
        static public int VER_SENSORI1;
        static public int VER_SENSORI2;

        static public SCHEDA_SENSORI scheda_sensori;
        static public string comando_da_inviare = ResourceLookup.GetString(88498);
        static public int inviare_comando;

        public static string MACHINE = ResourceLookup.GetString(88450);

        public static string HDD_INFO = "";
        public static string CPU_INFO = "";
        public static string ID_INFO = "";

        /// <summary>
        /// Entries are null until filled in.
        /// </summary>
        public static string[] MAC_COMPUTER = new string[NumberTable.dcn(23)];

        public static bool COMUNICA_VIA_LAN = NumberTable.dcn(2) != 0;
        static public bool partenza_pid = NumberTable.dcn(1) != 0;
        public static int FASE_START = NumberTable.dcn(1);

        static public byte count_esterno;

        public static string LINGUA = ResourceLookup.GetString(88457);

        /// <summary>
        /// This is a value type, so every flag starts false whatever the number table holds. Assign
        /// through the field itself, as in Form1.allarme.COVER = true. Copying allarme into a local
        /// and changing the copy leaves the shared state untouched.
        /// </summary>
        public struct ALLARMI
        {
            public bool EMERGENZA;
            public bool LOCK;
            public bool PRESSOSTATO;
            public bool PRESSOSTATO_ARIA;
            public bool TERMOSTATO;
            public bool INVERTER1;
            public bool INVERTER2;
            public bool COVER;
            public bool OILMIN;
            public bool OILMAX;
            public bool MAGNETO;
            public bool F2;
            public bool F3;
            public bool LAN_MBB2008;
            public bool LAN2;
            public bool CILINDRO_NON_A_RIPOSO;
            public bool U20;
            public bool U26;
            public bool U65;
            public bool U17;
            public bool U52;
            public bool U69;
            public bool DRIVER_HV;
            public bool ENCODER_READY;
            public bool USCITE_POTENZA_ESTERNE;
            public bool RT_BOARD;
            public bool CILINDRO;
        }

        /// <summary>
        /// Every command string is null until it is filled in. comando is a value type, so fill it
        /// through Form1.comando itself rather than through a copy.
        /// </summary>
        public struct COMANDI
        {
            public string SCARICO_CILINDRO;
            public string AZZERA_CILINDRO;
            public string IMPOSTA_CILINDRO;

            public string ATTIVAZIONE_RTBOARD;
            public string SET_CORRENTE_DRVR;
            public string SET_CORRENTE_DRVP;
            public string SET_CORRENTE_RPO;
            public string SET_TENSIONE_INVERTER;
            public string SET_DISABILITAZIONE_REGOLATORI;

            public string SET_OFFSET_CELLA1;
            public string SET_OFFSET_CELLA2;
            public string SET_OFFSET_CELLA3;
            public string SET_OFFSET_INGRESSO_ANALOG;
            public string SET_COMMUTAZIONE_CORRENTI_DRV;

            public string SET_GUADAGNO_AN1;
            public string SET_GUADAGNO_AN2;
            public string SET_GUADAGNO_AN3;
            public string SET_GUADAGNO_AN4;
            public string SET_GUADAGNO_AN5;

            public string SET_OUTPUT_POTENZA;
            public string SET_USCITE1;
            public string SET_RELE1;
            public string SET_ALTE_TENSIONI;

            public string SET_IMPOSTA_PRESSIONE;
            public string SET_CONTROLLO_PRESSIONE_ON;
            public string SET_CONTROLLO_PRESSIONE_OFF;
            public string SET_SETPOINT_TEMPERATURA;
            public string TERMOREGOLAZIONE_ON;
            public string TERMOREGOLAZIONE_OFF;

            public string SET_DEFAULT;
            public string SET_MAC;
            public string SET_IP;

            public string INVIO_TARATURA;
            public string INVIO_TARATURA2;
            public string SET_PORTA_LAN;
            public string SET_KP;
            public string SET_TI_TD;
            public string SET_PONTE1;
            public string SET_PONTE2;

            public string SET_SCRIVI_FPGA;

            public string SET_ATTIVA_PILOTAGGIO;
            public string SET_DISATTIVA_PILOTAGGIO;
            public string SET_LS2_ON;
            public string SET_LS2_OFF;
            public string SET_MODALITA_TEC;
            public string SET_MODALITA_DENSO;

            public string FASATURA_ENCODER;

            public string SET_VACUUM_ON1;
            public string SET_VACUUM_ON2;
            public string SET_VACUUM_OFF1;
            public string SET_VACUUM_OFF2;

            public string PRELEVA_TARATURA;
            public string PRELEVA_TARATURA2;
            public string READ_VERSIONE;
            public string READ_CELLE;
            public string READ_CORRENTI_DRV;
            public string READ_ANALOGICI;
            public string READ_CORRENTI;
            public string READ_CANALI_ANALOGICI_CONTROLLO;
            public string READ_TEMP1;
            public string READ_TEMP2;
            public string READ_TEMP3;
            public string READ_ATTUATORI;
            public string READ_RELE;
            public string READ_INPUTS1_16;
            public string READ_INPUTS17_20;
            public string READ_OUTPUT_PID;
            public string READ_FLUX_INJ;
            public string READ_FLUX_PUMP;
            public string READ_FPGA_REG;
            public string READ1;
            public string READ2;
            public string READ3;
            public string READ_MATRICOLA;
            public string READ_MAC;
            public string READ_IP;
            public string READ_KV1_KV2;
            public string READ_PORTA_LAN;
            public string READ_PID;

            public string SET_CONSENSO_RIPRISTINO;
            public string SET_START_MOTORE_ABB;
            public string SET_STOP_MOTORE_ABB;
            public string SET_START_MOTORE_KEB_RIGHT;
            public string SET_START_MOTORE_KEB_LEFT;
            public string SET_STOP_MOTORE_KEB_RIGHT;
            public string SET_STOP_MOTORE_KEB_LEFT;
            public string SET_POMPA_ON;
            public string SET_POMPA_OFF;
            public string SET_VENTOLA_ON;
            public string SET_VENTOLA_OFF;
            public string SET_RESISTENZA_ON;
            public string SET_RESISTENZA_OFF;
            public string KOBOLD_MISURA_POMPA;
            public string KOBOLD_MISURA_INIETTORE;
            public string SET_EVF_ON;
            public string SET_EVF_OFF;
            public string SET_EVR_ON;
            public string SET_EVR_OFF;
            public string SET_EV1_ON;
            public string SET_EV1_OFF;
            public string SET_EV2_ON;
            public string SET_EV2_OFF;
            public string SET_EV3_ON;
            public string SET_EV3_OFF;
            public string SET_EV4_ON;
            public string SET_EV4_OFF;
            public string SET_EV5_ON;
            public string SET_EV5_OFF;
            public string SET_EV6_ON;
            public string SET_EV6_OFF;
            public string SET_ROTAZIONE_DESTRA_ABB;
            public string SET_ROTAZIONE_SINISTRA_ABB;
            public string SET_INJECTION_RATE;
            public string SET_POSIZIONE_E_TIPO_INJ;
            public string INVIA_PWM;
            public string ELIMINA_MISURE;
            public string ENABLE_KIT;
            public string DISABLE_KIT;
        }

        /// <summary>
        /// Counts start at 0 and the TimeSpan fields at TimeSpan.Zero. As with the other structs
        /// here, changes made through a local copy are lost.
        /// </summary>
        public struct COUNTERS
        {
            public int numero_tests;
            public TimeSpan time_test;
            public int numero_codifiche;
            public TimeSpan time_codifiche;
            public int test_pompe;
            public int test_iniettori;
            public int test_pompe_ixdalin;
            public int test_pompe_delphi;
            public int test_pompe_denso;
            public int test_pompe_siemens;
            public int codifiche_ixdalin;
            public int codifiche_delphi;
            public int codifiche_denso;
            public int free_pompa;
            public int free_iniettori;
        }

        /// <summary>
        /// inct and sogliola are sized by the same expression and so always have the same length.
        /// </summary>
        public static INCT[] inct = new INCT[NumberTable.dcn(54)];

        public static bool policies_verificate = NumberTable.dcn(1) != 0;
        public static POLICIES policies;
        public static COUNTERS Counters;
        public static SOGLIOLE[] sogliola = new SOGLIOLE[NumberTable.dcn(54)];

        public static CodeGenerator Conn_C3I = new CodeGenerator();

        public static bool chiedi_magic = NumberTable.dcn(2) != 0;
        public static bool invia_risposta_magic = NumberTable.dcn(1) != 0;
        public static bool invia_attivazione_coder = NumberTable.dcn(1) != 0;
        public static bool blocca_invio_release = NumberTable.dcn(1) != 0;
        public static bool memorizza_codice_c3i = NumberTable.dcn(1) != 0;

        public static int iniettore_C3I = NumberTable.dcn(2);

        public static int[] buffer_tempo_risposta = new int[NumberTable.dcn(42)];
        public static int BUFFER_TR_MAX = NumberTable.dcn(23);

        public static bool vialibera_coder = NumberTable.dcn(2) != 0;
        public static bool invia_comando_coder = NumberTable.dcn(1) != 0;
        public static bool intercetta_risposta = NumberTable.dcn(1) != 0;
        public static bool CODER_LICENZA_ERRATA = NumberTable.dcn(1) != 0;

        public volatile static string fase_coder = ResourceLookup.GetString(88510);

        public static string bytes_letti_dll = ResourceLookup.GetString(88494);

        public static int ffFault;

        public static int TRIGGER_1800 = NumberTable.dcn(106);

        public static int TRIGGER_1600 = NumberTable.dcn(106);

        public static int TRIGGER_1400 = NumberTable.dcn(106);

        public static int TRIGGER_ATTUALE = NumberTable.dcn(562);

        public static bool visualizza_tempo_risposta = NumberTable.dcn(1) != 0;
        public static int bytes_attesi = NumberTable.dcn(1);
        public static bool azzera_gauge = NumberTable.dcn(2) != 0;

        public string dati_board;
        public static bool misura_cilindro_pronta = NumberTable.dcn(1) != 0;
        public static bool misura_cilindro_assente = NumberTable.dcn(2) != 0;
        public static bool scarica_cilindro = NumberTable.dcn(1) != 0;

        public static int fase_cilindro = NumberTable.dcn(1);
        public static int tick5sec = NumberTable.dcn(1);
        public static bool ControllaEvFlush;

        public int counter_secondi;
        public static int secondi_in_allarme_pressostato = NumberTable.dcn(1);

        public static int toggle_fan;

        public static bool pid_gia_attivato = NumberTable.dcn(1) != 0;

        public static bool DENSO_EXT_ABSENT = NumberTable.dcn(1) != 0;
        public static bool DENSO_EXT_ENCODER = NumberTable.dcn(1) != 0;
        public static bool DENSO_EXT_PROXIMITY = NumberTable.dcn(1) != 0;

        public bool GR_geometrici_abilitati;

        /// <summary>
        /// Both start null. A null provider passed to ToString or Parse falls back to the current
        /// thread culture, so until these are assigned, results depend on the PC's regional
        /// settings.
        /// </summary>
        public static NumberFormatInfo CultureNumberFormat = null;
        public static NumberFormatInfo nd = null;
        public static string SEPARATORE_DECIMALE = ResourceLookup.GetString(88535);
        public static bool CODITEC_SENSOR = NumberTable.dcn(2) != 0;

        /// <summary>
        /// buffer_pilotaggio and buffer_misure_denso have the same length. indice_pilotaggio and
        /// indice_misure_denso must stay below it, or the next indexed write throws
        /// IndexOutOfRangeException. These buffers are per instance, unlike the static arrays.
        /// </summary>
        public double[] buffer_pilotaggio = new double[NumberTable.dcn(69)];
        public int indice_pilotaggio;

        public double[] buffer_misure_denso = new double[NumberTable.dcn(69)];
        public int indice_misure_denso;

        /// <summary>
        /// indice_monitoraggio_ixdalin_limit must stay below this buffer's Length.
        /// </summary>
        public double[] buffer_monitoraggio_ixdalin_limit = new double[NumberTable.dcn(13)];
        public int indice_monitoraggio_ixdalin_limit;

        public double stabilizza_je;
        public int contastab;

        public static int TEMPO_RISPOSTA = NumberTable.dnc(8);
        public static int TEMPO_RISPOSTA_CODICE_ORIGINALE = NumberTable.dnc(8);
        public static bool NUOVA_VERSIONE = NumberTable.dcn(1) != 0;

        public static bool NUOVA_VERSIONE_PARAMETRI = NumberTable.dcn(1) != 0;
        public static short INTERNET_VER = (short)NumberTable.dcn(1);
        public static string INTERNET_VERSION = "";
        public static string NUOVA_VERSIONE_PARAMETRI_SUL_SITO = "";
        public static bool PREMUTO_YES = NumberTable.dcn(1) != 0;
        public static bool PREMUTO_NO = NumberTable.dcn(1) != 0;

        public static RecordCodec delphicoding = new RecordCodec();

        public static CodeGenerator2 densocoding = new CodeGenerator2();

        /// <summary>
        /// Built once from a culture name held in resources. An unknown name makes the CultureInfo
        /// constructor throw, and that fails the type initialisation of the whole of Form1.
        /// </summary>
        public static CultureInfo culture = new CultureInfo(ResourceLookup.GetString(88529));

        public static string LICENZA_ID = "";
        public static string LICENZA_MATRICOLA = "";
        public static bool LICENZA_NON_TROVATA = NumberTable.dcn(1) != 0;
        public static string LICENZA_QRCODER = "";

        public static string SN_LIC_IIC_CODER = "";

        public static string opzioniLicenza = "";

        public static int VERSIONE_LICENZA = NumberTable.dcn(1);

        public static bool LICENZA_INVALIDA = NumberTable.dcn(1) != 0;
        public static string LICENZA_CODER = "";

        public static bool ERRORE2732 = NumberTable.dcn(1) != 0;
        public static int LICENZA_MAX_INIETTORI_UTILIZZABILI = NumberTable.dcn(23);

        public static bool ABILITA_HPP_SHARP = NumberTable.dcn(1) != 0;
        public static bool LICENZA_SCADUTA = NumberTable.dcn(1) != 0;
        public static bool LICENZA_PAGAMENTO_SCADUTA = NumberTable.dcn(1) != 0;
        public static bool ERRORE_DATA_SISTEMA = NumberTable.dcn(1) != 0;
        public static bool ERRORE_ULTIMA_VERSIONE = NumberTable.dcn(1) != 0;

        public static bool scheda_risponde = NumberTable.dcn(1) != 0;
        public static int comunicazioni_fallite = NumberTable.dcn(1);
        public static bool schedasensori_risponde = NumberTable.dcn(1) != 0;
        public static int comunicazionisensori_fallite = NumberTable.dcn(1);
        public static bool aggiungi_comandi_drv = NumberTable.dcn(1) != 0;
        public static bool rimuovi_comandi_drv = NumberTable.dcn(1) != 0;
        public static bool accendi_pompa = NumberTable.dcn(1) != 0;

        public static bool TESTINCORSO = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_POMPA = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_INIETTORE = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_DRV = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_CODIFICABOSCH = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_CODIFICADELPHI = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_CODIFICADENSO = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_FREEINJ = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_FREEPUMP = NumberTable.dcn(1) != 0;
        public static bool TESTINCORSO_BURETTA = NumberTable.dcn(1) != 0;

        public bool fermacodifica;

        /// <summary>
        /// Built by plain concatenation onto Application.StartupPath, which has no trailing
        /// separator, so the resource text must supply the leading one.
        /// </summary>
        public static string urlscheda = Application.StartupPath + ResourceLookup.GetString(88543);

        public static bool setta_vacuum_off = NumberTable.dcn(1) != 0;
        public static bool setta_vacuum_on = NumberTable.dcn(1) != 0;

        public static bool POMPA_SELEZIONATA = NumberTable.dcn(1) != 0;
        public static int QUANTOMANCA = NumberTable.dcn(1);
        public static int INIETTORE_SELEZIONATO = NumberTable.dcn(1);
        public static int VELOCITA_ATTUALE = NumberTable.dcn(1);
        public static int PRESSIONE_ATTUALE = NumberTable.dcn(1);
        public static int VELOCITA_SETTATA = NumberTable.dcn(1);
        public static int PRESSIONE_SETTATA = NumberTable.dcn(1);
        public static double T1_ATTUALE = NumberTable.dnd(2);
        public static double T2_ATTUALE = NumberTable.dnd(2);
        public static double T3_ATTUALE = NumberTable.dnd(2);

        public static STORAGE storagedata = new STORAGE();

        /// <summary>
        /// ultimapressione and buffercilindro share one length. So do ultimoflux and
        /// ultimofluxpompa, and so do the three arrays sized by NumberTable.dcn(13).
        /// </summary>
        public static double[] ultimapressione = new double[NumberTable.dcn(83)];
        public static double[] ultimoflux = new double[NumberTable.dcn(25)];
        public static double[] ultimofluxpompa = new double[NumberTable.dcn(25)];
        public static double[] ultimotempolio = new double[NumberTable.dcn(13)];
        public static float[] buffercilindro = new float[NumberTable.dcn(83)];
        public static double[] ultimopresalim_pompa = new double[NumberTable.dcn(13)];
        public static double[] ultimotempuscitapompa = new double[NumberTable.dcn(13)];

        public static bool INTERNET = NumberTable.dcn(1) != 0;

        public static bool ALLARMI_BLOCCANTI = NumberTable.dcn(2) != 0;
        public static bool allarme_settato = NumberTable.dcn(1) != 0;
        public static bool allarme_ok = NumberTable.dcn(2) != 0;

        public static bool richiesta_blocco = NumberTable.dcn(1) != 0;

        public static bool visualizza_comunicazioni = NumberTable.dcn(1) != 0;

        public static bool programma_bloccato_per_allarme = NumberTable.dcn(1) != 0;

        /// <summary>
        /// The strings are null until assigned. An array element of this struct can be changed in
        /// place through its index, but a copy taken into a local does not write back.
        /// </summary>
        public struct DATATEST
        {
            public string nometest;
            public string valori_nominali;
            public string valori_test;
            public string esito;
            public string codifica;
        }
        public static string INVERTER_UTILIZZATO = ResourceLookup.GetString(88524);
        /// <summary>
        /// datatest, datitest and customdatitest use the same two size expressions, so one pair of
        /// indexes addresses the matching slot in all three. The first dimension also matches the
        /// other arrays sized by NumberTable.dcn(10).
        /// </summary>
        public static DATATEST[,] datatest = new DATATEST[NumberTable.dcn(10), NumberTable.dcn(397)];
        public static string iniettore_corrente = "";
        public static string[] OLD_CODICE = new string[NumberTable.dcn(10)];
        public static string[] NEW_CODICE = new string[NumberTable.dcn(10)];
        public static string STATO_MOTORE = ResourceLookup.GetString(88454);
        public static string STATO_EV1 = ResourceLookup.GetString(88454);
        public static string STATO_EV2 = ResourceLookup.GetString(88454);
        public static string STATO_EV3 = ResourceLookup.GetString(88454);
        public static string STATO_EV4 = ResourceLookup.GetString(88454);
        public static string STATO_EV5 = ResourceLookup.GetString(88454);
        public static string STATO_EV6 = ResourceLookup.GetString(88454);
        public static string STATO_EVD = ResourceLookup.GetString(88454);
        public static string STATO_EVR = ResourceLookup.GetString(88454);
        public static string STATO_EVFLUX = ResourceLookup.GetString(88454);
        public static string STATO_EVGLASS = ResourceLookup.GetString(88454);
        public static string STATO_PUMP = ResourceLookup.GetString(88454);
        public static string STATO_FAN = ResourceLookup.GetString(88454);
        public static string STATO_RESISTANCE = ResourceLookup.GetString(88454);
        public static string STATO_VACUUM = ResourceLookup.GetString(88454);
        public static string STATO_LS2 = ResourceLookup.GetString(88454);
        public static string STATO_RELE1 = ResourceLookup.GetString(88454);
        public static string STATO_RELE2 = ResourceLookup.GetString(88454);
        public static string STATO_RELE3 = ResourceLookup.GetString(88454);
        public static string STATO_RELE4 = ResourceLookup.GetString(88454);

        public static bool attiva_termoregolazione = NumberTable.dcn(1) != 0;
        public static int SOGLIA_RAFFREDDAMENTO_HI = NumberTable.dcn(100);
        public static int SOGLIA_RAFFREDDAMENTO_LO = NumberTable.dcn(24);

        public static int COOLING_PRESSURE = NumberTable.dcn(164);
        public static int COOLING_PULSETIME = NumberTable.dcn(926);
        public static int[] riga_report = new int[NumberTable.dcn(10)];
        public static string AZIENDA = "";
        public static bool AGGIORNA_GRAFICO_POMPA = NumberTable.dcn(1) != 0;
        public static bool AGGIORNA_GRAFICO_INIETTORE = NumberTable.dcn(1) != 0;
        public static bool GRAFICO_PRONTO = NumberTable.dcn(1) != 0;
        public static double KRDS = NumberTable.dnc(112);
        public static int ZRDS = NumberTable.dcn(380);
        public static double KT_TANK = NumberTable.dnc(113);
        public static int ZT_TANK = NumberTable.dcn(1071);
        public static int DEFAULT_GRADI = NumberTable.dnc(114);
        public static int MIN_TEMP_TEST = NumberTable.dcn(42);
        /// <summary>
        /// Static fields are initialised in the order they are written, so KT_TANK, ZT_TANK and
        /// DEFAULT_GRADI must stay above this line. If any of them moved below it, it would still
        /// be 0 here, and the division would give infinity or NaN, which the int cast turns into an
        /// unspecified value. KT_TANK is a double, so the division is done in floating point and
        /// only the final sum is truncated toward zero. For example, 40 degrees with a gain of 0.1
        /// and a zero of 100 gives 40 / 0.1 + 100 = 500. The value is computed once, when Form1 is
        /// first used, and later changes to the constants do not update it.
        /// </summary>
        public static int DEFAULT_TEMPERATURA = (int)(DEFAULT_GRADI / KT_TANK + ZT_TANK);
        public static double KT_R = NumberTable.dnc(113);
        public static int ZT_R = NumberTable.dcn(1071);
        public static double KT_OUT = NumberTable.dnc(113);
        public static int ZT_OUT = NumberTable.dcn(1071);
        public static double KSPEED = NumberTable.dnc(115);
        public static int KF_KOBOLD = NumberTable.dcn(1072);
        public static int KF_TITAN = NumberTable.dcn(1073);
        public static int TEMPERATURA_TEST = NumberTable.dcn(56);
        public static bool resistenza_attiva = NumberTable.dcn(1) != 0;
        public static bool ventola_attiva = NumberTable.dcn(1) != 0;
        public static int INJECTIONRATE_ATTUALE = NumberTable.dcn(24);
        public static bool invia_comando_oneshot = NumberTable.dcn(1) != 0;
        public static string comando_oneshot_dainviare = "";
        public static string[] buffer_oneshot = new string[NumberTable.dcn(69)];
        public static bool memorizza_risposta_oneshot = NumberTable.dcn(1) != 0;
        public static bool TERMOREGOLAZIONE = NumberTable.dcn(1) != 0;

        public static double FLUSSO_INJ_CILINDRO = NumberTable.dnc(8);
        /// <summary>
        /// List&lt;T&gt; is not safe for concurrent use. When more than one thread touches this
        /// shared list, callers must serialise the access.
        /// </summary>
        public static List<double> list_stroke = new List<double>();
        public static double FLUSSO_PUMP = NumberTable.dnc(8);
        public static double FLUSSO_BACKFLOW_PUMP = NumberTable.dnc(8);
        public static double FLUSSO_BACKFLOW_INJ = NumberTable.dnc(8);

        public static string COUNTS_RDS = ResourceLookup.GetString(88520);
        public static string rdsCountsLabelText = ResourceLookup.GetString(88520);
        public static string rdsCountsBackupText = ResourceLookup.GetString(88520);
        public static string rdsCountsRawText = ResourceLookup.GetString(88520);
        public static string COUNTS_P1 = ResourceLookup.GetString(88520);
        public static string p1CountsBackupText = ResourceLookup.GetString(88520);
        public static string COUNTS_INJ = ResourceLookup.GetString(88520);
        public static string COUNTS_PUMP = ResourceLookup.GetString(88520);
        public static string counts_rt = ResourceLookup.GetString(88520);
        public static double KP_TP = NumberTable.dnc(116);
        public static int ZP_TP = NumberTable.dcn(1);
        public static double KP_IP = NumberTable.dnc(116);
        public static double IP_IP = NumberTable.dnc(31);
        public static bool svuota_filtri = NumberTable.dcn(1) != 0;

        static public string messaggio = "";

        public static bool STATO_F1 = NumberTable.dcn(1) != 0;
        public static bool STATO_F2 = NumberTable.dcn(1) != 0;
        public static bool STATO_F3 = NumberTable.dcn(1) != 0;
        public static bool STATO_F4 = NumberTable.dcn(1) != 0;
        public static bool STATO_F5 = NumberTable.dcn(1) != 0;
        public static bool STATO_F6 = NumberTable.dcn(1) != 0;
        public static bool STATO_F7 = NumberTable.dcn(1) != 0;
        public static bool STATO_F8 = NumberTable.dcn(1) != 0;
        public static bool STATO_F9 = NumberTable.dcn(1) != 0;

        public static bool ripristinavideo = NumberTable.dcn(1) != 0;

        public static string[] statoled = new string[NumberTable.dcn(42)];

        public static string OP_CORRENTE = ResourceLookup.GetString(88522);
        public static string FASETEST_CORRENTE = ResourceLookup.GetString(88562);
        public static string METODO_CORRENTE = ResourceLookup.GetString(88574);
        public static double TENSIONE_HV1 = NumberTable.dnd(2);
        public static double TENSIONE_HV2 = NumberTable.dnd(2);
        public static double TEMPERATURA_OLIO = NumberTable.dnd(2);

        /// <summary>
        /// These windows are built during type initialisation, on whichever thread first touches
        /// Form1. Windows Forms controls belong to the thread that created them, so that first
        /// access has to come from the UI thread. One instance of each lives for the whole process.
        /// A window shown with Show and then closed is disposed and cannot be shown again, while
        /// one shown with ShowDialog can be shown again after closing.
        /// </summary>
        static public Form_Tec101 form_tec101 = new Form_Tec101();
        public static Form PumpTestForm = new FormTestPompa();
        public static Form InjectorTestForm = new FormTestIniettore();
        public static Form FreeTestForm = new FormTestFree();
        public static Form DiagForm = new FormDiag();
        public static Form ReportsForm = new FormReports();
        /// <summary>
        /// Unlike the static windows, fz, fn and help are created anew for each Form1 instance.
        /// </summary>
        public FormCanBus fz = new FormCanBus();
        public static Form fc = new FormCreaTest();
        Form fn = new FormDeleteUser();
        public static Form ft = new FormTaratura();
        public static Form fBoardSetting = new FormTaraturaScheda();
        public static Form fboard = new FormComs();
        Form help = new FormHelp();
        public static Form formautok = new FormAutoK();
        public static Form fad = new FormAttrezzaggioDenso();
        public static Form fnews = new FormNews();
        public static Form formlicense = new FormLicense();
        public static Form fip = new FormFotoInstallazionePompa();
        public static Form formlimit = new FormInjLimit();
        public static Form formtestburetta = new FormTestBuretta();
        public static Form formadjust = new FormAdjust();

        /// <summary>
        /// The testdrv arrays and the test_* arrays below share one length with MAC_COMPUTER, so
        /// one index walks all of them.
        /// </summary>
        public static TESTDRV_CONTINUITY[] testdrv_continuity = new TESTDRV_CONTINUITY[NumberTable.dcn(23)];
        public static TESTDRV_FUNCTIONALITYUP[] testdrv_functionalityup = new TESTDRV_FUNCTIONALITYUP[NumberTable.dcn(23)];
        public static TESTDRV_FUNCTIONALITYDOWN[] testdrv_functionalitydown = new TESTDRV_FUNCTIONALITYDOWN[NumberTable.dcn(23)];
        public static Form formct = new FormCT();
        public static Form frawdata = new FormRawData();
        public static bool chiudi_fnews = NumberTable.dcn(1) != 0;
        public static bool chiudi_formlicenza = NumberTable.dcn(1) != 0;

        public static string IP_Address = ResourceLookup.GetString(88547);
        public static string PortNumber = ResourceLookup.GetString(89621);
        public static string MAC_Address = ResourceLookup.GetString(89618);
        public static string SensorBoard_IP = ResourceLookup.GetString(89612);
        public static string SerialPortName = ResourceLookup.GetString(89654);

        public static int STEPS_TEST_LOWSPEED = NumberTable.dcn(1);
        public static int STEPS_TEST_EFFICIENCY = NumberTable.dcn(1);
        public static int STEPS_TEST_PRESSURELOST = NumberTable.dcn(1);
        public static int STEPS_TEST_REGULATOR = NumberTable.dcn(1);
        public static int STEPS_TEST_DENSOEXT = NumberTable.dcn(1);
        public static int STEPS_TEST_AIRCLEANING = NumberTable.dcn(1);
        public static int STEPS_TEST_CALIBRATION = NumberTable.dcn(1);
        public static int STEPS_TESTDRV_FUNCTIONALITYUP = NumberTable.dcn(1);
        public static int STEPS_TESTDRV_FUNCTIONALITYDOWN = NumberTable.dcn(1);
        public static int STEPS_TESTDRV_CONTINUITY = NumberTable.dcn(1);
        public static int CURRENT_TEST_REGULATOR = NumberTable.dcn(1);
        public static int CURRENT_TEST_PRESSURELOST = NumberTable.dcn(1);
        public static int CURRENT_TEST_LOWSPEED = NumberTable.dcn(1);
        public static int CURRENT_TEST_EFFICIENCY = NumberTable.dcn(1);
        public static int CURRENT_TEST_DENSOEXT = NumberTable.dcn(1);
        public static int CURRENT_TEST_CALIBRATION = NumberTable.dcn(1);

        public static double TEMPERATURA_RICIRCOLO_QRCODER = NumberTable.dnc(8);

        public static double PRESSIONE;
        public static double VACUUM;

        /// <summary>
        /// Shared by every thread and window. It starts with all flags false.
        /// </summary>
        public static ALLARMI allarme;
        public static DATIPOMPA datipompa;
        public static DATIINIETTORE[] datiiniettore = new DATIINIETTORE[NumberTable.dcn(10)];
        public static PILOTAGGIO_INJ[] pilotaggio_inj = new PILOTAGGIO_INJ[NumberTable.dcn(10)];
        //pilotaggio_denso ha la stessa struttura di pilotaggio_inj
        public static PILOTAGGIO_INJ pilotaggio_denso;
        public static DATIDRV datidrv = new DATIDRV();

        public static TEST_AIRCLEANING[] test_aircleaning = new TEST_AIRCLEANING[NumberTable.dcn(23)];
        public static TEST_LOWSPEED[] test_lowspeed = new TEST_LOWSPEED[NumberTable.dcn(23)];
        public static TEST_PRESSURELOST[] test_pressurelost = new TEST_PRESSURELOST[NumberTable.dcn(23)];
        public static TEST_EFFICIENCY[] test_efficiency = new TEST_EFFICIENCY[NumberTable.dcn(23)];
        public static TEST_REGULATOR[] test_regulator = new TEST_REGULATOR[NumberTable.dcn(23)];
        public static TEST_DENSOEXT[] test_densoext = new TEST_DENSOEXT[NumberTable.dcn(23)];
        public static TEST_CALIBRATION[] test_calibration = new TEST_CALIBRATION[NumberTable.dcn(23)];

        public static DATITEST[,] datitest = new DATITEST[NumberTable.dcn(10), NumberTable.dcn(397)];
        public static DATITEST[,] customdatitest = new DATITEST[NumberTable.dcn(10), NumberTable.dcn(397)];

        public static COMANDI comando;
        public static TARATURA_SCHEDA taratura_scheda;
        public static string[] STRINGA_DI_PILOTAGGIO = new string[NumberTable.dcn(10)];
        public static string operatorName = "";
        public static int timer_show_message = NumberTable.dcn(20);
        /// <summary>
        /// SplashForm is also created during type initialisation, so it exists before any Form1
        /// constructor runs.
        /// </summary>
        public static SplashScreen SplashForm = new SplashScreen();

        public static bool simula_cooling = NumberTable.dcn(1) != 0;

        public bool ViaFeedBackUm;

        /// <summary>
        /// new DATIDRV() gives the same all-default value as a bare declaration: null strings and
        /// zero current.
        /// </summary>
        public struct DATIDRV
        {
            public string Manufacturer;
            public string DRV_Code;
            public float NominalCurrent;
        }

        static bool rimuove_ACK = NumberTable.dcn(1) != 0;

        bool eseguituttitest;

        /// <summary>
        /// Holds a number format whose separators come from resources, not from the machine's
        /// regional settings, so values formatted with it do not change from one PC to another. new
        /// NumberFormatInfo starts from invariant-culture values, and only the separators set below
        /// differ from them.
        /// </summary>
        public static class DataFormat
        {
            private static NumberFormatInfo numberFormat;

            /// <summary>
            /// An explicit static constructor runs exactly once, before the first read of the
            /// property, and the runtime serialises it across threads.
            /// </summary>
            static DataFormat()
            {
                numberFormat = new NumberFormatInfo();
                numberFormat.NumberDecimalSeparator = ResourceLookup.GetString(89651);
                // The currency and number group separators come from the same resource, so they
                // are always identical.
                numberFormat.CurrencyGroupSeparator = ResourceLookup.GetString(89661);
                numberFormat.NumberGroupSeparator = ResourceLookup.GetString(89661);
            }

            /// <summary>
            /// Every caller receives the same writable instance, not a copy. Setting a property on
            /// it changes the format for every later user.
            /// </summary>
            public static NumberFormatInfo ZalriLixNumbersFormat
            {
                get
                {
                    return numberFormat;
                }
            }
        }
    }
}
