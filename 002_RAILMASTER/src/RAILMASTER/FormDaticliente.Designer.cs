using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System;
using System.Drawing;
using ESC= RAILMASTER.Properties.Resources;

namespace RAILMASTER
{
    public class FormDaticliente : Form
    {
        private IContainer components;
        private TextBox cliente;
        private TextBox linea;
        private TextBox tratta;
        private Button button1;
        public Label label1;
        public Label label2;
        public Label label3;
        public Label label0;
       
     
        public FormDaticliente()
        {
            InitializeComponent();
        }

        private void buttonext_Click(object sender, EventArgs e)
        {
            try
            {
                Form1.PumpTestForm.scrividaticliente(cliente.Text, linea.Text, tratta.Text);
            }
            catch
            {
            }
            Close();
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
            cliente = new TextBox();
            label0 = new Label();
            label1 = new Label();
            label2 = new Label();
            linea = new TextBox();
            tratta = new TextBox();
            label3 = new Label();
            button1 = new Button();
            
            SuspendLayout();
            // 
            // cliente
            // 
            cliente.Font = new Font("Verdana", 28F, FontStyle.Bold);
            cliente.Location = new Point(254, 78);
            cliente.Name = "cliente";
            cliente.Size = new Size(455, 42);
            cliente.TabIndex = 1;
            cliente.TextAlign = HorizontalAlignment.Center;
            // 
            // label0
            // 
            label0.BackColor = Color.Transparent;
            label0.Font = new Font("Verdana", 39F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, 0);
            label0.ForeColor = Color.White;
            label0.Location = new Point(32, 11);
            label0.Name = "label0";
            label0.Size = new Size(599, 65);
            label0.TabIndex = 24;
            label0.Text = "RAILMASTER";
            label0.TextAlign = ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            label1.BackColor = Color.Black;
            label1.Font = new Font("Verdana", 25F, FontStyle.Bold | FontStyle.Italic);
            label1.ForeColor = Color.White;
            label1.Location = new Point(29, 78);
            label1.Name = "label1";
            label1.Size = new Size(194, 42);
            label1.TabIndex = 58;
            label1.Text = "Cliente";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            label2.BackColor = Color.Black;
            label2.Font = new Font("Verdana", 25F, FontStyle.Bold | FontStyle.Italic);
            label2.ForeColor = Color.White;
            label2.Location = new Point(29, 376);
            label2.Name = "label2";
            label2.Size = new Size(194, 42);
            label2.TabIndex = 61;
            label2.Text = "Descrizione";
            label2.TextAlign = ContentAlignment.MiddleRight;
            //
            // linea
            //
            linea.Font = new Font("Verdana", 28F, FontStyle.Bold);
            linea.Location = new Point(254, 194);
            linea.Name = "lineatxt";
            linea.Size = new Size(455, 42);
            linea.TabIndex = 5;
            linea.TextAlign = HorizontalAlignment.Center;
            //
            // tratta
            //
            tratta.Font = new Font("Verdana", 28F, FontStyle.Bold);
            tratta.Location = new Point(254, 499);
            tratta.Name = "trattatxt";
            tratta.Size = new Size(1041, 42);
            tratta.TabIndex = 68;
            tratta.TextAlign = HorizontalAlignment.Center;
            //
            // label3
            //
            label3.BackColor = Color.Black;
            label3.Font = new Font("Verdana", 25F, FontStyle.Bold | FontStyle.Italic);
            label3.ForeColor = Color.White;
            label3.Location = new Point(29, 142);
            label3.Name = "label3";
            label3.Size = new Size(194, 42);
            label3.TabIndex = 60;
            label3.Text = "Linea/Tratt.";
            label3.TextAlign = ContentAlignment.MiddleRight;
            //
            // button1
            //
            button1.BackgroundImage = Properties.Resources.barra_gialla;
            button1.BackgroundImageLayout = ImageLayout.Center;
            button1.Font = new Font("Verdana", 19.75F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point,(byte)0);
            button1.Location = new Point(314, 150);
            button1.Name = "button1";
            button1.Size = new Size(104, 38);
            button1.TabIndex = 124;
            button1.Text = "Ok";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new EventHandler(buttonext_Click);
            // FormDaticliente
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(21F, 22F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            BackgroundImage = ESC.blu1;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new System.Drawing.Size(385, 196);
            Controls.Add(button1);
            Controls.Add(tratta);
            Controls.Add(label3);
            Controls.Add(linea);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(cliente);
            Controls.Add(label0);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormDaticliente";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Intestazione protocolli";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
