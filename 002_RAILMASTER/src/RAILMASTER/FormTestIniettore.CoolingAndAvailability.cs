/*
 * Runs a cooling cycle for the injector under test as a phase machine: each call to RunCoolingStep
 * does one step, and FASE_COOLING carries the phase between calls. The steps start the pump and
 * fan, wait for the pressure to settle at the cooling pressure, fire injections, wait for the
 * injector's temperature to fall, then stop and hand control back through FASE_TEST = 1. In the
 * simulator, the sensor handlers set all four temperatures to the high or low threshold to start
 * or end that wait. The rest of the file decides per injector whether its manufacturer and licence
 * allow testing, computes stroke statistics, and writes the current test point into activeRetry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using RAILMASTER.Properties;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : System.Windows.Forms.Form
    {
        /// <summary>
        /// Phases 1 and 3 do their work and advance at once. Phases 2 and 4 stay put until their
        /// condition holds. Phase 5 stops the cycle and resets FASE_COOLING to 1. Any other
        /// FASE_COOLING value makes the call do nothing beyond the label and progress setup.
        /// </summary>
        private void RunCoolingStep()
        {
            label_time.Text = "";
            // These run on every call, whatever the phase, so the progress bar maximum and
            // Form1.QUANTOMANCA are set to the same table value each time.
            progressBar1.Maximum = NumberTable.dcn(192);
            Form1.QUANTOMANCA = NumberTable.dcn(192);

            switch (FASE_COOLING)
            {
                case 1:
                    StartPump(NumberTable.dcn(505), Form1.COOLING_PRESSURE, NumberTable.dcn(842));
                    // INIETTORE_DA_TESTARE is 1-based. Only injectors 1 to 4 have a fan flag, so
                    // injector 5 or 6 sets no fan and leaves comando_da_inviare untouched.
                    switch (INIETTORE_DA_TESTARE - 1)
                    {
                        case 0: Form1.FAN1 = true; Form1.comando_da_inviare = "FAN"; break;
                        case 1: Form1.FAN2 = true; Form1.comando_da_inviare = "FAN"; break;
                        case 2: Form1.FAN3 = true; Form1.comando_da_inviare = "FAN"; break;
                        case 3: Form1.FAN4 = true; Form1.comando_da_inviare = "FAN"; break;
                        default: break;
                    }
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
                    Form1.INJECTIONRATE_ATTUALE = NumberTable.dcn(24);
                    chart1.Visible = false;
                    Form1.AGGIORNA_GRAFICO_INIETTORE = false;
                    Form1.GRAFICO_PRONTO = false;
                    label_tempoapertura.Text = ResourceLookup.GetString(35635);
                    statusLabel.Text = ResourceLookup.GetString(35647);
                    label_testincorso.Text = ResourceLookup.GetString(35624) + INIETTORE_DA_TESTARE.ToString() + ResourceLookup.GetString(35669);
                    // A value of -1 means the settling timer is stopped. Phase 2 sets it to 0 the
                    // first time the pressure is in band, then waits for it to reach 3.
                    Form1.counter3_secondi = -1;
                    FASE_COOLING = 2;
                    break;

                case 2:
                    // The pressure must lie strictly inside the setpoint plus or minus a table
                    // value. Outside that band the phase stays at 2 and this code leaves the
                    // counter alone.
                    if (Form1.PRESSIONE_ATTUALE > Form1.PRESSIONE_SETTATA - NumberTable.dcn(69) && Form1.PRESSIONE_ATTUALE < Form1.PRESSIONE_SETTATA + NumberTable.dcn(69))
                    {
                        // Two stages. While the setpoint differs from COOLING_PRESSURE, the code
                        // waits for the counter to reach 3, then switches the setpoint and sends
                        // the command. On a later call, once the pressure is in band around the
                        // new setpoint, it moves to phase 3.
                        if (Form1.PRESSIONE_SETTATA != Form1.COOLING_PRESSURE)
                        {
                            if (Form1.counter3_secondi < 0)
                                Form1.counter3_secondi = 0;
                            if (Form1.counter3_secondi >= 3)
                            {
                                Form1.counter3_secondi = -1;
                                Form1.PRESSIONE_SETTATA = Form1.COOLING_PRESSURE;
                                string stringa = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                                // The command is SET_IMPOSTA_PRESSIONE, then a resource separator,
                                // then the pressure text built by calcola_pressione from the new
                                // setpoint.
                                Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + ResourceLookup.GetString(35673) + stringa);
                            }
                        }
                        else
                        {
                            FASE_COOLING = 3;
                        }
                    }
                    break;

                case 3:
                    // Old measurements are cleared before the cooling injections begin.
                    Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);

                    float ciccio, pippo;

                    // Both values are COOLING_PULSETIME times 12 minus a per-injector amount: the
                    // first subtracts INJ_microsecondi_da_togliere, the second tslopeup. For
                    // example, a pulse time of 100 with an offset of 50 gives 1200 - 50 = 1150.
                    // Both are computed on either branch, but only SendInjectionCommands uses
                    // them.
                    ciccio = (Form1.COOLING_PULSETIME * 12 - INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE]);
                    pippo = (Form1.COOLING_PULSETIME * 12 - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup);
                    // A pulser board whose piezo channel matches this injector uses
                    // RunInjectionTest. That path takes the pulse time and rate from the current
                    // datitest entry, not from COOLING_PULSETIME. Every other case sends the
                    // commands built from the two values above.
                    if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                        RunInjectionTest((uint)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, (ushort)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType, TEST_DA_ESEGUIRE);
                    else
                        SendInjectionCommands((int)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, ciccio, pippo);
                    if (Form1.SIMULATORE)
                        label_tempoapertura.Text = Form1.COOLING_PULSETIME.ToString();

                    // The phase goes from 3 to 4 whether or not the injection call succeeded.
                    FASE_COOLING += 1;
                    break;

                case 4: //attesa per portare in temperatura l'iniettore da testare
                    // Injectors 1 to 4 are compared against temp1 to temp4. The phase advances
                    // only at or below SOGLIA_RAFFREDDAMENTO_LO. For injector 5 or 6 no sensor is
                    // read, so the phase stays at 4.
                    switch (INIETTORE_DA_TESTARE - 1)
                    {
                        case 0: if (Form1.scheda_sensori.temp1 <= Form1.SOGLIA_RAFFREDDAMENTO_LO) FASE_COOLING += 1; break;
                        case 1: if (Form1.scheda_sensori.temp2 <= Form1.SOGLIA_RAFFREDDAMENTO_LO) FASE_COOLING += 1; break;
                        case 2: if (Form1.scheda_sensori.temp3 <= Form1.SOGLIA_RAFFREDDAMENTO_LO) FASE_COOLING += 1; break;
                        case 3: if (Form1.scheda_sensori.temp4 <= Form1.SOGLIA_RAFFREDDAMENTO_LO) FASE_COOLING += 1; break;
                        default: break;
                    }
                    break;

                case 5:
                    // Driving is switched off for every injector. StopTest runs only under the
                    // same pulser condition that chose RunInjectionTest in phase 3.
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
                    if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                        StopTest();
                    switch (INIETTORE_DA_TESTARE - 1)
                    {
                        case 0: Form1.FAN1 = false; Form1.comando_da_inviare = "FAN"; break;
                        case 1: Form1.FAN2 = false; Form1.comando_da_inviare = "FAN"; break;
                        case 2: Form1.FAN3 = false; Form1.comando_da_inviare = "FAN"; break;
                        case 3: Form1.FAN4 = false; Form1.comando_da_inviare = "FAN"; break;
                        default: break;
                    }
                    // Control returns to the test sequence at phase 1. FASE_COOLING is reset so
                    // the next cooling run starts again with the pump and fan.
                    FASE_TEST = 1;
                    FASE_COOLING = 1;
                    Form1.TESTCOOLING_INCORSO = false;
                    Form1.simula_cooling = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// In the simulator, this forces every temperature to the high threshold, restarts cooling
        /// at phase 1 and marks the cooling as simulated. The value stays above the low threshold
        /// while the high threshold exceeds it, so phase 4 keeps waiting until SetSensorsLow runs.
        /// </summary>
        private void SetSensorsHigh(object sender, System.EventArgs e)
        {
            Form1.scheda_sensori.temp1 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
            Form1.scheda_sensori.temp2 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
            Form1.scheda_sensori.temp3 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
            Form1.scheda_sensori.temp4 = Form1.SOGLIA_RAFFREDDAMENTO_HI;
            FASE_COOLING = 1;
            Form1.simula_cooling = true;
            STEP_ATTUALE = 0;
        }

        /// <summary>
        /// Setting the low threshold meets the phase 4 test (at or below LO). FASE_COOLING is not
        /// touched, so a running cycle can still finish through phase 5. Only FASE_TEST and
        /// STEP_ATTUALE are reset here.
        /// </summary>
        private void SetSensorsLow(object sender, System.EventArgs e)
        {
            Form1.scheda_sensori.temp1 = Form1.SOGLIA_RAFFREDDAMENTO_LO;
            Form1.scheda_sensori.temp2 = Form1.SOGLIA_RAFFREDDAMENTO_LO;
            Form1.scheda_sensori.temp3 = Form1.SOGLIA_RAFFREDDAMENTO_LO;
            Form1.scheda_sensori.temp4 = Form1.SOGLIA_RAFFREDDAMENTO_LO;

            Form1.simula_cooling = false;
            STEP_ATTUALE = 0;
            FASE_TEST = 1;
        }

        /// <summary>
        /// Works only in the simulator. Each call flips velocizza_countdown, and the label turns
        /// red while it is on and slate blue while it is off.
        /// </summary>
        private void UpdateTimeLabelColor(object sender, System.EventArgs e)
        {
            if (Form1.SIMULATORE)
            {
                if (Form1.velocizza_countdown == false)
                    Form1.velocizza_countdown = true;
                else
                    Form1.velocizza_countdown = false;

                if (Form1.velocizza_countdown == true)
                    label_time.BackColor = Color.Red;
                else
                    label_time.BackColor = Color.SlateBlue;
            }
        }

        /// <summary>
        /// If the injector's CodeType is null or equals the resource string, all six injector boxes
        /// are disabled, not only this one. Otherwise iniettore (1 to 6) selects box iniettore-1
        /// and CODIFICA_INJ[iniettore].
        /// </summary>
        private void RefreshInjectorControls(byte iniettore)
        {
            if (Form1.datiiniettore[iniettore].CodeType == ResourceLookup.GetString(35675) || Form1.datiiniettore[iniettore].CodeType == null)
            {
                InjectorBox0.Enabled = false;
                InjectorBox1.Enabled = false;
                InjectorBox2.Enabled = false;
                InjectorBox3.Enabled = false;
                InjectorBox4.Enabled = false;
                InjectorBox5.Enabled = false;
                return;
            }

            // IsInjectorAvailable runs before the switch, so its side effect (disabling every
            // coded checkbox, then possibly enabling one) happens even when iniettore is outside 1
            // to 6.
            bool disponibile = IsInjectorAvailable(iniettore);
            switch (iniettore - 1)
            {
                case 0:
                    listBox_test1.SelectionMode = SelectionMode.One;
                    InjectorBox0.Enabled = true;
                    // When the injector is not available, only the flag is cleared. The box stays
                    // enabled and keeps whatever background image it had.
                    if (disponibile)
                    {
                        CODIFICA_INJ[1] = true;
                        InjectorBox0.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[1] = false;
                    break;

                case 1:
                    listBox_test2.SelectionMode = SelectionMode.One;
                    InjectorBox1.Enabled = true;
                    if (disponibile)
                    {
                        CODIFICA_INJ[2] = true;
                        InjectorBox1.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[2] = false;
                    break;

                case 2:
                    listBox_test3.SelectionMode = SelectionMode.One;
                    InjectorBox2.Enabled = true;
                    if (disponibile)
                    {
                        CODIFICA_INJ[3] = true;
                        InjectorBox2.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[3] = false;
                    break;

                case 3:
                    listBox_test4.SelectionMode = SelectionMode.One;
                    InjectorBox3.Enabled = true;
                    if (disponibile)
                    {
                        CODIFICA_INJ[4] = true;
                        InjectorBox3.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[4] = false;
                    break;

                case 4:
                    listBox_test5.SelectionMode = SelectionMode.One;
                    InjectorBox4.Enabled = true;
                    if (disponibile)
                    {
                        CODIFICA_INJ[5] = true;
                        InjectorBox4.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[5] = false;
                    break;

                case 5:
                    listBox_test6.SelectionMode = SelectionMode.One;
                    InjectorBox5.Enabled = true;
                    if (disponibile)
                    {
                        CODIFICA_INJ[6] = true;
                        InjectorBox5.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    }
                    else
                        CODIFICA_INJ[6] = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Every coded checkbox is disabled first, and at most one is re-enabled below.
        /// Manufacturer is compared upper-cased, so it must not be null, because ToUpper is called
        /// on it. A licence counts as expired when its date is earlier than Form1.Realdatetime.
        /// </summary>
        private bool IsInjectorAvailable(byte iniettore)
        {
            CodedCheckInj1.Enabled = false;
            CodedCheckInj2.Enabled = false;
            CodedCheckInj3.Enabled = false;
            CodedCheckInj4.Enabled = false;
            CodedCheckInj5.Enabled = false;
            CodedCheckInj6.Enabled = false;
            // For CR, code type I1I depends only on the LICENZA_C3I date. Code type I2I needs
            // LICENZA_C4I plus a target file. Any other CR code type is available.
            if (Form1.datiiniettore[iniettore].Manufacturer.ToUpper() == "CR")
            {
                if ((Form1.datiiniettore[iniettore].CodeType == "I1I") && (Form1.LICENZA_C3I < Form1.Realdatetime))
                {
                    return false;
                }
                else if (Form1.datiiniettore[iniettore].CodeType == "I2I")
                {
                    if (Form1.LICENZA_C4I < Form1.Realdatetime)
                        return false;

                    // The checkbox is enabled before the file check, so it stays enabled even when
                    // the missing file makes the method return false.
                    switch (iniettore - 1)
                    {
                        case 0:
                            CodedCheckInj1.Enabled = true;
                            break;

                        case 1:
                            CodedCheckInj2.Enabled = true;
                            break;

                        case 2:
                            CodedCheckInj3.Enabled = true;
                            break;

                        case 3:
                            CodedCheckInj4.Enabled = true;
                            break;

                        case 4:
                            CodedCheckInj5.Enabled = true;
                            break;

                        case 5:
                            CodedCheckInj6.Enabled = true;
                            break;

                        default:
                            break;
                    }
                    // The file is looked up from ParamDataInj.current_InjectorData, not from the
                    // iniettore argument.
                    if (!EnsureTargetFileExists())
                        return false;
                }
            }
            else if (Form1.datiiniettore[iniettore].Manufacturer.ToUpper() == "DENSO")
            {
                // DENSO depends only on the DATA_LICENZA_QR date.
                if (Form1.DATA_LICENZA_QR < Form1.Realdatetime)
                {
                    return false;
                }
            }
            else if (Form1.datiiniettore[iniettore].Manufacturer.ToUpper() == "SIEMENS")
            {
                // SIEMENS depends only on the LICENZA_IIC_OK flag, not on a date.
                if (!Form1.LICENZA_IIC_OK)
                {
                    return false;
                }
            }
            else if (Form1.datiiniettore[iniettore].Manufacturer.ToUpper() == "DELPHI")
            {
                // For DELPHI the result comes only from LoadIxdalinMeasures. Manufacturers not
                // listed here are always available.
                return LoadIxdalinMeasures(iniettore);
            }
            return true;
        }

        /// <summary>
        /// Returns true when at least one of the six coded checkboxes is ticked.
        /// </summary>
        private bool HasCheckedInjectors()
        {
            if (CodedCheckInj1.Checked || CodedCheckInj2.Checked || CodedCheckInj3.Checked || CodedCheckInj4.Checked || CodedCheckInj5.Checked || CodedCheckInj6.Checked)
                return true;
            else
                return false;
        }

        private bool EnsureTargetFileExists()
        {
            // The path is pathTrg + InjectorCode + ".trg". It is stored in fileTrg before the
            // existence check, so fileTrg holds the path even when the file is missing.
            string percorso = pathTrg + ParamDataInj.current_InjectorData.InjectorCode + ".trg";
            fileTrg = percorso;
            // On a missing file the user is shown a blocking error box, and false is returned to
            // IsInjectorAvailable.
            if (!File.Exists(fileTrg))
            {
                System.Windows.Forms.MessageBox.Show("File di costruttore (*.TRG) non trovato.\nRispettare le lettere maiuscole/minuscole del codice iniettore.\n\nPossibile divergenza con un attributo del file Excel di KNOWLEDGBASE_INJECTORS: verificare se non ci sono spazi davanti/dietro all'attributo INJECTOR_CODE.\n", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The path is built from the family of datiiniettore[0], not of the injector under test. A
        /// missing file shows the error box and returns an empty string, so callers must check for
        /// an empty result.
        /// </summary>
        private string GetCalibrationFilePath()
        {
            string risultato = "", percorso;
            percorso = pathCal + Form1.datiiniettore[0].family;
            if (!File.Exists(percorso))
            {
                System.Windows.Forms.MessageBox.Show("File di calibrazione del campione (*.CAL) non trovato.\n", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                risultato = percorso;
            }
            return risultato;
        }

        /// <summary>
        /// Performs the same check and shows the same message as GetCalibrationFilePath, but
        /// returns a bool instead of the path.
        /// </summary>
        private bool CalibrationFileExists()
        {
            string percorso = pathCal + Form1.datiiniettore[0].family;
            if (!File.Exists(percorso))
            {
                System.Windows.Forms.MessageBox.Show("File di calibrazione del campione (*.CAL) non trovato.\n", "ERRORE", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Puts injector iniettore (1 to 6) in the completed state: its box is disabled with the
        /// apply image and CODIFICA_INJ set, every test in its list is checked, and
        /// SelectionMode.None blocks further selection. RefreshInjectorControls switches the list
        /// back to SelectionMode.One.
        /// </summary>
        private void ResetTestPanel(byte iniettore)
        {
            int i;
            switch (iniettore - 1)
            {
                case 0:
                    InjectorBox0.Enabled = false;
                    CODIFICA_INJ[1] = true;
                    InjectorBox0.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test1.Items.Count; i++)
                    {
                        listBox_test1.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test1.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                case 1:
                    InjectorBox1.Enabled = false;
                    CODIFICA_INJ[2] = true;
                    InjectorBox1.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test2.Items.Count; i++)
                    {
                        listBox_test2.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test2.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                case 2:
                    InjectorBox2.Enabled = false;
                    CODIFICA_INJ[3] = true;
                    InjectorBox2.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test3.Items.Count; i++)
                    {
                        listBox_test3.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test3.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                case 3:
                    InjectorBox3.Enabled = false;
                    CODIFICA_INJ[4] = true;
                    InjectorBox3.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test4.Items.Count; i++)
                    {
                        listBox_test4.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test4.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                case 4:
                    InjectorBox4.Enabled = false;
                    CODIFICA_INJ[5] = true;
                    InjectorBox4.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test5.Items.Count; i++)
                    {
                        listBox_test5.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test5.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                case 5:
                    InjectorBox5.Enabled = false;
                    CODIFICA_INJ[6] = true;
                    InjectorBox5.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    for (i = 0; i < listBox_test6.Items.Count; i++)
                    {
                        listBox_test6.SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                    listBox_test6.SelectionMode = System.Windows.Forms.SelectionMode.None;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// LINQ Average throws on an empty list, so an empty stroke list returns 0 instead. For
        /// example, strokes 10, 12 and 14 give 12.
        /// </summary>
        private float AverageStroke()
        {
            float media;
            List<double> corse = Form1.GetListStroke();

            if (corse.Count > 0)
            {
                media = (float) corse.Average();
            }
            else
            {
                media = 0f;
            }
            return media;
        }

        /// <summary>
        /// The sample deviation divides by Count - 1, so fewer than two strokes return 0 rather
        /// than dividing by zero. For 10, 12 and 14: mean 12, squared deviations 4 + 0 + 4 = 8, 8 /
        /// 2 = 4, square root 2.
        /// </summary>
        private float StrokeStandardDeviation()
        {
            List<double> corse = Form1.GetListStroke();
            if (corse.Count > 1)
            {
                return (float)SampleStandardDeviation(corse);
            }
            else
            {
                return 0f;
            }
        }

        /// <summary>
        /// Square root of the summed squared distances from the mean, divided by the divisor the
        /// caller chooses. The list must not be empty, because Average throws on an empty list.
        /// </summary>
        private static double ComputeStandardDeviation(List<double> valori, int divisore)
        {
            double media = valori.Average();
            double deviazione = Math.Sqrt(valori.Sum(d => Math.Pow(d - media, 2)) / divisore);
            return deviazione;
        }

        private static double PopulationStandardDeviation(List<double> valori)
        {
            // Divides by the full count. For 10, 12 and 14 this gives the square root of 8 / 3,
            // about 1.633.
            return ComputeStandardDeviation(valori, valori.Count);
        }

        private static double SampleStandardDeviation(List<double> valori)
        {
            // The input values are joined with "_" and written to the reserved log before the
            // sample deviation is computed.
            string elenco = string.Join("_", valori.ToArray());
            Form1.PrintLogReserved("[DATA IN] " + elenco);
            return ComputeStandardDeviation(valori, valori.Count - 1);
        }

        /// <summary>
        /// Reads the deviation for the current injector and test, then writes the test point only
        /// while activeRetry is set. Any exception, including an out-of-range index, is swallowed,
        /// so a failed write goes unnoticed.
        /// </summary>
        public void UpdateOnLocalDB(byte point, string result)
        {
            try
            {
                float sd = StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
                if (activeRetry != null)
                {
                    // The fifth argument is a third of the threshold span. For example, sogliamax
                    // 30 and sogliamin 24 give 2. The pulse time is cast to int.
                    activeRetry.SetEntries(point, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, (int)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, (sogliamax - sogliamin)/3, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MeasurementTime);
                    // The measured cylinder flow is stored with the temperature rounded to one
                    // decimal, for example 23.46 becomes 23.5.
                    activeRetry.SetRange(point, Form1.FLUSSO_INJ_CILINDRO, sd, result, (float)Math.Round(Form1.T1_ATTUALE, 1));
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Identical to UpdateOnLocalDB except that it stores FLUSSO_BACKFLOW_INJ and has no
        /// try/catch, so exceptions reach the caller.
        /// </summary>
        public void UpdateBackflowOnLocalDB(byte point, string result)
        {
            float sd = StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
            if (activeRetry != null)
            {
                activeRetry.SetEntries(point, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, (int)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, (sogliamax - sogliamin)/3, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MeasurementTime);
                activeRetry.SetRange(point, Form1.FLUSSO_BACKFLOW_INJ, sd, result, (float)Math.Round(Form1.T1_ATTUALE, 1));
            }
        }
        /// <summary>
        /// Same entries as the two-argument overload, but the measurement goes through SetTolerance
        /// together with the caller's correction instead of SetRange.
        /// </summary>
        public void UpdateOnLocalDB(byte point, string result, float correction)
        {
            try
            {
                float sd = StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
                if (activeRetry != null)
                {
                    activeRetry.SetEntries(point, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, (int)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, (sogliamax - sogliamin) / 3, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MeasurementTime);
                    activeRetry.SetTolerance(point, Form1.FLUSSO_INJ_CILINDRO, sd, result, (float)Math.Round(Form1.T1_ATTUALE, 1), correction);
                }
            }
            catch (Exception) { }
        }
    }
}
