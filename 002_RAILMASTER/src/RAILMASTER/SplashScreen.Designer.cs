using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RAILMASTER
{
    public class SplashScreen : Form
    {
        private IContainer components;
        private PictureBox pictureBox1;
        public SplashScreen()
        {
            InitializeComponent();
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
            pictureBox1 = new PictureBox();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            SuspendLayout();
            //
            // pictureBox1
            //
            pictureBox1.Image = Properties.Resources.splash;
            pictureBox1.Location = new Point(0, -1);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(360, 100);
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            //
            // SplashScreen
            //
            AutoScaleDimensions = new SizeF(21F, 22F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(360, 99);
            Controls.Add(pictureBox1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "SplashScreen";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SplashScreen";
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
