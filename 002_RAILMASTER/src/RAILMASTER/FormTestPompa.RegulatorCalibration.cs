/*
 * Drives two kinds of pump bench test, a regulator flow check and a regulator calibration. Each is
 * a phase routine that runs at most one phase per call and keeps its place in FASE_TEST between
 * calls. Parameters come from Form1.test_regulator or Form1.test_calibration, indexed by SUBTEST.
 * Commands are passed to Form1.aggiungicomando_oneshot, and each wait tests the Form1.QUANTOMANCA
 * counter, which these methods set and compare but never decrease. Flow verdicts use
 * Form1.FLUSSO_PUMP and pressure checks use Form1.PRESSIONE_ATTUALE; each finished test writes its
 * ResultsList row, calls InsertTestRecord and updates stato_test. The calibration's interpolation
 * subtest stores CalculatedAirValue, which the other calibration subtests use as their base
 * current.
 */
namespace RAILMASTER
{
    using Dundas.Charting.WinControl;
    using Support2;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormTestPompa : Form
    {
        /// <summary>
        /// Runs one phase of the regulator test for the row at TESTPOMPA_DAESEGUIRE and returns.
        /// FASE_TEST selects the phase, starting from zero, and the last phase sets it to
        /// NumberTable.dcn(1). The test only advances if the caller keeps calling, because each
        /// waiting phase just returns while Form1.QUANTOMANCA is not yet low enough.
        /// </summary>
        private void RunRegulatorTest()
        {
            // Start phase: sets the nominal label and result type, starts the motor, picks the
            // vacuum mode, requests the flow measurement and arms the first wait.
            if (this.FASE_TEST == 0)
            {
                Form1.log_operazione = ResourceLookup.GetString(93062) + Form1.test_regulator[this.SUBTEST].Test;
                this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.LightGreen;
                // When estensione matches this resource string, only a maximum flow is shown.
                // tipo_di_risultato is left unchanged here because the verdict phase tests
                // estensione again and does not read it.
                if (Form1.datipompa.estensione == ResourceLookup.GetString(93111))
                {
                    this.label_nominal.Text = ResourceLookup.GetString(93116) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93093);
                }
                else if ((Form1.test_regulator[this.SUBTEST].MinFlow > NumberTable.dnc(31)) && (Form1.test_regulator[this.SUBTEST].MaxFlow > NumberTable.dnc(31)))
                {
                    // Both limits above the NumberTable.dnc(31) value make this a range result.
                    // The label shows MinFlow, a separator and MaxFlow, both formatted with the
                    // same resource format string.
                    this.tipo_di_risultato = ResourceLookup.GetString(93100);
                    this.label_nominal.Text = Form1.test_regulator[this.SUBTEST].MinFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93140) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93093);
                }
                else
                {
                    // A limit equal to NumberTable.dnc(31) counts as absent, so only the other
                    // limit is shown and used. The two ifs are independent, so when both limits
                    // equal it the second wins and the minimum-only type is kept. If neither limit
                    // equals it, both ifs are skipped and tipo_di_risultato and label_nominal keep
                    // their earlier values.
                    if (Form1.test_regulator[this.SUBTEST].MinFlow == NumberTable.dnc(31))
                    {
                        // Maximum-only type: the verdict phase passes any flow at or below
                        // MaxFlow.
                        this.tipo_di_risultato = ResourceLookup.GetString(93136);
                        this.label_nominal.Text = ResourceLookup.GetString(93116) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93093);
                    }
                    if (Form1.test_regulator[this.SUBTEST].MaxFlow == NumberTable.dnc(31))
                    {
                        // Minimum-only type: the verdict phase passes any flow at or above
                        // MinFlow.
                        this.tipo_di_risultato = ResourceLookup.GetString(93144);
                        this.label_nominal.Text = ResourceLookup.GetString(93120) + Form1.test_regulator[this.SUBTEST].MinFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93093);
                    }
                }
                // The speed is stored in Form1.VELOCITA_SETTATA before conversion, so the shared
                // value reflects this subtest. The text from Form1.calcola_velocita is appended
                // after a resource separator to form the inverter voltage command.
                Form1.VELOCITA_SETTATA = Form1.test_regulator[this.SUBTEST].MotorSpeed;
                string str = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + ResourceLookup.GetString(93123) + str);
                // There are two inverter paths. When Form1.INVERTER_UTILIZZATO matches this
                // resource string, a rotation command is sent followed by a separate start
                // command; otherwise one start command already carries the direction. The
                // direction comes from comparing the upper-cased PumpDirection with one resource
                // string, and any other value selects the right-hand command. A null PumpDirection
                // throws at ToUpper.
                if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(93133))
                {
                    if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(93129))
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                    }
                    else
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
                    }
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                }
                else if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(93129))
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                }
                else
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                }
                this.StatusLabel.Text = ResourceLookup.GetString(93174);
                // chart1.Visible is set from a NumberTable flag here and set again from a
                // different flag when the chart is rebuilt in the chart phase.
                this.chart1.Visible = NumberTable.dcn(1) != 0;
                // Only one of the two vacuum force flags is written: a match sets
                // forza_stato_vacuum_on, any other value sets forza_stato_vacuum_off, and the
                // other flag is not touched here.
                if (Form1.test_regulator[this.SUBTEST].Vacuum.ToUpper() == ResourceLookup.GetString(93165))
                {
                    Form1.forza_stato_vacuum_on = NumberTable.dcn(2) != 0;
                }
                else
                {
                    Form1.forza_stato_vacuum_off = NumberTable.dcn(2) != 0;
                }
                Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);
                // SetPumpCurrents receives the drive's nominal current, formatted with a resource
                // format string. The two regulator currents are converted with
                // Form1.CultureNumberFormat, so they follow that number format rather than the
                // thread culture.
                this.SetPumpCurrents(Form1.datidrv.NominalCurrent.ToString(ResourceLookup.GetString(93160)), Convert.ToString(Form1.test_regulator[this.SUBTEST].I_RegulatorCurrent, Form1.CultureNumberFormat), Convert.ToString(Form1.test_regulator[this.SUBTEST].II_RegulatorCurrent, Form1.CultureNumberFormat));
                this.CountPumpTest();
                // Arms the first wait: the pressure phase does nothing until Form1.QUANTOMANCA is
                // below NumberTable.dcn(2).
                Form1.QUANTOMANCA = NumberTable.dcn(6);
                this.FASE_TEST = NumberTable.dcn(2);
                return;
            }

            // Pressure phase: after the start wait, applies the test pressure and loads one
            // counter covering both the adjusting time and the test time.
            if (this.FASE_TEST == NumberTable.dcn(2))
            {
                if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                {
                    return;
                }
                this.ApplyPressureSetpoint(Form1.test_regulator[this.SUBTEST].SettedPressure);
                // With AdjustingTime 10 and TestTime 20 the counter starts at 30. The chart phase
                // waits until it is 20 or less, so the adjusting part runs first.
                Form1.QUANTOMANCA = Form1.test_regulator[this.SUBTEST].AdjustingTime + Form1.test_regulator[this.SUBTEST].TestTime;
                // The progress bar is reset and its maximum set to the same total, so its range
                // matches the counter.
                this.progressBar1.Value = NumberTable.dcn(1);
                this.progressBar1.Maximum = Form1.QUANTOMANCA;
                // The PID start flag and tick5sec are set only when Form1.pid_gia_attivato is not
                // set; otherwise both are left as they are.
                if (!Form1.pid_gia_attivato)
                {
                    Form1.partenza_pid = NumberTable.dcn(2) != 0;
                    Form1.tick5sec = NumberTable.dcn(1);
                }
                this.FASE_TEST = NumberTable.dcn(4);
                Form1.PrintLog(ResourceLookup.GetString(92180) + Form1.test_regulator[this.SUBTEST].SettedPressure.ToString());
                return;
            }

            // Chart phase: waits while the counter is above TestTime, then builds a fresh single
            // series and a shaded band for the accepted flow range.
            if (this.FASE_TEST == NumberTable.dcn(4))
            {
                if (Form1.QUANTOMANCA > Form1.test_regulator[this.SUBTEST].TestTime)
                {
                    return;
                }
                this.StatusLabel.Text = "";
                this.chart1.Visible = NumberTable.dcn(2) != 0;
                this.chart1.Series.Clear();
                this.chart1.Series.Add(ResourceLookup.GetString(92173));
                this.chart1.Series[ResourceLookup.GetString(92173)].ChartType = ResourceLookup.GetString(92213);
                // The Y axis runs from a NumberTable value up to a multiple of either MinFlow or
                // the live flow. MinFlow is used when Form1.FLUSSO_PUMP is below
                // NumberTable.dnc(9), so the scale falls back to the nominal limit in that case.
                this.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Minimum = NumberTable.dnd(2);
                if (Form1.FLUSSO_PUMP < NumberTable.dnc(9))
                {
                    this.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = Form1.test_regulator[this.SUBTEST].MinFlow * NumberTable.dnc(66);
                }
                else
                {
                    this.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = Form1.FLUSSO_PUMP * NumberTable.dnc(66);
                }
                // The StripLine is added through the area found by index, while the lines below
                // reach it through the area found by name and StripLines[NumberTable.dcn(1)]. Both
                // lookups must refer to the same area and strip. Series.Clear works on series
                // only, so strip lines already on the axis stay.
                this.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.StripLines.Add(new StripLine());
                this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].IntervalOffset = Form1.test_regulator[this.SUBTEST].MinFlow;
                // The band width starts as MaxFlow. When MaxFlow equals the NumberTable.dnc(31)
                // value that marks an absent limit, NumberTable.dnc(9) is used instead.
                float stripWidth = Form1.test_regulator[this.SUBTEST].MaxFlow;
                if (stripWidth == NumberTable.dnc(31))
                {
                    stripWidth = NumberTable.dnc(9);
                }
                if (Form1.datipompa.estensione == ResourceLookup.GetString(93111))
                {
                    // For estensione pumps, and in the last branch below when MinFlow is not above
                    // the threshold, the band starts at a NumberTable base value and is stripWidth
                    // wide.
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].IntervalOffset = NumberTable.dnd(2);
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].StripWidth = stripWidth;
                }
                else if (Form1.test_regulator[this.SUBTEST].MinFlow > NumberTable.dnc(31))
                {
                    // With a real MinFlow the band starts at MinFlow. If MaxFlow is also above the
                    // threshold, the width is MaxFlow - MinFlow: MinFlow 2 and MaxFlow 5 give a
                    // band from 2 that is 3 wide, ending at 5. Otherwise the width is stripWidth
                    // unchanged.
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].IntervalOffset = Form1.test_regulator[this.SUBTEST].MinFlow;
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].StripWidth = (Form1.test_regulator[this.SUBTEST].MaxFlow > NumberTable.dnc(31)) ? (stripWidth - Form1.test_regulator[this.SUBTEST].MinFlow) : stripWidth;
                }
                else
                {
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].IntervalOffset = NumberTable.dnd(2);
                    this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].StripWidth = stripWidth;
                }
                this.chart1.ChartAreas[ResourceLookup.GetString(92173)].AxisY.StripLines[NumberTable.dcn(1)].BackColor = Color.LightGreen;
                // Form1.AGGIORNA_GRAFICO_POMPA is set only after the series and band are rebuilt.
                Form1.AGGIORNA_GRAFICO_POMPA = NumberTable.dcn(2) != 0;
                this.FASE_TEST = NumberTable.dcn(6);
                return;
            }

            // A FASE_TEST value other than the four handled ones ends the call with no effect.
            if (this.FASE_TEST != NumberTable.dcn(6))
            {
                return;
            }
            // The live flow is copied on every call, even while waiting. The value judged is
            // therefore the reading from the call on which the counter is found below
            // NumberTable.dcn(2).
            this.RISULTATOTEST = Form1.FLUSSO_PUMP;
            if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
            {
                return;
            }
            // The measured flow goes into sub-item NumberTable.dcn(2) and the verdict into
            // sub-item NumberTable.dcn(4). InsertTestRecord reads the name, measured text and
            // verdict back from the row, so the row must be written first.
            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text = this.RISULTATOTEST.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93093);
            if (Form1.datipompa.estensione == ResourceLookup.GetString(93111))
            {
                // Limits are inclusive: for an estensione pump, a flow equal to MaxFlow passes.
                if (this.RISULTATOTEST <= Form1.test_regulator[this.SUBTEST].MaxFlow)
                {
                    this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92210);
                }
                else
                {
                    this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92221);
                }
                this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(92218) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
            }
            else
            {
                // tipo_di_risultato was set in the start phase. If it matches none of the three
                // resource strings checked here, no verdict is written and InsertTestRecord is not
                // called, but the row is still closed below.
                string resultType = this.tipo_di_risultato;
                if (resultType == ResourceLookup.GetString(93100))
                {
                    // Range type: with MinFlow 2 and MaxFlow 5, the flows 2, 3.5 and 5 pass, while
                    // 1.9 and 5.1 fail.
                    if ((this.RISULTATOTEST >= Form1.test_regulator[this.SUBTEST].MinFlow) && (this.RISULTATOTEST <= Form1.test_regulator[this.SUBTEST].MaxFlow))
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92210);
                    }
                    else
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92221);
                    }
                    // The nominal text stored with the record is built the same way as the
                    // start-phase label, so the two match.
                    this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, Form1.test_regulator[this.SUBTEST].MinFlow.ToString(ResourceLookup.GetString(93119)) + ResourceLookup.GetString(93140) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                }
                else if (resultType == ResourceLookup.GetString(93144))
                {
                    // Minimum-only type, chosen in the start phase when MaxFlow equals the
                    // absent-limit value.
                    if (this.RISULTATOTEST >= Form1.test_regulator[this.SUBTEST].MinFlow)
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92210);
                    }
                    else
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92221);
                    }
                    this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(93120) + Form1.test_regulator[this.SUBTEST].MinFlow.ToString(ResourceLookup.GetString(93119)), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                }
                else if (resultType == ResourceLookup.GetString(93136))
                {
                    // Maximum-only type, chosen in the start phase when MinFlow equals the
                    // absent-limit value.
                    if (this.RISULTATOTEST <= Form1.test_regulator[this.SUBTEST].MaxFlow)
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92210);
                    }
                    else
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92221);
                    }
                    this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(93116) + Form1.test_regulator[this.SUBTEST].MaxFlow.ToString(ResourceLookup.GetString(93119)), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                }
            }
            // Closing: the row turns Gainsboro, its stato_test entry gets a resource status
            // string, and FASE_TEST is set to NumberTable.dcn(1).
            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.Gainsboro;
            this.stato_test[this.TESTPOMPA_DAESEGUIRE] = ResourceLookup.GetString(92198);
            this.FASE_TEST = NumberTable.dcn(1);
        }

        /// <summary>
        /// Runs one phase of a calibration subtest and returns. When SUBTEST equals
        /// NumberTable.dcn(2), flow is measured at currents I1 and I2 and an interpolated current
        /// is stored in CalculatedAirValue. Any other SUBTEST drives the current at
        /// CalculatedAirValue plus Is_Offset and checks the flow against MinFlow and MaxFlow. The
        /// switch cases test literal phase numbers while phases are stored through NumberTable.dcn
        /// values, and any phase without a case returns at once.
        /// </summary>
        private void RunCalibrationTest()
        {
            // Interpolation subtest: measures flow at I1, then at I2, then computes the current.
            if (this.SUBTEST == NumberTable.dcn(2))
            {
                switch (this.FASE_TEST)
                {
                    // Start: sets the vacuum mode, requests measurement, applies current I1, sets
                    // motor speed and direction, and arms the first wait with NumberTable.dcn(6).
                    case 0:
                        Form1.log_operazione = ResourceLookup.GetString(92207);
                        Form1.PrintLog(ResourceLookup.GetString(92250) + Form1.datipompa.Model + ResourceLookup.GetString(92239) + Form1.log_operazione);
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.LightGreen;
                        // No nominal flow label here, because this subtest's verdict is a current,
                        // checked against Min_Is and Max_Is in the last phase.
                        this.label_nominal.Text = "";
                        this.SetChartVisible();
                        if (Form1.test_calibration[this.SUBTEST].Vacuum.ToUpper() == ResourceLookup.GetString(92233))
                        {
                            Form1.forza_stato_vacuum_on = NumberTable.dcn(2) != 0;
                        }
                        else
                        {
                            Form1.forza_stato_vacuum_off = NumberTable.dcn(2) != 0;
                        }
                        Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);
                        // I1 is kept in ScratchFloat1 and converted by CalibrateValue into the
                        // text sent with the RPO current command. The label shows the raw I1
                        // followed by a resource suffix.
                        this.ScratchFloat1 = Form1.test_calibration[this.SUBTEST].I1;
                        string str = this.CalibrateValue(this.ScratchFloat1);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + ResourceLookup.GetString(92239) + str);
                        this.label_RPO1.Text = Form1.test_calibration[this.SUBTEST].I1 + ResourceLookup.GetString(92276);
                        Form1.VELOCITA_SETTATA = Form1.test_calibration[this.SUBTEST].MotorSpeed;
                        string str2 = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + ResourceLookup.GetString(92239) + str2);
                        // Same inverter branching as the regulator test, using this block's own
                        // resource strings for inverter type and direction.
                        if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(92279))
                        {
                            if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(92275))
                            {
                                Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                            }
                            else
                            {
                                Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
                            }
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                        }
                        else if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(92275))
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                        }
                        else
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                        }
                        this.StatusLabel.Text = ResourceLookup.GetString(92280);
                        Form1.QUANTOMANCA = NumberTable.dcn(6);
                        this.FASE_TEST = NumberTable.dcn(2);
                        // The log line carries Form1.VELOCITA_SETTATA and Form1.PRESSIONE_SETTATA
                        // as they stand before ApplyPressureSetpoint is called for this subtest.
                        Form1.PrintLog(ResourceLookup.GetString(92311) + Form1.VELOCITA_SETTATA + ResourceLookup.GetString(92301) + Form1.PRESSIONE_SETTATA.ToString());
                        return;

                    // After the start wait, applies the pressure and loads the counter with
                    // TestTime + AdjustingTime_I1, so I1 and I2 can have different adjusting
                    // times.
                    case 1:
                        if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                        {
                            return;
                        }
                        this.ApplyPressureSetpoint(Form1.test_calibration[this.SUBTEST].SettedPressure);
                        Form1.QUANTOMANCA = Form1.test_calibration[this.SUBTEST].TestTime + Form1.test_calibration[this.SUBTEST].AdjustingTime_I1;
                        this.progressBar1.Value = NumberTable.dcn(1);
                        this.progressBar1.Maximum = Form1.QUANTOMANCA;
                        if (!Form1.pid_gia_attivato)
                        {
                            Form1.partenza_pid = NumberTable.dcn(2) != 0;
                            Form1.tick5sec = NumberTable.dcn(1);
                        }
                        this.FASE_TEST = NumberTable.dcn(4);
                        Form1.PrintLog(ResourceLookup.GetString(92324) + Form1.test_calibration[this.SUBTEST].SettedPressure.ToString());
                        return;

                    // After the adjusting part, the pressure must lie strictly within
                    // NumberTable.dcn(54) of Form1.PRESSIONE_SETTATA; a value equal to either
                    // bound fails.
                    case 2:
                        if (Form1.QUANTOMANCA > Form1.test_calibration[this.SUBTEST].TestTime)
                        {
                            return;
                        }
                        if ((Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - NumberTable.dcn(54))) && (Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + NumberTable.dcn(54))))
                        {
                            this.StatusLabel.Text = "";
                            this.ConfigureChart();
                            Form1.AGGIORNA_GRAFICO_POMPA = NumberTable.dcn(2) != 0;
                            this.FASE_TEST = NumberTable.dcn(6);
                            return;
                        }
                        // Pressure out of band aborts the test: FASE_TEST goes to
                        // NumberTable.dcn(10) and ToggleTestPump is called with a null sender and
                        // null arguments. A modal MessageBox then blocks this call until it is
                        // closed, and only after that is the message logged. The row is not closed
                        // and no record is written.
                        this.FASE_TEST = NumberTable.dcn(10);
                        this.ToggleTestPump(null, null);
                        MessageBox.Show(ResourceLookup.GetString(92381));
                        Form1.PrintLog(ResourceLookup.GetString(92381));
                        return;

                    // Flow at I1 is sampled on every call and kept as FirstFlowReading once the
                    // test time has run out. Current I2 is then applied and a new counter of
                    // TestTime + AdjustingTime_I2 starts, with no new pressure setpoint and no PID
                    // flags touched.
                    case 3:
                        this.RISULTATOTEST = Form1.FLUSSO_PUMP;
                        if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                        {
                            return;
                        }
                        this.FirstFlowReading = this.RISULTATOTEST;
                        Form1.PrintLog(ResourceLookup.GetString(92366) + this.FirstFlowReading.ToString(ResourceLookup.GetString(92403)));
                        this.ScratchFloat1 = Form1.test_calibration[this.SUBTEST].I2;
                        string v = this.CalibrateValue(this.ScratchFloat1);
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + ResourceLookup.GetString(92239) + v);
                        this.label_RPO1.Text = Form1.test_calibration[this.SUBTEST].I2 + ResourceLookup.GetString(92276);
                        Form1.QUANTOMANCA = Form1.test_calibration[this.SUBTEST].TestTime + Form1.test_calibration[this.SUBTEST].AdjustingTime_I2;
                        this.progressBar1.Value = NumberTable.dcn(1);
                        this.progressBar1.Maximum = Form1.QUANTOMANCA;
                        // chart1.Visible is reset through SetChartVisible before the I2 wait, and
                        // the I2 pressure check calls ConfigureChart again.
                        this.SetChartVisible();
                        this.StatusLabel.Text = ResourceLookup.GetString(92280);
                        this.FASE_TEST = NumberTable.dcn(7);
                        return;

                    // Same strict pressure check as for I1, repeated after the I2 adjusting time.
                    case 4:
                        if (Form1.QUANTOMANCA > Form1.test_calibration[this.SUBTEST].TestTime)
                        {
                            return;
                        }
                        if ((Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - NumberTable.dcn(54))) && (Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + NumberTable.dcn(54))))
                        {
                            this.StatusLabel.Text = "";
                            this.ConfigureChart();
                            Form1.AGGIORNA_GRAFICO_POMPA = NumberTable.dcn(2) != 0;
                            this.FASE_TEST = NumberTable.dcn(8);
                            return;
                        }
                        this.FASE_TEST = NumberTable.dcn(10);
                        this.ToggleTestPump(null, null);
                        MessageBox.Show(ResourceLookup.GetString(92381));
                        Form1.PrintLog(ResourceLookup.GetString(92381));
                        return;

                    // Flow at I2 is kept in ScratchFloat3. Interpolator.Interpolate then receives
                    // the target flow, (MinFlow + MaxFlow) divided by NumberTable.dnc(66),
                    // together with the two flow readings and the currents I1 and I2, in that
                    // order.
                    case 5:
                        this.RISULTATOTEST = Form1.FLUSSO_PUMP;
                        if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                        {
                            return;
                        }
                        this.ScratchFloat3 = this.RISULTATOTEST;
                        double interpolated = Interpolator.Interpolate((Form1.test_calibration[this.SUBTEST].MinFlow + Form1.test_calibration[this.SUBTEST].MaxFlow) / NumberTable.dnc(66), this.FirstFlowReading, this.ScratchFloat3, Form1.test_calibration[this.SUBTEST].I1, Form1.test_calibration[this.SUBTEST].I2);
                        Form1.PrintLog(ResourceLookup.GetString(92409) + this.ScratchFloat3.ToString(ResourceLookup.GetString(92403)));
                        // CalculatedAirValue is stored before the pass check, so later subtests
                        // use it as their base current even when this subtest fails.
                        this.CalculatedAirValue = (float) interpolated;
                        // Passing needs the interpolated current inside Min_Is..Max_Is, inclusive,
                        // and neither flow reading equal to NumberTable.dnc(8). A run where either
                        // reading has that value fails even if the interpolation lands in range.
                        if (((interpolated >= Form1.test_calibration[this.SUBTEST].Min_Is) && (interpolated <= Form1.test_calibration[this.SUBTEST].Max_Is)) && ((this.FirstFlowReading != NumberTable.dnc(8)) && (this.ScratchFloat3 != NumberTable.dnc(8))))
                        {
                            // On a pass, the row shows the interpolated current in its own
                            // resource format, and the record uses a resource string as its
                            // nominal text.
                            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92398);
                            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text = interpolated.ToString(ResourceLookup.GetString(92393)) + ResourceLookup.GetString(92276);
                            Form1.PrintLog(ResourceLookup.GetString(92438) + interpolated.ToString(ResourceLookup.GetString(92403)));
                            this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(92460), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                        }
                        else
                        {
                            // On a fail, the measured column gets a resource string instead of the
                            // number, so the computed current appears only in the log.
                            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92463);
                            this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text = ResourceLookup.GetString(92500);
                            this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(92460), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                            // The row NumberTable.dcn(2) positions further on depends on this
                            // result. If its stato_test entry still equals the checked string, it
                            // gets a new status, a new verdict and its own record. That index must
                            // exist in both stato_test and ResultsList.Items.
                            if (this.stato_test[this.TESTPOMPA_DAESEGUIRE + NumberTable.dcn(2)] == ResourceLookup.GetString(92505))
                            {
                                this.stato_test[this.TESTPOMPA_DAESEGUIRE + NumberTable.dcn(2)] = ResourceLookup.GetString(92493);
                                this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE + NumberTable.dcn(2)].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92530);
                                this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE + NumberTable.dcn(2)].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(92460), ResourceLookup.GetString(92460), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE + NumberTable.dcn(2)].SubItems[NumberTable.dcn(4)].Text);
                            }
                            Form1.PrintLog(ResourceLookup.GetString(92536) + interpolated.ToString(ResourceLookup.GetString(92403)));
                        }
                        // Both outcomes close the row the same way, with the status string that
                        // also ends the other calibration subtests.
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.Gainsboro;
                        this.stato_test[this.TESTPOMPA_DAESEGUIRE] = ResourceLookup.GetString(92592);
                        this.FASE_TEST = NumberTable.dcn(1);
                        return;

                    default:
                        return;
                }
            }

            // Other calibration subtests apply one current derived from the interpolation and
            // check the flow against MinFlow and MaxFlow.
            switch (this.FASE_TEST)
            {
                case 0:
                    Form1.log_operazione = ResourceLookup.GetString(92601);
                    Form1.PrintLog(ResourceLookup.GetString(92250) + Form1.datipompa.Model + ResourceLookup.GetString(92239) + Form1.log_operazione);
                    this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.LightGreen;
                    // MinFlow and MaxFlow use the default ToString here, not a resource format, so
                    // their text follows the current culture.
                    this.label_nominal.Text = Form1.test_calibration[this.SUBTEST].MinFlow.ToString() + ResourceLookup.GetString(92628) + Form1.test_calibration[this.SUBTEST].MaxFlow.ToString() + ResourceLookup.GetString(92624);
                    this.SetChartVisible();
                    if (Form1.test_calibration[this.SUBTEST].Vacuum.ToUpper() == ResourceLookup.GetString(92233))
                    {
                        Form1.forza_stato_vacuum_on = NumberTable.dcn(2) != 0;
                    }
                    else
                    {
                        Form1.forza_stato_vacuum_off = NumberTable.dcn(2) != 0;
                    }
                    Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);
                    // The current is CalculatedAirValue + Is_Offset: 0.8 with an offset of 0.05
                    // gives 0.85. If the interpolation subtest has not run in this form,
                    // CalculatedAirValue holds whatever it was last set to.
                    float current = this.CalculatedAirValue + Form1.test_calibration[this.SUBTEST].Is_Offset;
                    string currentText = this.CalibrateValue(current);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + ResourceLookup.GetString(92239) + currentText);
                    // Only the label is rounded, to NumberTable.dcn(4) decimal places; the command
                    // already carries the unrounded value.
                    current = (float) Math.Round(current, NumberTable.dcn(4));
                    this.label_RPO1.Text = current.ToString() + ResourceLookup.GetString(92276);
                    Form1.VELOCITA_SETTATA = Form1.test_calibration[this.SUBTEST].MotorSpeed;
                    string speed = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + ResourceLookup.GetString(92239) + speed);
                    if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(92279))
                    {
                        if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(92275))
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                        }
                        else
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
                        }
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                    }
                    else if (Form1.datipompa.PumpDirection.ToUpper() == ResourceLookup.GetString(92275))
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                    }
                    else
                    {
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                    }
                    this.StatusLabel.Text = ResourceLookup.GetString(92280);
                    Form1.PrintLog(ResourceLookup.GetString(92311) + Form1.VELOCITA_SETTATA);
                    Form1.QUANTOMANCA = NumberTable.dcn(6);
                    this.FASE_TEST = NumberTable.dcn(2);
                    return;

                // Same pressure phase as above, but using AdjustingTime instead of the I1 value.
                case 1:
                    if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                    {
                        return;
                    }
                    this.ApplyPressureSetpoint(Form1.test_calibration[this.SUBTEST].SettedPressure);
                    Form1.QUANTOMANCA = Form1.test_calibration[this.SUBTEST].TestTime + Form1.test_calibration[this.SUBTEST].AdjustingTime;
                    this.progressBar1.Value = NumberTable.dcn(1);
                    this.progressBar1.Maximum = Form1.QUANTOMANCA;
                    if (!Form1.pid_gia_attivato)
                    {
                        Form1.partenza_pid = NumberTable.dcn(2) != 0;
                        Form1.tick5sec = NumberTable.dcn(1);
                    }
                    this.FASE_TEST = NumberTable.dcn(4);
                    Form1.PrintLog(ResourceLookup.GetString(92324) + Form1.test_calibration[this.SUBTEST].SettedPressure.ToString());
                    return;

                // Same strict pressure window and abort path as the I1 and I2 checks.
                case 2:
                    if (Form1.QUANTOMANCA > Form1.test_calibration[this.SUBTEST].TestTime)
                    {
                        return;
                    }
                    if ((Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA - NumberTable.dcn(54))) && (Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA + NumberTable.dcn(54))))
                    {
                        this.StatusLabel.Text = "";
                        this.ConfigureChart();
                        Form1.AGGIORNA_GRAFICO_POMPA = NumberTable.dcn(2) != 0;
                        this.FASE_TEST = NumberTable.dcn(6);
                        return;
                    }
                    this.FASE_TEST = NumberTable.dcn(10);
                    this.ToggleTestPump(null, null);
                    MessageBox.Show(ResourceLookup.GetString(92381));
                    Form1.PrintLog(ResourceLookup.GetString(92381));
                    return;

                // Flow is sampled on every call. Once the counter is below the limit, a flow
                // within MinFlow..MaxFlow, inclusive, passes, and the log line differs by outcome.
                case 3:
                    this.RISULTATOTEST = Form1.FLUSSO_PUMP;
                    if (Form1.QUANTOMANCA >= NumberTable.dcn(2))
                    {
                        return;
                    }
                    if ((this.RISULTATOTEST >= Form1.test_calibration[this.SUBTEST].MinFlow) && (this.RISULTATOTEST <= Form1.test_calibration[this.SUBTEST].MaxFlow))
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92398);
                        Form1.PrintLog(ResourceLookup.GetString(92639) + this.RISULTATOTEST.ToString(ResourceLookup.GetString(92403)));
                    }
                    else
                    {
                        this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text = ResourceLookup.GetString(92463);
                        Form1.PrintLog(ResourceLookup.GetString(92657) + this.RISULTATOTEST.ToString(ResourceLookup.GetString(92403)));
                    }
                    // The measured flow is written after the verdict but before InsertTestRecord,
                    // which reads both from the row. Its nominal text starts with the same
                    // resource string used as the separator in command strings.
                    this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text = this.RISULTATOTEST.ToString(ResourceLookup.GetString(92403)) + ResourceLookup.GetString(92624);
                    this.InsertTestRecord(this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(1)].Text, ResourceLookup.GetString(92239) + Form1.test_calibration[this.SUBTEST].MinFlow.ToString() + ResourceLookup.GetString(92628) + Form1.test_calibration[this.SUBTEST].MaxFlow.ToString(), this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(2)].Text, this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].SubItems[NumberTable.dcn(4)].Text);
                    this.ResultsList.Items[this.TESTPOMPA_DAESEGUIRE].BackColor = Color.Gainsboro;
                    this.stato_test[this.TESTPOMPA_DAESEGUIRE] = ResourceLookup.GetString(92592);
                    this.FASE_TEST = NumberTable.dcn(1);
                    return;

                default:
                    return;
            }
        }

        /// <summary>
        /// Assigns chart1.Visible from NumberTable.dcn(1) != 0, the same expression
        /// RunRegulatorTest writes inline in its start phase.
        /// </summary>
        private void SetChartVisible()
        {
            this.chart1.Visible = NumberTable.dcn(1) != 0;
        }
    }
}
