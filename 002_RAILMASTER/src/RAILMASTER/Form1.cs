/*
 * Holds the state that the whole test-bench program shares, as static fields of the main form.
 * This covers version and license data, live machine readings, test-in-progress flags,
 * per-injector and per-test arrays, coder handshake flags, calibration constants, and one shared
 * instance of each secondary form. Many starting values come from Support2.NumberTable and
 * Support2.ResourceLookup the first time the type is used, so the textual order of the static
 * initializers matters. Other code reads and writes these fields directly. The few methods here
 * export and re-import reports, save an identity record, and build a numeric table that they hand
 * to densocoding.
 */
using Connections;
using Dundas.Charting.WinControl;
using Dundas.Gauges.WinControl;
using log4net;
using Microsoft.Win32;
using RAILMASTER.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using FTD2XX_NET;

namespace RAILMASTER
{
    public partial class Form1 : Form, CommunicationMember
    {
        public static string VERSIONE_SOFTWARE = "5.0.0.5";
        /// <summary>
        /// Declared Int16 like INTERNET_VER, LatestCode and ULTIMA_VERSIONE, so these values
        /// compare without casts. It stays 0 until something assigns it.
        /// </summary>
        public static Int16 CURRENT_VER = 0;
        /// <summary>
        /// These identity strings start as "???", so anything displayed before they are filled
        /// shows that text instead of a blank.
        /// </summary>
        public static string VERSIONE_FIRMWARE = "???";
        public static string MATRICOLA_SCHEDA = "???";
        /// <summary>
        /// Unlike its neighbours it starts as "0", which int.Parse and Convert.ToInt32 accept;
        /// "???" would throw FormatException if it were parsed as a number.
        /// </summary>
        public static string VERSIONE_FIRMWARE_SERIALE = "0";
        public static string SERIAL = "???";
        public static string PAYOFF = "???";
        public static bool INVALID_PAR = false; //indica se sono stati caricati dei parametri corretti da Excel.
        public static int counter3_secondi = 0; // serve per la barra di progresso
        public static bool velocizza_countdown = false;
        public static double v_perc = 0.0;
        public Thread splash;
        public static string log_operazione = "";
        public static bool simula_cooling = false;
        public static bool rimuove_ACK = false;


        public static string TIPO_MISURA = "";
        public static string STATO_CILINDRO = "PRONTO";
        public static string TIPO_MISURA_INIETTORE = "FLUSSO CC";
        public static string UNITA_MISURA = "[mm3/1000 colpi]";
        /// <summary>
        /// Several arrays are sized with the same expression Support2.NumberTable.dcn(10):
        /// SENSORE_TR, iID_TestTestata, datiiniettore, pilotaggio_inj, STRINGA_DI_PILOTAGGIO,
        /// riga_report and the first dimension of datatest/datitest. One index can therefore
        /// address all of them, and resizing only one would make shared indices throw
        /// IndexOutOfRangeException.
        /// </summary>
        public static bool[] SENSORE_TR = new bool[Support2.NumberTable.dcn(10)];
        public static string CPU_INFO = "";
        public static string HDD_INFO = "";
        public static string ID_INFO = "";
        /// <summary>
        /// Two slots, both null until filled; callers that format them must allow for null.
        /// </summary>
        public static string[] MAC_COMPUTER = new string[2];
        public static bool COMUNICA_VIA_LAN = false;



        public static string INTESTAZIONE = "";

        public static bool partenza_pid = false;
        public static int FASE_START = 0;
        /// <summary>
        /// ResourceLookup.GetString runs once, during static initialization, so this value and
        /// every other resource-backed default is fixed at type load and does not follow later
        /// changes to the resource source.
        /// </summary>
        public static string MACHINE = Support2.ResourceLookup.GetString(88450); //nome macchina
        public static string LINGUA = Support2.ResourceLookup.GetString(88457);  //linguaggio macchina
        public static string RELEASE_PARAMETRI = "";
        public static int VER_C = 0;
        public static string RELEASE_IXDALIN = "";
        public static string RELEASE_DELPHI = "";
        public static string RELEASE_DENSO = "";
        public static string RELEASE_CATERPILLAR = "";
        public static string RELEASE_SIEMENS = "";

     
        public static string LOGIN = Support2.ResourceLookup.GetString(88501);
        public static bool cambiauser = false; //serve per dire se l'user è stato cambiato e quindi disabilitare i pulsanti allarmi.
        public static bool SIMULATORE = false;
        public static bool SIMULATORE_INJ = false;
        /// <summary>
        /// Like every field initialized as dcn(n) != 0, this flag takes its starting value from the
        /// number table once, at type load: true when the lookup returns any nonzero value, false
        /// only for exactly 0.
        /// </summary>
        public static bool BLOCCA_CODIFICA = Support2.NumberTable.dcn(1) != 0;
        public static bool ANSWER_CONNESSO = false;  // settata a TRUE in Form ComSerial...

        public static bool porta_coder_exist = Support2.NumberTable.dcn(1) != 0;

        public static bool QRCODER_CONNESSO = false;
        public static bool IICCODER_CONNESSO = false;
        public static bool LICENZA_IIC_OK = false;
        public static string iic_code = "0000";
        public static string IIC_CODER_VERSION;
        public static string IIC_SERIAL_NUMBER;
        public static bool WAIT_IIC_RELEASE = Support2.NumberTable.dcn(2) != 0;

        /// <summary>
        /// A float, so a division by it keeps the fraction: 200 / KDIV gives 1.5625, whereas
        /// dividing by an int 128 would truncate to 1.
        /// </summary>
        public static float KDIV = 128.0F;
        public static int COMANDO_CICLICO_CODER = 0x30;

        public static double ENCODER_MOTORE=0;
        public static double BATTUTE_BURETTA=0;
        /// <summary>
        /// The periodo_campionamento_burette property returns this field on every read. Assigning
        /// DEFAULT_BATTUTE at run time therefore changes both: setting it to 250 makes the property
        /// return 250 from then on.
        /// </summary>
        public static int DEFAULT_BATTUTE=200;
        /// <summary>
        /// The burette counter starts from the same stroke count it shows when idle (DEFAULT_BATTUTE).
        /// </summary>
        public static int periodo_campionamento_burette { get { return DEFAULT_BATTUTE; } }
        public static bool TESTCOOLING_INCORSO= false;
        /// <summary>
        /// Private and static, so one phase value is shared by every Form1 instance. It is
        /// initialized from the number table like the public flags.
        /// </summary>
        static int TimerPhase = Support2.NumberTable.dcn(1);
        public static bool LOGGA_PORTATE = Support2.NumberTable.dcn(1) != 0;
        public static bool forza_stato_vacuum_on = false;
        public static bool forza_stato_vacuum_off = false;
        public static bool RICHIEDI_VELOCITA=false;
        public static bool RICHIEDI_PRESSIONE=false;


