/*
 * Two step-by-step pump test runners, for low-speed and for efficiency tests, each advancing by at
 * most one phase per call through the FASE_TEST values 0, 2, 4 and 6. Phase 0 sets the label,
 * motor speed, inverter start, vacuum and currents, then loads QUANTOMANCA with 6. Phase 2 waits
 * for it to fall below 2, applies the pressure setpoint, reloads it with adjusting plus test time
 * and arms the PID. Phase 4 builds the chart with a green target band, and phase 6 waits again
 * before comparing the reading with the limits. QUANTOMANCA is a countdown these methods set and
 * test but never lower, and they share state through Form1 statics, the row Form1.test_lowspeed or
 * Form1.test_efficiency[SUBTEST] and the list row TESTPOMPA_DAESEGUIRE.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Dundas.Charting.WinControl;
using System.Drawing.Drawing2D;

#endregion

namespace RAILMASTER
{
    public partial class FormTestPompa : Form
    {
        /// <summary>
        /// Runs one phase of the low-speed test per call; a FASE_TEST value other than 0, 2, 4 or 6
        /// matches no case and the call does nothing.
        /// </summary>
        private void RunLowSpeedTest()
        {
            switch (FASE_TEST)
            {
                case 0:
                    // Highlights the list row being run so it stays green until phase 6 greys it
                    // again.
                    Form1.log_operazione = "Test " + Form1.test_lowspeed[SUBTEST].Test;
                    ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = Color.LightGreen;
                    // For "P" the label shows the minimum pressure; otherwise a negative flow
                    // limit means that side is open, e.g. MinFlow -1 and MaxFlow 40 gives "Range
                    // comm.:  <= 40". MaxFlow 0, or MinFlow 0 with a negative MaxFlow, matches no
                    // branch and the label keeps its previous text.
                    if (Form1.datipompa.estensione == "P") label_nominal.Text = "Pressure: " + Form1.test_lowspeed[SUBTEST].MinPressure + " [Mpa]";
                    else
                    {
                        // Both flow limits usable (MinFlow not negative and MaxFlow positive): the
                        // label shows the range, e.g. "20 - 35 [l/min]".
                        if (Form1.test_lowspeed[SUBTEST].MinFlow >= 0 && Form1.test_lowspeed[SUBTEST].MaxFlow > 0)
                            label_nominal.Text =
                                Form1.test_lowspeed[SUBTEST].MinFlow.ToString("0.") + " - " + Form1.test_lowspeed[SUBTEST].MaxFlow.ToString("0.") + " [l/min]";
                        else
                        {
                            if (Form1.test_lowspeed[SUBTEST].MinFlow < 0 && Form1.test_lowspeed[SUBTEST].MaxFlow > 0)
                            {
                                label_nominal.Text = "Range comm.: " + " <= " + Form1.test_lowspeed[SUBTEST].MaxFlow.ToString("0.");
                            }
                            if (Form1.test_lowspeed[SUBTEST].MinFlow > 0 && Form1.test_lowspeed[SUBTEST].MaxFlow < 0)
                            {
                                label_nominal.Text = "Range comm.: " + " >= " + Form1.test_lowspeed[SUBTEST].MinFlow.ToString("0.");
                            }
                            // Both flow limits negative means the step is judged on pressure,
                            // matching the last check in phase 6.
                            if (Form1.test_lowspeed[SUBTEST].MinFlow < 0 && Form1.test_lowspeed[SUBTEST].MaxFlow < 0)
                                label_nominal.Text = "Pressure: " + Form1.test_lowspeed[SUBTEST].MinPressure + " [Mpa]";
                        }
                    }
                    // The speed is turned into an inverter voltage string by calcola_velocita and
                    // queued as "SET_TENSIONE_INVERTER=value" ahead of the start commands.
                    Form1.VELOCITA_SETTATA = Form1.test_lowspeed[SUBTEST].MotorSpeed;
                    String TENSIONE_DAIMPOSTARE = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + "=" + TENSIONE_DAIMPOSTARE);
                    // An ABB inverter gets direction and start as two separate commands; any other
                    // inverter value uses one KEB start command that carries the direction. Any
                    // direction text other than "LEFT" (in any case) runs the pump right.
                    if (Form1.INVERTER_UTILIZZATO == "ABB")
                    {
                        if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT")
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                        else
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);

                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                    }
                    else
                    {
                        if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT") Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                        else
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                    }
                    // Status text is set before the chart is shown; phase 6 never changes it,
                    // while phase 4 clears it.
                    StatusLabel.Text = "Stop";
                    chart1.Visible = true;
                    // Vacuum "ON" in any case forces the vacuum on; any other text forces it off.
                    // Only one flag is set here and the other is not cleared.
                    if (Form1.test_lowspeed[SUBTEST].Vacuum.ToUpper() == "ON") Form1.forza_stato_vacuum_on = true;
                    else Form1.forza_stato_vacuum_off = true;
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);
                    // Nominal current goes with one decimal, regulator currents through
                    // CultureNumberFormat so the decimal separator follows that format.
                    SetPumpCurrents(Form1.datidrv.NominalCurrent.ToString("0.0"), Convert.ToString(Form1.test_lowspeed[SUBTEST].I_RegulatorCurrent, Form1.CultureNumberFormat), Convert.ToString(Form1.test_lowspeed[SUBTEST].II_RegulatorCurrent, Form1.CultureNumberFormat));
                    CountPumpTest();
                    // QUANTOMANCA 6 with the wait-below-2 test in phase 2 leaves five counts
                    // between start-up and applying the pressure.
                    Form1.QUANTOMANCA = 6;
                    FASE_TEST = 2;
                    break;
                case 2:
                    // Stays in phase 2 until the countdown is below 2; the next call checks again.
                    if (Form1.QUANTOMANCA >= 2) break;

                    ApplyPressureSetpoint(Form1.test_lowspeed[SUBTEST].SettedPressure);

                    // The countdown now covers regulation plus measurement, e.g. AdjustingTime 10
                    // and TestTime 30 give 40, which also becomes the progress bar maximum.
                    Form1.QUANTOMANCA = Form1.test_lowspeed[SUBTEST].AdjustingTime + Form1.test_lowspeed[SUBTEST].TestTime;
                    progressBar1.Value = 1;
                    progressBar1.Maximum = Form1.QUANTOMANCA;

                    // The PID start is only requested when it is not already running, and tick5sec
                    // is reset to 1 with it.
                    if (!Form1.pid_gia_attivato)
                    {
                        Form1.partenza_pid = true;
                        Form1.tick5sec = 1;
                    }

                    Form1.PrintLog("PRT SETT: " + Form1.test_lowspeed[SUBTEST].SettedPressure);
                    FASE_TEST = 4;
                    break;

                // Rebuilds the series and adds a stripline on every call until the countdown is
                // below 27, so this block can run many times.
                case 4:

                    chart1.Visible = true;
                    chart1.Series.Clear();

                    chart1.Series.Add("SERIE1");
                    chart1.Series["SERIE1"].ChartType = "Column";
                    // Create new stripline.
                    chart1.ChartAreas[1].AxisY.StripLines.Add(new StripLine());

                    // Set stripline properties.
                    if (Form1.datipompa.estensione == "P")
                    {
                        // Set position and width.
                        chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].IntervalOffset = Form1.test_lowspeed[SUBTEST].MinPressure;
                        // Pressure pumps get a band one unit wide starting at MinPressure.
                        chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = 1;

                    }
                    else
                    {
                        // A flow band is drawn only when 0 < MinFlow < MaxFlow, e.g. 20 and 35
                        // give an offset of 20 and a width of 15; any other limits fall back to a
                        // one-unit band at MinPressure.
                        if (Form1.test_lowspeed[SUBTEST].MaxFlow > Form1.test_lowspeed[SUBTEST].MinFlow && Form1.test_lowspeed[SUBTEST].MinFlow > 0)
                        {
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].IntervalOffset = Form1.test_lowspeed[SUBTEST].MinFlow;
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = Form1.test_lowspeed[SUBTEST].MaxFlow - Form1.test_lowspeed[SUBTEST].MinFlow;
                        }
                        else
                        {
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].IntervalOffset = Form1.test_lowspeed[SUBTEST].MinPressure;
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = 1;
                        }

                    }
                    // Set stripline color.
                    chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].BackColor = Color.LightGreen;
                    // Asks for the pump chart to be redrawn with the new series and band.
                    Form1.AGGIORNA_GRAFICO_POMPA = true;
                    // Moves on only once QUANTOMANCA is below 27; with 10 + 30 = 40 it stays here
                    // for 14 counts, and with a total below 27 it moves on at the first call.
                    if (Form1.QUANTOMANCA < 27)
                    {
                        StatusLabel.Text = "";
                        FASE_TEST = 6;
                    }
                    break;

                case 6:
                    chart1.Visible = true;

                    // Waits for the end of the test time before judging; the chart stays visible
                    // meanwhile.
                    if (Form1.QUANTOMANCA >= 2) break;
                    // "P" pumps pass when the current pressure is at least MinPressure, and the
                    // result is written to column 2, the verdict to column 4 and both to a test
                    // record.
                    if (Form1.datipompa.estensione == "P")
                    {
                        ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = Form1.PRESSIONE_ATTUALE + " [Mpa]";
                        if (Form1.PRESSIONE_ATTUALE >= Form1.test_lowspeed[SUBTEST].MinPressure)
                            ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                        else ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";

                        InsertTestRecord("Pressure: ",

                            "" + Form1.test_lowspeed[SUBTEST].MinPressure
                            , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);
                    }

                    // For "S" the four sign checks on MinFlow and MaxFlow cover every case once,
                    // so exactly one verdict and one record are written; a negative limit means
                    // that side is not checked. An estensione other than "P" or "S" writes no
                    // verdict, yet the row is still closed below.
                    if (Form1.datipompa.estensione == "S")
                    {
                        // Both limits not negative: inclusive range check, e.g. 20..35 passes 20
                        // and 35 and fails 36. This column gets no unit suffix, unlike the other
                        // flow cases.
                        if (Form1.test_lowspeed[SUBTEST].MinFlow >= 0 && Form1.test_lowspeed[SUBTEST].MaxFlow >= 0)
                        {
                            ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = Form1.FLUSSO_PUMP.ToString("0.");
                            if (Form1.FLUSSO_PUMP >= Form1.test_lowspeed[SUBTEST].MinFlow && Form1.FLUSSO_PUMP <= Form1.test_lowspeed[SUBTEST].MaxFlow)
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            else
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            InsertTestRecord("Flow: ",

                                Form1.test_lowspeed[SUBTEST].MinFlow.ToString("0.") + " - " + Form1.test_lowspeed[SUBTEST].MaxFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);
                        }

                        // Only an upper bound: flow at or below MaxFlow passes.
                        if (Form1.test_lowspeed[SUBTEST].MinFlow < 0 && Form1.test_lowspeed[SUBTEST].MaxFlow >= 0)
                        {
                            ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = Form1.FLUSSO_PUMP.ToString("0.") + " [l/min]";
                            if (Form1.FLUSSO_PUMP <= Form1.test_lowspeed[SUBTEST].MaxFlow)
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            else
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            InsertTestRecord("Flow: ",

                                "<= " + Form1.test_lowspeed[SUBTEST].MaxFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);
                        }

                        // Only a lower bound: flow at or above MinFlow passes.
                        if (Form1.test_lowspeed[SUBTEST].MinFlow >= 0 && Form1.test_lowspeed[SUBTEST].MaxFlow < 0)
                        {
                            ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = Form1.FLUSSO_PUMP.ToString("0.") + " [l/min]";
                            if (Form1.FLUSSO_PUMP >= Form1.test_lowspeed[SUBTEST].MinFlow)
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            else
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            InsertTestRecord("Flow: ",

                                ">= " + Form1.test_lowspeed[SUBTEST].MinFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);
                        }




                        // Both limits negative: judged on pressure against MinPressure, while the
                        // log line still reports FLUSSO_PUMP.
                        if (Form1.test_lowspeed[SUBTEST].MinFlow < 0 && Form1.test_lowspeed[SUBTEST].MaxFlow < 0)
                        {
                            ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = Form1.PRESSIONE_ATTUALE + " [Mpa]";
                            if (Form1.PRESSIONE_ATTUALE >= Form1.test_lowspeed[SUBTEST].MinPressure)
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }
                            else
                            {
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";
                                Form1.PrintLog("Check flow: " + Form1.FLUSSO_PUMP.ToString("0."));
                            }

                            InsertTestRecord("Pressure: ",

                                "" + Form1.test_lowspeed[SUBTEST].MinPressure
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);
                        }



                    }
                    // Greys the row and marks it "S" in stato_test, so the list and the test state
                    // agree that this row has run.
                    ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = Color.Gainsboro;
                    stato_test[TESTPOMPA_DAESEGUIRE] = "S";
                    // Back to phase 0, as the aircleaning and regulator runners end, so the next
                    // PRONTO row starts from its setup.
                    FASE_TEST = 0;
                    break;
            }

        }



        /// <summary>
        /// Runs one phase of the efficiency test per call, with the same phases as the low-speed
        /// runner but its own waits and a verdict rule picked in phase 0.
        /// </summary>
        private void RunEfficiencyTest()
        {
            switch (FASE_TEST)
            {
                case 0:
                    Form1.log_operazione = "Test " + Form1.test_efficiency[SUBTEST].Test;
                    ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = Color.LightGreen;
                    // For "S" only MinFlow is shown. Otherwise tipo_di_risultato is chosen here
                    // for phase 6: both limits positive gives "Range", MinFlow 0 gives "<=",
                    // MaxFlow 0 gives ">=". With both at 0 the ">=" assignment runs last and wins.
                    // Other limits leave tipo_di_risultato and the label unchanged.
                    if (Form1.datipompa.estensione == "S") label_nominal.Text = "Flow: " + Form1.test_efficiency[SUBTEST].MinFlow.ToString("0") + " [l/min]";
                    else
                    {
                        if (Form1.test_efficiency[SUBTEST].MinFlow > 0 && Form1.test_efficiency[SUBTEST].MaxFlow > 0)
                        {
                            tipo_di_risultato = "Range";
                            label_nominal.Text = Form1.test_efficiency[SUBTEST].MinFlow.ToString("0") + " - " + Form1.test_efficiency[SUBTEST].MaxFlow.ToString("0") + " [l/min]";
                        }
                        else
                        {
                            if (Form1.test_efficiency[SUBTEST].MinFlow == 0)
                            {
                                tipo_di_risultato = "<=";
                                label_nominal.Text = "Range comm.: " + " <= " + Form1.test_efficiency[SUBTEST].MaxFlow.ToString("0") + " [l/min]";
                            }
                            if (Form1.test_efficiency[SUBTEST].MaxFlow == 0)
                            {
                                tipo_di_risultato = ">=";
                                label_nominal.Text = "Range comm.: " + Form1.test_efficiency[SUBTEST].MinFlow.ToString("0") + " - INF" + " [l/min]";
                            }
                        }
                    }
                    // Same start-up as the low-speed runner: voltage from the speed, then
                    // direction and start by inverter type.
                    Form1.VELOCITA_SETTATA = Form1.test_efficiency[SUBTEST].MotorSpeed;
                    String TENSIONE_DAIMPOSTARE = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + "=" + TENSIONE_DAIMPOSTARE);
                    if (Form1.INVERTER_UTILIZZATO == "ABB")
                    {
                        if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT")
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                        else
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);

                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                    }
                    else
                    {
                        if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT") Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                        else
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                    }
                    // Status text here reads "Start" and is cleared in phase 4.
                    StatusLabel.Text = "Start";
                    chart1.Visible = true;
                    // Any Vacuum text other than "ON" (in any case) forces the vacuum off.
                    if (Form1.test_efficiency[SUBTEST].Vacuum.ToUpper() == "ON") Form1.forza_stato_vacuum_on = true;
                    else Form1.forza_stato_vacuum_off = true;
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);

                    SetPumpCurrents(Form1.datidrv.NominalCurrent.ToString("0.0"), Convert.ToString(Form1.test_efficiency[SUBTEST].I_RegulatorCurrent, Form1.CultureNumberFormat), Convert.ToString(Form1.test_efficiency[SUBTEST].II_RegulatorCurrent, Form1.CultureNumberFormat));
                    CountPumpTest();
                    // Five counts of settling before the pressure setpoint, as in the low-speed
                    // runner.
                    Form1.QUANTOMANCA = 6;
                    FASE_TEST = 2;
                    break;
                case 2:
                    // Holds phase 2 until the countdown is below 2.
                    if (Form1.QUANTOMANCA >= 2) break;

                    ApplyPressureSetpoint(Form1.test_efficiency[SUBTEST].SettedPressure);

                    // Countdown covers adjusting plus test time; phase 4 uses the TestTime part to
                    // know when regulation is over.
                    Form1.QUANTOMANCA = Form1.test_efficiency[SUBTEST].AdjustingTime + Form1.test_efficiency[SUBTEST].TestTime;
                    progressBar1.Value = 1;
                    progressBar1.Maximum = Form1.QUANTOMANCA;
                    // The PID is only started if it is not yet active.
                    if (!Form1.pid_gia_attivato)
                    {
                        Form1.partenza_pid = true;
                        Form1.tick5sec = 1;
                    }

                    FASE_TEST = 4;
                    Form1.PrintLog("PRT SETT: " + Form1.test_efficiency[SUBTEST].SettedPressure);
                    break;

                case 4:
                    // Waits until only TestTime is left, e.g. 10 + 30 = 40 moves on at 30, so the
                    // chart is built once after regulation.
                    if (Form1.QUANTOMANCA > Form1.test_efficiency[SUBTEST].TestTime) break;
                    StatusLabel.Text = "";
                    chart1.Visible = true;
                    chart1.Series.Clear();

                    chart1.Series.Add("SERIE1");
                    chart1.Series["SERIE1"].ChartType = "Column";
                    // Create new stripline.

                    chart1.ChartAreas[1].AxisY.Minimum = 0;
                    // The Y axis runs from 0 to 1.5 times the flow read at this moment, e.g. 40
                    // l/min gives 60.
                    chart1.ChartAreas[1].AxisY.Maximum = Form1.FLUSSO_PUMP * 1.5f;
                    chart1.ChartAreas[1].AxisY.StripLines.Add(new StripLine());

                    // Set stripline properties.
                    chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].IntervalOffset = Form1.test_efficiency[SUBTEST].MinFlow;
                    // "S" pumps get a one-unit band at MinFlow; otherwise the band spans MinFlow
                    // to MaxFlow when MaxFlow is not smaller, e.g. 20..35 gives width 15, and
                    // equal limits give width 0.
                    if (Form1.datipompa.estensione == "S")
                    {

                        // Set position and width.

                        chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = 1;

                    }
                    else
                    {
                        if (Form1.test_efficiency[SUBTEST].MaxFlow >= Form1.test_efficiency[SUBTEST].MinFlow)
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = Form1.test_efficiency[SUBTEST].MaxFlow - Form1.test_efficiency[SUBTEST].MinFlow;
                        else
                            chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].StripWidth = 1;

                    }
                    // Set stripline color.
                    chart1.ChartAreas["SERIE1"].AxisY.StripLines[1].BackColor = Color.LightGreen;
                    // Requests a chart redraw with the new band.
                    Form1.AGGIORNA_GRAFICO_POMPA = true;

                    // Unlike the low-speed runner, phase 4 runs only once and moves straight on.
                    FASE_TEST = 6;
                    break;

                case 6:
                    // The flow is copied on every call before the wait, so the judged value is the
                    // reading from the call where the countdown falls below 2.
                    RISULTATOTEST = Form1.FLUSSO_PUMP;
                    if (Form1.QUANTOMANCA >= 2) break;
                    // Column 2 always shows the flow in l/min, whichever rule judges it.
                    ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text = RISULTATOTEST.ToString("0.") + " [l/min]";

                    // "S" pumps only need to reach MinFlow.
                    if (Form1.datipompa.estensione == "S")
                    {
                        if (RISULTATOTEST >= Form1.test_efficiency[SUBTEST].MinFlow) ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                        else ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";

                        // The record takes its test name from the row's first column.
                        InsertTestRecord(ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[0].Text,
                            ">= " + Form1.test_efficiency[SUBTEST].MinFlow.ToString("0.") 
                            , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);

                    }
                    else
                    switch (tipo_di_risultato)
                    {
                        // tipo_di_risultato comes from phase 0; if it matches none of these cases,
                        // no verdict or record is written but the row is still closed.
                        case "Range":
                            // Inclusive range, e.g. 20..35 passes 35 and fails 35.5.
                            if (RISULTATOTEST >= Form1.test_efficiency[SUBTEST].MinFlow && RISULTATOTEST <= Form1.test_efficiency[SUBTEST].MaxFlow)
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                            else ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";

                            InsertTestRecord(ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[0].Text,
                                 Form1.test_efficiency[SUBTEST].MinFlow.ToString("0.") + " - " + Form1.test_efficiency[SUBTEST].MaxFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);

                            break;
                        // Lower bound only, for a MaxFlow of 0.
                        case ">=":
                            if (RISULTATOTEST >= Form1.test_efficiency[SUBTEST].MinFlow)
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                            else ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";

                            InsertTestRecord(ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[0].Text,
                                ">= " + Form1.test_efficiency[SUBTEST].MinFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);

                            break;
                        // Upper bound only, for a MinFlow of 0.
                        case "<=":
                            if (RISULTATOTEST <= Form1.test_efficiency[SUBTEST].MaxFlow)
                                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "OK";
                            else ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text = "FAIL";

                            InsertTestRecord(ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[0].Text,
                                "<= " + Form1.test_efficiency[SUBTEST].MaxFlow.ToString("0.")
                                , ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[4].Text);

                            break;

                    }
                    // Closes the row as in the low-speed runner and returns to phase 0 for the
                    // next row.
                    ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = Color.Gainsboro;
                    stato_test[TESTPOMPA_DAESEGUIRE] = "S";
                    FASE_TEST = 0;
                    break;
            }

        }
    }
}
