using System;
using System.CodeDom.Compiler;
using Support2;
using Connections;
using System.Data;
using System.Runtime.CompilerServices;
using System.Management;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Text;
using Dundas.Charting.WinControl;
using log4net;

namespace RAILMASTER
{
    public partial class Form1 : Form, CommunicationMember
    {
        /// <summary>
        /// Sends at most one coder request per call, following the phase in fase_coder. It sends
        /// nothing while vialibera_coder says the previous exchange is still pending.
        /// </summary>
        private void SendCoderCommand2()
        {
            // With a bad coder licence, no coder traffic is sent at all and the last connection
            // message is shown instead.
            if (Form1.CODER_LICENZA_ERRATA)
            {
                this.StatusLabel.Text = ResourceLookup.GetString(44052) + Form1.Conn_C3I.LastMessage;
                return;
            }
            if (Form1.vialibera_coder)
            {
                if (Form1.fase_coder == ResourceLookup.GetString(44037))
                {
                    // Each sending branch resets the free-line flag before writing, so the next
                    // call waits until the reply handler releases it.
                    Form1.vialibera_coder = NumberTable.dcn(1) != 0;
                    Form1.bytes_attesi = NumberTable.dcn(51);
                    this.CoderPort.Write(Form1.Conn_C3I.Tables.amn, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amn.Length);
                    // ReceivedBytesThreshold makes SerialPort raise DataReceived only once this
                    // many bytes are buffered, so a shorter reply never raises the event.
                    this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
                }
                else if (Form1.fase_coder == ResourceLookup.GetString(44085))
                {
                    Form1.vialibera_coder = NumberTable.dcn(1) != 0;
                    Form1.bytes_attesi = NumberTable.dcn(9);
                    this.CoderPort.Write(Form1.Conn_C3I.Tables.amm, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amm.Length);
                    this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
                }
                else if (Form1.fase_coder == ResourceLookup.GetString(44089))
                {
                    Form1.vialibera_coder = NumberTable.dcn(1) != 0;
                    // This phase moves on to the next one after sending, so the two phases below
                    // are idle calls that send nothing before cyclic polling resumes.
                    Form1.fase_coder = ResourceLookup.GetString(44077);
                    Form1.bytes_attesi = NumberTable.dcn(11);
                    this.CoderPort.Write(Form1.Conn_C3I.Tables.amk, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amk.Length);
                    this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
                }
                else if (Form1.fase_coder == ResourceLookup.GetString(44077))
                {
                    // This phase and the next only step the state forward without writing, and
                    // they leave the receive threshold unchanged.
                    Form1.fase_coder = ResourceLookup.GetString(44119);
                }
                else if (Form1.fase_coder == ResourceLookup.GetString(44119))
                {
                    Form1.fase_coder = "";
                }
                else
                {
                    // The cyclic command index is advanced and then clamped, so it never passes
                    // the clamp value.
                    Form1.COMANDO_CICLICO_CODER += NumberTable.dcn(2);
                    if (Form1.COMANDO_CICLICO_CODER > NumberTable.dcn(2))
                    {
                        Form1.COMANDO_CICLICO_CODER = NumberTable.dcn(2);
                    }
                    // With response time display off, the index is pinned to one value, so only
                    // the first cyclic request below is ever chosen.
                    if (!Form1.visualizza_tempo_risposta)
                    {
                        Form1.COMANDO_CICLICO_CODER = NumberTable.dcn(2);
                    }
                    if (Form1.COMANDO_CICLICO_CODER == NumberTable.dcn(2))
                    {
                        Form1.vialibera_coder = NumberTable.dcn(1) != 0;
                        Form1.fase_coder = "";
                        Form1.bytes_attesi = NumberTable.dcn(10);
                        this.CoderPort.Write(Form1.Conn_C3I.Tables.amy, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amy.Length);
                    }
                    else if (Form1.COMANDO_CICLICO_CODER == NumberTable.dcn(4))
                    {
                        Form1.vialibera_coder = NumberTable.dcn(1) != 0;
                        Form1.bytes_attesi = NumberTable.dcn(10);
                        Form1.fase_coder = "";
                        this.CoderPort.Write(Form1.Conn_C3I.Tables.amr, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amr.Length);
                    }
                    // This runs even when neither cyclic request was written, and then it
                    // reapplies whatever bytes_attesi already held.
                    this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
                }
            }
        }

