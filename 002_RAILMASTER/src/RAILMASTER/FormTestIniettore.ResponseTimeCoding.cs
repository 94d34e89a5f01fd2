/*
 * Code for the injector test form's six slots that drives its chart view, its report table, its
 * code entry and its response-time coding. The chart handlers tilt the 3D view in steps of 10. The
 * report methods run OleDb commands on the shared connection, with the text built from resource
 * strings and injector data. Each slot has its own handlers that read a code from a dialog, clear
 * its coding flag or open the serial dialog. ApplyCorrectionN screens a slot and then either sets
 * correggi_tempo_risposta before calling ApplyResponseTime or hands the slot's trackbar value to
 * ApplyResponseTiming. ApplyResponseTime reads the slot's row of correzione, limits the response
 * time, updates the slot's trackbar and labels, and has Form1.Conn_C3I build the new code or marks
 * CODICE with a failure text.
 */
namespace RAILMASTER
{
    using Support2;
    using System;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public partial class FormTestIniettore : Form
    {
        // Metodi
        private void IncreaseChartXAngle(object sender, EventArgs e)
        {
            // The while loop runs at most once because it always ends in break, so it acts as an
            // if: a hidden chart is left as it is.
            bool Enabled = this.chart1.Visible;
            while (Enabled)
            {
                // Raises the angle by 10 only if the result stays within the limit from
                // NumberTable.dcn(115); otherwise the angle stays where it is rather than being
                // capped at the limit.
                if ((this.chart1.ChartAreas[0].Area3DStyle.XAngle + 10) <= NumberTable.dcn(115))
                {
                    this.chart1.ChartAreas[0].Area3DStyle.XAngle += 10;
                }
                break;
            }
        }

        private void DecreaseChartXAngle(object sender, EventArgs e)
        {
            bool Enabled = this.chart1.Visible;
            while (Enabled)
            {
                // Lowers the angle by 10 only while the result stays at or above 0: 30 becomes 20,
                // but 5 stays 5 because 5 - 10 = -5 fails the test.
                if ((this.chart1.ChartAreas[0].Area3DStyle.XAngle - 10) >= 0)
                {
                    this.chart1.ChartAreas[0].Area3DStyle.XAngle -= 10;
                }
                break;
            }
        }

        private void IncreaseChartYAngle(object sender, EventArgs e)
        {
            // Same single-pass visibility test as the X-angle handlers, applied here to YAngle
            // with the same upper limit.
            bool Enabled = this.chart1.Visible;
            while (Enabled)
            {
                if ((this.chart1.ChartAreas[0].Area3DStyle.YAngle + 10) <= NumberTable.dcn(115))
                {
                    this.chart1.ChartAreas[0].Area3DStyle.YAngle += 10;
                }
                break;
            }
        }

        private void DecreaseChartYAngle(object sender, EventArgs e)
        {
            // Same single-pass visibility test, lowering YAngle by 10 only while the result stays
            // at or above 0.
            bool Enabled = this.chart1.Visible;
            while (Enabled)
            {
                if ((this.chart1.ChartAreas[0].Area3DStyle.YAngle - 10) >= 0)
                {
                    this.chart1.ChartAreas[0].Area3DStyle.YAngle -= 10;
                }
                break;
            }
        }

        public void cancella_report_singolo(string P)
        {
            // The shared connection must be closed on entry, since OleDbConnection.Open throws if
            // it is already open. Every report method here opens it and closes it again after one
            // command.
            OleDbConnection Enabled = this.conn;
            Enabled.Open();
            // The command text is two resource strings with P placed between them as it stands,
            // and the command runs with no parameters or transaction.
            new OleDbCommand(ResourceLookup.GetString(34391) + P + ResourceLookup.GetString(34410), this.conn).ExecuteNonQuery();
            this.conn.Close();
        }

        public void cancella_reports()
        {
            // Runs one fixed command from the resources on the shared connection, with the same
            // open-run-close pattern and the same need for a closed connection on entry.
            OleDbConnection Enabled = this.conn;
            Enabled.Open();
            new OleDbCommand(ResourceLookup.GetString(34452), this.conn).ExecuteNonQuery();
            this.conn.Close();
        }

        private void InsertReportRow(string test_id, string current_c3i, string current_c3i_mb, string current_dbc, string current_dbc_mb)
        {
            OleDbConnection Enabled = this.conn;
            Enabled.Open();
            // The command text starts with a resource prefix. The pieces that follow are joined by
            // separator strings from the resources and closed by a terminator.
            string cmdText = ResourceLookup.GetString(34441);
            // The first values are the current local time in the culture's short time format, the
            // INIETTORE_DA_TESTARE index, and that slot's Manufacturer and InjectorCode from
            // Form1.datiiniettore. The index must be a valid slot there.
            cmdText = cmdText + DateTime.Now.ToShortTimeString() + ResourceLookup.GetString(34606) +
                      INIETTORE_DA_TESTARE.ToString() + ResourceLookup.GetString(34646) +
                      Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer + ResourceLookup.GetString(34642) +
                      Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorCode + ResourceLookup.GetString(34646);
            // Then come the caller's test id and the four current values, in this order:
            // current_c3i, current_c3i_mb, current_dbc, current_dbc_mb.
            cmdText = cmdText + test_id + ResourceLookup.GetString(34646) + current_c3i + ResourceLookup.GetString(34646) +
                      current_c3i_mb + ResourceLookup.GetString(34646) + current_dbc + ResourceLookup.GetString(34646) +
                      current_dbc_mb + ResourceLookup.GetString(34652);
            new OleDbCommand(cmdText, this.conn).ExecuteNonQuery();
            this.conn.Close();
        }

        private void SetInjectorCode1(object sender, EventArgs e)
        {
            // Code entry is ignored while Form1.TESTINCORSO is set, so a slot's code cannot change
            // during a test.
            if (Form1.TESTINCORSO)
            {
                return;
            }
            // fic is shown modally, and its code is read only after it closes.
            this.fic.ShowDialog();
            this.textBox1.Text = this.fic.code;
            // An empty result returns at once. The textbox is now blank, but
            // datiiniettore[1].CODICE and OLD_CODICE keep their earlier values.
            if (this.textBox1.Text.Length <= 0)
            {
                return;
            }
            // The code is upper-cased before it is checked and stored, so CONTROLLACODICE and the
            // slot data always see the upper-case form.
            this.textBox1.Text = this.textBox1.Text.ToUpper();
            // If CONTROLLACODICE accepts the code for slot 1, CODICE and OLD_CODICE both get the
            // same text.
            if (this.CONTROLLACODICE(this.textBox1.Text, 1))
            {
                Form1.datiiniettore[1].CODICE = this.textBox1.Text;
                Form1.datiiniettore[1].OLD_CODICE = this.textBox1.Text;
                return;
            }
            // If it rejects the code, a message is shown and the textbox, CODICE and OLD_CODICE
            // are all cleared together.
            MessageBox.Show(ResourceLookup.GetString(34655));
            this.textBox1.Text = "";
            Form1.datiiniettore[1].CODICE = this.textBox1.Text;
            Form1.datiiniettore[1].OLD_CODICE = this.textBox1.Text;
        }

        private void SetInjectorCode2(object sender, EventArgs e)
        {
            // Slots 2 and 3 follow the same steps as slot 1, each with its own textbox, slot
            // number and message.
            if (Form1.TESTINCORSO)
            {
                return;
            }
            this.fic.ShowDialog();
            this.textBox2.Text = this.fic.code;
            if (this.textBox2.Text.Length <= 0)
            {
                return;
            }
            this.textBox2.Text = this.textBox2.Text.ToUpper();
            if (this.CONTROLLACODICE(this.textBox2.Text, 2))
            {
                Form1.datiiniettore[2].CODICE = this.textBox2.Text;
                Form1.datiiniettore[2].OLD_CODICE = this.textBox2.Text;
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34636));
            this.textBox2.Text = "";
            Form1.datiiniettore[2].CODICE = this.textBox2.Text;
            Form1.datiiniettore[2].OLD_CODICE = this.textBox2.Text;
        }

