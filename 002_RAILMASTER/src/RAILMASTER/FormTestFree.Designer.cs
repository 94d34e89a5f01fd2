using System;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestFree : Form
    {
        private void ChangeChartSeriesType(object sender, EventArgs e)
        {
            this.chart2.Series[NumberTable.dcn(1)].Type = (SeriesChartType)NumberTable.dcn(15);
        }

        private void ApplyInjectorSettingsIfSelected(object sender, EventArgs e)
        {
            if (this.INIETTORE_DA_TESTARE > NumberTable.dcn(1))
            {
                this.ApplyTestSettings();
            }
        }

        private void ApplyTestSettings()
        {
            if (this.radio_ricircolo.Checked)
            {
                Form1.fc.measurement = "BARRA AUGELLO N GIRI FISSA PRESSIONE FISSA";
            }
            else
            {
                Form1.fc.measurement = ResourceLookup.GetString(52953);
                if (this.radio_diretta1.Checked)
                {
                    Form1.fc.flowdivisor = "4";
                    Form1.fc.injectionrate = "350";
                }
                if (this.radio_diretta2.Checked)
                {
                    Form1.fc.flowdivisor = "5";
                    Form1.fc.injectionrate = "250";
                }
                if (this.radio_diretta3.Checked)
                {
                    Form1.fc.flowdivisor = "8";
                    Form1.fc.injectionrate = "110";
                }
            }
            Form1.fc.flussonominale = Form1.FLUSSO_INJ_CILINDRO;
            Form1.fc.totalpulse = Convert.ToSingle(this.label_pilot.NumericIndicators[NumberTable.dcn(1)].Value);
            Form1.fc.motore = Convert.ToInt32(this.label_rpm2.NumericIndicators[NumberTable.dcn(1)].Value);
            Form1.fc.pressione = Convert.ToInt32(this.label_bar2.NumericIndicators[NumberTable.dcn(1)].Value);
            if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "EJP2")
            {
                if (Form1.fc.totalpulse < Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeDown + Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeUp)
                    Form1.fc.totalpulse = Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeDown + Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeUp;
                Form1.fc.totalpulsedelta = Form1.fc.totalpulse - (Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeDown + Form1.datiiniettore[INIETTORE_DA_TESTARE].SlopeUp);
            }
            if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "EJP3")
            {
                if (Form1.fc.totalpulse < Form1.datiiniettore[INIETTORE_DA_TESTARE].OnTime)
                    Form1.fc.totalpulse = Form1.datiiniettore[INIETTORE_DA_TESTARE].OnTime;
                Form1.fc.totalpulsedelta = Form1.fc.totalpulse - Form1.datiiniettore[INIETTORE_DA_TESTARE].OnTime;
            }
            Form1.fc.nominalflow = "fissa " + Form1.FLUSSO_INJ_CILINDRO.ToString("0.0").Replace("0.0", "") + " cc/min";
            Form1.fc.flowrange = "fissa " + Convert.ToString(Form1.fc.numericUpDown1.Value) + " %";
            Form1.fc.motorspeed = "fissa " + Convert.ToString(Form1.fc.motore) + " rpm";
            Form1.fc.settedpressure = "fissa " + Convert.ToString(Form1.fc.pressione) + " bar";
            Form1.fc.totalpulsetime = "fissa " + Form1.fc.totalpulse.ToString("0.0").Replace("0.0", "") + " us";
            Form1.fc.panel1.BringToFront();
            Form1.fc.FormCreaTest_Load(null, null);
        }

        private void SelectInjectorOption1(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(2);
        }

        private void SelectInjectorOption2(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(4);
        }

        private void SelectInjectorOption3(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(6);
        }

        private void SelectInjectorOption4(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(7);
        }

        private void SelectInjectorOption5(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(8);
        }

        private void SelectInjectorOption6(object sender, EventArgs e)
        {
            this.INIETTORE_DA_TESTARE = NumberTable.dcn(9);
        }

        private void RunTestCycle()
        {
            if (Form1.TESTINCORSO_FREEPUMP)
            {
                string cp = Form1.comando.KOBOLD_MISURA_POMPA;
                Form1.aggiungicomando_oneshot(cp);
                string cs = Form1.comando.SET_EVF_ON;
                Form1.aggiungicomando_oneshot(cs);
            }

            if (Form1.MACHINE.ToUpper() != "C" && Form1.MACHINE.ToUpper() != "P")
            {
                if ((Form1.INVERTER_UTILIZZATO == "ABB"))
                {
                    if ((Form1.datipompa.PumpDirection.ToUpper() == "S"))
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                    }
                    else
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
                    }
                }
                if (Form1.TESTINCORSO_FREEINJ)
                {
                    if (Form1.datiiniettore[this.INIETTORE_DA_TESTARE].G3P_Kit == "YES")
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.ENABLE_KIT);
                    }
                    else
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
                    }

                    this.SetSpeedSetpoint((int)this.gaugerpm2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                }
                if (Form1.TESTINCORSO_FREEPUMP)
                    this.SetSpeedSetpoint((int)this.gaugerpm.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
                if ((Form1.INVERTER_UTILIZZATO == "ABB"))
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                }
                else if ((Form1.datipompa.PumpDirection.ToUpper() == "S"))
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                }
                else
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                }
            }

            this.impostaregolatori();
            if (Form1.TESTINCORSO_FREEINJ)
            {
                this.InjectorTestButton.Enabled = NumberTable.dcn(2) != 0;
                if (this.radio_ricircolo.Checked)
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_ON);
                }
                else
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
                }

                Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
                Form1.comando_da_inviare = "INIETTORE DA TESTARE " + this.INIETTORE_DA_TESTARE.ToString();
                switch (this.INIETTORE_DA_TESTARE - NumberTable.dcn(2))
                {
                    case 0:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_ON);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                        break;
                    case 1:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_ON);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                        break;
                    case 2:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_ON);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                        break;
                    case 3:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_ON);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                        break;
                    case 4:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_ON);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                        break;
                    case 5:
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_ON);
                        break;
                }

            }

            if (Form1.TESTINCORSO_FREEINJ)
            {
                int pressure = (int)this.gaugerailbar2.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
                if (pressure < NumberTable.dcn(130))
                    Form1.StartRampPressure(pressure, pressure, pressure);
                else
                    Form1.StartRampPressure(pressure, NumberTable.dcn(679), pressure / NumberTable.dcn(4));
            }

            if (Form1.TESTINCORSO_FREEPUMP)
                this.SetPressureSetpoint((int)this.gaugerailbar.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value);
            if (this.radio_ricircolo.Checked || this.radio_diretta1.Checked)
                this.INJRATE_DAUSARE = NumberTable.dcn(24);
            if (this.radio_raddoppia.Checked)
                this.INJRATE_DAUSARE = NumberTable.dcn(80);
            if (this.radio_diretta2.Checked)
                this.INJRATE_DAUSARE = NumberTable.dcn(42);
            if (this.radio_diretta3.Checked)
                this.INJRATE_DAUSARE = NumberTable.dcn(23);
            if (this.radio_diretta4.Checked)
                this.INJRATE_DAUSARE = NumberTable.dcn(16);
            if (!Form1.pid_gia_attivato)
            {
                Form1.partenza_pid = NumberTable.dcn(2) != 0;
                Form1.tick5sec = NumberTable.dcn(1);
            }

            if (Form1.TESTINCORSO_FREEINJ)
            {
                float pw = (float)(this.gaugepilot.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value *
                                   NumberTable.dnd(30) - Form1.InjectorTestForm.INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE]);
                float dtu = (float)(this.gaugepilot.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value * NumberTable.dnd(30) - Form1.pilotaggio_inj[this.INIETTORE_DA_TESTARE].tslopeup);
                if (pw < NumberTable.dnc(8) && (Form1.datiiniettore[this.INIETTORE_DA_TESTARE].InjectorType != "65QP"))
                {
                    int increase = Form1.InjectorTestForm.INJ_microsecondi_da_togliere[this.INIETTORE_DA_TESTARE] / NumberTable.dcn(12);
                    MessageBox.Show("Se aumenti di " + increase.ToString() +
                                    " instabilita' del motore.            Premi Rampa Pressione.");
                }
                else if ((FormTaraturaScheda.current_boardSetting.pulser) && (FormTaraturaScheda.current_boardSetting.piezo_channel == this.INIETTORE_DA_TESTARE))
                {
                    uint eventi = (uint)this.gaugepilot.CircularGauges[NumberTable.dcn(1)].Knobs[NumberTable.dcn(1)].Value;
                    this.StartTimedInjection(eventi);
                }
                else
                {
                    this.SendInjectionCommands(this.INJRATE_DAUSARE, pw, dtu);
                }
            }

            if (Form1.TESTINCORSO_FREEPUMP && PILOTAGGIO_DENSO)
                this.SendDensoPilotingCommands();
            this.ControlGroupBox.Enabled = NumberTable.dcn(1) != 0;
        }
    }
}