        public static bool F1_DISABLED=false;
        public static bool F2_DISABLED = false;
        public static bool F3_DISABLED = false;
        public static bool F4_DISABLED = false;
        public static bool F5_DISABLED = false;
        public static bool F6_DISABLED = false;
        public static bool F7_DISABLED = false;
        public static bool F8_DISABLED = false;

        public static int ticktick = Support2.NumberTable.dcn(1);
        /// <summary>
        /// dnc yields a float here, while dcn yields the int used for STROKES and CILINDRO_M;
        /// mixing them in an expression promotes the result to float.
        /// </summary>
        public static float DCYL = Support2.NumberTable.dnc(35);
        public static int STROKES = Support2.NumberTable.dcn(8);
        public static int CILINDRO_M = Support2.NumberTable.dcn(1);

        /// <summary>
        /// dnd supplies double-typed defaults, used here and for TENSIONE_HV1, TENSIONE_HV2 and
        /// TEMPERATURA_OLIO.
        /// </summary>
        public static double POSIZIONE_RIGA = Support2.NumberTable.dnd(2);
        public static int INJ_FILTERMAX = Support2.NumberTable.dcn(12);

        public static int MISURE_CILINDRO_NECESSARIE = 7;
        public static int MISURE_CILINDRO_ATTUALI = 0;
        public static bool utilizza_misure = false;
        public static bool conta_misure = false;

        public static bool SCHEDA_SENSORI_DI_COLPO = false;
        public static bool chiudi_form_buretta=false;

        public static int numero_richieste_make_c3i = 0;

        public static StreamWriter sw_cyl;

        public UdpClient sensorboard_client;


        static StreamWriter logWriter;


        // Compose a database connection string...
        public const string SERVER_NAME = @"tcp:203.0.113.10,1433";
        public const string USER_NAME = "DB_USER_PLACEHOLDER";
        public const string USER_PASSWORD = "DB_PASSWORD_PLACEHOLDER";

        /// <summary>
        /// Created empty when the type loads. Its DataSource, UserID and Password must be assigned
        /// before ConnectionString produces anything a SqlConnection can open.
        /// </summary>
        public static SqlConnectionStringBuilder StrBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder();
        
        
        



        // variabili globali

        public static int TEMPO_RISPOSTA_RILEVATO = 0;
        public static int OFFSET_TEMPO_RISPOSTA = 0; //is a int8


    


        /// <summary>
        /// The record IDs around here start at -1, except iID_TelemCom2 and iId_TipoTest, which
        /// start at 0.
        /// </summary>
        public static int iID_TelemetriaInizio = -1;
        /// <summary>
        /// Its slots start at the int default 0, not at -1 like the scalar IDs beside it. Code that
        /// tests for an unset slot has to use the matching value.
        /// </summary>
        public static int[] iID_TestTestata = new int[Support2.NumberTable.dcn(10)];
        public static int iID_TestTestataPompa = -1;
        public static int iID_TelemCom2 = 0; // ID sottoelemento TELEMETRIA_COM2
        private bool coderFlagA;
        private bool coderFlagB;
        private bool coderFlagC;
        private bool coderFlagD;
        private bool coderFlagE;
        private bool coderFlagF;
        private bool coderFlagG;
        public static bool ATTIVA_TELEMETRIA = true;
        public static bool ABILITA_HP0 = false;
        public static bool ABILITA_HP2 = false;

        /// <summary>
        /// Each alarm pair starts with both slots at -1, the same starting value as
        /// iID_TelemetriaInizio. The six arrays are parallel, with two slots each, so index 0 or 1
        /// means the same position in all of them.
        /// </summary>
        public static int[] iID_TestTestata_Allarmi_TERMOSTATO = new int[2] { -1, -1 };
        public static int[] iID_TestTestata_Allarmi_PRESSOSTATO = new int[2] { -1, -1 };
        public static int[] iID_TestTestata_Allarmi_INVERTER1 = new int[2] { -1, -1 };
        public static int[] iID_TestTestata_Allarmi_INVERTER2 = new int[2] { -1, -1 };
        public static int[] iID_TestTestata_Allarmi_MINOIL = new int[2] { -1, -1 };
        public static int[] iID_TestTestata_Allarmi_SPORTELLO = new int[2] { -1, -1 };

        public static DateTime dtPar;
        public static int iId_TipoTest = 0;
        /// <summary>
        /// Starts at 1, not 0, because the existing comment says it holds the last row MakeReport
        /// wrote.
        /// </summary>
        public static int riga = 1; //salva l'ultima riga scritta da MakeReport().

        public static SCHEDA_SENSORI scheda_sensori;


        public static string comando_da_inviare = Support2.ResourceLookup.GetString(88498); //variabile da settare quando al di fuori delle funzioni di test specifiche devo usare INVIA_COMANDO_NON_BLOCCANTE().


        /// <summary>
        /// Four fields in one declaration, all false until set.
        /// </summary>
        public static bool FAN1, FAN2, FAN3, FAN4; // fan settate da SchedaRisponde

        /// <summary>
        /// Only the array is allocated here; every element starts at the element type's default,
        /// and no INCT value is constructed in this declaration.
        /// </summary>
        public static INCT[] inct = new INCT[Support2.NumberTable.dcn(54)];
        public static bool policies_verificate = false;
        public static POLICIES policies; //info sui counters della scheda.

        public static COUNTERS Counters;

        /// <summary>
        /// Informazioni delle soglioliole
        /// </summary>
        public static SOGLIOLE[] sogliola = new SOGLIOLE[8];

        int coderCounter = 0;
        // dichiarazioni

        public string risposta_seriale;

        /// <summary>
        /// These form instances are static, so each constructor runs during Form1's static
        /// initialization, before any Form1 instance exists. That also means a constructor that
        /// throws here surfaces as a TypeInitializationException on the first use of Form1. After
        /// that, the same instance of each form is reused for the whole process.
        /// </summary>
        public static Form_Tec101 form_tec101 = new Form_Tec101();
        public static FormTestPompa PumpTestForm = new FormTestPompa();
        public static FormTestIniettore InjectorTestForm = new FormTestIniettore();
        public static FormTestFree FreeTestForm = new FormTestFree();
        public static FormDiag DiagForm = new FormDiag();
        public static FormReports ReportsForm = new FormReports();
        public static FormCreaTest fc = new FormCreaTest();
        public static FormTaratura ft = new FormTaratura();
        public static FormComs fboard = new FormComs();
        public static FormAutoK formautok = new FormAutoK();
        public static FormAttrezzaggioDenso fad = new FormAttrezzaggioDenso();

        public static FormNews fnews = new FormNews();
        public static FormLicense formlicense = new FormLicense();
        public static FormFotoInstallazionePompa fip = new FormFotoInstallazionePompa();
        public static FormInjLimit formlimit = new FormInjLimit();
        public static FormTestBuretta formtestburetta = new FormTestBuretta();
        public static FormAdjust formadjust = new FormAdjust();


