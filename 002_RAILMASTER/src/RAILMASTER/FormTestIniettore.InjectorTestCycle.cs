/*
 * Runs one injector test as a state machine that the caller invokes again and again. Each call
 * runs the step chosen by FASE_TEST and then either moves it on or leaves it unchanged, so the
 * next call polls again. Phase 1 sets thresholds, UI and pump commands; phase 2 waits for rail
 * pressure; phase 3 sends the drive settings, either through the pulser board or as queued command
 * strings; phase 4 arms the chart and the stroke counter; phase 5 averages the strokes and then
 * grades the flow or runs a coding step. Ixdalin longitudinal injectors go from phase 4 to phase 6
 * instead, a sub-machine on phase_isa that steps through board voltages read from the injector
 * data. All state between calls lives in form fields and Form1 statics such as pressures, counters
 * and measure counts.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Runs one step of the test state machine selected by FASE_TEST: 1 init, 2 pressure, 3
        /// driving, 4 start measuring, 5 evaluate, 6 Ixdalin longitudinal voltage search. Phases that
        /// are still waiting leave FASE_TEST unchanged, so the next call checks again.
        /// </summary>
        private void RunInjectorTest(string testName, byte slot)
        {
            // Cleared on every call, before any phase runs, including calls that only poll.
            correggi_tempo_risposta = false;
            int g;
            // g becomes the third argument of StartPump in phase 1. During a coding step
            // (STEP_ATTUALE above 0) it is fixed at 5. On a fresh test it is the test's
            // AdjustingTime.
            if (STEP_ATTUALE > 0)
            {
                g = 5;
            }
            else
            {
                g = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].AdjustingTime;
            }
            // Runs on every call whatever the phase, so its checks also apply while phases 2, 4
            // and 5 are only waiting.
            CheckInjectorPreconditions();
            switch (FASE_TEST)
            {
                case 1: //INIZIALIZZAZIONE
                    // SET_START is queued only when the cylinder is stopped. STATO_CILINDRO is
                    // switched to RUNNING at once, so later calls of phase 1 do not queue it
                    // again.
                    if (Form1.STATO_CILINDRO == Form1.statocilindro.FERMO)
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START);
                        Form1.STATO_CILINDRO = Form1.statocilindro.RUNNING;
                    }
                    Form1.svuota_filtri = true;
                    // A count of -1 with conta_misure false keeps stroke counting idle until phase
                    // 4 sets the count to 0 and turns counting on. Phase 5 waits on this count.
                    Form1.MISURE_CILINDRO_ATTUALI = -1;
                    Form1.conta_misure = false;
                    listView1.Items[INDICE_TEST].BackColor = Color.LightGreen;
                    label_nominal.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow.ToString("#,##0.0") + " " + Form1.UNITA_MISURA;
                    // FlowRange is a percentage of NominalFlow. For example, nominal 40.0 and
                    // FlowRange 5 give 2.0, so the pass band set next runs from 38.0 to 42.0,
                    // inclusive when phase 5 compares.
                    float range_ammesso = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100; //rispetto al valore di NominaFllow
                    label_range.Text = "Range: " + range_ammesso.ToString("#,##0.0") + " " + Form1.UNITA_MISURA;

                    sogliamin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - range_ammesso;
                    sogliamax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + range_ammesso;
                    // CodingFlowRange is an absolute width. For example, nominal 40.0 and 1.5 give
                    // 38.5 to 41.5; the Ixdalin branch recomputes this.
                    ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                    ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                    // Splits MaxCorrection into MAX_STEPS_CORREZIONE_DENSO equal parts and stores
                    // the size of one part as an int.
                    denso_STEP_CORRECTION = Convert.ToInt32(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / MAX_STEPS_CORREZIONE_DENSO);
                    // Driving is switched off before the pump starts. Phase 3 sends the drive
                    // settings again only after the pressure has been reached.
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
                    StartPump(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MotorSpeed, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, g);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);
                    Form1.INJECTIONRATE_ATTUALE = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate;

                    // The chart stays hidden, and GRAFICO_PRONTO false, until phase 4 rebuilds the
                    // series and the green band.
                    chart1.Visible = false;
                    Form1.AGGIORNA_GRAFICO_INIETTORE = false;
                    Form1.GRAFICO_PRONTO = false;
                    label_tempoapertura.Text = "tempo apertura:";
                    // In simulator mode the label shows the planned TotalPulseTime instead of the
                    // static caption.
                    if (Form1.SIMULATORE)
                    {
                        label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString("#,##0.00");
                    }

                    // If coding is not enabled for this injector, a test can never resume
                    // mid-sequence, so STEP_ATTUALE is forced back to 0.
                    if (!CODIFICA_INJ[INIETTORE_DA_TESTARE])
                    {
                        STEP_ATTUALE = 0;
                    }
                    // Only a fresh test (step 0) clears the correction state. Coding steps above 0
                    // keep CORREZIONE_ATTUALE, so phase 3 drives with the correction in place
                    // after the previous measurement.
                    if (STEP_ATTUALE == 0)
                    {
                        // -1 means the three-count wait of phase 2 is not running.
                        Form1.counter3_secondi = -1;
                        CORREZIONE_ATTUALE = 0;
                        CORREZIONE_PRECEDENTE = "";
                        DIVISORE_CORREZIONE = 1;
                        NUOVA_CORREZIONE = 0;
                        statusLabel.Text = "testing";
                    }
                    else
                    {
                        statusLabel.Text = "coding";
                    }
                    // The label and the log show injector index, test name and current step, for
                    // example "in test:2;T3/0".
                    label_testincorso.Text = "in test:" + INIETTORE_DA_TESTARE + ";" + testName + "/" + STEP_ATTUALE;
                    Form1.PrintLog(label_testincorso.Text);
                    FASE_TEST = 2;
                    break;
                case 2: //PRESSIONE
                    // The reading must lie strictly within 4 units of the setpoint. With a
                    // setpoint of 1000, 996.5 and 1003.9 are accepted, while 996 and 1004 are not.
                    if (Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - 4) && Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + 4))
                    {
                        // The setpoint may still be the one from an earlier test. Once the
                        // pressure settles on it, counter3_secondi starts at 0, and when it
                        // reaches 3 the test pressure is sent. The phase then keeps polling until
                        // the pressure sits inside the window of the new setpoint.
                        if (Form1.PRESSIONE_SETTATA != Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure)
                        {
                            if (Form1.counter3_secondi < 0)
                            {
                                Form1.counter3_secondi = 0;
                            }
                            if (Form1.counter3_secondi >= 3)
                            {
                                Form1.counter3_secondi = -1;
                                Form1.PRESSIONE_SETTATA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
                                string pressione_inviata = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                                Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + "," + pressione_inviata);
                            }
                        }
                        else //ho raggiunto la pressione
                        {
                            // Advances only when the pressure is in the window and the setpoint
                            // already equals this test's SettedPressure.
                            FASE_TEST = FASE_TEST + 1;
                        }
                    }
                    else
                    {
                        // Outside the window the phase just polls until QUANTOMANCA falls below 1.
                        // Only then is the pressure judged. In simulator mode the pressure is
                        // forced to the setpoint first, so this path never fails there.
                        if (Form1.QUANTOMANCA < 1)
                        {
                            statusLabel.Text = "";
                            if (Form1.SIMULATORE)
                            {
                                Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
                            }
                            // A real reading still outside the window aborts the test. It marks
                            // the step "errore", returns FASE_TEST to 1, deactivates the test and
                            // shows a message in the configured language.
                            if (Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA - 4) || Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA + 4))
                            {
                                stato_test[INDICE_TEST] = "errore";
                                FASE_TEST = 1;
                                DISATTIVAZIONE_TEST(true);
                                Form1.PrintLog("errore pressione");
                                if (Form1.LINGUA == "IT")
                                {
                                    MessageBox.Show("Pressione non raggiunta");
                                }
                                else
                                {
                                    MessageBox.Show("Pressure not reached");
                                }
                            }
                        }
                    }
                    break;
                case 3: //DRIVING...PILOTAGGIO E MISURA
                    // Stored measurements are deleted only on a fresh test. Coding steps keep
                    // them.
                    if (STEP_ATTUALE == 0)
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
                    }
                    Form1.TIPO_MISURA = Form1.TIPO_MISURA_INIETTORE;

                    //MINUS_FROM
                    float MINUS_FROM = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * 1000 - INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE];
                    float MINUS_FROM_OPEN = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * 1000 - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup;
                    // Both values take TotalPulseTime × 1000, subtract a per-injector offset
                    // (INJ_microsecondi_da_togliere or the driver's tslopeup) and add 25 per
                    // correction unit. For example, TotalPulseTime 1.2, offset 300 and correction
                    // 2 give 1200 − 300 + 50 = 950.
                    MINUS_FROM = MINUS_FROM + CORREZIONE_ATTUALE * 25;
                    MINUS_FROM_OPEN = MINUS_FROM_OPEN + CORREZIONE_ATTUALE * 25;
                    // Negative results are clamped to 0. For example, an offset of 1300 on a 1.2
                    // pulse would otherwise give −100.
                    if (MINUS_FROM < 0)
                    {
                        MINUS_FROM = 0;
                    }
                    if (MINUS_FROM_OPEN < 0)
                    {
                        MINUS_FROM_OPEN = 0;
                    }

                    // The pulser board handles this injector only when the board setting has a
                    // pulser and its piezo channel is this injector. Every other case sends
                    // MINUS_FROM and MINUS_FROM_OPEN through SendInjectionCommands.
                    if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                    {
                        // There are three pulser variants. Ixdalin longitudinal reads the injector
                        // voltage at test pressure, and phase 6 later sets voltages itself. An
                        // Ixdalin "DENSO PIEZO" with a Pulser_HV other than -1 sets that fixed
                        // high voltage. All others go through RunVoltageTest, which gets true for
                        // a "Radial" code field.
                        if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "IXDALIN" && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodeField == "Longitudinal")
                        {
                            //IXDALIN LONGITUDINAL INJECTORS USING FLOW PEAKS - USING ISO
                            ReadInjectorVoltage(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure);
                        }
                        else if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "DENSO PIEZO" && Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "IXDALIN" && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Pulser_HV != -1)
                        {
                            //IXDALIN TRANSVERSAL CW 1.8 - SETTING EXTERNAL POWER
                            Int32 pulser_HV_value = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Pulser_HV;
                            // The value returned by SetHighVoltage replaces the requested one, and
                            // that returned value is what ADMIN users see on the label.
                            pulser_HV_value = PulserBoard.SetHighVoltage((byte)pulser_HV_value, false, false);
                            if (Form1.LOGIN == "ADMIN")
                            {
                                label_testincorso.Text += " Pulser HV = " + pulser_HV_value.ToString();
                            }
                        }
                        else
                        {
                            bool do_not_use_minus_from = false;
                            if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodeField == "Radial")
                            {
                                do_not_use_minus_from = true;
                            }
                            //DENSO CW AND IXDALIN TRANSVERSAL FLOW HAT
                            RunVoltageTest(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, do_not_use_minus_from);
                        }
                        // RunInjectionTest gets TotalPulseTime plus CORREZIONE_ATTUALE cast to
                        // uint, which drops any fraction. It does not receive the ×1000 MINUS_FROM
                        // values computed above.
                        RunInjectionTest((uint)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime + CORREZIONE_ATTUALE), (ushort)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType, TEST_DA_ESEGUIRE);
                    }
                    else
                    {
                        SendInjectionCommands(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, MINUS_FROM, MINUS_FROM_OPEN);
                    }
                    Form1.PrintLog("iar=" + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate + ";" + MINUS_FROM.ToString("#,##0.0") + ";" + MINUS_FROM_OPEN.ToString("#,##0.0"));
                    Form1.PrintLog("correzione=" + CORREZIONE_ATTUALE);
                    if (Form1.LOGIN == "ADMIN")
                    {
                        label_tempoapertura.Text = (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime + CORREZIONE_ATTUALE).ToString("#,##0.0");
                        label_tempoapertura.Text += " correzione=" + CORREZIONE_ATTUALE;
                    }
                    // Response time is measured only when the upper-cased test name equals the
                    // injector's TestForResponseTime and a response-time sensor is fitted. The
                    // trigger from GetRtValue is sent as PWM, and the response buffer is cleared
                    // before display is enabled.
                    if (testName.ToUpper() == Form1.datiiniettore[INIETTORE_DA_TESTARE].TestForResponseTime && Form1.SENSORE_TR[INIETTORE_DA_TESTARE])
                    {
                        Form1.TRIGGER_ATTUALE = GetRtValue();
                        Form1.PrintLog("TRIGGER_ATTUALE=" + Form1.TRIGGER_ATTUALE);
                        Form1.aggiungicomando_oneshot(Form1.comando.INVIA_PWM + "," + Form1.TRIGGER_ATTUALE);
                        Form1.svuota_buffer_tempo_di_risposta();
                        Form1.visualizza_tempo_risposta = true;
                    }
                    else
                    {
                        Form1.visualizza_tempo_risposta = false;
                    }
                    // Phase 3 always finishes in a single call.
                    FASE_TEST = FASE_TEST + 1;
                    break;
                case 4: //START CYLINDER
                    // Waits, as phase 2 does, until the QUANTOMANCA countdown falls below 1 before
                    // it starts counting strokes.
                    if (Form1.QUANTOMANCA < 1)
                    {
                        statusLabel.Text = "";
                        Form1.AGGIORNA_GRAFICO_INIETTORE = true;
                        chart1.Visible = true;
                        chart1.Series.Clear();
                        chart1.Series.Add("portata");
                        chart1.Series["portata"].Type = Dundas.Charting.WinControl.SeriesChartType.Candlestick;

                        chart1.ChartAreas[0].AxisY.Minimum = 0;
                        // The Y axis runs from 0 to 110% of the last stored cylinder flow. For
                        // example, 50.0 gives a maximum of 55.0.
                        chart1.ChartAreas[0].AxisY.Maximum = Form1.FLUSSO_INJ_CILINDRO * 1.10;
                        float sogliamin_grafico = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100;

                        chart1.ChartAreas[0].AxisY.StripLines.Add(new Dundas.Charting.WinControl.StripLine());
                        // The green band covers the same range as sogliamin to sogliamax. For
                        // example, nominal 40 and FlowRange 5 give an offset of 38 and a width of
                        // 4.
                        chart1.ChartAreas[0].AxisY.StripLines[0].IntervalOffset = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - sogliamin_grafico;
                        chart1.ChartAreas[0].AxisY.StripLines[0].StripWidth = sogliamin_grafico * 2;
                        chart1.ChartAreas[0].AxisY.StripLines[0].BackColor = Color.Green;
                        Form1.GRAFICO_PRONTO = true;

                        progressBar2.Value = 0;
                        progressBar2.Maximum = Form1.MISURE_CILINDRO_NECESSARIE;
                        // The count goes to 0 and the retry state is reset before conta_misure
                        // turns on, so phase 5 and phase 6 start from a clean count.
                        Form1.MISURE_CILINDRO_ATTUALI = 0;
                        ResetRetryState();
                        Form1.conta_misure = true;
                        Form1.CollStroke(true);
                        // Ixdalin longitudinal injectors skip the flow evaluation and go to the
                        // voltage search.
                        if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "IXDALIN" && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodeField == "Longitudinal")
                        {
                            // phase_isa 0 makes the sub-machine begin by setting pressure and
                            // loading the voltage table.
                            phase_isa = 0;
                            FASE_TEST = 6;
                        }
                        else
                        {
                            FASE_TEST = 5;
                        }
                    }
                    break;
                case 5: //MISURA
                    float codifica = 0;
                    // Evaluation waits until the stroke count reaches MISURE_CILINDRO_NECESSARIE.
                    // Until then, the else branch lets TryAdvanceRetry cut the wait short.
                    if (Form1.MISURE_CILINDRO_ATTUALI >= Form1.MISURE_CILINDRO_NECESSARIE)
                    {
                        // Stroke collection stops before averaging. The flow is rounded to two
                        // decimals (40.456 becomes 40.46), while labels and report text show one.
                        SetRetryFlag();
                        Form1.CollStroke(false);
                        Form1.FLUSSO_INJ_CILINDRO = AverageStroke();
                        StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = StrokeStandardDeviation();
                        RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = (float)Math.Round(Form1.FLUSSO_INJ_CILINDRO, 2);
                        Form1.PrintLogReserved("portata iniettore 1=" + RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE]);
                        Form1.PrintLogReserved("standard dev=" + StadardDev[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE]);
                        portata_step[STEP_ATTUALE] = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0");
                        // -1 stops the count again, as in phase 1, until the next phase 4.
                        Form1.MISURE_CILINDRO_ATTUALI = -1;
                        // data_points is indexed from TEST_DA_ESEGUIRE − 1, so test numbers start
                        // at 1. Each slot gets pressure, pulse time truncated to int, and measured
                        // flow.
                        data_points[TEST_DA_ESEGUIRE - 1].press = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
                        data_points[TEST_DA_ESEGUIRE - 1].ET = (int)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime;
                        data_points[TEST_DA_ESEGUIRE - 1].Qinj = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];

                        // portate_rilevate gathers one flow per coding step, separated by ';', for
                        // example "40.2;39.8". riga_report advances once per test, on its first
                        // step.
                        if (STEP_ATTUALE == 0)
                        {
                            portate_rilevate = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0");
                            Form1.riga_report[INIETTORE_DA_TESTARE]++;
                        }
                        else
                        {
                            portate_rilevate += ";" + portata_step[STEP_ATTUALE];
                        }
                        string risultato_report = "fail";
                        string riga;
                        riga = "";
                        riga = listView1.Items[INDICE_TEST].SubItems[1].Text + ";" + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure.ToString() + ";";
                        // When data_points holds more than 24 entries, the result is written as
                        // "OK"/pass with the pressure-prefixed row, without a comparison against
                        // sogliamin and sogliamax.
                        if (data_points.Length > 24)
                        {
                            risultato_report = "pass";
                            listView1.Items[INDICE_TEST].SubItems[3].Text = "OK";
                            InsertReportRow(riga, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0"), RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0"), "OK", "tempo apertura:");
                            Form1.PrintLog("Flusso cilindro pressione test = " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                            stato_test[INDICE_TEST] = "pass";
                            listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                            listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0");
                        }
                        else
                        {
                            if (CODIFICA_INJ[INIETTORE_DA_TESTARE] == false)
                            {
                                // A plain test passes when the rounded flow lies inside the
                                // inclusive band. With 40.0 and 5%, both 38.0 and 42.0 pass.
                                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= sogliamin && RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] <= sogliamax)
                                {
                                    risultato_report = "pass";
                                    listView1.Items[INDICE_TEST].SubItems[3].Text = "OK";
                                    Form1.PrintLog("Flusso cilindro pressione test = " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                    InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0"),
                                        RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0"), "OK", "tempo apertura:");
                                }
                                else
                                {
                                    // A flow outside the band counts as a failed step on the
                                    // active retry record, if one exists.
                                    if (activeRetry != null)
                                    {
                                        activeRetry.failed_steps++;
                                    }
                                    risultato_report = "fail";
                                    listView1.Items[INDICE_TEST].SubItems[3].Text = "ERR";
                                    InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0"), RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0"), "ERR", "tempo apertura:");
                                    Form1.PrintLog("Flusso cilindro pressione test ERR= " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                }
                            }
                            else
                            {
                                //CODING
                                codifica = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
                                // codifica is measured minus nominal, so 41.2 against 40.0 stores
                                // "1.2". IMA_DELTA further down uses the opposite sign.
                                Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica = codifica.ToString("#,##0.0");
                                Form1.PrintLog("codifica " + Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer);
                                Form1.PrintLog("step =" + codifica);

                                // The six-slot curve arrays are re-created at step 0, so each
                                // coding sequence records its flow and correction pairs from a
                                // clean start, indexed by STEP_ATTUALE.
                                if (STEP_ATTUALE == 0)
                                {
                                    CurvePressures = new float[6];
                                    CurveCorrections = new int[6];
                                }
                                CurvePressures[STEP_ATTUALE] = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
                                CurveCorrections[STEP_ATTUALE] = CORREZIONE_ATTUALE;
                                Form1.PrintLog("portata attuale = " + CurvePressures[STEP_ATTUALE] + " - correzione attuale = " + CurveCorrections[STEP_ATTUALE]);
                                bool procedi_test = false;
                                switch (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper())
                                {
                                    case "IXDALIN":
                                        // IMA_DELTA is nominal minus measured. For example, 40.0 −
                                        // 38.5 = 1.5. IMA_DELTA_REPORT keeps this unclamped value
                                        // for the report.
                                        IMA_DELTA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
                                        IMA_DELTA_REPORT = IMA_DELTA;
                                        // A CodingFlowRange above 30 is used as an absolute width
                                        // around nominal. Otherwise the window is FlowRange
                                        // percent of nominal, the same as sogliamin and sogliamax.
                                        if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange > 30)
                                        {
                                            ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                                            ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                                        }
                                        else
                                        {
                                            ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100 * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
                                            ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - ottimalemin;
                                            ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100 * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
                                            ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + ottimalemax;
                                        }
                                        Form1.PrintLog(Support2.ResourceLookup.GetString(65024) + ottimalemin);
                                        Form1.PrintLog(Support2.ResourceLookup.GetString(65081) + ottimalemax);
                                        //THIS PART IS NEEDED TO CORRECT THE INJECTOR WHEN IT RATE IS GOING IN THE OPIPOSITE DIRECTION RESPECT TO THE EXPECTED ONE
                                        if (Math.Abs(IMA_DELTA) > Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange > 0)
                                        {
                                            ComputeOptimalFlowRange();
                                            // These texts go to datatest at column riga_report,
                                            // the per-test row counter advanced at step 0, not at
                                            // TEST_DA_ESEGUIRE.
                                            Form1.datatest[INIETTORE_DA_TESTARE, Form1.riga_report[INIETTORE_DA_TESTARE]].codifica = IMA_DELTA.ToString("#,##0.0") + " RAIL Code not working";
                                            if (IMA_DELTA < 0)
                                            {
                                                IMA_DELTA = -Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                                            }
                                            else
                                            {
                                                IMA_DELTA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                                            }
                                            procedi_test = true;
                                        }
                                        else
                                        {
                                            Form1.datatest[INIETTORE_DA_TESTARE, Form1.riga_report[INIETTORE_DA_TESTARE]].codifica = IMA_DELTA.ToString("#,##0.0");
                                        }
                                        // Whether clamped or not, the current IMA_DELTA is what
                                        // SetIxdalinMeasurement receives.
                                        SetIxdalinMeasurement(IMA_DELTA);
                                        break;
                                    case "DENSO":
                                        // For Denso piezo tests the upper coding limit is widened
                                        // to the plain pass limit sogliamax.
                                        if (testName.Contains("piezo"))
                                        {
                                            ottimalemax = sogliamax;
                                        }
                                        break;
                                    case "CONTINENTAL":
                                        IMA_DELTA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE];
                                        IMA_DELTA_REPORT = IMA_DELTA;
                                        break;
                                    default:
                                        break;
                                }
                                // Coding succeeds when the flow lies inside the inclusive window.
                                // The window was set in phase 1 unless a manufacturer branch above
                                // changed it.
                                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= ottimalemin && RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] <= ottimalemax)
                                {
                                    stato_test[INDICE_TEST] = "pass";
                                    listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                                    // Resetting STEP_ATTUALE to 0 ends the coding sequence, so the
                                    // next phase 1 starts a fresh test and clears the correction.
                                    STEP_ATTUALE = 0;
                                    listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0");
                                    listView1.Items[INDICE_TEST].SubItems[4].Text = "GOOD";
                                    Form1.PrintLog("Flusso cilindro pressione test = " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                    risultato_report = "pass";
                                    // ApplyCorrectionCommand runs on success here, after a failed
                                    // coding step, and for plain tests as well.
                                    ApplyCorrectionCommand(testName);
                                    if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "IXDALIN")
                                    {
                                        if (procedi_test == false)
                                        {
                                            InsertReportRow(riga, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0") + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[2].Text + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[4].Text, IMA_DELTA_REPORT.ToString("#,##0.0"));
                                        }
                                        else
                                        {
                                            InsertReportRow(riga, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0") + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[2].Text + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[4].Text, IMA_DELTA_REPORT.ToString("#,##0.0") + " (RAIL code not working)");
                                        }
                                    }
                                    else
                                    {
                                        InsertReportRow(riga, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0"), portate_rilevate, "GOOD", Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica);
                                        IMA_DELTA_REPORT = codifica;
                                    }
                                    // Only Continental injectors with code type RICH01 and a
                                    // nonzero Position write a code character. It is built from
                                    // nominal flow, measured flow and the test's Resolution.
                                    if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "CONTINENTAL" && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Position != 0 && Form1.datiiniettore[INIETTORE_DA_TESTARE].CodeType == "RICH01")
                                    {
                                        codeMapper.WriteCharacter((byte)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Position, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, Form1.FLUSSO_INJ_CILINDRO, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Resolution);
                                    }
                                    Form1.PrintLog("Flusso cilindro pressione test = " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                    portate_rilevate = "";
                                    // Clears the first 12 per-step flow texts so the next test
                                    // starts with no leftover steps.
                                    for (int TEST_PORTATA_STEP = 0; TEST_PORTATA_STEP < 12; TEST_PORTATA_STEP += 1)
                                    {
                                        portata_step[TEST_PORTATA_STEP] = "";
                                    }

                                    if (RAGGIUNTO_LIMITE_CODIFICA_PIEZO)
                                    {
                                        RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                                    }
                                    // Every final outcome sets procedi_col_test to false. The
                                    // correction branches below leave it untouched.
                                    procedi_col_test = false;
                                }
                                else
                                {
                                    Form1.PrintLog("codifica failed -> " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                    bool deteriorated;
                                    // The first branch compares the manufacturer with a resource
                                    // string, not a literal. Each correction helper returns a
                                    // flag, and a false return counts as one more failed step on
                                    // the active retry.
                                    if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(65042))
                                    {
                                        deteriorated = TryCurveCorrection(testName);
                                        if (activeRetry != null && !deteriorated)
                                        {
                                            activeRetry.failed_steps++;
                                        }
                                    }
                                    else if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "DENSO")
                                    {
                                        if (Form1.datiiniettore[INIETTORE_DA_TESTARE].CodeType == "RICH01")
                                        {
                                            if (testName.Contains("piezo"))
                                            {
                                                // For Denso RICH01 piezo, a flow at or above nominal
                                                // ends coding. The injector is flagged
                                                // CODING_IMPOSSIBLE and shown "to fix", yet
                                                // stato_test is "pass" and the step resets, so the
                                                // sequence moves on. A lower flow runs another
                                                // correction step instead.
                                                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow)
                                                {
                                                    procedi_col_test = false;
                                                    CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                                                    stato_test[INDICE_TEST] = "pass";
                                                    STEP_ATTUALE = 0;
                                                    listView1.Items[INDICE_TEST].SubItems[2].Text = Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0");
                                                    listView1.Items[INDICE_TEST].SubItems[4].Text = "to fix";
                                                    Form1.PrintLog("codifica failed -> " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                                    InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0"), portate_rilevate, "to fix", Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica);
                                                }
                                                else
                                                {
                                                    //PEAK FLOW RESEARCH
                                                    deteriorated = RunCorrectionStep(testName);
                                                    if (activeRetry != null && !deteriorated)
                                                    {
                                                        activeRetry.failed_steps++;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //PEAK FLOW RESEARCH
                                                deteriorated = RunCorrectionStep(testName);
                                                if (activeRetry != null && !deteriorated)
                                                {
                                                    activeRetry.failed_steps++;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Denso injectors with any code type other than RICH01
                                            // use TryStepCorrection instead of the peak flow
                                            // search.
                                            deteriorated = TryStepCorrection(testName);
                                            if (activeRetry != null && !deteriorated)
                                            {
                                                activeRetry.failed_steps++;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Any other manufacturer gets no correction. The first
                                        // miss ends coding with "to fix" and the report row
                                        // carries IMA_DELTA_REPORT.
                                        if (activeRetry != null)
                                        {
                                            activeRetry.failed_steps++;
                                        }
                                        procedi_col_test = false;
                                        CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                                        stato_test[INDICE_TEST] = "pass";
                                        STEP_ATTUALE = 0;
                                        listView1.Items[INDICE_TEST].SubItems[2].Text = Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0");
                                        listView1.Items[INDICE_TEST].SubItems[4].Text = "to fix";
                                        Form1.PrintLog("codifica failed -> " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                        InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString("#,##0.0") + ";" + sogliamax.ToString("#,##0.0") + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[2].Text + Support2.ResourceLookup.GetString(65148), listView1.Items[INDICE_TEST].SubItems[4].Text, IMA_DELTA_REPORT.ToString("#,##0.0"));
                                    }
                                    // Runs after every failed branch too, so the next phase 3
                                    // drives with whatever CORREZIONE_ATTUALE now holds.
                                    ApplyCorrectionCommand(testName);
                                }
                            }
                            // A plain test always ends here with stato_test "pass", whether or not
                            // the flow was inside the band. The OK/ERR verdict stays in
                            // SubItems[3] and in the report row.
                            if (CODIFICA_INJ[INIETTORE_DA_TESTARE] == false)
                            {
                                stato_test[INDICE_TEST] = "pass";
                                listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                                STEP_ATTUALE = 0;
                                listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("#,##0.0");
                                Form1.PrintLog("Flusso cilindro pressione test = " + Form1.FLUSSO_INJ_CILINDRO.ToString("#,##0.0"));
                                ApplyCorrectionCommand(testName);
                                procedi_col_test = false;
                                portate_rilevate = "";
                                for (int TEST_PORTATA_STEP = 0; TEST_PORTATA_STEP < 12; TEST_PORTATA_STEP += 1)
                                {
                                    portata_step[TEST_PORTATA_STEP] = "";
                                }
                            }
                        }
                        // Every evaluated measurement returns to phase 1. There STEP_ATTUALE and
                        // CORREZIONE_ATTUALE, as left above, decide whether a fresh test or
                        // another coding step starts.
                        FASE_TEST = 1;

                        // The pulser is stopped only on the pulser path, but driving is switched
                        // off in every case.
                        if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                        {
                            StopTest();
                        }
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
                        // Denso and the resource-string manufacturer store CORREZIONE_ATTUALE in
                        // the local DB. All others store IMA_DELTA_REPORT.
                        if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "DENSO" || Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(65042))
                        {
                            UpdateOnLocalDB(slot, risultato_report, CORREZIONE_ATTUALE);
                        }
                        else
                        {
                            UpdateOnLocalDB(slot, risultato_report, IMA_DELTA_REPORT);
                        }
                    }
                    else //misura non ancora pronta
                    {
                        // When TryAdvanceRetry returns true, the count jumps to the required
                        // number, so the next call evaluates with the strokes collected so far.
                        if (TryAdvanceRetry())
                        {
                            Form1.MISURE_CILINDRO_ATTUALI = Form1.MISURE_CILINDRO_NECESSARIE;
                        }
                    }
                    break;
                case 6:
                    switch (phase_isa)
                    {
                        case 0:
                            // The Ixdalin longitudinal search sets the test pressure directly,
                            // without the three-count wait used in phase 2.
                            Form1.PRESSIONE_SETTATA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
                            string pressione_inviata = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + "," + pressione_inviata);

                            // On SIMRAIL without the CODITEC sensor the pressure is taken as
                            // reached at once, so sub-phase 1 passes on its next call.
                            if (Form1.MACHINE.ToUpper() == "SIMRAIL" && Form1.CODITEC_SENSOR == false)
                            {
                                Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
                            }
                            // Same window rule as the Ixdalin coding branch in phase 5: absolute
                            // when CodingFlowRange is above 30, otherwise FlowRange percent.
                            if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange > 30)
                            {
                                ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                                ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodingFlowRange;
                            }
                            else
                            {
                                ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100 * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
                                ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - ottimalemin;
                                ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 100 * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
                                ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + ottimalemax;
                            }
                            //ISA SPLIT
                            string stringa_dataisaV = Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaV;
                            // Both lists are split on ';' and lose their last element, which
                            // matches a trailing separator: "10;20;30;" yields three values.
                            // Without the trailing ';' the last real value is lost. An empty
                            // string leaves zero values, which sends sub-phase 2 straight to
                            // phase_isa 6.
                            string[] isaV = stringa_dataisaV.Split(';');
                            List<string> templist = new List<string>(isaV);
                            templist.RemoveAt(templist.Count - 1);
                            isaV = templist.ToArray();
                            string stringa_isaL = Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaL;
                            string[] isaL = stringa_isaL.Split(';');
                            templist.Clear();
                            templist = new List<string>(isaL);
                            templist.RemoveAt(templist.Count - 1);
                            isaL = templist.ToArray();
                            // Entries are copied in reverse, so "10;20;30;" gives ParsedFields
                            // "30","20","10". cableNames is read with IsaV's length, so IsaL needs
                            // at least as many entries.
                            ParsedFields = new string[isaV.Length];
                            cableNames = new string[isaV.Length];
                            // LOAD ALREADY REVERSED TO START FROM LESS VOLTAGE OR 0V
                            for (int READ_ISA = 0; READ_ISA < isaV.Length; READ_ISA += 1)
                            {
                                ParsedFields[READ_ISA] = isaV[(isaV.Length - (1 + READ_ISA))];
                                cableNames[READ_ISA] = isaL[(isaV.Length - (1 + READ_ISA))];
                                Form1.PrintLogReserved("array_isa_valori=" + ParsedFields[READ_ISA] + " array_isa_lettera=" + cableNames[READ_ISA]);
                            }
                            phase_isa = 1;
                            break;
                        case 1:
                            // Same strictly-within-4 window as phase 2. statusCode 0 then selects
                            // the first voltage.
                            if (Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - 4) && Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + 4))
                            {
                                phase_isa = 2;
                                statusCode = 0;
                            }
                            break;
                        case 2:
                            // statusCode walks through ParsedFields. Once past the end, no voltage
                            // dropped the flow below nominal, and phase_isa 6 ends the test with
                            // PreviousCode cleared.
                            if (ParsedFields.Length > statusCode)
                            {
                                try
                                {
                                    // Convert.ToByte throws for text that is not a number from 0
                                    // to 255. So does a cable index past the end of valori. The
                                    // catch sends both cases to phase_isa 5.
                                    byte tensione2 = Convert.ToByte(ParsedFields[statusCode]);
                                    tensione2 = PulserBoard.SetHighVoltage(tensione2, true, true);
                                    // Each cable value is an index into this 53-character string:
                                    // 0 gives 'X', 1 gives 'A', 26 gives 'Z' and 27 gives 'a'.
                                    string valori = "XABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
                                    Form1.PrintLogReserved("BOARD VOLTAGE: " + valori[(Convert.ToByte(cableNames[statusCode]))].ToString() + " - " + tensione2);
                                    label_testincorso.Text = "BOARD VOLTAGE: " + valori[(Convert.ToByte(cableNames[statusCode]))].ToString();
                                    if (Form1.LOGIN == "ADMIN")
                                    {
                                        label_testincorso.Text += " Pulser HV = " + tensione2;
                                    }
                                    phase_isa = 3;
                                    // QUANTOMANCA is reloaded with the test's MeasurementTime for
                                    // each voltage.
                                    Form1.QUANTOMANCA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MeasurementTime;
                                }
                                catch (Exception ex)
                                {
                                    string messaggio = "voltage is not comprehensible: " + ParsedFields[statusCode] + " check the ISA file: " + ex.Message;
                                    Form1.PrintLogError(messaggio);
                                    phase_isa = 5;
                                }
                            }
                            else
                            {
                                phase_isa = 6;
                                PreviousCode = "";
                            }
                            break;
                        case 3:
                            // Halfway through, stroke collection is restarted. For example, 20 or
                            // 21 required strokes give 10, and the call must see exactly that
                            // count.
                            if (Form1.MISURE_CILINDRO_ATTUALI == Form1.MISURE_CILINDRO_NECESSARIE / 2)
                            {
                                Form1.CollStroke(true);
                            }

                            if (Form1.MISURE_CILINDRO_ATTUALI >= Form1.MISURE_CILINDRO_NECESSARIE)
                            {
                                SetRetryFlag();
                                Form1.CollStroke(false);
                                Form1.FLUSSO_INJ_CILINDRO = AverageStroke();
                                RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = (float)Math.Round(Form1.FLUSSO_INJ_CILINDRO, 2);
                                // The search stops at the first voltage whose flow falls below
                                // nominal. With nominal 40 and flows 41, 40.5 and 39, it stops at
                                // index 2 and keeps cableNames[1]. If the very first voltage is
                                // already below nominal, phase_isa 6 ends the test. Otherwise the
                                // next voltage starts with a fresh count and retry state.
                                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow)
                                {
                                    if (statusCode == 0)
                                    {
                                        phase_isa = 6;
                                    }
                                    else
                                    {
                                        CurrentIsaLetter = cableNames[statusCode - 1];
                                        PreviousCode = cableNames[statusCode - 1];
                                        phase_isa = 4;
                                    }
                                }
                                else
                                {
                                    statusCode++;
                                    Form1.MISURE_CILINDRO_ATTUALI = 0;
                                    ResetRetryState();
                                    Form1.CollStroke(true);
                                    phase_isa = 2;
                                }
                            }
                            break;
                        case 4:
                            // Success appends the chosen letter to the flow cell, using the same
                            // lookup as sub-phase 2, then writes "pass" to the local DB and saves
                            // the record.
                            StopTest();
                            stato_test[INDICE_TEST] = "pass";
                            listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                            string valori_isa = "XABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";

                            listView1.Items[INDICE_TEST].SubItems[2].Text += valori_isa[(Convert.ToByte(CurrentIsaLetter))].ToString();
                            listView1.Items[INDICE_TEST].SubItems[4].Text = "OK";
                            FASE_TEST = 1;
                            UpdateOnLocalDB(slot, "pass");
                            SaveTestRecord();
                            procedi_col_test = false;
                            break;
                        case 5:
                            // Reached only from an unparsable voltage or cable entry. The test is
                            // flagged CODING_IMPOSSIBLE and stored as "fail", while stato_test is
                            // "pass" so the sequence moves on.
                            StopTest();
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            if (activeRetry != null)
                            {
                                activeRetry.failed_steps++;
                            }
                            stato_test[INDICE_TEST] = "pass";
                            listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                            listView1.Items[INDICE_TEST].SubItems[2].Text = "Unworking";
                            listView1.Items[INDICE_TEST].SubItems[4].Text = "Unworking";
                            CurrentIsaLetter = "Unworking";
                            FASE_TEST = 1;
                            UpdateOnLocalDB(slot, "fail");
                            SaveTestRecord();
                            procedi_col_test = false;
                            break;
                        case 6:
                            // Reached when the list ran out or the first voltage was already below
                            // nominal. statusCode 0, which also covers an empty list, records
                            // "Unproceeded". Any later index records "Collapsing". This path also
                            // deactivates the test and asks the operator to change the injector.
                            StopTest();
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            if (activeRetry != null)
                            {
                                activeRetry.failed_steps++;
                            }
                            stato_test[INDICE_TEST] = "pass";
                            listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
                            listView1.Items[INDICE_TEST].SubItems[2].Text = "Unworking";
                            if (statusCode == 0)
                            {
                                listView1.Items[INDICE_TEST].SubItems[4].Text = "fail";
                                CurrentIsaLetter = "Unproceeded";
                            }
                            else
                            {
                                listView1.Items[INDICE_TEST].SubItems[4].Text = "fail";
                                CurrentIsaLetter = "Collapsing";
                            }
                            FASE_TEST = 1;
                            UpdateOnLocalDB(slot, "fail");
                            SaveTestRecord();
                            DISATTIVAZIONE_TEST(true);
                            MessageBox.Show("inj completed -> disconnect with the test-bench and prepare the next one!", "WARNING", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            procedi_col_test = false;
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
