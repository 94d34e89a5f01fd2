/*
 * Shows, edits and saves the board calibration settings kept in impostazioni_boards.config, in the
 * program's base directory. The constructor loads the file through GetBoardSetting, which also
 * sets the static current_boardSetting shared with the rest of the program. It then copies every
 * field into the controls, rebuilding the four RT arrays from Form1 constants when their lengths
 * are wrong. The write button reloads the file, validates the IP address, the port and the sixteen
 * array text boxes, copies the controls back and saves through SaveBoardSetting. The pulser check
 * box decides whether the serial port combo box can be used.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Data;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.Globalization;
using System.Net;
using Support2;

namespace RAILMASTER
{
    /// <summary>
    /// A settings window whose only persistent state is one BoardSetting object, read and written
    /// as a whole file.
    /// </summary>
    public class FormTaraturaScheda : Form
    {


        #region VAR


        //-----------------------------------------------------------VAR
        public NumberFormatInfo BoardDecimalFormat = new NumberFormatInfo();
        /// <summary>
        /// Static, so every instance and other classes see the same object. GetBoardSetting and
        /// SaveBoardSetting assign it; the constructor and the Enter handler read it.
        /// </summary>
        public static BoardSetting current_boardSetting;
        private string comPortSelected;

        private bool go_close = false;

        #endregion






        //----------------------------------------------------------------CTOR
        public FormTaraturaScheda()   
        {
            // Must run first, since every later line writes into controls it creates.
            InitializeComponent();

            // The port list is bound before the saved port is selected further down, so the saved
            // name can be matched against current port names.
            comboBox_COMPorts.DataSource = SerialPort.GetPortNames();

            // inserisce le impostazioni gia' salvate sul file impostazioni_boards.config
            this.GetBoardSetting();

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // stored values must fit the ranges set in InitializeComponent.
            numericUpDown_RT_threshold.Value = current_boardSetting.RT_threshold;
            numericUpDown_kobolt_tollerance.Value = (decimal)current_boardSetting.Kobolt_tollerance;
            numericUpDownCh.Value = current_boardSetting.piezo_channel;
            numericUpDown_offset_rt.Value = current_boardSetting.offset_rt;
            numericUpDown1.Value = (decimal)current_boardSetting.adj_tension;
            checkBox_pulser.Checked = current_boardSetting.pulser;
            textBoxPort.Text = current_boardSetting.port.ToString();
            textBoxIP.Text = current_boardSetting.ip_addr;

            // Setting Checked above raises CheckedChanged only when the value changes. The check
            // box starts unchecked and the combo box starts enabled, so the false branch is what
            // disables the combo box when pulser is off.
            if (current_boardSetting.pulser)
            {
                comboBox_COMPorts.Enabled = true;
            }
            else
            {
                comboBox_COMPorts.Enabled = false;
            }

            //  colloca la spina predefinita selezionata quando si aprì la finestra
            if (current_boardSetting.comPort != "")
            {
                // An empty string means no port was saved, so the data source's default selection
                // stays.
                comboBox_COMPorts.SelectedItem = current_boardSetting.comPort;
            }


            #region new rev 5.0.0.7

            // Each array needs exactly four entries, one per column of text boxes. If any one has
            // another length, all four are rebuilt, even those of correct length. For example,
            // RT_1400 of length 3 resets RT_1600, RT_1800 and RT_offset to the Form1 constants as
            // well.
            if (current_boardSetting.RT_1400.Length != 4 ||
                current_boardSetting.RT_1600.Length != 4 ||
                current_boardSetting.RT_1800.Length != 4 ||
                current_boardSetting.RT_offset.Length != 4
                )
            {
                // reset setting
                current_boardSetting.RT_1400 = new int[4];
                current_boardSetting.RT_1600 = new int[4];
                current_boardSetting.RT_1800 = new int[4];
                current_boardSetting.RT_offset = new int[4];

                // Fills indexes 0 to 3 with the same constant for every column.
                for (byte b = 0; b < 4; b++)
                {

                    current_boardSetting.RT_1400[b] = Form1.TRIGGER_1400;
                    current_boardSetting.RT_1600[b] = Form1.TRIGGER_1600;
                    current_boardSetting.RT_1800[b] = Form1.TRIGGER_1800;
                    current_boardSetting.RT_offset[b] = Form1.OFFSET_TEMPO_RISPOSTA; // new rev 5.0.0.8
                }
            }

            // The text boxes show the arrays, whether loaded or just rebuilt.
            {
                // Index 0..3 maps to the _2_8, _3_9, _4_10 and _5_11 boxes in that order.
                // Assign_Values reads them back with the same mapping, so both must change
                // together.
                textBox_1400_2_8.Text = current_boardSetting.RT_1400[0].ToString();
                textBox_1400_3_9.Text = current_boardSetting.RT_1400[1].ToString();
                textBox_1400_4_10.Text = current_boardSetting.RT_1400[2].ToString();
                textBox_1400_5_11.Text = current_boardSetting.RT_1400[3].ToString();

                textBox_1600_2_8.Text = current_boardSetting.RT_1600[0].ToString();
                textBox_1600_3_9.Text = current_boardSetting.RT_1600[1].ToString();
                textBox_1600_4_10.Text = current_boardSetting.RT_1600[2].ToString();
                textBox_1600_5_11.Text = current_boardSetting.RT_1600[3].ToString();

                textBox_1800_2_8.Text = current_boardSetting.RT_1800[0].ToString();
                textBox_1800_3_9.Text = current_boardSetting.RT_1800[1].ToString();
                textBox_1800_4_10.Text = current_boardSetting.RT_1800[2].ToString();
                textBox_1800_5_11.Text = current_boardSetting.RT_1800[3].ToString();

                textBox_Offset_2_8.Text = current_boardSetting.RT_offset[0].ToString();
                textBox_Offset_3_9.Text = current_boardSetting.RT_offset[1].ToString();
                textBox_Offset_4_10.Text = current_boardSetting.RT_offset[2].ToString();
                textBox_Offset_5_11.Text = current_boardSetting.RT_offset[3].ToString();
            }


            #endregion

            // Affects only this NumberFormatInfo instance, not the thread culture used by
            // Convert.ToInt32 in Assign_Values.
            BoardDecimalFormat.NumberDecimalSeparator = ",";
        } // END CTOR



        /// <summary>
        /// Loads impostazioni_boards.config from the program folder. If the file is missing, the
        /// defaults are used and an error is logged. If reading throws, the exception is logged and
        /// the defaults are used.
        /// </summary>
        public BoardSetting GetBoardSetting()
        {
            // A fresh object that the file, or the defaults, replace or fill.
            BoardSetting data = new BoardSetting();

            try
            {
                
                // BaseDirectory normally ends with a separator, so the path has a doubled
                // backslash, which Windows path handling accepts.
                string fname = AppDomain.CurrentDomain.BaseDirectory + "\\" + "impostazioni_boards.config";

             
                if (System.IO.File.Exists(fname))
                {
                    // new rev 5.0.0.4
                    data = (BoardSetting)Util.DeserializeFileObject<BoardSetting>(fname);

                    // new rev 5.0.0.3
                    if (data.Kobolt_tollerance == 0)
                    {
                        // Zero counts as unset for these three fields and gets the same value
                        // SetDefaults uses. RT_threshold is not patched, so a stored 0 stays 0.
                        data.Kobolt_tollerance = 1;
                    }
                    if (data.piezo_channel == 0)
                    {
                        data.piezo_channel = 1;
                    }
                    if (data.adj_tension == 0)
                    {
                        data.adj_tension = 1.2f;
                    }

                    // A null address replaces both the address and the port, so any port stored
                    // alongside it is discarded.
                    if (data.ip_addr == null)   // compatibility bw to 4_0_4_4
                    {
                        data.ip_addr = "127.0.0.1";
                        data.port = 192;
                    }

                }
                else   // file impostazioni_boards.config non esiste. 1st time
                {
                    // SetDefaults leaves the RT arrays and offset_rt as the new object has them.
                    SetDefaults(data);

                    ILog log = LogManager.GetLogger("impostazioni_boards.config");
                    // The message text comes from the resource table.
                    log.Error(ResourceLookup.GetString(25402));
                }
                
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger("impostazioni_boards.config");
                log.Error("Eccezione. " + "\n" + e.Message);

                // Starts again from a new object, so values partly read or patched before the
                // exception are dropped.
                data = new BoardSetting();
                SetDefaults(data);
            }



            // Runs on every path, including the missing-file and exception paths, so callers see
            // the defaults after an unreadable file.
            current_boardSetting = data;


            return data;
        }
        /// <summary>
        /// The settings used when the file is missing or cannot be read.
        /// </summary>
        private static void SetDefaults(BoardSetting data)
        {
            // defaults values
            data.RT_threshold = 96;
            data.Kobolt_tollerance = 1;
            data.piezo_channel = 1;
            data.adj_tension = 1.2f;
            data.ip_addr = "127.0.0.1";   // rev 4_0_4_5
            data.port = 192;

            // With pulser false the constructor disables the COM port combo box.
            data.pulser = false;

            // new rev 5.0.1.0
            data.comPort = "";
        }

        /// <summary>
        /// The file is replaced as a whole. The static setting is updated only when the write
        /// succeeds; a failure is logged and returns false.
        /// </summary>
        public bool SaveBoardSetting(BoardSetting data)
            {
                try
                {
                    #region serialize

                   // The whole object is serialized, so every field is written on each save, not
                   // only the ones edited here.
                   string  rs = Util.SerializeObject(data);
                   // WriteAllText creates or overwrites the file; a failure here skips the static
                   // assignment below.
                   System.IO.File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "\\" + "impostazioni_boards.config", rs);

                    #endregion



                    // The static now refers to the same instance the caller passed, not a copy
                    // made here.
                    current_boardSetting = data;
                    return true;
                }
                catch (Exception e)
                {
                    ILog log = LogManager.GetLogger("SaveBoardSetting");
                    log.Error("SaveBoardSetting: " + e.Message);
                    return false;
                }
        }



        #region events

        private void button_write_Click(object sender, EventArgs e)
        {
            // Only one fixed login value may save; any other shows a warning and returns before
            // anything is read or written.
            if (Form1.LOGIN != "Ing. Ferraro")
            {
                MessageBox.Show(ResourceLookup.GetString(25589), ResourceLookup.GetString(24576), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }


            // Reloads from the file rather than reusing the static, so fields this form does not
            // edit keep their stored values. The call also reassigns current_boardSetting to this
            // same object.
            BoardSetting data = GetBoardSetting();

            data.ip_addr = textBoxIP.Text;


            // new rev 5.0.1.0
            data.RT_1400= new int[4];
            // The arrays are new and zero-filled, so Assign_Values writes into them. If it fails,
            // the method returns before saving, and partly filled arrays go nowhere.
            data.RT_1600 = new int[4];
            data.RT_1800 = new int[4];
            data.RT_offset = new int[4];

            // new rev 5.0.1.2
            IPAddress addr = null;
            // The address text is checked first; the port and the cells are checked only when it
            // parses.
            if (IPAddress.TryParse(data.ip_addr, out addr))
            {
                int port;
                bool portOk = int.TryParse(textBoxPort.Text, out port);
                // Assigned even when parsing fails, in which case it is 0, but portOk stops the
                // save.
                data.port = port;

                // Only an upper limit is checked. For example, 600 is rejected with the same
                // message as bad cells, while 512 is accepted.
                if (portOk && data.port <= 512)
                {
                    // The numeric controls, pulser and COM port are copied only after all sixteen
                    // cells parse.
                    if (Assign_Values(ref data) == true)
                    {
                        // new rev 5.0.0.7
                        data.RT_threshold = (byte)numericUpDown_RT_threshold.Value;
                        data.Kobolt_tollerance = (float)numericUpDown_kobolt_tollerance.Value;
                        data.piezo_channel = (byte)numericUpDownCh.Value;
                        data.offset_rt = (int)numericUpDown_offset_rt.Value; // new rev 4.0.4.6  // deprecated rev 5.0.0.7
                        data.adj_tension = (float)numericUpDown1.Value;       // new rev 4.0.4.6
                        data.pulser = checkBox_pulser.Checked;
                        // Uses the combo box text, which is empty when no port is selected.
                        data.comPort = comboBox_COMPorts.Text;
                    }
                    else
                    {
                       

                        MessageBox.Show("Inserire valori corretti nelle caselline", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Inserire valori corretti nelle caselline", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                
            }
            else
            {
                MessageBox.Show("Indirizzo IP non valido", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation below appears only if the file write succeeded.
            if (!SaveBoardSetting(data))
            {
                MessageBox.Show("Impossibile salvare le impostazioni", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

           // new rev 5.0.0.3
            MessageBox.Show("Nuove impostazioni salvate", "SALVATAGGIO", MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        /// <summary>
        /// Parses the sixteen cells in row order with Convert.ToInt32 and the current culture.
        /// Empty text, letters or values outside the int range throw, and the catch turns that into
        /// false. Cells already parsed keep their values. For example, "12a" in textBox_1600_3_9
        /// leaves all of RT_1400 and RT_1600[0] filled and the rest zero.
        /// </summary>
        private bool Assign_Values(ref BoardSetting b)
        {
            bool ok = true;

            try
            {
                #region RT

                // new rev 5.0.1.0
                b.RT_1400[0] = Convert.ToInt32(textBox_1400_2_8.Text);
                b.RT_1400[1] = Convert.ToInt32(textBox_1400_3_9.Text);
                b.RT_1400[2] = Convert.ToInt32(textBox_1400_4_10.Text);
                b.RT_1400[3] = Convert.ToInt32(textBox_1400_5_11.Text);

                b.RT_1600[0] = Convert.ToInt32(textBox_1600_2_8.Text);
                b.RT_1600[1] = Convert.ToInt32(textBox_1600_3_9.Text);
                b.RT_1600[2] = Convert.ToInt32(textBox_1600_4_10.Text);
                b.RT_1600[3] = Convert.ToInt32(textBox_1600_5_11.Text);

                b.RT_1800[0] = Convert.ToInt32(textBox_1800_2_8.Text);
                b.RT_1800[1] = Convert.ToInt32(textBox_1800_3_9.Text);
                b.RT_1800[2] = Convert.ToInt32(textBox_1800_4_10.Text);
                b.RT_1800[3] = Convert.ToInt32(textBox_1800_5_11.Text);

                b.RT_offset[0] = Convert.ToInt32(textBox_Offset_2_8.Text);
                b.RT_offset[1] = Convert.ToInt32(textBox_Offset_3_9.Text);
                b.RT_offset[2] = Convert.ToInt32(textBox_Offset_4_10.Text);
                b.RT_offset[3] = Convert.ToInt32(textBox_Offset_5_11.Text);
                #endregion


            }
            catch
            {
                ok = false;
            }

            return ok;
        }

      

        /// <summary>
        /// The same rule the constructor applies at load: the COM port can be chosen only when the
        /// pulser is checked.
        /// </summary>
        private void checkBox_pulser_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_pulser.Checked)
            {
                comboBox_COMPorts.Enabled = true;
            }
            else
            {
                comboBox_COMPorts.Enabled = false;
            }
        }



        /// <summary>
        /// IndexOf returns -1 when the saved port is not among the bound names, and a SelectedIndex
        /// of -1 clears the selection.
        /// </summary>
        private void FormTaraturaScheda_Enter(object sender, EventArgs e)
        {
             comboBox_COMPorts.SelectedIndex = comboBox_COMPorts.Items.IndexOf( current_boardSetting.comPort);
        }



        private void buttonExit_Click(object sender, EventArgs e)
        {
            // Closing is left to Form1; this handler does not close or dispose the form itself.
            Form1.chiudi_taraturascheda();
        }

        #endregion



        #region designer

        protected override void Dispose(bool disposing)
        {
            // The components container is never assigned in this class, so only base.Dispose
            // releases the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sizes, positions, tab indexes and texts come from NumberTable and ResourceLookup at run
        /// time. panel_settings starts hidden, yet the pulser check box, COM port combo box and
        /// numeric controls inside it are still loaded and saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonExit = new System.Windows.Forms.Button();
            this.button_write = new System.Windows.Forms.Button();
            this.groupBox_network = new System.Windows.Forms.GroupBox();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.textBoxIP = new System.Windows.Forms.TextBox();
            this.label_port = new System.Windows.Forms.Label();
            this.label_ip = new System.Windows.Forms.Label();
            this.panel_settings = new System.Windows.Forms.Panel();
            this.comboBox_COMPorts = new System.Windows.Forms.ComboBox();
            this.label_comPort = new System.Windows.Forms.Label();
            this.checkBox_pulser = new System.Windows.Forms.CheckBox();
            this.numericUpDownCh = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_RT = new System.Windows.Forms.GroupBox();
            this.numericUpDown_offset_rt = new System.Windows.Forms.NumericUpDown();
            this.label_RT_threshold = new System.Windows.Forms.Label();
            this.numericUpDown_RT_threshold = new System.Windows.Forms.NumericUpDown();
            this.label_offset_rt = new System.Windows.Forms.Label();
            this.label_setting1 = new System.Windows.Forms.Label();
            this.label_setting2 = new System.Windows.Forms.Label();
            this.numericUpDown_kobolt_tollerance = new System.Windows.Forms.NumericUpDown();
            this.label_title = new System.Windows.Forms.Label();
            this.pictureBox_frame = new System.Windows.Forms.PictureBox();
            this.groupBox_boards = new System.Windows.Forms.GroupBox();
            this.label_row4 = new System.Windows.Forms.Label();
            this.label_row3 = new System.Windows.Forms.Label();
            this.label_row2 = new System.Windows.Forms.Label();
            this.label_row1 = new System.Windows.Forms.Label();
            this.textBox_1400_2_8 = new System.Windows.Forms.TextBox();
            this.textBox_1400_3_9 = new System.Windows.Forms.TextBox();
            this.textBox_1400_4_10 = new System.Windows.Forms.TextBox();
            this.textBox_1400_5_11 = new System.Windows.Forms.TextBox();
            this.textBox_1600_5_11 = new System.Windows.Forms.TextBox();
            this.textBox_1600_4_10 = new System.Windows.Forms.TextBox();
            this.textBox_1600_3_9 = new System.Windows.Forms.TextBox();
            this.textBox_1600_2_8 = new System.Windows.Forms.TextBox();
            this.textBox_1800_5_11 = new System.Windows.Forms.TextBox();
            this.textBox_1800_4_10 = new System.Windows.Forms.TextBox();
            this.textBox_1800_3_9 = new System.Windows.Forms.TextBox();
            this.textBox_1800_2_8 = new System.Windows.Forms.TextBox();
            this.textBox_Offset_5_11 = new System.Windows.Forms.TextBox();
            this.textBox_Offset_4_10 = new System.Windows.Forms.TextBox();
            this.textBox_Offset_3_9 = new System.Windows.Forms.TextBox();
            this.textBox_Offset_2_8 = new System.Windows.Forms.TextBox();
            this.label_row5 = new System.Windows.Forms.Label();
            this.panel3.SuspendLayout();
            this.groupBox_network.SuspendLayout();
            this.panel_settings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox_RT.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_offset_rt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RT_threshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kobolt_tollerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_frame)).BeginInit();
            this.groupBox_boards.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel3.Controls.Add(this.groupBox_boards);
            this.panel3.Controls.Add(this.buttonExit);
            this.panel3.Controls.Add(this.button_write);
            this.panel3.Controls.Add(this.groupBox_network);
            this.panel3.Controls.Add(this.panel_settings);
            this.panel3.Controls.Add(this.pictureBox_frame);
            this.panel3.Controls.Add(this.label_title);
            this.panel3.Location = new System.Drawing.Point(-1, 0);
            this.panel3.Name = ResourceLookup.GetString(24586);
            this.panel3.Size = new System.Drawing.Size(NumberTable.dcn(195), NumberTable.dcn(335));
            this.panel3.TabIndex = NumberTable.dcn(0);
            // 
            // buttonExit
            // 
            this.buttonExit.BackColor = System.Drawing.Color.Gray;
            this.buttonExit.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(35));
            this.buttonExit.ForeColor = System.Drawing.Color.Black;
            this.buttonExit.Location = new System.Drawing.Point(NumberTable.dcn(392), NumberTable.dcn(313));
            this.buttonExit.Name = ResourceLookup.GetString(24633);
            this.buttonExit.Size = new System.Drawing.Size(NumberTable.dcn(118), NumberTable.dcn(40));
            this.buttonExit.TabIndex = NumberTable.dcn(325);
            this.buttonExit.Text = ResourceLookup.GetString(24620);
            this.buttonExit.UseVisualStyleBackColor = false;
            this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
            // 
            // button_write
            // 
            this.button_write.BackColor = System.Drawing.Color.Green;
            this.button_write.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_write.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(35));
            this.button_write.ForeColor = System.Drawing.Color.Black;
            this.button_write.Location = new System.Drawing.Point(NumberTable.dcn(393), NumberTable.dcn(313));
            this.button_write.Name = ResourceLookup.GetString(24617);
            this.button_write.Size = new System.Drawing.Size(NumberTable.dcn(60), NumberTable.dcn(40));
            this.button_write.TabIndex = NumberTable.dcn(328);
            this.button_write.Text = ResourceLookup.GetString(24670);
            this.button_write.UseVisualStyleBackColor = false;
            this.button_write.Click += new System.EventHandler(this.button_write_Click);
            // 
            // groupBox_network
            // 
            this.groupBox_network.Controls.Add(this.textBoxPort);
            this.groupBox_network.Controls.Add(this.textBoxIP);
            this.groupBox_network.Controls.Add(this.label_port);
            this.groupBox_network.Controls.Add(this.label_ip);
            this.groupBox_network.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(36));
            this.groupBox_network.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_network.Location = new System.Drawing.Point(NumberTable.dcn(10), NumberTable.dcn(324));
            this.groupBox_network.Name = ResourceLookup.GetString(24667);
            this.groupBox_network.Size = new System.Drawing.Size(NumberTable.dcn(394), NumberTable.dcn(81));
            this.groupBox_network.TabIndex = NumberTable.dcn(327);
            this.groupBox_network.TabStop = false;
            this.groupBox_network.Text = ResourceLookup.GetString(24695);
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(NumberTable.dcn(44), NumberTable.dcn(5));
            this.textBoxPort.Name = ResourceLookup.GetString(24677);
            this.textBoxPort.Size = new System.Drawing.Size(NumberTable.dcn(36), NumberTable.dcn(25));
            this.textBoxPort.TabIndex = NumberTable.dcn(330);
            // 
            // textBoxIP
            // 
            this.textBoxIP.Location = new System.Drawing.Point(NumberTable.dcn(44), NumberTable.dcn(37));
            this.textBoxIP.Name = ResourceLookup.GetString(24681);
            this.textBoxIP.Size = new System.Drawing.Size(NumberTable.dcn(36), NumberTable.dcn(25));
            this.textBoxIP.TabIndex = NumberTable.dcn(332);
            // 
            // label_port
            // 
            this.label_port.BackColor = System.Drawing.Color.Transparent;
            this.label_port.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_port.ForeColor = System.Drawing.Color.White;
            this.label_port.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(24));
            this.label_port.Name = ResourceLookup.GetString(24735);
            this.label_port.Size = new System.Drawing.Size(NumberTable.dcn(96), NumberTable.dcn(3));
            this.label_port.TabIndex = NumberTable.dcn(333);
            this.label_port.Text = ResourceLookup.GetString(24710);
            // 
            // label_ip
            // 
            this.label_ip.BackColor = System.Drawing.Color.Transparent;
            this.label_ip.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_ip.ForeColor = System.Drawing.Color.White;
            this.label_ip.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(40));
            this.label_ip.Name = ResourceLookup.GetString(24707);
            this.label_ip.Size = new System.Drawing.Size(NumberTable.dcn(105), NumberTable.dcn(3));
            this.label_ip.TabIndex = NumberTable.dcn(335);
            this.label_ip.Text = ResourceLookup.GetString(24714);
            // 
            // panel_settings
            // 
            this.panel_settings.BackColor = System.Drawing.Color.Black;
            this.panel_settings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel_settings.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel_settings.Controls.Add(this.comboBox_COMPorts);
            this.panel_settings.Controls.Add(this.label_comPort);
            this.panel_settings.Controls.Add(this.checkBox_pulser);
            this.panel_settings.Controls.Add(this.numericUpDownCh);
            this.panel_settings.Controls.Add(this.numericUpDown1);
            this.panel_settings.Controls.Add(this.groupBox_RT);
            this.panel_settings.Controls.Add(this.label_setting1);
            this.panel_settings.Controls.Add(this.label_setting2);
            this.panel_settings.Controls.Add(this.numericUpDown_kobolt_tollerance);
            this.panel_settings.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.panel_settings.Location = new System.Drawing.Point(NumberTable.dcn(395), NumberTable.dcn(69));
            this.panel_settings.Name = ResourceLookup.GetString(24765);
            this.panel_settings.Size = new System.Drawing.Size(NumberTable.dcn(380), NumberTable.dcn(396));
            this.panel_settings.TabIndex = NumberTable.dcn(330);
            this.panel_settings.Visible = false;
            // 
            // comboBox_COMPorts
            // 
            this.comboBox_COMPorts.FormattingEnabled = true;
            this.comboBox_COMPorts.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(23));
            this.comboBox_COMPorts.Name = ResourceLookup.GetString(24740);
            this.comboBox_COMPorts.Size = new System.Drawing.Size(NumberTable.dcn(93), NumberTable.dcn(25));
            this.comboBox_COMPorts.TabIndex = NumberTable.dcn(328);
            // 
            // label_comPort
            // 
            this.label_comPort.BackColor = System.Drawing.Color.Transparent;
            this.label_comPort.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_comPort.ForeColor = System.Drawing.Color.White;
            this.label_comPort.Location = new System.Drawing.Point(NumberTable.dcn(6), NumberTable.dcn(7));
            this.label_comPort.Name = ResourceLookup.GetString(24788);
            this.label_comPort.Size = new System.Drawing.Size(NumberTable.dcn(124), NumberTable.dcn(27));
            this.label_comPort.TabIndex = NumberTable.dcn(226);
            this.label_comPort.Text = ResourceLookup.GetString(24787);
            // 
            // checkBox_pulser
            // 
            this.checkBox_pulser.AutoSize = true;
            this.checkBox_pulser.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.checkBox_pulser.ForeColor = System.Drawing.SystemColors.Menu;
            this.checkBox_pulser.Location = new System.Drawing.Point(0, NumberTable.dcn(397));
            this.checkBox_pulser.Name = ResourceLookup.GetString(24780);
            this.checkBox_pulser.Size = new System.Drawing.Size(NumberTable.dcn(113), NumberTable.dcn(42));
            this.checkBox_pulser.TabIndex = NumberTable.dcn(333);
            this.checkBox_pulser.Text = ResourceLookup.GetString(24828);
            this.checkBox_pulser.UseVisualStyleBackColor = true;
            this.checkBox_pulser.CheckedChanged += new System.EventHandler(this.checkBox_pulser_CheckedChanged);
            // 
            // numericUpDownCh
            // 
            this.numericUpDownCh.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(38));
            this.numericUpDownCh.Location = new System.Drawing.Point(NumberTable.dcn(234), NumberTable.dcn(7));
            this.numericUpDownCh.Maximum = new decimal(new int[] { NumberTable.dcn(9), 0, 0, 0 });
            this.numericUpDownCh.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownCh.Name = ResourceLookup.GetString(24810);
            this.numericUpDownCh.Size = new System.Drawing.Size(NumberTable.dcn(58), NumberTable.dcn(33));
            this.numericUpDownCh.TabIndex = NumberTable.dcn(224);
            this.numericUpDownCh.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.DecimalPlaces = 2;
            this.numericUpDown1.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(38));
            this.numericUpDown1.Increment = new decimal(new int[] { 1, 0, 0, NumberTable.dcn(197) });
            this.numericUpDown1.Location = new System.Drawing.Point(NumberTable.dcn(234), NumberTable.dcn(162));
            this.numericUpDown1.Maximum = new decimal(new int[] { NumberTable.dcn(15), 0, 0, NumberTable.dcn(398) });
            this.numericUpDown1.Minimum = new decimal(new int[] { NumberTable.dcn(12), 0, 0, NumberTable.dcn(398) });
            this.numericUpDown1.Name = ResourceLookup.GetString(24858);
            this.numericUpDown1.Size = new System.Drawing.Size(NumberTable.dcn(58), NumberTable.dcn(33));
            this.numericUpDown1.TabIndex = NumberTable.dcn(335);
            this.numericUpDown1.Value = new decimal(new int[] { NumberTable.dcn(12), 0, 0, NumberTable.dcn(398) });
            // 
            // groupBox_RT
            // 
            this.groupBox_RT.Controls.Add(this.numericUpDown_offset_rt);
            this.groupBox_RT.Controls.Add(this.label_RT_threshold);
            this.groupBox_RT.Controls.Add(this.numericUpDown_RT_threshold);
            this.groupBox_RT.Controls.Add(this.label_offset_rt);
            this.groupBox_RT.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(36), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_RT.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_RT.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(65));
            this.groupBox_RT.Name = ResourceLookup.GetString(24884);
            this.groupBox_RT.Size = new System.Drawing.Size(NumberTable.dcn(399), NumberTable.dcn(122));
            this.groupBox_RT.TabIndex = NumberTable.dcn(136);
            this.groupBox_RT.TabStop = false;
            this.groupBox_RT.Text = ResourceLookup.GetString(24895);
            // 
            // numericUpDown_offset_rt
            // 
            this.numericUpDown_offset_rt.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(38));
            this.numericUpDown_offset_rt.Location = new System.Drawing.Point(NumberTable.dcn(127), NumberTable.dcn(90));
            this.numericUpDown_offset_rt.Minimum = new decimal(new int[] { NumberTable.dcn(54), 0, 0, NumberTable.dcn(400) });
            this.numericUpDown_offset_rt.Name = ResourceLookup.GetString(24877);
            this.numericUpDown_offset_rt.Size = new System.Drawing.Size(NumberTable.dcn(58), NumberTable.dcn(33));
            this.numericUpDown_offset_rt.TabIndex = NumberTable.dcn(336);
            // 
            // label_RT_threshold
            // 
            this.label_RT_threshold.BackColor = System.Drawing.Color.Transparent;
            this.label_RT_threshold.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_RT_threshold.ForeColor = System.Drawing.Color.White;
            this.label_RT_threshold.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(40));
            this.label_RT_threshold.Name = ResourceLookup.GetString(24920);
            this.label_RT_threshold.Size = new System.Drawing.Size(NumberTable.dcn(87), NumberTable.dcn(3));
            this.label_RT_threshold.TabIndex = NumberTable.dcn(231);
            this.label_RT_threshold.Text = ResourceLookup.GetString(24903);
            // 
            // numericUpDown_RT_threshold
            // 
            this.numericUpDown_RT_threshold.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(38));
            this.numericUpDown_RT_threshold.Location = new System.Drawing.Point(NumberTable.dcn(127), NumberTable.dcn(29));
            this.numericUpDown_RT_threshold.Maximum = new decimal(new int[] { NumberTable.dcn(397), 0, 0, 0 });
            this.numericUpDown_RT_threshold.Name = ResourceLookup.GetString(24955);
            this.numericUpDown_RT_threshold.Size = new System.Drawing.Size(NumberTable.dcn(58), NumberTable.dcn(33));
            this.numericUpDown_RT_threshold.TabIndex = NumberTable.dcn(201);
            // 
            // label_offset_rt
            // 
            this.label_offset_rt.BackColor = System.Drawing.Color.Transparent;
            this.label_offset_rt.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_offset_rt.ForeColor = System.Drawing.Color.White;
            this.label_offset_rt.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(90));
            this.label_offset_rt.Name = ResourceLookup.GetString(24939);
            this.label_offset_rt.Size = new System.Drawing.Size(NumberTable.dcn(87), NumberTable.dcn(3));
            this.label_offset_rt.TabIndex = NumberTable.dcn(338);
            this.label_offset_rt.Text = ResourceLookup.GetString(24978);
            // 
            // label_setting1
            // 
            this.label_setting1.BackColor = System.Drawing.Color.Transparent;
            this.label_setting1.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_setting1.ForeColor = System.Drawing.Color.White;
            this.label_setting1.Location = new System.Drawing.Point(NumberTable.dcn(6), NumberTable.dcn(401));
            this.label_setting1.Name = ResourceLookup.GetString(25014);
            this.label_setting1.Size = new System.Drawing.Size(NumberTable.dcn(68), NumberTable.dcn(27));
            this.label_setting1.TabIndex = NumberTable.dcn(336);
            this.label_setting1.Text = ResourceLookup.GetString(25021);
            // 
            // label_setting2
            // 
            this.label_setting2.BackColor = System.Drawing.Color.Transparent;
            this.label_setting2.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_setting2.ForeColor = System.Drawing.Color.White;
            this.label_setting2.Location = new System.Drawing.Point(NumberTable.dcn(6), NumberTable.dcn(264));
            this.label_setting2.Name = ResourceLookup.GetString(24998);
            this.label_setting2.Size = new System.Drawing.Size(NumberTable.dcn(87), NumberTable.dcn(3));
            this.label_setting2.TabIndex = NumberTable.dcn(344);
            this.label_setting2.Text = ResourceLookup.GetString(25005);
            // 
            // numericUpDown_kobolt_tollerance
            // 
            this.numericUpDown_kobolt_tollerance.DecimalPlaces = 1;
            this.numericUpDown_kobolt_tollerance.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(38));
            this.numericUpDown_kobolt_tollerance.Increment = new decimal(new int[] { 1, 0, 0, NumberTable.dcn(398) });
            this.numericUpDown_kobolt_tollerance.Location = new System.Drawing.Point(NumberTable.dcn(234), NumberTable.dcn(260));
            this.numericUpDown_kobolt_tollerance.Maximum = new decimal(new int[] { NumberTable.dcn(54), 0, 0, NumberTable.dcn(398) });
            this.numericUpDown_kobolt_tollerance.Minimum = new decimal(new int[] { 1, 0, 0, NumberTable.dcn(398) });
            this.numericUpDown_kobolt_tollerance.Name = ResourceLookup.GetString(25025);
            this.numericUpDown_kobolt_tollerance.Size = new System.Drawing.Size(NumberTable.dcn(58), NumberTable.dcn(33));
            this.numericUpDown_kobolt_tollerance.TabIndex = NumberTable.dcn(228);
            this.numericUpDown_kobolt_tollerance.Value = new decimal(new int[] { 1, 0, 0, NumberTable.dcn(398) });
            // 
            // label_title
            // 
            this.label_title.BackColor = System.Drawing.Color.Navy;
            this.label_title.Font = new System.Drawing.Font(ResourceLookup.GetString(25073), NumberTable.dnc(39), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Location = new System.Drawing.Point(2, 1);
            this.label_title.Name = ResourceLookup.GetString(25069);
            this.label_title.Size = new System.Drawing.Size(NumberTable.dcn(402), NumberTable.dcn(56));
            this.label_title.TabIndex = NumberTable.dcn(35);
            this.label_title.Text = ResourceLookup.GetString(26132);
            this.label_title.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // pictureBox_frame
            // 
            this.pictureBox_frame.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_frame.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia;
            this.pictureBox_frame.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_frame.Location = new System.Drawing.Point(2, NumberTable.dcn(49));
            this.pictureBox_frame.Name = ResourceLookup.GetString(26139);
            this.pictureBox_frame.Size = new System.Drawing.Size(NumberTable.dcn(403), NumberTable.dcn(8));
            this.pictureBox_frame.TabIndex = NumberTable.dcn(404);
            this.pictureBox_frame.TabStop = false;
            // 
            // groupBox_boards
            // 
            this.groupBox_boards.Controls.Add(this.textBox_Offset_5_11);
            this.groupBox_boards.Controls.Add(this.textBox_Offset_4_10);
            this.groupBox_boards.Controls.Add(this.textBox_Offset_3_9);
            this.groupBox_boards.Controls.Add(this.textBox_Offset_2_8);
            this.groupBox_boards.Controls.Add(this.label_row5);
            this.groupBox_boards.Controls.Add(this.textBox_1800_5_11);
            this.groupBox_boards.Controls.Add(this.textBox_1800_4_10);
            this.groupBox_boards.Controls.Add(this.textBox_1800_3_9);
            this.groupBox_boards.Controls.Add(this.textBox_1800_2_8);
            this.groupBox_boards.Controls.Add(this.textBox_1600_5_11);
            this.groupBox_boards.Controls.Add(this.textBox_1600_4_10);
            this.groupBox_boards.Controls.Add(this.textBox_1600_3_9);
            this.groupBox_boards.Controls.Add(this.textBox_1600_2_8);
            this.groupBox_boards.Controls.Add(this.textBox_1400_5_11);
            this.groupBox_boards.Controls.Add(this.textBox_1400_4_10);
            this.groupBox_boards.Controls.Add(this.textBox_1400_3_9);
            this.groupBox_boards.Controls.Add(this.textBox_1400_2_8);
            this.groupBox_boards.Controls.Add(this.label_row1);
            this.groupBox_boards.Controls.Add(this.label_row2);
            this.groupBox_boards.Controls.Add(this.label_row3);
            this.groupBox_boards.Controls.Add(this.label_row4);
            this.groupBox_boards.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(36));
            this.groupBox_boards.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.groupBox_boards.Location = new System.Drawing.Point(NumberTable.dcn(10), NumberTable.dcn(65));
            this.groupBox_boards.Name = ResourceLookup.GetString(26127);
            this.groupBox_boards.Size = new System.Drawing.Size(NumberTable.dcn(405), NumberTable.dcn(262));
            this.groupBox_boards.TabIndex = NumberTable.dcn(323);
            this.groupBox_boards.TabStop = false;
            this.groupBox_boards.Text = ResourceLookup.GetString(26161);
            // 
            // label_row4
            // 
            this.label_row4.BackColor = System.Drawing.Color.Transparent;
            this.label_row4.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_row4.ForeColor = System.Drawing.Color.White;
            this.label_row4.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(69));
            this.label_row4.Name = ResourceLookup.GetString(26148);
            this.label_row4.Size = new System.Drawing.Size(NumberTable.dcn(105), NumberTable.dcn(27));
            this.label_row4.TabIndex = NumberTable.dcn(333);
            this.label_row4.Text = ResourceLookup.GetString(26147);
            // 
            // label_row3
            // 
            this.label_row3.BackColor = System.Drawing.Color.Transparent;
            this.label_row3.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_row3.ForeColor = System.Drawing.Color.White;
            this.label_row3.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(31));
            this.label_row3.Name = ResourceLookup.GetString(26155);
            this.label_row3.Size = new System.Drawing.Size(NumberTable.dcn(406), NumberTable.dcn(27));
            this.label_row3.TabIndex = NumberTable.dcn(332);
            this.label_row3.Text = ResourceLookup.GetString(26195);
            // 
            // label_row2
            // 
            this.label_row2.BackColor = System.Drawing.Color.Transparent;
            this.label_row2.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_row2.ForeColor = System.Drawing.Color.White;
            this.label_row2.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(106));
            this.label_row2.Name = ResourceLookup.GetString(26267);
            this.label_row2.Size = new System.Drawing.Size(NumberTable.dcn(105), NumberTable.dcn(27));
            this.label_row2.TabIndex = NumberTable.dcn(330);
            this.label_row2.Text = ResourceLookup.GetString(26243);
            // 
            // label_row1
            // 
            this.label_row1.BackColor = System.Drawing.Color.Transparent;
            this.label_row1.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_row1.ForeColor = System.Drawing.Color.White;
            this.label_row1.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(81));
            this.label_row1.Name = ResourceLookup.GetString(26251);
            this.label_row1.Size = new System.Drawing.Size(NumberTable.dcn(105), NumberTable.dcn(27));
            this.label_row1.TabIndex = NumberTable.dcn(328);
            this.label_row1.Text = ResourceLookup.GetString(26291);
            // 
            // textBox_1400_2_8
            // 
            this.textBox_1400_2_8.Location = new System.Drawing.Point(NumberTable.dcn(113), NumberTable.dcn(65));
            this.textBox_1400_2_8.Name = ResourceLookup.GetString(26299);
            this.textBox_1400_2_8.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1400_2_8.TabIndex = NumberTable.dcn(327);
            // 
            // textBox_1400_3_9
            // 
            this.textBox_1400_3_9.Location = new System.Drawing.Point(NumberTable.dcn(167), NumberTable.dcn(65));
            this.textBox_1400_3_9.Name = ResourceLookup.GetString(26324);
            this.textBox_1400_3_9.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1400_3_9.TabIndex = NumberTable.dcn(325);
            // 
            // textBox_1400_4_10
            // 
            this.textBox_1400_4_10.Location = new System.Drawing.Point(NumberTable.dcn(272), NumberTable.dcn(65));
            this.textBox_1400_4_10.Name = ResourceLookup.GetString(26309);
            this.textBox_1400_4_10.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1400_4_10.TabIndex = NumberTable.dcn(323);
            // 
            // textBox_1400_5_11
            // 
            this.textBox_1400_5_11.Location = new System.Drawing.Point(NumberTable.dcn(155), NumberTable.dcn(65));
            this.textBox_1400_5_11.Name = ResourceLookup.GetString(26358);
            this.textBox_1400_5_11.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1400_5_11.TabIndex = NumberTable.dcn(353);
            // 
            // textBox_1600_5_11
            // 
            this.textBox_1600_5_11.Location = new System.Drawing.Point(NumberTable.dcn(155), NumberTable.dcn(106));
            this.textBox_1600_5_11.Name = ResourceLookup.GetString(26343);
            this.textBox_1600_5_11.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1600_5_11.TabIndex = NumberTable.dcn(407);
            // 
            // textBox_1600_4_10
            // 
            this.textBox_1600_4_10.Location = new System.Drawing.Point(NumberTable.dcn(272), NumberTable.dcn(106));
            this.textBox_1600_4_10.Name = ResourceLookup.GetString(26384);
            this.textBox_1600_4_10.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1600_4_10.TabIndex = NumberTable.dcn(408);
            // 
            // textBox_1600_3_9
            // 
            this.textBox_1600_3_9.Location = new System.Drawing.Point(NumberTable.dcn(167), NumberTable.dcn(106));
            this.textBox_1600_3_9.Name = ResourceLookup.GetString(26369);
            this.textBox_1600_3_9.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1600_3_9.TabIndex = NumberTable.dcn(409);
            // 
            // textBox_1600_2_8
            // 
            this.textBox_1600_2_8.Location = new System.Drawing.Point(NumberTable.dcn(113), NumberTable.dcn(106));
            this.textBox_1600_2_8.Name = ResourceLookup.GetString(26418);
            this.textBox_1600_2_8.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1600_2_8.TabIndex = NumberTable.dcn(354);
            // 
            // textBox_1800_5_11
            // 
            this.textBox_1800_5_11.Location = new System.Drawing.Point(NumberTable.dcn(155), NumberTable.dcn(30));
            this.textBox_1800_5_11.Name = ResourceLookup.GetString(26403);
            this.textBox_1800_5_11.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1800_5_11.TabIndex = NumberTable.dcn(410);
            // 
            // textBox_1800_4_10
            // 
            this.textBox_1800_4_10.Location = new System.Drawing.Point(NumberTable.dcn(272), NumberTable.dcn(30));
            this.textBox_1800_4_10.Name = ResourceLookup.GetString(26460);
            this.textBox_1800_4_10.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1800_4_10.TabIndex = NumberTable.dcn(411);
            // 
            // textBox_1800_3_9
            // 
            this.textBox_1800_3_9.Location = new System.Drawing.Point(NumberTable.dcn(167), NumberTable.dcn(30));
            this.textBox_1800_3_9.Name = ResourceLookup.GetString(26445);
            this.textBox_1800_3_9.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1800_3_9.TabIndex = NumberTable.dcn(412);
            // 
            // textBox_1800_2_8
            // 
            this.textBox_1800_2_8.Location = new System.Drawing.Point(NumberTable.dcn(113), NumberTable.dcn(30));
            this.textBox_1800_2_8.Name = ResourceLookup.GetString(26494);
            this.textBox_1800_2_8.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_1800_2_8.TabIndex = NumberTable.dcn(413);
            // 
            // textBox_Offset_5_11
            // 
            this.textBox_Offset_5_11.Location = new System.Drawing.Point(NumberTable.dcn(155), NumberTable.dcn(414));
            this.textBox_Offset_5_11.Name = ResourceLookup.GetString(26479);
            this.textBox_Offset_5_11.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_Offset_5_11.TabIndex = NumberTable.dcn(415);
            // 
            // textBox_Offset_4_10
            // 
            this.textBox_Offset_4_10.Location = new System.Drawing.Point(NumberTable.dcn(272), NumberTable.dcn(414));
            this.textBox_Offset_4_10.Name = ResourceLookup.GetString(26522);
            this.textBox_Offset_4_10.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_Offset_4_10.TabIndex = NumberTable.dcn(416);
            // 
            // textBox_Offset_3_9
            // 
            this.textBox_Offset_3_9.Location = new System.Drawing.Point(NumberTable.dcn(167), NumberTable.dcn(414));
            this.textBox_Offset_3_9.Name = ResourceLookup.GetString(26549);
            this.textBox_Offset_3_9.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_Offset_3_9.TabIndex = NumberTable.dcn(417);
            // 
            // textBox_Offset_2_8
            // 
            this.textBox_Offset_2_8.Location = new System.Drawing.Point(NumberTable.dcn(113), NumberTable.dcn(414));
            this.textBox_Offset_2_8.Name = ResourceLookup.GetString(26528);
            this.textBox_Offset_2_8.Size = new System.Drawing.Size(NumberTable.dcn(70), NumberTable.dcn(25));
            this.textBox_Offset_2_8.TabIndex = NumberTable.dcn(225);
            // 
            // label_row5
            // 
            this.label_row5.BackColor = System.Drawing.Color.Transparent;
            this.label_row5.Font = new System.Drawing.Font(ResourceLookup.GetString(24625), NumberTable.dnc(37));
            this.label_row5.ForeColor = System.Drawing.Color.White;
            this.label_row5.Location = new System.Drawing.Point(NumberTable.dcn(9), NumberTable.dcn(418));
            this.label_row5.Name = ResourceLookup.GetString(26579);
            this.label_row5.Size = new System.Drawing.Size(NumberTable.dcn(105), NumberTable.dcn(27));
            this.label_row5.TabIndex = NumberTable.dcn(419);
            this.label_row5.Text = ResourceLookup.GetString(26587);
            // 
            // FormTaraturaScheda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(NumberTable.dnc(21), NumberTable.dnc(22));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(NumberTable.dcn(195), NumberTable.dcn(332));
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.Name = ResourceLookup.GetString(26562);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ResourceLookup.GetString(26621);
            this.Enter += new System.EventHandler(this.FormTaraturaScheda_Enter);
            this.panel3.ResumeLayout(false);
            this.groupBox_network.ResumeLayout(false);
            this.groupBox_network.PerformLayout();
            this.panel_settings.ResumeLayout(false);
            this.panel_settings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox_RT.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_offset_rt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RT_threshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_kobolt_tollerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_frame)).EndInit();
            this.groupBox_boards.ResumeLayout(false);
            this.groupBox_boards.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.PictureBox pictureBox_frame;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.CheckBox checkBox_pulser;
        private System.Windows.Forms.Panel panel_settings;
        private System.Windows.Forms.Label label_comPort;
        /// <summary>
        /// Public, unlike most controls here, so code outside the form can reach it, as it can
        /// buttonExit, button_write and panel3.
        /// </summary>
        public System.Windows.Forms.NumericUpDown numericUpDownCh;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.GroupBox groupBox_RT;
        private System.Windows.Forms.NumericUpDown numericUpDown_offset_rt;
        private System.Windows.Forms.Label label_RT_threshold;
        private System.Windows.Forms.NumericUpDown numericUpDown_RT_threshold;
        private System.Windows.Forms.Label label_offset_rt;
        private System.Windows.Forms.Label label_setting1;
        private System.Windows.Forms.Label label_setting2;
        private System.Windows.Forms.NumericUpDown numericUpDown_kobolt_tollerance;
        private System.Windows.Forms.ComboBox comboBox_COMPorts;
        public System.Windows.Forms.Button buttonExit;
        public System.Windows.Forms.Button button_write;
        private System.Windows.Forms.GroupBox groupBox_network;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxIP;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.Label label_ip;
        private System.Windows.Forms.GroupBox groupBox_boards;
        private System.Windows.Forms.TextBox textBox_Offset_5_11;
        private System.Windows.Forms.TextBox textBox_Offset_4_10;
        private System.Windows.Forms.TextBox textBox_Offset_3_9;
        private System.Windows.Forms.TextBox textBox_Offset_2_8;
        private System.Windows.Forms.Label label_row5;
        private System.Windows.Forms.TextBox textBox_1800_5_11;
        private System.Windows.Forms.TextBox textBox_1800_4_10;
        private System.Windows.Forms.TextBox textBox_1800_3_9;
        private System.Windows.Forms.TextBox textBox_1800_2_8;
        private System.Windows.Forms.TextBox textBox_1600_5_11;
        private System.Windows.Forms.TextBox textBox_1600_4_10;
        private System.Windows.Forms.TextBox textBox_1600_3_9;
        private System.Windows.Forms.TextBox textBox_1600_2_8;
        private System.Windows.Forms.TextBox textBox_1400_5_11;
        private System.Windows.Forms.TextBox textBox_1400_4_10;
        private System.Windows.Forms.TextBox textBox_1400_3_9;
        private System.Windows.Forms.TextBox textBox_1400_2_8;
        private System.Windows.Forms.Label label_row1;
        private System.Windows.Forms.Label label_row2;
        private System.Windows.Forms.Label label_row3;
        private System.Windows.Forms.Label label_row4;

        #endregion

    }
}