        /// <summary>
        /// One shared generator instance. State left in it by one caller is still there for the
        /// next caller.
        /// </summary>
        public static Support2.CodeGenerator Conn_C3I = new Support2.CodeGenerator();


        public int tick_coder;

        public static bool chiedi_magic = false; // Devo ancora chiedere la magic
        public static bool invia_risposta_magic = false;
        public static bool invia_attivazione_coder = false; // Devo attivare il coder !
        public static bool blocca_invio_release = false;
        public static bool memorizza_codice_c3i = false; // Devo memorizzare il codice c3i cosi da mandare il comando direttamente dentro middleware

        public static int iniettore_C3I = 0;


        // Per l'invio dei comandi coder
        /// <summary>
        /// Coder reply types (byte 4 of a coder frame). The coder's own values are not in the first
        /// commit: these are distinct stand-in values, apart from 84 and 91 that ProcessReceivedFrame
        /// handles itself.
        /// </summary>
        const byte ANSWERBACK = 1, ANSWER_HMI_AN = 2, ANSWER_AUTH = 3, RX_CALL_DLL = 4, CHANGEOVER_ALARM = 5;
        const byte ICC_CODER_LICENSE = 6, ICC_CODER_TICKET = 7;
        /// <summary>
        /// A two-element buffer, separate from BUFFER_TR_MAX, which is a plain int set to 5; the
        /// array's length does not follow that value.
        /// </summary>
        public static int[] buffer_tempo_risposta = new int[] { 0, 0 };
        public static int BUFFER_TR_MAX = 5;


        /// <summary>
        /// Starts false, while invia_comando_coder and intercetta_risposta below take their
        /// starting values from the number table.
        /// </summary>
        public static bool vialibera_coder = false;
        public static bool invia_comando_coder = Support2.NumberTable.dcn(1) != 0;
        public static bool intercetta_risposta = Support2.NumberTable.dcn(1) != 0;

        public static bool CODER_LICENZA_ERRATA = Support2.NumberTable.dcn(1) != 0;
        public static string fase_coder = Support2.ResourceLookup.GetString(88510);

        public static string bytes_letti_dll = Support2.ResourceLookup.GetString(88494);

        public static int TRIGGER_1800 = Support2.NumberTable.dcn(106);
        public static int TRIGGER_1600 = Support2.NumberTable.dcn(106);
        public static int TRIGGER_1400 = Support2.NumberTable.dcn(106);
        /// <summary>
        /// The three speed triggers above all come from the same table index and therefore start
        /// equal. TRIGGER_ATTUALE uses a different index.
        /// </summary>
        public static int TRIGGER_ATTUALE = Support2.NumberTable.dcn(562);
        // Built after the TRIGGER_* defaults above: its constructor reads them.
        public static FormTaraturaScheda fBoardSetting = new FormTaraturaScheda();

        public static bool visualizza_tempo_risposta = Support2.NumberTable.dcn(1) != 0;


        //parte cilindro
        public static int bytes_attesi = 0;
        /// <summary>
        /// The only cylinder flag here hard-coded to true; misura_cilindro_pronta and
        /// misura_cilindro_assente depend on the number table.
        /// </summary>
        public static bool azzera_gauge = true;
        public static bool misura_cilindro_pronta = Support2.NumberTable.dcn(1) != 0;
        public static bool misura_cilindro_assente = Support2.NumberTable.dcn(2) != 0;
        public static bool scarica_cilindro = false;

        public static int fase_cilindro = 0;

        /// <summary>
        /// The FTDI device wrapper, null until assigned. Any call through it before then throws
        /// NullReferenceException.
        /// </summary>
        public FTDI ftdi;



        public static int tick5sec=0; // Serve per l'invio ogni 5 secondi di un comando di stato
        // Allarme deve suonare soltanto se si presenta da almeno 4 secondi consecutivi
        public static int secondi_in_allarme_pressostato = 0;

        public int tick10 = 0;



        public static bool pid_gia_attivato = false;
        // DENSO LOCALE
        public static bool DENSO_EXT_ABSENT = true;
        public static bool DENSO_EXT_ENCODER = false;
        public static bool DENSO_EXT_PROXIMITY = false;

        /// <summary>
        /// A new NumberFormatInfo is culture-independent and uses "." as the decimal separator.
        /// Values parsed with it do not follow the Windows regional settings.
        /// </summary>
        public static NumberFormatInfo CultureNumberFormat = new NumberFormatInfo();
        /// <summary>
        /// Likewise a fresh, culture-independent DateTimeFormatInfo rather than the current
        /// culture's format.
        /// </summary>
        public static DateTimeFormatInfo nd = new DateTimeFormatInfo();
        public static string SEPARATORE_DECIMALE = Support2.ResourceLookup.GetString(88535);


        public static bool CODITEC_SENSOR=false;

        /// <summary>
        /// Tempo di risposta
        /// </summary>
        public static float TEMPO_RISPOSTA = 0.0F;

        /// <summary>
        /// Tempo di risposta pre-codifica ADEM
        /// </summary>
        public static float TEMPO_RISPOSTA_CODICE_ORIGINALE = 0.0F;







        public float SAMPLE_TEMPO_RISPOSTA = 0.0F;

        /// <summary>
        /// Adesso ci occupare di informazioni necessarie per l'aggiornamento del firmware della scheda elettronica.
        /// </summary>
        public static bool NUOVA_VERSIONE = false;
        public static bool NUOVA_VERSIONE_PARAMETRI = false;
        public static Int16 INTERNET_VER = 0;
        public static string INTERNET_VERSION = "";
        public static DateTime INTERNET_PAR;
        public static string NUOVA_VERSIONE_PARAMETRI_SUL_SITO = "";

        static Int16 LatestCode = 0;


        /// <summary>
        /// This format uses en-US with useUserOverride false, so user changes to regional settings
        /// are ignored. For example, 3.5.ToString(BoardDecimalFormat) gives "3.5" even on a machine
        /// whose culture would print "3,5".
        /// </summary>
        public NumberFormatInfo BoardDecimalFormat = new CultureInfo("en-US", false).NumberFormat;

        public static bool PREMUTO_YES = false;
        public static bool PREMUTO_NO = false;



        public static Support2.RecordCodec delphicoding = new Support2.RecordCodec(); // è la variabile che indica se la codifica xml è stata caricata, ed è di che tipo
        /// <summary>
        /// SendCodingTable passes the table it builds to this instance's BuildCode.
        /// </summary>
        public static Support2.CodeGenerator2 densocoding = new Support2.CodeGenerator2();
        public static CultureInfo culture;
        /// <summary>
        /// DATA DI SCADENZA DI UTILIZZO. FORMATO YYYYMMDD
        /// </summary>
        public static DateTime LICENZA_DATA = new DateTime(2006, 1, 1);
        public static DateTime LICENZA_C3I = new DateTime(2006, 1, 1);
        public static DateTime LICENZA_C4I = new DateTime(2006, 1, 1);
        /// <summary>
        /// DATA DI SCADENZA DEL PAGAMENTO LICENZA. FORMATO YYYYMMDD.
        /// </summary>
        public static DateTime LICENZA_DATAPAGAMENTO = new DateTime(2006, 1, 1);
        /// <summary>
        /// ID LICENZA
        /// </summary>
        public static string LICENZA_ID = "";
        /// <summary>
        /// MATRICOLA LICENZA
        /// </summary>
        public static string LICENZA_MATRICOLA = "";
        /// <summary>
        /// VERA SE NON TROVA IL FILE LICENZA
        /// </summary>
        public static bool LICENZA_NON_TROVATA = false;

