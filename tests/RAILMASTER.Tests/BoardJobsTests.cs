using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using RAILMASTER;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The main window's board jobs, through Form1's own handlers against the stand-in board. Board answers are parsed
    /// on the link's own threads, so a test mostly waits without pumping (the licence timer only runs while pumping).
    /// </summary>
    [Collection("main window")]
    public class BoardJobsTests
    {
        private const string NoAlarms = "0000000C0000000000", Emergency = "0000000C0000001000";
        private readonly MainWindowFixture main;

        public BoardJobsTests(MainWindowFixture main) { this.main = main; }

        private object Call(string handler, params object[] args) { return Reach.Call(main.Window, handler, args); }

        private T Field<T>(string name) { return Reach.Get<T>(main.Window, name); }

        /// <summary>One AutoRefreshTimer tick, then a wait for the board to answer, as the timer's period leaves it.</summary>
        private void Tick()
        {
            Call("OnTimerTick", null, EventArgs.Empty);
            Thread.Sleep(60);
        }

        private void Key(Keys key) { Call("HandleKeyDown", main.Window, new KeyEventArgs(key)); }

        /// <summary>Waits (without pumping, unless pump) until the condition holds, 2 s at most.</summary>
        private static bool Until(Func<bool> condition, bool pump = false)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 2000)
            {
                if (pump) Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        /// <summary>Waits until the board has logged the command (after the first skip ones).</summary>
        private bool BoardGot(string command, int skip)
        {
            return Until(() => main.BoardCommands().Skip(skip).Contains(command));
        }

        /// <summary>Ticks until the one-shot queue is sent, then up to a tick that refreshes the dashboard.</summary>
        private void TickToDashboard()
        {
            for (int i = 0; i < 60 && Form1.buffer_oneshot.Any(c => c != null && c.Length > 2); i++) Tick();
            do Tick(); while (Form1.ticktick % 5 != 0);
        }

        [Fact]
        public void StatusPollingShowsVersionSerialPressureAndTemperature()
        {
            main.Ui(() =>
            {
                Form1.currPressureRamp.start_pressure = 800;
                Form1.currPressureRamp.state = 1;
                Form1.RunRampPressure();
                Form1.StopRampPressure();
                // The board reports the rail at its set value, and one temperature for the tank, the return and the pump
                // outlet (thermoregulation off since the start): the window reads what the board reports.
                for (int i = 0; i < 60 && !(Form1.PRESSIONE_ATTUALE == 800 && Form1.T1_ATTUALE == Form1.T2_ATTUALE && Form1.T2_ATTUALE == Form1.storagedata.tempuscitapompa); i++) Tick();
                TickToDashboard();
                Assert.Equal("10", Form1.VERSIONE_FIRMWARE);
                Assert.Equal("BENCH0001", Form1.MATRICOLA_SCHEDA);
                Call("ShowLicenseInfo", null, EventArgs.Empty);
                Assert.Equal("10", Form1.formlicense.label_board_fw.Text);
                Assert.Equal("BENCH0001", Form1.formlicense.label_board_serial.Text);
                Call("ShowLicenseInfo", null, EventArgs.Empty);
                Assert.False(Form1.allarme.LAN_MBB2008);
                Assert.Equal(800, Form1.PRESSIONE_ATTUALE);
                Assert.True(Form1.form_tec101.gaugeRAIL.CircularGauges[0].Pointers[0].Value > 0);
                Assert.Equal(800, Form1.form_tec101.gaugeRAIL.CircularGauges[0].Pointers[1].Value);
                Assert.InRange(Form1.T2_ATTUALE, 20, 40);
                Assert.Equal(Form1.T2_ATTUALE, Form1.T1_ATTUALE);
                Assert.Equal(Form1.T2_ATTUALE, Form1.storagedata.tempuscitapompa);
                Assert.Equal(Form1.T1_ATTUALE, Form1.form_tec101.gaugetemp_tank.NumericIndicators[0].Value);
                Assert.Equal(Form1.T1_ATTUALE, Form1.form_tec101.gaugetemp_output.NumericIndicators[0].Value);
                Form1.currPressureRamp.start_pressure = 0;
                Form1.currPressureRamp.state = 1;
                Form1.RunRampPressure();
                Form1.StopRampPressure();
                for (int i = 0; i < 40 && Form1.PRESSIONE_ATTUALE > 0; i++) Tick();
                Assert.Equal(0, Form1.PRESSIONE_ATTUALE);
            });
            Assert.Contains("000405073B800", main.BoardCommands());
        }

        // OnTimerTick counts the ticks without a board reply: past dcn(10) = 7 it raises the LAN alarm; a reply clears it.
        [Fact]
        public void SilentBoardRaisesTheLanAlarmAfterTheCountAndAReplyClearsIt()
        {
            main.Ui(() =>
            {
                Tick();
                Assert.True(Until(() => Form1.scheda_risponde));   // the board answers
                main.BoardInput("mute 1");
                Thread.Sleep(300);
                Tick();   // takes that reply: the count starts from 0
                for (int i = 0; i < 7; i++) Tick();
                Assert.False(Form1.allarme.LAN_MBB2008);
                Tick();
                Assert.True(Form1.allarme.LAN_MBB2008);
                main.BoardInput("mute 0");
                for (int i = 0; i < 20 && Form1.allarme.LAN_MBB2008; i++) Tick();
                Assert.False(Form1.allarme.LAN_MBB2008);
            });
        }

        [Fact]
        public void KeySSwitchesThermoregulationOnAndOff()
        {
            main.Ui(() =>
            {
                int sent = main.BoardCommands().Length;
                bool was = Form1.STATO_F1;
                Key(Keys.S);
                Assert.Equal(!was, Form1.TERMOREGOLAZIONE);
                Assert.True(BoardGot(was ? Form1.comando.TERMOREGOLAZIONE_OFF : Form1.comando.TERMOREGOLAZIONE_ON, sent));
                sent = main.BoardCommands().Length;
                Key(Keys.S);
                Assert.Equal(was, Form1.TERMOREGOLAZIONE);
                Assert.True(BoardGot(was ? Form1.comando.TERMOREGOLAZIONE_ON : Form1.comando.TERMOREGOLAZIONE_OFF, sent));
                Assert.True(BoardGot(was ? Form1.comando.SET_POMPA_ON : Form1.comando.SET_POMPA_OFF, sent));
            });
        }

        [Fact]
        public void KeyTAndTheVacuumDialogForceTheVacuum()
        {
            // Key T (ToggleVacuumForce) and the vacuum dialog's TANK / TOP buttons set the force flag; the next tick
            // applies it (ApplyVacuumState): the two vacuum commands go to the board and F2's indicator switches.
            main.Ui(() =>
            {
                PictureBox f2 = Field<PictureBox>("IndicatorSix");
                bool was = Form1.STATO_F2;
                var state = new System.Collections.Generic.Dictionary<bool, string>();
                foreach (var step in new (Action force, bool on)[] { (() => Key(Keys.T), !was), (() => Key(Keys.T), was),
                    (() => Reach.Call(new FormImpostaVacuum(), "button1_Click", null, EventArgs.Empty), true),
                    (() => Reach.Call(new FormImpostaVacuum(), "button2_Click", null, EventArgs.Empty), false) })
                {
                    int sent = main.BoardCommands().Length;
                    var image = f2.BackgroundImage;
                    step.force();
                    Tick();
                    Assert.True(BoardGot(step.on ? Form1.comando.SET_VACUUM_ON1 : Form1.comando.SET_VACUUM_OFF1, sent));
                    Assert.True(BoardGot(step.on ? Form1.comando.SET_VACUUM_ON2 : Form1.comando.SET_VACUUM_OFF2, sent));
                    Assert.NotSame(image, f2.BackgroundImage);
                    Assert.False(Form1.forza_stato_vacuum_on || Form1.forza_stato_vacuum_off);   // applied once
                    if (!state.ContainsKey(step.on)) state[step.on] = Form1.STATO_VACUUM;
                    Assert.Equal(state[step.on], Form1.STATO_VACUUM);
                }
                Assert.NotEqual(state[true], state[false]);
            });
        }

        [Fact]
        public void EmergencyFromTheBoardStopsTheMachineUntilItClears()
        {
            main.Ui(() =>
            {
                int sent = main.BoardCommands().Length;
                main.BoardInput("alarms " + Emergency);
                try
                {
                    Assert.True(Until(() => Form1.allarme.EMERGENZA));
                    Call("RefreshAlarms");
                    Assert.True(Form1.programma_bloccato_per_allarme);
                    Assert.False(Field<PictureBox>("IndicatorFive").Enabled);
                    Assert.True(BoardGot(Form1.comando.TERMOREGOLAZIONE_OFF, sent));
                    // Both vacuum lines go off, and none is switched back on.
                    Assert.True(BoardGot(Form1.comando.SET_VACUUM_OFF2, sent));
                    Assert.DoesNotContain(Form1.comando.SET_VACUUM_ON1, main.BoardCommands().Skip(sent));
                    Assert.Contains(Form1.comando.SET_EV1_OFF, Form1.buffer_oneshot);
                    TickToDashboard();
                    Assert.True(BoardGot(Form1.comando.SET_EV1_OFF, sent));
                }
                finally
                {
                    main.BoardInput("alarms " + NoAlarms);
                }
                Assert.True(Until(() => !Form1.allarme.EMERGENZA));
                Call("RefreshAlarms");
                Assert.False(Form1.programma_bloccato_per_allarme);
                Assert.True(Field<PictureBox>("IndicatorFive").Enabled);
            });
        }

        [Fact]
        public void CommunicationsWindowListsCommandsAndAnswers()
        {
            main.Ui(() =>
            {
                var menu = Field<ToolStripMenuItem>("reportSubMenuItem");
                menu.PerformClick();
                Assert.Same(Field<Panel>("panel_main"), Form1.fboard.panel1.Parent);
                var log = Reach.Get<CheckBox>(Form1.fboard, "checkBox_logga");
                // the answers reach listBox1 through Invoke once the window is on screen, each selected as it is listed
                var listed = new System.Collections.Generic.List<string>();
                EventHandler record = (s, e) => listed.Add((string)Form1.fboard.listBox1.SelectedItem);
                Form1.fboard.listBox1.SelectedIndexChanged += record;
                log.Checked = true;
                try
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.READ_MATRICOLA);
                    Tick();
                    Assert.EndsWith(Form1.comando.READ_MATRICOLA, (string)Form1.fboard.listBox3.Items[Form1.fboard.listBox3.Items.Count - 1]);
                    Assert.True(Until(() => listed.Any(m => m.Contains("MMM BENCH0001")), pump: true));
                }
                finally
                {
                    log.Checked = false;
                    Form1.fboard.listBox1.SelectedIndexChanged -= record;
                    menu.PerformClick();
                }
                Assert.Same(Form1.fboard, Form1.fboard.panel1.Parent);
            });
        }

        [Fact]
        public void FansAndTemperaturesGoThroughTheSensorBoard()
        {
            main.Ui(() =>
            {
                Form1.FAN1 = Form1.FAN3 = true;
                Form1.FAN2 = Form1.FAN4 = false;
                Call("SendFanOutputs");
                // the outputs come back in the sensor board's reply (serverThread), which then sets the fan flags; once
                // the window has a handle, that loop waits for the window to light its fans (pumped here)
                Form1.FAN1 = Form1.FAN3 = false;
                Assert.True(Until(() => Form1.FAN1 && Form1.FAN3, true));
                Assert.False(Form1.FAN2 || Form1.FAN4);
                Assert.True(Form1.scheda_sensori.temp1 >= 20);
                Form1.FAN1 = Form1.FAN3 = false;
                Call("SendFanOutputs");
                Form1.scheda_sensori.temp1 = 0;
                Call("SendSensorCommand");
                Assert.True(Until(() => Form1.scheda_sensori.temp1 > 0 && !Form1.FAN1, true));
            });
            Assert.Contains(main.BoardLines("sensor: "), l => l.StartsWith("1205"));
        }
    }
}
