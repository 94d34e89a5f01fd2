using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using RAILMASTER;
using Support2;
using Xunit;
using static RAILMASTER.Tests.Reach;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The injector test and coding window (FormTestIniettore) and its limits window (FormInjLimit), built on their
    /// own as Form1's type initializer builds them, driven through their own handlers.
    /// </summary>
    public class InjectorTestWindowTests
    {
        private static void Handler(object form, string name)
        {
            Call(form, name, null, EventArgs.Empty);
        }

        // The program's own plan files: XML, encrypted with FileCipher's stand-in key (keyFive, which the readers use,
        // holds the same bytes as keyOne; FileCipher writes with keyOne to four only).
        private static void WritePlan(string path, object plan, bool encrypt)
        {
            MemoryStream xml = new MemoryStream();
            new XmlSerializer(plan.GetType()).Serialize(xml, plan);
            using (FileStream file = new FileStream(path, FileMode.Create))
            {
                if (encrypt) new FileCipher().EncryptWithKeyOne(xml, file);
                else file.Write(xml.ToArray(), 0, (int)xml.Length);
            }
        }

        private static void WritePulse(string path)
        {
            MemoryStream text = new MemoryStream(Encoding.ASCII.GetBytes("p00,PLAIN\r\np01,1\r\n"));
            using (FileStream file = new FileStream(path, FileMode.Create)) new FileCipher().EncryptWithKeyOne(text, file);
        }

        private static ParamData PlainPlan(string name)
        {
            ParamData plan = new ParamData { Injname = name, Manufacturer = "Denso", Model = "M1", DataParam = "R1", Profile = "PLAIN.pls", Points = 1, ListTestData = new System.Collections.Generic.List<TestData>() };
            plan.ListTestData.Add(new TestData { TP = "P1", NameTest = "IDLE", RPM = 1000, Pressure = 300, Pulse = 500, InjectionRate = 1000, Target = 10f, Tolerance = 2f });
            return plan;
        }

        // Picks family and plan file in the window (ItemListBox -> LoadSelectedParameters) and returns the window.
        private static FormTestIniettore Load(string family, string file)
        {
            FormTestIniettore window = new FormTestIniettore();
            Get<ComboBox>(window, "ItemComboBox").DropDownStyle = ComboBoxStyle.DropDown;
            Get<ComboBox>(window, "ItemComboBox").Text = family;
            ListBox list = Get<ListBox>(window, "ItemListBox");
            list.Items.Add(file);
            list.SelectedIndex = 0;
            return window;
        }

        [Theory]
        [InlineData("XT", "DEN01.txt")]
        [InlineData("XT", "DEN02.ct1")]
        [InlineData("XT", "DEN03.ct1p")]
        public void PlanOfEachReaderKindLoadsIntoSlotZero(string family, string file)
        {
            string dir = Path.Combine(Application.StartupPath, "ModSwi", family);
            Directory.CreateDirectory(dir);
            string name = Path.GetFileNameWithoutExtension(file);
            ParamData plan = PlainPlan(name);
            if (file.EndsWith(".ct1"))
            {
                ParamInj inj = new ParamInj { InjectorTestDataList = new System.Collections.Generic.List<ParamDataInj.InjectorData.TestData>() };
                inj.injectorData.InjectorCode = name; inj.injectorData.Manufacturer = "Denso"; inj.injectorData.PulseFileName = "PLAIN.pls";
                inj.InjectorTestDataList.Add(new ParamDataInj.InjectorData.TestData { Name = "P1 - IDLE", NominalFlow = 10f, FlowRange = 2f, SettedPressure = 300 });
                WritePlan(Path.Combine(dir, file), inj, true);
            }
            else WritePlan(Path.Combine(dir, file), plan, file.EndsWith(".ct1p"));
            WritePulse(Path.Combine(Application.StartupPath, "ModSwi", "PLAIN.pls"));

            FormTestIniettore window = Load(family, file);

            Assert.Equal(name, Form1.datiiniettore[0].InjectorCode);
            Assert.Contains("IDLE", Form1.datitest[0, 0].Name);
            Assert.Equal(10f, Form1.datitest[0, 0].NominalFlow);
            Assert.Equal(2f, Form1.datitest[0, 0].FlowRange);
            Assert.Equal("PLAIN", Form1.pilotaggio_inj[0].Name);
            Assert.True(window.button_p1.Enabled);
        }

        // button_p1 -> OnInjectorSlotAClick -> ConfigureInjector(1): slot 1 gets the plan's injector.
        // Its last step, clearing the slot's report rows, stops at the hidden connection string (56739).
        [Fact]
        public void PickedInjectorIsAssignedToSlotOne()
        {
            string dir = Path.Combine(Application.StartupPath, "ModSwi", "XT");
            Directory.CreateDirectory(dir);
            WritePlan(Path.Combine(dir, "UC01.txt"), PlainPlan("UC01"), false);
            WritePulse(Path.Combine(Application.StartupPath, "ModSwi", "PLAIN.pls"));
            FormTestIniettore window = Load("XT", "UC01.txt");
            Form1.TESTINCORSO = Form1.INVALID_PAR = false;   // no test running, as other tests may have left it

            Assert.Throws<TargetInvocationException>(() => Handler(window, "OnInjectorSlotAClick"));

            Assert.True(window.INIETTORE_INSTALLATO[1]);
            Assert.Equal("UC01", Form1.datiiniettore[1].InjectorCode);
        }

        // CONTROLLACODICE for a Denso slot: the b0 code GenerateDensoCode's BuildCode makes passes, a changed digit
        // and a code of another length do not.
        [Fact]
        public void DensoTrimCodeIsCheckedForTheSlot()
        {
            FormTestIniettore window = new FormTestIniettore();
            Form1.datiiniettore[1].Manufacturer = "Denso";
            Form1.datiiniettore[1].CodeType = "b0";
            Form1.datiiniettore[1].Calibration_Id = "1F";
            string code = new CodeGenerator2().BuildCode("b0", 4, "1F", new int[] { 0, 0, 0x34, 0, 0x12 });
            Assert.True(window.CONTROLLACODICE(code.ToLower(), 1));
            Assert.False(window.CONTROLLACODICE(code.Replace("0034", "0035"), 1));
            Assert.False(window.CONTROLLACODICE(code.Substring(2), 1));
        }

        // A channel's preset button puts its slider on the maker's value (ApplyTrackBar1High: HYUNDAI, 256).
        [Fact]
        public void PresetButtonSetsTheChannelSlider()
        {
            FormTestIniettore window = new FormTestIniettore();
            Get<Label>(window, "label_c1").Text = "1";
            Form1.datiiniettore[1].Manufacturer = "Hyundai";
            Handler(window, "ApplyTrackBar1High");
            Assert.Equal(256, Get<TrackBar>(window, "trackBar1").Value);
        }

        // One step for the injector in slot 1, started with START (OnStartTestClick) and advanced as Form1's timer
        // advances it (GESTIONE_TESTS_INIETTORE), the rail and the flow read as ParseBoardMessage reads them. The band is
        // nominal 10 +/- FlowRange 20 % (8.0 to 12.0, bounds in); a coded PHOENIX slot is judged on the coding band
        // (CodingFlowRange 2) and its code is built (GenerateDensoCode) when the sequence ends. Report rows and the
        // start's clearing stop at the hidden connection string (56739).
        [Theory]
        [InlineData(8.0f, false, "OK")]
        [InlineData(7.9f, false, "ERR")]
        [InlineData(12.0f, true, "GOOD")]
        [InlineData(12.1f, true, "to fix")]
        public void RunOfSlotOneIsJudgedOnTheBandAndCoded(float flow, bool coded, string verdict)
        {
            FormTestIniettore window = new FormTestIniettore();
            Form1.datiiniettore[1].Manufacturer = "PHOENIX"; Form1.datiiniettore[1].CodeType = "b0"; Form1.datiiniettore[1].Calibration_Id = "1F";
            Form1.datitest[1, 1] = new Form1.DATITEST { Name = "TP0010", NominalFlow = 10f, FlowRange = 20f, CodingFlowRange = 2f, SettedPressure = 300, MotorSpeed = 1000, InjectionRate = 1000, TotalPulseTime = 0.5f };
            window.listView1.Items.Add("1").SubItems.AddRange(new[] { "TP0010", "", "", "" });   // PopulateResultsList's row; its slot text is hidden (62130)
            window.CODIFICA_INJ[1] = coded;
            window.data_points = new civdata[4];   // as LoadSelectedParameters sizes it for a plan of 1 point
            StartSteps("InitCommands", "LoadSettingsFile");   // Form1's start: commands, config.conf, an empty queue
            string machine = Form1.MACHINE;
            Form1.MACHINE = "ECR2000"; Form1.T1_ATTUALE = Form1.MIN_TEMP_TEST; Form1.TESTINCORSO = Form1.TESTINCORSO_INIETTORE = false;
            try
            {
                // cancella_reports: the window's database (its connection string, a token) opens, its SQL text (34452) is hidden
                Assert.IsAssignableFrom<System.Data.Common.DbException>(Assert.Throws<TargetInvocationException>(() => Handler(window, "OnStartTestClick")).InnerException);
                Form1.QUANTOMANCA = 0;
                Form1.STATO_CILINDRO = Form1.statocilindro.RUNNING;   // as a step before leaves it: SET_START's text is in no pool id
                Form1.datipompa.PumpDirection = "DX";
                for (int call = 0; call < 8 && window.FASE_TEST < 5; call++)
                {
                    Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;   // the rail follows its set value (board SSS)
                    if (Form1.counter3_secondi >= 0) Form1.counter3_secondi = 3;   // Form1's second ticks while the rail settles
                    window.GESTIONE_TESTS_INIETTORE();
                }
                Assert.Equal(5, window.FASE_TEST);
                Form1.FLUSSO_INJ_CILINDRO = flow;
                for (int m = 0; m < Form1.MISURE_CILINDRO_NECESSARIE; m++) { Form1.MISURE_CILINDRO_ATTUALI++; Form1.AddStroke(Form1.FLUSSO_INJ_CILINDRO); }
                Assert.Throws<InvalidOperationException>(() => window.GESTIONE_TESTS_INIETTORE());   // InsertReportRow: the connection cancella_reports left open
                Assert.Equal(verdict, window.listView1.Items[0].SubItems[coded ? 4 : 3].Text);
                if (!coded) return;
                window.GESTIONE_TESTS_INIETTORE();   // no row left running: the sequence ends and the slot is coded
                string code = Form1.datiiniettore[1].CODICE;
                if (verdict == "GOOD") Assert.True(Form1.densocoding.ValidateCode("b0", code, "1F"));
                else Assert.Equal("NO INFO", code);
                Assert.False(Form1.TESTINCORSO_INIETTORE);
            }
            finally
            {
                Form1.TESTINCORSO = Form1.TESTINCORSO_INIETTORE = false; Form1.MACHINE = machine; Form1.STATO_CILINDRO = Form1.statocilindro.FERMO; Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA = 0;
                for (int i = 0; i < Form1.buffer_oneshot.Length; i++) Form1.buffer_oneshot[i] = "";
            }
        }

        // The slot's code box (SetInjectorCode1 -> FormInputCode) and serial button (OpenInjectorDialog1 -> FormInputSerial):
        // a scanned code that CONTROLLACODICE passes becomes the slot's code, a refused one is cleared; the serial is kept.
        [Fact]
        public void ScannedCodeAndSerialDialogsFillSlotOne()
        {
            FormTestIniettore window = new FormTestIniettore();
            Form1.TESTINCORSO = false;
            Form1.datiiniettore[1].Manufacturer = "Denso";
            Form1.datiiniettore[1].CodeType = "b0";
            Form1.datiiniettore[1].Calibration_Id = "1F";
            string code = new CodeGenerator2().BuildCode("b0", 4, "1F", new int[] { 0, 0, 0x34, 0, 0x12 });
            Type("FormInputCode", code.ToLower());
            Handler(window, "SetInjectorCode1");
            Assert.Equal(code.ToUpper(), Form1.datiiniettore[1].CODICE);
            Type("FormInputCode", code.Replace("0034", "0035"));
            Type("MessageBoxForm", null);
            Handler(window, "SetInjectorCode1");
            Assert.Equal("", Form1.datiiniettore[1].CODICE);
            Type("FormInputSerial", "SN-0042\r\n");
            Handler(window, "OpenInjectorDialog1");
            Assert.Equal("SN-0042", Form1.datiiniettore[1].SN);
        }

        // Answers the next dialog of that type: types the text and confirms, or closes it.
        private static void Type(string dialog, string text)
        {
            Answer(dialog, f =>
            {
                if (text == null) { f.Close(); return; }
                Get<TextBox>(f, "textBox1").Text = text;
                Handler(f, "buttonKO_Click");
            });
        }

        // A plan that is not encrypted with the key: the reader's catch clears the result and leaves no injector.
        [Fact]
        public void EncryptedPlanReadersRefuseAPlainFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "plain.ct1");
            WritePlan(path, PlainPlan("DEN09"), false);
            Assert.False(new ParamDataInj().ReadFileXMLNew(path, 0));
            Assert.Null(ParamDataInj.current_InjectorData.InjectorCode);
            Assert.False(new ParamDataInj().ReadFileXMLPiezo(path, 0));
            Assert.Equal("Not Found", ParamDataInj.current_InjectorData.InjectorType);
        }

        // FormInjLimit: a unit added to the list is written (FileCipher keyThree) and read back into Form1.inct.
        [Fact]
        public void LimitsWindowWritesTheListAndReadsItBack()
        {
            string file = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments) + @"\Dosatori_POLAR_settings.config";
            for (int i = 0; i < Form1.inct.Length; i++) Form1.inct[i] = new Form1.INCT();
            FormInjLimit limits = new FormInjLimit { marca = "Denso", modello = "G3S" };
            try
            {
                Handler(limits, "button_aggiungi_Click");   // writes the file, then reads it into the empty list
                Assert.Equal("Denso", Form1.inct[0].Manufacturer);
                Assert.Equal("G3S", Form1.inct[0].Model);
                Assert.True(limits.procedi);
            }
            finally { File.Delete(file); }
        }
    }
}
