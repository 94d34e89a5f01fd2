/*
 * Builds an instrument panel window: one panel holds Dundas gauges, picture boxes and labels, and
 * the gauges and readout labels are public so other code can write readings into them. Every
 * position, size, font and text comes from NumberTable and ResourceLookup lookups rather than
 * literals. The constructor runs InitializeComponent, then sets the board decimal separator and
 * resets the response-time readout; azzera_gauges applies the same reset to the four flow gauges.
 * Two click handlers run only when Form1.SIMULATORE is set; they copy the nominal flow of the
 * injector test selected on Form1.InjectorTestForm into shared Form1 fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using System.Drawing;
using System.Data;
using System.Globalization;
using Support2;

namespace RAILMASTER
{
    public class Form_Tec101 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox pictureFrameH1;
        private System.Windows.Forms.PictureBox pictureFrameH2;
        private System.Windows.Forms.PictureBox pictureFrameV1;
        private System.Windows.Forms.PictureBox pictureFrameV2;
        private System.Windows.Forms.PictureBox pictureFrameV3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public GaugeContainer gaugetemp_output;
        public GaugeContainer gaugetemp_tank;
        public System.Windows.Forms.Panel panel_strumenti;
        public GaugeContainer gaugeRAIL;
        /// <summary>
        /// picture_fan_on and picture_hot_on are given the same location in InitializeComponent, so
        /// they overlap. Outside code can switch their Visible flags to show one icon or the other.
        /// </summary>
        public System.Windows.Forms.PictureBox picture_fan_on;
        public System.Windows.Forms.PictureBox picture_hot_on;
        private System.Windows.Forms.PictureBox pictureTank;
        private System.Windows.Forms.PictureBox pictureIcon1;
        private System.Windows.Forms.PictureBox pictureIcon2;
        private System.Windows.Forms.PictureBox pictureIcon3;
        private System.Windows.Forms.PictureBox pictureInjector1;
        public GaugeContainer gaugeFLUX_PUMP;
        public GaugeContainer gaugeBACK_INJ;
        private System.Windows.Forms.PictureBox pictureBackflowInj;
        private System.Windows.Forms.Label label7;
        public GaugeContainer gaugeFLUX_INJ;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBackflowPump;
        public GaugeContainer gaugeBACK_PUMP;
        private System.Windows.Forms.PictureBox pictureTemp1;
        private System.Windows.Forms.PictureBox pictureTemp2;
        private System.Windows.Forms.PictureBox pictureFrameH3;
        private System.Windows.Forms.PictureBox pictureFrameH4;
        private System.Windows.Forms.PictureBox pictureFrameH5;
        private System.Windows.Forms.PictureBox pictureFrameV4;
        private System.Windows.Forms.PictureBox pictureFrameH6;
        public GaugeContainer gaugeRPM;
        public GaugeContainer gauge_RESPONSETIME;
        public System.Windows.Forms.Label label_rt;
        private System.Windows.Forms.PictureBox pictureFrameV5;
        private System.Windows.Forms.PictureBox pictureFrameV6;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.PictureBox pictureFrameV7;
        private System.Windows.Forms.PictureBox pictureFrameV8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pictureFrameV9;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.Label label_temp4;
        public System.Windows.Forms.Label label_temp3;
        public System.Windows.Forms.Label label_temp2;
        public System.Windows.Forms.Label label_temp1;
        public System.Windows.Forms.Label label_pump_input_pressure;
        public System.Windows.Forms.Label label_pump_internal_pressure;
        public System.Windows.Forms.Label label_deltat;
        private System.Windows.Forms.PictureBox pictureInjector2;
        private System.Windows.Forms.PictureBox pictureInjector3;
        private System.Windows.Forms.PictureBox pictureInjector4;
        private System.Windows.Forms.PictureBox pictureInjector5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.PictureBox pictureChrono;

        /// <summary>
        /// Only the decimal separator is changed, in the constructor. All other settings keep the
        /// defaults of a new NumberFormatInfo, so callers that pass this object get that separator
        /// and nothing else board-specific.
        /// </summary>
        public NumberFormatInfo BoardDecimalFormat = new NumberFormatInfo();
        public Form_Tec101()
        {
            // This must run first, because gauge_RESPONSETIME and its numeric indicator are
            // created inside InitializeComponent. The two lines below would fail before it.
            InitializeComponent();
            this.BoardDecimalFormat.NumberDecimalSeparator = ResourceLookup.GetString(25781);
            // Each numeric gauge holds the one indicator added in InitializeComponent. It is
            // looked up here by the same key that azzera_gauges uses.
            this.gauge_RESPONSETIME.NumericIndicators[(object)NumberTable.GetInt(1)].OutOfRangeString = ResourceLookup.GetString(25783);
            this.gauge_RESPONSETIME.NumericIndicators[(object)NumberTable.GetInt(1)].Value = NumberTable.GetDouble(26);
        }

        /// <summary>
        /// Handles a click on the injector backflow gauge. In simulator mode it stores the nominal
        /// flow of the current test entry as the simulated backflow.
        /// </summary>
        private void gaugeBACK_INJ_Click(object sender, EventArgs e)
        {
            // Outside simulator mode the click does nothing. The entry is chosen by the injector
            // under test and the test to run, both read from Form1.InjectorTestForm at the moment
            // of the click.
            if (Form1.SIMULATORE)
                Form1.FLUSSO_BACKFLOW_INJ = Form1.datitest[Form1.InjectorTestForm.INIETTORE_DA_TESTARE, Form1.InjectorTestForm.TEST_DA_ESEGUIRE].NominalFlow;
        }

        /// <summary>
        /// Resets only the injector flow, injector backflow, pump flow and pump backflow
        /// indicators. It sets their out-of-range text and value; the rail, temperature, RPM and
        /// response-time gauges keep their last readings.
        /// </summary>
        public void azzera_gauges()
        {
            this.gaugeFLUX_INJ.NumericIndicators[(object)NumberTable.GetInt(1)].OutOfRangeString = ResourceLookup.GetString(25777);
            this.gaugeFLUX_INJ.NumericIndicators[(object)NumberTable.GetInt(1)].Value = NumberTable.GetDouble(26);
            this.gaugeBACK_INJ.NumericIndicators[(object)NumberTable.GetInt(1)].OutOfRangeString = ResourceLookup.GetString(25777);
            this.gaugeBACK_INJ.NumericIndicators[(object)NumberTable.GetInt(1)].Value = NumberTable.GetDouble(26);
            this.gaugeFLUX_PUMP.NumericIndicators[(object)NumberTable.GetInt(1)].OutOfRangeString = ResourceLookup.GetString(25777);
            this.gaugeFLUX_PUMP.NumericIndicators[(object)NumberTable.GetInt(1)].Value = NumberTable.GetDouble(26);
            this.gaugeBACK_PUMP.NumericIndicators[(object)NumberTable.GetInt(1)].OutOfRangeString = ResourceLookup.GetString(25777);
            this.gaugeBACK_PUMP.NumericIndicators[(object)NumberTable.GetInt(1)].Value = NumberTable.GetDouble(26);
        }

        /// <summary>
        /// Same pattern as gaugeBACK_INJ_Click, but the nominal flow goes into
        /// Form1.FLUSSO_INJ_CILINDRO.
        /// </summary>
        private void gaugeFLUX_INJ_Click(object sender, EventArgs e)
        {
            if (Form1.SIMULATORE)
                Form1.FLUSSO_INJ_CILINDRO = Form1.datitest[Form1.InjectorTestForm.INIETTORE_DA_TESTARE, Form1.InjectorTestForm.TEST_DA_ESEGUIRE].NominalFlow;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control and configures it between SuspendLayout/BeginInit and the matching
        /// EndInit/ResumeLayout, so layout and gauge setup are applied once at the end. gaugeRAIL
        /// is the only gauge with a circular dial (two pointers, three ranges, one scale); the
        /// others show only a numeric indicator. Click handlers are wired for gaugeBACK_INJ and
        /// gaugeFLUX_INJ alone.
        /// </summary>
        private void InitializeComponent()
        {
            NumericIndicator numericIndicator1 = new NumericIndicator();
            InputValue inputValue1 = new InputValue();
            NumericIndicator numericIndicator2 = new NumericIndicator();
            InputValue inputValue2 = new InputValue();
            NumericIndicator numericIndicator3 = new NumericIndicator();
            InputValue inputValue3 = new InputValue();
            NumericIndicator numericIndicator4 = new NumericIndicator();
            InputValue inputValue4 = new InputValue();
            NumericIndicator numericIndicator5 = new NumericIndicator();
            InputValue inputValue5 = new InputValue();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Tec101));
            CircularGauge circularGauge1 = new CircularGauge();
            CircularPointer circularPointer1 = new CircularPointer();
            CircularPointer circularPointer2 = new CircularPointer();
            CircularRange circularRange1 = new CircularRange();
            CircularRange circularRange2 = new CircularRange();
            CircularRange circularRange3 = new CircularRange();
            CircularScale circularScale1 = new CircularScale();
            NumericIndicator numericIndicator6 = new NumericIndicator();
            InputValue inputValue6 = new InputValue();
            NumericIndicator numericIndicator7 = new NumericIndicator();
            InputValue inputValue7 = new InputValue();
            NumericIndicator numericIndicator8 = new NumericIndicator();
            InputValue inputValue8 = new InputValue();
            NumericIndicator numericIndicator9 = new NumericIndicator();
            InputValue inputValue9 = new InputValue();
            this.panel_strumenti = new System.Windows.Forms.Panel();
            this.pictureChrono = new System.Windows.Forms.PictureBox();
            this.pictureInjector2 = new System.Windows.Forms.PictureBox();
            this.pictureInjector3 = new System.Windows.Forms.PictureBox();
            this.pictureInjector4 = new System.Windows.Forms.PictureBox();
            this.pictureInjector5 = new System.Windows.Forms.PictureBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.pictureFrameV9 = new System.Windows.Forms.PictureBox();
            this.label_deltat = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label_pump_internal_pressure = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.pictureFrameV8 = new System.Windows.Forms.PictureBox();
            this.label_pump_input_pressure = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureFrameV5 = new System.Windows.Forms.PictureBox();
            this.pictureFrameV6 = new System.Windows.Forms.PictureBox();
            this.label_temp4 = new System.Windows.Forms.Label();
            this.label_temp3 = new System.Windows.Forms.Label();
            this.label_temp2 = new System.Windows.Forms.Label();
            this.label_temp1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.pictureFrameV7 = new System.Windows.Forms.PictureBox();
            this.gauge_RESPONSETIME = new GaugeContainer();
            this.label_rt = new System.Windows.Forms.Label();
            this.pictureFrameH6 = new System.Windows.Forms.PictureBox();
            this.gaugeRPM = new GaugeContainer();
            this.picture_hot_on = new System.Windows.Forms.PictureBox();
            this.picture_fan_on = new System.Windows.Forms.PictureBox();
            this.pictureFrameV4 = new System.Windows.Forms.PictureBox();
            this.pictureFrameH3 = new System.Windows.Forms.PictureBox();
            this.pictureFrameH4 = new System.Windows.Forms.PictureBox();
            this.pictureFrameH5 = new System.Windows.Forms.PictureBox();
            this.pictureTemp2 = new System.Windows.Forms.PictureBox();
            this.pictureTemp1 = new System.Windows.Forms.PictureBox();
            this.pictureFrameV2 = new System.Windows.Forms.PictureBox();
            this.gaugeBACK_INJ = new GaugeContainer();
            this.pictureBackflowInj = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.gaugeFLUX_INJ = new GaugeContainer();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBackflowPump = new System.Windows.Forms.PictureBox();
            this.gaugeFLUX_PUMP = new GaugeContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureInjector1 = new System.Windows.Forms.PictureBox();
            this.pictureIcon2 = new System.Windows.Forms.PictureBox();
            this.pictureIcon3 = new System.Windows.Forms.PictureBox();
            this.pictureIcon1 = new System.Windows.Forms.PictureBox();
            this.pictureTank = new System.Windows.Forms.PictureBox();
            this.pictureFrameV3 = new System.Windows.Forms.PictureBox();
            this.pictureFrameV1 = new System.Windows.Forms.PictureBox();
            this.gaugeRAIL = new GaugeContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gaugetemp_output = new GaugeContainer();
            this.gaugetemp_tank = new GaugeContainer();
            this.pictureFrameH1 = new System.Windows.Forms.PictureBox();
            this.pictureFrameH2 = new System.Windows.Forms.PictureBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.gaugeBACK_PUMP = new GaugeContainer();
            this.panel_strumenti.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureChrono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gauge_RESPONSETIME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeRPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_hot_on)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_fan_on)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemp2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemp1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeBACK_INJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBackflowInj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeFLUX_INJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBackflowPump)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeFLUX_PUMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeRAIL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugetemp_output)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugetemp_tank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeBACK_PUMP)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_strumenti
            // 
            this.panel_strumenti.BackColor = System.Drawing.Color.White;
            this.panel_strumenti.BackgroundImage = Properties.Resources.testata_viola3;
            this.panel_strumenti.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.panel_strumenti.Controls.Add(this.pictureChrono);
            this.panel_strumenti.Controls.Add(this.pictureInjector2);
            this.panel_strumenti.Controls.Add(this.pictureInjector3);
            this.panel_strumenti.Controls.Add(this.pictureInjector4);
            this.panel_strumenti.Controls.Add(this.pictureInjector5);
            this.panel_strumenti.Controls.Add(this.label13);
            this.panel_strumenti.Controls.Add(this.label14);
            this.panel_strumenti.Controls.Add(this.label15);
            this.panel_strumenti.Controls.Add(this.pictureFrameV9);
            this.panel_strumenti.Controls.Add(this.label_deltat);
            this.panel_strumenti.Controls.Add(this.label12);
            this.panel_strumenti.Controls.Add(this.label_pump_internal_pressure);
            this.panel_strumenti.Controls.Add(this.label11);
            this.panel_strumenti.Controls.Add(this.pictureFrameV8);
            this.panel_strumenti.Controls.Add(this.label_pump_input_pressure);
            this.panel_strumenti.Controls.Add(this.label10);
            this.panel_strumenti.Controls.Add(this.pictureFrameV5);
            this.panel_strumenti.Controls.Add(this.pictureFrameV6);
            this.panel_strumenti.Controls.Add(this.label_temp4);
            this.panel_strumenti.Controls.Add(this.label_temp3);
            this.panel_strumenti.Controls.Add(this.label_temp2);
            this.panel_strumenti.Controls.Add(this.label_temp1);
            this.panel_strumenti.Controls.Add(this.label9);
            this.panel_strumenti.Controls.Add(this.pictureFrameV7);
            this.panel_strumenti.Controls.Add(this.gauge_RESPONSETIME);
            this.panel_strumenti.Controls.Add(this.label_rt);
            this.panel_strumenti.Controls.Add(this.pictureFrameH6);
            this.panel_strumenti.Controls.Add(this.gaugeRPM);
            this.panel_strumenti.Controls.Add(this.picture_hot_on);
            this.panel_strumenti.Controls.Add(this.picture_fan_on);
            this.panel_strumenti.Controls.Add(this.pictureFrameV4);
            this.panel_strumenti.Controls.Add(this.pictureFrameH3);
            this.panel_strumenti.Controls.Add(this.pictureFrameH4);
            this.panel_strumenti.Controls.Add(this.pictureFrameH5);
            this.panel_strumenti.Controls.Add(this.pictureTemp2);
            this.panel_strumenti.Controls.Add(this.pictureTemp1);
            this.panel_strumenti.Controls.Add(this.pictureFrameV2);
            this.panel_strumenti.Controls.Add(this.gaugeBACK_INJ);
            this.panel_strumenti.Controls.Add(this.pictureBackflowInj);
            this.panel_strumenti.Controls.Add(this.label7);
            this.panel_strumenti.Controls.Add(this.gaugeFLUX_INJ);
            this.panel_strumenti.Controls.Add(this.label8);
            this.panel_strumenti.Controls.Add(this.pictureBackflowPump);
            this.panel_strumenti.Controls.Add(this.gaugeFLUX_PUMP);
            this.panel_strumenti.Controls.Add(this.label2);
            this.panel_strumenti.Controls.Add(this.label3);
            this.panel_strumenti.Controls.Add(this.pictureInjector1);
            this.panel_strumenti.Controls.Add(this.pictureIcon2);
            this.panel_strumenti.Controls.Add(this.pictureIcon3);
            this.panel_strumenti.Controls.Add(this.pictureIcon1);
            this.panel_strumenti.Controls.Add(this.pictureTank);
            this.panel_strumenti.Controls.Add(this.pictureFrameV3);
            this.panel_strumenti.Controls.Add(this.pictureFrameV1);
            this.panel_strumenti.Controls.Add(this.gaugeRAIL);
            this.panel_strumenti.Controls.Add(this.label6);
            this.panel_strumenti.Controls.Add(this.label1);
            this.panel_strumenti.Controls.Add(this.gaugetemp_output);
            this.panel_strumenti.Controls.Add(this.gaugetemp_tank);
            this.panel_strumenti.Controls.Add(this.pictureFrameH1);
            this.panel_strumenti.Controls.Add(this.pictureFrameH2);
            this.panel_strumenti.Controls.Add(this.label4);
            this.panel_strumenti.Controls.Add(this.label5);
            this.panel_strumenti.Controls.Add(this.gaugeBACK_PUMP);
            this.panel_strumenti.Location = new System.Drawing.Point(NumberTable.GetInt(1), NumberTable.GetInt(1));
            this.panel_strumenti.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.panel_strumenti.Name = ResourceLookup.GetString(25779);
            this.panel_strumenti.Size = new System.Drawing.Size(NumberTable.GetInt(421), NumberTable.GetInt(422));
            this.panel_strumenti.TabIndex = NumberTable.GetInt(51);
            // 
            // pictureChrono
            // 
            this.pictureChrono.BackColor = System.Drawing.Color.Transparent;
            this.pictureChrono.BackgroundImage = Properties.Resources.chrono2;
            this.pictureChrono.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureChrono.Location = new System.Drawing.Point(NumberTable.GetInt(423), NumberTable.GetInt(424));
            this.pictureChrono.Name = ResourceLookup.GetString(25763);
            this.pictureChrono.Size = new System.Drawing.Size(NumberTable.GetInt(52), NumberTable.GetInt(67));
            this.pictureChrono.TabIndex = NumberTable.GetInt(425);
            this.pictureChrono.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureInjector2
            // 
            this.pictureInjector2.BackColor = System.Drawing.Color.Transparent;
            this.pictureInjector2.BackgroundImage = Properties.Resources.vec_injector;
            this.pictureInjector2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureInjector2.Location = new System.Drawing.Point(NumberTable.GetInt(426), NumberTable.GetInt(6));
            this.pictureInjector2.Name = ResourceLookup.GetString(25808);
            this.pictureInjector2.Size = new System.Drawing.Size(NumberTable.GetInt(16), NumberTable.GetInt(27));
            this.pictureInjector2.TabIndex = NumberTable.GetInt(302);
            this.pictureInjector2.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureInjector3
            // 
            this.pictureInjector3.BackColor = System.Drawing.Color.Transparent;
            this.pictureInjector3.BackgroundImage = Properties.Resources.vec_injector;
            this.pictureInjector3.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureInjector3.Location = new System.Drawing.Point(NumberTable.GetInt(427), NumberTable.GetInt(6));
            this.pictureInjector3.Name = ResourceLookup.GetString(25797);
            this.pictureInjector3.Size = new System.Drawing.Size(NumberTable.GetInt(16), NumberTable.GetInt(27));
            this.pictureInjector3.TabIndex = NumberTable.GetInt(284);
            this.pictureInjector3.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureInjector4
            // 
            this.pictureInjector4.BackColor = System.Drawing.Color.Transparent;
            this.pictureInjector4.BackgroundImage = Properties.Resources.vec_injector;
            this.pictureInjector4.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureInjector4.Location = new System.Drawing.Point(NumberTable.GetInt(428), NumberTable.GetInt(6));
            this.pictureInjector4.Name = ResourceLookup.GetString(25802);
            this.pictureInjector4.Size = new System.Drawing.Size(NumberTable.GetInt(16), NumberTable.GetInt(27));
            this.pictureInjector4.TabIndex = NumberTable.GetInt(429);
            this.pictureInjector4.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureInjector5
            // 
            this.pictureInjector5.BackColor = System.Drawing.Color.Transparent;
            this.pictureInjector5.BackgroundImage = Properties.Resources.vec_injector;
            this.pictureInjector5.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureInjector5.Location = new System.Drawing.Point(NumberTable.GetInt(430), NumberTable.GetInt(6));
            this.pictureInjector5.Name = ResourceLookup.GetString(25855);
            this.pictureInjector5.Size = new System.Drawing.Size(NumberTable.GetInt(16), NumberTable.GetInt(27));
            this.pictureInjector5.TabIndex = NumberTable.GetInt(431);
            this.pictureInjector5.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(25), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label13.ForeColor = System.Drawing.Color.Aquamarine;
            this.label13.Location = new System.Drawing.Point(NumberTable.GetInt(432), NumberTable.GetInt(8));
            this.label13.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label13.Name = ResourceLookup.GetString(25880);
            this.label13.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(29));
            this.label13.TabIndex = NumberTable.GetInt(433);
            this.label13.Text = ResourceLookup.GetString(25863);
            this.label13.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(25), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label14.ForeColor = System.Drawing.Color.Aquamarine;
            this.label14.Location = new System.Drawing.Point(NumberTable.GetInt(434), NumberTable.GetInt(8));
            this.label14.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label14.Name = ResourceLookup.GetString(25857);
            this.label14.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(29));
            this.label14.TabIndex = NumberTable.GetInt(435);
            this.label14.Text = ResourceLookup.GetString(25864);
            this.label14.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label15
            // 
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(25), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label15.ForeColor = System.Drawing.Color.Aquamarine;
            this.label15.Location = new System.Drawing.Point(NumberTable.GetInt(436), NumberTable.GetInt(8));
            this.label15.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label15.Name = ResourceLookup.GetString(25866);
            this.label15.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(29));
            this.label15.TabIndex = NumberTable.GetInt(437);
            this.label15.Text = ResourceLookup.GetString(25905);
            this.label15.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // pictureFrameV9
            // 
            this.pictureFrameV9.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV9.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV9.Location = new System.Drawing.Point(NumberTable.GetInt(243), NumberTable.GetInt(8));
            this.pictureFrameV9.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV9.Name = ResourceLookup.GetString(25907);
            this.pictureFrameV9.Size = new System.Drawing.Size(NumberTable.GetInt(7), NumberTable.GetInt(25));
            this.pictureFrameV9.TabIndex = NumberTable.GetInt(291);
            this.pictureFrameV9.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label_deltat
            // 
            this.label_deltat.BackColor = System.Drawing.Color.Transparent;
            this.label_deltat.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_deltat.ForeColor = System.Drawing.Color.White;
            this.label_deltat.Location = new System.Drawing.Point(NumberTable.GetInt(408), NumberTable.GetInt(6));
            this.label_deltat.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_deltat.Name = ResourceLookup.GetString(25888);
            this.label_deltat.Size = new System.Drawing.Size(NumberTable.GetInt(63), NumberTable.GetInt(25));
            this.label_deltat.TabIndex = NumberTable.GetInt(438);
            this.label_deltat.Text = ResourceLookup.GetString(25941);
            this.label_deltat.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(41), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label12.ForeColor = System.Drawing.Color.Aquamarine;
            this.label12.Location = new System.Drawing.Point(NumberTable.GetInt(241), NumberTable.GetInt(6));
            this.label12.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label12.Name = ResourceLookup.GetString(25948);
            this.label12.Size = new System.Drawing.Size(NumberTable.GetInt(29), NumberTable.GetInt(29));
            this.label12.TabIndex = NumberTable.GetInt(439);
            this.label12.Text = ResourceLookup.GetString(25924);
            this.label12.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label_pump_internal_pressure
            // 
            this.label_pump_internal_pressure.BackColor = System.Drawing.Color.Transparent;
            this.label_pump_internal_pressure.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_pump_internal_pressure.ForeColor = System.Drawing.Color.White;
            this.label_pump_internal_pressure.Location = new System.Drawing.Point(NumberTable.GetInt(440), NumberTable.GetInt(6));
            this.label_pump_internal_pressure.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_pump_internal_pressure.Name = ResourceLookup.GetString(25921);
            this.label_pump_internal_pressure.Size = new System.Drawing.Size(NumberTable.GetInt(24), NumberTable.GetInt(25));
            this.label_pump_internal_pressure.TabIndex = NumberTable.GetInt(441);
            this.label_pump_internal_pressure.Text = ResourceLookup.GetString(25941);
            this.label_pump_internal_pressure.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(41), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label11.ForeColor = System.Drawing.Color.Aquamarine;
            this.label11.Location = new System.Drawing.Point(NumberTable.GetInt(167), NumberTable.GetInt(6));
            this.label11.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label11.Name = ResourceLookup.GetString(25958);
            this.label11.Size = new System.Drawing.Size(NumberTable.GetInt(26), NumberTable.GetInt(29));
            this.label11.TabIndex = NumberTable.GetInt(279);
            this.label11.Text = ResourceLookup.GetString(25966);
            this.label11.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // pictureFrameV8
            // 
            this.pictureFrameV8.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV8.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV8.Location = new System.Drawing.Point(NumberTable.GetInt(260), NumberTable.GetInt(8));
            this.pictureFrameV8.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV8.Name = ResourceLookup.GetString(26012);
            this.pictureFrameV8.Size = new System.Drawing.Size(NumberTable.GetInt(7), NumberTable.GetInt(25));
            this.pictureFrameV8.TabIndex = NumberTable.GetInt(442);
            this.pictureFrameV8.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label_pump_input_pressure
            // 
            this.label_pump_input_pressure.BackColor = System.Drawing.Color.Transparent;
            this.label_pump_input_pressure.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_pump_input_pressure.ForeColor = System.Drawing.Color.White;
            this.label_pump_input_pressure.Location = new System.Drawing.Point(NumberTable.GetInt(50), NumberTable.GetInt(6));
            this.label_pump_input_pressure.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_pump_input_pressure.Name = ResourceLookup.GetString(25985);
            this.label_pump_input_pressure.Size = new System.Drawing.Size(NumberTable.GetInt(103), NumberTable.GetInt(25));
            this.label_pump_input_pressure.TabIndex = NumberTable.GetInt(443);
            this.label_pump_input_pressure.Text = ResourceLookup.GetString(26043);
            this.label_pump_input_pressure.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(41), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label10.ForeColor = System.Drawing.Color.Aquamarine;
            this.label10.Location = new System.Drawing.Point(NumberTable.GetInt(1), NumberTable.GetInt(6));
            this.label10.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label10.Name = ResourceLookup.GetString(26029);
            this.label10.Size = new System.Drawing.Size(NumberTable.GetInt(91), NumberTable.GetInt(29));
            this.label10.TabIndex = NumberTable.GetInt(444);
            this.label10.Text = ResourceLookup.GetString(26069);
            this.label10.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // pictureFrameV5
            // 
            this.pictureFrameV5.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV5.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV5.Location = new System.Drawing.Point(NumberTable.GetInt(445), NumberTable.GetInt(6));
            this.pictureFrameV5.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV5.Name = ResourceLookup.GetString(26052);
            this.pictureFrameV5.Size = new System.Drawing.Size(NumberTable.GetInt(7), NumberTable.GetInt(31));
            this.pictureFrameV5.TabIndex = NumberTable.GetInt(446);
            this.pictureFrameV5.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameV6
            // 
            this.pictureFrameV6.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV6.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV6.Location = new System.Drawing.Point(NumberTable.GetInt(447), NumberTable.GetInt(4));
            this.pictureFrameV6.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV6.Name = ResourceLookup.GetString(26057);
            this.pictureFrameV6.Size = new System.Drawing.Size(NumberTable.GetInt(7), NumberTable.GetInt(31));
            this.pictureFrameV6.TabIndex = NumberTable.GetInt(448);
            this.pictureFrameV6.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label_temp4
            // 
            this.label_temp4.BackColor = System.Drawing.Color.Transparent;
            this.label_temp4.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_temp4.ForeColor = System.Drawing.Color.White;
            this.label_temp4.Location = new System.Drawing.Point(NumberTable.GetInt(449), NumberTable.GetInt(6));
            this.label_temp4.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_temp4.Name = ResourceLookup.GetString(26109);
            this.label_temp4.Size = new System.Drawing.Size(NumberTable.GetInt(58), NumberTable.GetInt(25));
            this.label_temp4.TabIndex = NumberTable.GetInt(450);
            this.label_temp4.Text = ResourceLookup.GetString(26081);
            this.label_temp4.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(5);
            // 
            // label_temp3
            // 
            this.label_temp3.BackColor = System.Drawing.Color.Transparent;
            this.label_temp3.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_temp3.ForeColor = System.Drawing.Color.White;
            this.label_temp3.Location = new System.Drawing.Point(NumberTable.GetInt(451), NumberTable.GetInt(6));
            this.label_temp3.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_temp3.Name = ResourceLookup.GetString(26090);
            this.label_temp3.Size = new System.Drawing.Size(NumberTable.GetInt(58), NumberTable.GetInt(25));
            this.label_temp3.TabIndex = NumberTable.GetInt(452);
            this.label_temp3.Text = ResourceLookup.GetString(26081);
            this.label_temp3.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(5);
            // 
            // label_temp2
            // 
            this.label_temp2.BackColor = System.Drawing.Color.Transparent;
            this.label_temp2.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_temp2.ForeColor = System.Drawing.Color.White;
            this.label_temp2.Location = new System.Drawing.Point(NumberTable.GetInt(453), NumberTable.GetInt(6));
            this.label_temp2.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_temp2.Name = ResourceLookup.GetString(27166);
            this.label_temp2.Size = new System.Drawing.Size(NumberTable.GetInt(58), NumberTable.GetInt(25));
            this.label_temp2.TabIndex = NumberTable.GetInt(454);
            this.label_temp2.Text = ResourceLookup.GetString(26081);
            this.label_temp2.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(5);
            // 
            // label_temp1
            // 
            this.label_temp1.BackColor = System.Drawing.Color.Transparent;
            this.label_temp1.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(28), (System.Drawing.FontStyle)NumberTable.GetInt(1), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_temp1.ForeColor = System.Drawing.Color.White;
            this.label_temp1.Location = new System.Drawing.Point(NumberTable.GetInt(361), NumberTable.GetInt(6));
            this.label_temp1.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_temp1.Name = ResourceLookup.GetString(27138);
            this.label_temp1.Size = new System.Drawing.Size(NumberTable.GetInt(58), NumberTable.GetInt(25));
            this.label_temp1.TabIndex = NumberTable.GetInt(455);
            this.label_temp1.Text = ResourceLookup.GetString(26081);
            this.label_temp1.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(5);
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(25), (System.Drawing.FontStyle)NumberTable.GetInt(2), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label9.ForeColor = System.Drawing.Color.Aquamarine;
            this.label9.Location = new System.Drawing.Point(NumberTable.GetInt(456), NumberTable.GetInt(8));
            this.label9.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label9.Name = ResourceLookup.GetString(27190);
            this.label9.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(29));
            this.label9.TabIndex = NumberTable.GetInt(457);
            this.label9.Text = ResourceLookup.GetString(27198);
            this.label9.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(18);
            // 
            // pictureFrameV7
            // 
            this.pictureFrameV7.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV7.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV7.Location = new System.Drawing.Point(NumberTable.GetInt(458), NumberTable.GetInt(6));
            this.pictureFrameV7.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV7.Name = ResourceLookup.GetString(27192);
            this.pictureFrameV7.Size = new System.Drawing.Size(NumberTable.GetInt(7), NumberTable.GetInt(31));
            this.pictureFrameV7.TabIndex = NumberTable.GetInt(459);
            this.pictureFrameV7.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // gauge_RESPONSETIME
            // 
            this.gauge_RESPONSETIME.BackColor = System.Drawing.Color.Transparent;
            this.gauge_RESPONSETIME.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gauge_RESPONSETIME.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gauge_RESPONSETIME.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gauge_RESPONSETIME.Location = new System.Drawing.Point(NumberTable.GetInt(460), NumberTable.GetInt(424));
            this.gauge_RESPONSETIME.Name = ResourceLookup.GetString(27181);
            numericIndicator1.BackColor = System.Drawing.Color.Transparent;
            numericIndicator1.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator1.BorderColor = System.Drawing.Color.Black;
            numericIndicator1.BorderWidth = NumberTable.GetInt(1);
            numericIndicator1.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator1.Decimals = NumberTable.GetInt(1);
            numericIndicator1.DigitColor = System.Drawing.Color.White;
            numericIndicator1.Digits = NumberTable.GetInt(7);
            numericIndicator1.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator1.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator1.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator1.Location.X = NumberTable.GetFloat(8);
            numericIndicator1.Location.Y = NumberTable.GetFloat(8);
            numericIndicator1.Name = ResourceLookup.GetString(27224);
            numericIndicator1.Parent = "";
            numericIndicator1.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator1.ShowLeadingZeros = NumberTable.GetInt(1) != 0;
            numericIndicator1.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator1.Size.Height = NumberTable.GetFloat(40);
            numericIndicator1.Size.Width = NumberTable.GetFloat(40);
            this.gauge_RESPONSETIME.NumericIndicators.Add(numericIndicator1);
            this.gauge_RESPONSETIME.Size = new System.Drawing.Size(NumberTable.GetInt(461), NumberTable.GetInt(65));
            this.gauge_RESPONSETIME.TabIndex = NumberTable.GetInt(224);
            inputValue1.Name = ResourceLookup.GetString(27203);
            this.gauge_RESPONSETIME.Values.Add(inputValue1);
            // 
            // label_rt
            // 
            this.label_rt.BackColor = System.Drawing.Color.White;
            this.label_rt.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_rt.ForeColor = System.Drawing.Color.Black;
            this.label_rt.Location = new System.Drawing.Point(NumberTable.GetInt(462), NumberTable.GetInt(45));
            this.label_rt.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label_rt.Name = ResourceLookup.GetString(27261);
            this.label_rt.Size = new System.Drawing.Size(NumberTable.GetInt(300), NumberTable.GetInt(23));
            this.label_rt.TabIndex = NumberTable.GetInt(344);
            this.label_rt.Text = ResourceLookup.GetString(27238);
            this.label_rt.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // pictureFrameH6
            // 
            this.pictureFrameH6.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH6.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH6.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH6.Location = new System.Drawing.Point(NumberTable.GetInt(1), NumberTable.GetInt(30));
            this.pictureFrameH6.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH6.Name = ResourceLookup.GetString(27280);
            this.pictureFrameH6.Size = new System.Drawing.Size(NumberTable.GetInt(303), NumberTable.GetInt(8));
            this.pictureFrameH6.TabIndex = NumberTable.GetInt(201);
            this.pictureFrameH6.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // gaugeRPM
            // 
            this.gaugeRPM.BackColor = System.Drawing.Color.Transparent;
            this.gaugeRPM.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeRPM.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeRPM.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeRPM.Location = new System.Drawing.Point(NumberTable.GetInt(55), NumberTable.GetInt(79));
            this.gaugeRPM.Name = ResourceLookup.GetString(27268);
            numericIndicator2.BackColor = System.Drawing.Color.Transparent;
            numericIndicator2.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator2.BorderColor = System.Drawing.Color.Black;
            numericIndicator2.BorderWidth = NumberTable.GetInt(1);
            numericIndicator2.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator2.Decimals = NumberTable.GetInt(1);
            numericIndicator2.DigitColor = System.Drawing.Color.White;
            numericIndicator2.Digits = NumberTable.GetInt(7);
            numericIndicator2.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator2.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator2.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator2.Location.X = NumberTable.GetFloat(8);
            numericIndicator2.Location.Y = NumberTable.GetFloat(8);
            numericIndicator2.Name = ResourceLookup.GetString(27224);
            numericIndicator2.Parent = "";
            numericIndicator2.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator2.ShowLeadingZeros = NumberTable.GetInt(1) != 0;
            numericIndicator2.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator2.Size.Height = NumberTable.GetFloat(40);
            numericIndicator2.Size.Width = NumberTable.GetFloat(40);
            this.gaugeRPM.NumericIndicators.Add(numericIndicator2);
            this.gaugeRPM.Size = new System.Drawing.Size(NumberTable.GetInt(173), NumberTable.GetInt(73));
            this.gaugeRPM.TabIndex = NumberTable.GetInt(231);
            inputValue2.Name = ResourceLookup.GetString(27203);
            this.gaugeRPM.Values.Add(inputValue2);
            // 
            // picture_hot_on
            // 
            this.picture_hot_on.BackColor = System.Drawing.Color.Transparent;
            this.picture_hot_on.BackgroundImage = Properties.Resources.up;
            this.picture_hot_on.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.picture_hot_on.Location = new System.Drawing.Point(NumberTable.GetInt(463), NumberTable.GetInt(94));
            this.picture_hot_on.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.picture_hot_on.Name = ResourceLookup.GetString(27277);
            this.picture_hot_on.Size = new System.Drawing.Size(NumberTable.GetInt(33), NumberTable.GetInt(32));
            this.picture_hot_on.TabIndex = NumberTable.GetInt(313);
            this.picture_hot_on.TabStop = NumberTable.GetInt(1) != 0;
            this.picture_hot_on.Visible = NumberTable.GetInt(1) != 0;
            // 
            // picture_fan_on
            // 
            this.picture_fan_on.BackColor = System.Drawing.Color.Transparent;
            this.picture_fan_on.BackgroundImage = Properties.Resources.down;
            this.picture_fan_on.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.picture_fan_on.Location = new System.Drawing.Point(NumberTable.GetInt(463), NumberTable.GetInt(94));
            this.picture_fan_on.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.picture_fan_on.Name = ResourceLookup.GetString(27324);
            this.picture_fan_on.Size = new System.Drawing.Size(NumberTable.GetInt(33), NumberTable.GetInt(32));
            this.picture_fan_on.TabIndex = NumberTable.GetInt(309);
            this.picture_fan_on.TabStop = NumberTable.GetInt(1) != 0;
            this.picture_fan_on.Visible = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameV4
            // 
            this.pictureFrameV4.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV4.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV4.Location = new System.Drawing.Point(NumberTable.GetInt(287), NumberTable.GetInt(32));
            this.pictureFrameV4.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV4.Name = ResourceLookup.GetString(27299);
            this.pictureFrameV4.Size = new System.Drawing.Size(NumberTable.GetInt(8), NumberTable.GetInt(260));
            this.pictureFrameV4.TabIndex = NumberTable.GetInt(233);
            this.pictureFrameV4.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameH3
            // 
            this.pictureFrameH3.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH3.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH3.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH3.Location = new System.Drawing.Point(NumberTable.GetInt(462), NumberTable.GetInt(30));
            this.pictureFrameH3.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH3.Name = ResourceLookup.GetString(27344);
            this.pictureFrameH3.Size = new System.Drawing.Size(NumberTable.GetInt(464), NumberTable.GetInt(8));
            this.pictureFrameH3.TabIndex = NumberTable.GetInt(235);
            this.pictureFrameH3.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameH4
            // 
            this.pictureFrameH4.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH4.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH4.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH4.Location = new System.Drawing.Point(NumberTable.GetInt(465), NumberTable.GetInt(30));
            this.pictureFrameH4.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH4.Name = ResourceLookup.GetString(27333);
            this.pictureFrameH4.Size = new System.Drawing.Size(NumberTable.GetInt(329), NumberTable.GetInt(8));
            this.pictureFrameH4.TabIndex = NumberTable.GetInt(196);
            this.pictureFrameH4.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameH5
            // 
            this.pictureFrameH5.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH5.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH5.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH5.Location = new System.Drawing.Point(NumberTable.GetInt(466), NumberTable.GetInt(30));
            this.pictureFrameH5.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH5.Name = ResourceLookup.GetString(27338);
            this.pictureFrameH5.Size = new System.Drawing.Size(NumberTable.GetInt(303), NumberTable.GetInt(8));
            this.pictureFrameH5.TabIndex = NumberTable.GetInt(238);
            this.pictureFrameH5.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureTemp2
            // 
            this.pictureTemp2.BackColor = System.Drawing.Color.Transparent;
            this.pictureTemp2.BackgroundImage = Properties.Resources.vec_temp;
            this.pictureTemp2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureTemp2.Location = new System.Drawing.Point(NumberTable.GetInt(467), NumberTable.GetInt(94));
            this.pictureTemp2.Name = ResourceLookup.GetString(27391);
            this.pictureTemp2.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(37));
            this.pictureTemp2.TabIndex = NumberTable.GetInt(468);
            this.pictureTemp2.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureTemp1
            // 
            this.pictureTemp1.BackColor = System.Drawing.Color.Transparent;
            this.pictureTemp1.BackgroundImage = Properties.Resources.vec_temp;
            this.pictureTemp1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureTemp1.Location = new System.Drawing.Point(NumberTable.GetInt(59), NumberTable.GetInt(469));
            this.pictureTemp1.Name = ResourceLookup.GetString(27372);
            this.pictureTemp1.Size = new System.Drawing.Size(NumberTable.GetInt(18), NumberTable.GetInt(37));
            this.pictureTemp1.TabIndex = NumberTable.GetInt(470);
            this.pictureTemp1.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameV2
            // 
            this.pictureFrameV2.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV2.Location = new System.Drawing.Point(NumberTable.GetInt(471), NumberTable.GetInt(32));
            this.pictureFrameV2.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV2.Name = ResourceLookup.GetString(27409);
            this.pictureFrameV2.Size = new System.Drawing.Size(NumberTable.GetInt(8), NumberTable.GetInt(262));
            this.pictureFrameV2.TabIndex = NumberTable.GetInt(352);
            this.pictureFrameV2.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // gaugeBACK_INJ
            // 
            this.gaugeBACK_INJ.BackColor = System.Drawing.Color.Transparent;
            this.gaugeBACK_INJ.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeBACK_INJ.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeBACK_INJ.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeBACK_INJ.Location = new System.Drawing.Point(NumberTable.GetInt(472), NumberTable.GetInt(424));
            this.gaugeBACK_INJ.Name = ResourceLookup.GetString(27398);
            numericIndicator3.BackColor = System.Drawing.Color.Transparent;
            numericIndicator3.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator3.BorderColor = System.Drawing.Color.Black;
            numericIndicator3.BorderWidth = NumberTable.GetInt(1);
            numericIndicator3.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator3.DigitColor = System.Drawing.Color.White;
            numericIndicator3.Digits = NumberTable.GetInt(7);
            numericIndicator3.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator3.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator3.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator3.Location.X = NumberTable.GetFloat(8);
            numericIndicator3.Location.Y = NumberTable.GetFloat(8);
            numericIndicator3.Name = ResourceLookup.GetString(27224);
            numericIndicator3.Parent = "";
            numericIndicator3.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator3.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator3.Size.Height = NumberTable.GetFloat(40);
            numericIndicator3.Size.Width = NumberTable.GetFloat(40);
            this.gaugeBACK_INJ.NumericIndicators.Add(numericIndicator3);
            this.gaugeBACK_INJ.Size = new System.Drawing.Size(NumberTable.GetInt(173), NumberTable.GetInt(73));
            this.gaugeBACK_INJ.TabIndex = NumberTable.GetInt(160);
            inputValue3.Name = ResourceLookup.GetString(27203);
            this.gaugeBACK_INJ.Values.Add(inputValue3);
            this.gaugeBACK_INJ.Click += new System.EventHandler(this.gaugeBACK_INJ_Click);
            // 
            // pictureBackflowInj
            // 
            this.pictureBackflowInj.BackColor = System.Drawing.Color.Transparent;
            this.pictureBackflowInj.BackgroundImage = Properties.Resources.backflow_inj;
            this.pictureBackflowInj.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureBackflowInj.Location = new System.Drawing.Point(NumberTable.GetInt(473), NumberTable.GetInt(474));
            this.pictureBackflowInj.Name = ResourceLookup.GetString(27444);
            this.pictureBackflowInj.Size = new System.Drawing.Size(NumberTable.GetInt(52), NumberTable.GetInt(67));
            this.pictureBackflowInj.TabIndex = NumberTable.GetInt(475);
            this.pictureBackflowInj.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(NumberTable.GetInt(476), NumberTable.GetInt(45));
            this.label7.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label7.Name = ResourceLookup.GetString(27449);
            this.label7.Size = new System.Drawing.Size(NumberTable.GetInt(464), NumberTable.GetInt(23));
            this.label7.TabIndex = NumberTable.GetInt(477);
            this.label7.Text = ResourceLookup.GetString(27424);
            this.label7.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // gaugeFLUX_INJ
            // 
            this.gaugeFLUX_INJ.BackColor = System.Drawing.Color.Transparent;
            this.gaugeFLUX_INJ.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeFLUX_INJ.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeFLUX_INJ.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeFLUX_INJ.Location = new System.Drawing.Point(NumberTable.GetInt(472), NumberTable.GetInt(43));
            this.gaugeFLUX_INJ.Name = ResourceLookup.GetString(27486);
            numericIndicator4.BackColor = System.Drawing.Color.Transparent;
            numericIndicator4.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator4.BorderColor = System.Drawing.Color.Black;
            numericIndicator4.BorderWidth = NumberTable.GetInt(1);
            numericIndicator4.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator4.DigitColor = System.Drawing.Color.White;
            numericIndicator4.Digits = NumberTable.GetInt(7);
            numericIndicator4.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator4.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator4.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator4.Location.X = NumberTable.GetFloat(8);
            numericIndicator4.Location.Y = NumberTable.GetFloat(8);
            numericIndicator4.Name = ResourceLookup.GetString(27224);
            numericIndicator4.Parent = "";
            numericIndicator4.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator4.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator4.Size.Height = NumberTable.GetFloat(40);
            numericIndicator4.Size.Width = NumberTable.GetFloat(40);
            this.gaugeFLUX_INJ.NumericIndicators.Add(numericIndicator4);
            this.gaugeFLUX_INJ.Size = new System.Drawing.Size(NumberTable.GetInt(173), NumberTable.GetInt(73));
            this.gaugeFLUX_INJ.TabIndex = NumberTable.GetInt(347);
            inputValue4.Name = ResourceLookup.GetString(27203);
            this.gaugeFLUX_INJ.Values.Add(inputValue4);
            this.gaugeFLUX_INJ.Click += new System.EventHandler(this.gaugeFLUX_INJ_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(NumberTable.GetInt(478), NumberTable.GetInt(45));
            this.label8.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label8.Name = ResourceLookup.GetString(27468);
            this.label8.Size = new System.Drawing.Size(NumberTable.GetInt(137), NumberTable.GetInt(23));
            this.label8.TabIndex = NumberTable.GetInt(132);
            this.label8.Text = ResourceLookup.GetString(27467);
            this.label8.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // pictureBackflowPump
            // 
            this.pictureBackflowPump.BackColor = System.Drawing.Color.Transparent;
            this.pictureBackflowPump.BackgroundImage = Properties.Resources.backflow_pump;
            this.pictureBackflowPump.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureBackflowPump.Location = new System.Drawing.Point(NumberTable.GetInt(478), NumberTable.GetInt(474));
            this.pictureBackflowPump.Name = ResourceLookup.GetString(27489);
            this.pictureBackflowPump.Size = new System.Drawing.Size(NumberTable.GetInt(61), NumberTable.GetInt(67));
            this.pictureBackflowPump.TabIndex = NumberTable.GetInt(479);
            this.pictureBackflowPump.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // gaugeFLUX_PUMP
            // 
            this.gaugeFLUX_PUMP.BackColor = System.Drawing.Color.Transparent;
            this.gaugeFLUX_PUMP.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeFLUX_PUMP.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeFLUX_PUMP.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeFLUX_PUMP.Location = new System.Drawing.Point(NumberTable.GetInt(480), NumberTable.GetInt(43));
            this.gaugeFLUX_PUMP.Name = ResourceLookup.GetString(27541);
            numericIndicator5.BackColor = System.Drawing.Color.Transparent;
            numericIndicator5.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator5.BorderColor = System.Drawing.Color.Black;
            numericIndicator5.BorderWidth = NumberTable.GetInt(1);
            numericIndicator5.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator5.Decimals = NumberTable.GetInt(6);
            numericIndicator5.DigitColor = System.Drawing.Color.White;
            numericIndicator5.Digits = NumberTable.GetInt(7);
            numericIndicator5.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator5.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator5.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator5.Location.X = NumberTable.GetFloat(8);
            numericIndicator5.Location.Y = NumberTable.GetFloat(8);
            numericIndicator5.Name = ResourceLookup.GetString(27224);
            numericIndicator5.Parent = "";
            numericIndicator5.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator5.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator5.Size.Height = NumberTable.GetFloat(40);
            numericIndicator5.Size.Width = NumberTable.GetFloat(40);
            this.gaugeFLUX_PUMP.NumericIndicators.Add(numericIndicator5);
            this.gaugeFLUX_PUMP.Size = new System.Drawing.Size(NumberTable.GetInt(173), NumberTable.GetInt(73));
            this.gaugeFLUX_PUMP.TabIndex = NumberTable.GetInt(481);
            inputValue5.Name = ResourceLookup.GetString(27203);
            this.gaugeFLUX_PUMP.Values.Add(inputValue5);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(NumberTable.GetInt(476), NumberTable.GetInt(3));
            this.label2.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label2.Name = ResourceLookup.GetString(27524);
            this.label2.Size = new System.Drawing.Size(NumberTable.GetInt(464), NumberTable.GetInt(23));
            this.label2.TabIndex = NumberTable.GetInt(482);
            this.label2.Text = ResourceLookup.GetString(27532);
            this.label2.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.White;
            this.label3.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(NumberTable.GetInt(478), NumberTable.GetInt(32));
            this.label3.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label3.Name = ResourceLookup.GetString(27582);
            this.label3.Size = new System.Drawing.Size(NumberTable.GetInt(137), NumberTable.GetInt(23));
            this.label3.TabIndex = NumberTable.GetInt(151);
            this.label3.Text = ResourceLookup.GetString(27558);
            this.label3.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // pictureInjector1
            // 
            this.pictureInjector1.BackColor = System.Drawing.Color.Transparent;
            this.pictureInjector1.BackgroundImage = Properties.Resources.vec_injector;
            this.pictureInjector1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureInjector1.Location = new System.Drawing.Point(NumberTable.GetInt(360), NumberTable.GetInt(58));
            this.pictureInjector1.Name = ResourceLookup.GetString(27563);
            this.pictureInjector1.Size = new System.Drawing.Size(NumberTable.GetInt(23), NumberTable.GetInt(59));
            this.pictureInjector1.TabIndex = NumberTable.GetInt(483);
            this.pictureInjector1.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureIcon2
            // 
            this.pictureIcon2.BackColor = System.Drawing.Color.Transparent;
            this.pictureIcon2.BackgroundImage = (System.Drawing.Image)resources.GetObject(ResourceLookup.GetString(27615));
            this.pictureIcon2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureIcon2.Location = new System.Drawing.Point(NumberTable.GetInt(6), NumberTable.GetInt(376));
            this.pictureIcon2.Name = ResourceLookup.GetString(27635);
            this.pictureIcon2.Size = new System.Drawing.Size(NumberTable.GetInt(49), NumberTable.GetInt(42));
            this.pictureIcon2.TabIndex = NumberTable.GetInt(308);
            this.pictureIcon2.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureIcon3
            // 
            this.pictureIcon3.BackColor = System.Drawing.Color.Transparent;
            this.pictureIcon3.BackgroundImage = (System.Drawing.Image)resources.GetObject(ResourceLookup.GetString(27623));
            this.pictureIcon3.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureIcon3.Location = new System.Drawing.Point(NumberTable.GetInt(1), NumberTable.GetInt(96));
            this.pictureIcon3.Name = ResourceLookup.GetString(26651);
            this.pictureIcon3.Size = new System.Drawing.Size(NumberTable.GetInt(49), NumberTable.GetInt(42));
            this.pictureIcon3.TabIndex = NumberTable.GetInt(155);
            this.pictureIcon3.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureIcon1
            // 
            this.pictureIcon1.BackColor = System.Drawing.Color.Transparent;
            this.pictureIcon1.BackgroundImage = (System.Drawing.Image)resources.GetObject(ResourceLookup.GetString(26639));
            this.pictureIcon1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureIcon1.Location = new System.Drawing.Point(NumberTable.GetInt(484), NumberTable.GetInt(94));
            this.pictureIcon1.Name = ResourceLookup.GetString(26659);
            this.pictureIcon1.Size = new System.Drawing.Size(NumberTable.GetInt(49), NumberTable.GetInt(42));
            this.pictureIcon1.TabIndex = NumberTable.GetInt(164);
            this.pictureIcon1.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureTank
            // 
            this.pictureTank.BackColor = System.Drawing.Color.Transparent;
            this.pictureTank.BackgroundImage = Properties.Resources.serbatoio_yellow;
            this.pictureTank.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureTank.Location = new System.Drawing.Point(NumberTable.GetInt(462), NumberTable.GetInt(84));
            this.pictureTank.Name = ResourceLookup.GetString(26711);
            this.pictureTank.Size = new System.Drawing.Size(NumberTable.GetInt(49), NumberTable.GetInt(32));
            this.pictureTank.TabIndex = NumberTable.GetInt(485);
            this.pictureTank.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameV3
            // 
            this.pictureFrameV3.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV3.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV3.Location = new System.Drawing.Point(NumberTable.GetInt(486), NumberTable.GetInt(42));
            this.pictureFrameV3.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV3.Name = ResourceLookup.GetString(26715);
            this.pictureFrameV3.Size = new System.Drawing.Size(NumberTable.GetInt(8), NumberTable.GetInt(260));
            this.pictureFrameV3.TabIndex = NumberTable.GetInt(487);
            this.pictureFrameV3.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameV1
            // 
            this.pictureFrameV1.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            this.pictureFrameV1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameV1.Location = new System.Drawing.Point(NumberTable.GetInt(488), NumberTable.GetInt(32));
            this.pictureFrameV1.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameV1.Name = ResourceLookup.GetString(26696);
            this.pictureFrameV1.Size = new System.Drawing.Size(NumberTable.GetInt(8), NumberTable.GetInt(262));
            this.pictureFrameV1.TabIndex = NumberTable.GetInt(489);
            this.pictureFrameV1.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // gaugeRAIL
            // 
            this.gaugeRAIL.AutoLayout = NumberTable.GetInt(1) != 0;
            this.gaugeRAIL.BackColor = System.Drawing.Color.Transparent;
            this.gaugeRAIL.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeRAIL.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeRAIL.BackFrame.FrameWidth = NumberTable.GetFloat(8);
            circularGauge1.BackFrame.BackColor = System.Drawing.Color.Transparent;
            circularGauge1.BackFrame.BackGradientEndColor = System.Drawing.Color.Transparent;
            circularGauge1.BackFrame.BackGradientType = (GradientType)NumberTable.GetInt(1);
            circularGauge1.BackFrame.FrameColor = System.Drawing.Color.Transparent;
            circularGauge1.BackFrame.FrameGradientEndColor = System.Drawing.Color.Black;
            circularGauge1.BackFrame.FrameGradientType = (GradientType)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameWidth = NumberTable.GetFloat(8);
            circularGauge1.Location.X = NumberTable.GetFloat(8);
            circularGauge1.Location.Y = NumberTable.GetFloat(42);
            circularGauge1.Name = ResourceLookup.GetString(27203);
            circularGauge1.PivotPoint.X = NumberTable.GetFloat(43);
            circularGauge1.PivotPoint.Y = NumberTable.GetFloat(44);
            circularPointer1.CapWidth = NumberTable.GetFloat(45);
            circularPointer1.Name = ResourceLookup.GetString(27203);
            circularPointer1.NeedleStyle = (NeedleStyle)NumberTable.GetInt(6);
            circularPointer1.Width = NumberTable.GetFloat(37);
            circularPointer2.DistanceFromScale = NumberTable.GetFloat(46);
            circularPointer2.FillGradientEndColor = System.Drawing.Color.Lime;
            circularPointer2.MarkerStyle = (MarkerStyle)NumberTable.GetInt(4);
            circularPointer2.Name = ResourceLookup.GetString(26749);
            circularPointer2.Placement = (Placement)NumberTable.GetInt(2);
            circularPointer2.Type = (CircularPointerType)NumberTable.GetInt(2);
            circularGauge1.Pointers.Add(circularPointer1);
            circularGauge1.Pointers.Add(circularPointer2);
            circularRange1.BorderWidth = NumberTable.GetInt(4);
            circularRange1.DistanceFromScale = NumberTable.GetFloat(8);
            circularRange1.EndValue = NumberTable.GetDouble(27);
            circularRange1.EndWidth = NumberTable.GetFloat(47);
            circularRange1.FillColor = System.Drawing.Color.Black;
            circularRange1.FillGradientEndColor = System.Drawing.Color.Silver;
            circularRange1.FillGradientType = (RangeGradientType)NumberTable.GetInt(6);
            circularRange1.Name = ResourceLookup.GetString(26726);
            circularRange1.StartValue = NumberTable.GetDouble(2);
            circularRange1.StartWidth = NumberTable.GetFloat(47);
            circularRange2.DistanceFromScale = NumberTable.GetFloat(9);
            circularRange2.EndValue = NumberTable.GetDouble(27);
            circularRange2.EndWidth = NumberTable.GetFloat(48);
            circularRange2.FillColor = System.Drawing.Color.Black;
            circularRange2.FillGradientEndColor = System.Drawing.Color.Silver;
            circularRange2.FillGradientType = (RangeGradientType)NumberTable.GetInt(6);
            circularRange2.Name = ResourceLookup.GetString(26733);
            circularRange2.Placement = (Placement)NumberTable.GetInt(2);
            circularRange2.StartValue = NumberTable.GetDouble(2);
            circularRange2.StartWidth = NumberTable.GetFloat(48);
            circularRange3.DistanceFromScale = NumberTable.GetFloat(21);
            circularRange3.EndValue = NumberTable.GetDouble(27);
            circularRange3.EndWidth = NumberTable.GetFloat(49);
            circularRange3.FillColor = System.Drawing.Color.Cyan;
            circularRange3.FillGradientEndColor = System.Drawing.Color.SlateBlue;
            circularRange3.FillGradientType = (RangeGradientType)NumberTable.GetInt(7);
            circularRange3.Name = ResourceLookup.GetString(26772);
            circularRange3.StartValue = NumberTable.GetDouble(2);
            circularRange3.StartWidth = NumberTable.GetFloat(49);
            circularGauge1.Ranges.Add(circularRange1);
            circularGauge1.Ranges.Add(circularRange2);
            circularGauge1.Ranges.Add(circularRange3);
            circularScale1.LabelStyle.DistanceFromScale = NumberTable.GetFloat(50);
            circularScale1.LabelStyle.Font = new System.Drawing.Font(ResourceLookup.GetString(26771), NumberTable.GetFloat(25));
            circularScale1.LabelStyle.RotateLabels = NumberTable.GetInt(1) != 0;
            circularScale1.LabelStyle.TextColor = System.Drawing.Color.White;
            circularScale1.MajorTickMark.BorderColor = System.Drawing.Color.Black;
            circularScale1.MajorTickMark.EnableGradient = NumberTable.GetInt(1) != 0;
            circularScale1.MajorTickMark.Shape = (MarkerStyle)NumberTable.GetInt(2);
            circularScale1.Maximum = NumberTable.GetDouble(27);
            circularScale1.MinorTickMark.EnableGradient = NumberTable.GetInt(1) != 0;
            circularScale1.Name = ResourceLookup.GetString(27203);
            circularScale1.Radius = NumberTable.GetFloat(49);
            circularScale1.ShadowOffset = NumberTable.GetFloat(8);
            circularScale1.StartAngle = NumberTable.GetFloat(51);
            circularScale1.SweepAngle = NumberTable.GetFloat(52);
            circularScale1.Width = NumberTable.GetFloat(53);
            circularGauge1.Scales.Add(circularScale1);
            circularGauge1.Size.Height = NumberTable.GetFloat(10);
            circularGauge1.Size.Width = NumberTable.GetFloat(10);
            this.gaugeRAIL.CircularGauges.Add(circularGauge1);
            this.gaugeRAIL.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeRAIL.Location = new System.Drawing.Point(NumberTable.GetInt(490), NumberTable.GetInt(35));
            this.gaugeRAIL.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.gaugeRAIL.Name = ResourceLookup.GetString(26777);
            numericIndicator6.BackColor = System.Drawing.Color.Transparent;
            numericIndicator6.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator6.BorderColor = System.Drawing.Color.Black;
            numericIndicator6.BorderWidth = NumberTable.GetInt(1);
            numericIndicator6.Decimals = NumberTable.GetInt(1);
            numericIndicator6.DigitColor = System.Drawing.Color.White;
            numericIndicator6.Digits = NumberTable.GetInt(7);
            numericIndicator6.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(54), (System.Drawing.FontStyle)NumberTable.GetInt(2));
            numericIndicator6.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator6.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator6.Location.X = NumberTable.GetFloat(47);
            numericIndicator6.Location.Y = NumberTable.GetFloat(55);
            numericIndicator6.Name = ResourceLookup.GetString(26755);
            numericIndicator6.Parent = ResourceLookup.GetString(26813);
            numericIndicator6.ResizeMode = (ResizeMode)NumberTable.GetInt(1);
            numericIndicator6.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator6.Size.Height = NumberTable.GetFloat(56);
            numericIndicator6.Size.Width = NumberTable.GetFloat(57);
            this.gaugeRAIL.NumericIndicators.Add(numericIndicator6);
            this.gaugeRAIL.Size = new System.Drawing.Size(NumberTable.GetInt(159), NumberTable.GetInt(260));
            this.gaugeRAIL.TabIndex = NumberTable.GetInt(156);
            inputValue6.Name = ResourceLookup.GetString(27203);
            this.gaugeRAIL.Values.Add(inputValue6);
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(NumberTable.GetInt(2), NumberTable.GetInt(45));
            this.label6.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label6.Name = ResourceLookup.GetString(26836);
            this.label6.Size = new System.Drawing.Size(NumberTable.GetInt(329), NumberTable.GetInt(23));
            this.label6.TabIndex = NumberTable.GetInt(319);
            this.label6.Text = ResourceLookup.GetString(26835);
            this.label6.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(NumberTable.GetInt(462), NumberTable.GetInt(3));
            this.label1.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label1.Name = ResourceLookup.GetString(26828);
            this.label1.Size = new System.Drawing.Size(NumberTable.GetInt(245), NumberTable.GetInt(23));
            this.label1.TabIndex = NumberTable.GetInt(491);
            this.label1.Text = ResourceLookup.GetString(26868);
            this.label1.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // gaugetemp_output
            // 
            this.gaugetemp_output.BackColor = System.Drawing.Color.Transparent;
            this.gaugetemp_output.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugetemp_output.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugetemp_output.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugetemp_output.Location = new System.Drawing.Point(NumberTable.GetInt(90), NumberTable.GetInt(424));
            this.gaugetemp_output.Name = ResourceLookup.GetString(26878);
            numericIndicator7.BackColor = System.Drawing.Color.Transparent;
            numericIndicator7.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator7.BorderColor = System.Drawing.Color.Black;
            numericIndicator7.BorderWidth = NumberTable.GetInt(1);
            numericIndicator7.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator7.DigitColor = System.Drawing.Color.White;
            numericIndicator7.Digits = NumberTable.GetInt(6);
            numericIndicator7.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator7.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator7.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator7.Location.X = NumberTable.GetFloat(8);
            numericIndicator7.Location.Y = NumberTable.GetFloat(8);
            numericIndicator7.Name = ResourceLookup.GetString(27224);
            numericIndicator7.Parent = "";
            numericIndicator7.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator7.ShowLeadingZeros = NumberTable.GetInt(1) != 0;
            numericIndicator7.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator7.Size.Height = NumberTable.GetFloat(40);
            numericIndicator7.Size.Width = NumberTable.GetFloat(40);
            this.gaugetemp_output.NumericIndicators.Add(numericIndicator7);
            this.gaugetemp_output.Size = new System.Drawing.Size(NumberTable.GetInt(117), NumberTable.GetInt(65));
            this.gaugetemp_output.TabIndex = NumberTable.GetInt(316);
            inputValue7.Name = ResourceLookup.GetString(27203);
            this.gaugetemp_output.Values.Add(inputValue7);
            // 
            // gaugetemp_tank
            // 
            this.gaugetemp_tank.BackColor = System.Drawing.Color.Transparent;
            this.gaugetemp_tank.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugetemp_tank.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugetemp_tank.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugetemp_tank.Location = new System.Drawing.Point(NumberTable.GetInt(427), NumberTable.GetInt(79));
            this.gaugetemp_tank.Name = ResourceLookup.GetString(26863);
            numericIndicator8.BackColor = System.Drawing.Color.Transparent;
            numericIndicator8.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator8.BorderColor = System.Drawing.Color.Black;
            numericIndicator8.BorderWidth = NumberTable.GetInt(1);
            numericIndicator8.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator8.DigitColor = System.Drawing.Color.White;
            numericIndicator8.Digits = NumberTable.GetInt(6);
            numericIndicator8.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator8.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator8.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator8.Location.X = NumberTable.GetFloat(8);
            numericIndicator8.Location.Y = NumberTable.GetFloat(8);
            numericIndicator8.Name = ResourceLookup.GetString(27224);
            numericIndicator8.Parent = "";
            numericIndicator8.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator8.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator8.Size.Height = NumberTable.GetFloat(40);
            numericIndicator8.Size.Width = NumberTable.GetFloat(40);
            this.gaugetemp_tank.NumericIndicators.Add(numericIndicator8);
            this.gaugetemp_tank.Size = new System.Drawing.Size(NumberTable.GetInt(118), NumberTable.GetInt(65));
            this.gaugetemp_tank.TabIndex = NumberTable.GetInt(154);
            inputValue8.Name = ResourceLookup.GetString(27203);
            this.gaugetemp_tank.Values.Add(inputValue8);
            // 
            // pictureFrameH1
            // 
            this.pictureFrameH1.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH1.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH1.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH1.Location = new System.Drawing.Point(NumberTable.GetInt(492), NumberTable.GetInt(219));
            this.pictureFrameH1.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH1.Name = ResourceLookup.GetString(26910);
            this.pictureFrameH1.Size = new System.Drawing.Size(NumberTable.GetInt(200), NumberTable.GetInt(7));
            this.pictureFrameH1.TabIndex = NumberTable.GetInt(232);
            this.pictureFrameH1.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // pictureFrameH2
            // 
            this.pictureFrameH2.BackColor = System.Drawing.Color.Transparent;
            this.pictureFrameH2.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureFrameH2.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)NumberTable.GetInt(6);
            this.pictureFrameH2.Location = new System.Drawing.Point(NumberTable.GetInt(493), -1);
            this.pictureFrameH2.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.pictureFrameH2.Name = ResourceLookup.GetString(26883);
            this.pictureFrameH2.Size = new System.Drawing.Size(NumberTable.GetInt(494), NumberTable.GetInt(8));
            this.pictureFrameH2.TabIndex = NumberTable.GetInt(311);
            this.pictureFrameH2.TabStop = NumberTable.GetInt(1) != 0;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.White;
            this.label4.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(NumberTable.GetInt(2), NumberTable.GetInt(32));
            this.label4.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label4.Name = ResourceLookup.GetString(26935);
            this.label4.Size = new System.Drawing.Size(NumberTable.GetInt(329), NumberTable.GetInt(23));
            this.label4.TabIndex = NumberTable.GetInt(440);
            this.label4.Text = ResourceLookup.GetString(26942);
            this.label4.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.White;
            this.label5.Font = new System.Drawing.Font(ResourceLookup.GetString(27211), NumberTable.GetFloat(32), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(NumberTable.GetInt(495), NumberTable.GetInt(9));
            this.label5.Margin = new System.Windows.Forms.Padding(NumberTable.GetInt(4), NumberTable.GetInt(1), NumberTable.GetInt(4), NumberTable.GetInt(1));
            this.label5.Name = ResourceLookup.GetString(26919);
            this.label5.Size = new System.Drawing.Size(NumberTable.GetInt(311), NumberTable.GetInt(23));
            this.label5.TabIndex = NumberTable.GetInt(496);
            this.label5.Text = ResourceLookup.GetString(26927);
            this.label5.TextAlign = (System.Drawing.ContentAlignment)NumberTable.GetInt(3);
            // 
            // gaugeBACK_PUMP
            // 
            this.gaugeBACK_PUMP.BackColor = System.Drawing.Color.Transparent;
            this.gaugeBACK_PUMP.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gaugeBACK_PUMP.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gaugeBACK_PUMP.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gaugeBACK_PUMP.Location = new System.Drawing.Point(NumberTable.GetInt(480), NumberTable.GetInt(424));
            this.gaugeBACK_PUMP.Name = ResourceLookup.GetString(26960);
            numericIndicator9.BackColor = System.Drawing.Color.Transparent;
            numericIndicator9.BackGradientType = (GradientType)NumberTable.GetInt(1);
            numericIndicator9.BorderColor = System.Drawing.Color.Black;
            numericIndicator9.BorderWidth = NumberTable.GetInt(1);
            numericIndicator9.DecimalColor = System.Drawing.Color.OrangeRed;
            numericIndicator9.Decimals = NumberTable.GetInt(6);
            numericIndicator9.DigitColor = System.Drawing.Color.White;
            numericIndicator9.Digits = NumberTable.GetInt(7);
            numericIndicator9.Font = new System.Drawing.Font(ResourceLookup.GetString(25836), NumberTable.GetFloat(27), (System.Drawing.FontStyle)NumberTable.GetInt(6), (System.Drawing.GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            numericIndicator9.IndicatorStyle = (NumericIndicatorStyle)NumberTable.GetInt(1);
            numericIndicator9.LedDimColor = System.Drawing.Color.FromArgb(NumberTable.GetInt(23), NumberTable.GetInt(1), NumberTable.GetInt(1), NumberTable.GetInt(1));
            numericIndicator9.Location.X = NumberTable.GetFloat(8);
            numericIndicator9.Location.Y = NumberTable.GetFloat(8);
            numericIndicator9.Name = ResourceLookup.GetString(27224);
            numericIndicator9.Parent = "";
            numericIndicator9.ShowDecimalPoint = NumberTable.GetInt(2) != 0;
            numericIndicator9.ShowSign = (ShowSign)NumberTable.GetInt(1);
            numericIndicator9.Size.Height = NumberTable.GetFloat(40);
            numericIndicator9.Size.Width = NumberTable.GetFloat(40);
            this.gaugeBACK_PUMP.NumericIndicators.Add(numericIndicator9);
            this.gaugeBACK_PUMP.Size = new System.Drawing.Size(NumberTable.GetInt(173), NumberTable.GetInt(73));
            this.gaugeBACK_PUMP.TabIndex = NumberTable.GetInt(497);
            inputValue9.Name = ResourceLookup.GetString(27203);
            this.gaugeBACK_PUMP.Values.Add(inputValue9);
            // 
            // Form_Tec101
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(NumberTable.GetFloat(21), NumberTable.GetFloat(22));
            this.AutoScaleMode = (System.Windows.Forms.AutoScaleMode)NumberTable.GetInt(2);
            this.ClientSize = new System.Drawing.Size(NumberTable.GetInt(498), NumberTable.GetInt(499));
            this.Controls.Add(this.panel_strumenti);
            this.Name = ResourceLookup.GetString(26951);
            this.Text = ResourceLookup.GetString(26951);
            this.panel_strumenti.ResumeLayout(NumberTable.GetInt(1) != 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureChrono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gauge_RESPONSETIME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeRPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_hot_on)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture_fan_on)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemp2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTemp1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeBACK_INJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBackflowInj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeFLUX_INJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBackflowPump)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeFLUX_PUMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureInjector1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureIcon1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureTank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeRAIL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugetemp_output)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugetemp_tank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureFrameH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gaugeBACK_PUMP)).EndInit();
            this.ResumeLayout(NumberTable.GetInt(1) != 0);
        }
    }
}