        /// <summary>
        /// CHIAVE QRCODER RICEVUTA
        /// </summary>
        public static DateTime DATA_LICENZA_QR = new DateTime(2006, 1, 1);


        /// <summary>
        /// Empty until a key arrives; DATA_LICENZA_QR keeps its default date until then.
        /// </summary>
        public static string LICENZA_QRCODER = "";

        public static string SN_LIC_IIC_CODER = "";
        public static DateTime DATA_LICENZA_IIC = new DateTime(2006, 1, 1);

        /// <summary>
        /// A single byte, so any checksum accumulated into it wraps modulo 256: 200 + 100 stored
        /// back into a byte becomes 44.
        /// </summary>
        public static byte cks_iic;
        public static bool result_iic=false;
        public static bool timeout_iic = false;
        /// <summary>
        /// Left at default(DateTime), which is DateTime.MinValue, until assigned.
        /// </summary>
        public static DateTime Realdatetime;


        /// <summary>
        /// Split(':') on this default gives six "0" entries, one for each option named in the
        /// trailing comment. Code that indexes the split result expects six fields.
        /// </summary>
        public static string opzioniLicenza = "0:0:0:0:0:0";    // Ixdalin/Delphi/Denso/Caterpillar/Siemens/Common rail
        public static DateTime scadenzaOpzioni = new DateTime(2008, 1, 1);
        public static bool LIC_OPZIONI_SCADUTA = false;

        public static int VERSIONE_LICENZA = Support2.NumberTable.dcn(1);

        public static bool LICENZA_INVALIDA = false;

        public static string LICENZA_CODER = "";

        /// <summary>
        /// Both fields are left at their defaults (DateTime.MinValue and 0) until read from stored
        /// data.
        /// </summary>
        public static DateTime ULTIMA_ESECUZIONE;
        public static Int16 ULTIMA_VERSIONE;

        /// <summary>
        /// Errore 2732 controllo ortografico tabella
        /// </summary>
        public static bool ERRORE2732 = false;

        /// <summary>
        /// Num. massimo iniettori selezionabili da tabella anagrafica - recuperata da licenza
        /// </summary>
        public static int LICENZA_MAX_INIETTORI_UTILIZZABILI = Support2.NumberTable.dcn(23);

        /// <summary>
        /// These license and date error flags all take their starting value from the same table
        /// entry as the other dcn(1)-based flags.
        /// </summary>
        public static bool ABILITA_HPP_SHARP = Support2.NumberTable.dcn(1) != 0;
        public static bool LICENZA_SCADUTA = Support2.NumberTable.dcn(1) != 0;
        public static bool LICENZA_PAGAMENTO_SCADUTA = Support2.NumberTable.dcn(1) != 0;
        public static bool ERRORE_DATA_SISTEMA = Support2.NumberTable.dcn(1) != 0;
        public static bool ERRORE_ULTIMA_VERSIONE = Support2.NumberTable.dcn(1) != 0;


        //terminazione thread
        volatile bool StopRequested=false;
        public int led_attivo = 0; //indica quale led è attivo.
        public bool led_avanti = true; //indica se il led dovrà andare avanti o indietro
        //variabili globali


        public static bool scheda_risponde=false;
        public static int comunicazioni_fallite=0; //in ogni invio deve essere settata a 0, a meno che la scheda non sia connessa, o la comunicazione deve essere chiusa.
        public static bool schedasensori_risponde = false;
        public static int comunicazionisensori_fallite = 0;


        public static bool aggiungi_comandi_drv = false;
        public static bool rimuovi_comandi_drv = false;


        public static bool accendi_pompa = false;
        /// <summary>
        /// TUTTI I CONTROLLI SONO BASATI SU QUESTA VARIABILE, INVECE DI Prove! per vedere se stiamo
        /// o meno facendo i test, in quanto Prove! viene già utilizzata senza comandi
        /// visivi perchè è relativa alla richiesta di pressione/velocità.
        /// QUESTA VARIABILE RAPPRESENTA LO STATO AL QUALE SI TROVA SCHEDA E MACCHINA IN
        /// TERMINI DI TEST DI "COLLAUDO".
        /// </summary>
        public static bool TESTINCORSO = false;
        /// <summary>
        /// The per-kind test flags sit beside TESTINCORSO, which the existing comment names as the
        /// main test-state flag; setting one of these does not change TESTINCORSO.
        /// </summary>
        public static bool TESTINCORSO_POMPA = false;
        public static bool TESTINCORSO_INIETTORE = false;
        public static bool TESTINCORSO_DRV = false;

        public static bool TESTINCORSO_CODIFICABOSCH = false;
        public static bool TESTINCORSO_CODIFICADELPHI = false;
        public static bool TESTINCORSO_CODIFICADENSO = false;

        public static bool TESTINCORSO_FREEINJ = false;
        public static bool TESTINCORSO_FREEPUMP = false;
        public static bool TESTINCORSO_BURETTA = false;

        /// <summary>
        /// Application.StartupPath has no trailing separator. The resource string appended here
        /// must therefore supply its own leading backslash to produce a valid path.
        /// </summary>
        public static string urlscheda = Application.StartupPath + Support2.ResourceLookup.GetString(88543);
        /// <summary>
        /// Relative paths: passed unchanged to file APIs, they resolve against the process working
        /// directory, not StartupPath. The trailing backslash lets a file name be appended
        /// directly.
        /// </summary>
        public static string ConfigFolder = @"Config\";
        public static string ConfigFactoryFolder = @"Config\Factory\";

  

        public static bool setta_vacuum_off = false; //sono le variabili di forzatura. Impostano vacuum on o off, e glass on o off, solo se la pressione in ingresso è abbastanza alta...
        public static bool setta_vacuum_on = false;
        public static bool POMPA_SELEZIONATA = false;

        public static int QUANTOMANCA = Support2.NumberTable.dcn(1);
        public static int INIETTORE_SELEZIONATO = 0;

        /// <summary>
        /// Velocità attuale di rotazione del motore pompa
        /// </summary>
        public static int VELOCITA_ATTUALE = 0;
        /// <summary>
        /// Pressione attuale di erogazione della pompa
        /// </summary>
        public static int PRESSIONE_ATTUALE = 0;
        public static int VELOCITA_SETTATA = 0;
        public static int PRESSIONE_SETTATA = 0;


