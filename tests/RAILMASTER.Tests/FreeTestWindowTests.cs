using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Connections;
using Dundas.Gauges.WinControl;
using Xunit;
using static RAILMASTER.Tests.Reach;

namespace RAILMASTER.Tests
{
    /// <summary>Test classes that start the stand-in board (it binds fixed ports) run one after another.</summary>
    [CollectionDefinition("board")]
    public class BoardCollection { }

    /// <summary>
    /// The free test window (FormTestFree) as the main window hosts it: its buttons, gauges and dialogs, its commands
    /// queued in Form1.buffer_oneshot and handed, one a tick as Form1.OnTimerTick does, to the stand-in board.
    /// </summary>
    [Collection("board")]
    public class FreeTestWindowTests
    {
        static readonly BindingFlags Inner = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>What the main window's start sets before a test window runs (InitCommands, config.conf's values),
        /// then the window itself.</summary>
        static FormTestFree Window()
        {
            StartSteps("InitCommands");
            Form1.MACHINE = "UNIVERSAL";
            Form1.INVERTER_UTILIZZATO = "ABB";
            Form1.KRDS = 1; Form1.ZRDS = 0; Form1.KSPEED = 1;
            Form1.CultureNumberFormat.NumberDecimalSeparator = ".";
            Form1.TESTINCORSO = Form1.TESTINCORSO_FREEPUMP = Form1.TESTINCORSO_FREEINJ = false;
            Form1.POMPA_SELEZIONATA = true;
            Form1.datipompa.PumpDirection = "D";
            return new FormTestFree();
        }

        static void Press(Form dialog, string button, string text = null)
        {
            if (text != null) dialog.Controls.Find("textBox1", true)[0].Text = text;
            ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
        }

        static void Raise(Control window, string name, string evt = "OnClick")
        {
            typeof(Control).GetMethod(evt, Inner).Invoke(Get<Control>(window, name), new object[] { EventArgs.Empty });
        }

        static double Knob(GaugeContainer g) { return g.CircularGauges[0].Knobs[0].Value; }

        static string[] Queued() { return Form1.buffer_oneshot.Where(s => !string.IsNullOrEmpty(s)).ToArray(); }

        sealed class Member : CommunicationMember
        {
            public readonly BlockingCollection<ConnectionStatus> Answers = new BlockingCollection<ConnectionStatus>();
            public void AnswerReady(ConnectionStatus st, byte Num, string s) { Answers.Add(st); }
        }

        [Fact]
        public void FreePumpRunSendsItsCommandsToTheBoard()
        {
            FormTestFree w = Window();
            Answer(f => f is FormImpostaVacuum, d => Press(d, "button2"));
            Raise(w, "StartTestButton");

            Form1.COMANDI c = Form1.comando;
            string[] sent = Queued();
            Assert.True(Form1.TESTINCORSO_FREEPUMP);
            Assert.Equal(new[] { c.SET_MODALITA_TEC, c.KOBOLD_MISURA_POMPA, c.SET_EVF_ON, c.SET_ROTAZIONE_DESTRA_ABB,
                c.SET_CONTROLLO_PRESSIONE_OFF, c.SET_TENSIONE_INVERTER + ",2", c.SET_START_MOTORE_ABB, c.SET_IMPOSTA_PRESSIONE + ",2" }, sent);

            const int port = 47321;
            Assert.True(BoardFixture.Start("bash", "stubs/Board/netns.sh up").WaitForExit(10000));
            Process board = BoardFixture.Start("bash", "stubs/Board/netns.sh run " + port);
            var link = new Ethernet_Communication(BoardFixture.Board, port);
            var member = new Member();
            try
            {
                BoardFixture.WaitLine(board, "listening");
                link.Connect();
                // Form1.OnTimerTick: the first queued command a tick, Form1.SendCommand: its slot cleared, then sent
                for (int i = 0; i < Form1.buffer_oneshot.Length; i++)
                {
                    string b = Form1.buffer_oneshot[i];
                    if (b == null || b.Length <= 4) continue;
                    Form1.buffer_oneshot[i] = "";
                    link.SetOnRequestCommand(b, member);
                    ConnectionStatus answer;
                    Assert.True(member.Answers.TryTake(out answer, 3000), "no answer to " + b);
                    Assert.Equal(ConnectionStatus.CONNECTION_OK, answer);
                }
                Task<string[]> got = Task.Run(() => Enumerable.Range(0, sent.Length).Select(n => board.StandardOutput.ReadLine()).ToArray());
                Assert.True(got.Wait(3000));
                Assert.Equal(sent.Select(s => "command: " + s), got.Result);
            }
            finally
            {
                link.Disconnect();
                board.Kill();
            }

            Raise(w, "StopTestButton");
            Assert.False(Form1.TESTINCORSO || Form1.TESTINCORSO_FREEPUMP);
            Assert.Contains(c.SET_STOP_MOTORE_ABB, Queued());
        }

