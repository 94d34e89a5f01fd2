/*
 * Lists pump definition files kept under the application's AIRCLEANING folder, grouped by
 * subfolder, and shows the selected pump's stored settings. The constructor fills the source combo
 * box with the subfolder names and selects the first one. comboBox2_SelectedIndexChanged rebuilds
 * the pump list from that folder's .c5 files. RefreshPumpImage resets test state, passes the
 * chosen file to LoadPompaFile, and then copies values from the shared Form1.datipompa object into
 * summary labels, status icons and a background picture. PopulateTestList appends one results row
 * per step, using step counts held on Form1.
 */
namespace RAILMASTER
{
    using Dundas.Charting.WinControl;
    using log4net;
    using RAILMASTER.Properties;
    using System;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Timers;
    using System.Windows.Forms;

    public partial class FormTestPompa : System.Windows.Forms.Form
    {
        public int TESTPOMPA_DAESEGUIRE;
        public int FASE_TEST;
        public int SUBTEST;
        public string NOME_TEST_DAESEGUIRE = "";
        public string connectionString;
        public OleDbConnection conn;
        public bool procedi_col_test;
        /// <summary>
        /// A NumberFormatInfo built with the parameterless constructor uses invariant-culture
        /// settings, so its decimal separator is "." whatever the machine's regional settings are.
        /// </summary>
        public System.Globalization.NumberFormatInfo BoardDecimalFormat = new System.Globalization.NumberFormatInfo();
        public bool TESTS_DENSO_PROGRAMMATI;
        public float RISULTATOTEST;
        /// <summary>
        /// Stays null until it is assigned somewhere outside the constructor.
        /// </summary>
        public string[] stato_test;
        public bool ESEGUI_PRESSURELOST;
        public bool comando_c11_inviato;
        public string denso_piloting_string1 = "";
        public string denso_piloting_string2 = "";
        /// <summary>
        /// Starts as "RSLT" for every new instance of the form.
        /// </summary>
        public string tipo_di_risultato = "RSLT";
        private float ScratchFloat1;
        private float FirstFlowReading;
        private float ScratchFloat3;
        private float CalculatedAirValue;
        private IContainer components;
        public Panel panel_main;
        private TabControl tabControlMain;
        public TabPage tabPage2;
        private PictureBox pictureBoxHeader;
        public Label label7;
        public Button button_STARTTESTPOMPA;
        public ProgressBar progressBar1;
        public Label label_time;
        public Button button_continue;
        public Chart chart1;
        public Label label_nominal;
        public Label label22;
        private ListView ResultsList;
        private Button buttonPrevious;
        private Button buttonNext;
        private ToolTip toolTipHelp;
        public TabPage tabPage1;
        public TextBox textBox_pump;
        private PictureBox pictureBoxIndicatorA;
        private PictureBox pictureBoxPressureLow;
        private PictureBox pictureBoxIndicatorB;
        private Label labelStatusA;
        private PictureBox pictureBoxIndicatorC;
        private PictureBox pictureBoxMiddle;
        private PictureBox pictureBoxIndicatorD;
        private Label labelStatusB;
        private PictureBox pictureBoxBottom;
        private ListBox PumpListBox;
        private Label labelStatusC;
        private ComboBox comboBoxSource;
        private Label labelStatusD;
        public Label label2;
        private PictureBox pictureBoxPressureControl;
        private PictureBox pictureBoxIndicatorE;
        private PictureBox pictureBoxIndicatorF;
        public Button button1;
        private PictureBox pictureBoxBackground;
        private Panel panelSummary;
        private Label labelPumpDirection;
        public Label label3;
        private Label labelPumpName;
        private Label labelN2Value;
        private Label labelDate;
        public Label label1;
        public Label label6;
        public Label label4;
        private Label labelVacuumDefault;
        public Label label13;
        public Button button_last;
        public Label label_PS;
        public Label label17;
        public Label label_DRVP;
        public Label label19;
        public Label label_RPO2;
        public Label label16;
        public Label label_RPO1;
        public Label label14;
        private Label labelVacuumPressure;
        public Label label15;
        private Label StatusLabel;