        /// <summary>
        /// Three doubles starting at 0, separate from the int PRESSIONE_ATTUALE and
        /// VELOCITA_ATTUALE above.
        /// </summary>
        public static double T1_ATTUALE = 0;
        public static double T2_ATTUALE = 0;
        public static double T3_ATTUALE = 0;


        public bool Piezoboard_ok;

        //Variabili per memorizzare e visualizzare dati di test

        public static STORAGE storagedata = new STORAGE();

        /// <summary>
        /// These history buffers each have 250 elements, written as a literal that happens to equal
        /// MAX_NUM_DATI_TEST. A change to that constant does not resize them.
        /// </summary>
        public static double[] ultimapressione = new double[250];
        public static double[] ultimoflux = new double[250];
        public static double[] ultimofluxpompa = new double[250];
        public static double[] ultimotempolio = new double[250];
        public static float[] buffercilindro = new float[250]; //buffer per la visualizzazione della pressione
        public static double[] ultimopresalim_pompa = new double[250];
        public static double[] ultimotempuscitapompa = new double[250];

        public static bool INTERNET = Support2.NumberTable.dcn(1) != 0;
        public static bool ALLARMI_BLOCCANTI = Support2.NumberTable.dcn(2) != 0;
        public static bool allarme_settato = Support2.NumberTable.dcn(1) != 0;
        public static bool allarme_ok = Support2.NumberTable.dcn(2) != 0;
        public static bool richiesta_blocco = Support2.NumberTable.dcn(1) != 0;
        public static bool visualizza_comunicazioni = Support2.NumberTable.dcn(1) != 0;
        public static bool programma_bloccato_per_allarme = Support2.NumberTable.dcn(1) != 0;
        public static string INVERTER_UTILIZZATO = Support2.ResourceLookup.GetString(88524);
        /// <summary>
        /// A two-dimensional array whose shape matches datitest and customdatitest, so indices
        /// valid in one are valid in the others.
        /// </summary>
        public static DATATEST[,] datatest = new DATATEST[Support2.NumberTable.dcn(10), Support2.NumberTable.dcn(397)];


        public int OLD_FREE_RPM = 0;
        /// <summary>
        /// Pressione test precedente Iniettore
        /// </summary>
        public int OLD_FREE_BAR = 0;
        /// <summary>
        /// Pressione Pilot test precedente Iniettore
        /// </summary>
        public int OLD_FREE_PILOT = 0;


        /// <summary>
        /// Iniettore attualmente utilizzato in gestione 6+1
        /// </summary>
        public static string iniettore_corrente = "";
        /// <summary>
        /// Sixteen slots, all null until set. OLD_CODICE and NEW_CODICE have equal length, so one
        /// index pairs an old code with its new one.
        /// </summary>
        public static string[] OLD_CODICE = new string[16];   //precedente codice iniettore

        public static string[] NEW_CODICE = new string[16];   //nuovo codice iniettore

        /// <summary>
        /// Stato Motore
        /// </summary>
        public static string STATO_MOTORE = Support2.ResourceLookup.GetString(88454);
        /// <summary>
        /// Every STATO_* string comes from the same resource entry as STATO_MOTORE, so all of them
        /// start with identical text.
        /// </summary>
        public static string STATO_EV1 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EV2 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EV3 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EV4 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EV5 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EV6 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EVD = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EVR = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EVFLUX = Support2.ResourceLookup.GetString(88454);
        public static string STATO_EVGLASS = Support2.ResourceLookup.GetString(88454);
        public static string STATO_PUMP = Support2.ResourceLookup.GetString(88454);
        public static string STATO_FAN = Support2.ResourceLookup.GetString(88454);
        public static string STATO_RESISTANCE = Support2.ResourceLookup.GetString(88454);
        public static string STATO_VACUUM = Support2.ResourceLookup.GetString(88454);
        public static string STATO_LS2 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_RELE1 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_RELE2 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_RELE3 = Support2.ResourceLookup.GetString(88454);
        public static string STATO_RELE4 = Support2.ResourceLookup.GetString(88454);

        public static bool attiva_termoregolazione = Support2.NumberTable.dcn(1) != 0;
        /// <summary>
        /// A high and a low threshold from separate table entries, kept as a pair.
        /// </summary>
        public static int SOGLIA_RAFFREDDAMENTO_HI = Support2.NumberTable.dcn(100);
        public static int SOGLIA_RAFFREDDAMENTO_LO = Support2.NumberTable.dcn(24);
        public static int COOLING_PRESSURE = Support2.NumberTable.dcn(164);
        public static int COOLING_PULSETIME = Support2.NumberTable.dcn(926);
        /// <summary>
        /// Another dcn(10)-sized array, aligned with the per-injector arrays above.
        /// </summary>
        public static int[] riga_report = new int[Support2.NumberTable.dcn(10)];

        public static string AZIENDA = "";
        public static string INDIRIZZO;
        public static string CITTA;
        public static string PROV;
        public static string STATO;
        public static string TELEFONO;
        public static string FAX;
        public static string EMAIL;
        public static string WWW;
        public static string CLIENTENAME;
        public static string CLIENTEADDRESS;
        public static string CLIENTETEL;

        public static bool AGGIORNA_GRAFICO_POMPA = Support2.NumberTable.dcn(1) != 0;
        public static bool AGGIORNA_GRAFICO_INIETTORE = Support2.NumberTable.dcn(1) != 0;
        public static bool GRAFICO_PRONTO = Support2.NumberTable.dcn(1) != 0;

        public static float KRDS = Support2.NumberTable.dnc(112);
        public static int ZRDS = Support2.NumberTable.dcn(380);
        public static float KT_TANK = Support2.NumberTable.dnc(113);
        public static int ZT_TANK = Support2.NumberTable.dcn(1071);
        public static float DEFAULT_GRADI = Support2.NumberTable.dnc(114);
        public static int MIN_TEMP_TEST = Support2.NumberTable.dcn(42);
        /// <summary>
        /// Converts DEFAULT_GRADI into a raw count by inverting degrees = (count - Z) * K. With
        /// degrees 40, K 0.5 and Z 10, for instance, the result is 40 / 0.5 + 10 = 90, and the int
        /// cast truncates toward zero, so 90.9 would also give 90. It depends on DEFAULT_GRADI,
        /// KT_TANK and ZT_TANK being initialized above it. Moved earlier, it would read 0 for each,
        /// and the float division would give NaN instead of a usable count.
        /// </summary>
        public static int DEFAULT_TEMPERATURA = (int)(DEFAULT_GRADI / KT_TANK + ZT_TANK);
        /// <summary>
        /// KT_R, ZT_R, KT_OUT and ZT_OUT use the same table entries as KT_TANK and ZT_TANK, so all
        /// three sensors start with identical conversion constants.
        /// </summary>
        public static float KT_R = Support2.NumberTable.dnc(113);
        public static int ZT_R = Support2.NumberTable.dcn(1071);
        public static float KT_OUT = Support2.NumberTable.dnc(113);
        public static int ZT_OUT = Support2.NumberTable.dcn(1071);
        public static float KSPEED = Support2.NumberTable.dnc(115);
        public static int KF_KOBOLD = Support2.NumberTable.dcn(1072);
        public static int KF_TITAN = Support2.NumberTable.dcn(1073);
        public static int TEMPERATURA_TEST = Support2.NumberTable.dcn(56);
        public static bool resistenza_attiva = Support2.NumberTable.dcn(1) != 0;
        public static bool ventola_attiva = Support2.NumberTable.dcn(1) != 0;
        public static int INJECTIONRATE_ATTUALE = Support2.NumberTable.dcn(24);

