using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static RAILMASTER.Tests.Reach;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The pump test window (FormTestPompa): a plan picked from StartupPath\AIRCLEANING\ (the program's sample
    /// AIRCLEANING\SAMPLE\PUMP1.c5, made with FileCipher's stand-in keys), armed, run, judged step by step, and its
    /// rows written to TESTLABORATORIO in the window's own database (its connection string, a token, names the file
    /// through the OleDb stand-in), where F8's reports read them.
    /// </summary>
    public class PumpTestWindowTests
    {
        /// <summary>What the main window's start sets before a test window runs: InitCommands, an empty one-shot queue.</summary>
        static void Start()
        {
            StartSteps("InitCommands");
            Form1.TESTINCORSO = Form1.TESTINCORSO_POMPA = false;
        }

        /// <summary>The sample plan put where the window lists plans (the test host's StartupPath here), picked, loaded
        /// (START) and armed (the second START), as a user does; the steps are then run by the test.</summary>
        static void Armed(Action<FormTestPompa> run)
        {
            Start();
            string plans = Path.Combine(Application.StartupPath, "AIRCLEANING");
            try
            {
                Directory.CreateDirectory(plans + "/SAMPLE");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AIRCLEANING/SAMPLE/PUMP1.c5"), plans + "/SAMPLE/PUMP1.c5", true);
                FormTestPompa w = new FormTestPompa();
                ListBox pumps = Get<ListBox>(w, "PumpListBox");
                Assert.Equal(new object[] { "PUMP1.c5" }, pumps.Items.Cast<object>());
                pumps.SelectedIndex = 0;
                Call(w, "OnStartTestClick", null, EventArgs.Empty);
                Form1.T1_ATTUALE = Form1.MIN_TEMP_TEST;
                Call(w, "ToggleTestPump", null, EventArgs.Empty);
                Assert.Equal(new[] { "PRONTO", "PRONTO", "PRONTO" }, w.stato_test);
                Assert.True(Form1.TESTINCORSO && Form1.TESTINCORSO_POMPA);
                run(w);
            }
            finally
            {
                Form1.TESTINCORSO = Form1.TESTINCORSO_POMPA = false;
                Directory.Delete(plans, true);
                File.Delete(Path.Combine(Application.StartupPath, "POMPE_TESTATE.TXT"));
            }
        }

        [Fact]
        public void SamplePumpPlanRunsAndEachStepIsJudgedAgainstItsLimits()
        {
            Armed(w =>
            {
                // GESTIONE_TESTS_POMPA picks a row's runner by the first 8 characters of the row's plain name against
                // hidden names (91422 for the efficiency rows), so the test picks it as GESTIONE would; Form1's timer
                // counts QUANTOMANCA down, the board reports FLUSSO_PUMP.
                float[] flows = { 20, 25, 25 };
                for (int row = 0; row < 3; row++)
                {
                    w.TESTPOMPA_DAESEGUIRE = row;
                    w.SUBTEST = row + 1;
                    Form1.FLUSSO_PUMP = flows[row];
                    for (int tick = 0; tick < 100 && w.stato_test[row] == "PRONTO"; tick++, Form1.QUANTOMANCA--)
                        Call(w, "RunEfficiencyTest");
                }

                Assert.Equal(Form1.comando.SET_MODALITA_TEC, Form1.buffer_oneshot[0]);
                Assert.Contains(Form1.comando.SET_CORRENTE_RPO + " 1", Form1.buffer_oneshot);
                // The plan's limits: 10 - 20 (a band, its edge inside), >= 30, <= 40; F8's reports list the rows.
                Form1.ReportsForm.refresh();
                var table = (System.Data.DataTable)Get<DataGridView>(Form1.ReportsForm, "dataGridView_pompa").DataSource;
                Assert.Equal(new[]
                {
                    "Efficiency Curve #1 | 10 - 20 | 20 [l/min] | OK | SAMPLE | PUMP1.c5",
                    "Efficiency Curve #2 | >= 30 | 25 [l/min] | FAIL | SAMPLE | PUMP1.c5",
                    "Efficiency Curve #3 | <= 40 | 25 [l/min] | OK | SAMPLE | PUMP1.c5",
                }, table.Rows.Cast<System.Data.DataRow>().Select(r => string.Join(" | ", new[] { "TEST", "SEGNALATO_DA_UUT", "RILEVATO_DA_RAILMASTER", "NOMINALE", "MARCA", "CODICE" }.Select(c => r[c]))));
            });
        }

        [Fact]
        public void RowThatPicksNoRoutineEndsTheRun()
        {
            // As the main window's timer drives it: the first ready row's name picks no routine with the stand-in's
            // tokens, so GESTIONE_TESTS_POMPA stops the test (StopPumpTest: the flags down, the machine stopped).
            Armed(w =>
            {
                Form1.QUANTOMANCA = 5;
                w.GESTIONE_TESTS_POMPA();
                Assert.False(Form1.TESTINCORSO || Form1.TESTINCORSO_POMPA);
                Assert.Equal(0, Form1.QUANTOMANCA);
                Assert.Equal(new[] { "PRONTO", "PRONTO", "PRONTO" }, w.stato_test);
                Assert.Contains(Form1.comando.SET_DISABILITAZIONE_REGOLATORI, Form1.buffer_oneshot);
                Assert.DoesNotContain(Form1.comando.SET_MODALITA_TEC, Form1.buffer_oneshot);
            });
        }

        [Fact]
        public void PlanNotEncryptedWithTheKeyIsRefusedByTheReadersCatch()
        {
            Start();
            FormTestPompa w = new FormTestPompa();
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "Manufacturer;PLAIN\r\nStep_Num;Step4\r\nTest;Efficiency 1\r\n");
            Form1.datipompa.Manufacturer = "before";
            string shown = null;
            Answer("MessageBoxForm", box => { shown = Get<string>(box, "msgbox_text"); box.Close(); });
            try
            {
                Call(w, "LoadPompaFile", file);
            }
            finally
            {
                File.Delete(file);
            }
            Assert.Contains("CryptographicException", shown);
            Assert.Equal("before", Form1.datipompa.Manufacturer);
        }
    }
}
