/*
 * Shows a small borderless, always-on-top window centered on screen, with red text on black giving
 * a localized prefix followed by Form1.timer_show_message. Load writes the text and starts a 130
 * ms timer. Each tick either blanks the label or rewrites it, which makes the message blink, and
 * closing the form stops the timer.
 */
namespace RAILMASTER
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FormBack : Form
    {
        /// <summary>
        /// Tick counter that drives the blink cycle; it is never reset.
        /// </summary>
        private int a_cnt;
        private IContainer components;
        private Label label1;
        private Timer timer_back;

        public FormBack()
        {
            this.InitializeComponent();
        }

        private void FormBack_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer_back.Stop();
        }

        private void FormBack_Load(object sender, EventArgs e)
        {
            this.MessageSwitcherSetup();
            this.timer_back.Start();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new Label();
            this.timer_back = new Timer(this.components);
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Courier New", 23f, FontStyle.Bold, GraphicsUnit.Point, (byte) 0);
            this.label1.Location = new Point(14, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0xd3, 0x6f);
            this.label1.TabIndex = 0;
            this.label1.Text = "xxxx";
            this.timer_back.Interval = 130;
            this.timer_back.Tick += new EventHandler(this.timer_back_tick);
            base.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.ControlText;
            base.ClientSize = new Size(0xd4, 0x74);
            base.Controls.Add(this.label1);
            this.Font = new Font("Courier New", 24f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
            this.ForeColor = Color.Red;
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FormBack";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FormBack";
            base.TopMost = true;
            base.FormClosing += new FormClosingEventHandler(this.FormBack_FormClosing);
            base.Load += new EventHandler(this.FormBack_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Rebuilds the text from the current Form1.timer_show_message, so each shown frame
        /// reflects its latest value. For a null or unlisted language code the label keeps whatever
        /// text it had.
        /// </summary>
        private void MessageSwitcherSetup()
        {
            string language = Form1.LINGUA;
            if (language != null)
            {
                if (!(language == "RU"))
                {
                    if (!(language == "EN"))
                    {
                        if (!(language == "ES"))
                        {
                            if (!(language == "ZH"))
                            {
                                if (language == "DE")
                                {
                                    this.label1.Text = "SIE HABEN " + Form1.timer_show_message.ToString();
                                }
                            }
                            else
                            {
                                this.label1.Text = "You have  " + Form1.timer_show_message.ToString();
                            }
                        }
                        else
                        {
                            this.label1.Text = "Tiene " + Form1.timer_show_message.ToString();
                        }
                    }
                    else
                    {
                        this.label1.Text = "YOU HAVE  " + Form1.timer_show_message.ToString();
                    }
                }
                else
                {
                    this.label1.Text = "У ВАС " + Form1.timer_show_message.ToString();
                }
            }
        }

        private void timer_back_tick(object sender, EventArgs e)
        {
            this.a_cnt++;
            // Every fourth tick is blank: counts 1, 2 and 3 show the message, 4 clears it and 5
            // shows it again, which gives about 390 ms on and 130 ms off.
            if ((this.a_cnt % 4) == 0)
            {
                this.label1.Text = "";
            }
            else
            {
                this.MessageSwitcherSetup();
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