        public int attesa_visualizzazione_oneshot;
        public bool vialibera;
        public static bool invia_comando_oneshot = Support2.NumberTable.dcn(1) != 0;
        public static string comando_oneshot_dainviare = "";
        /// <summary>
        /// Only the array is created; every slot is null until a reply is stored.
        /// </summary>
        public static string[] buffer_oneshot = new string[Support2.NumberTable.dcn(69)];
        public static int numero_com_oneshot_ricevuta;
        public static int numero_com_ciclico_ricevuta;
        public static string tipo_com;
        public static bool memorizza_risposta_oneshot = Support2.NumberTable.dcn(1) != 0;
        public static bool TERMOREGOLAZIONE = Support2.NumberTable.dcn(1) != 0;

        public static float FLUSSO_INJ_CILINDRO = Support2.NumberTable.dnc(8);
        /// <summary>
        /// A single List shared by all callers. Anything added stays there until explicitly
        /// cleared.
        /// </summary>
        public static List<double> list_stroke = new List<double>();
        public static float FLUSSO_PUMP = Support2.NumberTable.dnc(8);
        public static float FLUSSO_BACKFLOW_PUMP = Support2.NumberTable.dnc(8);
        public static float FLUSSO_BACKFLOW_INJ = Support2.NumberTable.dnc(8);

        /// <summary>
        /// All the counts strings, public and private, start from the same resource entry.
        /// </summary>
        public static string COUNTS_RDS = Support2.ResourceLookup.GetString(88520);
        static string rdsCountsLabelText = Support2.ResourceLookup.GetString(88520);
        static string rdsCountsBackupText = Support2.ResourceLookup.GetString(88520);
        static string rdsCountsRawText = Support2.ResourceLookup.GetString(88520);
        public static string COUNTS_P1 = Support2.ResourceLookup.GetString(88520);
        static string p1CountsBackupText = Support2.ResourceLookup.GetString(88520);
        public static string COUNTS_INJ = Support2.ResourceLookup.GetString(88520);
        public static string COUNTS_PUMP = Support2.ResourceLookup.GetString(88520);
        public static string counts_rt = Support2.ResourceLookup.GetString(88520);

        public static double PRESSIONE_INTERNA_POMPA;
        public static double PRESSIONE_INPUT_POMPA;
        public static float KP_TP = Support2.NumberTable.dnc(116);
        public static int ZP_TP = Support2.NumberTable.dcn(1);
        public static float KP_IP = Support2.NumberTable.dnc(116);
        public static float IP_IP = Support2.NumberTable.dnc(31);
        public static bool svuota_filtri = Support2.NumberTable.dcn(1) != 0;
        public static string messaggio = "";

        public string statolan;
        public string statocom;
        public bool ARP_EFFETTUATO;
        public int original_X;
        public int original_Y;

        public static bool STATO_F1 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F2 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F3 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F4 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F5 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F6 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F7 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F8 = Support2.NumberTable.dcn(1) != 0;
        public static bool STATO_F9 = Support2.NumberTable.dcn(1) != 0;

        public int volteuscito1secondo;
        public bool SECONDO_PASSATO;
        public bool DUESECONDI_PASSATI;
        public static bool ripristinavideo = Support2.NumberTable.dcn(1) != 0;
        /// <summary>
        /// An array of strings, each null until assigned.
        /// </summary>
        public static string[] statoled = new string[Support2.NumberTable.dcn(42)];
        public static string OP_CORRENTE = Support2.ResourceLookup.GetString(88522);
        public static string FASETEST_CORRENTE = Support2.ResourceLookup.GetString(88562);
        public static string METODO_CORRENTE = Support2.ResourceLookup.GetString(88574);
        public int ultima_posizione_ciclo;

        public static double TENSIONE_HV1 = Support2.NumberTable.dnd(2);
        public static double TENSIONE_HV2 = Support2.NumberTable.dnd(2);
        public static double TEMPERATURA_OLIO = Support2.NumberTable.dnd(2);

        /// <summary>
        /// Both counters are null until created. Reading NextValue before then throws
        /// NullReferenceException.
        /// </summary>
        protected PerformanceCounter cpuCounter;
        protected PerformanceCounter ramCounter;

        public string comando_singolo;

        public static TESTDRV_CONTINUITY[] testdrv_continuity = new TESTDRV_CONTINUITY[Support2.NumberTable.dcn(23)];
        public static TESTDRV_FUNCTIONALITYUP[] testdrv_functionalityup = new TESTDRV_FUNCTIONALITYUP[Support2.NumberTable.dcn(23)];
        public static TESTDRV_FUNCTIONALITYDOWN[] testdrv_functionalitydown = new TESTDRV_FUNCTIONALITYDOWN[Support2.NumberTable.dcn(23)];

        public static FormCT formct = new FormCT();
        public static FormRawData frawdata = new FormRawData();
        public static bool chiudi_fnews = Support2.NumberTable.dcn(1) != 0;
        public static bool chiudi_formlicenza = Support2.NumberTable.dcn(1) != 0;

        /// <summary>
        /// Two separate Communication references. BoardConnection exposes only lanCommunication.
        /// </summary>
        private Communication lanCommunication;
        private Communication backupConnection;

        /// <summary>
        /// The connection settings come from resources at type load, as strings. Port numbers are
        /// therefore parsed wherever they are used.
        /// </summary>
        public static string IP_Address = Support2.ResourceLookup.GetString(88547);
        public static string PortNumber = Support2.ResourceLookup.GetString(89621);
        public static string MAC_Address = Support2.ResourceLookup.GetString(89618);
        public static string SensorBoard_IP = Support2.ResourceLookup.GetString(89612);
        public static string SerialPortName = Support2.ResourceLookup.GetString(89654);

        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handlers can touch
        /// controls directly but block the UI while they run.
        /// </summary>
        public System.Windows.Forms.Timer timer1sec;

        /// <summary>
        /// The step counts and current-test indices all start from the same table entry.
        /// </summary>
        public static int STEPS_TEST_LOWSPEED = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_EFFICIENCY = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_PRESSURELOST = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_REGULATOR = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_DENSOEXT = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_AIRCLEANING = Support2.NumberTable.dcn(1);
        public static int STEPS_TEST_CALIBRATION = Support2.NumberTable.dcn(1);
        public static int STEPS_TESTDRV_FUNCTIONALITYUP = Support2.NumberTable.dcn(1);
        public static int STEPS_TESTDRV_FUNCTIONALITYDOWN = Support2.NumberTable.dcn(1);
        public static int STEPS_TESTDRV_CONTINUITY = Support2.NumberTable.dcn(1);