        /// <summary>
        /// Copies the input one character at a time and swaps each comma for a dot, so "3,25" gives
        /// "3.25" and "1,000,5" gives "1.000.5". An empty string returns "". A null argument throws
        /// on instr.Length. Each step concatenates into a new string.
        /// </summary>
        public string convertivirgoleinpunti(string instr)
        {
            char ch = '.';
            string str = "";
            for (int i = 0; i < instr.Length; i++)
            {
                if (instr[i] == ',')
                {
                    str = str + ch.ToString();
                }
                else
                {
                    str = str + instr[i].ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Spline, FastPoint and Line handlers only change the drawing style of the chart's first
        /// series. They throw if the chart has no series.
        /// </summary>
        private void SetChartSeriesTypeA(object sender, EventArgs e)
        {
            this.chart1.Series[0].Type = SeriesChartType.Spline;
        }

        private void SetChartSeriesTypeB(object sender, EventArgs e)
        {
            this.chart1.Series[0].Type = SeriesChartType.FastPoint;
        }

        private void SetChartSeriesTypeC(object sender, EventArgs e)
        {
            this.chart1.Series[0].Type = SeriesChartType.Line;
        }

        public void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box text is the bare subfolder name that the constructor stripped from the
            // full path, so it is appended back onto the AIRCLEANING root here.
            string str = this.comboBoxSource.Text;
            string str2 = Application.StartupPath + @"\AIRCLEANING\" + str;
            this.PumpListBox.Items.Clear();
            // The no-op handler is detached while the list is cleared and refilled, and attached
            // again afterwards. Removing a handler that was never attached does nothing, so after
            // this method runs exactly one copy is attached.
            this.PumpListBox.SelectedIndexChanged -= new System.EventHandler(this.IgnoreListSelection);
            try
            {
                string[] files = Directory.GetFiles(str2, "*.c5");
                foreach (string str3 in files)
                {
                    // estensione is set to ".c5" before the test and inside it, so it is always
                    // ".c5". As a result both branches below add every file that was found,
                    // whatever ABILITA_HPP_SHARP is.
                    Form1.datipompa.estensione = ".c5";
                    if (str3.Substring(str3.Length - 2, 2) == "c5")
                    {
                        Form1.datipompa.estensione = ".c5";
                    }
                    if (Form1.ABILITA_HPP_SHARP)
                    {
                        // Cutting off the folder path and its trailing backslash leaves just the
                        // file name. For example, "...\AIRCLEANING\SetA\p1.c5" becomes "p1.c5",
                        // which RefreshPumpImage later joins back onto the folder.
                        this.PumpListBox.Items.Add(str3.Substring(str2.Length + 1).Trim());
                    }
                    else if (Form1.datipompa.estensione == ".c5")
                    {
                        this.PumpListBox.Items.Add(str3.Substring(str2.Length + 1).Trim());
                    }
                }
            }
            catch (Exception)
            {
            }
            this.PumpListBox.SelectedIndexChanged += new System.EventHandler(this.IgnoreListSelection);
            this.textBox_pump.Clear();
        }

        public FormTestPompa()
        {
            // Must run first: the code below writes to comboBoxSource, which InitializeComponent
            // creates.
            this.InitializeComponent();
            string path = Application.StartupPath + @"\AIRCLEANING\";
            // Length of the root path including its trailing backslash. It is used to cut each
            // subfolder path down to its bare name, so "...\AIRCLEANING\SetA" becomes "SetA".
            int length = path.Length;
            if (Directory.Exists(path))
            {
                string[] fileSystemEntries = Directory.GetDirectories(path);
                // The returned file list is not used.
                Directory.GetFiles(path);
                foreach (string str2 in fileSystemEntries)
                {
                    this.comboBoxSource.Items.Add(str2.Substring(length));
                }
                // The first subfolder is selected only when at least one exists. Otherwise the
                // combo box stays empty with no selection.
                if (fileSystemEntries.Length > 0)
                {
                    this.comboBoxSource.SelectedIndex = 0;
                }
            }
            // The connection string comes from a numbered resource lookup. The connection is only
            // constructed here, not opened.
            this.connectionString = Support2.ResourceLookup.GetString(89682);
            this.conn = new OleDbConnection(this.connectionString);
        }

        /// <summary>
        /// Empty handler that comboBox2_SelectedIndexChanged detaches and re-attaches around the
        /// list rebuild. Selecting a pump does nothing through it.
        /// </summary>
        private void IgnoreListSelection(object sender, EventArgs e)
        {
        }

        private void RefreshPumpImage()
        {
            // Test state is reset before anything else, even when no pump is selected.
            this.ResetTestState();
            // A file is loaded only when a pump name is selected. Otherwise the labels below show
            // whatever Form1.datipompa already holds.
            if (this.PumpListBox.Text.Length > 0)
            {
                string path = Application.StartupPath + @"\AIRCLEANING\" + this.comboBoxSource.Text + @"\" + this.PumpListBox.Text;
                Form1.datipompa.estensione = ".c5";
                if (path.Substring(path.Length - 2, 2) == "c5")
                {
                    Form1.datipompa.estensione = ".c5";
                }
                this.LoadPompaFile(path);
            }
            this.labelPumpName.Text = this.comboBoxSource.Text + @"\" + this.PumpListBox.Text;
            this.labelDate.Text = Form1.datipompa.date;
            this.labelN2Value.Text = Form1.datipompa.N2;
            this.labelPumpDirection.Text = Form1.datipompa.PumpDirection;
            this.labelVacuumPressure.Text = Form1.datipompa.VacuumPressure;

            // The vacuum unit label shows "kPa" when the injector test form's default-vacuum flag
            // is set, and "Hg" otherwise.
            if (Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM)
            {
                this.labelVacuumDefault.Text = "kPa";
            }
            else
            {
                this.labelVacuumDefault.Text = "Hg";
            }
            string pumpEquipment = Form1.datipompa.PumpEquipment;
            // "Vacuum/Pressure", "Drive" and a looked-up value use icon set three, "Pressure" uses
            // set one, and "InternalFilter" uses set two. Only "Drive" passes true to
            // SetDirectionIcon. Any other value leaves every icon as it was.
            if (pumpEquipment == "Vacuum/Pressure")
            {
                this.UpdatePressureIconsThree();
                this.SetDirectionIcon(false);
            }
            else if (pumpEquipment == "Pressure")
            {
                this.UpdatePressureIconsOne();
                this.SetDirectionIcon(false);
            }
            else if (pumpEquipment == "InternalFilter")
            {
                this.UpdatePressureIconsTwo();
                this.SetDirectionIcon(false);
            }
            else if (pumpEquipment == "Drive")
            {
                this.UpdatePressureIconsThree();
                this.SetDirectionIcon(true);
            }
            else if (pumpEquipment == Support2.ResourceLookup.GetString(89868))
            {
                this.UpdatePressureIconsThree();
                this.SetDirectionIcon(false);
            }
            // string.Replace swaps every occurrence of the stored extension in the name, not only
            // the last one, so "p1.c5" becomes "p1.C6" or "p1.c8".
            string imagePath = Application.StartupPath + @"\QUALITYTEST\" + this.PumpListBox.Text.Replace(Form1.datipompa.estensione, @".C6");
            string alternativePath = Application.StartupPath + @"\QUALITYTEST\" + this.PumpListBox.Text.Replace(Form1.datipompa.estensione, ".c8");
            imagePath = imagePath.Replace(@"\", "");
            alternativePath = alternativePath.Replace(@"\", "");
            this.labelPumpName.Text = this.comboBoxSource.Text + @"\" + this.PumpListBox.Text;
            // The .C6 picture is tried first, then .c8. If neither file exists, the built-in
            // NEWLOGO resource is shown.
            if (File.Exists(imagePath))
            {
                this.pictureBoxBackground.BackgroundImage = Image.FromFile(imagePath);
            }
            else if (File.Exists(alternativePath))
            {
                this.pictureBoxBackground.BackgroundImage = Image.FromFile(alternativePath);
            }
            else
            {
                this.pictureBoxBackground.BackgroundImage = global::RAILMASTER.Properties.Resources.NEWLOGO;
            }
        }

        private void PopulateTestList()
        {
            // Cleared every time the list is built.
            this.TESTS_DENSO_PROGRAMMATI = false;
            // The loop runs from 1 to the step count inclusive, so a count of 3 gives rows #1 to
            // #3 and a count of 0 gives none. Each row gets four "----" placeholder sub-items
            // (the runners write up to SubItems[4]) and starts ticked.
            for (int i = 1; i < (Form1.STEPS_TEST_AIRCLEANING + 1); i++)
            {
                // Items are only appended and never cleared here, so calling this twice doubles
                // the rows. Row order is aircleaning, then calibration, low speed, efficiency and
                // regulator.
                ListViewItem item = this.ResultsList.Items.Add("Aircleaning #" + i.ToString());
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.AddRange(new string[] { "----", "----" });
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].Checked = true;
            }
            // The null check comes first so that ToUpper is never called on a missing value.
            // Calibration rows are added only when the upper-cased text equals a looked-up string.
            // Each row's label is also a looked-up string followed by its number.
            if (Form1.datipompa.CalibrationTests != null && Form1.datipompa.CalibrationTests.ToUpper() == Support2.ResourceLookup.GetString(89936))
            {
                for (int k = 1; k < (Form1.STEPS_TEST_CALIBRATION + 1); k++)
                {
                    this.ResultsList.Items.Add(Support2.ResourceLookup.GetString(89948) + k.ToString());
                    this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                    this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                    this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.AddRange(new string[] { "----", "----" });
                    this.ResultsList.Items[this.ResultsList.Items.Count - 1].Checked = true;
                }
            }
            // Same row shape as the aircleaning loop: a count of N gives rows #1 to #N, each with
            // four "----" sub-items and ticked.
            for (int n = 1; n < (Form1.STEPS_TEST_LOWSPEED + 1); n++)
            {
                this.ResultsList.Items.Add("Low Speed Limit #" + n.ToString());
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.AddRange(new string[] { "----", "----" });
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].Checked = true;
            }
            for (int num5 = 1; num5 < (Form1.STEPS_TEST_EFFICIENCY + 1); num5++)
            {
                this.ResultsList.Items.Add("Efficiency Curve #" + num5.ToString());
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.AddRange(new string[] { "----", "----" });
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].Checked = true;
            }
            for (int num6 = 1; num6 < (Form1.STEPS_TEST_REGULATOR + 1); num6++)
            {
                this.ResultsList.Items.Add("Regulator Check #" + num6.ToString());
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.Add("----");
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].SubItems.AddRange(new string[] { "----", "----" });
                this.ResultsList.Items[this.ResultsList.Items.Count - 1].Checked = true;
            }
        }

