/*
 * Code-behind for the injector test form, working mostly through shared static state on Form1 and
 * FormTaraturaScheda. It picks a calibration value by pressure band, writes a report row, and
 * keeps a retry counter. It checks injector-coding prerequisites before a test and aborts the test
 * when they fail. It also stores correction values and per-code measurements. The abort path runs
 * through DISATTIVAZIONE_TEST, which resets the global test flags and then calls STOP_MACCHINA to
 * queue the bench shutdown commands. The chart handlers only switch the series type or the 3D
 * style of chart1.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Drawing;
using System.Text;

using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Chooses among three board calibration arrays by comparing the current test's
        /// SettedPressure with two NumberTable thresholds (807, then 753). A pressure not above the
        /// first gives RT_1400. Above the first and at or below the second gives RT_1600. Above
        /// both gives RT_1800. All three arrays are indexed by Form1.RT_id, so that id must be
        /// valid for each array.
        /// </summary>
        private int GetRtValue()
        {
            int rt;

            // The first threshold is compared with a strict greater-than, so a pressure exactly
            // equal to it falls into the RT_1400 branch.
            if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure > NumberTable.GetNumber(807))
            {
                if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure <= NumberTable.GetNumber(753))
                    rt = FormTaraturaScheda.current_boardSetting.RT_1600[(int)Form1.RT_id];
                else
                    rt = FormTaraturaScheda.current_boardSetting.RT_1800[(int)Form1.RT_id];
            }
            else
                rt = FormTaraturaScheda.current_boardSetting.RT_1400[(int)Form1.RT_id];

            return rt;
        }

        /// <summary>
        /// Builds one report row from the listView1 row at INDICE_TEST and passes it to
        /// InsertReportRow, with the same resource string in the second and fifth positions.
        /// INDICE_TEST must be a valid row index, or the Items lookup throws.
        /// </summary>
        private void SaveTestRecord()
        {
            string code = "";

            // Info is compared with "" and the resource string before the null test. With != this
            // cannot throw, because string equality handles null operands.
            if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Info != "" &&
                Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Info != ResourceLookup.GetString(65371) &&
                Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Info != null)
                code = listView1.Items[INDICE_TEST].SubItems[NumberTable.GetNumber(2)].Text;
            else
                code = listView1.Items[INDICE_TEST].SubItems[NumberTable.GetNumber(2)].Text;

            InsertReportRow(code,
                            ResourceLookup.GetString(65349),
                            listView1.Items[INDICE_TEST].SubItems[NumberTable.GetNumber(4)].Text,
                            listView1.Items[INDICE_TEST].SubItems[NumberTable.GetNumber(7)].Text,
                            ResourceLookup.GetString(65349));
        }

        /// <summary>
        /// Sets isBusy and pendingCount, the two fields TryAdvanceRetry reads, to their starting
        /// values.
        /// </summary>
        private void ResetRetryState()
        {
            isBusy = NumberTable.GetNumber(2) != 0;
            pendingCount = NumberTable.GetNumber(1);
        }


        /// <summary>
        /// Arms the retry counter: after this call, TryAdvanceRetry starts accumulating
        /// pendingCount instead of resetting it.
        /// </summary>
        private void SetRetryFlag()
        {
            isBusy = NumberTable.GetNumber(1) != 0;
        }

        /// <summary>
        /// Each call while isBusy is set adds a NumberTable step to pendingCount. Once the count
        /// reaches the NumberTable(166) limit and Form1.CILINDRO_M is below the NumberTable(1)
        /// bound, the call returns the alternate boolean and restarts the count. If either
        /// condition fails, the default result is returned and counting continues. When isBusy is
        /// clear, the count is restarted on every call, so the limit can only be reached during an
        /// armed run.
        /// </summary>
        private bool TryAdvanceRetry()
        {
            bool result = NumberTable.GetNumber(1) != 0;

            if (isBusy)
            {
                pendingCount += NumberTable.GetNumber(2);
                if (pendingCount >= NumberTable.GetNumber(166) && Form1.CILINDRO_M < NumberTable.GetNumber(1))
                {
                    result = NumberTable.GetNumber(2) != 0;
                    pendingCount = NumberTable.GetNumber(1);
                }
            }
            else
            {
                pendingCount = NumberTable.GetNumber(1);
            }
            return result;
        }

        /// <summary>
        /// Runs only when CODIFICA_INJ marks the current injector as needing coding. For one
        /// manufacturer and code type, a specific file must exist and Form1.Conn_C3I.alg must be
        /// true. For a second manufacturer, Form1.QRCODER_CONNESSO must be true. Each failure runs
        /// the same abort sequence. The method returns nothing, so the outcome is visible only
        /// through the state it resets.
        /// </summary>
        private void CheckInjectorPreconditions()
        {
            if (CODIFICA_INJ[INIETTORE_DA_TESTARE] == true)
            {
                // Manufacturer is upper-cased before comparison, so the resource string it is
                // matched against must itself be upper case to ever match.
                if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == ResourceLookup.GetString(65344))
                {
                    if (Form1.datiiniettore[INIETTORE_DA_TESTARE].CodeType == ResourceLookup.GetString(65359))
                    {
                        // The Conn_C3I.alg check is reached only when the file exists, so a
                        // missing file and a false flag show different messages.
                        if (!File.Exists(ResourceLookup.GetString(65353)))
                        {
                            // Abort sequence: STEP_ATTUALE is reset, stato_test is cleared for
                            // every listView1 row, and DISATTIVAZIONE_TEST runs with the argument
                            // that re-enables TestPanel. Only then are the status label cleared
                            // and the message shown.
                            STEP_ATTUALE = NumberTable.GetNumber(1);
                            for (int i = NumberTable.GetNumber(1); i < listView1.Items.Count; i += NumberTable.GetNumber(2))
                                stato_test[i] = "";
                            DISATTIVAZIONE_TEST(NumberTable.GetNumber(2) != 0);
                            statusLabel.Text = "";
                            MessageBox.Show(ResourceLookup.GetString(65438));
                        }
                        else
                        {
                            if (Form1.Conn_C3I.alg == false)
                            {
                                STEP_ATTUALE = NumberTable.GetNumber(1);
                                for (int i = NumberTable.GetNumber(1); i < listView1.Items.Count; i += NumberTable.GetNumber(2))
                                    stato_test[i] = "";
                                DISATTIVAZIONE_TEST(NumberTable.GetNumber(2) != 0);
                                statusLabel.Text = "";
                                MessageBox.Show(ResourceLookup.GetString(65462));
                            }
                        }
                    }
                }

                // Evaluated independently of the block above, so it still runs even after that
                // block has aborted the test.
                if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == ResourceLookup.GetString(65440) && !Form1.QRCODER_CONNESSO)
                {
                    STEP_ATTUALE = NumberTable.GetNumber(1);
                    for (int i = NumberTable.GetNumber(1); i < listView1.Items.Count; i += NumberTable.GetNumber(2))
                        stato_test[i] = "";
                    DISATTIVAZIONE_TEST(NumberTable.GetNumber(2) != 0);

                    statusLabel.Text = "";
                    MessageBox.Show(ResourceLookup.GetString(65454));
                }
            }
        }

        /// <summary>
        /// Normalises the incoming text with ExtractCode, then maps each recognised code to one
        /// column of correzione for the current injector and stores CORREZIONE_ATTUALE there. Some
        /// codes also set PUNTI_DENSO to the same NumberTable index they used for the column. An
        /// unrecognised code changes nothing, but it is still logged with the current correction
        /// value.
        /// </summary>
        private void ApplyCorrectionCommand(string b)
        {
            b = ExtractCode(b);

            if (b == ResourceLookup.GetString(65475))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(2)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65487))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(4)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65483))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(6)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65527))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(7)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(7);
            }
            else if (b == ResourceLookup.GetString(65523))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(8)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65535))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(9)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(9);
            }
            else if (b == ResourceLookup.GetString(65531))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(10)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65511))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(0)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(0);
            }
            else if (b == ResourceLookup.GetString(65507))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(11)] = CORREZIONE_ATTUALE;
            }
            else if (b == ResourceLookup.GetString(65519))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(12)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(12);
            }
            else if (b == ResourceLookup.GetString(65515))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(13)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(13);
            }
            else if (b == ResourceLookup.GetString(64535))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(14)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(14);
            }
            else if (b == ResourceLookup.GetString(64531))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(15)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(15);
            }
            else if (b == ResourceLookup.GetString(64543))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(16)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(16);
            }
            else if (b == ResourceLookup.GetString(64539))
            {
                correzione[INIETTORE_DA_TESTARE, NumberTable.GetNumber(17)] = CORREZIONE_ATTUALE;
                PUNTI_DENSO = NumberTable.GetNumber(17);
            }

            // Logs the extracted code rather than the raw argument, because b was reassigned at
            // the start of the method.
            Form1.PrintLog(ResourceLookup.GetString(64519) + b + ResourceLookup.GetString(64548) + CORREZIONE_ATTUALE.ToString());
        }

        /// <summary>
        /// Stops the running injector test. It clears Form1's test-in-progress, graph and setpoint
        /// flags, resets FASE_TEST and sets MISURE_CILINDRO_ATTUALI to -1. It then calls
        /// STOP_MACCHINA and restores the form's labels, progress bars, chart visibility and
        /// start-button text. TestPanel is re-enabled only when enable_selection is true; otherwise
        /// its enabled state is left unchanged.
        /// </summary>
        public void DISATTIVAZIONE_TEST(bool enable_selection)
        {
            Form1.TESTINCORSO = NumberTable.GetNumber(1) != 0;
            Form1.TESTINCORSO_INIETTORE = NumberTable.GetNumber(1) != 0;

            Form1.QUANTOMANCA = NumberTable.GetNumber(1);
            Form1.AGGIORNA_GRAFICO_INIETTORE = NumberTable.GetNumber(1) != 0;
            Form1.GRAFICO_PRONTO = NumberTable.GetNumber(1) != 0;
            Form1.PRESSIONE_SETTATA = NumberTable.GetNumber(1);
            Form1.VELOCITA_SETTATA = NumberTable.GetNumber(1);
            FASE_TEST = NumberTable.GetNumber(1);
            // This counter is set to a literal -1 rather than a NumberTable value.
            Form1.MISURE_CILINDRO_ATTUALI = -1;
            Form1.conta_misure = NumberTable.GetNumber(1) != 0;
            // The shutdown commands are queued only after the test flags above have been cleared.
            STOP_MACCHINA();

            for (int i = NumberTable.GetNumber(1); i < listView1.Items.Count; i += NumberTable.GetNumber(2))
                listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
            statusLabel.Text = "";
            progressBar1.Value = NumberTable.GetNumber(1);
            Form1.QUANTOMANCA = NumberTable.GetNumber(1);
            chart1.Visible = NumberTable.GetNumber(2) != 0;

            Form1.visualizza_tempo_risposta = NumberTable.GetNumber(1) != 0;
            Form1.InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(64558);
            label_time.Text = ResourceLookup.GetString(64596);
            label_measures.Text = ResourceLookup.GetString(64596);
            progressBar2.Value = NumberTable.GetNumber(1);
            progressBar1.Value = NumberTable.GetNumber(1);
            Form1.PrintLog(ResourceLookup.GetString(64599));

            if (enable_selection == true)
                TestPanel.Enabled = NumberTable.GetNumber(2) != 0;
        }

        /// <summary>
        /// Queues the bench shutdown through Form1.aggiungicomando_oneshot in a fixed order: a
        /// command carrying Form1.STROKES, then two resource commands, then regulator disable and
        /// an inverter voltage computed by Form1.calcola_velocita. Motor stop follows, then valves
        /// EVR and EV1 to EV6 off, and finally DISABLE_KIT. Form1.tick5sec and partenza_pid are
        /// reset first.
        /// </summary>
        public void STOP_MACCHINA()
        {
            Form1.tick5sec = NumberTable.GetNumber(1);
            Form1.partenza_pid = NumberTable.GetNumber(1) != 0;
            Form1.aggiungicomando_oneshot(ResourceLookup.GetString(64588) + Form1.STROKES.ToString());
            // StopTest is called only when the board has a pulser and its piezo channel is the
            // injector under test.
            if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                StopTest();
            Form1.aggiungicomando_oneshot(ResourceLookup.GetString(64585));
            Form1.aggiungicomando_oneshot(ResourceLookup.GetString(64631));
            Form1.aggiungicomando_oneshot(Form1.comando.SET_DISABILITAZIONE_REGOLATORI);
            string s = Form1.calcola_velocita(NumberTable.GetNumber(1));
            Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + ResourceLookup.GetString(64637) + s);
            // When INVERTER_UTILIZZATO matches the resource string, a single ABB stop command is
            // sent. Any other value sends both the KEB right and KEB left stop commands.
            if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(64639))
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_ABB);
            else
            {
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_RIGHT);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_LEFT);
            }
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
        }

        /// <summary>
        /// The four SetXxxSeriesType handlers differ only in the NumberTable value that is cast to
        /// SeriesChartType. All of them change the same series, the one at index NumberTable(1).
        /// </summary>
        private void SetFirstSeriesType(object sender, EventArgs e)
        {
            chart1.Series[NumberTable.GetNumber(1)].Type = (Dundas.Charting.WinControl.SeriesChartType)NumberTable.GetNumber(15);
        }

        private void SetSecondSeriesType(object sender, EventArgs e)
        {
            chart1.Series[NumberTable.GetNumber(1)].Type = (Dundas.Charting.WinControl.SeriesChartType)NumberTable.GetNumber(16);
        }

        private void SetThirdSeriesType(object sender, EventArgs e)
        {
            chart1.Series[NumberTable.GetNumber(1)].Type = (Dundas.Charting.WinControl.SeriesChartType)NumberTable.GetNumber(6);
        }

        private void SetFourthSeriesType(object sender, EventArgs e)
        {
            chart1.Series[NumberTable.GetNumber(1)].Type = (Dundas.Charting.WinControl.SeriesChartType)NumberTable.GetNumber(12);
        }

        /// <summary>
        /// This handler and SetSecondArea3DStyle write opposite booleans to Enable3D on the same
        /// chart area. The cast throws if that area is not a ChartArea3D.
        /// </summary>
        private void SetFirstArea3DStyle(object sender, EventArgs e)
        {
            ((Dundas.Charting.WinControl.ChartArea3D)chart1.ChartAreas[NumberTable.GetNumber(1)]).Area3DStyle.Enable3D = NumberTable.GetNumber(2) != 0;
        }

        private void SetSecondArea3DStyle(object sender, EventArgs e)
        {
            ((Dundas.Charting.WinControl.ChartArea3D)chart1.ChartAreas[NumberTable.GetNumber(1)]).Area3DStyle.Enable3D = NumberTable.GetNumber(1) != 0;
        }

        /// <summary>
        /// Stores measurement h in the ixdalin field selected by the current test's CodeField and
        /// sets that field's enabled flag. A CodeField matching none of the resource strings leaves
        /// every field unchanged. Earlier calls with other codes are never cleared, so values from
        /// previous tests stay in place.
        /// </summary>
        private void SetIxdalinMeasurement(float h)
        {
            string tipo_ixdalin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].CodeField;

            if (tipo_ixdalin == ResourceLookup.GetString(64635))
            {
                ixdalin_VL = h;
                ixdalin_VL_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64614))
            {
                ixdalin_VE = h;
                ixdalin_VE_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64609))
            {
                ixdalin_VE2 = h;
                ixdalin_VE2_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64621))
            {
                ixdalin_LL = h;
                ixdalin_LL_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64616))
            {
                ixdalin_EM = h;
                ixdalin_EM_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64619))
            {
                ixdalin_TP2 = h;
                ixdalin_TP2_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64663))
            {
                ixdalin_TP4 = h;
                ixdalin_TP4_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64659))
            {
                ixdalin_TP6 = h;
                ixdalin_TP6_enabled = NumberTable.GetNumber(2) != 0;
            }
            else if (tipo_ixdalin == ResourceLookup.GetString(64671))
            {
                ixdalin_TP7 = h;
                ixdalin_TP7_enabled = NumberTable.GetNumber(2) != 0;
            }
        }
    }
}
