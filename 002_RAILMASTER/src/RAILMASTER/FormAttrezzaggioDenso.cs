/*
 * A Windows Forms dialog that shows fixed texts, a gauge and two buttons, all built in
 * InitializeComponent from ResourceLookup strings and NumberTable values. The alignment button
 * queues a one-shot command through Form1 and closes the dialog, but only while
 * Form1.allarme.ENCODER_READY is false. The bypass button just closes it. aggiorna_lingua rewrites
 * label and button texts according to Form1.LINGUA.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Support2;


namespace RAILMASTER
{
    public class FormAttrezzaggioDenso : Form
    {
        //***************

        public Button button_allineamento;
        public Button button_bypass;

        //***************

        private IContainer components = null;
        private Label label_er;
        /// <summary>
        /// Its one state indicator gets its ValueSource from the same ResourceLookup key (12735)
        /// that names the input value and the circular gauge, which ties the indicator to that
        /// input.
        /// </summary>
        public GaugeContainer gauge_er;
        private Label label5;
        private Label label_passo1;
        private Label label_passo2;
        private PictureBox pictureBox_cornice;
        private Label label19;
        private Label label10;
        private Label label4;
        private PictureBox pictureBox_cornice_vert;
        private Label label16;
        private Label label_messaggio;
        private Label label_passo3;

        //*********************
        public FormAttrezzaggioDenso()
        {
            InitializeComponent();
        }

        //*********************
        private void button_allineamento_Click(object sender, EventArgs e)
        {
            // While ENCODER_READY is true, the click does nothing and the dialog stays open.
            if (!Form1.allarme.ENCODER_READY)
            {
                // The command is queued before Close, so it is sent even though the form goes
                // away.
                Form1.aggiungicomando_oneshot("91|");
                Close();
            }
        }




        //*********************
        // AGGIORNO LINGUA
        public void aggiorna_lingua()
        {
            // Any LINGUA other than "IT", null included, falls into the default branch.
            switch (Form1.LINGUA)
            {
                case "IT":
                    // Only label_messaggio is looked up through ResourceLookup; the other texts
                    // are assigned as literal strings.
                    label_messaggio.Text = ResourceLookup.GetString(11769);
                    label19.Text = "16946";
                    label5.Text = "41251";
                    button_allineamento.Text = "5637";
                    label16.Text = "42884";
                    label10.Text = "42914";
                    label4.Text = "8374";
                    button_bypass.Text = "14840";
                    break;

                default:
                    label_messaggio.Text = ResourceLookup.GetString(13279);
                    label19.Text = "15774";
                    label5.Text = "8472";
                    button_allineamento.Text = "16162";
                    label16.Text = "9491";
                    label10.Text = "9879";
                    label4.Text = "47476";
                    button_bypass.Text = "34393";
                    break;
            }
        }


        //***************
        // button bypass
        private void button_bypass_Click(object sender, EventArgs e)
        {
            // Closes without queuing a command or checking ENCODER_READY.
            Close();
        }
        //***************

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BeginInit/SuspendLayout and EndInit/ResumeLayout must stay paired around all the
        /// property setup.
        /// </summary>
        private void InitializeComponent()
        {
            CircularGauge circularGauge1 = new CircularGauge();
            StateIndicator stateIndicator1 = new StateIndicator();
            State state1 = new State();
            InputValue inputValue1 = new InputValue();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormAttrezzaggioDenso));
            this.label_er = new Label();
            this.gauge_er = new GaugeContainer();
            this.button_allineamento = new Button();
            this.label5 = new Label();
            this.label_passo1 = new Label();
            this.label_passo2 = new Label();
            this.pictureBox_cornice = new PictureBox();
            this.label19 = new Label();
            this.label10 = new Label();
            this.label4 = new Label();
            this.pictureBox_cornice_vert = new PictureBox();
            this.label16 = new Label();
            this.label_messaggio = new Label();
            this.label_passo3 = new Label();
            this.button_bypass = new Button();
            ((ISupportInitialize)this.gauge_er).BeginInit();
            ((ISupportInitialize)this.pictureBox_cornice).BeginInit();
            ((ISupportInitialize)this.pictureBox_cornice_vert).BeginInit();
            this.SuspendLayout();
            //
            // label_er
            //
            this.label_er.BackColor = Color.Black;
            this.label_er.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_er.ForeColor = Color.White;
            this.label_er.Location = new Point(NumberTable.GetInt(567), NumberTable.GetInt(14));
            this.label_er.Name = ResourceLookup.GetString(12681);
            this.label_er.Size = new Size(NumberTable.GetInt(90), NumberTable.GetInt(21));
            this.label_er.TabIndex = NumberTable.GetInt(568);
            this.label_er.Text = ResourceLookup.GetString(12720);
            this.label_er.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            //
            // gauge_er
            //
            this.gauge_er.AutoLayout = NumberTable.GetInt(1) != 0;
            this.gauge_er.BackColor = Color.Transparent;
            this.gauge_er.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            this.gauge_er.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(1);
            this.gauge_er.BackFrame.FrameWidth = NumberTable.GetFloat(8);
            circularGauge1.BackFrame.BackColor = Color.Transparent;
            circularGauge1.BackFrame.BackGradientEndColor = Color.Transparent;
            circularGauge1.BackFrame.BackGradientType = (GradientType)NumberTable.GetInt(1);
            circularGauge1.BackFrame.FrameColor = Color.Transparent;
            circularGauge1.BackFrame.FrameGradientEndColor = Color.Black;
            circularGauge1.BackFrame.FrameGradientType = (GradientType)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameShape = (BackFrameShape)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameStyle = (BackFrameStyle)NumberTable.GetInt(2);
            circularGauge1.BackFrame.FrameWidth = NumberTable.GetFloat(8);
            circularGauge1.Location.X = NumberTable.GetFloat(8);
            circularGauge1.Location.Y = NumberTable.GetFloat(60);
            circularGauge1.Name = ResourceLookup.GetString(12735);
            circularGauge1.PivotPoint.X = NumberTable.GetFloat(43);
            circularGauge1.PivotPoint.Y = NumberTable.GetFloat(61);
            circularGauge1.Size.Height = NumberTable.GetFloat(10);
            circularGauge1.Size.Width = NumberTable.GetFloat(10);
            this.gauge_er.CircularGauges.Add(circularGauge1);
            this.gauge_er.InternalBackgroundPaint = NumberTable.GetInt(1) != 0;
            this.gauge_er.Location = new Point(NumberTable.GetInt(369), NumberTable.GetInt(12));
            this.gauge_er.Margin = new Padding(NumberTable.GetInt(4), NumberTable.GetInt(6), NumberTable.GetInt(4), NumberTable.GetInt(6));
            this.gauge_er.Name = ResourceLookup.GetString(12711);
            this.gauge_er.Size = new Size(NumberTable.GetInt(123), NumberTable.GetInt(22));
            stateIndicator1.IndicatorStyle = (StateIndicatorStyle)NumberTable.GetInt(1);
            stateIndicator1.Location.X = NumberTable.GetFloat(9);
            stateIndicator1.Location.Y = NumberTable.GetFloat(62);
            stateIndicator1.Name = ResourceLookup.GetString(12712);
            stateIndicator1.Parent = ResourceLookup.GetString(12753);
            stateIndicator1.Size.Height = NumberTable.GetFloat(63);
            stateIndicator1.Size.Width = NumberTable.GetFloat(40);
            state1.Name = ResourceLookup.GetString(12744);
            stateIndicator1.States.Add(state1);
            stateIndicator1.ValueSource = ResourceLookup.GetString(12735);
            this.gauge_er.StateIndicators.Add(stateIndicator1);
            this.gauge_er.TabIndex = NumberTable.GetInt(569);
            inputValue1.Name = ResourceLookup.GetString(12735);
            this.gauge_er.Values.Add(inputValue1);
            //
            // button_allineamento
            //
            this.button_allineamento.BackgroundImage = (Image)resources.GetObject(ResourceLookup.GetString(12788));
            this.button_allineamento.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(4);
            this.button_allineamento.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(6), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.button_allineamento.ForeColor = Color.Black;
            this.button_allineamento.Location = new Point(NumberTable.GetInt(8), NumberTable.GetInt(570));
            this.button_allineamento.Name = ResourceLookup.GetString(13840);
            this.button_allineamento.Size = new Size(NumberTable.GetInt(341), NumberTable.GetInt(42));
            this.button_allineamento.TabIndex = NumberTable.GetInt(571);
            this.button_allineamento.Text = ResourceLookup.GetString(13836);
            this.button_allineamento.UseVisualStyleBackColor = NumberTable.GetInt(1) != 0;
            this.button_allineamento.Click += new EventHandler(this.button_allineamento_Click);
            //
            // label5
            //
            this.label5.BackColor = Color.Black;
            this.label5.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(NumberTable.GetInt(47), NumberTable.GetInt(572));
            this.label5.Name = ResourceLookup.GetString(13856);
            this.label5.Size = new Size(NumberTable.GetInt(353), NumberTable.GetInt(99));
            this.label5.TabIndex = NumberTable.GetInt(280);
            this.label5.Text = ResourceLookup.GetString(13908);
            this.label5.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // label_passo1
            //
            this.label_passo1.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(39), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_passo1.ForeColor = Color.FromArgb(NumberTable.GetInt(190), NumberTable.GetInt(171), NumberTable.GetInt(190));
            this.label_passo1.Location = new Point(NumberTable.GetInt(1), NumberTable.GetInt(235));
            this.label_passo1.Name = ResourceLookup.GetString(13921);
            this.label_passo1.Size = new Size(NumberTable.GetInt(38), NumberTable.GetInt(49));
            this.label_passo1.TabIndex = NumberTable.GetInt(573);
            this.label_passo1.Text = ResourceLookup.GetString(13928);
            this.label_passo1.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // label_passo2
            //
            this.label_passo2.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(39), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_passo2.ForeColor = Color.FromArgb(NumberTable.GetInt(190), NumberTable.GetInt(171), NumberTable.GetInt(190));
            this.label_passo2.Location = new Point(NumberTable.GetInt(1), NumberTable.GetInt(491));
            this.label_passo2.Name = ResourceLookup.GetString(13931);
            this.label_passo2.Size = new Size(NumberTable.GetInt(38), NumberTable.GetInt(49));
            this.label_passo2.TabIndex = NumberTable.GetInt(574);
            this.label_passo2.Text = ResourceLookup.GetString(13970);
            this.label_passo2.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // pictureBox_cornice
            //
            this.pictureBox_cornice.BackColor = Color.Transparent;
            this.pictureBox_cornice.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia;
            this.pictureBox_cornice.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            this.pictureBox_cornice.Location = new Point(NumberTable.GetInt(2), NumberTable.GetInt(90));
            this.pictureBox_cornice.Name = ResourceLookup.GetString(13981);
            this.pictureBox_cornice.Size = new Size(NumberTable.GetInt(575), NumberTable.GetInt(12));
            this.pictureBox_cornice.TabIndex = NumberTable.GetInt(576);
            this.pictureBox_cornice.TabStop = NumberTable.GetInt(1) != 0;
            //
            // label19
            //
            this.label19.BackColor = Color.Black;
            this.label19.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label19.ForeColor = Color.White;
            this.label19.Location = new Point(NumberTable.GetInt(47), NumberTable.GetInt(128));
            this.label19.Name = ResourceLookup.GetString(13953);
            this.label19.Size = new Size(NumberTable.GetInt(353), NumberTable.GetInt(96));
            this.label19.TabIndex = NumberTable.GetInt(286);
            this.label19.Text = ResourceLookup.GetString(14005);
            this.label19.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // label10
            //
            this.label10.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(64), (FontStyle)NumberTable.GetInt(4), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label10.ForeColor = Color.Yellow;
            this.label10.Location = new Point(NumberTable.GetInt(52), NumberTable.GetInt(9));
            this.label10.Name = ResourceLookup.GetString(14105);
            this.label10.Size = new Size(NumberTable.GetInt(379), NumberTable.GetInt(77));
            this.label10.TabIndex = NumberTable.GetInt(577);
            this.label10.Text = ResourceLookup.GetString(14080);
            this.label10.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            //
            // label4
            //
            this.label4.BackColor = Color.Black;
            this.label4.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(27), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label4.ForeColor = Color.FromArgb(NumberTable.GetInt(190), NumberTable.GetInt(171), NumberTable.GetInt(190));
            this.label4.Location = new Point(NumberTable.GetInt(578), NumberTable.GetInt(80));
            this.label4.Name = ResourceLookup.GetString(14160);
            this.label4.Size = new Size(NumberTable.GetInt(225), NumberTable.GetInt(343));
            this.label4.TabIndex = NumberTable.GetInt(578);
            this.label4.Text = ResourceLookup.GetString(14175);
            this.label4.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            //
            // pictureBox_cornice_vert
            //
            this.pictureBox_cornice_vert.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBox_cornice_vert.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            this.pictureBox_cornice_vert.Location = new Point(NumberTable.GetInt(579), NumberTable.GetInt(102));
            this.pictureBox_cornice_vert.Name = ResourceLookup.GetString(14212);
            this.pictureBox_cornice_vert.Size = new Size(NumberTable.GetInt(13), NumberTable.GetInt(346));
            this.pictureBox_cornice_vert.TabIndex = NumberTable.GetInt(580);
            this.pictureBox_cornice_vert.TabStop = NumberTable.GetInt(1) != 0;
            //
            // label16
            //
            this.label16.BackColor = Color.Black;
            this.label16.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(27), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label16.ForeColor = Color.FromArgb(NumberTable.GetInt(171), NumberTable.GetInt(190), NumberTable.GetInt(190));
            this.label16.Location = new Point(NumberTable.GetInt(14), NumberTable.GetInt(106));
            this.label16.Name = ResourceLookup.GetString(14216);
            this.label16.Size = new Size(NumberTable.GetInt(225), NumberTable.GetInt(101));
            this.label16.TabIndex = NumberTable.GetInt(581);
            this.label16.Text = ResourceLookup.GetString(14263);
            this.label16.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            //
            // label_messaggio
            //
            this.label_messaggio.BackColor = Color.Black;
            this.label_messaggio.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_messaggio.ForeColor = Color.White;
            this.label_messaggio.Location = new Point(NumberTable.GetInt(47), NumberTable.GetInt(137));
            this.label_messaggio.Name = ResourceLookup.GetString(14300);
            this.label_messaggio.Size = new Size(NumberTable.GetInt(353), NumberTable.GetInt(70));
            this.label_messaggio.TabIndex = NumberTable.GetInt(582);
            this.label_messaggio.Text = ResourceLookup.GetString(14272);
            this.label_messaggio.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // label_passo3
            //
            this.label_passo3.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(39), (FontStyle)NumberTable.GetInt(1), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.label_passo3.ForeColor = Color.FromArgb(NumberTable.GetInt(190), NumberTable.GetInt(171), NumberTable.GetInt(190));
            this.label_passo3.Location = new Point(NumberTable.GetInt(1), NumberTable.GetInt(464));
            this.label_passo3.Name = ResourceLookup.GetString(13327);
            this.label_passo3.Size = new Size(NumberTable.GetInt(38), NumberTable.GetInt(70));
            this.label_passo3.TabIndex = NumberTable.GetInt(583);
            this.label_passo3.Text = ResourceLookup.GetString(13366);
            this.label_passo3.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            //
            // button_bypass
            //
            this.button_bypass.BackgroundImage = (Image)resources.GetObject(ResourceLookup.GetString(13361));
            this.button_bypass.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(4);
            this.button_bypass.Font = new Font(ResourceLookup.GetString(12701), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(6), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            this.button_bypass.ForeColor = Color.Black;
            this.button_bypass.Location = new Point(NumberTable.GetInt(570), NumberTable.GetInt(570));
            this.button_bypass.Name = ResourceLookup.GetString(13399);
            this.button_bypass.Size = new Size(NumberTable.GetInt(408), NumberTable.GetInt(42));
            this.button_bypass.TabIndex = NumberTable.GetInt(584);
            this.button_bypass.Text = ResourceLookup.GetString(13381);
            this.button_bypass.UseVisualStyleBackColor = NumberTable.GetInt(1) != 0;
            this.button_bypass.Click += new EventHandler(this.button_bypass_Click);
            //
            // FormAttrezzaggioDenso
            //
            this.AutoScaleDimensions = new SizeF(NumberTable.GetFloat(21), NumberTable.GetFloat(22));
            this.AutoScaleMode = (AutoScaleMode)NumberTable.GetInt(2);
            this.BackColor = Color.Black;
            this.ClientSize = new Size(NumberTable.GetInt(585), NumberTable.GetInt(586));
            this.Controls.Add(this.button_bypass);
            this.Controls.Add(this.label_er);
            this.Controls.Add(this.gauge_er);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.pictureBox_cornice_vert);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button_allineamento);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label_passo1);
            this.Controls.Add(this.label_passo2);
            this.Controls.Add(this.label_passo3);
            this.Controls.Add(this.pictureBox_cornice);
            this.Controls.Add(this.label_messaggio);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label10);
            this.MaximizeBox = NumberTable.GetInt(1) != 0;
            this.MinimizeBox = NumberTable.GetInt(1) != 0;
            this.Name = ResourceLookup.GetString(13410);
            this.StartPosition = (FormStartPosition)NumberTable.GetInt(2);
            ((ISupportInitialize)this.gauge_er).EndInit();
            ((ISupportInitialize)this.pictureBox_cornice).EndInit();
            ((ISupportInitialize)this.pictureBox_cornice_vert).EndInit();
            this.ResumeLayout(NumberTable.GetInt(1) != 0);
        }
    }
}