        public static int CURRENT_TEST_REGULATOR = Support2.NumberTable.dcn(1);
        public static int CURRENT_TEST_PRESSURELOST = Support2.NumberTable.dcn(1);
        public static int CURRENT_TEST_LOWSPEED = Support2.NumberTable.dcn(1);
        public static int CURRENT_TEST_EFFICIENCY = Support2.NumberTable.dcn(1);
        public static int CURRENT_TEST_DENSOEXT = Support2.NumberTable.dcn(1);
        public static int CURRENT_TEST_CALIBRATION = Support2.NumberTable.dcn(1);

        public static float TEMPERATURA_RICIRCOLO_QRCODER = Support2.NumberTable.dnc(8);

        public static ALLARMI allarme;
        public static DATIPOMPA datipompa;
        /// <summary>
        /// Arrays of data records sized by dcn(10). Elements start at the type default and nothing
        /// is constructed per slot.
        /// </summary>
        public static DATIINIETTORE[] datiiniettore = new DATIINIETTORE[Support2.NumberTable.dcn(10)];
        public static PILOTAGGIO_INJ[] pilotaggio_inj = new PILOTAGGIO_INJ[Support2.NumberTable.dcn(10)];
        public static PILOTAGGIO_INJ pilotaggio_denso;
        public static DATIDRV datidrv = new DATIDRV();

        /// <summary>
        /// These test arrays and the testdrv arrays share the dcn(23) length, the same expression
        /// used for LICENZA_MAX_INIETTORI_UTILIZZABILI.
        /// </summary>
        public static TEST_AIRCLEANING[] test_aircleaning = new TEST_AIRCLEANING[Support2.NumberTable.dcn(23)];
        public static TEST_LOWSPEED[] test_lowspeed = new TEST_LOWSPEED[Support2.NumberTable.dcn(23)];
        public static TEST_PRESSURELOST[] test_pressurelost = new TEST_PRESSURELOST[Support2.NumberTable.dcn(23)];
        public static TEST_EFFICIENCY[] test_efficiency = new TEST_EFFICIENCY[Support2.NumberTable.dcn(23)];
        public static TEST_REGULATOR[] test_regulator = new TEST_REGULATOR[Support2.NumberTable.dcn(23)];
        public static TEST_DENSOEXT[] test_densoext = new TEST_DENSOEXT[Support2.NumberTable.dcn(23)];
        public static TEST_CALIBRATION[] test_calibration = new TEST_CALIBRATION[Support2.NumberTable.dcn(23)];

        /// <summary>
        /// A const is compiled into every place that reads it, so changing its value takes effect
        /// only in code that is rebuilt.
        /// </summary>
        public const int MAX_NUM_DATI_TEST = 250;
        /// <summary>
        /// customdatitest has the same shape as datitest, so data can be copied element by element
        /// with the same indices.
        /// </summary>
        public static DATITEST[,] datitest = new DATITEST[Support2.NumberTable.dcn(10), Support2.NumberTable.dcn(397)];
        public static DATITEST[,] customdatitest = new DATITEST[Support2.NumberTable.dcn(10), Support2.NumberTable.dcn(397)];

        public static COMANDI comando;
        public static TARATURA_SCHEDA taratura_scheda;
        public static string[] STRINGA_DI_PILOTAGGIO = new string[Support2.NumberTable.dcn(10)];
        public string ProtocolHeader;
        /// <summary>
        /// Like the other dcn(1)-initialized ints, its starting value is whatever the table returns
        /// for that entry.
        /// </summary>
        public static int INJCNF = Support2.NumberTable.dcn(1);

        static bool detailLogEnabled;
        static bool injectorTestRunning;

        public static str_PressureRamp currPressureRamp = new str_PressureRamp();
        /// <summary>
        /// A private byte starting at 0.
        /// </summary>
        private byte ConfigState;

        public static string operatorName = "";
        public static DateTime DataTicket;
        public static DateTime DataScadenzaTicket;

        public static DataOption cur_lic_option;
        public static InjectorList injectorList;
        public static bool TicketExpired = Support2.NumberTable.dcn(1) != 0;
        public static string ticket_exp_warn;
        public static byte RT_id;
        /// <summary>
        /// A const, compiled into its readers like MAX_NUM_DATI_TEST.
        /// </summary>
        public const int TIMEOUT_MSG_TICKET = 18;
        public static int timer_show_message = Support2.NumberTable.dcn(20);

        /// <summary>
        /// Instance field initializers run before the constructor body. BackForm therefore exists
        /// before any constructor code that uses it.
        /// </summary>
        private FormBack BackForm = new FormBack();
        /// <summary>
        /// Static and null until a BackgroundWorker is created. Its events are raised on the thread
        /// context captured when RunWorkerAsync is called.
        /// </summary>
        private static BackgroundWorker InternetWorker;
        public static byte info_cr = (byte)Support2.NumberTable.dcn(1);
        /// <summary>
        /// A static instance built during type initialization, alongside the other shared forms.
        /// </summary>
        public static SplashScreen SplashForm = new SplashScreen();

        private string deviceId;
        private byte iicStep;
        private int iicWaitTicks;
        private static bool splashShown;