        [Fact]
        public void FreeInjectorRunDrivesTheChosenSlot()
        {
            FormTestFree w = Window();
            w.radio_inj1.Checked = true;
            Answer(f => f is FormImpostaVacuum, d => Press(d, "button2"));
            Raise(w, "buttonRpm2Minus");

            Form1.COMANDI c = Form1.comando;
            string[] sent = Queued();
            Assert.True(Form1.TESTINCORSO_FREEINJ);
            Assert.Equal("INIETTORE DA TESTARE 1", Form1.comando_da_inviare);
            Assert.Equal(c.SET_MODALITA_TEC, sent[0]);
            int ev = Array.IndexOf(sent, c.SET_EV1_ON);
            Assert.Equal(new[] { c.SET_EV2_OFF, c.SET_EV3_OFF, c.SET_EV4_OFF, c.SET_EV5_OFF, c.SET_EV6_OFF }, sent.Skip(ev + 1).Take(5));
            Assert.Equal(c.KOBOLD_MISURA_INIETTORE, sent[ev - 1]);
            Assert.Contains(c.SET_INJECTION_RATE + ";1;24", sent);        // slot 1, the designer's default rate
            Assert.Contains(c.SET_POSIZIONE_E_TIPO_INJ + ";1;4", sent);   // SetInjectorConfig: slot 1 is INJCNF 4

            Raise(w, "InjectorTestButton");
            Assert.False(Form1.TESTINCORSO_FREEINJ);
            Assert.True(Get<Control>(w, "ControlGroupBox").Enabled);
        }

        [Fact]
        public void LiveSetpointsFromTheDialogsReachGaugesAndBoard()
        {
            FormTestFree w = Window();
            Form1.TESTINCORSO_FREEPUMP = true;
            Answer(f => f is FormInput, d => Press(d, "buttonKO", "600"));
            Raise(w, "button_set_rpm");
            Assert.Equal(600, Knob(w.gaugerpm));
            Assert.Equal(new[] { Form1.comando.SET_CONTROLLO_PRESSIONE_OFF, Form1.comando.SET_TENSIONE_INVERTER + ",600" }, Queued());

            for (int i = 0; i < Form1.buffer_oneshot.Length; i++) Form1.buffer_oneshot[i] = "";
            Form1.datipompa.RegulatorType = Common.RPO_A;
            Form1.datipompa.MinimumRegulatorCurrent = 200;
            Form1.datipompa.MaximumRegulatorCurrent = 1200;
            Answer(f => f is FormSetA, d => Press(d, "button1", "700"));
            Raise(w, "SecondaryButton2");
            Assert.Equal(50, Knob(w.gaugerpo1));                          // 700 mA is half of 200..1200
            Assert.Equal(50, w.label_rpo1.NumericIndicators[0].Value);
            Assert.Equal("700", w.rpo1_set);
            Assert.Equal(new[] { Form1.comando.SET_CONTROLLO_PRESSIONE_ON }, Queued());
            Form1.TESTINCORSO_FREEPUMP = false;
        }

