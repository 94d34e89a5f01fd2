namespace RAILMASTER
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class FormTestIniettore : Form
    {
        private void ResetInjectorData2()
        {
            Form1.datiiniettore[0].Points = 0;
            Form1.datiiniettore[0].N1 = "";
            Form1.datiiniettore[0].N2 = "";
            Form1.datiiniettore[0].N3 = "";
            Form1.datiiniettore[0].N4 = "";
            Form1.datiiniettore[0].N5 = "";
            Form1.datiiniettore[0].N6 = "";
            Form1.datiiniettore[0].N7 = "";
            Form1.datiiniettore[0].N8 = "";
            Form1.datiiniettore[0].N9 = "";
            Form1.datiiniettore[0].N10 = "";
            Form1.datiiniettore[0].PulseFileName = null;
            Form1.datiiniettore[0].NewPulseFileName = null;
            Form1.datiiniettore[0].Serial = null;
            Form1.datiiniettore[0].Release = "0";
            Form1.datiiniettore[0].Manufacturer = null;
            Form1.datiiniettore[0].InjectorCode = null;
            Form1.datiiniettore[0].InjectorType = null;
            Form1.datiiniettore[0].SlopeUp = 0f;
            Form1.datiiniettore[0].SlopeDown = 0f;
            Form1.datiiniettore[0].InRushLevel = 0f;
            Form1.datiiniettore[0].HoldLevel = 0f;
            Form1.datiiniettore[0].HighVoltage = 0f;
            Form1.datiiniettore[0].OnTime = 0f;
            Form1.datiiniettore[0].OffTime = 0f;
            this.EFFETTUA_RICIRC2[0] = false;
            this.EFFETTUA_PREINIEZ2[0] = false;
            Form1.pilotaggio_inj[0].Name = null;
            Form1.pilotaggio_inj[0].Release = null;
            Form1.pilotaggio_inj[0].N1 = "0";
            Form1.pilotaggio_inj[0].N2 = "0";
            Form1.pilotaggio_inj[0].N3 = "0";
            Form1.pilotaggio_inj[0].N4 = "0";
            Form1.pilotaggio_inj[0].N5 = "0";
            Form1.pilotaggio_inj[0].rslopeup = 0;
            Form1.pilotaggio_inj[0].rinrush1 = 0;
            Form1.pilotaggio_inj[0].rboost = 0;
            Form1.pilotaggio_inj[0].rinrush2 = 0;
            Form1.pilotaggio_inj[0].rslopedw = 0;
            Form1.pilotaggio_inj[0].rhold = 0;
            Form1.pilotaggio_inj[0].rslopeend = 0;
            Form1.pilotaggio_inj[0].rstop = 0;
            Form1.pilotaggio_inj[0].tslopeup = 0;
            Form1.pilotaggio_inj[0].tinrush1 = 0;
            Form1.pilotaggio_inj[0].tboost = 0;
            Form1.pilotaggio_inj[0].tinrush2 = 0;
            Form1.pilotaggio_inj[0].tslopedw = 0;
            Form1.pilotaggio_inj[0].thold = 0;
            Form1.pilotaggio_inj[0].tslopeend = 0;
            Form1.pilotaggio_inj[0].tstop = 0;
            Form1.pilotaggio_inj[0].rcnfslopeup = 0;
            Form1.pilotaggio_inj[0].rcnfinrush1 = 0;
            Form1.pilotaggio_inj[0].rcnfboost = 0;
            Form1.pilotaggio_inj[0].rcnfinrush2 = 0;
            Form1.pilotaggio_inj[0].rcnfslopedw = 0;
            Form1.pilotaggio_inj[0].rcnfhold = 0;
            Form1.pilotaggio_inj[0].rcnfslopeend = 0;
            Form1.pilotaggio_inj[0].rcnfstop = 0;
            Form1.pilotaggio_inj[0].cam1 = 0;
            Form1.pilotaggio_inj[0].cam2 = 0;
            Form1.pilotaggio_inj[0].cam3 = 0;
            Form1.pilotaggio_inj[0].cam4 = 0;
            Form1.pilotaggio_inj[0].cam5 = 0;
            Form1.pilotaggio_inj[0].cam6 = 0;
            Form1.pilotaggio_inj[0].densoscv = 0;
            Form1.pilotaggio_inj[0].resistenza = "0";
            Form1.pilotaggio_inj[0].impedenza = "0";
            Form1.pilotaggio_inj[0].capacita = "0";
        }

        private void WriteInjectorReport()
        {
            StreamWriter writer = new StreamWriter(Application.StartupPath + @"\History_test.txt", false);
            writer.WriteLine("Test in date: " + this.ItemComboBox.Text);
            writer.WriteLine("Pianta: " + this.ItemListBox.Text);
            if (this.INIETTORE_INSTALLATO[1])
            {
                writer.WriteLine("FORO n°1 SI");
            }
            else
            {
                writer.WriteLine("FORO n°1 NO");
            }
            if (this.INIETTORE_INSTALLATO[2])
            {
                writer.WriteLine("FORO n°2 SI");
            }
            else
            {
                writer.WriteLine("FORO n°2 NO");
            }
            if (this.INIETTORE_INSTALLATO[3])
            {
                writer.WriteLine("FORO n°3 SI");
            }
            else
            {
                writer.WriteLine("FORO n°3 NO");
            }
            if (this.INIETTORE_INSTALLATO[4])
            {
                writer.WriteLine("FORO n°4 SI");
            }
            else
            {
                writer.WriteLine("FORO n°4 NO");
            }
            if (this.INIETTORE_INSTALLATO[5])
            {
                writer.WriteLine("FORO n°5 SI");
            }
            else
            {
                writer.WriteLine("FORO n°5 NO");
            }
            if (this.INIETTORE_INSTALLATO[6])
            {
                writer.WriteLine("FORO n°6 SI");
            }
            else
            {
                writer.WriteLine("FORO n°6 NO");
            }
            writer.Flush();
            writer.Close();
        }

        private bool CheckInjectorLicense()
        {
            if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "DELPHI")
            {
                if ((Form1.datiiniettore[0].CodeType == "Code") && (Form1.LICENZA_C3I >= Form1.Realdatetime))
                {
                    return true;
                }
                if (Form1.datiiniettore[0].CodeType == "CodeE4")
                {
                    return (Form1.LICENZA_C4I >= Form1.Realdatetime);
                }
                return true;
            }
            if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "DENSO")
            {
                if (Form1.DATA_LICENZA_QR >= Form1.Realdatetime)
                {
                    return true;
                }
                return (Form1.datiiniettore[0].CodeType == "QR");
            }
            return true;
        }

        private bool MatchesInjectorList()
        {
            return ((((this.ItemListBox.Text == Form1.injectorList.inj1) || (this.ItemListBox.Text == Form1.injectorList.inj2)) || ((this.ItemListBox.Text == Form1.injectorList.inj3) || (this.ItemListBox.Text == Form1.injectorList.inj4))) || (((this.ItemListBox.Text == Form1.injectorList.inj5) || (this.ItemListBox.Text == Form1.injectorList.inj6)) || ((this.ItemListBox.Text == Form1.injectorList.inj7) || (this.ItemListBox.Text == Form1.injectorList.inj8)))) || ((this.ItemListBox.Text == Form1.injectorList.inj9) || (this.ItemListBox.Text == Form1.injectorList.inj10));
        }

        private void ConfigureInjector(int Points)
        {
            if (!Form1.TESTINCORSO && !Form1.INVALID_PAR)
            {
                if (Form1.datiiniettore[0].G3P_Kit == "True")
                {
                    if (MessageBox.Show("Attenzione se stai icollando un iniettore con diametro NON presente nel punto 1 , premi ANNULLA e torna indietro nel menu selezioni impianto oppure, modifica il precedente .", "Impostazione foro", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
                    {
                        return;
                    }
                }
                if (this.ItemListBox.Text.Length > 1)
                {
                    bool flag = true;
                    if (!Form1.LICENZA_SCADUTA)
                    {
                        if (!this.CheckInjectorLicense())
                        {
                            MessageBox.Show("Non hai acquistato la licenza per questo iniettore Denso oppure è scaduto,\r\nnon potrai effettuare i collaudi.", "QR,C3I,C4I Secure.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            flag = false;
                        }
                    }
                    else
                    {
                        flag = this.MatchesInjectorList();
                    }
                    if (flag)
                    {
                        switch (Points)
                        {
                            case 1:
                                this.label_inj1.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj1.Text = this.label_inj1.Text;
                                this.textBox1.Text = "";
                                Form1.FreeTestForm.radio_inj1.Enabled = true;
                                this.InjectorBox0.Enabled = false;
                                this.InjectorBox0.BackgroundImage = null;
                                this.listBox_test1.Items.Clear();
                                this.listBox_test1.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test1.SetItemChecked(0, true);
                                break;

                            case 2:
                                this.label_inj2.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj2.Text = this.label_inj2.Text;
                                this.textBox2.Text = "";
                                Form1.FreeTestForm.radio_inj2.Enabled = true;
                                this.InjectorBox1.Enabled = false;
                                this.InjectorBox1.BackgroundImage = null;
                                this.listBox_test2.Items.Clear();
                                this.listBox_test2.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test2.SetItemChecked(0, true);
                                break;

                            case 3:
                                this.label_inj3.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj3.Text = this.label_inj3.Text;
                                this.textBox3.Text = "";
                                Form1.FreeTestForm.radio_inj3.Enabled = true;
                                this.InjectorBox2.Enabled = false;
                                this.InjectorBox2.BackgroundImage = null;
                                this.listBox_test3.Items.Clear();
                                this.listBox_test3.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test3.SetItemChecked(0, true);
                                break;

                            case 4:
                                this.label_inj4.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj4.Text = this.label_inj4.Text;
                                this.textBox4.Text = "";
                                Form1.FreeTestForm.radio_inj4.Enabled = true;
                                this.InjectorBox3.Enabled = false;
                                this.InjectorBox3.BackgroundImage = null;
                                this.listBox_test4.Items.Clear();
                                this.listBox_test4.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test4.SetItemChecked(0, true);
                                break;

                            case 5:
                                this.label_inj5.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj5.Text = this.label_inj5.Text;
                                this.textBox5.Text = "";
                                Form1.FreeTestForm.radio_inj5.Enabled = true;
                                this.InjectorBox4.Enabled = false;
                                this.InjectorBox4.BackgroundImage = null;
                                this.listBox_test5.Items.Clear();
                                this.listBox_test5.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test5.SetItemChecked(0, true);
                                break;

                            case 6:
                                this.label_inj6.Text = this.ItemComboBox.Text + " - " + this.ItemListBox.Text;
                                this.StatusLabelInj6.Text = this.label_inj6.Text;
                                this.textBox6.Text = "";
                                Form1.FreeTestForm.radio_inj6.Enabled = true;
                                this.InjectorBox5.Enabled = false;
                                this.InjectorBox5.BackgroundImage = null;
                                this.listBox_test6.Items.Clear();
                                this.listBox_test6.Items.Add("<SELEZIONA TUTTI I TEST>");
                                this.listBox_test6.SetItemChecked(0, true);
                                break;
                        }
                        if (Form1.LOGIN == "_RESET_USER_P459D0#250+X_")
                        {
                            this.MOSTRA_TEMPO_DI_APERTURA[Points] = true;
                        }
                        else
                        {
                            this.MOSTRA_TEMPO_DI_APERTURA[Points] = false;
                        }
                        Form1.datiiniettore[0].CODICE = "";
                        Form1.datiiniettore[0].OLD_CODICE = "";
                        this.INIETTORE_INSTALLATO[Points] = true;
                        this.ItemComboBox.Enabled = false;
                        this.ItemListBox.Enabled = false;
                        this.CopyDefaultInjectorSlot(Points);
                        this.CompactTestRows(Points);
                        this.cancella_report_singolo(Points.ToString());
                        bool flag2 = true;
                        if (this.ItemListBox.Text.Contains("DPED5"))
                        {
                            flag2 = false;
                        }
                        for (int i = 0; i < this.da_cercare.Length; i++)
                        {
                            for (int j = 1; j < 0x18c; j++)
                            {
                                if (((Form1.datitest[Points, j].Name.Length > 0) && (Form1.datitest[Points, j].Name == this.da_cercare[i])) && (flag2 && (Form1.datitest[Points, j].SettedPressure > 0.0)))
                                {
                                    if ((Form1.datitest[Points, j].NominalFlow != double.MinValue) || (Form1.datitest[Points, j].DirectNominalFlow != double.MinValue))
                                    {
                                        switch (Points)
                                        {
                                            case 1:
                                                this.listBox_test1.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test1.SetItemChecked(this.listBox_test1.Items.Count - 1, true);
                                                break;

                                            case 2:
                                                this.listBox_test2.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test2.SetItemChecked(this.listBox_test2.Items.Count - 1, true);
                                                break;

                                            case 3:
                                                this.listBox_test3.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test3.SetItemChecked(this.listBox_test3.Items.Count - 1, true);
                                                break;

                                            case 4:
                                                this.listBox_test4.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test4.SetItemChecked(this.listBox_test4.Items.Count - 1, true);
                                                break;

                                            case 5:
                                                this.listBox_test5.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test5.SetItemChecked(this.listBox_test5.Items.Count - 1, true);
                                                break;

                                            case 6:
                                                this.listBox_test6.Items.Add(Form1.datitest[Points, j].Name);
                                                this.listBox_test6.SetItemChecked(this.listBox_test6.Items.Count - 1, true);
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        for (int k = 1; k < 0x18c; k++)
                        {
                            if (Form1.datitest[Points, k].Name.Length > 0)
                            {
                                if (Form1.datitest[Points, k].Name != this.da_cercare[1])
                                {
                                    if ((Form1.datitest[Points, k].Name == this.da_cercare[2]) || (Form1.datitest[Points, k].Name == this.da_cercare[3]) || (Form1.datitest[Points, k].Name == this.da_cercare[4]) || (Form1.datitest[Points, k].Name == this.da_cercare[5]) || (Form1.datitest[Points, k].Name == this.da_cercare[6]) || (Form1.datitest[Points, k].Name == this.da_cercare[7]) || ((!Form1.datitest[Points, k].Name.StartsWith("R0_") && !Form1.datitest[Points, k].Name.StartsWith("R1_")) && ((!Form1.datitest[Points, k].Name.StartsWith("R2_") && !Form1.datitest[Points, k].Name.StartsWith("R3_")) && ((!Form1.datitest[Points, k].Name.StartsWith("R4_") && !Form1.datitest[Points, k].Name.StartsWith("R5_")) && ((!Form1.datitest[Points, k].Name.StartsWith("R6_") && !Form1.datitest[Points, k].Name.StartsWith("R7_")) && (!Form1.datitest[Points, k].Name.StartsWith("R8_") && !Form1.datitest[Points, k].Name.StartsWith("R9_")))))))
                                    {
                                        continue;
                                    }
                                    switch (Points)
                                    {
                                        case 1:
                                            this.listBox_test1.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test1.SetItemChecked(this.listBox_test1.Items.Count - 1, true);
                                            break;

                                        case 2:
                                            this.listBox_test2.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test2.SetItemChecked(this.listBox_test2.Items.Count - 1, true);
                                            break;

                                        case 3:
                                            this.listBox_test3.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test3.SetItemChecked(this.listBox_test3.Items.Count - 1, true);
                                            break;

                                        case 4:
                                            this.listBox_test4.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test4.SetItemChecked(this.listBox_test4.Items.Count - 1, true);
                                            break;

                                        case 5:
                                            this.listBox_test5.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test5.SetItemChecked(this.listBox_test5.Items.Count - 1, true);
                                            break;

                                        case 6:
                                            this.listBox_test6.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test6.SetItemChecked(this.listBox_test6.Items.Count - 1, true);
                                            break;
                                    }
                                }
                                else if (!flag2 && (Form1.datitest[Points, k].Name == "01R0_DPED5_______"))
                                {
                                    switch (Points)
                                    {
                                        case 1:
                                            this.listBox_test1.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test1.SetItemChecked(this.listBox_test1.Items.Count - 1, true);
                                            break;

                                        case 2:
                                            this.listBox_test2.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test2.SetItemChecked(this.listBox_test2.Items.Count - 1, true);
                                            break;

                                        case 3:
                                            this.listBox_test3.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test3.SetItemChecked(this.listBox_test3.Items.Count - 1, true);
                                            break;

                                        case 4:
                                            this.listBox_test4.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test4.SetItemChecked(this.listBox_test4.Items.Count - 1, true);
                                            break;

                                        case 5:
                                            this.listBox_test5.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test5.SetItemChecked(this.listBox_test5.Items.Count - 1, true);
                                            break;

                                        case 6:
                                            this.listBox_test6.Items.Add(Form1.datitest[Points, k].Name);
                                            this.listBox_test6.SetItemChecked(this.listBox_test6.Items.Count - 1, true);
                                            break;
                                    }
                                }
                            }
                        }
                        this.TEST_AUTOMATICI_DENSO = "";
                        if ((Form1.datiiniettore[Points].Manufacturer.ToUpper() == "DENSO") && ((Form1.datiiniettore[Points].QR_SubscriptionNeeded == "True") && (Form1.DATA_LICENZA_QR < Form1.Realdatetime)))
                        {
                            this.TEST_AUTOMATICI_DENSO = "NO_DENSO";
                            MessageBox.Show("IMPOSSIBILE SEGUIRE TEST IN SEQUENZA\r\nLicenza QR rilevata sui parametri iniettore\r\nma al momento non hai una licenza valida,\r\npassiamo ad una modalità 'MANUALE', con la quale potrai ancora effettuare i test in sequenza manualmente.\r\n 'Attenzione', non potrai selezionare i codici QR sull'iniettore.");
                        }
                        switch (Points)
                        {
                            case 1:
                                this.InjectorBox0.BackgroundImage = null;
                                break;

                            case 2:
                                this.InjectorBox1.BackgroundImage = null;
                                break;

                            case 3:
                                this.InjectorBox2.BackgroundImage = null;
                                break;

                            case 4:
                                this.InjectorBox3.BackgroundImage = null;
                                break;

                            case 5:
                                this.InjectorBox4.BackgroundImage = null;
                                break;

                            case 6:
                                this.InjectorBox5.BackgroundImage = null;
                                break;
                        }
                        this.CODIFICA_INJ[Points] = false;
                        this.RefreshInjectorControls((byte) Points);
                    }
                }
                if (!this.reimposta_inj)
                {
                    this.WriteInjectorReport();
                }
            }
            this.TEMPO_RISPOSTA_ORIGINALE[Points] = 0;
            Form1.ReportsForm.refresh();
        }

        private void OnInjectorSlotAClick(object sender, EventArgs e)
        {
            if (Form1.datiiniettore[0].InjectorCode != null)
            {
                if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
                {
                    this.ConfigureInjector(1);
                }
                else
                {
                    MessageBox.Show("Attenzione codice Iniettore non selezionabile su questo Foro!", "RAILMASTER", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void OnInjectorSlotBClick(object sender, EventArgs e)
        {
            if (Form1.datiiniettore[0].InjectorCode != null)
            {
                if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
                {
                    this.ConfigureInjector(2);
                }
                else
                {
                    MessageBox.Show("Attenzione codice Iniettore non Selezionabile su questo Foro!", "RAILMASTER", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void OnInjectorSlotCClick(object sender, EventArgs e)
        {
            if (Form1.datiiniettore[0].InjectorCode != null)
            {
                if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
                {
                    this.ConfigureInjector(3);
                }
                else
                {
                    MessageBox.Show("Attenzione codice Iniettore non Selezionabile su questo Foro!", "RAILMASTER", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
    }
}
