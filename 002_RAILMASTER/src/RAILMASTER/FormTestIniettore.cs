/*
 * Holds the state and controls of an injector test window, and prepares them when the form is
 * built. The constructor allocates the per-injector arrays and the two-dimensional result tables.
 * It sets the tolerance bounds, builds the controls and fills the selector from the folders found
 * under the application directory. It also prepares the search strings, the database connection
 * and the static data paths. ParseInjectorPilot reads five text fields of one entry in the static
 * Form1.pilotaggio_inj table and writes the parsed values back into that same entry.
 */
namespace RAILMASTER
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
	using System.IO;
	using System.IO.Ports;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	using Support2;
	using LorroRex;
	using Dundas.Charting.WinControl;

	public partial class FormTestIniettore : Form
	{
		/// <summary>
		/// Compile-time constant, so any branch that tests it is fixed to false at build time
		/// rather than read at run time.
		/// </summary>
		private const bool DebugEnabled = false;

		public IxdalinCode codice_ixdalin;

		private CodeEncoder codeMapper;

		/// <summary>
		/// Public minimum pulse time of 150, readable by other classes through the type name
		/// because it is a const.
		/// </summary>
		public const int TOTALPULSETIME_MIN = 150;

		public bool RAGGIUNTO_LIMITE_CODIFICA_PIEZO;

		public bool INIETTORE_PRINCIPALE_SELEZIONATO;

		public int fase_standby;

		public int velocita_vecchio_test;

		/// <summary>
		/// Per-injector integer arrays like this one start unallocated here and are given their
		/// length in the constructor by a NumberTable lookup, so code must not touch them before
		/// construction finishes.
		/// </summary>
		public int[] INJ_MaxInRushtime;

		public int[] INJ_microsecondi_da_togliere;

		public bool correggi_tempo_risposta;

		public bool procedi_col_test;

		public string connectionString;

		public OleDbConnection conn;

		public FormYesNo fyn;

		public float sogliamin;

		public float sogliamax;

		public float ottimalemin;

		public float ottimalemax;

		public ClassTests TEST;

		public int FASE_TEST;

		/// <summary>
		/// Two-dimensional result table whose dimensions come from the same NumberTable lookups as
		/// StadardDev and correzione. One index pair therefore addresses matching cells in all
		/// three tables.
		/// </summary>
		public float[,] RISULTATO_TEST;

		/// <summary>
		/// Allocated with exactly the same two dimensions as RISULTATO_TEST, so every cell there
		/// has a counterpart here.
		/// </summary>
		public float[,] StadardDev;

		public bool[] CODING_IMPOSSIBLE;

		public bool[] ILLEGAL_RT;

		public bool[] MOSTRA_TEMPO_DI_APERTURA;

		public int[] TEMPO_RISPOSTA_ORIGINALE;

		public int[] TEMPO_RISPOSTA_RILEVATO;

		public int[] TEMPO_RISPOSTA_PERCENTUALE;

		public bool reimposta_inj;

		public FormInputCode fic;

		public string[] portata_step;

		public string portate_rilevate;

		public bool applica_la_meta;

		public bool IMPOSTAZIONE_DEFAULT_VACUUM;

		public float SIMULAZIONE_PORTATA_INJ;

		public string nome_test_delphi;

		public int PUNTI_DENSO;

		public bool STATO_STANDBY;

		public int FASE_COOLING;

		public string estensione;

		public string animazione_correzione;

		/// <summary>
		/// Integer table with the same shape as RISULTATO_TEST and StadardDev, filled later and
		/// zero-initialised by allocation.
		/// </summary>
		public int[,] correzione;

		private int[] injectorSlotTimes;

		/// <summary>
		/// Starts at -1 in the constructor, a value no array index can take, so it can be told
		/// apart from any real test index until one is assigned.
		/// </summary>
		public int TEST_DA_ESEGUIRE;

		public int INIETTORE_DA_TESTARE;

		public int OLD_INIETTORE_DA_TESTARE;

		/// <summary>
		/// Also starts at -1 in the constructor, like TEST_DA_ESEGUIRE.
		/// </summary>
		public int INDICE_TEST;

		public bool[] INIETTORE_INSTALLATO;

		public int INIETTORE_IN_QUESTIONE;

		public bool[] EFFETTUA_RICIRC2;

		public bool[] EFFETTUA_PREINIEZ2;

		public string[] stato_test;

		public string[] da_cercare;

		public float IMA_DELTA;

		public float IMA_DELTA_REPORT;

		public string[] OLD_IMA;

		public string[] NEW_IMA;

		public float ixdalin_VL;

		public float ixdalin_LL;

		public float ixdalin_EM;

		public float ixdalin_VE;

		public float ixdalin_VE2;

		public float ixdalin_TP2;

		public float ixdalin_TP4;

		public float ixdalin_TP6;

		public float ixdalin_TP7;

		public bool ixdalin_VL_enabled;

		public bool ixdalin_VE_enabled;

		public bool ixdalin_VE2_enabled;

		public bool ixdalin_LL_enabled;

		public bool ixdalin_EM_enabled;

		public bool ixdalin_TP2_enabled;

		public bool ixdalin_TP4_enabled;

		public bool ixdalin_TP6_enabled;

		public bool ixdalin_TP7_enabled;

		public int STEP_ATTUALE;

		public int DIVISORE_CORREZIONE;

		public int CORREZIONE_ATTUALE;

		public int CORREZIONE_OFFSET;

		public int delphi_STEP_HOLDTIME_PLUS;

		public int delphi_STEP_HOLDTIME_MINUS;

		/// <summary>
		/// Each delphi parameter has a negativo and a positivo member, both loaded as floats from
		/// NumberTable.dnc in the constructor, so the pair forms the lower and upper values for
		/// that parameter.
		/// </summary>
		public float delphi_p1_negativo;

		public float delphi_p1_positivo;

		public float delphi_p2_negativo;

		public float delphi_p2_positivo;

		public float delphi_p3_negativo;

		public float delphi_p3_positivo;

		public float delphi_p4_negativo;

		public float delphi_p4_positivo;

		public float delphi_p5_negativo;

		public float delphi_p5_positivo;

		public float delphi_p6_negativo;

		public float delphi_p6_positivo;

		public float delphi_p7_negativo;

		public float delphi_p7_positivo;

		public float delphi_p8_negativo;

		public float delphi_p8_positivo;

		/// <summary>
		/// The c3i bounds follow the same negativo and positivo pairing as the delphi ones, with
		/// the values also taken from NumberTable.dnc during construction.
		/// </summary>
		public float c3i_tim_negativo;

		public float c3i_tim_positivo;

		public float c3i_P15_negativo;

		public float c3i_P15_positivo;

		public float c3i_P14_negativo;

		public float c3i_P14_positivo;

		public float c3i_P13_negativo;

		public float c3i_P13_positivo;

		public float c3i_P12_negativo;

		public float c3i_P12_positivo;

		public float c3i_P11_negativo;

		public float c3i_P11_positivo;

		public float c3i_P10_negativo;

		public float c3i_P10_positivo;

		public float c3i_P9_negativo;

		public float c3i_P9_positivo;

		public float c3i_P8_negativo;

		public float c3i_P8_positivo;

		public float c3i_P7_negativo;

		public float c3i_P7_positivo;

		public float c3i_P6_negativo;

		public float c3i_P6_positivo;

		public float c3i_P5_negativo;

		public float c3i_P5_positivo;

		public float c3i_P4_negativo;

		public float c3i_P4_positivo;

		public float c3i_P3_negativo;

		public float c3i_P3_positivo;

		public float c3i_P2_negativo;

		public float c3i_P2_positivo;

		public float c3i_P1_negativo;

		public float c3i_P1_positivo;

		/// <summary>
		/// Resolution values for the c3i parameters, one per parameter, loaded from NumberTable.dnc
		/// in the constructor. Several parameters share the same lookup.
		/// </summary>
		public float risoluz_c3i_tim;

		public float risoluz_P15_c3i;

		public float risoluz_P14_c3i;

		public float risoluz_P13_c3i;

		public float risoluz_P12_c3i;

		public float risoluz_P11_c3i;

		public float risoluz_P10_c3i;

		public float risoluz_P9_c3i;

		public float risoluz_P8_c3i;

		public float risoluz_P7_c3i;

		public float risoluz_P6_c3i;

		public float risoluz_P5_c3i;

		public float risoluz_P4_c3i;

		public float risoluz_P3_c3i;

		public float risoluz_P2_c3i;

		public float risoluz_P1_c3i;

		public int denso_STEP_HOLDTIME_PLUS;

		public int denso_STEP_HOLDTIME_MINUS;

		public int MAX_STEPS_CORREZIONE_DENSO;

		public string CORREZIONE_PRECEDENTE;

		public int denso_STEP_CORRECTION;

		public int NUOVA_CORREZIONE;

		public bool oscillazione;

		public bool foto_trovata;

		public bool auto_trovata;

		public bool[] CODIFICA_INJ;

		public string TEST_AUTOMATICI_DENSO;

		public string CURRENT_TEST;

		private bool isBusy;

		private int pendingCount;

		/// <summary>
		/// Private byte copy of the same value 150 as TOTALPULSETIME_MIN. Being a byte constant, it
		/// can be compared with byte data without a cast.
		/// </summary>
		private const byte MaxPulseTime = 150;

		private bool PumpSequenceActive;

		private float[] CurvePressures;

		private int[] CurveCorrections;

		private const byte ChannelCount = 8;

		private CivRecord activeRetry;

		public string CurrentIsaLetter;

		public byte phase_isa;

		private string[] ParsedFields;

		private string[] cableNames;

		private byte statusCode;

		private string PreviousCode;

		public civdata[] data_points;

		/// <summary>
		/// Static path members are shared by every instance of the form. The constructor reassigns
		/// pathTrg, pathCal and pathPending on each construction, so the last form built decides
		/// their values.
		/// </summary>
		public static string pathTrg;

		public static string pathCal;

		public static string pathPending;

		public static string fileTrg;

		/// <summary>
		/// Relative folder names; like the static paths, they are relative to the application
		/// directory.
		/// </summary>
		private const string TrgFolder = "Data\\Trg\\";

		private const string CalFolder = "Data\\Cal\\";

		private const string PendingFolder = "Data\\Pending\\";

		private FormInputSerial serialInputForm;

		private IContainer components;

		public Panel panel_main;

		private TabControl MainTabs;

		private Panel panelSelector;

		private ComboBox ItemComboBox;

		private ListBox ItemListBox;

		private Panel panelLabels;

		private Label labelRowOne;

		private Label labelRowTwo;

		private Label injectorTypeLabel;

		private Label labelRowFour;

		private Panel panelChart;

		public Chart chart1;

		private Panel TestPanel;

		private Label StatusLabelInj5;

		private Panel panelInjector1;

		private Panel panelInjector2;

		private Panel panelInjector3;

		private Panel panelInjector4;

		private Panel panelInjector5;

		private Label StatusLabelInj6;

		private Label StatusLabelInj4;

		private Label StatusLabelInj1;

		private Label StatusLabelInj2;

		private Label StatusLabelInj3;

		public CheckedListBox listBox_test5;

		public CheckedListBox listBox_test4;

		public CheckedListBox listBox_test2;

		public CheckedListBox listBox_test1;

		public CheckedListBox listBox_test3;

		private PictureBox pictureBoxInjector1;

		private PictureBox pictureBoxInjector2;

		private PictureBox pictureBoxInjector3;

		private PictureBox pictureBoxInjector4;

		private PictureBox pictureBoxInjector5;

		private PictureBox pictureBoxInjector6;

		private PictureBox InjectorBox4;

		private PictureBox InjectorBox3;

		private PictureBox InjectorBox1;

		private PictureBox InjectorBox0;

		private PictureBox InjectorBox2;

		private PictureBox InjectorBox5;

		public ProgressBar progressBar1;

		private Label labelProgress;

		public Label label_tempoapertura;

		public Label label_nominal;

		public Label label22;

		public Label label_range;

		public Label label24;

		private PictureBox pictureBoxResult1;

		private PictureBox pictureBoxResult2;

		public Label label_testincorso;

		private PictureBox injectorImageBox;

		public Label label_newcode;

		public Label label13;

		public Label label_oldcode;

		public Label label8;

		public TabPage tabPage1;

		public TabPage tabPage3;

		public TabPage tabPage2;

		public Label label21;

		public Label label18;

		public Label label49;

		public Label label50;

		public Label label52;

		public Label label5;

		public Label label2;

		public Label label3;

		public Button button_removeall5;

		public Button button_addall5;

		public Label label25;

		public Button button_removeall4;

		public Button button_addall4;

		public Label label23;

		public Button button_removeall2;

		public Button button_addall2;

		public Label label16;

		public Button button_removeall1;

		public Button button_addall1;

		public Label label15;

		public Button button_removeall3;

		public Button button_addall3;

		public Label label17;

		public Button button_removeall6;

		public Button button_addall6;

		public Label label26;

		public Button button_START_TEST;

		public Label label7;

		public Label label_inj6;

		public Label label_inj5;

		public Label label_inj4;

		public Label label_inj3;

		public Label label_inj2;

		public Label label_inj1;

		public TextBox textBox6;

		public TextBox textBox5;

		public TextBox textBox4;

		public TextBox textBox3;

		public TextBox textBox2;

		public TextBox textBox1;

		public Button button_erase_p6;

		public Button button_erase_p5;

		public Button button_erase_p4;

		public Button button_erase_p3;

		public Button button_erase_p2;

		public Button button_erase_p1;

		public Button button_p6;

		public Button button_p5;

		public Button button_p4;

		public Button button_p3;

		public Button button_p2;

		public Button button_p1;

		public Button button_continue;

		public Label label_time;

		public Button button1;

		private PictureBox pictureBoxTest1;

		private PictureBox pictureBoxTest2;

		public Button button3;

		public Button button2;

		public CheckedListBox listBox_test6;

		private PictureBox pictureBoxTest3;

		private PictureBox pictureBoxTest4;

		private PictureBox pictureBoxTest5;

		private PictureBox pictureBoxTest6;

		public Button buttonS6;

		public Button buttonS5;

		public Button buttonS4;

		public Button buttonS3;

		public Button buttonS2;

		public Button buttonS1;

		public ListView listView1;

		public Label label_cable;

		private TabPage tabPageHidden;

		private PictureBox pictureBoxCable1;

		private PictureBox pictureBoxCable2;

		private PictureBox pictureBoxCable3;

		private PictureBox pictureBoxCable4;

		private PictureBox pictureBoxCable5;

		private PictureBox pictureBoxCable6;

		private Label labelCableOne;

		private Label labelCableTwo;

		public Label label_c6;

		public Label label_c5;

		public Label label_c4;

		public Label label_c3;

		public Label label_c2;

		public Label label_c1;

		public Label label_p6;

		public Label label_p5;

		public Label label_p4;

		public Label label_p3;

		public Label label_p2;

		public Label label_p1;

		public TrackBar trackBar6;

		public TrackBar trackBar5;

		public TrackBar trackBar4;

		public TrackBar trackBar3;

		public TrackBar trackBar2;

		public TrackBar trackBar1;

		private Button buttonHidden1;

		private Button buttonHidden2;

		private Button buttonHidden3;

		private Button buttonHidden4;

		private Button buttonHidden5;

		private Button ParameterButton01;

		private Button ParameterButton02;

		private Button ParameterButton03;

		private Button ParameterButton04;

		private Button ParameterButton05;

		private Button ParameterButton06;

		private Button ParameterButton07;

		private Button ParameterButton08;

		private Button ParameterButton09;

		private Button ParameterButton10;

		private Button ParameterButton11;

		private Button ParameterButton12;

		private Button ParameterButton13;

		private Button ParameterButton14;

		private Button ParameterButton15;

		private Button ParameterButton16;

		private Button ParameterButton17;

		private Button ParameterButton18;

		private Button ParameterButton19;

		private Button ParameterButton20;

		private Button ParameterButton21;

		private Button ParameterButton22;

		private Button ParameterButton23;

		private Button ParameterButton24;

		private Button ParameterButton25;

		private Label labelHidden1;

		private Label labelHidden2;

		private Label labelHidden3;

		private Label labelHidden4;

		private Label labelHidden5;

		private Label labelHidden6;

		public Label label30;

		public TextBox textBox_inj;

		private ToolTip toolTipMain;

		private PictureBox pictureBoxWrite;

		public Label label_write;

		public Button button_last;

		public Button button_cooling_on;

		public Button button_cooling_off;

		public Label label_measures;

		public ProgressBar progressBar2;

		private Label labelHeader1;

		private Label labelHeader2;

		private CheckBox CodedCheckInj5;

		private CheckBox CodedCheckInj4;

		private CheckBox CodedCheckInj2;

		private CheckBox CodedCheckInj1;

		private CheckBox CodedCheckInj3;

		private CheckBox CodedCheckInj6;

		private Label statusLabel;

		/// <summary>
		/// Sets every field default before InitializeComponent, then configures the built controls,
		/// so field values are ready if any control setup reads them.
		/// </summary>
		public FormTestIniettore()
		{
			// Array lengths come from NumberTable.dcn, and arrays built from the same lookup
			// argument share a length, which keeps per-injector arrays index-compatible.
			INJ_MaxInRushtime = new int[NumberTable.dcn(10)];
			INJ_microsecondi_da_togliere = new int[NumberTable.dcn(10)];
			fyn = new FormYesNo();
			TEST = new ClassTests();
			RISULTATO_TEST = new float[NumberTable.dcn(10), NumberTable.dcn(397)];
			StadardDev = new float[NumberTable.dcn(10), NumberTable.dcn(397)];
			CODING_IMPOSSIBLE = new bool[NumberTable.dcn(10)];
			ILLEGAL_RT = new bool[NumberTable.dcn(10)];
			MOSTRA_TEMPO_DI_APERTURA = new bool[NumberTable.dcn(10)];
			TEMPO_RISPOSTA_ORIGINALE = new int[NumberTable.dcn(10)];
			TEMPO_RISPOSTA_RILEVATO = new int[NumberTable.dcn(10)];
			TEMPO_RISPOSTA_PERCENTUALE = new int[NumberTable.dcn(10)];
			fic = new FormInputCode();
			portata_step = new string[NumberTable.dcn(12)];
			portate_rilevate = "";
			// Turns an integer lookup into a flag: any nonzero result means true, and zero means
			// false.
			IMPOSTAZIONE_DEFAULT_VACUUM = NumberTable.dcn(2) != 0;
			nome_test_delphi = "";
			PUNTI_DENSO = NumberTable.dcn(12);
			FASE_COOLING = NumberTable.dcn(2);
			estensione = ResourceLookup.GetString(56662);
			animazione_correzione = ResourceLookup.GetString(56668);
			correzione = new int[NumberTable.dcn(10), NumberTable.dcn(397)];
			injectorSlotTimes = new int[NumberTable.dcn(10)];
			// Both selection indexes start at -1 so that no valid slot is selected at
			// construction.
			TEST_DA_ESEGUIRE = -1;
			INDICE_TEST = -1;
			INIETTORE_INSTALLATO = new bool[NumberTable.dcn(10)];
			EFFETTUA_RICIRC2 = new bool[NumberTable.dcn(12)];
			EFFETTUA_PREINIEZ2 = new bool[NumberTable.dcn(12)];
			// The entries assigned further down must fall inside the length this lookup gives, or
			// the assignments throw IndexOutOfRangeException.
			da_cercare = new string[NumberTable.dcn(0)];
			OLD_IMA = new string[NumberTable.dcn(10)];
			NEW_IMA = new string[NumberTable.dcn(10)];
			DIVISORE_CORREZIONE = NumberTable.dcn(2);
			delphi_p1_negativo = NumberTable.dnc(73);
			delphi_p1_positivo = NumberTable.dnc(7);
			delphi_p2_negativo = NumberTable.dnc(73);
			delphi_p2_positivo = NumberTable.dnc(74);
			delphi_p3_negativo = NumberTable.dnc(73);
			delphi_p3_positivo = NumberTable.dnc(7);
			delphi_p4_negativo = NumberTable.dnc(73);
			delphi_p4_positivo = NumberTable.dnc(74);
			delphi_p5_negativo = NumberTable.dnc(75);
			delphi_p5_positivo = NumberTable.dnc(5);
			delphi_p6_negativo = NumberTable.dnc(73);
			delphi_p6_positivo = NumberTable.dnc(10);
			delphi_p7_negativo = NumberTable.dnc(76);
			delphi_p7_positivo = NumberTable.dnc(3);
			delphi_p8_negativo = NumberTable.dnc(73);
			delphi_p8_positivo = NumberTable.dnc(10);
			c3i_tim_negativo = NumberTable.dnc(77);
			c3i_tim_positivo = NumberTable.dnc(7);
			c3i_P15_negativo = NumberTable.dnc(78);
			c3i_P15_positivo = NumberTable.dnc(79);
			c3i_P14_negativo = NumberTable.dnc(80);
			c3i_P14_positivo = NumberTable.dnc(81);
			c3i_P13_negativo = NumberTable.dnc(70);
			c3i_P13_positivo = NumberTable.dnc(82);
			c3i_P12_negativo = NumberTable.dnc(83);
			c3i_P12_positivo = NumberTable.dnc(84);
			c3i_P11_positivo = NumberTable.dnc(85);
			c3i_P10_negativo = NumberTable.dnc(86);
			c3i_P10_positivo = NumberTable.dnc(87);
			c3i_P9_negativo = NumberTable.dnc(88);
			c3i_P9_positivo = NumberTable.dnc(18);
			c3i_P8_negativo = NumberTable.dnc(89);
			c3i_P8_positivo = NumberTable.dnc(5);
			c3i_P7_negativo = NumberTable.dnc(89);
			c3i_P7_positivo = NumberTable.dnc(5);
			c3i_P6_negativo = NumberTable.dnc(90);
			c3i_P6_positivo = NumberTable.dnc(91);
			c3i_P5_negativo = NumberTable.dnc(68);
			c3i_P5_positivo = NumberTable.dnc(7);
			c3i_P4_negativo = NumberTable.dnc(92);
			c3i_P4_positivo = NumberTable.dnc(91);
			c3i_P3_negativo = NumberTable.dnc(89);
			c3i_P3_positivo = NumberTable.dnc(5);
			c3i_P2_negativo = NumberTable.dnc(78);
			c3i_P2_positivo = NumberTable.dnc(93);
			c3i_P1_negativo = NumberTable.dnc(68);
			c3i_P1_positivo = NumberTable.dnc(7);
			risoluz_c3i_tim = NumberTable.dnc(11);
			risoluz_P15_c3i = NumberTable.dnc(70);
			risoluz_P14_c3i = NumberTable.dnc(94);
			risoluz_P13_c3i = NumberTable.dnc(95);
			risoluz_P12_c3i = NumberTable.dnc(95);
			risoluz_P11_c3i = NumberTable.dnc(95);
			risoluz_P10_c3i = NumberTable.dnc(95);
			risoluz_P9_c3i = NumberTable.dnc(96);
			risoluz_P8_c3i = NumberTable.dnc(21);
			risoluz_P7_c3i = NumberTable.dnc(21);
			risoluz_P6_c3i = NumberTable.dnc(35);
			risoluz_P5_c3i = NumberTable.dnc(48);
			risoluz_P4_c3i = NumberTable.dnc(47);
			risoluz_P3_c3i = NumberTable.dnc(21);
			risoluz_P2_c3i = NumberTable.dnc(97);
			risoluz_P1_c3i = NumberTable.dnc(48);
			denso_STEP_HOLDTIME_PLUS = NumberTable.dcn(18);
			denso_STEP_HOLDTIME_MINUS = NumberTable.dcn(18);
			MAX_STEPS_CORREZIONE_DENSO = NumberTable.dcn(7);
			CORREZIONE_PRECEDENTE = "";
			denso_STEP_CORRECTION = NumberTable.dcn(2);
			CODIFICA_INJ = new bool[NumberTable.dcn(10)];
			CURRENT_TEST = "";
			CurrentIsaLetter = "";
			serialInputForm = new FormInputSerial();
			// MainTabs, ItemComboBox and tabPageHidden are only created by InitializeComponent, so
			// this call has to come before any code that uses them.
			InitializeComponent();
			// Takes the hidden page off the tab strip. The field still references the page, so its
			// controls remain in memory and can be added back later.
			MainTabs.TabPages.Remove(tabPageHidden);
			// The selector folder is the startup path joined with a resource string. When that
			// folder does not exist the combo box stays empty and no selection is made.
			string injectorFolder = Application.StartupPath + ResourceLookup.GetString(56652);
			if (Directory.Exists(injectorFolder))
			{
				// Stores the length of the parent path so each child directory can be shown
				// without it. For example, a child path that is the parent followed by a folder
				// name becomes just the text after the parent.
				int prefixLength = injectorFolder.Length;
				string[] directories = Directory.GetDirectories(injectorFolder);
				// Walks the directory array from a looked-up start index with a looked-up stride.
				// Entries that fall between strides are not added.
				for (int i = NumberTable.dcn(1); i < directories.Length; i += NumberTable.dcn(2))
				{
					// Keeps only the part of the path after the parent folder, which is what the
					// user sees in the list.
					ItemComboBox.Items.Add(directories[i].Substring(prefixLength));
				}
				// Setting SelectedIndex requires at least that many items in the list, otherwise
				// WinForms throws ArgumentOutOfRangeException. A valid selection also raises
				// SelectedIndexChanged.
				ItemComboBox.SelectedIndex = NumberTable.dcn(1);
			}
			// Only the indexes listed here get a string. Any other slots of da_cercare stay null,
			// so readers of the array must allow for nulls.
			da_cercare[NumberTable.dcn(2)] = ResourceLookup.GetString(56689);
			da_cercare[NumberTable.dcn(4)] = ResourceLookup.GetString(56698);
			da_cercare[NumberTable.dcn(6)] = ResourceLookup.GetString(56685);
			da_cercare[NumberTable.dcn(7)] = ResourceLookup.GetString(56722);
			da_cercare[NumberTable.dcn(8)] = ResourceLookup.GetString(56710);
			da_cercare[NumberTable.dcn(9)] = ResourceLookup.GetString(56719);
			da_cercare[NumberTable.dcn(10)] = ResourceLookup.GetString(56764);
			connectionString = ResourceLookup.GetString(56739);
			// Constructing an OleDbConnection does not open it. Any method that queries the
			// database must call Open and close it afterwards.
			conn = new OleDbConnection(connectionString);
			// BaseDirectory ends with a directory separator, so the resource strings are appended
			// directly, giving absolute paths under the application folder.
			pathTrg = AppDomain.CurrentDomain.BaseDirectory + ResourceLookup.GetString(57874);
			pathCal = AppDomain.CurrentDomain.BaseDirectory + ResourceLookup.GetString(57860);
			pathPending = AppDomain.CurrentDomain.BaseDirectory + ResourceLookup.GetString(57870);
		}

		/// <summary>
		/// Scans the five text fields of one shared Form1.pilotaggio_inj entry. Fields whose
		/// fixed-length prefix matches one of three resource strings have their trailing text
		/// stored in resistenza, impedenza or capacita of that same entry.
		/// </summary>
		private void ParseInjectorPilot()
		{
			// The fields are copied into a local array so one loop can treat N1 to N5 alike.
			// Reading and writing use the same table index, so only that one entry changes.
			string[] fields = new string[]
			{
				Form1.pilotaggio_inj[NumberTable.dcn(1)].N1,
				Form1.pilotaggio_inj[NumberTable.dcn(1)].N2,
				Form1.pilotaggio_inj[NumberTable.dcn(1)].N3,
				Form1.pilotaggio_inj[NumberTable.dcn(1)].N4,
				Form1.pilotaggio_inj[NumberTable.dcn(1)].N5
			};
			// Fields are handled in order N1 to N5. If two fields carry the same prefix, the later
			// field's value overwrites the earlier one.
			foreach (string field in fields)
			{
				// Null or short fields are skipped, so a missing field leaves the matching
				// property unchanged instead of clearing it.
				if (field == null || field.Length <= NumberTable.dcn(6))
				{
					continue;
				}
				// The prefix is cut at a fixed offset and length from the field and compared
				// whole, so a field only matches on an exact prefix.
				string prefix = field.Substring(NumberTable.dcn(1), NumberTable.dcn(6));
				// The three tests are separate if statements rather than else-if. A field whose
				// prefix matched more than one resource string would therefore set each of the
				// matching properties.
				if (prefix == ResourceLookup.GetString(57916))
				{
					// The value kept is everything after a looked-up start index, stored as text
					// without any numeric conversion.
					Form1.pilotaggio_inj[NumberTable.dcn(1)].resistenza = field.Substring(NumberTable.dcn(7));
				}
				// Works like the resistenza branch but writes the same suffix into impedenza.
				if (prefix == ResourceLookup.GetString(57912))
				{
					Form1.pilotaggio_inj[NumberTable.dcn(1)].impedenza = field.Substring(NumberTable.dcn(7));
				}
				// Works like the two branches above but writes the suffix into capacita.
				if (prefix == ResourceLookup.GetString(57892))
				{
					Form1.pilotaggio_inj[NumberTable.dcn(1)].capacita = field.Substring(NumberTable.dcn(7));
				}
			}
		}
	}
}
