using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static RAILMASTER.Tests.Reach;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The pump test window (FormTestPompa): a plan picked from StartupPath\AIRCLEANING\ (the program's sample
    /// AIRCLEANING\SAMPLE\PUMP1.c5, made with FileCipher's stand-in keys), armed, run, judged step by step, and its
    /// rows written to TESTLABORATORIO through the OleDb stand-in.
    /// </summary>
    public class PumpTestWindowTests
    {
        /// <summary>What the main window's start sets before a test window runs: InitCommands, an empty one-shot queue.</summary>
        static void Start()
        {
            StartSteps("InitCommands");
            Form1.TESTINCORSO = Form1.TESTINCORSO_POMPA = false;
        }

        static List<string> Rows(FormTestPompa w, string sql)
        {
            Type command = w.conn.GetType().Assembly.GetType("System.Data.OleDb.OleDbCommand");
            var rows = new List<string>();
            w.conn.Open();
            using (var r = (DbDataReader)command.GetMethod("ExecuteReader").Invoke(Activator.CreateInstance(command, sql, w.conn), null))
                while (r.Read()) rows.Add(string.Join(" | ", Enumerable.Range(0, r.FieldCount).Select(r.GetValue)));
            w.conn.Close();
            return rows;
        }

        [Fact]
        public void SamplePumpPlanRunsAndEachStepIsJudgedAgainstItsLimits()
        {
            Start();
            // Application.StartupPath is the test host's folder here: the sample plan is put there for the run.
            string plans = Path.Combine(Application.StartupPath, "AIRCLEANING");
            string db = Path.Combine(Path.GetTempPath(), "pumptest" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(plans + "/SAMPLE");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AIRCLEANING/SAMPLE/PUMP1.c5"), plans + "/SAMPLE/PUMP1.c5", true);
                FormTestPompa w = new FormTestPompa();
                ListBox pumps = Get<ListBox>(w, "PumpListBox");
                Assert.Equal(new object[] { "PUMP1.c5" }, pumps.Items.Cast<object>());
                pumps.SelectedIndex = 0;
                // The window's own connection string is hidden (89682): a database of the test's stands in for it.
                w.conn.ConnectionString = "Data Source=" + db + ".accdb";
                Call(w, "OnStartTestClick", null, EventArgs.Empty);
                Form1.T1_ATTUALE = Form1.MIN_TEMP_TEST;
                Call(w, "ToggleTestPump", null, EventArgs.Empty);
                Assert.Equal(new[] { "PRONTO", "PRONTO", "PRONTO" }, w.stato_test);

                // GESTIONE_TESTS_POMPA picks a row's runner by hidden names (91422 for the efficiency rows), so the test
                // picks it as GESTIONE would; Form1's timer counts QUANTOMANCA down, the board reports FLUSSO_PUMP.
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
                // The plan's limits: 10 - 20 (a band, its edge inside), >= 30, <= 40.
                Assert.Equal(new[]
                {
                    "Efficiency Curve #1 | 10 - 20 | 20 [l/min] | OK | SAMPLE | PUMP1.c5",
                    "Efficiency Curve #2 | >= 30 | 25 [l/min] | FAIL | SAMPLE | PUMP1.c5",
                    "Efficiency Curve #3 | <= 40 | 25 [l/min] | OK | SAMPLE | PUMP1.c5",
                }, Rows(w, "SELECT TEST, SEGNALATO_DA_UUT, RILEVATO_DA_RAILMASTER, NOMINALE, MARCA, CODICE FROM TESTLABORATORIO"));
            }
            finally
            {
                Form1.TESTINCORSO = Form1.TESTINCORSO_POMPA = false;
                Directory.Delete(plans, true);
                File.Delete(Path.Combine(Application.StartupPath, "POMPE_TESTATE.TXT"));
                File.Delete(db + ".sqlite");
            }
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
