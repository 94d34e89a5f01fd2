/*
 * Dialog that forces the vacuum state: each button sets one static flag on Form1 and closes the
 * window. Nothing here clears either flag, so a flag set earlier stays set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
    public class FormImpostaVacuum : Form
    {
        private IContainer components = null;
        private Label label_verticale;
        private Button button1;
        private Button button2;
        private PictureBox pictureBox1;
        public Label label_default;

        public FormImpostaVacuum()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired to button2, labelled VACUM TANK; sets only the on flag and leaves the off flag as
        /// it was.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Form1.forza_stato_vacuum_on = true;
            base.Close();
        }

        /// <summary>
        /// Wired to button1, labelled VACUM TOP; sets only the off flag.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Form1.forza_stato_vacuum_off = true;
            base.Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.label_verticale = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.pictureBox1 = new PictureBox();
            this.label_default = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.label_verticale.Font = new System.Drawing.Font("Microsoft Sans Serif", 27f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_verticale.Location = new System.Drawing.Point(14, 9);
            this.label_verticale.Name = "label_verticale";
            this.label_verticale.Size = new System.Drawing.Size(0x129, 0x3b);
            this.label_verticale.TabIndex = 0;
            this.label_verticale.Text = "Forza lo stato dell'impianto...che tipo di situazione è? ";
            this.label_verticale.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.BackColor = Color.OrangeRed;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new System.Drawing.Point(0x12a, 0x62);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x12b, 70);
            this.button1.TabIndex = 2;
            this.button1.Text = "VACUM TOP";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button2_Click);
            this.button2.BackColor = Color.YellowGreen;
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button2.ForeColor = Color.Black;
            this.button2.Location = new System.Drawing.Point(0x54, 0x62);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(0x12b, 70);
            this.button2.TabIndex = 3;
            this.button2.Text = "VACUM TANK";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button1_Click);
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Properties.Resources.cornice_grigia;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(0x54, 0x47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0xe0, 8);
            this.pictureBox1.TabIndex = 300;
            this.pictureBox1.TabStop = false;
            this.label_default.Font = new System.Drawing.Font("Microsoft Sans Serif", 28f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_default.Location = new System.Drawing.Point(0x54, 0x2b);
            this.label_default.Name = "label_default";
            this.label_default.Size = new System.Drawing.Size(0xe0, 0x23);
            this.label_default.TabIndex = 0x12d;
            this.label_default.Text = "DEFAULT";
            this.label_default.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(21f, 29f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            base.ClientSize = new System.Drawing.Size(0x14a, 0x65);
            base.Controls.Add(this.label_default);
            base.Controls.Add(this.pictureBox1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label_verticale);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 19f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.White;
            base.Margin = new Padding(3, 7, 3, 7);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormImpostaVacuum";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FORZA VACUM";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }
    }
}
