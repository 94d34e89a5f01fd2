using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RAILMASTER;
using Support2;
using Xunit;
using static RAILMASTER.Tests.Reach;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The main window's service jobs (login, operator, settings pages, counters, news, adjust, licence page, TEC-101
    /// panel, tooling dialogs, F7/F8, ticket overlay, simulator, language, identity record), each through Form1's own
    /// handlers on its UI thread. Windows open without pumping; modal dialogs are answered from inside their loop.
    /// </summary>
    [Collection("main window")]
    public class MainWindowJobsTests
    {
        private readonly MainWindowFixture main;

        public MainWindowJobsTests(MainWindowFixture main) { this.main = main; }

        private static Timer Login(string password)
        {
            return Answer("FormLogin", f => { Get<TextBox>(f, "textBox_login").Text = password; Call(f, "button1_Click", null, EventArgs.Empty); });
        }

        [Fact]
        public void LoginDialogsSetTheUserLevel()
        {
            main.Ui(() =>
            {
                string before = Form1.LOGIN;
                Login("ADMIN");
                Call(main.Window, "ShowLoginDialogPrimary", null, EventArgs.Empty);
                Assert.Equal("ADMIN", Form1.LOGIN);
                Login("SUPER");
                Call(main.Window, "ShowLoginDialogSecondary", null, EventArgs.Empty);
                Assert.Equal("SUPERUSER", Form1.LOGIN);
                // The passwords are the settings' values as typed: another password, or the right one in other case, is refused.
                foreach (var (wrong, dialog) in new[] { ("ADMIN", "ShowLoginDialogSecondary"), ("admin", "ShowLoginDialogPrimary") })
                {
                    Login(wrong);
                    Timer box = Answer("MessageBoxForm", f => f.Close());
                    Call(main.Window, dialog, null, EventArgs.Empty);
                    box.Dispose();
                    Assert.Equal("USER", Form1.LOGIN);
                }
                Form1.LOGIN = "ADMIN";
                Call(main.Window, "UserLoginClick", null, EventArgs.Empty);
                Assert.Equal("USER", Form1.LOGIN);
                Assert.True(Form1.cambiauser);
                // A user login takes the cooling menus away.
                Call(main.Window, "ApplyUserPermissions");
                Assert.False(Get<ToolStripMenuItem>(main.Window, "CoolingMenu").Enabled);
                Form1.LOGIN = before;
            });
        }

        [Fact]
        public void OperatorNameIsTakenFromTheDialog()
        {
            main.Ui(() =>
            {
                Answer("FormInput", f => { ((FormInput)f).textBox1.Text = "Rossi"; Call(f, "buttonKO_Click", null, EventArgs.Empty); });
                Call(main.Window, "AskOperatorName", null, EventArgs.Empty);
                Assert.Equal("Rossi", Form1.operatorName);
            });
        }

        [Fact]
        public void MachineSettingsAreAppliedAndWrittenToTheSettingsFile()
        {
            main.Ui(() =>
            {
                string file = Application.StartupPath + "/settings";
                File.Delete(file);
                Call(main.Window, "FillCalibrationForm", null, EventArgs.Empty);
                Assert.Same(main.Window.panel_main, Form1.ft.panel3.Parent);
                Assert.Equal(Form1.IP_Address, Form1.ft.textBox_ip.Text);
                // Zeroing the pressure offset at the current input counts (which the board's replies set).
                main.Silent(() =>
                {
                    Form1.KP_IP = 0.5f;
                    Form1.COUNTS_P1 = "200";
                    Call(Form1.ft, "button2_Click", null, EventArgs.Empty);
                    Assert.Equal(-100f, Form1.IP_IP);
                });
                Form1.ft.textBox_krds.Text = "2,5";
                Form1.ft.radio_tec101.Checked = true;
                // Checking one language box clears the one checked before and stays checked.
                string lingua = Form1.LINGUA;
                Form1.ft.checkBox_eng.Checked = true;
                Form1.ft.checkBox_ita.Checked = true;
                Assert.True(Form1.ft.checkBox_ita.Checked);
                Assert.False(Form1.ft.checkBox_eng.Checked);
                Timer box = Answer("MessageBoxForm", f => f.Close());
                float[] filter = Form1.buffercilindro;
                Call(Form1.ft, "button1_Click", null, EventArgs.Empty);
                box.Dispose();
                // The save resizes the cylinder filter to INJ_FILTERMAX + 1, shorter than UpdateCylinderFlux reads.
                Form1.buffercilindro = filter;
                Form1.svuota_filtri = false;
                string[] lines = File.ReadAllLines(file);
                Form1.MACHINE = "UNIVERSAL";
                Form1.KRDS = 1; Form1.KP_IP = 1; Form1.IP_IP = 0;
                Form1.LINGUA = lingua;
                Assert.Same(Form1.ft, Form1.ft.panel3.Parent);
                Assert.Contains("MACHINE: TEC-101", lines);
                Assert.Contains("KRDS: " + 2.5f, lines);
                Assert.Contains("ZP_IP: " + -100f, lines);
                Assert.Contains("IP_ADDRESS: " + Form1.IP_Address, lines);
                Assert.Contains("LINGUA: ITA", lines);
            });
        }

        [Fact]
        public void BoardSettingsAreSavedAndLoadedBack()
        {
            main.Ui(() =>
            {
                string file = AppDomain.CurrentDomain.BaseDirectory + "\\" + "impostazioni_boards.config";
                BoardSetting before = FormTaraturaScheda.current_boardSetting;
                string login = Form1.LOGIN;
                Call(main.Window, "OnBoardSettingClick", null, EventArgs.Empty);
                FormTaraturaScheda page = Form1.fBoardSetting;
                Assert.Same(main.Window.panel_main, page.panel3.Parent);
                Get<TextBox>(page, "textBoxIP").Text = "10.1.2.3";
                Get<TextBox>(page, "textBoxPort").Text = "300";
                int n = 100;
                foreach (string row in new[] { "1400", "1600", "1800", "Offset" })
                    foreach (string board in new[] { "2_8", "3_9", "4_10", "5_11" })
                        Get<TextBox>(page, "textBox_" + row + "_" + board).Text = (n++).ToString();
                Form1.LOGIN = "Ing. Ferraro";
                Timer box = Answer("MessageBoxForm", f => f.Close());
                Call(page, "button_write_Click", null, EventArgs.Empty);
                box.Dispose();
                Form1.LOGIN = login;
                FormTaraturaScheda reopened = new FormTaraturaScheda();
                File.Delete(file);
                FormTaraturaScheda.current_boardSetting = before;
                Assert.Equal("10.1.2.3", Get<TextBox>(reopened, "textBoxIP").Text);
                Assert.Equal("300", Get<TextBox>(reopened, "textBoxPort").Text);
                Assert.Equal("105", Get<TextBox>(reopened, "textBox_1600_3_9").Text);
                Assert.Equal("115", Get<TextBox>(reopened, "textBox_Offset_5_11").Text);
                reopened.Dispose();
                Call(page, "buttonExit_Click", null, EventArgs.Empty);
                Assert.Same(page, page.panel3.Parent);
            });
        }

        [Fact]
        public void BoardSettingsAreNotSavedForAnotherLoginOrAPortPast512()
        {
            main.Ui(() =>
            {
                string file = AppDomain.CurrentDomain.BaseDirectory + "\\" + "impostazioni_boards.config";
                string login = Form1.LOGIN;
                BoardSetting before = FormTaraturaScheda.current_boardSetting;
                FormTaraturaScheda page = new FormTaraturaScheda();
                // With no settings file the boards' times start at the program's defaults.
                Assert.Equal(Form1.TRIGGER_1600.ToString(), Get<TextBox>(page, "textBox_1600_3_9").Text);
                Get<TextBox>(page, "textBoxIP").Text = "10.1.2.3";
                foreach (string row in new[] { "1400", "1600", "1800", "Offset" })
                    foreach (string board in new[] { "2_8", "3_9", "4_10", "5_11" })
                        Get<TextBox>(page, "textBox_" + row + "_" + board).Text = "1";
                Timer box = Answer("MessageBoxForm", f => f.Close());
                Call(page, "button_write_Click", null, EventArgs.Empty);
                box.Dispose();
                Assert.False(File.Exists(file));
                Form1.LOGIN = "Ing. Ferraro";
                Get<TextBox>(page, "textBoxPort").Text = "513";
                box = Answer("MessageBoxForm", f => f.Close());
                Call(page, "button_write_Click", null, EventArgs.Empty);
                box.Dispose();
                Form1.LOGIN = login;
                page.Dispose();
                FormTaraturaScheda.current_boardSetting = before;
                Assert.False(File.Exists(file));
            });
        }

        [Fact]
        public void RawCountsWindowShowsTheBoardCounts()
        {
            main.Ui(() =>
            {
                string login = Form1.LOGIN;
                Form1.LOGIN = "HIDE TEST";
                Call(main.Window, "OnRawDataClick", null, EventArgs.Empty);
                Form1.LOGIN = login;
                Assert.True(Form1.frawdata.Visible);
                main.Silent(() =>
                {
                    Form1.COUNTS_RDS = "1234";
                    Call(main.Window, "UpdateDashboard");
                    Assert.Equal("1234", Form1.frawdata.label_counts_rds.Text);
                    // The rail reading shows without its last digit whatever the PC's decimal separator.
                    System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                    System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
                    Form1.PRESSIONE_ATTUALE = 1234;
                    Call(main.Window, "UpdateDashboard");
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                    Form1.PRESSIONE_ATTUALE = 0;
                    Assert.Equal(123.0, Form1.form_tec101.gaugeRAIL.NumericIndicators[0].Value);
                });
                Form1.frawdata.Hide();
            });
        }

        [Fact]
        public void UsageCountersShowWhatTheStatisticsFileHolds()
        {
            main.Ui(() =>
            {
                // The reader's own format: TAG, the delimiter (char)Get(59), the value. The writer's file name and tags are hidden.
                string file = Application.StartupPath + ResourceLookup.GetString(40232);
                char d = (char)NumberTable.Get(59);
                File.WriteAllLines(file, new[] { "TESTS" + d + "7", "TimeTest" + d + "01:02:03", "TESTPUMPS" + d + "3" });
                var before = Form1.Counters;
                Call(main.Window, "LoadStatistics");
                File.Delete(file);
                Call(main.Window, "SwitchCtPanelParent", null, EventArgs.Empty);
                Form1.Counters = before;
                Assert.Same(main.Window.panel_main, Form1.formct.panel1.Parent);
                Assert.Equal("7", Form1.formct.label_NT.Text);
                Assert.Equal("01:02:03", Form1.formct.label_TT.Text);
                Assert.Equal("3", Form1.formct.label_total_pumptest.Text);
                Call(main.Window, "SwitchCtPanelParent", null, EventArgs.Empty);
                Assert.Same(Form1.formct, Form1.formct.panel1.Parent);
            });
        }

        [Fact]
        public void NewsPanelListsTheNewsOfTheLanguage()
        {
            main.Ui(() =>
            {
                string lingua = Form1.LINGUA;
                Call(main.Window, "ShowNewsPanel", null, EventArgs.Empty);
                Assert.Same(main.Window.panel_main, Form1.fnews.panel1.Parent);
                ListBox list = Get<ListBox>(Form1.fnews, "listBox_news");
                Form1.fnews.refresh();
                Assert.Equal(Form1.fnews.linea_eng[9], list.Items[0]);
                Assert.Equal(10, list.Items.Count);
                Form1.LINGUA = ResourceLookup.GetString(14429);
                Form1.fnews.refresh();
                Form1.LINGUA = lingua;
                Assert.Equal(Form1.fnews.linea_ita[9], list.Items[0]);
                Call(main.Window, "SwitchNewsPanelParent", null, EventArgs.Empty);
                Assert.Same(Form1.fnews, Form1.fnews.panel1.Parent);
            });
        }

        [Fact]
        public void AdjustValuesAreSavedToTheAdjustFileAndLoadedBack()
        {
            main.Ui(() =>
            {
                Call(main.Window, "ShowAdjustPanel", null, EventArgs.Empty);
                Assert.Same(main.Window.panel_main, Form1.formadjust.panel1.Parent);
                // Every channel box and the Setup button lie inside the panel, none over another (Mono's boxes are a
                // few pixels taller than designed, so neighbours may touch).
                Control[] inputs = new[] { "Adjust_ch1", "Adjust_ch2", "Adjust_ch3", "Adjust_ch4", "Adjust_ch5", "Adjust_ch6", "Adjust_setup" }.Select(n => Get<Control>(Form1.formadjust, n)).ToArray();
                foreach (Control c in inputs)
                {
                    Assert.True(Form1.formadjust.panel1.ClientRectangle.Contains(c.Bounds), c.Name);
                    Assert.DoesNotContain(inputs, o => o != c && System.Drawing.Rectangle.Intersect(o.Bounds, c.Bounds).Height > c.Height / 2);
                }
                Get<NumericUpDown>(Form1.formadjust, "Adjust_ch3").Value = 4.5m;
                Timer box = Answer("MessageBoxForm", f => f.Close());
                Call(Form1.formadjust, "Adjust_setup_Click", null, EventArgs.Empty);
                box.Dispose();
                FormAdjust reopened = new FormAdjust();
                File.Delete(AppDomain.CurrentDomain.BaseDirectory + "\\Adjust");
                Assert.Equal(4.5m, Get<NumericUpDown>(reopened, "Adjust_ch3").Value);
                reopened.Dispose();
                Call(main.Window, "ShowAdjustPanel", null, EventArgs.Empty);
                Assert.Same(Form1.formadjust, Form1.formadjust.panel1.Parent);
            });
        }

        [Fact]
        public void LicenceInformationPageShowsTheLicenceState()
        {
            main.Ui(() =>
            {
                Call(main.Window, "ShowLicenseInfo", null, EventArgs.Empty);
                Assert.Same(main.Window.panel_main, Form1.formlicense.panel1.Parent);
                Assert.Equal(Form1.VERSIONE_SOFTWARE, Form1.formlicense.label_version.Text);
                Assert.Equal("NEGATO", Form1.formlicense.label_hpp.Text);
                Call(main.Window, "ShowLicenseInfo", null, EventArgs.Empty);
                Assert.Same(Form1.formlicense, Form1.formlicense.panel1.Parent);
            });
        }

        [Fact]
        public void Tec101PanelTakesTheLeftSideAndTheSimulatorKeysDriveTheValues()
        {
            main.Ui(() =>
            {
                Form1.MACHINE = "TEC-101";
                Call(main.Window, "OnToolsButtonClick");
                Form1.MACHINE = "UNIVERSAL";
                Assert.Same(Get<Panel>(main.Window, "panelLeftContainer"), Form1.form_tec101.panel_strumenti.Parent);
                Form1.form_tec101.panel_strumenti.Parent = Form1.form_tec101;

                // The simulator stands in for a silent board: the board's replies would set the values its keys drive.
                main.Silent(() =>
                {
                    // Without the simulator the keys change nothing.
                    int pressure = Form1.PRESSIONE_ATTUALE = 100;
                    Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.D1));
                    Assert.Equal(100, Form1.PRESSIONE_ATTUALE);
                    Get<ToolStripMenuItem>(main.Window, "CoolingTestMenu").Checked = true;
                    Assert.True(Form1.SIMULATORE);
                    Assert.False(Form1.ALLARMI_BLOCCANTI);
                    Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.D1));
                    Assert.Equal(154, Form1.PRESSIONE_ATTUALE);
                    Form1.FLUSSO_INJ_CILINDRO = 0;
                    Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.F2));
                    Assert.Equal(250f, Form1.FLUSSO_INJ_CILINDRO);
                    // In simulation the TEC-101 flow gauge takes the running test's nominal flow.
                    FormTestIniettore inj = Form1.InjectorTestForm;
                    int injector = inj.INIETTORE_DA_TESTARE, test = inj.TEST_DA_ESEGUIRE;
                    inj.INIETTORE_DA_TESTARE = 2;
                    inj.TEST_DA_ESEGUIRE = 1;
                    Form1.datitest[2, 1].NominalFlow = 42;
                    Call(Form1.form_tec101, "gaugeFLUX_INJ_Click", null, EventArgs.Empty);
                    inj.INIETTORE_DA_TESTARE = injector;
                    inj.TEST_DA_ESEGUIRE = test;
                    Assert.Equal(42f, Form1.FLUSSO_INJ_CILINDRO);
                    Get<ToolStripMenuItem>(main.Window, "CoolingTestMenu").Checked = false;
                    Assert.False(Form1.SIMULATORE);
                    Form1.FLUSSO_INJ_CILINDRO = 0;
                    Form1.PRESSIONE_ATTUALE = 0;
                });
            });
        }

        [Fact]
        public void ToolingDialogsSetWhatTheTestsWaitFor()
        {
            main.Ui(() =>
            {
                // Denso encoder alignment queues "91|" for the board while the encoder is not ready.
                main.Silent(() =>
                {
                    Form1.allarme.ENCODER_READY = false;
                    Call(Form1.fad, "button_allineamento_Click", null, EventArgs.Empty);
                    Assert.Contains("91|", Form1.buffer_oneshot);
                });
                Call(main.Window, "OnTimerTick", null, EventArgs.Empty);
                MainWindowFixture.Pump(300);
                // Pump fitting confirmed.
                Form1.fip.OK_to_install = false;
                Call(Form1.fip, "button1_Click", null, EventArgs.Empty);
                Assert.True(Form1.fip.OK_to_install);
            });
            Assert.Contains("91|", main.BoardCommands());
        }

        [Fact]
        public void ReportsAndDiagnosticsKeysOpenTheirPages()
        {
            main.Ui(() =>
            {
                Call(Form1.PumpTestForm, "InsertTestRecord", "PRESSIONE", "1", "2", "3");
                Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.R));
                Assert.Same(main.Window.panel_main, Form1.ReportsForm.panel_main.Parent);
                DataTable rows = (DataTable)Get<DataGridView>(Form1.ReportsForm, "dataGridView_pompa").DataSource;
                Assert.Contains(rows.Rows.Cast<DataRow>(), r => (string)r["TEST"] == "PRESSIONE" && (string)r["RILEVATO_DA_RAILMASTER"] == "2");
                Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.R));
                Assert.Same(Form1.ReportsForm, Form1.ReportsForm.panel_main.Parent);

                Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.D));
                Assert.Same(main.Window.panel_main, Form1.DiagForm.panel1.Parent);
                main.Silent(() =>
                {
                    Form1.allarme.U69 = true;
                    Call(main.Window, "RefreshDiagnosticLabels");
                    Form1.allarme.U69 = false;
                    Assert.Equal("NOT OK", Form1.DiagForm.label_u69.Text);
                    Assert.Equal("OK", Form1.DiagForm.label_u65.Text);
                });
                Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(Keys.D));
                Assert.Same(Form1.DiagForm, Form1.DiagForm.panel1.Parent);
            });
        }

        [Fact]
        public void TicketOverlayCountsDownInTheOperatorsLanguage()
        {
            main.Ui(() =>
            {
                string lingua = Form1.LINGUA;
                Form1.LINGUA = "EN";
                Form1.timer_show_message = 12;
                FormBack back = Get<FormBack>(main.Window, "BackForm");
                back.Show();
                Form1.LINGUA = lingua;
                Assert.Equal("YOU HAVE  12", Get<Label>(back, "label1").Text);
                back.Close();
            });
        }

        [Fact]
        public void LanguageSwitchRewritesTheTexts()
        {
            main.Ui(() =>
            {
                string lingua = Form1.LINGUA;
                Form1.LINGUA = ResourceLookup.GetString(45142);
                Call(main.Window, "ApplyLanguageTexts");
                string other = main.Window.Menu_Login.Text;
                Form1.LINGUA = ResourceLookup.GetString(45098);
                Call(main.Window, "ApplyLanguageTexts");
                Assert.Equal(ResourceLookup.GetString(45130), main.Window.Menu_Login.Text);
                Assert.NotEqual(other, main.Window.Menu_Login.Text);
                // An unknown language leaves the texts as they are.
                Form1.LINGUA = "XX";
                Call(main.Window, "ApplyLanguageTexts");
                Form1.LINGUA = lingua;
                Assert.Equal(ResourceLookup.GetString(45130), main.Window.Menu_Login.Text);
            });
        }

        [Fact]
        public void IdentityRecordIsKeptInIdmDb()
        {
            main.Ui(() =>
            {
                File.Delete(IdentityStore.DatabasePath);
                main.Window.UpdateDBInfo();
                var db = Db4objects.Db4o.Db4oFactory.OpenFile(IdentityStore.DatabasePath);
                Identity[] kept = db.QueryByExample(typeof(Identity)).Cast<Identity>().ToArray();
                db.Close();
                Assert.Single(kept);
                Assert.Equal(Form1.SERIAL, kept[0].serial);
                Assert.Equal(Form1.LICENZA_DATA, kept[0].expLicDate);
            });
        }
    }
}