        /// <summary>
        /// Encodes pwm1 into the amw frame as a quotient byte and a remainder byte, then adds an
        /// XOR checksum before writing the frame.
        /// </summary>
        public void invia_PWM1(int pwm1)
        {
            // The cast to byte keeps only the low eight bits, so a pwm1 whose quotient does not
            // fit in a byte is silently truncated.
            Form1.Conn_C3I.Tables.amw[NumberTable.dcn(6)] = (byte)((int)((float)pwm1 / NumberTable.dnc(107)));
            Form1.Conn_C3I.Tables.amw[NumberTable.dcn(7)] = (byte)(pwm1 % NumberTable.dcn(128));
            Form1.Conn_C3I.Tables.amw[NumberTable.dcn(8)] = (byte)NumberTable.dcn(1);
            // The checksum slot is reset before the loop, so an old checksum that lies in the
            // XORed range does not feed into the new one.
            byte checksum = (byte)NumberTable.dcn(1);
            for (int i = NumberTable.dcn(1); i < NumberTable.dcn(10); i += NumberTable.dcn(2))
            {
                checksum ^= Form1.Conn_C3I.Tables.amw[i];
            }
            Form1.Conn_C3I.Tables.amw[NumberTable.dcn(8)] = checksum;
            this.CoderPort.Write(Form1.Conn_C3I.Tables.amw, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amw.Length);
        }

        /// <summary>
        /// Same encoding as invia_PWM1, but for the amx frame.
        /// </summary>
        public void invia_PWM2(int pwm2)
        {
            Form1.Conn_C3I.Tables.amx[NumberTable.dcn(6)] = (byte)((int)((float)pwm2 / NumberTable.dnc(107)));
            Form1.Conn_C3I.Tables.amx[NumberTable.dcn(7)] = (byte)(pwm2 % NumberTable.dcn(128));
            Form1.Conn_C3I.Tables.amx[NumberTable.dcn(8)] = (byte)NumberTable.dcn(1);
            byte checksum = (byte)NumberTable.dcn(1);
            for (int i = NumberTable.dcn(1); i < NumberTable.dcn(10); i += NumberTable.dcn(2))
            {
                checksum ^= Form1.Conn_C3I.Tables.amx[i];
            }
            Form1.Conn_C3I.Tables.amx[NumberTable.dcn(8)] = checksum;
            this.CoderPort.Write(Form1.Conn_C3I.Tables.amx, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amx.Length);
        }

