/*
 * Runs one injector flow test as a stepped state machine: each call executes only the case
 * selected by FASE_TEST and then moves FASE_TEST on, back, or leaves it unchanged to wait. Phase 1
 * stops injection, starts the pump and works out the pass thresholds; phase 2 waits for rail
 * pressure and then switches to the test's own setpoint; phase 3 sends the injection commands;
 * phase 4 prepares the chart and starts counting strokes; phase 5 averages the strokes, grades
 * and, where enabled, codes the result, writes the report row and returns to phase 1. State is
 * shared through static fields on Form1, the board settings and this form's own arrays and labels,
 * so the method has to be called again and again while other code updates pressure, QUANTOMANCA
 * and the stroke count.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using RAILMASTER.Properties;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Advances the test for injector INIETTORE_DA_TESTARE and step TEST_DA_ESEGUIRE by one
        /// phase. iniziale picks the test kind: 2 to 6 set the description, and 2 and 4 use the
        /// direct nominal flow for the thresholds. 6 also makes phase 3 pass true to
        /// RunVoltageTest. Any other value leaves the description empty and uses the direct flow.
        /// </summary>
        void ExecuteTestPhase(byte iniziale)
        {
            // AdjustingTime is read on every call, but only phase 1 uses it, as the last argument
            // to StartPump.
            int iniziale_tempo = Form1.datitest[INIETTORE_DA_TESTARE, 
                TEST_DA_ESEGUIRE].AdjustingTime;
            // Each call runs exactly one case. A case that returns without touching FASE_TEST is
            // waiting for a condition that other code must change.
            switch (FASE_TEST)
            {
                case 1:
                    // -1 marks the stroke count as not started. Phase 4 resets it to 0 once
                    // charting and counting begin.
                    Form1.MISURE_CILINDRO_ATTUALI = -1;

                    // Counting stays off from here until phase 4, so strokes during pump start and
                    // pressure settling are not counted.
                    Form1.conta_misure = false;
                    STEP_ATTUALE = 0;
                    this.listView1.Items[INDICE_TEST].BackColor = Color.LightGreen;

                    // Driving is switched off first, before the cylinder, valves and pump are set
                    // up for the new step.
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);

                    // Only a cylinder in the "run" state gets the extra command, and its state is
                    // moved to "set_off" so a later call does not send it again.
                    if (Form1.STATO_CILINDRO == "run")
                    {
                        Form1.aggiungicomando_oneshot(ResourceLookup.GetString(62830));
                        Form1.STATO_CILINDRO = "set_off";
                    }
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
                    // The pump gets the step's motor speed and target pressure. The commands
                    // queued after it set up the flow meter measurement and switch the other valve
                    // off.
                    StartPump(Form1.datitest[INIETTORE_DA_TESTARE,
                                             TEST_DA_ESEGUIRE].MotorSpeed,
                              Form1.datitest[INIETTORE_DA_TESTARE,
                                             TEST_DA_ESEGUIRE].SettedPressure, iniziale_tempo);
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);
                    // Copies the step's injection rate into shared state for code that reads
                    // INJECTIONRATE_ATTUALE.
                    Form1.INJECTIONRATE_ATTUALE = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate;
                    // The chart stays hidden, and the flags say it is not ready, until phase 4
                    // rebuilds it for this step.
                    chart1.Visible = false;
                    Form1.AGGIORNA_GRAFICO_INIETTORE = false;
                    Form1.GRAFICO_PRONTO = false;

                    // Without the per-injector display flag the opening time shows "NO DATA". In
                    // the simulator the time is shown in every case.
                    if (!MOSTRA_TEMPO_DI_APERTURA[INIETTORE_DA_TESTARE])
                    {
                        this.label_tempoapertura.Text = "NO DATA";
                    }
                    else
                    {
                        this.label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString("0");
                    }
                    if (Form1.SIMULATORE)
                    {
                        this.label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString("0");
                    }
                    
                    statusLabel.Text = "[ GET READY ]";
                    String test_desc = "";
                    Form1.TIPO_MISURA = "FLUSSO CC";
                    // calcola_direct picks which nominal flow and range set sogliamin and
                    // sogliamax. Kinds 3, 5 and 6 clear it and use NominalFlow and FlowRange;
                    // every other value keeps the direct pair.
                    bool calcola_direct = true;
                    switch (iniziale)
                    {
                        case 2:
                            test_desc = "HOLDING FLOW REST";
                            break;
                        case 3:
                            test_desc = "OVERFLOW REST";
                            calcola_direct = false;
                            break;
                        case 4:
                            test_desc = "ZERO FLOW";
                            break;
                        case 5:
                            test_desc = "MIN FLOW 200 RPM";
                            calcola_direct = false;
                            break;
                        case 6:
                            test_desc = "BASIC RAIL";
                            calcola_direct = false;
                            break;
                    }
                    // The range is in tenths of the nominal, so nominal 50.00 with range 1 gives
                    // variazione2 = 50 * 1 / 10 = 5 and a pass window of 45.00 to 55.00.
                    if (calcola_direct)

                    {
                        label_nominal.Text = Form1.datitest[INIETTORE_DA_TESTARE, 
                                                            TEST_DA_ESEGUIRE].DirectNominalFlow.ToString("F") +
                                                            "[mm3/1000 colpi]";
                        float variazione2 = Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].DirectNominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].DirectFlowRange / 10;
                        label_range.Text = "RANGE:" + variazione2.ToString("F") + "[mm3/1000 colpi]";
                        sogliamin = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].DirectNominalFlow - (variazione2));
                        sogliamax = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].DirectNominalFlow + (variazione2));
                        //calcolo le soglie per il coding
                        float variazione3 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].DirectNominalFlow *
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].DirectFlowRange / 10;
                        // ottimalemin and ottimalemax start equal to the pass window. For IXDALIN
                        // injectors with coding, phase 5 replaces them with the coding window.
                        ottimalemin = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].DirectNominalFlow - (variazione3));
                        ottimalemax = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].DirectNominalFlow + (variazione3));
                    }
                    else
                    {
                        label_nominal.Text = (Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].NominalFlow).ToString("F") + 
                            "[mm3/1000 colpi]";
                        float variazione2 = Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].FlowRange / 10;
                        label_range.Text = "RANGE:" + variazione2.ToString("F") + "[mm3/1000 colpi]";
                        sogliamin = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].NominalFlow - (variazione2));
                        sogliamax = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].NominalFlow + (variazione2));
                        //calcolo le soglie per il coding
                        float variazione3 = Form1.datitest[INIETTORE_DA_TESTARE, 
                            TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 10;
                        ottimalemin = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].NominalFlow - (variazione3));
                        ottimalemax = (float)(Form1.datitest[INIETTORE_DA_TESTARE,
                                                      TEST_DA_ESEGUIRE].NominalFlow + (variazione3));
                    }
                    // INIETTORE_DA_TESTARE is written here as a number, followed by the test kind
                    // and a resource suffix. The same text goes to the log below.
                    label_testincorso.Text = "INJECTOR:" + INIETTORE_DA_TESTARE + "-" + test_desc +
                                             ResourceLookup.GetString(62951);
                    label_nominal.Text = (Form1.datitest[INIETTORE_DA_TESTARE, 
                        TEST_DA_ESEGUIRE].NominalFlow).ToString("F") + "[mm3/1000 colpi]";
                    // -1 means the 3-second count in phase 2 is idle. Phase 2 sets it to 0 to
                    // start it and waits for it to reach 3; this method never increments it.
                    Form1.counter3_secondi = -1;
                    Form1.PrintLog(this.label_testincorso.Text);
                    // Phase 1 always ends in phase 2 within the same call, so the setup above runs
                    // once per step.
                    FASE_TEST = 2;
                    break;

                case 2:
                    // The window is 25 either side of the setpoint, with both ends excluded. With
                    // the setpoint at 1000, a reading of 976 to 1024 counts as reached.
                    if (!((Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - 25)) &&
                          (Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + 25))))
                    {
                        // An out-of-window pressure counts as a failure only once QUANTOMANCA has
                        // dropped below 1. Until then the call just returns and waits.
                        if (Form1.QUANTOMANCA < 1)
                        {
                            statusLabel.Text = "";
                            if (Form1.SIMULATORE)
                            {
                                // In the simulator the pressure is forced onto the setpoint, so
                                // the check below always passes.
                                Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
                            }
                            // This recheck includes the ends. A reading of exactly 975 or 1025
                            // with setpoint 1000 therefore fails the first test but raises no
                            // error, and the phase repeats on the next call.
                            if (!((Form1.PRESSIONE_ATTUALE >= (Form1.PRESSIONE_SETTATA -
                                                               25)) &&
                                  (Form1.PRESSIONE_ATTUALE <= (Form1.PRESSIONE_SETTATA +
                                                               25))))
                            {
                                // Marks the step as failed, returns to phase 1 and tears down the
                                // test through DISATTIVAZIONE_TEST before warning the user in the
                                // chosen language.
                                stato_test[INDICE_TEST] = "Error";

                                FASE_TEST = 1;
                                DISATTIVAZIONE_TEST(true);
                                Form1.PrintLog("PRESSIONE ATTUALE:");
                                switch (Form1.LINGUA)
                                {
                                    case "inglese":
                                        System.Windows.Forms.MessageBox.Show("NOT REACHABLE PRESSURE");
                                        break;

                                    default:
                                        System.Windows.Forms.MessageBox.Show("PRESSIONE NON RAGGIUNGIBILE");
                                        break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Pressure has settled around the current setpoint. If that is not yet the
                        // step's own pressure, the new setpoint is sent only after a 3-count
                        // delay; later calls then test the window against the new value.
                        if (Form1.PRESSIONE_SETTATA != Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure)
                        {
                            // Starts the delay on the first in-window call. Later calls see 0 or
                            // more and do not restart it.
                            if (Form1.counter3_secondi < 0)
                            {
                                Form1.counter3_secondi = 0;
                            }
                            // Once the count reaches 3 it goes back to idle (-1) before the new
                            // setpoint is stored and sent, so the next change will need a fresh
                            // delay.
                            if (Form1.counter3_secondi >= 3)
                            {
                                Form1.counter3_secondi = -1;
                                Form1.PRESSIONE_SETTATA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
                                String pressione = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                                Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE +
                                                              ResourceLookup.GetString(62958) + pressione);
                            }
                        }
                        else
                        {
                            // Moves on only when the step's pressure is both set and inside the
                            // window.
                            FASE_TEST += 1;
                        }
                    }
                    break;

                case 3:
                    // Injection commands are sent only for pulse times above 300. At or below
                    // that, only svuota_filtri is set and no injection is started, yet phase 4
                    // follows in either case.
                    if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime > 300)
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
                        // Both times are the total pulse time less a per-injector amount. With
                        // TotalPulseTime 1000 and 150 to take off, the value sent is 850.
                        float tempo_pilotaggio = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * 1f -
                                                 INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE];
                        float tempo_salita = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * 1f -
                                             Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup;
                        // The pulser board drives the injector on its piezo channel itself. Every
                        // other injector gets the two computed times through
                        // SendInjectionCommands, which the pulser path does not use.
                        if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                        {
                            // The voltage test receives true only for test kind 6.
                            if (iniziale == 6)
                            {
                                RunVoltageTest(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, true);
                            }
                            else
                            {
                                RunVoltageTest(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, false);
                            }
                            // The pulse time and rate are cast to uint and ushort for the pulser
                            // call, which drops any fractional part.
                            RunInjectionTest((uint) Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime,
                                             (ushort) Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate,
                                             Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType, TEST_DA_ESEGUIRE);
                        }
                        else
                        {
                            SendInjectionCommands(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate,
                                                  tempo_pilotaggio, tempo_salita);
                        }
                        // The log always shows both computed times, even when the pulser path ran
                        // and did not use them.
                        Form1.PrintLog(ResourceLookup.GetString(64131) +
                                       Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate + "-" +
                                       tempo_pilotaggio.ToString("F") + "-" + tempo_salita.ToString("F"));
                        if (Form1.SIMULATORE)
                        {
                            this.label_tempoapertura.Text =
                                (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime +
                                 CORREZIONE_ATTUALE).ToString("F");
                        }
                    }
                    else
                    {
                        Form1.svuota_filtri = true;
                    }

                    // The step always leaves phase 3 after one call. Whether injection started
                    // depends only on the pulse-time check above.
                    FASE_TEST = 4;
                    break;

                case 4:
                    // Charting and counting begin only once QUANTOMANCA has fallen below 1. Until
                    // then each call returns and waits.
                    if (Form1.QUANTOMANCA < 1)
                    {
                        statusLabel.Text = "";

                        chart1.Visible = true;
                        chart1.Series.Clear();
                        chart1.Series.Add(Resources.FormTestIniettore_TestIniettoreFaseTest_Line);
                        
                        chart1.Series[Resources.FormTestIniettore_TestIniettoreFaseTest_Line].ChartType =
                            "FastLine";
                        chart1.ChartAreas[0].AxisY.Minimum = 0;
                        // The green strip marks the pass band from NominalFlow and FlowRange. With
                        // nominal 40.00 and range 1 it starts at 36.00 and is 8.00 wide.
                        var variazione = Form1.datitest[INIETTORE_DA_TESTARE,
                                                                       TEST_DA_ESEGUIRE].NominalFlow *
                                                                   Form1.datitest[INIETTORE_DA_TESTARE, 
                                                                                  TEST_DA_ESEGUIRE].FlowRange / 10;
                        chart1.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
                        chart1.ChartAreas[0].AxisY.StripLines[0].IntervalOffset =
                            ((double) (Form1.datitest[INIETTORE_DA_TESTARE,
                                                               TEST_DA_ESEGUIRE].NominalFlow - variazione));
                        chart1.ChartAreas[0].AxisY.StripLines[0].StripWidth =
                            (double) ((variazione)*2);
                        chart1.ChartAreas[0].AxisY.StripLines[0].BackColor =
                            Color.Green;
                        Form1.GRAFICO_PRONTO = true;
                        // The Y maximum is 1% above the FLUSSO_INJ_CILINDRO value held now, which
                        // phase 5 last set to the previous step's averaged result.
                        chart1.ChartAreas[0].AxisY.Maximum = ((double)
                            (Form1.FLUSSO_INJ_CILINDRO*1.01f));
                        progressBar2.Value = 0;
                        // The progress bar and the counter are both tied to
                        // MISURE_CILINDRO_NECESSARIE, the count phase 5 waits for.
                        progressBar2.Maximum = Form1.MISURE_CILINDRO_NECESSARIE;
                        Form1.MISURE_CILINDRO_ATTUALI = 0;
                        // Retry state is cleared before counting, so phase 5 starts this step with
                        // no retries carried over.
                        ResetRetryState();

                        // Counting is switched on before stroke collection starts, and both stay
                        // on until phase 5 has the required number.
                        Form1.conta_misure = true;
                        Form1.CollStroke(true);
                        FASE_TEST++;
                    }
                    break;

                case 5:
                    // The step is finished once enough strokes are counted. Otherwise
                    // TryAdvanceRetry decides whether to finish early.
                    if (Form1.MISURE_CILINDRO_ATTUALI >=
                        Form1.MISURE_CILINDRO_NECESSARIE)
                    {
                        // Collection stops before the average and deviation are read, so the
                        // values are taken from a closed set of strokes.
                        SetRetryFlag();
                        Form1.CollStroke(false);
                        Form1.FLUSSO_INJ_CILINDRO = AverageStroke();
                        StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = StrokeStandardDeviation();
                        // The stored result is rounded to 2 decimals. The OK/KO check and
                        // IMA_DELTA use the rounded value, while the labels show
                        // FLUSSO_INJ_CILINDRO.
                        RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = (float) Math.Round(
                            Form1.FLUSSO_INJ_CILINDRO, 2);
                        Form1.PrintLogReserved("Measuring:" +
                                               RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE]);
                        Form1.PrintLogReserved("StadardDev:" +
                                               StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE]);
                        String durata_test = "KO";
                        // Both ends of the pass window are included. durata_test ends up "OK" or
                        // "KO" and is handed to UpdateOnLocalDB at the end of the step.
                        if (((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= sogliamin)) &&
                            (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] <= sogliamax))
                        {
                            durata_test = "OK";
                            this.listView1.Items[INDICE_TEST].SubItems[3].Text = "OK";

                            Form1.PrintLog("Quantita' misurata FINALE" +
                                           Form1.FLUSSO_INJ_CILINDRO.ToString("F"));
                        }
                        else
                        {
                            // A KO raises ripetizioni_errore_consentite on the active retry, when
                            // there is one.
                            if (activeRetry != null)
                            {
                                activeRetry.ripetizioni_errore_consentite++;
                            }
                            this.listView1.Items[INDICE_TEST].SubItems[3].Text = "KO";

                            Form1.PrintLog("Quantita' misurata  FinaleR" +
                                           Form1.FLUSSO_INJ_CILINDRO.ToString("F"));
                        }

                        // IMA_DELTA is positive when less than nominal was measured. Nominal 40.00
                        // and result 37.50 give 2.50. IMA_DELTA_REPORT keeps this value even if
                        // IMA_DELTA is clamped below.
                        IMA_DELTA = (float) ((Form1.datitest[INIETTORE_DA_TESTARE,
                                                             TEST_DA_ESEGUIRE].NominalFlow) -
                                             (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE]));
                        IMA_DELTA_REPORT = IMA_DELTA;
                        Form1.PrintLog("Scostamento dal valore richiesto : " + IMA_DELTA);

                        // With coding enabled, only the manufacturer branches below can set the
                        // result state. Without it, the else branch passes the step outright.
                        if (CODIFICA_INJ[INIETTORE_DA_TESTARE])
                        {
                            Boolean cambiasoglie = false;
                            Form1.PrintLog("Codifica Injector" +
                                           Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer);
                            // The manufacturer name is compared in upper case, so "Ixdalin" and
                            // "IXDALIN" both match.
                            switch (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper())
                            {
                                case "IXDALIN":
                                    // A CodingFlowRange above 10, on an injector whose parameter
                                    // extension is not "SV", gives an absolute window: nominal
                                    // 40.00 and coding range 12 give 28.00 to 52.00.
                                    if (Form1.datitest[INIETTORE_DA_TESTARE,
                                                       TEST_DA_ESEGUIRE].CodingFlowRange > 10 &&
                                        Form1.datiiniettore[INIETTORE_DA_TESTARE].estensione_parametro !=
                                        "SV")
                                    {
                                        ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].
                                                          NominalFlow -
                                                      Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].CodingFlowRange;
                                        ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].
                                                          NominalFlow +
                                                      Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].CodingFlowRange;
                                    }
                                    else
                                    {
                                        // Otherwise the coding window uses the same
                                        // tenths-of-nominal rule as the pass window: nominal 40.00
                                        // and FlowRange 1 give 36.00 to 44.00.
                                        ottimalemin = (Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].FlowRange / 10) *
                                                    Form1.datitest[INIETTORE_DA_TESTARE,
                                                                   TEST_DA_ESEGUIRE].NominalFlow;
                                        ottimalemin = (Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].NominalFlow - ottimalemin);
                                        ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].FlowRange / 10*
                                            Form1.datitest[INIETTORE_DA_TESTARE, 
                                                                  TEST_DA_ESEGUIRE].NominalFlow;
                                        ottimalemax = (Form1.datitest[INIETTORE_DA_TESTARE,
                                                                     TEST_DA_ESEGUIRE].NominalFlow + ottimalemax);
                                    }

                                    Form1.PrintLog("min massimo correggibile" + ottimalemin);
                                    Form1.PrintLog("max massimo correggibile" + ottimalemax);

                                    // A correction is clamped only when the deviation exceeds the
                                    // coding range and that range is above 5. The report's
                                    // codifica text gets "/2" appended in that case.
                                    if (Math.Abs(IMA_DELTA) >
                                        Form1.datitest[INIETTORE_DA_TESTARE,
                                                       TEST_DA_ESEGUIRE].CodingFlowRange &&
                                        Form1.datitest[INIETTORE_DA_TESTARE,
                                                       TEST_DA_ESEGUIRE].CodingFlowRange >
                                        5)
                                    {
                                        ComputeOptimalFlowRange();
                                        Form1.datatest[INIETTORE_DA_TESTARE,
                                                       Form1.riga_report[INIETTORE_DA_TESTARE]].codifica =
                                            IMA_DELTA.ToString("F") + "/2";
                                        // Here |IMA_DELTA| exceeds a range larger than 5, so "> 5"
                                        // is the same as positive. With range 6, a delta of 8
                                        // becomes 6 and a delta of -8 becomes -6.
                                        if (IMA_DELTA > 5)
                                        {
                                            IMA_DELTA = Form1.datitest[INIETTORE_DA_TESTARE,
                                                                       TEST_DA_ESEGUIRE].CodingFlowRange;
                                        }
                                        else
                                        {
                                            IMA_DELTA = -Form1.datitest[INIETTORE_DA_TESTARE,
                                                                        TEST_DA_ESEGUIRE].
                                                            CodingFlowRange;
                                        }
                                        // cambiasoglie only chooses the "R" suffix on the report
                                        // row's deviation.
                                        cambiasoglie = true;
                                    }
                                    else
                                    {
                                        Form1.datatest[INIETTORE_DA_TESTARE,
                                                       Form1.riga_report[INIETTORE_DA_TESTARE]].codifica =
                                            IMA_DELTA.ToString("F");
                                    }

                                    // SetIxdalinMeasurement receives the clamped value when
                                    // cambiasoglie is set. The report row then carries the
                                    // unclamped IMA_DELTA_REPORT with an "R" suffix.
                                    SetIxdalinMeasurement(IMA_DELTA);
                                    // Both outcomes set the step to Passed. Inside the coding
                                    // window the row reads "Passed-Coded"; outside it,
                                    // CODING_IMPOSSIBLE is set for the injector and the row reads
                                    // "Out of Tolerance".
                                    if (((RISULTATO_TEST[INIETTORE_DA_TESTARE,
                                                         TEST_DA_ESEGUIRE] >= ottimalemin) &&
                                         (RISULTATO_TEST[INIETTORE_DA_TESTARE,
                                                         TEST_DA_ESEGUIRE] <= ottimalemax)))
                                    {
                                        stato_test[INDICE_TEST] = "Passed";
                                        this.listView1.Items[INDICE_TEST].BackColor
                                            = Color.Gainsboro;
                                        this.listView1.Items[INDICE_TEST].SubItems[2].Text =
                                            Form1.FLUSSO_INJ_CILINDRO.ToString("F");
                                        STEP_ATTUALE = 0;
                                        this.listView1.Items[INDICE_TEST].SubItems[4].Text
                                            = "Passed-Coded";
                                        Form1.PrintLog("Quantita' misurata finale CODIFICA " +
                                                       Form1.FLUSSO_INJ_CILINDRO.ToString("F"));
                                    }
                                    else
                                    {
                                        // The step still counts as passed. Only the flag and the
                                        // row text record that the result could not be coded.
                                        stato_test[INDICE_TEST] = "Passed";
                                        this.listView1.Items[INDICE_TEST].BackColor
                                            = Color.Gainsboro;
                                        CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;

                                        this.listView1.Items[INDICE_TEST].SubItems[2].Text =
                                            Form1.FLUSSO_INJ_CILINDRO.ToString("F");
                                        STEP_ATTUALE = 0;
                                        this.listView1.Items[INDICE_TEST].SubItems[4].Text =
                                            "Out of Tolerance";
                                        Form1.PrintLog("Quantita' misurata finale CODING IMPOSSIBLE " +
                                                       Form1.FLUSSO_INJ_CILINDRO.ToString("F"));
                                    }
                                    break;
                                // EUI injectors hand result handling to UpdateTestResult, and the
                                // report row below depends on what that call leaves in stato_test.
                                case "EUI":
                                    UpdateTestResult();
                                    break;
                            }

                            // For manufacturers other than IXDALIN and EUI the switch sets nothing,
                            // so a report row is written only if stato_test for this index already
                            // reads Passed.
                            if (stato_test[INDICE_TEST] == "Passed")
                            {
                                // Both report rows carry the pass window, the measured flow, the
                                // coding outcome from column 4 and the unclamped deviation. They
                                // differ only in the "R" suffix.
                                if (!cambiasoglie)
                                {
                                    InsertReportRow(this.listView1.Items[INDICE_TEST].SubItems[1].Text,
                                                    sogliamin
                                                        .ToString("F") +
                                                    "-" +
                                                    sogliamax
                                                        .ToString(
                                                            "F") +
                                                    "[mm3/1000 colpi]",
                                                    this.listView1.Items[INDICE_TEST]
                                                        .SubItems[2]
                                                        .Text +
                                                    "[mm3/1000 colpi]",
                                                    this.listView1.Items[INDICE_TEST]
                                                        .SubItems[4]
                                                        .Text,
                                                    IMA_DELTA_REPORT
                                                        .ToString("F"));
                                }
                                else
                                {
                                    InsertReportRow(this.listView1.Items[INDICE_TEST].SubItems[1].Text,
                                                    sogliamin.ToString("F") + "-" +
                                                    sogliamax.ToString("F") +
                                                    "[mm3/1000 colpi]",
                                                    this.listView1.Items[INDICE_TEST].SubItems[2]
                                                        .Text +
                                                    "[mm3/1000 colpi]",
                                                    this.listView1.Items[INDICE_TEST].SubItems[4]
                                                        .Text,
                                                    IMA_DELTA_REPORT.ToString("F") + "R");
                                }
                            }
                        }
                        else
                        {
                            // Without coding the step is always marked Passed. The OK/KO grade is
                            // shown through column 3, and the report row has an empty deviation.
                            stato_test[INDICE_TEST] = "Passed";
                            this.listView1.Items[INDICE_TEST].BackColor
                                = Color.Gainsboro;
                            STEP_ATTUALE = 0;
                            this.listView1.Items[INDICE_TEST].SubItems[2].Text =
                                Form1.FLUSSO_INJ_CILINDRO.ToString("F");

                            InsertReportRow(this.listView1.Items[INDICE_TEST].SubItems[1].Text,
                                            sogliamin.ToString("F") + "-" +
                                            sogliamax.ToString("F") + "[mm3/1000 colpi]",
                                            this.listView1.Items[INDICE_TEST].SubItems[2].Text +
                                            "[mm3/1000 colpi]",
                                            this.listView1.Items[INDICE_TEST].SubItems[3].Text, "");
                            Form1.PrintLog("Quantita' misurata finale NON CODIFICABILE " +
                                           Form1.FLUSSO_INJ_CILINDRO.ToString("F"));
                        }

                        // Returning to phase 1 means the next call starts the next step with a
                        // fresh setup.
                        FASE_TEST = 1;
                        // The pulser run is stopped only when phase 3 started it, which needs the
                        // same board and channel check. Driving is then switched off for every
                        // injector.
                        if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                        {
                            StopTest();
                        }
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
                        // The local record gets the test kind, the OK/KO grade and the unclamped
                        // deviation.
                        UpdateOnLocalDB(iniziale, durata_test, IMA_DELTA_REPORT);
                        // procedi_col_test is cleared only here, once the step is complete.
                        procedi_col_test = false;
                    }
                    else if (TryAdvanceRetry())
                    {
                        // When TryAdvanceRetry returns true, the count is set to the target, so
                        // the next call takes the result branch with the strokes collected so far.
                        Form1.MISURE_CILINDRO_ATTUALI = Form1.MISURE_CILINDRO_NECESSARIE;
                    }
                    break;
            }
        }
    }
}