        [Fact]
        public void RailPressureSetpointIsHeldToThePumpsLimit()
        {
            FormTestFree w = Window();
            Form1.datipompa.MaxRequiredPressure = 1500;
            w.SetLimitsDevice();
            Assert.Equal(1500, w.gaugerailbar.CircularGauges[0].Scales[0].Maximum);

            Answer(f => f is FormInput, d =>
            {
                Answer(m => m.GetType().Name == "MessageBoxForm", m => m.Close());   // "INPUT ERRORE"
                Press(d, "buttonKO", "1501");
            });
            Raise(w, "label_bar");
            Assert.Equal(2, Knob(w.gaugerailbar));                         // InitGauge's start value, unchanged

            Answer(f => f is FormInput, d => Press(d, "buttonKO", "1500"));
            Raise(w, "label_bar");
            Assert.Equal(1500, Knob(w.gaugerailbar));
        }

        [Fact]
        public void SnapshotSaveWritesTheLiveSetpoints()
        {
            FormTestFree w = Window();
            w.gaugerpm.CircularGauges[0].Knobs[0].Value = 600;
            w.gaugerailbar.CircularGauges[0].Knobs[0].Value = 900;
            w.gaugerpo1.CircularGauges[0].Knobs[0].Value = 30;
            w.gaugerpo2.CircularGauges[0].Knobs[0].Value = 40;
            Raise(w, "tabPage3", "OnEnter");
            Get<TextBox>(w, "textBoxFileFilter").Text = "bench";
            // StartupPath + folder + name + suffix, all three hidden strings (the stand-in's tokens)
            string file = Application.StartupPath + "00053345" + "bench" + "00053354";
            try
            {
                Raise(w, "buttonFileFilterApply");
                Assert.Equal(new[] { "00053399", "00053403" + 600, "00053378" + 900, "00053385" + 30, "00053425" + 40 }, File.ReadAllLines(file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SnapshotLoadStopsAtABadLineAndKeepsWhatItRead()
        {
            FormTestFree w = Window();
            // LoadSettingsFile's own format: key (hidden string), separator (char)GetInt(79), value
            string file = Application.StartupPath + "00053547" + "bench";
            File.WriteAllLines(file, new[] { "00053593O600", "00053573Ofast", "00053569O30" });
            try
            {
                ListBox list = Get<ListBox>(w, "listBoxFiles");
                list.Items.Add("bench");
                list.SelectedIndex = 0;
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Equal(600, w.gauge_load_rpm.NumericIndicators[0].Value);
            Assert.Equal(0, w.gauge_load_bar.NumericIndicators[0].Value);
            Assert.Equal(0, w.gauge_load_rpo1.NumericIndicators[0].Value);

            Answer(f => f.GetType().Name == "MessageBoxForm", m => m.Close());
            Raise(w, "buttonLoadSettings");
            Assert.Equal(600, Knob(w.gaugerpm));
        }

        [Fact]
        public void FansBuretteAndHighVoltageWithoutThePulserPort()
        {
            FormTestFree w = Window();
            Form1.FAN1 = false;
            Raise(w, "pictureBoxRpo1Icon3");
            Assert.True(Form1.FAN1);
            Assert.Equal("FAN", Form1.comando_da_inviare);                 // the injector window's fan request

            Raise(w, "buttonRpo2Minus");
            Assert.True(Form1.formtestburetta.Visible);
            Assert.Equal(Form1.periodo_campionamento_burette, Form1.formtestburetta.gauge_counter.NumericIndicators[0].Value);
            Assert.Equal(5, Queued().Length);
            Form1.formtestburetta.Close();

            // the pulser is a serial device this machine lacks: the start's ConnectBoard fails, the window's HV job logs
            Assert.False(PulserBoard.ConnectBoard("/dev/ttyRM-absent", PulserBoard.CurrentPulser_StatusChanged, null));
            FormTaraturaScheda.current_boardSetting.pulser = true;
            FormTaraturaScheda.current_boardSetting.piezo_channel = 1;
            w.radio_inj1.Checked = true;
            bool asked = false;
            try
            {
                Answer(f => f is FormInput, d => { asked = true; Press(d, "buttonKO", "200"); });
                Raise(w, "buttonPumpOptions");                            // PulserBoard.SetHighVoltage logs, throws nothing
            }
            finally
            {
                FormTaraturaScheda.current_boardSetting.pulser = false;
            }
            Assert.True(asked);
        }
    }
}
