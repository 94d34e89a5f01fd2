/*
 * Runs a pump and injector test form: gauge knobs hold setpoints, and the button handlers step
 * those knobs between floors and ceilings taken from NumberTable, then pass the new value on. The
 * values go out through SetSpeedSetpoint, SetPressureSetpoint or the pump indicator updaters.
 * SetLimitsDevice reads the selected pump and the first installed injector from Form1's shared
 * static data to set the maximum of the two rail pressure scales, so it depends on Form1 having
 * filled datipompa and datiiniettore first. PopulateFileList lists files from a folder under the
 * application directory, and SaveGaugeSettings copies live knob values into the save gauges. The
 * chart handlers switch the series type and 3D display on the two charts.
 */
namespace RAILMASTER
{
    using Support2;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormTestFree : Form
    {
        public int INIETTORE_DA_TESTARE;
        public int offset_axisx;
        public int INJRATE_DAUSARE;
        /// <summary>
        /// When true, the RPO step handlers skip their step and bound checks and put the knob
        /// straight at the NumberTable floor (decrease) or ceiling (increase).
        /// </summary>
        public bool LIMITA_0_100;
        public bool PILOTAGGIO_DENSO;
        public int CURRENT_DUTYCYCLE;
        public bool rpo1_hp2_densoext_enabled;
        public bool rpo2_hp2_densoext_enabled;
        public bool attiva_controllo_pressione;
        public bool injction_status;
        public string rpo1_set;
        /// <summary>
        /// Ceiling for the gaugerailbar scale. It starts at the constructor's NumberTable default,
        /// and SetLimitsDevice replaces it with the selected pump's MaxRequiredPressure only when
        /// that value is nonzero.
        /// </summary>
        private int railBarMaxLimit;
        /// <summary>
        /// Ceiling for the gaugerailbar2 scale. SetLimitsDevice takes it from the first installed
        /// injector's data, and it keeps its earlier value when no injector is found.
        /// </summary>
        private int railBar2MaxLimit;
        private IContainer components;
        public Panel panel_main;
        private Panel panelInjector1;
        private Label labelInjector1;
        public Dundas.Charting.WinControl.Chart chart1;
        private Panel PumpPanel;
        public Dundas.Gauges.WinControl.GaugeContainer label_rpm2;
        private Button buttonRpm2Minus;
        private Button StartTestButton;
        private Panel panelBar2Controls;
        private Button buttonBar2Minus;
        private Button StopTestButton;
        public RadioButton radio_inj6;
        public RadioButton radio_inj5;
        public RadioButton radio_inj4;
        public RadioButton radio_inj3;
        public RadioButton radio_inj2;
        public RadioButton radio_inj1;
        private Panel panelPilotControls;
        public Dundas.Gauges.WinControl.GaugeContainer label_bar2;
        private Label labelBar2Title;
        public Dundas.Gauges.WinControl.GaugeContainer label_pilot;
        private Label labelPilotTitle;
        private Panel panelRpoControls;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerpm2;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerailbar2;
        public Dundas.Gauges.WinControl.GaugeContainer gaugepilot;
        private Button buttonRpo2Minus;
        private Button Gauge1DecreaseButton;
        private Button Gauge1IncreaseButton;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerpo2;
        public Dundas.Gauges.WinControl.GaugeContainer label_rpo2;
        private Panel panelRpo1Controls;
        private Button Gauge2DecreaseButton;
        private Button Gauge2IncreaseButton;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerpo1;
        public Dundas.Gauges.WinControl.GaugeContainer label_rpo1;
        private Label RegulatorLabel;
        private Panel panelRailBarControls;
        private Button buttonRailBarPlus;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerailbar;
        public Dundas.Gauges.WinControl.GaugeContainer label_bar;
        private Label labelBarTitle;
        private PictureBox Pump1Indicator;
        private PictureBox Pump2Indicator;
        private PictureBox pictureBoxLogo3;
        public Label label12;
        public RadioButton radio_diretta3;
        public RadioButton radio_diretta2;
        public RadioButton radio_diretta1;
        public RadioButton radio_ricircolo;
        public RadioButton radio_raddoppia;
        public RadioButton radio_diretta4;
        public TabPage tabPage1;
        public TabPage tabPage2;
        public Label label9;
        private PictureBox pictureBoxLogo4;
        private PictureBox pictureBoxLogo5;
        private PictureBox pictureBoxLogo6;
        private PictureBox pictureBoxLogo7;
        private PictureBox pictureBoxLogo8;
        public TabControl tabControl1;
        private Panel panelRpmControls;
        private PictureBox pictureBoxRpmIcon1;
        public Dundas.Gauges.WinControl.GaugeContainer gaugerpm;
        public Dundas.Gauges.WinControl.GaugeContainer label_rpm;
        public Label label2;
        private PictureBox pictureBoxRpmIcon2;
        private PictureBox pictureBoxRpmIcon3;
        private PictureBox pictureBoxRpmIcon4;
        private PictureBox pictureBoxRpmIcon5;
        private PictureBox pictureBoxRpmIcon6;
        private PictureBox pictureBoxRpmIcon7;
        private PictureBox pictureBoxRpmIcon8;
        public Dundas.Charting.WinControl.Chart chart2;
        private PictureBox pictureBoxBarIcon1;
        private PictureBox pictureBoxBarIcon2;
        private PictureBox pictureBoxBarIcon3;
        private PictureBox pictureBoxBarIcon4;
        public Button button_set_rpm2;
        public Button button_set_rpm;
        public Button button_set_bar2;
        /// <summary>
        /// When this is checked and the pump type matches the handler's resource string, each RPO
        /// step copies the knob it moved into the other RPO gauge, so both knobs end up equal.
        /// </summary>
        public RadioButton radio_mod_denso;
        public RadioButton radio_mod_standard;
        private Label labelModeTitle;
        private Label RegulatorInfoLabel;
        private PictureBox pictureBoxModeIcon1;
        private PictureBox pictureBoxModeIcon2;
        private PictureBox pictureBoxModeIcon3;
        private Button FirstTestButton;
        private Button SecondTestButton;
        public TabPage tabPage3;
        private PictureBox pictureBoxFileIcon;
        private GroupBox groupBoxFileSource;
        private RadioButton radioFileSourcePump;
        private Label labelFileSource;
        private RadioButton radioFileSourceInjector;
        private ListBox listBoxFiles;
        private PictureBox pictureBoxFileListIcon;
        private GroupBox groupBoxFileFilter;
        private Label labelFileFilter;
        private TextBox textBoxFileFilter;
        private Button buttonFileFilterApply;
        private RadioButton radioSaveModeTime;
        private Label labelSaveMode;
        private RadioButton radioLoadModeTime;
        private Button buttonLoadSettings;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_load_rpm;
        private PictureBox pictureBoxLoadIcon1;
        private PictureBox pictureBoxLoadIcon2;
        private PictureBox pictureBoxLoadIcon3;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_load_time;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_load_rpo2;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_load_rpo1;
        private GroupBox groupBoxLoadSource;
        public Label label17;
        public Label label16;
        public Label label15;
        public Label label14;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_load_bar;
        public Label label13;
        public Label label11;
        private PictureBox pictureBoxSaveIcon1;
        private PictureBox pictureBoxSaveIcon2;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_save_time;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_save_rpm;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_save_rpo1;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_save_bar;
        private GroupBox groupBoxSaveTargets;
        public Label label22;
        public Label label21;
        public Label label20;
        public Label label19;
        public Label label18;
        private RadioButton radioSaveDirect1;
        private RadioButton radioSaveDirect2;
        private RadioButton radioSaveDirect3;
        private RadioButton radioSaveDirect4;
        private RadioButton radioSaveDouble;
        private RadioButton radioSaveRecirculation;
        private RadioButton radioSaveDirectChannel4;
        private RadioButton radioSaveDirectChannel3;
        private RadioButton radioSaveDirectChannel2;
        private RadioButton radioSaveDirectChannel1;
        private RadioButton radioSaveDoubleChannel;
        private RadioButton radioSaveRecirculationChannel;
        public Dundas.Gauges.WinControl.GaugeContainer gauge_save_rpo2;
        private PictureBox pictureBoxSaveIcon3;
        private PictureBox pictureBoxSaveIcon4;
        private PictureBox pictureBoxSaveIcon5;
        private PictureBox pictureBoxSaveIcon6;
        private PictureBox pictureBoxSaveIcon7;
        private Label labelSaveRpo2;
        private Label labelSaveRpo1;
        private Button InjectorTestButton;
        private PictureBox pictureBoxSaveIcon8;
        private Label labelSaveRpm;
        private Label labelSaveBar;
        private Button SecondaryButton1;
        private Button SecondaryButton2;
        private Label labelSaveTime;
        public Dundas.Gauges.WinControl.GaugeContainer label_RPO2A;
        private Label labelRpo1A;
        public Dundas.Gauges.WinControl.GaugeContainer label_RPO1A;
        private PictureBox pictureBoxRpo1Icon1;
        private PictureBox pictureBoxRpo1Icon2;
        private PictureBox pictureBoxRpo1Icon3;
        private PictureBox pictureBoxRpo1Icon4;
        private PictureBox pictureBoxRpo1Icon5;
        private Label labelRpo1Title;
        private PictureBox pictureBoxRpo1Icon6;
        private Label labelRpo2Title;
        private PictureBox pictureBoxRpo2Icon1;
        private Label labelRpmTitle2;
        private PictureBox pictureBoxRpmIcon9;
        private Label labelBarTitle2;
        private PictureBox pictureBoxBarIcon5;
        private Button ConfirmButton;
        private GroupBox ControlGroupBox;
        private Button buttonPumpOptions;

        /// <summary>
        /// Fields assigned before InitializeComponent() and InitGauge() already hold their values when those calls
        /// run. The lines after them use ConfirmButton and tabControl1, which must exist by that
        /// point.
        /// </summary>
        public FormTestFree()
        {
            this.offset_axisx = NumberTable.dcn(2);
            this.INJRATE_DAUSARE = NumberTable.dcn(0x18);
            this.rpo1_hp2_densoext_enabled = NumberTable.dcn(2) != 0;
            this.rpo2_hp2_densoext_enabled = NumberTable.dcn(2) != 0;
            this.railBarMaxLimit = NumberTable.dcn(0x2a6);
            this.railBar2MaxLimit = NumberTable.dcn(0x2a6);
            this.InitializeComponent();
            this.InitGauge();
            // injction_status and ConfirmButton.Enabled come from the same expression, so the form
            // starts with the two in agreement.
            this.injction_status = NumberTable.dcn(2) != 0;
            this.ConfirmButton.Enabled = NumberTable.dcn(2) != 0;
            // tabPage3 is only detached from tabControl1; the field still references the page and
            // its controls, so it can be added back later.
            this.tabControl1.TabPages.Remove(this.tabPage3);
        }

        /// <summary>
        /// Recomputes both rail pressure ceilings from Form1's shared data and writes them into the
        /// gauge scales. The scales change only when this runs, so call it after the pump and
        /// injector data are loaded.
        /// </summary>
        public void SetLimitsDevice()
        {
            // A zero MaxRequiredPressure counts as missing, so the earlier limit stays in place.
            if (Form1.POMPA_SELEZIONATA && (Form1.datipompa.MaxRequiredPressure != 0))
            {
                this.railBarMaxLimit = Form1.datipompa.MaxRequiredPressure;
            }
            // Scans INIETTORE_INSTALLATO upward from the start index and stops at the first
            // installed injector. If none is installed, inj ends at or past the NumberTable bound
            // and the test below skips the update.
            byte inj = (byte) NumberTable.dcn(2);
            while (inj < NumberTable.dcn(10))
            {
                if (Form1.InjectorTestForm.INIETTORE_INSTALLATO[inj])
                {
                    break;
                }
                inj = (byte) (inj + NumberTable.dcn(2));
            }
            if (inj < NumberTable.dcn(10))
            {
                this.railBar2MaxLimit = Form1.datiiniettore[inj].MaxRequiredPressure;
            }
            // Both maxima are written on every call, even when neither limit changed, so the
            // scales always match the two fields.
            this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Scales[NumberTable.dcn(1)].Maximum = this.railBarMaxLimit;
            this.gaugerailbar2.CircularGauges[NumberTable.dcn(1)].Scales[NumberTable.dcn(1)].Maximum = this.railBar2MaxLimit;
        }

        /// <summary>
        /// Fills listBoxFiles with names of files in a folder under the startup directory, using a
        /// search pattern chosen by the source radio buttons.
        /// </summary>
        private void PopulateFileList()
        {
            string str = Application.StartupPath + ResourceLookup.GetString(0xce67);
            string str2 = "";
            if (this.radioFileSourceInjector.Checked)
            {
                str2 = ResourceLookup.GetString(0xce68);
            }
            // The pump check runs second, so if both radios were checked the pump pattern would
            // win.
            if (this.radioFileSourcePump.Checked)
            {
                str2 = ResourceLookup.GetString(0xce96);
            }
            // The load-source group can be used only while the pump source is selected.
            this.groupBoxLoadSource.Enabled = this.radioFileSourcePump.Checked;
            // The list is cleared before the read, so a failed read leaves it empty rather than
            // stale.
            this.listBoxFiles.Items.Clear();
            // Any exception from reading the folder, such as a missing directory, is swallowed and
            // the list stays empty.
            try
            {
                // Directory.GetFiles returns paths that begin with the folder string passed in, so
                // Substring(str.Length) keeps only what follows that string.
                string[] files = Directory.GetFiles(str, str2);
                // Which entries get listed depends on the NumberTable start index and step.
                int startIndex = NumberTable.dcn(1);
                while (startIndex < files.Length)
                {
                    string file = files[startIndex];
                    this.listBoxFiles.Items.Add(file.Substring(str.Length).Trim());
                    startIndex += NumberTable.dcn(2);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the current setpoint knobs into the save gauges, and the int cast truncates each
        /// value to a whole number. The load and save mode radios decide which knobs are read.
        /// </summary>
        private void SaveGaugeSettings()
        {
            if (this.radioLoadModeTime.Checked)
            {
                // In load time mode the values come from gaugerpm, gaugerailbar and both RPO
                // gauges; this branch leaves the save time indicator untouched.
                this.gauge_save_rpm.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerpm.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                this.gauge_save_bar.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                this.gauge_save_rpo1.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                this.gauge_save_rpo2.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
            }
            // The two blocks are separate ifs, so if both radios were checked this block would
            // overwrite the rpm and bar values written above.
            if (this.radioSaveModeTime.Checked)
            {
                this.gauge_save_rpm.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerpm2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                this.gauge_save_bar.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugerailbar2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                // In this mode both RPO save values get a fixed NumberTable value instead of a
                // knob reading, and the save time comes from the pilot gauge.
                this.gauge_save_rpo1.NumericIndicators[NumberTable.dcn(1)].Value = NumberTable.dnd(5);
                this.gauge_save_rpo2.NumericIndicators[NumberTable.dcn(1)].Value = NumberTable.dnd(5);
                this.gauge_save_time.NumericIndicators[NumberTable.dcn(1)].Value = (double) ((int) this.gaugepilot.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                // The channel choice is copied radio by radio, so the save page shows the same
                // selection as the live controls.
                this.radioSaveRecirculationChannel.Checked = this.radio_ricircolo.Checked;
                this.radioSaveDoubleChannel.Checked = this.radio_raddoppia.Checked;
                this.radioSaveDirectChannel1.Checked = this.radio_diretta1.Checked;
                this.radioSaveDirectChannel2.Checked = this.radio_diretta2.Checked;
                this.radioSaveDirectChannel3.Checked = this.radio_diretta3.Checked;
                this.radioSaveDirectChannel4.Checked = this.radio_diretta4.Checked;
            }
        }

        /// <summary>
        /// Raises the speed knob one step unless that would pass the ceiling. The check uses the
        /// value the knob would reach, so a knob within one step of the ceiling stays put rather
        /// than being clipped to it. With step s and ceiling c, a knob at c - s moves to c, while a
        /// knob at c - s/2 stays.
        /// </summary>
        private void OnRpmIncrease(object sender, EventArgs e)
        {
            double num = this.gaugerpm.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value + NumberTable.dnd(1);
            double num2 = NumberTable.dnd(0x1c);
            if (num <= num2)
            {
                this.gaugerpm.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value += NumberTable.dnd(1);
            }
            // The speed is sent on only while TESTINCORSO_FREEPUMP is set. It is sent even when
            // the knob did not move, which re-sends the current value; outside a test only the
            // knob changes.
            if (Form1.TESTINCORSO_FREEPUMP)
            {
                this.SetSpeedSetpoint((int) this.gaugerpm.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
            }
        }

        /// <summary>
        /// Lowers the rail pressure knob one step, keeping it at or above the NumberTable floor. It
        /// then always sends the knob value as the pressure setpoint, whether or not a test is
        /// running or the knob moved.
        /// </summary>
        private void OnRailBarDecrease(object sender, EventArgs e)
        {
            double num = this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value - NumberTable.dnd(1);
            double num2 = NumberTable.dnd(2);
            if (num >= num2)
            {
                this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value -= NumberTable.dnd(1);
            }
            this.SetPressureSetpoint((int) this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// The ceiling checked here is a fixed NumberTable value, separate from the scale maximum
        /// that SetLimitsDevice writes from railBarMaxLimit.
        /// </summary>
        private void OnRailBarIncrease(object sender, EventArgs e)
        {
            double num = this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value + NumberTable.dnd(1);
            double num2 = NumberTable.dnd(0x1d);
            if (num <= num2)
            {
                this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value += NumberTable.dnd(1);
            }
            this.SetPressureSetpoint((int) this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// Lowers the RPO1 knob in one of three ways: snap to the floor when LIMITA_0_100 is set,
        /// step down with a floor check when the pump equipment differs from the resource string,
        /// or otherwise jump to the scale minimum.
        /// </summary>
        private void OnRpo1Decrease(object sender, EventArgs e)
        {
            if (this.LIMITA_0_100)
            {
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = NumberTable.dnd(2);
            }
            else if (Form1.datipompa.PumpEquipment != ResourceLookup.GetString(0xce9c))
            {
                double num = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value - NumberTable.dnd(1);
                double num2 = NumberTable.dnd(2);
                if (num >= num2)
                {
                    this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value -= NumberTable.dnd(1);
                }
            }
            else
            {
                // For the matching equipment the knob goes to the gauge scale's own Minimum, not
                // the NumberTable floor.
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Scales[NumberTable.dcn(1)].Minimum;
            }
            // In coupled mode, with a matching pump type and radio_mod_denso checked, RPO2's knob
            // is set equal to RPO1's. Only Pump1Indicator is refreshed afterwards.
            if ((Form1.datipompa.PumpType == ResourceLookup.GetString(0xce89)) && this.radio_mod_denso.Checked)
            {
                this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
            }
            // The indicator receives the knob value truncated by the int cast.
            this.UpdatePump1Indicator((int) this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// Uses the same three-way scheme as OnRpo1Decrease, upward: snap to the ceiling, step with
        /// a ceiling check, or jump to the scale Maximum. Its equipment and pump type strings come
        /// from different resource keys than those in the decrease handler.
        /// </summary>
        private void OnRpo1Increase(object sender, EventArgs e)
        {
            if (this.LIMITA_0_100)
            {
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = NumberTable.dnd(5);
            }
            else if (Form1.datipompa.PumpEquipment != ResourceLookup.GetString(0xceb5))
            {
                double num = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value + NumberTable.dnd(1);
                double num2 = NumberTable.dnd(5);
                if (num <= num2)
                {
                    this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value += NumberTable.dnd(1);
                }
            }
            else
            {
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Scales[NumberTable.dcn(1)].Maximum;
            }
            if ((Form1.datipompa.PumpType == ResourceLookup.GetString(0xcea2)) && this.radio_mod_denso.Checked)
            {
                this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
            }
            this.UpdatePump1Indicator((int) this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// RPO2 has no equipment branch: it either snaps to the floor under LIMITA_0_100 or steps
        /// down with a floor check.
        /// </summary>
        private void OnRpo2Decrease(object sender, EventArgs e)
        {
            if (this.LIMITA_0_100)
            {
                this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = NumberTable.dnd(2);
            }
            else
            {
                double num = this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value - NumberTable.dnd(1);
                double num2 = NumberTable.dnd(2);
                if (num >= num2)
                {
                    this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value -= NumberTable.dnd(1);
                }
            }
            // In coupled mode the copy runs from RPO2 into RPO1, the reverse of the RPO1 handlers,
            // and Pump1Indicator is not refreshed here.
            if ((Form1.datipompa.PumpType == ResourceLookup.GetString(0xceae)) && this.radio_mod_denso.Checked)
            {
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
            }
            this.UpdatePump2Indicator((int) this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// Upward counterpart of OnRpo2Decrease, with the same coupling into RPO1 and a refresh of
        /// Pump2Indicator only.
        /// </summary>
        private void OnRpo2Increase(object sender, EventArgs e)
        {
            if (this.LIMITA_0_100)
            {
                this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = NumberTable.dnd(5);
            }
            else
            {
                double num = this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value + NumberTable.dnd(1);
                double num2 = NumberTable.dnd(5);
                if (num <= num2)
                {
                    this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value += NumberTable.dnd(1);
                }
            }
            if ((Form1.datipompa.PumpType == ResourceLookup.GetString(0xceaa)) && this.radio_mod_denso.Checked)
            {
                this.gaugerpo1.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value = this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
            }
            this.UpdatePump2Indicator((int) this.gaugerpo2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
        }

        /// <summary>
        /// Each series-type handler casts a NumberTable entry to SeriesChartType and applies it to
        /// the series at the NumberTable index, replacing whatever type was set before.
        /// </summary>
        private void OnChart1SeriesTypeOne(object sender, EventArgs e)
        {
            this.chart1.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(15);
        }

        private void OnChart1SeriesTypeTwo(object sender, EventArgs e)
        {
            this.chart1.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(0x10);
        }

        private void OnChart1SeriesTypeThree(object sender, EventArgs e)
        {
            this.chart1.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(6);
        }

        private void OnChart1SeriesTypeFour(object sender, EventArgs e)
        {
            this.chart1.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(12);
        }

        /// <summary>
        /// The 3D handlers set Enable3D from whether a NumberTable entry is nonzero. The enable
        /// handlers use dcn(2) and the disable handlers use dcn(1), the same pair the constructor
        /// uses for its boolean defaults.
        /// </summary>
        private void OnChart1Enable3D(object sender, EventArgs e)
        {
            this.chart1.ChartAreas[NumberTable.dcn(1)].Area3DStyle.Enable3D = NumberTable.dcn(2) != 0;
        }

        private void OnChart1Disable3D(object sender, EventArgs e)
        {
            this.chart1.ChartAreas[NumberTable.dcn(1)].Area3DStyle.Enable3D = NumberTable.dcn(1) != 0;
        }

        /// <summary>
        /// The same pair of 3D toggles for chart2, affecting only its chart area at the NumberTable
        /// index.
        /// </summary>
        private void OnChart2Enable3D(object sender, EventArgs e)
        {
            this.chart2.ChartAreas[NumberTable.dcn(1)].Area3DStyle.Enable3D = NumberTable.dcn(2) != 0;
        }

        private void OnChart2Disable3D(object sender, EventArgs e)
        {
            this.chart2.ChartAreas[NumberTable.dcn(1)].Area3DStyle.Enable3D = NumberTable.dcn(1) != 0;
        }

        /// <summary>
        /// chart2's series-type handlers reuse three of the entries chart1 uses, but on different
        /// buttons.
        /// </summary>
        private void OnChart2SeriesTypeOne(object sender, EventArgs e)
        {
            this.chart2.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(12);
        }

        private void OnChart2SeriesTypeTwo(object sender, EventArgs e)
        {
            this.chart2.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(6);
        }

        private void OnChart2SeriesTypeThree(object sender, EventArgs e)
        {
            this.chart2.Series[NumberTable.dcn(1)].Type = (Dundas.Charting.WinControl.SeriesChartType) NumberTable.dcn(0x10);
        }
    }
}
