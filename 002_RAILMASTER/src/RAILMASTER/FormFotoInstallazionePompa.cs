/*
 * Notice window that shows pump-installation instructions next to a photo and records whether the
 * user confirmed with the OK button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
    public class FormFotoInstallazionePompa : Form
    {
        /// <summary>
        /// Stays false unless the OK button closed the window, so it can be read after the form has
        /// closed.
        /// </summary>
        public bool OK_to_install = false;
        private IContainer components;
        private PictureBox pictureBox1;
        public Label label1;
        public Button button1;
        public Label label2;
        private PictureBox pictureBox2;
        public Label label3;

        public FormFotoInstallazionePompa()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OK_to_install = true;
            this.Close();
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFotoInstallazionePompa));
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.button1 = new Button();
            this.label2 = new Label();
            this.pictureBox2 = new PictureBox();
            this.label3 = new Label();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            ((ISupportInitialize)this.pictureBox2).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackgroundImage = Properties.Resources.foto2;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Location = new System.Drawing.Point(-1, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(0x115, 0x116);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.White;
            this.label1.Location = new System.Drawing.Point(0x117, 0x5e);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x118, 0x4d);
            this.label1.TabIndex = 1;
            this.label1.Text = "FASE INSTALLAZIONE ACCESSORIO T0...!";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.button1.BackColor = Color.Transparent;
            this.button1.BackgroundImageLayout = ImageLayout.Center;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19f, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            this.button1.ForeColor = Color.Black;
            this.button1.Location = new System.Drawing.Point(0x119, 0x11a);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(0x11b, 0x33);
            this.button1.TabIndex = 7;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new System.Drawing.Point(0x11c, 0x79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x11a, 0x7f);
            this.label2.TabIndex = 8;
            this.label2.Text = "Forare e sigillare il telaio con il silicone fornito e fissare la pompa ausiliaria !";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureBox2.BackgroundImage = (Image)resources.GetObject("pictureBox2.BackgroundImage");
            this.pictureBox2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox2.Location = new System.Drawing.Point(0x120, 8);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(7, 0x129);
            this.pictureBox2.TabIndex = 0x12e;
            this.pictureBox2.TabStop = false;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label3.ForeColor = Color.White;
            this.label3.Location = new System.Drawing.Point(0x123, 0x124);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0x11a, 0x129);
            this.label3.TabIndex = 0x12f;
            this.label3.Text = "Verificare che la capacità del serbatoio corrisponde alla versione software dell'iniettore.";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(21f, 22f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            base.ClientSize = new System.Drawing.Size(0x127, 300);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.pictureBox2);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.pictureBox1);
            base.Name = "FormFotoInstallazionePompa";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FASE INSTALLAZIONE DOSATORE ACCESSORIO";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            ((ISupportInitialize)this.pictureBox2).EndInit();
            base.ResumeLayout(false);
        }
    }
}