        /// <summary>
        /// Stops every test state and queues the machine stop sequence. The queue is sent later, so
        /// this method only prepares it.
        /// </summary>
        public static void STOP_MACCHINA()
        {
            Form1.tick5sec = NumberTable.dcn(1);
            Form1.partenza_pid = (NumberTable.dcn(1) != 0);
            Form1.PumpTestForm.comando_c11_inviato = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_CODIFICABOSCH = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_CODIFICADELPHI = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_CODIFICADENSO = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_DRV = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_FREEINJ = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_FREEPUMP = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_POMPA = (NumberTable.dcn(1) != 0);
            Form1.TESTINCORSO_INIETTORE = (NumberTable.dcn(1) != 0);
            Form1.QUANTOMANCA = NumberTable.dcn(1);
            Form1.AGGIORNA_GRAFICO_POMPA = (NumberTable.dcn(1) != 0);
            Form1.AGGIORNA_GRAFICO_INIETTORE = (NumberTable.dcn(1) != 0);
            Form1.PRESSIONE_SETTATA = NumberTable.dcn(1);
            Form1.VELOCITA_SETTATA = NumberTable.dcn(1);
            // Pending one-shot commands are cleared before the stop commands are added, so the
            // stop sequence gets free slots and nothing queued earlier is sent ahead of it.
            for (int i = NumberTable.dcn(1); i < NumberTable.dcn(42); i += NumberTable.dcn(2))
            {
                Form1.buffer_oneshot[i] = "";
            }
            if (!Form1.PumpTestForm.IsDisposed)
            {
                Form1.PumpTestForm.chart1.Visible = (NumberTable.dcn(2) != 0);
                Form1.PumpTestForm.chart1.BringToFront();
                Form1.PumpTestForm.FASE_TEST = NumberTable.dcn(1);
                Form1.PumpTestForm.NOME_TEST_DAESEGUIRE = "";
                Form1.PumpTestForm.progressBar1.Value = NumberTable.dcn(1);
                Form1.PumpTestForm.label_time.Text = ResourceLookup.GetString(44121);
                if (Form1.PumpTestForm.TESTS_DENSO_PROGRAMMATI)
                {
                    Form1.aggiungicomando_oneshot(ResourceLookup.GetString(44100));
                    Form1.aggiungicomando_oneshot(ResourceLookup.GetString(44109));
                }
            }
            Form1.InjectorTestForm.FASE_TEST = NumberTable.dcn(1);
            Form1.InjectorTestForm.progressBar1.Value = NumberTable.dcn(1);
            Form1.InjectorTestForm.chart1.Visible = (NumberTable.dcn(2) != 0);
            Form1.PumpTestForm.button_STARTTESTPOMPA.Text = ResourceLookup.GetString(44150);
            Form1.InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(44150);
            // Slots are filled in order, so the commands go out in the order queued here:
            // regulators off, inverter speed command, motor stop, valves off, kit off.
            Form1.aggiungicomando_oneshot(ResourceLookup.GetString(44156));
            Form1.aggiungicomando_oneshot(ResourceLookup.GetString(44154));
            Form1.aggiungicomando_oneshot(Form1.comando.SET_DISABILITAZIONE_REGOLATORI);
            // The speed text is computed from a table value and appended to the inverter command
            // with the separator string.
            string text2 = Form1.calcola_velocita(NumberTable.dcn(1));
            Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + ResourceLookup.GetString(44128) + text2);
            // The stop commands depend on the configured inverter. One model takes a single stop
            // command, and any other inverter gets both right and left stop commands.
            if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(44130))
            {
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_ABB);
            }
            else
            {
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_RIGHT);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_LEFT);
            }
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);
            Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
            // The pulser board is not driven through the queue, so injection on it is stopped
            // directly here.
            if (FormTaraturaScheda.current_boardSetting.pulser)
            {
                PulserBoard.StopInjection();
            }
        }

        /// <summary>
        /// Puts a command in the first free slot of buffer_oneshot. If every slot in the scanned
        /// range is taken, the command is not queued and no error is raised.
        /// </summary>
        public static void aggiungicomando_oneshot(string comando)
        {
            // The substitution is done before logging, so the log shows the text that will
            // actually be queued.
            comando = comando.Replace(ResourceLookup.GetString(44142), ResourceLookup.GetString(44136));
            string text = ResourceLookup.GetString(44138) + comando;
            Form1.PrintLog(text);
            Form1.METODO_CORRENTE = ResourceLookup.GetString(44188);
            for (int i = NumberTable.dcn(1); i < NumberTable.dcn(39); i += NumberTable.dcn(2))
            {
                if (Form1.buffer_oneshot[i].Length == 0)
                {
                    Form1.buffer_oneshot[i] = comando;
                    break;
                }
            }
        }

        /// <summary>
        /// Sets cooling menu and button state from the current login. Any login not matched below
        /// gets the last set of values.
        /// </summary>
        private void ApplyUserPermissions()
        {
            string login = Form1.LOGIN;
            if (!(login == ResourceLookup.GetString(44220)))
            {
                if (!(login == ResourceLookup.GetString(44196)))
                {
                    this.CoolingMenu.Enabled = (NumberTable.dcn(1) != 0);
                    this.CoolingTestMenu.Enabled = (NumberTable.dcn(1) != 0);
                    Form1.InjectorTestForm.button_cooling_on.Visible = (NumberTable.dcn(1) != 0);
                    Form1.InjectorTestForm.button_cooling_off.Visible = (NumberTable.dcn(1) != 0);
                    return;
                }
                // This login leaves CoolingMenu as it was, so it keeps the state from any earlier
                // login.
                this.CoolingTestMenu.Enabled = (NumberTable.dcn(1) != 0);
                Form1.InjectorTestForm.button_cooling_on.Visible = (NumberTable.dcn(1) != 0);
                Form1.InjectorTestForm.button_cooling_off.Visible = (NumberTable.dcn(1) != 0);
                return;
            }
            else
            {
                this.CoolingMenu.Enabled = (NumberTable.dcn(2) != 0);
                this.CoolingTestMenu.Enabled = (NumberTable.dcn(2) != 0);
                Form1.InjectorTestForm.button_cooling_on.Visible = (NumberTable.dcn(2) != 0);
                Form1.InjectorTestForm.button_cooling_off.Visible = (NumberTable.dcn(2) != 0);
                return;
            }
        }

        /// <summary>
        /// LICENZA_MATRICOLA, SERIAL, LICENZA_ID and ID_INFO must be non-null before this runs,
        /// because ToUpper is called on each one. The comparisons ignore case.
        /// </summary>
        private void CheckLicense()
        {
            // Only the first failing check shows a message. Serial is checked first, then ID, then
            // the last-version error.
            if (Form1.LICENZA_MATRICOLA.ToUpper() != Form1.SERIAL.ToUpper())
            {
                MessageBox.Show(ResourceLookup.GetString(44207));
                Form1.LICENZA_INVALIDA = (NumberTable.dcn(2) != 0);
                this.DisableLicensedControls();
            }
            else if (Form1.LICENZA_ID.ToUpper() != Form1.ID_INFO.ToUpper())
            {
                MessageBox.Show(ResourceLookup.GetString(44230));
                Form1.LICENZA_INVALIDA = (NumberTable.dcn(2) != 0);
                this.DisableLicensedControls();
            }
            else if (Form1.ERRORE_ULTIMA_VERSIONE)
            {
                MessageBox.Show(ResourceLookup.GetString(44273));
                this.DisableLicensedControls();
            }
            if (Form1.LICENZA_INVALIDA)
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44319);
            }
            // The label is assigned again here on every path, so the text set just above for an
            // invalid licence does not remain.
            if (Form1.LICENZA_PAGAMENTO_SCADUTA || Form1.LICENZA_NON_TROVATA)
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44303);
            }
            else if (Form1.LICENZA_SCADUTA)
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44346);
            }
            else if (Form1.ERRORE_DATA_SISTEMA)
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44331);
            }
            else
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44376);
            }
            // Assigned last on purpose, so the last-version text takes precedence over any status
            // chosen above.
            if (Form1.ERRORE_ULTIMA_VERSIONE)
            {
                this.LicenseStatusLabel.Text = ResourceLookup.GetString(44404);
            }
        }

        private void DisableLicensedControls()
        {
            this.IndicatorFive.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorSix.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorSeven.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorEight.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorTen.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorEleven.Enabled = (NumberTable.dcn(1) != 0);
            this.IndicatorTwelve.Enabled = (NumberTable.dcn(1) != 0);
            this.Menu_Login.Enabled = (NumberTable.dcn(1) != 0);
        }

        private void CheckInjectorTest()
        {
        }

        /// <summary>
        /// Handler for the periodic timer. It advances test timers, counts down progress, sends
        /// pending one-shot requests and updates labels and charts.
        /// </summary>
        private void OnTimerTick2(object sender, EventArgs e)
        {
            this.CheckInjectorTest();
            if (Form1.TESTINCORSO)
            {
                TimeSpan timeSpan = TimeSpan.FromSeconds((double)NumberTable.dnd(1));
                Form1.Counters.time_test = Form1.Counters.time_test.Add(timeSpan);
                // Coding time is added only while at least one injector has its coding flag set.
                // Total test time is added on every tick while a test runs.
                bool coding = (byte)NumberTable.dcn(1) != 0;
                for (int i = NumberTable.dcn(1); i < NumberTable.dcn(10); i += NumberTable.dcn(2))
                {
                    if (Form1.InjectorTestForm.CODIFICA_INJ[i])
                    {
                        coding = (byte)NumberTable.dcn(2) != 0;
                    }
                }
                if (coding)
                {
                    Form1.Counters.time_codifiche = Form1.Counters.time_codifiche.Add(timeSpan);
                }
                if (Form1.counter3_secondi > -1)
                {
                    Form1.counter3_secondi += NumberTable.dcn(2);
                }
            }
            if (!Form1.TESTINCORSO)
            {
                bool visible = Form1.InjectorTestForm.label_write.Visible;
                Form1.InjectorTestForm.label_write.Visible = ((visible ? 1 : 0) == NumberTable.dcn(1));
            }
            // tick5sec wraps back to its start value once it passes the limit, so the block below
            // runs once per cycle rather than on every tick.
            Form1.tick5sec += NumberTable.dcn(2);
            if (Form1.tick5sec > NumberTable.dcn(8))
            {
                Form1.tick5sec = NumberTable.dcn(1);
                // When payment is overdue, the system date is in error, or the licence is missing,
                // statistics are saved and the program exits on the next wrap.
                if (Form1.LICENZA_PAGAMENTO_SCADUTA || Form1.ERRORE_DATA_SISTEMA || Form1.LICENZA_NON_TROVATA)
                {
                    this.SaveStatisticsAndExit(null, null);
                }
                if (Form1.partenza_pid)
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CONTROLLO_PRESSIONE_ON);
                    // The pressure control request is consumed here, so the command is queued once
                    // per start request. pid_gia_attivato records that it was sent.
                    Form1.partenza_pid = (NumberTable.dcn(1) != 0);
                    Form1.pid_gia_attivato = (NumberTable.dcn(2) != 0);
                }
            }
            if (Form1.TicketExpired)
            {
                Form1.timer_show_message -= NumberTable.dcn(2);
                if (Form1.timer_show_message == 0)
                {
                    this.BackForm.Close();
                }
            }
            Form1.TimerPhase = NumberTable.dcn(1);
            // The login change flag is cleared after permissions are reapplied, so they are
            // recomputed once per change.
            if (Form1.cambiauser)
            {
                this.ApplyUserPermissions();
                Form1.cambiauser = (NumberTable.dcn(1) != 0);
            }
            // The countdown pauses while a pressure ramp is active and resumes once the ramp state
            // returns to zero.
            if (Form1.QUANTOMANCA > NumberTable.dcn(1) && Form1.TESTINCORSO_POMPA && Form1.currPressureRamp.state == 0)
            {
                Form1.QUANTOMANCA -= NumberTable.dcn(2);
                Form1.PumpTestForm.progressBar1.Value = Form1.PumpTestForm.progressBar1.Maximum - Form1.QUANTOMANCA;
            }
            // If both pump and injector test flags were set, the countdown would drop twice in the
            // same tick.
            if (Form1.QUANTOMANCA > NumberTable.dcn(1) && Form1.TESTINCORSO_INIETTORE && Form1.currPressureRamp.state == 0)
            {
                Form1.QUANTOMANCA -= NumberTable.dcn(2);
                Form1.InjectorTestForm.label_time.Text = Form1.QUANTOMANCA.ToString();
                Form1.InjectorTestForm.progressBar1.Value = Form1.InjectorTestForm.progressBar1.Maximum - Form1.QUANTOMANCA;
                Form1.InjectorTestForm.label_measures.Text = ResourceLookup.GetString(44410);
                Form1.InjectorTestForm.progressBar2.Value = NumberTable.dcn(1);
            }
            if (Form1.TESTCOOLING_INCORSO)
            {
                Form1.InjectorTestForm.label_time.Text = ResourceLookup.GetString(44389);
            }
            if (Form1.TESTINCORSO_INIETTORE && Form1.QUANTOMANCA < NumberTable.dcn(2))
            {
                if (Form1.MISURE_CILINDRO_ATTUALI < NumberTable.dcn(1))
                {
                    Form1.InjectorTestForm.label_measures.Text = ResourceLookup.GetString(44410);
                }
                else
                {
                    Form1.InjectorTestForm.label_measures.Text = (Form1.MISURE_CILINDRO_NECESSARIE - Form1.MISURE_CILINDRO_ATTUALI).ToString();
                }
                // The measurement bar is written only when the count lies within its range, which
                // avoids the ProgressBar range exception.
                if (Form1.MISURE_CILINDRO_ATTUALI >= NumberTable.dcn(1) && Form1.MISURE_CILINDRO_ATTUALI <= Form1.MISURE_CILINDRO_NECESSARIE)
                {
                    Form1.InjectorTestForm.progressBar2.Value = Form1.MISURE_CILINDRO_ATTUALI;
                }
            }
            // Vacuum requests are turned into forced-state flags, except on the three machine
            // types listed. Each request flag is consumed once.
            if (Form1.MACHINE.ToUpper() != ResourceLookup.GetString(44386) && Form1.MACHINE.ToUpper() != ResourceLookup.GetString(44393) && Form1.MACHINE.ToUpper() != ResourceLookup.GetString(44433))
            {
                if (Form1.setta_vacuum_off)
                {
                    Form1.forza_stato_vacuum_off = (NumberTable.dcn(2) != 0);
                    Form1.setta_vacuum_off = (NumberTable.dcn(1) != 0);
                }
                if (Form1.setta_vacuum_on)
                {
                    Form1.forza_stato_vacuum_on = (NumberTable.dcn(2) != 0);
                    Form1.setta_vacuum_on = (NumberTable.dcn(1) != 0);
                }
            }
            this.volteuscito1secondo += NumberTable.dcn(2);
            // Reset consent is sent on a lock alarm only while the line is free. When a pulser
            // board is configured, the piezo board must also be reported ok.
            if (Form1.allarme.LOCK && this.vialibera)
            {
                if (!FormTaraturaScheda.current_boardSetting.pulser)
                {
                    this.SendCommand(Form1.comando.SET_CONSENSO_RIPRISTINO, NumberTable.dcn(1));
                }
                else if (this.Piezoboard_ok)
                {
                    this.SendCommand(Form1.comando.SET_CONSENSO_RIPRISTINO, NumberTable.dcn(1));
                }
            }
            this.RefreshAlarms();
            if (Form1.TESTINCORSO_FREEINJ || Form1.TESTINCORSO_FREEPUMP)
            {
                if (Form1.FreeTestForm.attiva_controllo_pressione)
                {
                    Form1.FreeTestForm.CONTROLLA_PRESSIONE();
                }
            }
            // The modulo splits work across ticks. Injector labels and the pressure ramp update
            // only on phase zero, and DUESECONDI_PASSATI flips on the other marked phase.
            int phase = this.volteuscito1secondo % NumberTable.dcn(4);
            if (phase == 0)
            {
                this.DUESECONDI_PASSATI = (NumberTable.dcn(2) != 0);
                // INIETTORE_DA_TESTARE must index a valid entry of datiiniettore.
                if (this.AnyInjectorInstalled())
                {
                    this.ManufacturerLabel.Text = Form1.datiiniettore[Form1.FreeTestForm.INIETTORE_DA_TESTARE].Manufacturer + ResourceLookup.GetString(44441) + Form1.datiiniettore[Form1.FreeTestForm.INIETTORE_DA_TESTARE].InjectorCode;
                    if (Form1.datiiniettore[Form1.FreeTestForm.INIETTORE_DA_TESTARE].InjectorType.ToUpper() == ResourceLookup.GetString(44443))
                    {
                        this.InjectorTypeLabel.Text = ResourceLookup.GetString(44417);
                    }
                    else
                    {
                        this.InjectorTypeLabel.Text = ResourceLookup.GetString(44478);
                    }
                }
                else
                {
                    this.ManufacturerLabel.Text = ResourceLookup.GetString(44389);
                    this.InjectorTypeLabel.Text = ResourceLookup.GetString(44389);
                }
                RunRampPressure();
            }
            else if (phase == NumberTable.dcn(2))
            {
                this.DUESECONDI_PASSATI = (NumberTable.dcn(1) != 0);
            }
            if (Form1.AGGIORNA_GRAFICO_INIETTORE && Form1.GRAFICO_PRONTO && Form1.TIPO_MISURA != ResourceLookup.GetString(44462))
            {
                Form1.InjectorTestForm.chart1.Series[ResourceLookup.GetString(44502)].ChartArea = ResourceLookup.GetString(44502);
                float val = NumberTable.dnc(31);
                if (Form1.TIPO_MISURA == ResourceLookup.GetString(44510))
                {
                    val = Form1.FLUSSO_BACKFLOW_INJ;
                }
                if (Form1.TIPO_MISURA == ResourceLookup.GetString(44487) && Form1.MISURE_CILINDRO_ATTUALI > NumberTable.dcn(1))
                {
                    val = Form1.FLUSSO_INJ_CILINDRO;
                }
                // The injector chart adds a point only when the value reaches the threshold, so
                // readings below it are never plotted.
                if (val >= NumberTable.dnc(8))
                {
                    // Any exception from resizing the axis is ignored, so the point is still added
                    // with the previous scale.
                    try
                    {
                        if (val < NumberTable.dnc(35))
                        {
                            Form1.InjectorTestForm.chart1.ChartAreas[ResourceLookup.GetString(44502)].AxisY.Maximum = NumberTable.dnd(30);
                        }
                        else
                        {
                            Form1.InjectorTestForm.chart1.ChartAreas[ResourceLookup.GetString(44502)].AxisY.Maximum = (double)(val * NumberTable.dnc(108) + NumberTable.dnc(9));
                        }
                    }
                    catch
                    {
                    }
                    Form1.InjectorTestForm.chart1.Series[ResourceLookup.GetString(44502)].Points.AddY((double)val);
                }
            }
            // Pressure tests plot PRESSIONE_ATTUALE and other named tests plot pump flow. With no
            // test name set, nothing is plotted.
            if (Form1.AGGIORNA_GRAFICO_POMPA)
            {
                if (Form1.PumpTestForm.NOME_TEST_DAESEGUIRE == ResourceLookup.GetString(44495) || Form1.PumpTestForm.NOME_TEST_DAESEGUIRE == ResourceLookup.GetString(44528))
                {
                    Form1.PumpTestForm.chart1.Series[ResourceLookup.GetString(44502)].ChartArea = ResourceLookup.GetString(44502);
                    Form1.PumpTestForm.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = (double)Form1.PRESSIONE_ATTUALE * NumberTable.dnd(50) + NumberTable.dnd(1);
                    Form1.PumpTestForm.chart1.Series[ResourceLookup.GetString(44502)].Points.AddY((double)Form1.PRESSIONE_ATTUALE);
                }
                else if (Form1.PumpTestForm.NOME_TEST_DAESEGUIRE != "")
                {
                    Form1.PumpTestForm.chart1.Series[ResourceLookup.GetString(44502)].ChartArea = ResourceLookup.GetString(44502);
                    Form1.PumpTestForm.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = (double)(Form1.FLUSSO_PUMP * NumberTable.dnc(66) + NumberTable.dnc(9));
                    Form1.PumpTestForm.chart1.Series[ResourceLookup.GetString(44502)].Points.AddY((double)Form1.FLUSSO_PUMP);
                }
            }
            if (Form1.TESTINCORSO_FREEPUMP)
            {
                // offset_axisx counts plotted points. Once it passes the threshold, the X minimum
                // follows it, which keeps a fixed-width window that scrolls with the newest point.
                Form1.FreeTestForm.offset_axisx += NumberTable.dcn(2);
                if (Form1.FreeTestForm.offset_axisx > NumberTable.dcn(15))
                {
                    Form1.FreeTestForm.chart1.ChartAreas[ResourceLookup.GetString(44502)].AxisX.Minimum = (double)(Form1.FreeTestForm.offset_axisx - NumberTable.dcn(14));
                }
                Form1.FreeTestForm.chart1.ChartAreas[ResourceLookup.GetString(44502)].AxisX.Maximum = (double)(Form1.FreeTestForm.offset_axisx + NumberTable.dcn(2));
                Form1.FreeTestForm.chart1.Series[ResourceLookup.GetString(44502)].ChartArea = ResourceLookup.GetString(44502);
                Form1.FreeTestForm.chart1.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = (double)(Form1.FLUSSO_PUMP * NumberTable.dnc(66) + NumberTable.dnc(9));
                Form1.FreeTestForm.chart1.Series[ResourceLookup.GetString(44502)].Points.AddY((double)Form1.FLUSSO_PUMP);
            }
            // Free injector plotting is skipped while free test pressure control is active or for
            // the excluded measurement type.
            if (Form1.TESTINCORSO_FREEINJ && !Form1.FreeTestForm.attiva_controllo_pressione && Form1.TIPO_MISURA != ResourceLookup.GetString(44462))
            {
                Form1.FreeTestForm.offset_axisx += NumberTable.dcn(2);
                if (Form1.FreeTestForm.offset_axisx > NumberTable.dcn(15))
                {
                    Form1.FreeTestForm.chart2.ChartAreas[ResourceLookup.GetString(44502)].AxisX.Minimum = (double)(Form1.FreeTestForm.offset_axisx - NumberTable.dcn(14));
                }
                Form1.FreeTestForm.chart2.ChartAreas[ResourceLookup.GetString(44502)].AxisX.Maximum = (double)(Form1.FreeTestForm.offset_axisx + NumberTable.dcn(2));
                Form1.FreeTestForm.chart2.Series[NumberTable.dcn(1)].ChartArea = ResourceLookup.GetString(44502);
                // Unlike the injector test chart, this chart plots every value, including the
                // default when the measurement type matches neither branch.
                float num2 = NumberTable.dnc(8);
                if (Form1.TIPO_MISURA == ResourceLookup.GetString(44510))
                {
                    num2 = Form1.FLUSSO_BACKFLOW_INJ;
                }
                if (Form1.TIPO_MISURA == ResourceLookup.GetString(44487))
                {
                    num2 = Form1.FLUSSO_INJ_CILINDRO;
                }
                try
                {
                    if (num2 < NumberTable.dnc(35))
                    {
                        Form1.FreeTestForm.chart2.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = NumberTable.dnd(30);
                    }
                    else
                    {
                        Form1.FreeTestForm.chart2.ChartAreas[NumberTable.dcn(1)].AxisY.Maximum = (double)(num2 * NumberTable.dnd(51) + NumberTable.dnd(1));
                    }
                }
                catch
                {
                }
                Form1.FreeTestForm.chart2.Series[NumberTable.dcn(1)].Points.AddY((double)num2);
            }
            if (Form1.STATO_F7)
            {
                this.RefreshDiagnosticLabels();
            }
            // The panel is moved back onto its own form once, when the close request flag is seen.
            if (Form1.chiudi_fnews)
            {
                Form1.chiudi_fnews = (NumberTable.dcn(1) != 0);
                Form1.fnews.panel1.Parent = Form1.fnews;
            }
            if (Form1.chiudi_formlicenza)
            {
                Form1.chiudi_formlicenza = (NumberTable.dcn(1) != 0);
                Form1.formlicense.panel1.Parent = Form1.formlicense;
            }
        }

        /// <summary>
        /// Loads parameters from a file next to the executable. If the file is absent,
        /// RELEASE_PARAMETRI falls back to a fixed resource string.
        /// </summary>
        private void LoadReleaseParameters()
        {
            if (System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + ResourceLookup.GetString(44517)))
            {
                this.LoadParameterFile(System.Windows.Forms.Application.StartupPath + ResourceLookup.GetString(44517));
                return;
            }
            Form1.RELEASE_PARAMETRI = ResourceLookup.GetString(45587);
        }
    }
}