        private void SetInjectorCode3(object sender, EventArgs e)
        {
            if (Form1.TESTINCORSO)
            {
                return;
            }
            this.fic.ShowDialog();
            this.textBox3.Text = this.fic.code;
            if (this.textBox3.Text.Length <= 0)
            {
                return;
            }
            this.textBox3.Text = this.textBox3.Text.ToUpper();
            if (this.CONTROLLACODICE(this.textBox3.Text, 3))
            {
                Form1.datiiniettore[3].CODICE = this.textBox3.Text;
                Form1.datiiniettore[3].OLD_CODICE = this.textBox3.Text;
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34673));
            this.textBox3.Text = "";
            Form1.datiiniettore[3].CODICE = this.textBox3.Text;
            Form1.datiiniettore[3].OLD_CODICE = this.textBox3.Text;
        }

        private void SetInjectorCode4(object sender, EventArgs e)
        {
            if (Form1.TESTINCORSO)
            {
                return;
            }
            this.fic.ShowDialog();
            this.textBox4.Text = this.fic.code;
            if (this.textBox4.Text.Length <= 0)
            {
                return;
            }
            this.textBox4.Text = this.textBox4.Text.ToUpper();
            if (this.CONTROLLACODICE(this.textBox4.Text, 4))
            {
                Form1.datiiniettore[4].CODICE = this.textBox4.Text;
                Form1.datiiniettore[4].OLD_CODICE = this.textBox4.Text;
                // Slots 4 to 6 also clear a picture box whose number is one less than the slot
                // number (slot 4 uses InjectorBox3). This happens whether the code is accepted or
                // rejected, but not when the dialog gives an empty code.
                this.InjectorBox3.BackgroundImage = null;
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34662));
            this.textBox4.Text = "";
            Form1.datiiniettore[4].CODICE = this.textBox4.Text;
            Form1.datiiniettore[4].OLD_CODICE = this.textBox4.Text;
            this.InjectorBox3.BackgroundImage = null;
        }

        private void SetInjectorCode5(object sender, EventArgs e)
        {
            if (Form1.TESTINCORSO)
            {
                return;
            }
            this.fic.ShowDialog();
            this.textBox5.Text = this.fic.code;
            if (this.textBox5.Text.Length <= 0)
            {
                return;
            }
            this.textBox5.Text = this.textBox5.Text.ToUpper();
            if (this.CONTROLLACODICE(this.textBox5.Text, 5))
            {
                Form1.datiiniettore[5].CODICE = this.textBox5.Text;
                Form1.datiiniettore[5].OLD_CODICE = this.textBox5.Text;
                this.InjectorBox4.BackgroundImage = null;
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34667));
            this.textBox5.Text = "";
            Form1.datiiniettore[5].CODICE = this.textBox5.Text;
            Form1.datiiniettore[5].OLD_CODICE = this.textBox5.Text;
            this.InjectorBox4.BackgroundImage = null;
        }

        private void SetInjectorCode6(object sender, EventArgs e)
        {
            if (Form1.TESTINCORSO)
            {
                return;
            }
            this.fic.ShowDialog();
            this.textBox6.Text = this.fic.code;
            if (this.textBox6.Text.Length <= 0)
            {
                return;
            }
            this.textBox6.Text = this.textBox6.Text.ToUpper();
            if (this.CONTROLLACODICE(this.textBox6.Text, 6))
            {
                Form1.datiiniettore[6].CODICE = this.textBox6.Text;
                Form1.datiiniettore[6].OLD_CODICE = this.textBox6.Text;
                this.InjectorBox5.BackgroundImage = null;
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34712));
            this.textBox6.Text = "";
            Form1.datiiniettore[6].CODICE = this.textBox6.Text;
            Form1.datiiniettore[6].OLD_CODICE = this.textBox6.Text;
            this.InjectorBox5.BackgroundImage = null;
        }

        private void EnableColumnTest(object sender, EventArgs e)
        {
            // Only sets procedi_col_test; it never clears it.
            this.procedi_col_test = true;
        }

        private void ToggleCodingInjector1(object sender, EventArgs e)
        {
            // Like the while loops above, this loop runs at most once. If slot 1 is marked for
            // coding, the mark is cleared along with its picture box, InjectorBox0, which is
            // numbered one below the slot.
            bool Checked = this.CODIFICA_INJ[1];
            while (Checked)
            {
                this.CODIFICA_INJ[1] = false;
                this.InjectorBox0.BackgroundImage = null;
                break;
            }
            // The checkbox is unchecked in every case, even when the flag was already false.
            this.CodedCheckInj1.Checked = false;
        }

        private void ToggleCodingInjector2(object sender, EventArgs e)
        {
            bool Checked = this.CODIFICA_INJ[2];
            while (Checked)
            {
                this.CODIFICA_INJ[2] = false;
                this.InjectorBox1.BackgroundImage = null;
                break;
            }
            this.CodedCheckInj2.Checked = false;
        }

        private void ToggleCodingInjector3(object sender, EventArgs e)
        {
            bool Checked = this.CODIFICA_INJ[3];
            while (Checked)
            {
                this.CODIFICA_INJ[3] = false;
                this.InjectorBox2.BackgroundImage = null;
                break;
            }
            this.CodedCheckInj3.Checked = false;
        }

        private void ToggleCodingInjector4(object sender, EventArgs e)
        {
            bool Checked = this.CODIFICA_INJ[4];
            while (Checked)
            {
                this.CODIFICA_INJ[4] = false;
                this.InjectorBox3.BackgroundImage = null;
                break;
            }
            this.CodedCheckInj4.Checked = false;
        }

        private void ToggleCodingInjector5(object sender, EventArgs e)
        {
            bool Checked = this.CODIFICA_INJ[5];
            while (Checked)
            {
                this.CODIFICA_INJ[5] = false;
                this.InjectorBox4.BackgroundImage = null;
                break;
            }
            this.CodedCheckInj5.Checked = false;
        }

        private void ToggleCodingInjector6(object sender, EventArgs e)
        {
            bool Checked = this.CODIFICA_INJ[6];
            while (Checked)
            {
                this.CODIFICA_INJ[6] = false;
                this.InjectorBox5.BackgroundImage = null;
                break;
            }
            this.CodedCheckInj6.Checked = false;
        }

        private void OpenInjectorDialog1(object sender, EventArgs e)
        {
            // The slot number is set before ShowDialog so the modal serial dialog knows which
            // injector it serves. Each OpenInjectorDialogN differs only in this number (1 to 6).
            this.serialInputForm.iniettore = 1;
            this.serialInputForm.ShowDialog();
        }

        private void OpenInjectorDialog2(object sender, EventArgs e)
        {
            this.serialInputForm.iniettore = 2;
            this.serialInputForm.ShowDialog();
        }

        private void OpenInjectorDialog3(object sender, EventArgs e)
        {
            this.serialInputForm.iniettore = 3;
            this.serialInputForm.ShowDialog();
        }

        private void OpenInjectorDialog4(object sender, EventArgs e)
        {
            this.serialInputForm.iniettore = 4;
            this.serialInputForm.ShowDialog();
        }

        private void OpenInjectorDialog5(object sender, EventArgs e)
        {
            this.serialInputForm.iniettore = 5;
            this.serialInputForm.ShowDialog();
        }

        private void OpenInjectorDialog6(object sender, EventArgs e)
        {
            this.serialInputForm.iniettore = 6;
            this.serialInputForm.ShowDialog();
        }

        private void ApplyResponseTime(int iniettore)
        {
            try
            {
                // Clears the shared code generator's Result before anything is built for this
                // slot.
                CodeGenerator Enabled = Form1.Conn_C3I;
                string oldname = "";
                Enabled.Result = oldname;
                // Unpacks columns 1 to 15 of the slot's correzione row into named values.
                // BuildCode later takes them in reverse order (column 15 first, column 1 last), so
                // the column layout and the call's argument order must match.
                float Q1 = this.correzione[iniettore, 1];
                float Q1X2 = this.correzione[iniettore, 2];
                float Q1X3 = this.correzione[iniettore, 3];
                float Q1X4 = this.correzione[iniettore, 4];
                float Q2 = this.correzione[iniettore, 5];
                float Q2X2 = this.correzione[iniettore, 6];
                float Q3 = this.correzione[iniettore, 7];
                float T1 = this.correzione[iniettore, 8];
                float TX2 = this.correzione[iniettore, 9];
                float TX3 = this.correzione[iniettore, 10];
                float P0 = this.correzione[iniettore, 11];
                float P1 = this.correzione[iniettore, 12];
                float T0 = this.correzione[iniettore, 13];
                float T0X2 = this.correzione[iniettore, 14];
                float T0X3 = this.correzione[iniettore, 15];
                float TEMPO_RISPOSTA = (float)this.TEMPO_RISPOSTA_RILEVATO[iniettore];
                Form1.PrintLog(ResourceLookup.GetString(34701) + TEMPO_RISPOSTA.ToString());
                Form1.PrintLog(ResourceLookup.GetString(34727) + Form1.datiiniettore[iniettore].ResponseTime.ToString());
                // When no manual correction is pending, the slot's nominal ResponseTime is
                // subtracted from the measured time. For example, a measured 30 with a nominal 20
                // gives 10.
                if (!this.correggi_tempo_risposta)
                {
                    TEMPO_RISPOSTA -= Form1.datiiniettore[iniettore].ResponseTime;
                }
                else
                {
                    // With a manual correction pending, the slot's trackbar value (slots 1 to 6
                    // map to trackBar1 to trackBar6) replaces the measured value. A slot outside 1
                    // to 6 keeps the measured value.
                    switch ((iniettore - 1))
                    {
                        case 0:
                            TEMPO_RISPOSTA = this.trackBar1.Value;
                            break;

                        case 1:
                            TEMPO_RISPOSTA = this.trackBar2.Value;
                            break;

                        case 2:
                            TEMPO_RISPOSTA = this.trackBar3.Value;
                            break;

                        case 3:
                            TEMPO_RISPOSTA = this.trackBar4.Value;
                            break;

                        case 4:
                            TEMPO_RISPOSTA = this.trackBar5.Value;
                            break;

                        case 5:
                            TEMPO_RISPOSTA = this.trackBar6.Value;
                            break;
                    }
                    // The flag is cleared after one use, so the next call goes back to the
                    // measured path unless ApplyCorrectionN sets it again.
                    this.correggi_tempo_risposta = false;
                    Form1.PrintLog(ResourceLookup.GetString(34778) + TEMPO_RISPOSTA.ToString());
                }
                // A slot without a response-time sensor always codes with 0, whatever was measured
                // or chosen on the trackbar.
                if (!Form1.SENSORE_TR[iniettore])
                {
                    TEMPO_RISPOSTA = 0f;
                }
                // ILLEGAL_RT is reset on every call, but this method only ever sets
                // CODING_IMPOSSIBLE and never clears it. Once set, that flag holds for later calls
                // on the slot.
                this.ILLEGAL_RT[iniettore] = false;
                // Limits the value to the range c3i_tim_negativo to c3i_tim_positivo. For example,
                // with a lower limit of -20, a value of -25 becomes -20, and both flags are set
                // for the slot.
                if (TEMPO_RISPOSTA < this.c3i_tim_negativo)
                {
                    TEMPO_RISPOSTA = this.c3i_tim_negativo;
                    this.CODING_IMPOSSIBLE[iniettore] = true;
                    this.ILLEGAL_RT[iniettore] = true;
                    Form1.PrintLog(ResourceLookup.GetString(33796) + TEMPO_RISPOSTA.ToString());
                    Form1.PrintLog(ResourceLookup.GetString(33852) + this.c3i_tim_negativo.ToString());
                }
                if (TEMPO_RISPOSTA > this.c3i_tim_positivo)
                {
                    TEMPO_RISPOSTA = this.c3i_tim_positivo;
                    this.CODING_IMPOSSIBLE[iniettore] = true;
                    this.ILLEGAL_RT[iniettore] = true;
                    Form1.PrintLog(ResourceLookup.GetString(33796) + TEMPO_RISPOSTA.ToString());
                    Form1.PrintLog(ResourceLookup.GetString(33824) + this.c3i_tim_negativo.ToString());
                }
                // The float is truncated toward zero for the trackbar (12.7 becomes 12).
                // TrackBar.Value throws ArgumentOutOfRangeException outside the bar's Minimum and
                // Maximum, and that exception falls to the catch below, which marks the code as
                // failed.
                switch ((iniettore - 1))
                {
                    case 0:
                        this.trackBar1.Value = (int)TEMPO_RISPOSTA;
                        break;

                    case 1:
                        this.trackBar2.Value = (int)TEMPO_RISPOSTA;
                        break;

                    case 2:
                        this.trackBar3.Value = (int)TEMPO_RISPOSTA;
                        break;

                    case 3:
                        this.trackBar4.Value = (int)TEMPO_RISPOSTA;
                        break;

                    case 4:
                        this.trackBar5.Value = (int)TEMPO_RISPOSTA;
                        break;

                    case 5:
                        this.trackBar6.Value = (int)TEMPO_RISPOSTA;
                        break;
                }
                // Computes 100 * value / 50, which is twice the value, rounded by Convert.ToInt16
                // to the nearest even number. For example, 12 gives 24 and 12.25 gives 24.5, which
                // rounds to 24.
                this.TEMPO_RISPOSTA_PERCENTUALE[iniettore] = Convert.ToInt16((double)((100f * TEMPO_RISPOSTA) / 50f));
                // Fills the slot's label_cN with fixed text and label_pN by sign: a positive value
                // gets a prefix and the number, a negative value gets another prefix and its
                // absolute value, and zero gets its own text. ApplyCorrectionN does nothing while
                // label_cN is empty, so the correction button works only after this has run once
                // for the slot.
                switch ((iniettore - 1))
                {
                    case 0:
                        this.label_c1.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[1] > 0)
                        {
                            this.label_p1.Text = ResourceLookup.GetString(33861) + this.TEMPO_RISPOSTA_PERCENTUALE[1].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[1] < 0)
                        {
                            this.label_p1.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[1]).ToString();
                        }
                        else
                        {
                            this.label_p1.Text = ResourceLookup.GetString(33859);
                        }
                        break;

                    case 1:
                        this.label_c2.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[2] > 0)
                        {
                            this.label_p2.Text = ResourceLookup.GetString(33869) + this.TEMPO_RISPOSTA_PERCENTUALE[2].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[2] < 0)
                        {
                            this.label_p2.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[2]).ToString();
                        }
                        else
                        {
                            this.label_p2.Text = ResourceLookup.GetString(33859);
                        }
                        break;

                    case 2:
                        this.label_c3.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[3] > 0)
                        {
                            this.label_p3.Text = ResourceLookup.GetString(33869) + this.TEMPO_RISPOSTA_PERCENTUALE[3].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[3] < 0)
                        {
                            this.label_p3.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[3]).ToString();
                        }
                        else
                        {
                            this.label_p3.Text = ResourceLookup.GetString(33859);
                        }
                        break;

                    case 3:
                        this.label_c4.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[4] > 0)
                        {
                            this.label_p4.Text = ResourceLookup.GetString(33869) + this.TEMPO_RISPOSTA_PERCENTUALE[4].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[4] < 0)
                        {
                            this.label_p4.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[4]).ToString();
                        }
                        else
                        {
                            this.label_p4.Text = ResourceLookup.GetString(33859);
                        }
                        break;

                    case 4:
                        this.label_c5.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[5] > 0)
                        {
                            this.label_p5.Text = ResourceLookup.GetString(33869) + this.TEMPO_RISPOSTA_PERCENTUALE[5].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[5] < 0)
                        {
                            this.label_p5.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[5]).ToString();
                        }
                        else
                        {
                            this.label_p5.Text = ResourceLookup.GetString(33859);
                        }
                        break;

                    case 5:
                        this.label_c6.Text = ResourceLookup.GetString(33878);
                        if (this.TEMPO_RISPOSTA_PERCENTUALE[6] > 0)
                        {
                            this.label_p6.Text = ResourceLookup.GetString(33869) + this.TEMPO_RISPOSTA_PERCENTUALE[6].ToString();
                        }
                        else if (this.TEMPO_RISPOSTA_PERCENTUALE[6] < 0)
                        {
                            this.label_p6.Text = ResourceLookup.GetString(33856) + Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[6]).ToString();
                        }
                        else
                        {
                            this.label_p6.Text = ResourceLookup.GetString(33859);
                        }
                        break;
                }
                // T0 is raised to at least 70 and P0 is cut to at most 85 before coding. For
                // example, a T0 of 65 is sent as 70. These limits change only the values passed to
                // BuildCode, not the correzione table.
                if (T0 < 70f)
                {
                    T0 = 70f;
                }
                if (P0 > 85f)
                {
                    P0 = 85f;
                }
                // A slot marked impossible gets the failure text as its code. In this method
                // ILLEGAL_RT is set only together with CODING_IMPOSSIBLE, so the second branch is
                // reached only through a CODING_IMPOSSIBLE flag that is false.
                if (this.CODING_IMPOSSIBLE[iniettore])
                {
                    Form1.datiiniettore[iniettore].CODICE = ResourceLookup.GetString(33871);
                    this.label_newcode.Text = ResourceLookup.GetString(33871);
                }
                else if (this.ILLEGAL_RT[iniettore])
                {
                    Form1.datiiniettore[iniettore].CODICE = ResourceLookup.GetString(33913);
                    this.label_newcode.Text = ResourceLookup.GetString(33913);
                }
                else
                {
                    // Form1.iniettore_C3I is set to the slot before BuildCode. The label then
                    // shows datiiniettore[iniettore].CODICE as it stands after BuildCode returns.
                    Form1.iniettore_C3I = iniettore;
                    Form1.Conn_C3I.BuildCode(TEMPO_RISPOSTA, Form1.datiiniettore[iniettore].CheckSum_M, T0X3, T0X2, T0, P1, P0, TX3, TX2, T1, Q3, Q2X2, Q2, Q1X4, Q1X3, Q1X2, Q1);
                    this.label_newcode.Text = Form1.datiiniettore[iniettore].CODICE;
                }
            }
            catch (Exception)
            {
                // Any exception in the steps above, such as a trackbar value out of range, ends
                // with the slot's code and the label set to the failure text. Flags already set
                // stay as they were.
                Form1.datiiniettore[iniettore].CODICE = ResourceLookup.GetString(33871);
                this.label_newcode.Text = ResourceLookup.GetString(33871);
            }
        }

        private void ApplyCorrection1(object sender, EventArgs e)
        {
            // Nothing happens until label_c1 has text, which ApplyResponseTime writes, so no
            // correction runs before that first coding pass.
            int sorg_length = this.label_c1.Text.Length;
            int start1 = 0;
            if (sorg_length <= start1)
            {
                return;
            }
            // The upper-cased manufacturer must match a resource string exactly. Any other
            // manufacturer returns with no message.
            bool tagliato = Form1.datiiniettore[1].Manufacturer.ToUpper() == ResourceLookup.GetString(33944);
            if (!tagliato)
            {
                return;
            }
            // The code type is tested first. A match sets correggi_tempo_risposta so that
            // ApplyResponseTime uses trackBar1 in place of the measured time.
            if (Form1.datiiniettore[1].CodeType == ResourceLookup.GetString(33927))
            {
                this.correggi_tempo_risposta = true;
                this.ApplyResponseTime(1);
                return;
            }
            // Only if the code type does not match is estensione_parametro tested. A match passes
            // trackBar1's current value to ApplyResponseTiming.
            if (Form1.datiiniettore[1].estensione_parametro == ResourceLookup.GetString(33921))
            {
                this.ApplyResponseTiming(1, this.trackBar1.Value);
                return;
            }
            // A manufacturer that matches while neither the code type nor the parameter extension
            // does gets a message and no coding.
            MessageBox.Show(ResourceLookup.GetString(33935));
        }

        private void ApplyCorrection2(object sender, EventArgs e)
        {
            // Slots 2 and 3 follow the same order of checks as slot 1, with their own label,
            // resource strings and trackbar.
            int sorg_length = this.label_c2.Text.Length;
            int start1 = 0;
            if (sorg_length <= start1)
            {
                return;
            }
            bool tagliato = Form1.datiiniettore[2].Manufacturer.ToUpper() == ResourceLookup.GetString(34002);
            if (!tagliato)
            {
                return;
            }
            if (Form1.datiiniettore[2].CodeType == ResourceLookup.GetString(34009))
            {
                this.correggi_tempo_risposta = true;
                this.ApplyResponseTime(2);
                return;
            }
            if (Form1.datiiniettore[2].estensione_parametro == ResourceLookup.GetString(34011))
            {
                this.ApplyResponseTiming(2, this.trackBar2.Value);
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(33985));
        }

        private void ApplyCorrection3(object sender, EventArgs e)
        {
            int sorg_length = this.label_c3.Text.Length;
            int start1 = 0;
            if (sorg_length <= start1)
            {
                return;
            }
            bool tagliato = Form1.datiiniettore[3].Manufacturer.ToUpper() == ResourceLookup.GetString(34068);
            if (!tagliato)
            {
                return;
            }
            if (Form1.datiiniettore[3].CodeType == ResourceLookup.GetString(34067))
            {
                this.correggi_tempo_risposta = true;
                this.ApplyResponseTime(3);
                return;
            }
            if (Form1.datiiniettore[3].estensione_parametro == ResourceLookup.GetString(34077))
            {
                this.ApplyResponseTiming(3, this.trackBar3.Value);
                return;
            }
            MessageBox.Show(ResourceLookup.GetString(34075));
        }
    }
}
