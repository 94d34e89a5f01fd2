/*
 * A window shows machine counters as text in labels. The constructor builds one black panel
 * holding labels, picture boxes and a button. Layout numbers, fonts and captions come from
 * NumberTable and ResourceLookup lookups rather than literals. refresh copies each field of the
 * static Form1.Counters into its label. The button moves the whole panel under Form1.formct.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using Support2;
namespace RAILMASTER
{
    public class FormCT : Form
    {
        private IContainer components;
        public Panel panel1;
        public Label label_TC;
        public Label label13;
        public Label label2;
        public Label label1;
        public Label label_TT;
        public Label label5;
        public Label label4;
        public Label label6;
        public Label label7;
        public Label label_pump_siemens;
        public Label label20;
        public Label label_pump_denso;
        public Label label18;
        public Label label_pump_delphi;
        public Label label16;
        public Label label_pump_ixdalin;
        public Label label14;
        public Label label_total_codes;
        public Label label_NT;
        public Label label_TI;
        public Label label_total_pumptest;
        public Label label_cod_denso;
        public Label label26;
        public Label label_cod_delphi;
        public Label label24;
        public Label label_cod_ixdalin;
        public Label label22;
        public Label label_TFP;
        public Label label_TFI;
        public Label label29;
        public Label label30;
        private PictureBox pictureBoxLeft;
        private PictureBox pictureBoxRight;
        private Button button1;
        public Label label8;
        public Label label3;
        private PictureBox pictureBoxPump;
        private PictureBox pictureBoxInjector;
        public Label label11;
        public Label label27;
        public Label label28;
        public Label label9;

        public FormCT()
        {
            // Until refresh runs, every counter label shows the placeholder text from
            // ResourceLookup.GetString(22190).
            InitializeComponent();
        }

        /// <summary>
        /// Reads Form1.Counters fresh on every call and formats each value with its default
        /// ToString. Because it sets Label.Text, call it on the thread that owns this form.
        /// </summary>
        public  void refresh()
        {
            label_TT.Text = Form1.Counters.time_test.ToString();
           label_TC.Text = Form1.Counters.time_codifiche.ToString();
           label_NT.Text = Form1.Counters.numero_tests.ToString();    
           label_TI.Text= Form1.Counters.test_iniettori.ToString();
           label_TFP.Text = Form1.Counters.free_pompa.ToString();
           label_TFI.Text = Form1.Counters.free_iniettori.ToString();
           label_total_codes.Text= Form1.Counters.numero_codifiche.ToString();
           label_cod_ixdalin.Text= Form1.Counters.codifiche_ixdalin.ToString();
           label_cod_delphi.Text = Form1.Counters.codifiche_delphi.ToString();
           label_cod_denso.Text = Form1.Counters.codifiche_denso.ToString();
           label_total_pumptest.Text = Form1.Counters.test_pompe.ToString();

           label_pump_ixdalin.Text = Form1.Counters.test_pompe_ixdalin.ToString();
            label_pump_delphi.Text = Form1.Counters.test_pompe_delphi.ToString();
           label_pump_denso.Text = Form1.Counters.test_pompe_denso.ToString();
           label_pump_siemens.Text = Form1.Counters.test_pompe_siemens.ToString();
        }
        /// <summary>
        /// A control has a single parent, so this takes panel1 and all its children out of this
        /// form. The label fields still point at the moved controls, so refresh keeps updating them
        /// where they now sit.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            panel1.Parent = Form1.formct;
        }

        protected override void Dispose(bool disposing)
        {
            // The Form base class releases the panel and its children through the Controls
            // collection.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and picture boxes are put in init mode first, so that all the
        /// property changes below are applied in one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            panel1 = new Panel();
            pictureBoxInjector = new PictureBox();
            label8 = new Label();
            label3 = new Label();
            pictureBoxPump = new PictureBox();
            button1 = new Button();
            pictureBoxLeft = new PictureBox();
            pictureBoxRight = new PictureBox();
            label_TFP = new Label();
            label_TFI = new Label();
            label29 = new Label();
            label30 = new Label();
            label_cod_denso = new Label();
            label26 = new Label();
            label_cod_delphi = new Label();
            label24 = new Label();
            label_cod_ixdalin = new Label();
            label22 = new Label();
            label_pump_siemens = new Label();
            label20 = new Label();
            label_pump_denso = new Label();
            label18 = new Label();
            label_pump_delphi = new Label();
            label16 = new Label();
            label_pump_ixdalin = new Label();
            label14 = new Label();
            label_total_codes = new Label();
            label_NT = new Label();
            label_TI = new Label();
            label_total_pumptest = new Label();
            label6 = new Label();
            label7 = new Label();
            label5 = new Label();
            label4 = new Label();
            label_TC = new Label();
            label13 = new Label();
            label2 = new Label();
            label1 = new Label();
            label_TT = new Label();
            label11 = new Label();
            label27 = new Label();
            label28 = new Label();
            label9 = new Label();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBoxInjector).BeginInit();
            ((ISupportInitialize)pictureBoxPump).BeginInit();
            ((ISupportInitialize)pictureBoxLeft).BeginInit();
            ((ISupportInitialize)pictureBoxRight).BeginInit();
            this.SuspendLayout();
            // panel1
            panel1.BackColor = Color.Black;
            panel1.Controls.Add(pictureBoxPump);
            panel1.Controls.Add(pictureBoxInjector);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(button1);
            panel1.Controls.Add(pictureBoxLeft);
            panel1.Controls.Add(pictureBoxRight);
            panel1.Controls.Add(label_TFP);
            panel1.Controls.Add(label_TFI);
            panel1.Controls.Add(label29);
            panel1.Controls.Add(label30);
            panel1.Controls.Add(label_cod_denso);
            panel1.Controls.Add(label26);
            panel1.Controls.Add(label_cod_delphi);
            panel1.Controls.Add(label24);
            panel1.Controls.Add(label_cod_ixdalin);
            panel1.Controls.Add(label22);
            panel1.Controls.Add(label_pump_siemens);
            panel1.Controls.Add(label20);
            panel1.Controls.Add(label_pump_denso);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(label_pump_delphi);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(label_pump_ixdalin);
            panel1.Controls.Add(label14);
            panel1.Controls.Add(label_total_codes);
            panel1.Controls.Add(label_NT);
            panel1.Controls.Add(label_TI);
            panel1.Controls.Add(label_total_pumptest);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label_TC);
            panel1.Controls.Add(label13);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label_TT);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(label27);
            panel1.Controls.Add(label28);
            panel1.Location = new Point(NumberTable.GetInt(1), NumberTable.GetInt(1));
            panel1.Name = ResourceLookup.GetString(22016);
            panel1.Size = new Size(NumberTable.GetInt(195), NumberTable.GetInt(201));
            panel1.TabIndex = NumberTable.GetInt(2);
            // pictureBoxInjector
            pictureBoxInjector.BackColor = Color.SlateBlue;
            pictureBoxInjector.BackgroundImage = RAILMASTER.Properties.Resources.inj_foto;
            pictureBoxInjector.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            pictureBoxInjector.Location = new Point(NumberTable.GetInt(213), NumberTable.GetInt(70));
            pictureBoxInjector.Name = ResourceLookup.GetString(22031);
            pictureBoxInjector.Size = new Size(NumberTable.GetInt(65), NumberTable.GetInt(46));
            pictureBoxInjector.TabIndex = NumberTable.GetInt(214);
            pictureBoxInjector.TabStop = NumberTable.GetInt(1) != 0;
            // label8
            label8.BackColor = Color.SlateBlue;
            label8.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label8.ForeColor = Color.White;
            label8.Location = new Point(NumberTable.GetInt(215), NumberTable.GetInt(70));
            label8.Name = ResourceLookup.GetString(22056);
            label8.Size = new Size(NumberTable.GetInt(216), NumberTable.GetInt(46));
            label8.TabIndex = NumberTable.GetInt(217);
            label8.Text = ResourceLookup.GetString(22103);
            label8.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label3
            label3.BackColor = Color.SlateBlue;
            label3.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label3.ForeColor = Color.White;
            label3.Location = new Point(NumberTable.GetInt(218), NumberTable.GetInt(70));
            label3.Name = ResourceLookup.GetString(22082);
            label3.Size = new Size(NumberTable.GetInt(219), NumberTable.GetInt(46));
            label3.TabIndex = NumberTable.GetInt(220);
            label3.Text = ResourceLookup.GetString(22089);
            label3.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // pictureBoxPump
            pictureBoxPump.BackColor = Color.SlateBlue;
            pictureBoxPump.BackgroundImage = RAILMASTER.Properties.Resources.pump;
            pictureBoxPump.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            pictureBoxPump.Location = new Point(NumberTable.GetInt(221), NumberTable.GetInt(70));
            pictureBoxPump.Name = ResourceLookup.GetString(22143);
            pictureBoxPump.Size = new Size(NumberTable.GetInt(65), NumberTable.GetInt(46));
            pictureBoxPump.TabIndex = NumberTable.GetInt(222);
            pictureBoxPump.TabStop = NumberTable.GetInt(1) != 0;
            // button1
            button1.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(4);
            button1.FlatStyle = (FlatStyle)NumberTable.GetInt(6);
            button1.Font = new Font(ResourceLookup.GetString(22124), NumberTable.GetFloat(19), (FontStyle)NumberTable.GetInt(6), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            button1.ForeColor = Color.Black;
            button1.Location = new Point(NumberTable.GetInt(213), NumberTable.GetInt(155));
            button1.Name = ResourceLookup.GetString(22166);
            button1.Size = new Size(NumberTable.GetInt(223), NumberTable.GetInt(46));
            button1.TabIndex = NumberTable.GetInt(224);
            button1.Text = ResourceLookup.GetString(22168);
            button1.UseVisualStyleBackColor = NumberTable.GetInt(2) != 0;
            button1.Click += new EventHandler(button1_Click);
            // pictureBoxLeft
            pictureBoxLeft.BackgroundImage = RAILMASTER.Properties.Resources.left3_red;
            pictureBoxLeft.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            pictureBoxLeft.Location = new Point(NumberTable.GetInt(225), NumberTable.GetInt(12));
            pictureBoxLeft.Name = ResourceLookup.GetString(22156);
            pictureBoxLeft.Size = new Size(NumberTable.GetInt(56), NumberTable.GetInt(42));
            pictureBoxLeft.TabIndex = NumberTable.GetInt(226);
            pictureBoxLeft.TabStop = NumberTable.GetInt(1) != 0;
            // pictureBoxRight
            pictureBoxRight.BackgroundImage = RAILMASTER.Properties.Resources.right3_red;
            pictureBoxRight.BackgroundImageLayout = (ImageLayout)NumberTable.GetInt(6);
            pictureBoxRight.Location = new Point(NumberTable.GetInt(227), NumberTable.GetInt(12));
            pictureBoxRight.Name = ResourceLookup.GetString(22192);
            pictureBoxRight.Size = new Size(NumberTable.GetInt(56), NumberTable.GetInt(42));
            pictureBoxRight.TabIndex = NumberTable.GetInt(228);
            pictureBoxRight.TabStop = NumberTable.GetInt(1) != 0;
            // label_TFP
            label_TFP.BackColor = Color.CornflowerBlue;
            label_TFP.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_TFP.ForeColor = Color.Black;
            label_TFP.Location = new Point(NumberTable.GetInt(229), NumberTable.GetInt(138));
            label_TFP.Name = ResourceLookup.GetString(22180);
            label_TFP.Size = new Size(NumberTable.GetInt(34), NumberTable.GetInt(27));
            label_TFP.TabIndex = NumberTable.GetInt(201);
            label_TFP.Text = ResourceLookup.GetString(22190);
            label_TFP.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label_TFI
            label_TFI.BackColor = Color.CornflowerBlue;
            label_TFI.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_TFI.ForeColor = Color.Black;
            label_TFI.Location = new Point(NumberTable.GetInt(229), NumberTable.GetInt(230));
            label_TFI.Name = ResourceLookup.GetString(22230);
            label_TFI.Size = new Size(NumberTable.GetInt(34), NumberTable.GetInt(27));
            label_TFI.TabIndex = NumberTable.GetInt(231);
            label_TFI.Text = ResourceLookup.GetString(22190);
            label_TFI.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label29
            label29.BackColor = Color.CornflowerBlue;
            label29.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label29.ForeColor = Color.White;
            label29.Location = new Point(NumberTable.GetInt(46), NumberTable.GetInt(230));
            label29.Name = ResourceLookup.GetString(22232);
            label29.Size = new Size(NumberTable.GetInt(232), NumberTable.GetInt(27));
            label29.TabIndex = NumberTable.GetInt(233);
            label29.Text = ResourceLookup.GetString(22208);
            // label30
            label30.BackColor = Color.CornflowerBlue;
            label30.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label30.ForeColor = Color.White;
            label30.Location = new Point(NumberTable.GetInt(46), NumberTable.GetInt(138));
            label30.Name = ResourceLookup.GetString(22263);
            label30.Size = new Size(NumberTable.GetInt(234), NumberTable.GetInt(27));
            label30.TabIndex = NumberTable.GetInt(235);
            label30.Text = ResourceLookup.GetString(22271);
            // label_cod_denso
            label_cod_denso.AutoSize = NumberTable.GetInt(2) != 0;
            label_cod_denso.BackColor = Color.CornflowerBlue;
            label_cod_denso.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_cod_denso.ForeColor = Color.Black;
            label_cod_denso.Location = new Point(NumberTable.GetInt(236), NumberTable.GetInt(237));
            label_cod_denso.Name = ResourceLookup.GetString(22255);
            label_cod_denso.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_cod_denso.TabIndex = NumberTable.GetInt(238);
            label_cod_denso.Text = ResourceLookup.GetString(22190);
            label_cod_denso.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label26
            label26.BackColor = Color.CornflowerBlue;
            label26.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label26.ForeColor = Color.White;
            label26.Location = new Point(NumberTable.GetInt(239), NumberTable.GetInt(237));
            label26.Name = ResourceLookup.GetString(22303);
            label26.Size = new Size(NumberTable.GetInt(240), NumberTable.GetInt(27));
            label26.TabIndex = NumberTable.GetInt(158);
            label26.Text = ResourceLookup.GetString(22279);
            // label_cod_delphi
            label_cod_delphi.AutoSize = NumberTable.GetInt(2) != 0;
            label_cod_delphi.BackColor = Color.CornflowerBlue;
            label_cod_delphi.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_cod_delphi.ForeColor = Color.Black;
            label_cod_delphi.Location = new Point(NumberTable.GetInt(236), NumberTable.GetInt(216));
            label_cod_delphi.Name = ResourceLookup.GetString(22325);
            label_cod_delphi.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_cod_delphi.TabIndex = NumberTable.GetInt(241);
            label_cod_delphi.Text = ResourceLookup.GetString(22190);
            label_cod_delphi.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label24
            label24.BackColor = Color.CornflowerBlue;
            label24.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label24.ForeColor = Color.White;
            label24.Location = new Point(NumberTable.GetInt(239), NumberTable.GetInt(216));
            label24.Name = ResourceLookup.GetString(22310);
            label24.Size = new Size(NumberTable.GetInt(240), NumberTable.GetInt(27));
            label24.TabIndex = NumberTable.GetInt(242);
            label24.Text = ResourceLookup.GetString(22318);
            // label_cod_ixdalin
            label_cod_ixdalin.AutoSize = NumberTable.GetInt(2) != 0;
            label_cod_ixdalin.BackColor = Color.CornflowerBlue;
            label_cod_ixdalin.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_cod_ixdalin.ForeColor = Color.Black;
            label_cod_ixdalin.Location = new Point(NumberTable.GetInt(236), NumberTable.GetInt(170));
            label_cod_ixdalin.Name = ResourceLookup.GetString(22365);
            label_cod_ixdalin.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_cod_ixdalin.TabIndex = NumberTable.GetInt(243);
            label_cod_ixdalin.Text = ResourceLookup.GetString(22190);
            label_cod_ixdalin.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label22
            label22.BackColor = Color.CornflowerBlue;
            label22.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label22.ForeColor = Color.White;
            label22.Location = new Point(NumberTable.GetInt(239), NumberTable.GetInt(170));
            label22.Name = ResourceLookup.GetString(22349);
            label22.Size = new Size(NumberTable.GetInt(240), NumberTable.GetInt(27));
            label22.TabIndex = NumberTable.GetInt(134);
            label22.Text = ResourceLookup.GetString(22389);
            // label_pump_siemens
            label_pump_siemens.AutoSize = NumberTable.GetInt(2) != 0;
            label_pump_siemens.BackColor = Color.CornflowerBlue;
            label_pump_siemens.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_pump_siemens.ForeColor = Color.Black;
            label_pump_siemens.Location = new Point(NumberTable.GetInt(244), NumberTable.GetInt(237));
            label_pump_siemens.Name = ResourceLookup.GetString(22395);
            label_pump_siemens.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_pump_siemens.TabIndex = NumberTable.GetInt(245);
            label_pump_siemens.Text = ResourceLookup.GetString(22190);
            label_pump_siemens.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label20
            label20.BackColor = Color.CornflowerBlue;
            label20.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label20.ForeColor = Color.White;
            label20.Location = new Point(NumberTable.GetInt(246), NumberTable.GetInt(237));
            label20.Name = ResourceLookup.GetString(22422);
            label20.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label20.TabIndex = NumberTable.GetInt(248);
            label20.Text = ResourceLookup.GetString(22430);
            // label_pump_denso
            label_pump_denso.AutoSize = NumberTable.GetInt(2) != 0;
            label_pump_denso.BackColor = Color.CornflowerBlue;
            label_pump_denso.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_pump_denso.ForeColor = Color.Black;
            label_pump_denso.Location = new Point(NumberTable.GetInt(244), NumberTable.GetInt(216));
            label_pump_denso.Name = ResourceLookup.GetString(22409);
            label_pump_denso.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_pump_denso.TabIndex = NumberTable.GetInt(249);
            label_pump_denso.Text = ResourceLookup.GetString(22190);
            label_pump_denso.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label18
            label18.BackColor = Color.CornflowerBlue;
            label18.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label18.ForeColor = Color.White;
            label18.Location = new Point(NumberTable.GetInt(246), NumberTable.GetInt(216));
            label18.Name = ResourceLookup.GetString(22458);
            label18.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label18.TabIndex = NumberTable.GetInt(250);
            label18.Text = ResourceLookup.GetString(22434);
            // label_pump_delphi
            label_pump_delphi.AutoSize = NumberTable.GetInt(2) != 0;
            label_pump_delphi.BackColor = Color.CornflowerBlue;
            label_pump_delphi.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_pump_delphi.ForeColor = Color.Black;
            label_pump_delphi.Location = new Point(NumberTable.GetInt(244), NumberTable.GetInt(170));
            label_pump_delphi.Name = ResourceLookup.GetString(22483);
            label_pump_delphi.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_pump_delphi.TabIndex = NumberTable.GetInt(251);
            label_pump_delphi.Text = ResourceLookup.GetString(22190);
            label_pump_delphi.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label16
            label16.BackColor = Color.CornflowerBlue;
            label16.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label16.ForeColor = Color.White;
            label16.Location = new Point(NumberTable.GetInt(246), NumberTable.GetInt(170));
            label16.Name = ResourceLookup.GetString(22477);
            label16.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label16.TabIndex = NumberTable.GetInt(252);
            label16.Text = ResourceLookup.GetString(22517);
            // label_pump_ixdalin
            label_pump_ixdalin.AutoSize = NumberTable.GetInt(2) != 0;
            label_pump_ixdalin.BackColor = Color.CornflowerBlue;
            label_pump_ixdalin.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_pump_ixdalin.ForeColor = Color.Black;
            label_pump_ixdalin.Location = new Point(NumberTable.GetInt(244), NumberTable.GetInt(253));
            label_pump_ixdalin.Name = ResourceLookup.GetString(22503);
            label_pump_ixdalin.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_pump_ixdalin.TabIndex = NumberTable.GetInt(254);
            label_pump_ixdalin.Text = ResourceLookup.GetString(22190);
            label_pump_ixdalin.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label14
            label14.BackColor = Color.CornflowerBlue;
            label14.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label14.ForeColor = Color.White;
            label14.Location = new Point(NumberTable.GetInt(246), NumberTable.GetInt(253));
            label14.Name = ResourceLookup.GetString(21520);
            label14.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label14.TabIndex = NumberTable.GetInt(167);
            label14.Text = ResourceLookup.GetString(21528);
            // label_total_codes
            label_total_codes.AutoSize = NumberTable.GetInt(2) != 0;
            label_total_codes.BackColor = Color.CornflowerBlue;
            label_total_codes.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_total_codes.ForeColor = Color.Black;
            label_total_codes.Location = new Point(NumberTable.GetInt(236), NumberTable.GetInt(253));
            label_total_codes.Name = ResourceLookup.GetString(21513);
            label_total_codes.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_total_codes.TabIndex = NumberTable.GetInt(255);
            label_total_codes.Text = ResourceLookup.GetString(22190);
            label_total_codes.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label_NT
            label_NT.BackColor = Color.CornflowerBlue;
            label_NT.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_NT.ForeColor = Color.Black;
            label_NT.Location = new Point(NumberTable.GetInt(229), NumberTable.GetInt(256));
            label_NT.Name = ResourceLookup.GetString(21563);
            label_NT.Size = new Size(NumberTable.GetInt(34), NumberTable.GetInt(27));
            label_NT.TabIndex = NumberTable.GetInt(257);
            label_NT.Text = ResourceLookup.GetString(22190);
            label_NT.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label_TI
            label_TI.BackColor = Color.CornflowerBlue;
            label_TI.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_TI.ForeColor = Color.Black;
            label_TI.Location = new Point(NumberTable.GetInt(258), NumberTable.GetInt(98));
            label_TI.Name = ResourceLookup.GetString(21548);
            label_TI.Size = new Size(NumberTable.GetInt(34), NumberTable.GetInt(27));
            label_TI.TabIndex = NumberTable.GetInt(259);
            label_TI.Text = ResourceLookup.GetString(22190);
            label_TI.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label_total_pumptest
            label_total_pumptest.AutoSize = NumberTable.GetInt(2) != 0;
            label_total_pumptest.BackColor = Color.CornflowerBlue;
            label_total_pumptest.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_total_pumptest.ForeColor = Color.Black;
            label_total_pumptest.Location = new Point(NumberTable.GetInt(244), NumberTable.GetInt(98));
            label_total_pumptest.Name = ResourceLookup.GetString(21589);
            label_total_pumptest.Size = new Size(NumberTable.GetInt(99), NumberTable.GetInt(27));
            label_total_pumptest.TabIndex = NumberTable.GetInt(260);
            label_total_pumptest.Text = ResourceLookup.GetString(22190);
            label_total_pumptest.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label6
            label6.BackColor = Color.CornflowerBlue;
            label6.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label6.ForeColor = Color.White;
            label6.Location = new Point(NumberTable.GetInt(261), NumberTable.GetInt(98));
            label6.Name = ResourceLookup.GetString(21570);
            label6.Size = new Size(NumberTable.GetInt(232), NumberTable.GetInt(27));
            label6.TabIndex = NumberTable.GetInt(262);
            label6.Text = ResourceLookup.GetString(21577);
            // label7
            label7.BackColor = Color.CornflowerBlue;
            label7.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label7.ForeColor = Color.White;
            label7.Location = new Point(NumberTable.GetInt(246), NumberTable.GetInt(98));
            label7.Name = ResourceLookup.GetString(21624);
            label7.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label7.TabIndex = NumberTable.GetInt(263);
            label7.Text = ResourceLookup.GetString(21607);
            // label5
            label5.BackColor = Color.CornflowerBlue;
            label5.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label5.ForeColor = Color.White;
            label5.Location = new Point(NumberTable.GetInt(239), NumberTable.GetInt(253));
            label5.Name = ResourceLookup.GetString(21648);
            label5.Size = new Size(NumberTable.GetInt(240), NumberTable.GetInt(27));
            label5.TabIndex = NumberTable.GetInt(264);
            label5.Text = ResourceLookup.GetString(21663);
            // label4
            label4.BackColor = Color.CornflowerBlue;
            label4.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label4.ForeColor = Color.White;
            label4.Location = new Point(NumberTable.GetInt(46), NumberTable.GetInt(256));
            label4.Name = ResourceLookup.GetString(21645);
            label4.Size = new Size(NumberTable.GetInt(234), NumberTable.GetInt(27));
            label4.TabIndex = NumberTable.GetInt(265);
            label4.Text = ResourceLookup.GetString(21684);
            // label_TC
            label_TC.BackColor = Color.CornflowerBlue;
            label_TC.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_TC.ForeColor = Color.Black;
            label_TC.Location = new Point(NumberTable.GetInt(229), NumberTable.GetInt(240));
            label_TC.Name = ResourceLookup.GetString(21688);
            label_TC.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label_TC.TabIndex = NumberTable.GetInt(170);
            label_TC.Text = ResourceLookup.GetString(22190);
            label_TC.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label13
            label13.BackColor = Color.Transparent;
            label13.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(26), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label13.ForeColor = Color.White;
            label13.Location = new Point(NumberTable.GetInt(14), NumberTable.GetInt(8));
            label13.Name = ResourceLookup.GetString(21665);
            label13.Size = new Size(NumberTable.GetInt(266), NumberTable.GetInt(32));
            label13.TabIndex = NumberTable.GetInt(267);
            label13.Text = ResourceLookup.GetString(21673);
            label13.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label2
            label2.BackColor = Color.CornflowerBlue;
            label2.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label2.ForeColor = Color.White;
            label2.Location = new Point(NumberTable.GetInt(46), NumberTable.GetInt(240));
            label2.Name = ResourceLookup.GetString(21720);
            label2.Size = new Size(NumberTable.GetInt(81), NumberTable.GetInt(27));
            label2.TabIndex = NumberTable.GetInt(8);
            label2.Text = ResourceLookup.GetString(21703);
            // label1
            label1.BackColor = Color.CornflowerBlue;
            label1.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label1.ForeColor = Color.White;
            label1.Location = new Point(NumberTable.GetInt(46), NumberTable.GetInt(98));
            label1.Name = ResourceLookup.GetString(21707);
            label1.Size = new Size(NumberTable.GetInt(81), NumberTable.GetInt(27));
            label1.TabIndex = NumberTable.GetInt(7);
            label1.Text = ResourceLookup.GetString(21746);
            // label_TT
            label_TT.BackColor = Color.CornflowerBlue;
            label_TT.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label_TT.ForeColor = Color.Black;
            label_TT.Location = new Point(NumberTable.GetInt(229), NumberTable.GetInt(98));
            label_TT.Name = ResourceLookup.GetString(21735);
            label_TT.Size = new Size(NumberTable.GetInt(247), NumberTable.GetInt(27));
            label_TT.TabIndex = NumberTable.GetInt(1);
            label_TT.Text = ResourceLookup.GetString(22190);
            label_TT.TextAlign = (ContentAlignment)NumberTable.GetInt(18);
            // label11
            label11.BackColor = Color.CornflowerBlue;
            label11.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label11.ForeColor = Color.White;
            label11.Location = new Point(NumberTable.GetInt(213), NumberTable.GetInt(75));
            label11.Name = ResourceLookup.GetString(21736);
            label11.Size = new Size(NumberTable.GetInt(223), NumberTable.GetInt(268));
            label11.TabIndex = NumberTable.GetInt(269);
            label11.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label27
            label27.BackColor = Color.CornflowerBlue;
            label27.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label27.ForeColor = Color.White;
            label27.Location = new Point(NumberTable.GetInt(221), NumberTable.GetInt(75));
            label27.Name = ResourceLookup.GetString(21776);
            label27.Size = new Size(NumberTable.GetInt(223), NumberTable.GetInt(268));
            label27.TabIndex = NumberTable.GetInt(270);
            label27.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label28
            label28.BackColor = Color.CornflowerBlue;
            label28.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label28.ForeColor = Color.White;
            label28.Location = new Point(NumberTable.GetInt(17), NumberTable.GetInt(70));
            label28.Name = ResourceLookup.GetString(21784);
            label28.Size = new Size(NumberTable.GetInt(271), NumberTable.GetInt(272));
            label28.TabIndex = NumberTable.GetInt(273);
            label28.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // label9
            label9.BackColor = Color.SlateBlue;
            label9.Font = new Font(ResourceLookup.GetString(22076), NumberTable.GetFloat(25), (FontStyle)NumberTable.GetInt(2), (GraphicsUnit)NumberTable.GetInt(6), (byte)NumberTable.GetInt(1));
            label9.ForeColor = Color.White;
            label9.Location = new Point(NumberTable.GetInt(17), NumberTable.GetInt(70));
            label9.Name = ResourceLookup.GetString(21760);
            label9.Size = new Size(NumberTable.GetInt(271), NumberTable.GetInt(46));
            label9.TabIndex = NumberTable.GetInt(274);
            label9.Text = ResourceLookup.GetString(21775);
            label9.TextAlign = (ContentAlignment)NumberTable.GetInt(3);
            // FormCT
            this.AutoScaleDimensions = new SizeF(NumberTable.GetFloat(21), NumberTable.GetFloat(22));
            this.AutoScaleMode = (AutoScaleMode)NumberTable.GetInt(2);
            this.ClientSize = new Size(NumberTable.GetInt(275), NumberTable.GetInt(276));
            this.Controls.Add(panel1);
            this.Name = ResourceLookup.GetString(21816);
            this.Text = ResourceLookup.GetString(21816);
            panel1.ResumeLayout(NumberTable.GetInt(1) != 0);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBoxInjector).EndInit();
            ((ISupportInitialize)pictureBoxPump).EndInit();
            ((ISupportInitialize)pictureBoxLeft).EndInit();
            ((ISupportInitialize)pictureBoxRight).EndInit();
            this.ResumeLayout(NumberTable.GetInt(1) != 0);
        }
    }
}
