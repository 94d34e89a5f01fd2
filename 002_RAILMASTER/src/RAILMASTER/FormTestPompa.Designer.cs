namespace RAILMASTER
{
    public partial class FormTestPompa : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTestPompa));
            Dundas.Charting.WinControl.ChartArea chartArea = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.ChartArea chartArea2 = new Dundas.Charting.WinControl.ChartArea();
            Dundas.Charting.WinControl.Legend legend = new Dundas.Charting.WinControl.Legend();
            Dundas.Charting.WinControl.Series series = new Dundas.Charting.WinControl.Series();
            Dundas.Charting.WinControl.Title title = new Dundas.Charting.WinControl.Title();
            panel_main = new System.Windows.Forms.Panel();
            tabControlMain = new System.Windows.Forms.TabControl();
            tabPage1 = new System.Windows.Forms.TabPage();
            button_last = new System.Windows.Forms.Button();
            textBox_pump = new System.Windows.Forms.TextBox();
            pictureBoxIndicatorA = new System.Windows.Forms.PictureBox();
            pictureBoxPressureLow = new System.Windows.Forms.PictureBox();
            pictureBoxIndicatorB = new System.Windows.Forms.PictureBox();
            labelStatusA = new System.Windows.Forms.Label();
            pictureBoxIndicatorC = new System.Windows.Forms.PictureBox();
            pictureBoxMiddle = new System.Windows.Forms.PictureBox();
            pictureBoxIndicatorD = new System.Windows.Forms.PictureBox();
            labelStatusB = new System.Windows.Forms.Label();
            pictureBoxBottom = new System.Windows.Forms.PictureBox();
            PumpListBox = new System.Windows.Forms.ListBox();
            labelStatusC = new System.Windows.Forms.Label();
            comboBoxSource = new System.Windows.Forms.ComboBox();
            labelStatusD = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            pictureBoxPressureControl = new System.Windows.Forms.PictureBox();
            pictureBoxIndicatorE = new System.Windows.Forms.PictureBox();
            pictureBoxIndicatorF = new System.Windows.Forms.PictureBox();
            button1 = new System.Windows.Forms.Button();
            pictureBoxBackground = new System.Windows.Forms.PictureBox();
            panelSummary = new System.Windows.Forms.Panel();
            labelVacuumPressure = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            labelVacuumDefault = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            labelPumpDirection = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            labelPumpName = new System.Windows.Forms.Label();
            labelN2Value = new System.Windows.Forms.Label();
            labelDate = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            tabPage2 = new System.Windows.Forms.TabPage();
            label_PS = new System.Windows.Forms.Label();
            label17 = new System.Windows.Forms.Label();
            label_DRVP = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label_RPO2 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label_RPO1 = new System.Windows.Forms.Label();
            label14 = new System.Windows.Forms.Label();
            buttonNext = new System.Windows.Forms.Button();
            buttonPrevious = new System.Windows.Forms.Button();
            label7 = new System.Windows.Forms.Label();
            button_STARTTESTPOMPA = new System.Windows.Forms.Button();
            progressBar1 = new System.Windows.Forms.ProgressBar();
            label_time = new System.Windows.Forms.Label();
            button_continue = new System.Windows.Forms.Button();
            chart1 = new Dundas.Charting.WinControl.Chart();
            label_nominal = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            ResultsList = new System.Windows.Forms.ListView();
            pictureBoxHeader = new System.Windows.Forms.PictureBox();
            toolTipHelp = new System.Windows.Forms.ToolTip(components);
            StatusLabel = new System.Windows.Forms.Label();
            panel_main.SuspendLayout();
            tabControlMain.SuspendLayout();
            tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPressureLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPressureControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBackground)).BeginInit();
            panelSummary.SuspendLayout();
            tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHeader)).BeginInit();
            SuspendLayout();
            // 
            // panel_main
            // 
            panel_main.BackColor = System.Drawing.Color.Black;
            panel_main.Controls.Add(tabControlMain);
            panel_main.Location = new System.Drawing.Point(0, 0);
            panel_main.Name = "panel_main";
            panel_main.Size = new System.Drawing.Size(1130, 327);
            panel_main.TabIndex = 5;
            // 
            // tabControl1
            // 
            tabControlMain.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            tabControlMain.Controls.Add(tabPage1);
            tabControlMain.Controls.Add(tabPage2);
            tabControlMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabControlMain.Location = new System.Drawing.Point(0, 0);
            tabControlMain.Name = "tabControl1";
            tabControlMain.SelectedIndex = 0;
            tabControlMain.Size = new System.Drawing.Size(1131, 228);
            tabControlMain.TabIndex = 0;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = System.Drawing.Color.Black;
            tabPage1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tabPage1.Controls.Add(button_last);
            tabPage1.Controls.Add(textBox_pump);
            tabPage1.Controls.Add(pictureBoxIndicatorA);
            tabPage1.Controls.Add(pictureBoxPressureLow);
            tabPage1.Controls.Add(pictureBoxIndicatorB);
            tabPage1.Controls.Add(labelStatusA);
            tabPage1.Controls.Add(pictureBoxIndicatorC);
            tabPage1.Controls.Add(pictureBoxMiddle);
            tabPage1.Controls.Add(pictureBoxIndicatorD);
            tabPage1.Controls.Add(labelStatusB);
            tabPage1.Controls.Add(pictureBoxBottom);
            tabPage1.Controls.Add(PumpListBox);
            tabPage1.Controls.Add(labelStatusC);
            tabPage1.Controls.Add(comboBoxSource);
            tabPage1.Controls.Add(labelStatusD);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(pictureBoxPressureControl);
            tabPage1.Controls.Add(pictureBoxIndicatorE);
            tabPage1.Controls.Add(pictureBoxIndicatorF);
            tabPage1.Controls.Add(button1);
            tabPage1.Controls.Add(pictureBoxBackground);
            tabPage1.Controls.Add(panelSummary);
            tabPage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 27.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            tabPage1.Location = new System.Drawing.Point(7, 32);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new System.Windows.Forms.Padding(3);
            tabPage1.Size = new System.Drawing.Size(1132, 481);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "Pompe";
            // 
            // button_last
            // 
            button_last.BackColor = System.Drawing.Color.PaleTurquoise;
            button_last.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button_last.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            button_last.ForeColor = System.Drawing.Color.Black;
            button_last.Location = new System.Drawing.Point(17, 377);
            button_last.Name = "button_last";
            button_last.Size = new System.Drawing.Size(111, 38);
            button_last.TabIndex = 241;
            button_last.Text = "EXIT";
            button_last.UseVisualStyleBackColor = false;
            button_last.Click += LoadPumpConfig;
            // 
            // textBox_pump
            // 
            textBox_pump.BackColor = System.Drawing.Color.LightSteelBlue;
            textBox_pump.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            textBox_pump.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            textBox_pump.Location = new System.Drawing.Point(18, 615);
            textBox_pump.Name = "textBox_pump";
            textBox_pump.Size = new System.Drawing.Size(380, 42);
            textBox_pump.TabIndex = 242;
            textBox_pump.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toolTipHelp.SetToolTip(textBox_pump, "Inserire I Valori Che Compaiono Sullo Schermo Della Pompa");
            textBox_pump.TextChanged += SelectPumpFromText;
            // 
            // pictureBox70
            // 
            pictureBoxIndicatorA.BackColor = System.Drawing.Color.Transparent;
            pictureBoxIndicatorA.BackgroundImage = Properties.Resources.cornice_grigia;
            pictureBoxIndicatorA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorA.Location = new System.Drawing.Point(153, 252);
            pictureBoxIndicatorA.Name = "pictureBox70";
            pictureBoxIndicatorA.Size = new System.Drawing.Size(338, 8);
            pictureBoxIndicatorA.TabIndex = 166;
            pictureBoxIndicatorA.TabStop = false;
            // 
            // pictureBox52
            // 
            pictureBoxPressureLow.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox52.BackgroundImage")));
            pictureBoxPressureLow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxPressureLow.Location = new System.Drawing.Point(153, 749);
            pictureBoxPressureLow.Name = "pictureBox52";
            pictureBoxPressureLow.Size = new System.Drawing.Size(112, 44);
            pictureBoxPressureLow.TabIndex = 10;
            pictureBoxPressureLow.TabStop = false;
            // 
            // pictureBox36
            // 
            pictureBoxIndicatorB.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxIndicatorB.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorB.Location = new System.Drawing.Point(1133, 252);
            pictureBoxIndicatorB.Name = "pictureBox36";
            pictureBoxIndicatorB.Size = new System.Drawing.Size(8, 124);
            pictureBoxIndicatorB.TabIndex = 243;
            pictureBoxIndicatorB.TabStop = false;
            // 
            // label16
            // 
            labelStatusA.BackColor = System.Drawing.Color.SlateBlue;
            labelStatusA.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelStatusA.ForeColor = System.Drawing.Color.White;
            labelStatusA.Location = new System.Drawing.Point(650, 300);
            labelStatusA.Name = "label16";
            labelStatusA.Size = new System.Drawing.Size(110, 33);
            labelStatusA.TabIndex = 0;
            labelStatusA.Text = "0";
            labelStatusA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox35
            // 
            pictureBoxIndicatorC.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxIndicatorC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorC.Location = new System.Drawing.Point(277, 252);
            pictureBoxIndicatorC.Name = "pictureBox35";
            pictureBoxIndicatorC.Size = new System.Drawing.Size(8, 124);
            pictureBoxIndicatorC.TabIndex = 134;
            pictureBoxIndicatorC.TabStop = false;
            // 
            // pictureBox34
            // 
            pictureBoxMiddle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox34.BackgroundImage")));
            pictureBoxMiddle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxMiddle.Location = new System.Drawing.Point(1134, 749);
            pictureBoxMiddle.Name = "pictureBox34";
            pictureBoxMiddle.Size = new System.Drawing.Size(107, 44);
            pictureBoxMiddle.TabIndex = 15;
            pictureBoxMiddle.TabStop = false;
            // 
            // pictureBox33
            // 
            pictureBoxIndicatorD.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxIndicatorD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorD.Location = new System.Drawing.Point(225, 252);
            pictureBoxIndicatorD.Name = "pictureBox33";
            pictureBoxIndicatorD.Size = new System.Drawing.Size(8, 124);
            pictureBoxIndicatorD.TabIndex = 888;
            pictureBoxIndicatorD.TabStop = false;
            // 
            // label13
            // 
            labelStatusB.BackColor = System.Drawing.Color.SlateBlue;
            labelStatusB.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelStatusB.ForeColor = System.Drawing.Color.White;
            labelStatusB.Location = new System.Drawing.Point(717, 300);
            labelStatusB.Name = "label13";
            labelStatusB.Size = new System.Drawing.Size(110, 33);
            labelStatusB.TabIndex = 9;
            labelStatusB.Text = "0";
            labelStatusB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox32
            // 
            pictureBoxBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox32.BackgroundImage")));
            pictureBoxBottom.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBottom.Location = new System.Drawing.Point(341, 749);
            pictureBoxBottom.Name = "pictureBox32";
            pictureBoxBottom.Size = new System.Drawing.Size(110, 44);
            pictureBoxBottom.TabIndex = 11;
            pictureBoxBottom.TabStop = false;
            // 
            // listView1
            // 
            PumpListBox.BackColor = System.Drawing.Color.White;
            PumpListBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            PumpListBox.FormattingEnabled = true;
            PumpListBox.ItemHeight = 21;
            PumpListBox.Location = new System.Drawing.Point(18, 84);
            PumpListBox.Name = "listView1";
            PumpListBox.Size = new System.Drawing.Size(380, 260);
            PumpListBox.TabIndex = 18;
            PumpListBox.SelectedIndexChanged += IgnoreListSelection;
            // 
            // label14
            // 
            labelStatusC.BackColor = System.Drawing.Color.SlateBlue;
            labelStatusC.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelStatusC.ForeColor = System.Drawing.Color.White;
            labelStatusC.Location = new System.Drawing.Point(452, 300);
            labelStatusC.Name = "label14";
            labelStatusC.Size = new System.Drawing.Size(106, 33);
            labelStatusC.TabIndex = 12;
            labelStatusC.Text = "0";
            labelStatusC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox2
            // 
            comboBoxSource.BackColor = System.Drawing.Color.SlateBlue;
            comboBoxSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxSource.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxSource.FormattingEnabled = true;
            comboBoxSource.Location = new System.Drawing.Point(18, 3);
            comboBoxSource.Name = "comboBox2";
            comboBoxSource.Size = new System.Drawing.Size(380, 3);
            comboBoxSource.TabIndex = 15;
            comboBoxSource.SelectedIndexChanged += comboBox2_SelectedIndexChanged;
            // 
            // label20
            // 
            labelStatusD.BackColor = System.Drawing.Color.SlateBlue;
            labelStatusD.Font = new System.Drawing.Font("Microsoft Sans Serif", 39F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelStatusD.ForeColor = System.Drawing.Color.White;
            labelStatusD.Location = new System.Drawing.Point(1135, 300);
            labelStatusD.Name = "label20";
            labelStatusD.Size = new System.Drawing.Size(105, 33);
            labelStatusD.TabIndex = 14;
            labelStatusD.Text = "0";
            labelStatusD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.BackColor = System.Drawing.Color.SlateBlue;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.White;
            label2.Location = new System.Drawing.Point(18, 14);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(380, 20);
            label2.TabIndex = 134;
            label2.Text = "Pompe che hanno passato i Collaudi";
            label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox76
            // 
            pictureBoxPressureControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox76.BackgroundImage")));
            pictureBoxPressureControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxPressureControl.Location = new System.Drawing.Point(1136, 749);
            pictureBoxPressureControl.Name = "pictureBox76";
            pictureBoxPressureControl.Size = new System.Drawing.Size(109, 44);
            pictureBoxPressureControl.TabIndex = 13;
            pictureBoxPressureControl.TabStop = false;
            // 
            // pictureBox71
            // 
            pictureBoxIndicatorE.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxIndicatorE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorE.Location = new System.Drawing.Point(732, 707);
            pictureBoxIndicatorE.Name = "pictureBox71";
            pictureBoxIndicatorE.Size = new System.Drawing.Size(8, 389);
            pictureBoxIndicatorE.TabIndex = 888;
            pictureBoxIndicatorE.TabStop = false;
            // 
            // pictureBox53
            // 
            pictureBoxIndicatorF.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxIndicatorF.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxIndicatorF.Location = new System.Drawing.Point(404, 2);
            pictureBoxIndicatorF.Name = "pictureBox53";
            pictureBoxIndicatorF.Size = new System.Drawing.Size(8, 389);
            pictureBoxIndicatorF.TabIndex = 889;
            pictureBoxIndicatorF.TabStop = false;
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.Color.Gold;
            button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            button1.ForeColor = System.Drawing.Color.Black;
            button1.Location = new System.Drawing.Point(127, 377);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(127, 38);
            button1.TabIndex = 6;
            button1.Text = "CLEAR";
            button1.UseVisualStyleBackColor = false;
            button1.Click += OnStartTestClick;
            // 
            // pictureBox73
            // 
            pictureBoxBackground.BackgroundImage = Properties.Resources.NEWLOGO;
            pictureBoxBackground.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxBackground.InitialImage = null;
            pictureBoxBackground.Location = new System.Drawing.Point(366, 15);
            pictureBoxBackground.Name = "pictureBox73";
            pictureBoxBackground.Size = new System.Drawing.Size(136, 420);
            pictureBoxBackground.TabIndex = 16;
            pictureBoxBackground.TabStop = false;
            // 
            // panel9
            // 
            panelSummary.BackColor = System.Drawing.Color.Transparent;
            panelSummary.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            panelSummary.Controls.Add(labelVacuumPressure);
            panelSummary.Controls.Add(label15);
            panelSummary.Controls.Add(labelVacuumDefault);
            panelSummary.Controls.Add(label13);
            panelSummary.Controls.Add(labelPumpDirection);
            panelSummary.Controls.Add(label3);
            panelSummary.Controls.Add(labelPumpName);
            panelSummary.Controls.Add(labelN2Value);
            panelSummary.Controls.Add(labelDate);
            panelSummary.Controls.Add(label1);
            panelSummary.Controls.Add(label6);
            panelSummary.Controls.Add(label4);
            panelSummary.Location = new System.Drawing.Point(420, 8);
            panelSummary.Name = "panel9";
            panelSummary.Size = new System.Drawing.Size(344, 260);
            panelSummary.TabIndex = 8;
            // 
            // label27
            // 
            labelVacuumPressure.BackColor = System.Drawing.Color.White;
            labelVacuumPressure.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelVacuumPressure.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelVacuumPressure.ForeColor = System.Drawing.Color.Black;
            labelVacuumPressure.Location = new System.Drawing.Point(145, 414);
            labelVacuumPressure.Name = "label27";
            labelVacuumPressure.Size = new System.Drawing.Size(115, 33);
            labelVacuumPressure.TabIndex = 68;
            labelVacuumPressure.Text = "0";
            labelVacuumPressure.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            label15.BackColor = System.Drawing.Color.SlateBlue;
            label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label15.ForeColor = System.Drawing.Color.White;
            label15.Location = new System.Drawing.Point(252, 414);
            label15.Name = "label15";
            label15.Size = new System.Drawing.Size(79, 33);
            label15.TabIndex = 84;
            label15.Text = "REV 5";
            label15.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label24
            // 
            labelVacuumDefault.BackColor = System.Drawing.Color.White;
            labelVacuumDefault.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelVacuumDefault.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelVacuumDefault.ForeColor = System.Drawing.Color.Black;
            labelVacuumDefault.Location = new System.Drawing.Point(89, 414);
            labelVacuumDefault.Name = "label24";
            labelVacuumDefault.Size = new System.Drawing.Size(85, 33);
            labelVacuumDefault.TabIndex = 21;
            labelVacuumDefault.Text = "0";
            labelVacuumDefault.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            label13.BackColor = System.Drawing.Color.SlateBlue;
            label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label13.ForeColor = System.Drawing.Color.White;
            label13.Location = new System.Drawing.Point(11, 414);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(91, 33);
            label13.TabIndex = 20;
            label13.Text = "REV 4";
            label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label28
            // 
            labelPumpDirection.BackColor = System.Drawing.Color.White;
            labelPumpDirection.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelPumpDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelPumpDirection.ForeColor = System.Drawing.Color.Black;
            labelPumpDirection.Location = new System.Drawing.Point(89, 119);
            labelPumpDirection.Name = "label28";
            labelPumpDirection.Size = new System.Drawing.Size(722, 33);
            labelPumpDirection.TabIndex = 17;
            labelPumpDirection.Text = "0";
            labelPumpDirection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.SlateBlue;
            label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label3.ForeColor = System.Drawing.Color.White;
            label3.Location = new System.Drawing.Point(11, 119);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(91, 33);
            label3.TabIndex = 16;
            label3.Text = "REV 3";
            label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label29
            // 
            labelPumpName.BackColor = System.Drawing.Color.White;
            labelPumpName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelPumpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelPumpName.ForeColor = System.Drawing.Color.Black;
            labelPumpName.Location = new System.Drawing.Point(89, 11);
            labelPumpName.Name = "label29";
            labelPumpName.Size = new System.Drawing.Size(722, 33);
            labelPumpName.TabIndex = 2;
            labelPumpName.Text = "0";
            labelPumpName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label33
            // 
            labelN2Value.BackColor = System.Drawing.Color.White;
            labelN2Value.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelN2Value.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelN2Value.ForeColor = System.Drawing.Color.Black;
            labelN2Value.Location = new System.Drawing.Point(89, 34);
            labelN2Value.Name = "label33";
            labelN2Value.Size = new System.Drawing.Size(722, 33);
            labelN2Value.TabIndex = 8;
            labelN2Value.Text = "0";
            labelN2Value.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label30
            // 
            labelDate.BackColor = System.Drawing.Color.White;
            labelDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            labelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            labelDate.ForeColor = System.Drawing.Color.Black;
            labelDate.Location = new System.Drawing.Point(89, 57);
            labelDate.Name = "label30";
            labelDate.Size = new System.Drawing.Size(722, 33);
            labelDate.TabIndex = 6;
            labelDate.Text = "0";
            labelDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.SlateBlue;
            label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.White;
            label1.Location = new System.Drawing.Point(11, 11);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(91, 33);
            label1.TabIndex = 0;
            label1.Text = "REV 1";
            label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            label6.BackColor = System.Drawing.Color.SlateBlue;
            label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label6.ForeColor = System.Drawing.Color.White;
            label6.Location = new System.Drawing.Point(11, 34);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(91, 33);
            label6.TabIndex = 7;
            label6.Text = "REV 2";
            label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label4
            // 
            label4.BackColor = System.Drawing.Color.SlateBlue;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.ForeColor = System.Drawing.Color.White;
            label4.Location = new System.Drawing.Point(11, 57);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(91, 33);
            label4.TabIndex = 4;
            label4.Text = "REV 3";
            label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = System.Drawing.Color.Black;
            tabPage2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            tabPage2.Controls.Add(StatusLabel);
            tabPage2.Controls.Add(label_PS);
            tabPage2.Controls.Add(label17);
            tabPage2.Controls.Add(chart1);
            tabPage2.Controls.Add(label_DRVP);
            tabPage2.Controls.Add(label19);
            tabPage2.Controls.Add(label_RPO2);
            tabPage2.Controls.Add(label16);
            tabPage2.Controls.Add(label_RPO1);
            tabPage2.Controls.Add(label14);
            tabPage2.Controls.Add(buttonNext);
            tabPage2.Controls.Add(buttonPrevious);
            tabPage2.Controls.Add(label7);
            tabPage2.Controls.Add(button_STARTTESTPOMPA);
            tabPage2.Controls.Add(progressBar1);
            tabPage2.Controls.Add(label_time);
            tabPage2.Controls.Add(button_continue);
            tabPage2.Controls.Add(label_nominal);
            tabPage2.Controls.Add(label22);
            tabPage2.Controls.Add(ResultsList);
            tabPage2.Controls.Add(pictureBoxHeader);
            tabPage2.Font = new System.Drawing.Font("Microsoft Sans Serif", 64F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            tabPage2.Location = new System.Drawing.Point(7, 32);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new System.Windows.Forms.Padding(3);
            tabPage2.Size = new System.Drawing.Size(1132, 481);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "Oleodinamica";
            // 
            // label51
            // 
            label_PS.BackColor = System.Drawing.Color.SlateBlue;
            label_PS.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_PS.ForeColor = System.Drawing.Color.White;
            label_PS.Location = new System.Drawing.Point(1137, 8);
            label_PS.Name = "label51";
            label_PS.Size = new System.Drawing.Size(65, 21);
            label_PS.TabIndex = 410;
            label_PS.Text = "-";
            label_PS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label47
            // 
            label17.BackColor = System.Drawing.Color.SlateBlue;
            label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label17.ForeColor = System.Drawing.Color.Yellow;
            label17.Location = new System.Drawing.Point(246, 8);
            label17.Name = "label47";
            label17.Size = new System.Drawing.Size(31, 21);
            label17.TabIndex = 411;
            label17.Text = "0";
            label17.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_DRVP
            // 
            label_DRVP.BackColor = System.Drawing.Color.SlateBlue;
            label_DRVP.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_DRVP.ForeColor = System.Drawing.Color.White;
            label_DRVP.Location = new System.Drawing.Point(1138, 8);
            label_DRVP.Name = "label_DRVP";
            label_DRVP.Size = new System.Drawing.Size(65, 21);
            label_DRVP.TabIndex = 412;
            label_DRVP.Text = "-";
            label_DRVP.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label43
            // 
            label19.BackColor = System.Drawing.Color.SlateBlue;
            label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label19.ForeColor = System.Drawing.Color.Yellow;
            label19.Location = new System.Drawing.Point(378, 8);
            label19.Name = "label43";
            label19.Size = new System.Drawing.Size(55, 21);
            label19.TabIndex = 413;
            label19.Text = "0";
            label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label26
            // 
            label_RPO2.BackColor = System.Drawing.Color.SlateBlue;
            label_RPO2.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_RPO2.ForeColor = System.Drawing.Color.White;
            label_RPO2.Location = new System.Drawing.Point(1139, 8);
            label_RPO2.Name = "label26";
            label_RPO2.Size = new System.Drawing.Size(65, 21);
            label_RPO2.TabIndex = 407;
            label_RPO2.Text = "-";
            label_RPO2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label58
            // 
            label16.BackColor = System.Drawing.Color.SlateBlue;
            label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label16.ForeColor = System.Drawing.Color.Yellow;
            label16.Location = new System.Drawing.Point(1063, 8);
            label16.Name = "label58";
            label16.Size = new System.Drawing.Size(61, 21);
            label16.TabIndex = 408;
            label16.Text = "0";
            label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_RPO1
            // 
            label_RPO1.BackColor = System.Drawing.Color.SlateBlue;
            label_RPO1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_RPO1.ForeColor = System.Drawing.Color.White;
            label_RPO1.Location = new System.Drawing.Point(1140, 8);
            label_RPO1.Name = "label_RPO1";
            label_RPO1.Size = new System.Drawing.Size(65, 21);
            label_RPO1.TabIndex = 409;
            label_RPO1.Text = "-";
            label_RPO1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label14
            // 
            label14.BackColor = System.Drawing.Color.SlateBlue;
            label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label14.ForeColor = System.Drawing.Color.Yellow;
            label14.Location = new System.Drawing.Point(1066, 8);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(57, 21);
            label14.TabIndex = 354;
            label14.Text = "0";
            label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button4
            // 
            buttonNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonNext.ForeColor = System.Drawing.Color.DarkRed;
            buttonNext.Location = new System.Drawing.Point(750, 7);
            buttonNext.Name = "button4";
            buttonNext.Size = new System.Drawing.Size(43, 23);
            buttonNext.TabIndex = 136;
            buttonNext.Text = "-";
            buttonNext.UseVisualStyleBackColor = true;
            buttonNext.Click += UncheckAllItems;
            // 
            // button1
            // 
            buttonPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            buttonPrevious.ForeColor = System.Drawing.Color.Black;
            buttonPrevious.Location = new System.Drawing.Point(146, 7);
            buttonPrevious.Name = "button1";
            buttonPrevious.Size = new System.Drawing.Size(43, 23);
            buttonPrevious.TabIndex = 338;
            buttonPrevious.Text = "+";
            buttonPrevious.UseVisualStyleBackColor = true;
            buttonPrevious.Click += CheckAllItems;
            // 
            // label7
            // 
            label7.BackColor = System.Drawing.Color.SlateBlue;
            label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label7.ForeColor = System.Drawing.Color.White;
            label7.Location = new System.Drawing.Point(0, 8);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(419, 20);
            label7.TabIndex = 224;
            label7.Text = "DATI POMPA";
            label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button2
            // 
            button_STARTTESTPOMPA.BackColor = System.Drawing.Color.YellowGreen;
            button_STARTTESTPOMPA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button_STARTTESTPOMPA.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button_STARTTESTPOMPA.ForeColor = System.Drawing.Color.Black;
            button_STARTTESTPOMPA.Location = new System.Drawing.Point(1141, 496);
            button_STARTTESTPOMPA.Name = "button2";
            button_STARTTESTPOMPA.Size = new System.Drawing.Size(334, 35);
            button_STARTTESTPOMPA.TabIndex = 196;
            button_STARTTESTPOMPA.Text = "AVVIA COLLAUDO";
            button_STARTTESTPOMPA.UseVisualStyleBackColor = false;
            button_STARTTESTPOMPA.Click += ToggleTestPump;
            // 
            // progressBar1
            // 
            progressBar1.ForeColor = System.Drawing.Color.CornflowerBlue;
            progressBar1.Location = new System.Drawing.Point(288, 150);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new System.Drawing.Size(261, 31);
            progressBar1.TabIndex = 158;
            // 
            // label29
            // 
            label_time.BackColor = System.Drawing.Color.SlateBlue;
            label_time.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_time.ForeColor = System.Drawing.Color.White;
            label_time.Location = new System.Drawing.Point(740, 150);
            label_time.Name = "label29";
            label_time.Size = new System.Drawing.Size(43, 31);
            label_time.TabIndex = 238;
            label_time.Text = "T";
            label_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_avanti
            // 
            button_continue.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            button_continue.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            button_continue.ForeColor = System.Drawing.Color.Black;
            button_continue.Location = new System.Drawing.Point(363, 380);
            button_continue.Name = "button_avanti";
            button_continue.Size = new System.Drawing.Size(111, 32);
            button_continue.TabIndex = 344;
            button_continue.Text = "Continua";
            button_continue.UseVisualStyleBackColor = true;
            button_continue.Visible = false;
            button_continue.Click += EnableColTest;
            // 
            // chart1
            // 
            chart1.AlwaysRecreateHotregions = true;
            chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea.Area3DStyle.Enable3D = true;
            chartArea.Area3DStyle.Light = Dundas.Charting.WinControl.LightStyle.Realistic;
            chartArea.Area3DStyle.WallWidth = 14;
            chartArea.AxisX.LabelsAutoFit = false;
            chartArea.AxisX.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            chartArea.AxisX.LabelStyle.FontColor = System.Drawing.Color.White;
            chartArea.AxisX.LabelStyle.Interval = 0D;
            chartArea.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea.AxisX.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.MajorGrid.Interval = 0D;
            chartArea.AxisX.MajorGrid.IntervalOffset = 0D;
            chartArea.AxisX.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.MajorTickMark.Interval = 0D;
            chartArea.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea.AxisX.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX.Margin = false;
            chartArea.AxisX.TitleColor = System.Drawing.Color.White;
            chartArea.AxisX2.LabelStyle.Interval = 0D;
            chartArea.AxisX2.LabelStyle.IntervalOffset = 0D;
            chartArea.AxisX2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX2.MajorGrid.Interval = 0D;
            chartArea.AxisX2.MajorGrid.IntervalOffset = 0D;
            chartArea.AxisX2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX2.MajorTickMark.Interval = 0D;
            chartArea.AxisX2.MajorTickMark.IntervalOffset = 0D;
            chartArea.AxisX2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisX2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.LabelsAutoFit = false;
            chartArea.AxisY.LabelStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            chartArea.AxisY.LabelStyle.FontColor = System.Drawing.Color.White;
            chartArea.AxisY.LabelStyle.Interval = 0D;
            chartArea.AxisY.LabelStyle.IntervalOffset = 0D;
            chartArea.AxisY.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.MajorGrid.Interval = 0D;
            chartArea.AxisY.MajorGrid.IntervalOffset = 0D;
            chartArea.AxisY.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.MajorTickMark.Interval = 0D;
            chartArea.AxisY.MajorTickMark.IntervalOffset = 0D;
            chartArea.AxisY.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY.TitleColor = System.Drawing.Color.White;
            chartArea.AxisY2.LabelStyle.Interval = 0D;
            chartArea.AxisY2.LabelStyle.IntervalOffset = 0D;
            chartArea.AxisY2.LabelStyle.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY2.LabelStyle.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY2.MajorGrid.Interval = 0D;
            chartArea.AxisY2.MajorGrid.IntervalOffset = 0D;
            chartArea.AxisY2.MajorGrid.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY2.MajorGrid.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY2.MajorTickMark.Interval = 0D;
            chartArea.AxisY2.MajorTickMark.IntervalOffset = 0D;
            chartArea.AxisY2.MajorTickMark.IntervalOffsetType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.AxisY2.MajorTickMark.IntervalType = Dundas.Charting.WinControl.DateTimeIntervalType.Auto;
            chartArea.BorderColor = System.Drawing.Color.Empty;
            chartArea.Name = "Flow";
            chart1.ChartAreas.Add(chartArea);
            // ChartAreas[1] / "SERIE1" with one strip line already in place: the runners add one and set StripLines[1].
            chartArea2.AxisY.StripLines.Add(new Dundas.Charting.WinControl.StripLine());
            chartArea2.Name = "SERIE1";
            chart1.ChartAreas.Add(chartArea2);
            legend.Enabled = false;
            legend.Name = "Default";
            chart1.Legends.Add(legend);
            chart1.Location = new System.Drawing.Point(579, 46);
            chart1.Name = "chart1";
            chart1.Palette = Dundas.Charting.WinControl.ChartColorPalette.Pastel;
            series.BorderColor = System.Drawing.Color.FromArgb(80, 5, 5, 5);
            series.ChartType = "FastLine";
            series.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            series.FontColor = System.Drawing.Color.White;
            series.Name = "Default";
            series.PaletteCustomColors = new System.Drawing.Color[0];
            series.ShadowOffset = 1;
            chart1.Series.Add(series);
            chart1.Size = new System.Drawing.Size(1142, 343);
            chart1.TabIndex = 241;
            chart1.Text = "chart1";
            title.Color = System.Drawing.Color.Transparent;
            title.Font = new System.Drawing.Font("Microsoft Sans Serif", 25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, 0);
            title.Name = "Default";
            chart1.Titles.Add(title);
            chart1.Visible = false;
            // 
            // label54
            // 
            label_nominal.BackColor = System.Drawing.Color.SlateBlue;
            label_nominal.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label_nominal.ForeColor = System.Drawing.Color.White;
            label_nominal.Location = new System.Drawing.Point(1143, 8);
            label_nominal.Name = "label54";
            label_nominal.Size = new System.Drawing.Size(121, 21);
            label_nominal.TabIndex = 231;
            label_nominal.Text = "-";
            label_nominal.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label34
            // 
            label22.BackColor = System.Drawing.Color.SlateBlue;
            label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label22.ForeColor = System.Drawing.Color.White;
            label22.Location = new System.Drawing.Point(1055, 8);
            label22.Name = "label34";
            label22.Size = new System.Drawing.Size(704, 21);
            label22.TabIndex = 233;
            label22.Text = "PRESSIONI MAX TARATURA :";
            label22.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // listView2
            // 
            ResultsList.BackColor = System.Drawing.Color.White;
            ResultsList.CheckBoxes = true;
            ResultsList.Font = new System.Drawing.Font("Microsoft Sans Serif", 19F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ResultsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            ResultsList.HideSelection = false;
            ResultsList.Location = new System.Drawing.Point(0, 31);
            ResultsList.MultiSelect = false;
            ResultsList.Name = "listView2";
            ResultsList.Size = new System.Drawing.Size(225, 150);
            ResultsList.TabIndex = 235;
            ResultsList.UseCompatibleStateImageBehavior = false;
            ResultsList.View = System.Windows.Forms.View.Details;
            ResultsList.ItemChecked += OnTestItemChecked;
            // 
            // pictureBox26
            // 
            pictureBoxHeader.BackgroundImage = Properties.Resources.cornice_grigia_vert;
            pictureBoxHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pictureBoxHeader.Location = new System.Drawing.Point(701, 1);
            pictureBoxHeader.Name = "pictureBox26";
            pictureBoxHeader.Size = new System.Drawing.Size(8, 389);
            pictureBoxHeader.TabIndex = 888;
            pictureBoxHeader.TabStop = false;
            // 
            // label48
            // 
            StatusLabel.AutoSize = true;
            StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            StatusLabel.ForeColor = System.Drawing.Color.LimeGreen;
            StatusLabel.Location = new System.Drawing.Point(571, 51);
            StatusLabel.Name = "label48";
            StatusLabel.Size = new System.Drawing.Size(0, 51);
            StatusLabel.TabIndex = 409;
            // 
            // FormTestPompa
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1144, 1145);
            Controls.Add(panel_main);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTestPompa";
            Text = "FORM COLLAUDO POMPE";
            panel_main.ResumeLayout(false);
            tabControlMain.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPressureLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxPressureControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxIndicatorF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxBackground)).EndInit();
            panelSummary.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBoxHeader)).EndInit();
            ResumeLayout(false);
        }
    }
}