        /// <summary>
        /// The designer's container. Disposing it disposes the components registered with it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.Timer AutoRefreshTimer;
        private MenuStrip mainMenuStrip;
        private PictureBox logoPictureBox;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem toolsMenuItem;
        private ToolStripMenuItem CoolingMenu;
        private Panel panelLeftContainer;
        private Label titleLabel;
        private Label subtitleLabel;
        private Label dateLabel;
        private Label userLabel;
        private Panel statusPanel;
        private PictureBox statusIconPictureBox;
        private Label statusLabel;
        private PictureBox IndicatorNine;
        private PictureBox IndicatorEight;
        private Label pumpLabel;
        private PictureBox IndicatorSeven;
        private PictureBox valveIconPictureBox;
        private PictureBox vacuumIconPictureBox;
        private PictureBox IndicatorTwelve;
        private PictureBox IndicatorEleven;
        private Label fanLabel;
        private Label valveLabel;
        private PictureBox IndicatorFive;
        private PictureBox IndicatorSix;
        public ToolStripMenuItem Menu_Opzioni;
        public ToolStripMenuItem Menu_Settaggi;
        public ToolStripMenuItem Menu_Login;
        private ToolStripMenuItem optionsSubMenuItem;
        private ToolStripMenuItem settingsSubMenuItem;
        private ToolStripMenuItem loginSubMenuItem;
        private ToolTip hintToolTip;
        private PictureBox IndicatorTen;
        private Label GreenStatusLabel;
        private Label WhiteStatusLabel;
        private PictureBox coolingIconPictureBox;
        private PictureBox tempIconPictureBox;
        private PictureBox pressureIconPictureBox;
        private PictureBox speedIconPictureBox;
        private PictureBox flowIconPictureBox;
        private PictureBox timeIconPictureBox;
        private PictureBox lanIconPictureBox;
        private PictureBox comIconPictureBox;
        private ToolStripMenuItem CoolingTestMenu;
        private ToolStripMenuItem reportSubMenuItem;
        private PictureBox reportIconPictureBox;
        private ToolStripMenuItem ToolsMenuItem;
        private Label StatusLabel;
        /// <summary>
        /// The coder serial port. Its DataReceived event runs on a thread-pool thread, not the UI
        /// thread.
        /// </summary>
        private SerialPort CoderPort;
        private ProgressBar coderProgress;
        private PictureBox progressIconPictureBox;
        public Panel panel_main;
        private ToolStripMenuItem languageSubMenuItem;
        private Label languageLabel;
        private ToolStripMenuItem dataSubMenuItem;
        private ToolStripMenuItem aboutSubMenuItem;
        private Panel leftPanel;
        private PictureBox leftIconPictureBox;
        private Label InjectorTypeLabel;
        private Label ManufacturerLabel;
        private Label leftLabelThree;
        private Label leftLabelFour;
        private PictureBox leftIconTwoPictureBox;
        private PictureBox leftIconThreePictureBox;
        private GaugeContainer gaugeTemperature;
        private GaugeContainer gaugePressure;
        private GaugeContainer gaugeSpeed;
        private GaugeContainer gaugeContainer;
        private GaugeContainer gaugeVacuum;
        private GaugeContainer gaugeCylinder;
        private GaugeContainer gaugeInjection;
        private GaugeContainer gaugePump;
        private GaugeContainer gaugeTimeOne;
        private GaugeContainer gaugeTimeTwo;
        private GaugeContainer gaugeTorque;
        private GaugeContainer gaugeRpm;
        private GaugeContainer gaugeCooling;
        private GaugeContainer StateGauge;
        private Label gaugeLabelTemperature;
        private Label gaugeLabelPressure;
        private Label gaugeLabelSpeed;
        private Label gaugeLabelFlow;
        private Label gaugeLabelVacuum;
        private Label gaugeLabelCylinder;
        private Label gaugeLabelInjection;
        private Label gaugeLabelPump;
        private Label gaugeLabelTimeOne;
        private Label gaugeLabelTimeTwo;
        private Label gaugeLabelTorque;
        private Label gaugeLabelRpm;
        private Label gaugeLabelCooling;
        private Label gaugeLabelTank;
        private Label coderInfoLabel;
        private PictureBox ledPictureBoxOne;
        private PictureBox ledPictureBoxTwo;
        private PictureBox ledPictureBoxThree;
        private PictureBox ledPictureBoxFour;
        private PictureBox ledPictureBoxFive;
        private PictureBox ledPictureBoxSix;
        private PictureBox ledPictureBoxSeven;
        private PictureBox ledPictureBoxEight;
        private PictureBox ledPictureBoxNine;
        private PictureBox ledPictureBoxTen;
        private PictureBox ledPictureBoxEleven;
        private PictureBox ledPictureBoxTwelve;
        private PictureBox ledPictureBoxThirteen;
        private PictureBox ledPictureBoxFourteen;
        private Button firstActionButton;
        private Button secondActionButton;
        private GaugeContainer gaugeMain;
        private ToolStripMenuItem ConfigMenuItem;
        private ToolStripMenuItem CalibrationMenuItem;
        private ToolStripMenuItem DiagnosticsMenuItem;
        private ToolStripMenuItem ServiceMenuItem;
        private Label LicenseStatusLabel;

        [DllImport("C:\\Railmaster\\Parameters\\Siemens\\5WS409x.dll", EntryPoint = "_C3IDDAC3ICheck@12", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern int CheckCode(string code, string firstKey, string secondKey);

        /// <summary>
        /// Read-only access to the LAN connection; it returns null until lanCommunication is
        /// assigned.
        /// </summary>
        public Communication BoardConnection
        {
            get { return lanCommunication; }
        }

        /// <summary>
        /// Uses one ReportExporter to run an export and then an import, in that order. The import
        /// therefore runs after the export has finished.
        /// </summary>
        private void RunLicenseCheck()
        {
            Support2.ReportExporter exporter = new Support2.ReportExporter();
            // The export target comes from a resource string, and the second argument is true
            // whenever dcn(2) is nonzero.
            exporter.ExportReports(Support2.ResourceLookup.GetString(37977), Support2.NumberTable.dcn(2) != 0);
            exporter.ImportReports();
        }

        /// <summary>
        /// Builds an Identity stamped with the local time, deviceId, SERIAL and LICENZA_DATA, and
        /// saves it through a new IdentityStore. If it runs before those fields are set, SERIAL is
        /// saved as "???" and the license date as its default.
        /// </summary>
        public void UpdateDBInfo()
        {
            Identity identity = new Identity();
            // DateTime.Now is local time, so the stored stamp follows the machine's clock and time
            // zone.
            identity.currdatetime = DateTime.Now;
            identity.id_device = deviceId;
            identity.serial = SERIAL;
            identity.expLicDate = LICENZA_DATA;

            Support2.IdentityStore store = new Support2.IdentityStore();
            store.SaveIdentity(identity);
        }

        /// <summary>
        /// Builds an int table and passes it to densocoding.BuildCode. Slots that no assignment
        /// reaches keep the int default 0.
        /// </summary>
        private void SendCodingTable()
        {
            int[] table = new int[Support2.NumberTable.dcn(15)];

            // This slot is written first, so a later write to the same index in the loop or after
            // it would replace its value.
            table[Support2.NumberTable.dcn(1)] = Support2.NumberTable.dcn(26);

            // Each entry sets the slot at dcn(entry) to dcn(entry). If two entries map to the same
            // index, the later entry in this list wins. The list's order, including 0 between 10
            // and 11, is the order of the writes.
            int[] sameValueEntries = new int[] { 2, 4, 6, 7, 8, 9, 10, 0, 11, 12, 13 };
            foreach (int entry in sameValueEntries)
            {
                // Throws IndexOutOfRangeException if dcn(entry) is negative or not below the table
                // length dcn(15).
                table[Support2.NumberTable.dcn(entry)] = Support2.NumberTable.dcn(entry);
            }

            // Written after the loop, so this value wins over any loop write to the same index.
            table[Support2.NumberTable.dcn(14)] = Support2.NumberTable.dcn(171);

            // The table goes to BuildCode together with two resource strings and dcn(14), the same
            // lookup used as the index of the last slot written above.
            densocoding.BuildCode(Support2.ResourceLookup.GetString(37957), Support2.NumberTable.dcn(14), Support2.ResourceLookup.GetString(37959), table);
        }
    }
}
