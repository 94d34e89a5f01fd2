/*
 * Holds the machine-state part of the main form: scalar fields about the connected board,
 * value-type records for alarms, command strings, usage counters, test results and driver data,
 * and small static helper classes for shared constants and number and byte formatting. Static
 * members are shared by every Form1 instance and by any code that names Form1 directly, while
 * instance fields belong to one form. Each measurement buffer is declared next to an int index
 * field, and that index must stay below the buffer's Length or an array write throws. DataFormat
 * builds its number format once, in its static constructor, before ZalriLixNumbersFormat is first
 * read.
 */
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
        public static short info_dll;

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

        public bool stato_ac;

        public bool richiedi_portata;

        /// <summary>
        /// These flags are static, so one value is shared by all Form1 instances; each starts false
        /// until some code sets it.
        /// </summary>
        static public bool utilizza_motoreabb;
        static public bool utilizza_888554;
        static public bool utilizza_888555;

        /// <summary>
        /// Public field with no initializer: it stays null until assigned, so calling Start or
        /// reading Elapsed before that throws NullReferenceException.
        /// </summary>
        public Stopwatch vm;

        private int class_consumo_pompa;

        /// <summary>
        /// Static strings start null and the static ints below start 0 until the board's data is
        /// stored in them.
        /// </summary>
        public static string SCHEDA;
        public static string SENSORI;
        static public string VER_CONTROLLO;
        static public string VER_SENSORI;

        static public int VER_CONTROLLO1;
        static public int VER_SENSORI1;
        static public int VER_SENSORI2;

        static public int inviare_comando;

        static public byte count_esterno;

        /// <summary>
        /// One bool per alarm condition; in a default instance every flag is false. Being a struct,
        /// a copy taken from a field is independent, so setting a flag on the copy does not change
        /// the stored value.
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
        /// Holds one command string per board operation; every member starts null until assigned.
        /// As a struct, copying it copies all the string references at once.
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
            public string SET_START;
        }

        /// <summary>
        /// Usage counters: the ints start at 0 and the TimeSpan members at TimeSpan.Zero in a
        /// default instance.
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

        public static int ffFault;

        public string dati_board;

        public static bool ControllaEvFlush;

        public int counter_secondi;

        public static int toggle_fan;

        public bool GR_geometrici_abilitati;

        /// <summary>
        /// Allocated once per form at construction, with a length from NumberTable.dcn(69);
        /// elements start at 0.0.
        /// </summary>
        public double[] buffer_pilotaggio = new double[NumberTable.dcn(69)];
        /// <summary>
        /// Starts at 0; writes through this index into buffer_pilotaggio must keep it below that
        /// buffer's Length.
        /// </summary>
        public int indice_pilotaggio;

        /// <summary>
        /// Same length source as buffer_pilotaggio, but a separate array, so the two buffers fill
        /// independently.
        /// </summary>
        public double[] buffer_misure_denso = new double[NumberTable.dcn(69)];
        /// <summary>
        /// Starts at 0 and must stay below buffer_misure_denso.Length for writes through it.
        /// </summary>
        public int indice_misure_denso;

        /// <summary>
        /// indice_monitoraggio_ixdalin_limit must stay below this buffer's Length.
        /// </summary>
        public double[] buffer_monitoraggio_ixdalin_limit = new double[NumberTable.dcn(13)];
        /// <summary>
        /// Starts at 0; the limit in the summary above is the only bound on it.
        /// </summary>
        public int indice_monitoraggio_ixdalin_limit;

        public double stabilizza_je;
        public int contastab;

        public bool fermacodifica;

        /// <summary>
        /// Five strings describing one test run; all start null in a default instance.
        /// </summary>
        public struct DATATEST
        {
            public string nometest;
            public string valori_nominali;
            public string valori_test;
            public string esito;
            public string codifica;
        }

        public static double PRESSIONE;
        public static double VACUUM;

        public bool ViaFeedBackUm;

        /// <summary>
        /// Driver record; NominalCurrent is a float and starts at 0 in a default instance.
        /// </summary>
        public struct DATIDRV
        {
            public string Manufacturer;
            public string DRV_Code;
            public float NominalCurrent;
        }

        bool eseguituttitest;

        /// <summary>
        /// Values of STATO_CILINDRO: the start state and the state FormTestIniettore stops from.
        /// </summary>
        public static class statocilindro
        {
            /// <summary>
            /// FERMO holds the text "PRONTO" and RUNNING holds "run"; since these are const, the
            /// values are copied into each place that uses them, and comparisons with == are
            /// ordinal and case-sensitive.
            /// </summary>
            public const string FERMO = "PRONTO";
            public const string RUNNING = "run";
        }

        /// <summary>
        /// Pressure set-point scale of the free test, in percent (100 leaves the value unchanged).
        /// </summary>
        public static class INecu
        {
            /// <summary>
            /// A mutable static rather than a const, so changing it at run time changes the scale
            /// for every later user in the process.
            /// </summary>
            public static double ErrorRange = 100;
        }

        /// <summary>
        /// Access levels for LOGIN and FormLogin.selezione (FormLogin knows ADMIN and SUPERUSER).
        /// </summary>
        public static class service1
        {
            public static class AccessLevel
            {
                /// <summary>
                /// Each constant pairs a role name with the text stored for it, e.g. Tecnico is
                /// "ADMIN"; string == compares these ordinally, so a stored value must match in
                /// case exactly.
                /// </summary>
                public const string Utente = "USER";
                public const string Tecnico = "ADMIN";
                public const string Assemblatore = "SUPERUSER";
            }
        }

        /// <summary>
        /// Formats the bytes of a coder frame for the log, two hex digits each.
        /// </summary>
        public sealed class ByteFormatter
        {
            /// <summary>
            /// The class has no instance state, so this one shared instance can serve all callers;
            /// its implicit public constructor still allows more instances.
            /// </summary>
            public static readonly ByteFormatter Instance = new ByteFormatter();

            public string FormatWithPattern(byte b)
            {
                // "X2" gives uppercase hex padded to two digits: 10 becomes "0A", 255 becomes
                // "FF".
                return b.ToString("X2");
            }
        }

        public static class DataFormat
        {
            /// <summary>
            /// A new NumberFormatInfo starts from invariant-culture defaults, and only the
            /// separators set below are overridden.
            /// </summary>
            private static NumberFormatInfo numberFormat;

            /// <summary>
            /// Runs once, before the first access to any DataFormat static member; if a resource
            /// lookup here throws, the type fails to initialize and every later access throws
            /// TypeInitializationException.
            /// </summary>
            static DataFormat()
            {
                numberFormat = new NumberFormatInfo();
                numberFormat.NumberDecimalSeparator = ResourceLookup.GetString(89651);
                // The currency and number group separators come from the same lookup, so grouped
                // currency and grouped plain numbers use the same separator.
                numberFormat.CurrencyGroupSeparator = ResourceLookup.GetString(89661);
                numberFormat.NumberGroupSeparator = ResourceLookup.GetString(89661);
            }

            /// <summary>
            /// Returns the same shared object every time. A NumberFormatInfo made with new is
            /// writable, so a caller that changes a property changes formatting for every other
            /// user too.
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
