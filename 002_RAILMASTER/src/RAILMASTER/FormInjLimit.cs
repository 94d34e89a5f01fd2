/*
 * Asks whether to add one injector, given by marca and modello, to the injectors that may be
 * worked on, within the licensed maximum. On confirmation the list is rewritten to an encrypted
 * settings file and read back into Form1.inct. The limit check counts list box items, so
 * riempie_listbox must run before the form is used.
 */
using RAILMASTER.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace RAILMASTER
{
    public class FormInjLimit : Form
    {
        /// <summary>
        /// True only after the new entry was written; NO or a refused addition leaves it false.
        /// </summary>
        public bool procedi;
        private IContainer components;
        private Button button_chiudi;
        private Button button_aggiungi;
        public Label label_domanda;
        private PictureBox pictureBox_vert;
        private Label labela_sotto_noz;
        private ListBox listBox1;
        private PictureBox pictureBox_orizz;
        public Label labela;
        public Label label2;
        /// <summary>
        /// Written as the new entry by aggiunge_voce_salva_settings.
        /// </summary>
        public string marca = "";
        public string modello = "";

 
        public FormInjLimit()
        {
            this.InitializeComponent();
        }

        private void button_chiudi_Click(object sender, EventArgs e)
        {
            this.procedi = false;
            this.Close();
        }

        private void button_aggiungi_Click(object sender, EventArgs e)
        {
            // Free slots under the license: with a limit of 4 and 4 listed entries num is 0, so
            // nothing is written and the form stays open with a changed question.
            int num = Form1.LICENZA_MAX_INIETTORI_UTILIZZABILI - this.listBox1.Items.Count;
            if (num <= 0)
            {
                this.label_domanda.Text = "Sei sicuro/a ? ";
                this.procedi = false;
            }
            else
            {
                // Writing comes first so the reload finds the appended entry and puts it in the
                // next slot of Form1.inct.
                this.aggiunge_voce_salva_settings();
                this.modifica_file_settings();
                this.procedi = true;
                this.Close();
            }
        }

        public void riempie_listbox()
        {
            // Lists only slots below the license limit whose Manufacturer is set, so empty slots
            // do not count toward the limit.
            this.listBox1.Items.Clear();
            for (int i = 0; i < Form1.LICENZA_MAX_INIETTORI_UTILIZZABILI; i++)
            {
                if (Form1.inct[i].Manufacturer != null)
                {
                    this.listBox1.Items.Add(Form1.inct[i].Manufacturer + " - " + Form1.inct[i].Model + " -- ");
                }
            }
        }

        /// <summary>
        /// Reloads Form1.inct from the decrypted file and changes nothing if the file is missing.
        /// Each &lt;MARCA&gt; line moves to the next slot and the following &lt;MODELLO&gt; fills
        /// that slot; slots past the file's last entry keep their old values. A &lt;MODELLO&gt;
        /// before any &lt;MARCA&gt; (index -1) throws, ending in the message box.
        /// </summary>
        private void modifica_file_settings()
        {
            Support2.FileCipher codifica = new Support2.FileCipher();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            if (File.Exists(folderPath + @"\Dosatori_POLAR_settings.config"))
            {
                try
                {
                    FileStream inputStream = new FileStream(folderPath + @"\Dosatori_POLAR_settings.config", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    MemoryStream outputStream = new MemoryStream();
                    codifica.DecryptWithKeyThree(inputStream, outputStream);
                    StreamReader reader = new StreamReader(outputStream);
                    char separator = (char)0x2f;
                    string lineText = "";
                    int index = -1;
                    while (lineText != null)
                    {
                        lineText = reader.ReadLine();
                        if (lineText != null)
                        {
                            char[] separator2 = { separator };
                            // The first block is the tag and the second its value; a tag line
                            // without a separator has no second block and throws.
                            string[] textBlocks = lineText.Split(separator2);
                            switch (textBlocks[0].Trim())
                            {
                                case "<MARCA>":
                                    index++;
                                    Form1.inct[index].Manufacturer = textBlocks[1].Trim();
                                    break;

                                case "<MODELLO>":
                                    Form1.inct[index].Model = textBlocks[1].Trim();
                                    break;
                            }
                        }
                    }
                    reader.Close();
                    reader.Dispose();
                    outputStream.Close();
                    outputStream.Dispose();
                    inputStream.Close();
                    inputStream.Dispose();
                }
                catch (Exception)
                {
                    MessageBox.Show("Problemi con il file dei Dosatori POLAR_settings.config ! ");
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list plus marca and modello and replaces the file. The old file is
        /// deleted first because FileMode.CreateNew fails if it exists. Exceptions here are not
        /// caught.
        /// </summary>
        private void aggiunge_voce_salva_settings()
        {
            Support2.FileCipher codifica = new Support2.FileCipher();
            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
            RichTextBox richTextBox1 = new RichTextBox();
            richTextBox1.Clear();
            for (int i = 0; i < Form1.LICENZA_MAX_INIETTORI_UTILIZZABILI; i++)
            {
                if (Form1.inct[i].Manufacturer != null)
                {
                    richTextBox1.AppendText("<MARCA>/" + Form1.inct[i].Manufacturer);
                    richTextBox1.AppendText("\r\n");
                    richTextBox1.AppendText("<MODELLO>/" + Form1.inct[i].Model);
                    richTextBox1.AppendText("\r\n");
                }
            }
            richTextBox1.AppendText("<MARCA>/" + this.marca);
            richTextBox1.AppendText("\r\n");
            richTextBox1.AppendText("<MODELLO>/" + this.modello);
            richTextBox1.AppendText("\r\n");
            File.Delete(folderPath + @"\Dosatori_POLAR_settings.config");
            MemoryStream inputStream = new MemoryStream();
            FileStream outputStream = new FileStream(folderPath + @"\Dosatori_POLAR_settings.config", FileMode.CreateNew, FileAccess.Write, FileShare.ReadWrite);
            // The plain text is staged in memory, then encrypted into the new file.
            richTextBox1.SaveFile(inputStream, RichTextBoxStreamType.PlainText);
            codifica.EncryptWithKeyThree(inputStream, outputStream);
            inputStream.Close();
            outputStream.Close();
            richTextBox1.Dispose();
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
            this.button_chiudi = new Button();
            this.button_aggiungi = new Button();
            this.label_domanda = new Label();
            this.pictureBox_vert = new PictureBox();
            this.labela_sotto_noz = new Label();
            this.listBox1 = new ListBox();
            this.pictureBox_orizz = new PictureBox();
            this.labela = new Label();
            this.label2 = new Label();
            ((ISupportInitialize)this.pictureBox_vert).BeginInit();
            ((ISupportInitialize)this.pictureBox_orizz).BeginInit();
            base.SuspendLayout();
            this.button_chiudi.BackColor = Color.Red;
            this.button_chiudi.Font = new System.Drawing.Font("Microsoft Sans Serif", 28f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_chiudi.ForeColor = Color.Black;
            this.button_chiudi.Location = new System.Drawing.Point(0x130, 0x131);
            this.button_chiudi.Name = "button_chiudi";
            this.button_chiudi.Size = new System.Drawing.Size(0x132, 70);
            this.button_chiudi.TabIndex = 0x133;
            this.button_chiudi.Text = "NO";
            this.button_chiudi.UseVisualStyleBackColor = false;
            this.button_chiudi.Click += new EventHandler(this.button_chiudi_Click);
            this.button_aggiungi.BackColor = Color.LimeGreen;
            this.button_aggiungi.Font = new System.Drawing.Font("Microsoft Sans Serif", 28f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.button_aggiungi.ForeColor = Color.Black;
            this.button_aggiungi.Location = new System.Drawing.Point(0x134, 0x131);
            this.button_aggiungi.Name = "button_aggiungi";
            this.button_aggiungi.Size = new System.Drawing.Size(0x132, 70);
            this.button_aggiungi.TabIndex = 0x135;
            this.button_aggiungi.Text = "SI'";
            this.button_aggiungi.UseVisualStyleBackColor = false;
            this.button_aggiungi.Click += new EventHandler(this.button_aggiungi_Click);
            this.label_domanda.BackColor = Color.Black;
            this.label_domanda.Font = new System.Drawing.Font("Microsoft Sans Serif", 30f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label_domanda.ForeColor = Color.White;
            this.label_domanda.Location = new System.Drawing.Point(0x136, 0x137);
            this.label_domanda.Margin = new Padding(2, 0, 2, 0);
            this.label_domanda.Name = "label_domanda";
            this.label_domanda.Size = new System.Drawing.Size(0x138, 0x42);
            this.label_domanda.TabIndex = 0x137;
            this.label_domanda.Text = "Procedere?";
            this.label_domanda.TextAlign = ContentAlignment.MiddleCenter;
            this.pictureBox_vert.BackgroundImage = Resources.cornice_grigia_vert;
            this.pictureBox_vert.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_vert.Location = new System.Drawing.Point(0x13a, 0x58);
            this.pictureBox_vert.Name = "pictureBox_vert";
            this.pictureBox_vert.Size = new System.Drawing.Size(8, 0xf2);
            this.pictureBox_vert.TabIndex = 0x139;
            this.pictureBox_vert.TabStop = false;
            this.labela_sotto_noz.BackColor = Color.SlateBlue;
            this.labela_sotto_noz.Font = new System.Drawing.Font("Microsoft Sans Serif", 28f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.labela_sotto_noz.ForeColor = Color.White;
            this.labela_sotto_noz.Location = new System.Drawing.Point(0x1b, 0x58);
            this.labela_sotto_noz.Margin = new Padding(2, 0, 2, 0);
            this.labela_sotto_noz.Name = "labela_sotto_noz";
            this.labela_sotto_noz.Size = new System.Drawing.Size(0xc7, 0x27);
            this.labela_sotto_noz.TabIndex = 0x13b;
            this.labela_sotto_noz.Text = "Elenco";
            this.labela_sotto_noz.TextAlign = ContentAlignment.MiddleCenter;
            this.listBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 19f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 0x15;
            this.listBox1.Location = new System.Drawing.Point(0x1b, 0x137);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(0xc7, 0x9a);
            this.listBox1.TabIndex = 0x13c;
            this.pictureBox_orizz.BackColor = Color.Transparent;
            this.pictureBox_orizz.BackgroundImage = Resources.cornice_grigia;
            this.pictureBox_orizz.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_orizz.Location = new System.Drawing.Point(0x1b, 0x69);
            this.pictureBox_orizz.Name = "pictureBox_orizz";
            this.pictureBox_orizz.Size = new System.Drawing.Size(0x142, 8);
            this.pictureBox_orizz.TabIndex = 0x9a;
            this.pictureBox_orizz.TabStop = false;
            this.labela.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.labela.ForeColor = Color.Red;
            this.labela.Location = new System.Drawing.Point(0x1b, 7);
            this.labela.Name = "labela";
            this.labela.Size = new System.Drawing.Size(0x142, 0x37);
            this.labela.TabIndex = 0x13d;
            this.labela.Text = "Vuoi Aggiungere questo \r\nDosatore POLAR all'elenco dei Dosatori su cui si può mettere mano ?";
            this.labela.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 26f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new System.Drawing.Point(0x1b, 0x3d);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x142, 0x2e);
            this.label2.TabIndex = 0x136;
            this.label2.Text = "Se è un banco nuovo ed è la prima installazione scegliere NO \r\n\r\n";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            base.AutoScaleDimensions = new System.Drawing.SizeF(21f, 22f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            base.ClientSize = new System.Drawing.Size(320, 0x111);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.button_chiudi);
            base.Controls.Add(this.button_aggiungi);
            base.Controls.Add(this.label_domanda);
            base.Controls.Add(this.pictureBox_vert);
            base.Controls.Add(this.labela_sotto_noz);
            base.Controls.Add(this.listBox1);
            base.Controls.Add(this.pictureBox_orizz);
            base.Controls.Add(this.labela);
            base.Name = "FormInjLimit";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dosatore";
            ((ISupportInitialize)this.pictureBox_vert).EndInit();
            ((ISupportInitialize)this.pictureBox_orizz).EndInit();
            base.ResumeLayout(false);
        }
    }
}
