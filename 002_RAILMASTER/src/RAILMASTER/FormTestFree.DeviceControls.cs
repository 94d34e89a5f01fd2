/*
 * Handles the operator controls on the free test bench form: opening the burette test, setting the
 * regulator current for two pumps through a dialog, switching four fans, toggling the injection
 * drive and setting the pulser voltage. Handlers pass work on in one of three ways: they queue
 * commands with Form1.aggiungicomando_oneshot, place one in Form1.comando_da_inviare, or call
 * PulserBoard directly. They share state held in static Form1 fields such as datipompa, FAN1–FAN4,
 * TESTINCORSO_FREEINJ and LOGIN. Dialog handlers read results only after ShowDialog returns.
 * InitGauge sets the gauges to their start positions, and illumina_ventole redraws the fan icons
 * from the flags the fan handlers flip.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using Dundas.Gauges.WinControl;

namespace RAILMASTER
{
    /// <summary>
    /// This class provide all methods to do a prove test on the TEST bench
    /// </summary>
    public partial class FormTestFree : Form
    {
        #region DESIGNER
        private void OnBurettaButtonClick(object sender, EventArgs e)
        {
            // The new form replaces whatever instance Form1.formtestburetta referenced before, and
            // it is fully configured before it is shown.
            Form1.formtestburetta = new FormTestBuretta();
            // The counter indicator starts out showing the burette sampling period held in Form1.
            NumericIndicator indicator_counter = Form1.formtestburetta.gauge_counter.NumericIndicators[Common.IDX1];
            indicator_counter.Value = Form1.periodo_campionamento_burette;
            // Five one-shot commands are queued in fixed order (controller connected, steps 1 to
            // 3, monitor), all before the window appears.
            Form1.aggiungicomando_oneshot(RAILMASTER.Properties.Settings.Default.set_State_ControllerConnected);
            Form1.aggiungicomando_oneshot(RAILMASTER.Properties.Settings.Default.set_State_STEP1);
            Form1.aggiungicomando_oneshot(RAILMASTER.Properties.Settings.Default.set_State_STEP2);
            Form1.aggiungicomando_oneshot(RAILMASTER.Properties.Settings.Default.set_State_STEP3);
            Form1.aggiungicomando_oneshot(RAILMASTER.Properties.Settings.Default.set_State_MONITORII);

            // Show is modeless, so this handler returns at once while the burette form stays open.
            Form1.formtestburetta.Show();
        }
        #endregion

        #region SET PRESSIONE RPO
        private void OnSetPo1RegulatorClick(object sender, EventArgs e)
        {
            FormSetA f_subform = new FormSetA();
            #region Laber scritta
            Label lbl_range = f_subform.label_scritta;
            // Both bounds are formatted with no decimals, so minimum 200 and maximum 1800 give
            // "Range correnti  [ 200 ÷ 1800 / mA * ]", which is appended to the prompt.
            string rangeText = "Range correnti  [ " + Form1.datipompa.MinimumRegulatorCurrent.ToString("F0");
            rangeText = rangeText + " ÷ " + Form1.datipompa.MaximumRegulatorCurrent.ToString("F0") + " /" + " mA * ]";
            lbl_range.Text = "Impostare la corrente RPO [ mA ]" + rangeText;
            #endregion Label Scritta

            // For Linear_HP_BG equipment the dialog accepts SwitchingCurrent up to
            // I_RegulatorCurrentForInjTests, and other equipment uses the minimum and maximum
            // regulator current. The label built above is not changed by this choice.
            switch (Form1.datipompa.PumpEquipment)
            {
                case "Linear_HP_BG":
                    f_subform.min = Form1.datipompa.SwitchingCurrent;
                    f_subform.max = Form1.datipompa.I_RegulatorCurrentForInjTests;
                    break;
                default:
                    f_subform.min = Form1.datipompa.MinimumRegulatorCurrent;
                    f_subform.max = Form1.datipompa.MaximumRegulatorCurrent;
                    break;
            }

            // The dialog is modal, so val_OK, perc and the text box are read only after the user
            // closes it.
            f_subform.ShowDialog();

            if (f_subform.val_OK == true)
            {
                // An inverted regulator puts the knob at 5 minus the percentage (perc 1.5 gives
                // 3.5), and RPO_A uses perc as is. For any other type the knob keeps its old
                // value, but the lines after these branches still run.
                if (Form1.datipompa.RegulatorType == Common.RPO_INVERTED)
                {
                    this.gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 5 - f_subform.perc;
                    // The label is copied back from the knob, so it always matches what the gauge
                    // shows.
                    label_rpo1.NumericIndicators[Common.IDX1].Value = gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value;
                }
                if (Form1.datipompa.RegulatorType == Common.RPO_A)
                {
                    this.gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = f_subform.perc;
                    label_rpo1.NumericIndicators[Common.IDX1].Value = gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value;
                }

                // The raw text typed in the dialog is stored, not the percentage.
                this.rpo1_set = f_subform.textBox1.Text;

                // The cast to int truncates, so a knob value of 3.5 reaches UpdatePump1Indicator
                // as 3.
                this.UpdatePump1Indicator((int)gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value);
            }
        }



        /// <summary>
        /// Follows the same flow as the first pump but on gaugerpo2 and label_rpo2, and it does not
        /// keep the typed text.
        /// </summary>
        private void OnSetPo2RegulatorClick(object sender, EventArgs e)
        {
            FormSetA f_subform = new FormSetA();
            #region Label Scritta
            Label lbl_range = f_subform.label_scritta;
            string rangeText = "Range correnti  [ " + Form1.datipompa.MinimumRegulatorCurrent.ToString("F0");
            rangeText = rangeText + " ÷ " + Form1.datipompa.MaximumRegulatorCurrent.ToString("F0") + " /" + " mA * ]";
            lbl_range.Text = "Impostare la corrente RPO [ mA ] " + rangeText;
            #endregion Label Scritta

            switch (Form1.datipompa.PumpEquipment)
            {
                case "Linear_HP_BG":
                    f_subform.min = Form1.datipompa.SwitchingCurrent;
                    f_subform.max = Form1.datipompa.I_RegulatorCurrentForInjTests;
                    break;
                default:
                    f_subform.min = Form1.datipompa.MinimumRegulatorCurrent;
                    f_subform.max = Form1.datipompa.MaximumRegulatorCurrent;
                    break;
            }
            f_subform.ShowDialog();

            if (f_subform.val_OK == true)
            {
                if (Form1.datipompa.RegulatorType == Common.RPO_INVERTED)
                {
                    // Same mapping as the first pump: perc 1.5 gives a knob value of 3.5 here.
                    gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 5 - f_subform.perc;
                    this.label_rpo2.NumericIndicators[Common.IDX1].Value = gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value;
                }
                else if (Form1.datipompa.RegulatorType == Common.RPO_A)
                {
                    gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = f_subform.perc;
                    this.label_rpo2.NumericIndicators[Common.IDX1].Value = gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value;
                }

                // Truncates the knob value to int the same way as the first pump.
                this.UpdatePump2Indicator((int)gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value);
            }
        }
        #endregion



        #region SET VENTOLE

        /// <summary>
        /// Methor that set and send the fan ON / OFF
        /// </summary>
        private void OnFan1Click(object sender, EventArgs e)
        {
            // Flips the flag only. The icon is redrawn by illumina_ventole, which reads this flag.
            Form1.FAN1 = Form1.FAN1 ? false : true;

            // Setting this single field replaces any command still held in it, so two quick fan
            // clicks leave only the second command.
            Form1.comando_da_inviare = RAILMASTER.Properties.Settings.Default.set_fan1;
        }
        private void OnFan2Click(object sender, EventArgs e)
        {
            Form1.FAN2 = Form1.FAN2 ? false : true;
            Form1.comando_da_inviare = RAILMASTER.Properties.Settings.Default.set_fan2;
        }
        private void OnFan3Click(object sender, EventArgs e)
        {
            Form1.FAN3 = Form1.FAN3 ? false : true;
            Form1.comando_da_inviare = RAILMASTER.Properties.Settings.Default.set_fan3;
        }
        private void OnFan4Click(object sender, EventArgs e)
        {
            Form1.FAN4 = Form1.FAN4 ? false : true;
            Form1.comando_da_inviare = RAILMASTER.Properties.Settings.Default.set_fan4;
        }

        /// <summary>
        /// Metodo che visualizza lo stato delle ventole
        /// </summary>
        public void illumina_ventole()
        {
            // Each flag picks the on or off image for one picture box: FAN1 for
            // pictureBoxRpo1Icon3, FAN2 for pictureBoxRpmIcon9, FAN3 for pictureBoxRpo2Icon1 and
            // FAN4 for pictureBoxRpo1Icon6.
            if (Form1.FAN1)
                pictureBoxRpo1Icon3.BackgroundImage = RAILMASTER.Properties.Resources.ventola_on;
            else
                pictureBoxRpo1Icon3.BackgroundImage = RAILMASTER.Properties.Resources.ventola_off;

            if (Form1.FAN2) pictureBoxRpmIcon9.BackgroundImage = RAILMASTER.Properties.Resources.ventola_on;
            else pictureBoxRpmIcon9.BackgroundImage = RAILMASTER.Properties.Resources.ventola_off;

            if (Form1.FAN3) pictureBoxRpo2Icon1.BackgroundImage = RAILMASTER.Properties.Resources.ventola_on;
            else pictureBoxRpo2Icon1.BackgroundImage = RAILMASTER.Properties.Resources.ventola_off;

            if (Form1.FAN4) pictureBoxRpo1Icon6.BackgroundImage = RAILMASTER.Properties.Resources.ventola_on;
            else pictureBoxRpo1Icon6.BackgroundImage = RAILMASTER.Properties.Resources.ventola_off;
        }
        #endregion



        #region Metodo che imposta il sensore sul test bench

        private void OnInjectionToggleClick(object sender, EventArgs e)
        {
            // The flag and button caption change on every click. The drive command is queued only
            // while a free injection test is running, otherwise only the local state changes.
            if (injction_status == true)
            {
                injction_status = false;
                ConfirmButton.Text = "Non in vigore";

                if (Form1.TESTINCORSO_FREEINJ)
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);


            }
            else
            {
                ConfirmButton.Text = "Sensore EIN in vigore";
                injction_status = true;
                if (Form1.TESTINCORSO_FREEINJ)
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_ATTIVA_PILOTAGGIO);
            }
        }

        #endregion



        #region Metodo che monitora il parametro boost dalla pompa e scala la lettura dalla tabella di calibrazione


        /// <summary>
        /// Formats the value and logs its conversion through the RPO calibration table
        /// </summary>
        /// <param name="fraction">value to format</param>
        private string FormatCalibratedValue(double fraction)
        {
            // Rounds to three decimals and swaps a decimal point for a comma, so 0.12345 becomes
            // "0,123". This string is what is returned in every case.
            string outputstring = Convert.ToString(Math.Round(fraction, 3)).Replace('.', ',');
            // A table file with the txt extension, with or without the dot, skips the calibration
            // step entirely.
            if ((Form1.datipompa.estensione == ".txt") || (Form1.datipompa.estensione == "txt"))
            {
            }
            else
            {
                // Otherwise a new CalibrationTable is loaded from RPO_Table on each call. The
                // converted bar value is only written to the log and does not change the returned
                // string.
                if (Form1.datipompa.RPO_Table != null)
                {
                    CalibrationTable rpotabletopressure = new CalibrationTable();
                    rpotabletopressure.LoadTable(Form1.datipompa.RPO_Table);
                    string bar_out = Convert.ToString(Math.Round(rpotabletopressure.Execute(fraction), 3)).Replace('.', ',');
                    Form1.PrintLog("RPOtoBar:" + bar_out);
                }
            }
            return outputstring;
        }


        #endregion


        #region Metodo che pilota l'iniettore

        private void StartTimedInjection(uint val)
        {
            // Only INJ_CR4 injectors are driven as piezoelectric; every other type is driven as a
            // solenoid.
            if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == Common.INJ_CR4)
            {
                PulserBoard.SetInjtype(PulserBoard.InjType.PIEZOELECTRIC);
            }
            else
            {
                PulserBoard.SetInjtype(PulserBoard.InjType.SOLENOIDE);
            }

            // The rate is cast to ushort, so INJRATE_DAUSARE must lie in 0–65535.
            PulserBoard.SetInjRate((ushort)(this.INJRATE_DAUSARE));
            PulserBoard.SetPulseTime(val);
            // Starting comes last, after the type, rate and pulse time have been set.
            PulserBoard.StartInjection();
        }
        private void StopInjection()
        {
            // Only stops the board; no flag on this form is changed.
            PulserBoard.StopInjection();
        }
        #endregion Metodo pilotaggio iniettori

        #region Metodo di pilotaggio pompa rpo() [nuovo]

        private void SetInjectionRate(int rpo)
        {
            // The rate goes to the board only when a pulser is configured and its piezo channel is
            // the injector under test; otherwise the call does nothing.
            if (FormTaraturaScheda.current_boardSetting.pulser)
            {
                if (FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                {
                    PulserBoard.SetInjRate((ushort)rpo);
                }
            }
        }

        #endregion

        #region Funzione che regola la tensione sull'iniettore


        /// <summary>
        /// Function that set the monitored voltage by the user
        /// </summary>
        private void OnHighVoltageClick(object sender, EventArgs e)
        {
            // The voltage can only be changed while no free injection test is running, and only
            // under the same pulser and channel conditions as SetInjectionRate.
            if (!Form1.TESTINCORSO_FREEINJ)
            {
                if (FormTaraturaScheda.current_boardSetting.pulser)
                {
                    if (FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
                    {
                        FormInput f = new FormInput();
                        // The dialog limits input to 106–329 through min and max, matching the
                        // prompt.
                        f.label_scritta.Text = "Set monitored voltage [ 106 ÷ 329 Volts ]";
                        f.min = 106;
                        f.max = 329;
                        f.ShowDialog();
                        // A negative value means no voltage was accepted, so nothing is sent; zero
                        // or more goes to the board.
                        if (f.value >= 0)
                        {
                            PulserBoard.SetHighVoltage(f.value);
                        }
                        // Close runs after the modal dialog has returned.
                        f.Close();
                    }
                }
            }
        }
        #endregion


        #region Visibilità pulsanti form TestFree
        private void UpdateLoginOnlyButton(object sender, EventArgs e)
        {
            // The exact, case-sensitive match to TECHNICIAN is the only case that shows the pump
            // options button.
            if (Form1.LOGIN == "TECHNICIAN")
            {
                buttonPumpOptions.Visible = true;
            }
            else
            {
                buttonPumpOptions.Visible = false;
            }

        }

        #endregion




        #region INIT GAUGE

        /// <summary>
        /// inizializzo i gauge alla posizione di avvio
        /// </summary>
        public void InitGauge()
        {
            // Rpm, rail and both regulator knobs start at 2, while the pilot gauge starts at 36.
            this.gaugerpm.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;
            this.gaugerailbar.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;
            this.gaugerpo1.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;
            this.gaugerpo2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;

            this.gaugerpm2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;
            this.gaugerailbar2.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 2;
            this.gaugepilot.CircularGauges[Common.IDX1].Knobs[Common.IDX1].Value = 36;

            // Both the out-of-range and the off text are set, so the RPO A labels show "USE RPO B"
            // in either state.
            this.label_RPO1A.NumericIndicators[Common.IDX1].OutOfRangeString = "USE RPO B";
            this.label_RPO2A.NumericIndicators[Common.IDX1].OutOfRangeString = "USE RPO B";
            this.label_RPO1A.NumericIndicators[Common.IDX1].OffString = "USE RPO B";
            this.label_RPO2A.NumericIndicators[Common.IDX1].OffString = "USE RPO B";

            // Both labels are then given the same starting value.
            this.label_RPO1A.NumericIndicators[Common.IDX1].Value = 37;
            this.label_RPO2A.NumericIndicators[Common.IDX1].Value = 37;
        }
        #endregion

        #region Dispose di tutto
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose and only if it exists, but
            // base.Dispose always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