        /// <summary>
        /// Icon set one. Both branches put apply on pressure control and ICON_DELETE on the middle
        /// box. Only the low-pressure box differs: ICON_DELETE when PressureControl equals the
        /// looked-up string, apply otherwise.
        /// </summary>
        private void UpdatePressureIconsOne()
        {
            if (Form1.datipompa.PressureControl == Support2.ResourceLookup.GetString(89966))
            {
                this.pictureBoxPressureControl.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxMiddle.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
                this.pictureBoxPressureLow.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
            }
            else
            {
                this.pictureBoxPressureControl.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxMiddle.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
                this.pictureBoxPressureLow.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
            }
        }

        /// <summary>
        /// Icon set two. Pressure control and middle always get apply. The low-pressure box gets
        /// apply when PressureControl matches the looked-up string, and ICON_DELETE otherwise.
        /// </summary>
        private void UpdatePressureIconsTwo()
        {
            if (Form1.datipompa.PressureControl == Support2.ResourceLookup.GetString(90013))
            {
                this.pictureBoxPressureLow.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxPressureControl.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxMiddle.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
            }
            else
            {
                this.pictureBoxPressureControl.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxMiddle.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxPressureLow.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
            }
        }

        /// <summary>
        /// Icon set three changes icons only when PressureControl matches the looked-up string. It
        /// sets low to apply and the other two to ICON_DELETE. When there is no match, all three
        /// keep the images from the previous refresh.
        /// </summary>
        private void UpdatePressureIconsThree()
        {
            if (Form1.datipompa.PressureControl == Support2.ResourceLookup.GetString(89992))
            {
                this.pictureBoxPressureLow.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                this.pictureBoxPressureControl.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
                this.pictureBoxMiddle.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
            }
        }

        /// <summary>
        /// The bottom box shows apply for true and ICON_DELETE for false. RefreshPumpImage passes
        /// true only for "Drive" equipment.
        /// </summary>
        private void SetDirectionIcon(bool enabled)
        {
            if (enabled)
            {
                this.pictureBoxBottom.BackgroundImage = global::RAILMASTER.Properties.Resources.apply;
                return;
            }
            this.pictureBoxBottom.BackgroundImage = global::RAILMASTER.Properties.Resources.ICON_DELETE;
        }
    }
}
