/*
 * Lets a user edit six channel adjustments that are kept in a file named Adjust beside the
 * program. On construction the form loads the saved values, or zeros, through GetAdjustChannel and
 * shows them in six spin boxes. Pressing Setup copies the boxes into a new AdjustCh and hands it
 * to SaveAdjustChannel. A static reference shared by every instance holds the last values loaded
 * or successfully written, and GetAdjustSingleChannel reads from it, so a load must happen before
 * any single-channel lookup.
 */
namespace RAILMASTER
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using log4net;

    public class FormAdjust : Form
    {
        /// <summary>
        /// Static, so values loaded or saved by one form are seen by every instance; it stays null
        /// until GetAdjustChannel or a successful save has run.
        /// </summary>
        private static AdjustCh my_adj_ch;
        private IContainer components;
        private NumericUpDown Adjust_ch1;
        private Button Adjust_setup;
        private NumericUpDown Adjust_ch2;
        private NumericUpDown Adjust_ch3;
        private NumericUpDown Adjust_ch4;
        private NumericUpDown Adjust_ch5;
        private NumericUpDown Adjust_ch6;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label4;
        public Label label5;
        public Label label6;
        public Panel panel1;

        public FormAdjust()
        {
            this.InitializeComponent();
            AdjustCh adjustChannel = this.GetAdjustChannel();
            // Each spin box allows 0 to 12, so stored values must lie in that range for these
            // assignments to succeed, since NumericUpDown throws on an out-of-range Value.
            this.Adjust_ch1.Value = (decimal) adjustChannel.Channel1Adjust;
            this.Adjust_ch2.Value = (decimal) adjustChannel.Channel2Adjust;
            this.Adjust_ch3.Value = (decimal) adjustChannel.Channel3Adjust;
            this.Adjust_ch4.Value = (decimal) adjustChannel.Channel4Adjust;
            this.Adjust_ch5.Value = (decimal) adjustChannel.Channel5Adjust;
            this.Adjust_ch6.Value = (decimal) adjustChannel.Channel6Adjust;
            my_adj_ch = adjustChannel;
        }

        public AdjustCh GetAdjustChannel()
        {
            AdjustCh adj_ch = new AdjustCh();
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory + "\\Adjust";
                if (File.Exists(path))
                {
                    // If reading or deserializing throws, this assignment never happens and the
                    // catch below leaves the fresh all-zero instance in place.
                    adj_ch = (AdjustCh) Util.DeserializeFileObject<AdjustCh>(path);
                }
                else
                {
                    adj_ch.Channel1Adjust = 0f;
                    adj_ch.Channel2Adjust = 0f;
                    adj_ch.Channel3Adjust = 0f;
                    adj_ch.Channel4Adjust = 0f;
                    adj_ch.Channel5Adjust = 0f;
                    adj_ch.Channel6Adjust = 0f;
                    LogManager.GetLogger("PROGRAM_STATUS").Error("CAN'T LOAD ADJUST -> SET TO ZERO");
                }
            }
            catch (Exception exception)
            {
                LogManager.GetLogger("PROGRAM_STATUS").Error("CAN'T LOAD ADJUST: " + exception.Message);
            }
            my_adj_ch = adj_ch;
            return adj_ch;
        }

        /// <summary>
        /// Maps a 1-based channel number to its property: ch_num 3 gives case 2 and Channel3Adjust.
        /// Because byte minus 1 is computed as int, 0 becomes -1 and, like 7 or more, matches no
        /// case, so 0f is returned.
        /// </summary>
        public float GetAdjustSingleChannel(byte ch_num)
        {
            float num = 0f;
            switch (ch_num - 1)
            {
                case 0:
                    num = my_adj_ch.Channel1Adjust;
                    break;

                case 1:
                    num = my_adj_ch.Channel2Adjust;
                    break;

                case 2:
                    num = my_adj_ch.Channel3Adjust;
                    break;

                case 3:
                    num = my_adj_ch.Channel4Adjust;
                    break;

                case 4:
                    num = my_adj_ch.Channel5Adjust;
                    break;

                case 5:
                    num = my_adj_ch.Channel6Adjust;
                    break;
            }
            return num;
        }

        /// <summary>
        /// In the designer layout each spin box shows four decimals and ranges from the default
        /// minimum 0 to 12. Its step is the decimal built from {1,0,0,0x10000}, which is 1 with
        /// scale 1, so 0.1.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.panel1 = new Panel();
            this.Adjust_ch6 = new NumericUpDown();
            this.Adjust_ch5 = new NumericUpDown();
            this.Adjust_ch4 = new NumericUpDown();
            this.Adjust_ch3 = new NumericUpDown();
            this.Adjust_ch2 = new NumericUpDown();
            this.Adjust_ch1 = new NumericUpDown();
            this.Adjust_setup = new Button();
            this.panel1.SuspendLayout();
            ((ISupportInitialize) this.Adjust_ch6).BeginInit();
            ((ISupportInitialize) this.Adjust_ch5).BeginInit();
            ((ISupportInitialize) this.Adjust_ch4).BeginInit();
            ((ISupportInitialize) this.Adjust_ch3).BeginInit();
            ((ISupportInitialize) this.Adjust_ch2).BeginInit();
            ((ISupportInitialize) this.Adjust_ch1).BeginInit();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 12f);
            this.label1.Location = new Point(0x1f, 0x29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x18, 0x35);
            this.label1.TabIndex = 0;
            this.label1.Text = "1:";
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 12f);
            this.label2.Location = new Point(0x1f, 0x48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 0x35);
            this.label2.TabIndex = 1;
            this.label2.Text = "3/4:";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 12f);
            this.label3.Location = new Point(0x1f, 0xc2);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4d, 0x35);
            this.label3.TabIndex = 4;
            this.label3.Text = "11/10:";
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 12f);
            this.label4.Location = new Point(0x83, 0x29);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4d, 0x35);
            this.label4.TabIndex = 3;
            this.label4.Text = "5:";
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 12f);
            this.label5.Location = new Point(0x83, 0x48);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x4d, 0x35);
            this.label5.TabIndex = 4;
            this.label5.Text = "7/6:";
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 12f);
            this.label6.Location = new Point(0x83, 0xc2);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x4d, 0x35);
            this.label6.TabIndex = 8;
            this.label6.Text = "9/8:";
            this.panel1.Controls.Add(this.Adjust_setup);
            this.panel1.Controls.Add(this.Adjust_ch6);
            this.panel1.Controls.Add(this.Adjust_ch5);
            this.panel1.Controls.Add(this.Adjust_ch4);
            this.panel1.Controls.Add(this.Adjust_ch3);
            this.panel1.Controls.Add(this.Adjust_ch2);
            this.panel1.Controls.Add(this.Adjust_ch1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x134, 0x112);
            this.panel1.TabIndex = 9;
            this.Adjust_ch6.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch6.DecimalPlaces = 4;
            this.Adjust_ch6.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch6.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch6.Location = new Point(0xc6, 0xc2);
            this.Adjust_ch6.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch6.Name = "Adjust_ch6";
            this.Adjust_ch6.Size = new Size(0x69, 0x1b);
            this.Adjust_ch6.TabIndex = 13;
            this.Adjust_ch5.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch5.DecimalPlaces = 4;
            this.Adjust_ch5.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch5.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch5.Location = new Point(0xc6, 0x48);
            this.Adjust_ch5.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch5.Name = "Adjust_ch5";
            this.Adjust_ch5.Size = new Size(0x69, 0x1b);
            this.Adjust_ch5.TabIndex = 12;
            this.Adjust_ch4.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch4.DecimalPlaces = 4;
            this.Adjust_ch4.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch4.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch4.Location = new Point(0xc6, 0x29);
            this.Adjust_ch4.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch4.Name = "Adjust_ch4";
            this.Adjust_ch4.Size = new Size(0x69, 0x1b);
            this.Adjust_ch4.TabIndex = 11;
            this.Adjust_ch3.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch3.DecimalPlaces = 4;
            this.Adjust_ch3.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch3.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch3.Location = new Point(0x56, 0xc2);
            this.Adjust_ch3.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch3.Name = "Adjust_ch3";
            this.Adjust_ch3.Size = new Size(0x69, 0x1b);
            this.Adjust_ch3.TabIndex = 0;
            this.Adjust_ch2.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch2.DecimalPlaces = 4;
            this.Adjust_ch2.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch2.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch2.Location = new Point(0x56, 0x48);
            this.Adjust_ch2.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch2.Name = "Adjust_ch2";
            this.Adjust_ch2.Size = new Size(0x69, 0x1b);
            this.Adjust_ch2.TabIndex = 10;
            this.Adjust_ch1.BackColor = SystemColors.ActiveCaption;
            this.Adjust_ch1.DecimalPlaces = 4;
            this.Adjust_ch1.Font = new Font("Courier New", 16f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_ch1.Increment = new decimal(new int[] { 1, 0, 0, 0x10000 });
            this.Adjust_ch1.Location = new Point(0x56, 0x29);
            this.Adjust_ch1.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
            this.Adjust_ch1.Name = "Adjust_ch1";
            this.Adjust_ch1.Size = new Size(0x69, 0x1b);
            this.Adjust_ch1.TabIndex = 9;
            this.Adjust_setup.BackColor = SystemColors.ActiveCaption;
            this.Adjust_setup.Font = new Font("Courier New", 12f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.Adjust_setup.ForeColor = SystemColors.ActiveCaptionText;
            this.Adjust_setup.Location = new Point(0xc6, 0xe3);
            this.Adjust_setup.Name = "Adjust_setup";
            this.Adjust_setup.Size = new Size(0x69, 0x2a);
            this.Adjust_setup.TabIndex = 14;
            this.Adjust_setup.Text = "Setup";
            this.Adjust_setup.UseVisualStyleBackColor = false;
            this.Adjust_setup.Click += new EventHandler(this.Adjust_setup_Click);
            base.AutoScaleDimensions = new SizeF(9f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ActiveCaptionText;
            base.ClientSize = new Size(0x13c, 0x119);
            base.Controls.Add(this.panel1);
            this.ForeColor = SystemColors.ActiveCaption;
            base.Name = "FormAdjust";
            this.Text = "FormAdjust";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize) this.Adjust_ch6).EndInit();
            ((ISupportInitialize) this.Adjust_ch5).EndInit();
            ((ISupportInitialize) this.Adjust_ch4).EndInit();
            ((ISupportInitialize) this.Adjust_ch3).EndInit();
            ((ISupportInitialize) this.Adjust_ch2).EndInit();
            ((ISupportInitialize) this.Adjust_ch1).EndInit();
            base.ResumeLayout(false);
        }

        public void SaveAdjustChannel(AdjustCh data)
        {
            try
            {
                string contents = Util.SerializeObject(data);
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "\\Adjust", contents);
                // The shared reference is updated only after the write succeeds, so on any failure
                // it still points to the previous data; the Setup handler relies on this.
                my_adj_ch = data;
            }
            catch (Exception exception)
            {
                LogManager.GetLogger("MSG").Error("ERROR WHILE WRITING JSON_FILE:" + exception.Message);
            }
        }

        private void Adjust_setup_Click(object sender, EventArgs e)
        {
            AdjustCh data = new AdjustCh();
            data.Channel1Adjust = (float) this.Adjust_ch1.Value;
            data.Channel2Adjust = (float) this.Adjust_ch2.Value;
            data.Channel3Adjust = (float) this.Adjust_ch3.Value;
            data.Channel4Adjust = (float) this.Adjust_ch4.Value;
            data.Channel5Adjust = (float) this.Adjust_ch5.Value;
            data.Channel6Adjust = (float) this.Adjust_ch6.Value;
            this.SaveAdjustChannel(data);
            // Success is judged by identity, because only a completed save makes the static
            // reference this exact new object.
            if (ReferenceEquals(my_adj_ch, data))
            {
                MessageBox.Show("Adjust saved", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show("Adjust not saved", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
