/*
 * Reads an encrypted pump parameter file into the shared Form1 state. LoadPompaFile decrypts the
 * file through FileCipher into a memory stream. It then reads the text line by line as key;value
 * pairs and writes each recognised value into Form1.datipompa or into one of seven per-step test
 * arrays on Form1. Lines depend on their order: a Step_Num line selects the step family, a
 * following Test line advances that family's counter and picks the array slot, and later field
 * lines fill that slot. Any exception stops the read and is shown in a message box, and values
 * already assigned stay in place.
 */
using System;
using System.Windows.Forms;
using System.IO;
using RAILMASTER.Properties;
using Support2;
namespace RAILMASTER
{
    public partial class FormTestPompa : Form
    {
        /// <summary>
        /// Takes the path of the file to load and returns nothing. Results land in static members
        /// of Form1 (datipompa, the test_* arrays, the STEPS_TEST_* counters, INVALID_PAR) and in
        /// Form1.InjectorTestForm, so callers read those after the call. Unknown keys are ignored.
        /// A repeated key overwrites the earlier value, except for Test lines, which each claim a
        /// new slot.
        /// </summary>
        private void LoadPompaFile(String b)
        {
            // The cipher object is used once, to turn the encrypted file into readable text in the
            // memory stream below.
            FileCipher cipher = new FileCipher();
            // Cleared before reading, so a file without a CalibrationTests line leaves the field
            // empty instead of keeping the value from a previously loaded file. This runs outside
            // the try block, so it happens even when opening the file fails.
            Form1.datipompa.CalibrationTests = "";
            try
            {
                // Opened read-only. A missing or locked file throws here and is reported by the
                // catch block, with nothing else loaded.
                FileStream f1 = new FileStream(b, FileMode.Open, FileAccess.Read);
                MemoryStream output = new MemoryStream();
                // Decrypts the file contents into output. The StreamReader below reads the plain
                // text from that memory stream, not from the file.
                cipher.DecryptTrimmedText(f1, output);

                String s1 = "abc";
                // StreamReader(Stream) detects the encoding from a byte order mark and otherwise
                // reads UTF-8.
                StreamReader sr = new StreamReader(output);

                // Each line holds a key and a value separated by a semicolon, for example
                // Model;ABC.
                char delimitatore = ';';
                // Holds the step name from the last Step_Num line, and that name decides which
                // test array the per-step keys write to. It stays empty until the first Step_Num
                // line, so per-step keys seen before then match no inner case and are dropped.
                String scITEM = "";
                // Slot index in the selected test array, set by each Test line. Before any Test
                // line it is 0, so keys such as WarningPressure or SCV1_Enable, which do not look
                // at scITEM, would write to slot 0.
                Int32 ISTEPS = 0;

                // Reads to the end of the decrypted text. Each pass handles exactly one key/value
                // line.
                while (!sr.EndOfStream)
                {
                    s1 = sr.ReadLine();

                    // Only the first two fields are used. Model;ABC;X gives key Model and value
                    // ABC, and a value that itself contains a semicolon is cut at it.
                    String[] st1 = s1.Split(delimitatore);
                    String vv = null;
                    String uu = "";
                    // An empty line leaves vv null, which matches no case in the switch below, so
                    // blank lines are skipped. A non-empty line with no semicolon yields a
                    // one-element array, and reading st1[1] then throws, ending the whole load in
                    // the catch block.
                    if (s1.Length > 0)
                    {
                        vv = st1[0];

                        uu = st1[1];
                        // Every value passes through convertivirgoleinpunti before any key sees
                        // it, including text fields such as Model or Serial.
                        uu = convertivirgoleinpunti(uu);
                    }

                    // A value of DD under any key is replaced by the text 00:00:00. For example,
                    // Release;DD stores 00:00:00 in both date and Release. Because of Trim, a
                    // value of DD with surrounding spaces is matched too.
                    if ( (uu != null) && (uu.Trim() == "DD"))
                    {
                        uu = "00:00:00";
                    }

                    // Top-level keys either fill one field of Form1.datipompa or, for the per-step
                    // keys further down, write into the array slot chosen by scITEM and ISTEPS.
                    switch (vv)
                    {
                        case "ParFile":
                            Form1.datipompa.PulseFileName = uu.Trim();
                            break;
                        case "Serial":
                            Form1.datipompa.Serial = uu.Trim();
                            // The serial from the file is compared with Form1.SERIAL ignoring
                            // letter case. A mismatch flags the parameters as invalid and warns
                            // the user, but reading continues, so the rest of the file is still
                            // loaded. An empty serial in the file passes without a flag, and this
                            // method only ever sets INVALID_PAR to true, never back to false.
                            if (Form1.datipompa.Serial.ToUpper() != Form1.SERIAL.ToUpper())
                            {
                                if (Form1.datipompa.Serial != "")
                                {
                                    Form1.INVALID_PAR = true;
                                    MessageBox.Show("Loading PAR File failed!\r\n\r\nInvalid Serial Number");
                                }
                            }
                            break;
                        case "CalibrationTests":
                            Form1.datipompa.CalibrationTests = uu.Trim();
                            break;
                        case "Model":
                            Form1.datipompa.Model = uu.Trim();
                            break;
                        case "PressureLostTest":
                            Form1.datipompa.PressureLostTest = uu.Trim();
                            break;
                        // The Release value is copied into both date and Release.
                        case "Release":
                            Form1.datipompa.date = uu.Trim();
                            Form1.datipompa.Release = uu.Trim();
                            break;
                        case "Manufacturer":
                            Form1.datipompa.Manufacturer = uu.Trim();
                            break;
                        case "PumpCode":
                            Form1.datipompa.PumpCode = uu.Trim();
                            break;
                        case "MaxRequiredPressure":
                            // Convert.ToInt16 parses with the current culture and accepts
                            // surrounding spaces. A non-numeric value, or one outside -32768 to
                            // 32767, throws and stops the load at this line.
                            Form1.datipompa.MaxRequiredPressure = Convert.ToInt16(uu);
                            break;
                        case "PumpType":
                            Form1.datipompa.PumpType = uu.Trim();
                            break;
                        case "Test_N2":		
							Form1.datipompa.N2 = uu.Trim();
                            break;
                        // VacuumPressure also fills N3. This switch has no Test_N3 case, so N3 is
                        // set only from this key.
                        case "VacuumPressure":
                            Form1.datipompa.VacuumPressure = uu.Trim();
                            Form1.datipompa.N3 = uu.Trim();
                            break;
                        case "Test_N4":
                            Form1.datipompa.N4 = uu.Trim();
                            break;
                        case "Test_N5":
                            Form1.datipompa.N5 = uu.Trim();
                            break;
                        case "Test_N6":
                            Form1.datipompa.N6 = uu.Trim();
                            break;
                        case "Test_N7":
                            Form1.datipompa.N7 = uu.Trim();
                            break;
                        case "Test_N8":
                            Form1.datipompa.N8 = uu.Trim();
                            break;
                        case "Test_N9":
                            Form1.datipompa.N9 = uu.Trim();
                            break;
                        case "Test_N10":
                            Form1.datipompa.N10 = uu.Trim();
                            break;
                        case "PumpEquipment":
                            Form1.datipompa.PumpEquipment = uu.Trim();
                            break;
                        case "PressureControl":
                            Form1.datipompa.PressureControl = uu.Trim();
                            break;
                        case "DRV_FileName":
                            Form1.datipompa.DRV_FileName = uu.Trim();
                            break;
                        case "PumpDirection":
                            Form1.datipompa.PumpDirection = uu.Trim();
                            break;
                        case "RegulatorType":
                            Form1.datipompa.RegulatorType = uu.Trim();
                            break;
                        case "WorkingTemperature":
                            Form1.datipompa.WorkingTemperature = Convert.ToInt16(uu);
                            break;
						 case "RPO_Table":
                            Form1.datipompa.RPO_Table = uu.Trim();
                            break;
						case "InnerVolume":
                            // InnerVolume is parsed as Int16 as well, so a value above 32767 ends
                            // the load.
                            Form1.datipompa.InnerVolume = Convert.ToInt16(uu);
                            break;
                        case "I_RegulatorCurrentForInjTests":
                            // Current values are passed through Form1.convertipunti, and its
                            // result is stored as returned. Any exception it throws ends the load,
                            // the same as other parse failures.
                            Form1.datipompa.I_RegulatorCurrentForInjTests = Form1.convertipunti(uu);
                            break;
                        case "II_RegulatorCurrentForInjTests":
                            Form1.datipompa.II_RegulatorCurrentForInjTests = Form1.convertipunti(uu);
                            break;
                        case "SwitchingCurrent":
                            Form1.datipompa.SwitchingCurrent = Form1.convertipunti(uu);
                            break;
                        case "MaximumRegulatorCurrent":
                            Form1.datipompa.MaximumRegulatorCurrent = Form1.convertipunti(uu);
                            break;
                        case "MinimumRegulatorCurrent":
                            Form1.datipompa.MinimumRegulatorCurrent = Form1.convertipunti(uu);
                            break;
                        case "SCV_HighVoltage": 
                            Form1.datipompa.SCV_HighVoltage = Form1.convertipunti(uu);
                            break;
                        case "SCV_CurrentLevel":
                            Form1.datipompa.SCV_CurrentLevel = Form1.convertipunti(uu);
                            break;
                        case "SCV_SlopeUp": 
                            Form1.datipompa.SCV_SlopeUp = Form1.convertipunti(uu);
                            break;
                        case "SCV_SlopeMultiplier":
                            // SCV_SlopeMultiplier is kept as trimmed text, unlike the other SCV
                            // values, which go through convertipunti.
                            Form1.datipompa.SCV_SlopeMultiplier = uu.Trim();
                            break;
                        // Step_Num only records the step name and creates no slot; the next Test
                        // line does that. A step's fields therefore take effect only when the
                        // order is Step_Num, then Test, then the fields.
                        case "Step_Num":
							scITEM = uu.Trim();
                            break;
                        // A Test line opens a new entry. It increments the counter of the family
                        // named by scITEM and uses the new count as the slot. Because the
                        // increment comes first, with STEPS_TEST_LOWSPEED at 0 two Step2 tests
                        // land in test_lowspeed[1] and [2], and slot 0 is never filled here. The
                        // counters are never reset in this method, so loading a second file
                        // without zeroing them appends its tests after the first file's.
                        case "Test":
                            switch (scITEM)
                            {
                                // Step1 to Step7 map in order to aircleaning, lowspeed,
                                // pressurelost, efficiency, regulator, densoext and calibration.
                                // Every per-step key below uses this same mapping.
                                case "Step1":
                                    Form1.STEPS_TEST_AIRCLEANING += 1;
                                    ISTEPS = Form1.STEPS_TEST_AIRCLEANING;
                                    Form1.test_aircleaning[ISTEPS].Test = uu.Trim();
									// A Step1 test clears PressureLostTest, so a PressureLostTest
									// line earlier in the file is lost. Only a value that appears
									// after the last Step1 test survives.
									Form1.datipompa.PressureLostTest = "";
                                    break;
                                case "Step2":
                                    Form1.STEPS_TEST_LOWSPEED += 1;
                                    ISTEPS = Form1.STEPS_TEST_LOWSPEED;
                                    Form1.test_lowspeed[ISTEPS].Test = uu.Trim();
                                    break;
                                case "Step3":
                                    Form1.STEPS_TEST_PRESSURELOST += 1;
                                    ISTEPS = Form1.STEPS_TEST_PRESSURELOST;
                                    Form1.test_pressurelost[ISTEPS].Test = uu.Trim();
                                    break;
                                case "Step4":
                                    Form1.STEPS_TEST_EFFICIENCY += 1;
                                    ISTEPS = Form1.STEPS_TEST_EFFICIENCY;
                                    Form1.test_efficiency[ISTEPS].Test = uu.Trim();
                                    break;
                                case "Step5":
                                    Form1.STEPS_TEST_REGULATOR += 1;
                                    ISTEPS = Form1.STEPS_TEST_REGULATOR;
                                    Form1.test_regulator[ISTEPS].Test = uu.Trim();
                                    break;
                                case "Step6":
                                    Form1.STEPS_TEST_DENSOEXT += 1;
                                    ISTEPS = Form1.STEPS_TEST_DENSOEXT;
                                    Form1.test_densoext[ISTEPS].Test = uu.Trim();
                                    break;
                                case "Step7":
                                    Form1.STEPS_TEST_CALIBRATION += 1;
                                    ISTEPS = Form1.STEPS_TEST_CALIBRATION;
                                    Form1.test_calibration[ISTEPS].Test = uu.Trim();
                                    break;
                            }

                            break;
                        // Vacuum is stored as text for every family, in the slot chosen by the
                        // last Test line.
                        case "Vacuum":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].Vacuum = uu.Trim();
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].Vacuum = uu.Trim();
                                    // Only the first low-speed test sets the default vacuum flag
                                    // of InjectorTestForm. NORMAL in any letter case turns it on,
                                    // and any other value turns it off.
                                    if (ISTEPS == 1)
                                    {
                                        if (Form1.test_lowspeed[1].Vacuum.ToUpper() == "NORMAL")
                                        {
                                            Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM = true;
                                        }
                                        else
                                        {
                                            Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM = false;
                                        }
                                    }
                                    break;
                                case "Step3":
                                    Form1.test_pressurelost[ISTEPS].Vacuum = uu.Trim();
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].Vacuum = uu.Trim();
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].Vacuum = uu.Trim();
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].Vacuum = uu.Trim();
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].Vacuum = uu.Trim();
                                    break;
                            }
                            break;
                        // AdjustingTime has no Step1 or Step3 case, so such lines are read and
                        // ignored for those families. Values here are parsed as Int32, a wider
                        // range than the Int16 fields.
                        case "AdjustingTime":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].AdjustingTime = Convert.ToInt32(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].AdjustingTime = Convert.ToInt32(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].AdjustingTime = Convert.ToInt32(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].AdjustingTime = Convert.ToInt32(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].AdjustingTime = Convert.ToInt32(uu);
                                    break;
                            }
                            break;
                        // TestTime has no Step3 case. The pressure-lost family gets its timing
                        // from SlopeTime and MeasurementTime.
                        case "TestTime":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].TestTime = Convert.ToInt16(uu);
                                    break;
                            }
                            break;
                        // MotorSpeed is the only Int16 per-step key handled for all seven
                        // families.
                        case "MotorSpeed":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step3":
                                    Form1.test_pressurelost[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].MotorSpeed = Convert.ToInt16(uu);
                                    break;
                            }
                            break;
                        // SettedPressure has no Step3 case, so a SettedPressure line after a Step3
                        // test is ignored.
                        case "SettedPressure":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].SettedPressure = Convert.ToInt16(uu);
                                    break;
                            }
                            break;
                        // WarningPressure does not look at scITEM and writes to
                        // test_pressurelost[ISTEPS]. If the last Test line belonged to another
                        // family, ISTEPS holds that family's count.
                        case "WarningPressure":
                            Form1.test_pressurelost[ISTEPS].WarningPressure = Convert.ToInt16(uu);
                            break;
                        // MinPressure applies only to the low-speed and pressure-lost families.
                        case "MinPressure":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MinPressure = Convert.ToInt16(uu);
                                    break;
                                case "Step3":
                                    Form1.test_pressurelost[ISTEPS].MinPressure = Convert.ToInt16(uu);
                                    break;
                            }
                            break;
                        // Regulator currents are handled for Step1 to Step6, so a Step7 value is
                        // ignored.
                        case "I_RegulatorCurrent":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step3":
                                    Form1.test_pressurelost[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].I_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        case "II_RegulatorCurrent":
                            switch (scITEM)
                            {
                                case "Step1":
                                    Form1.test_aircleaning[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step3":
                                    Form1.test_pressurelost[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                                case "Step6":
                                    Form1.test_densoext[ISTEPS].II_RegulatorCurrent = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        // SlopeTime and MeasurementTime, like WarningPressure, write straight to
                        // test_pressurelost at ISTEPS without checking scITEM.
                        case "SlopeTime":
                            Form1.test_pressurelost[ISTEPS].SlopeTime = Convert.ToInt16(uu);
                            break;
                        case "MeasurementTime":
                            Form1.test_pressurelost[ISTEPS].MeasurementTime = Convert.ToInt16(uu);
                            break;
                        // Flow limits apply to Step2, Step4, Step5 and Step7. Lines for these keys
                        // under Step1, Step3 or Step6 are skipped.
                        case "MinFlow":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MinFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].MinFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].MinFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].MinFlow = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        case "MinBackFlow":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MinBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].MinBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].MinBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].MinBackFlow = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        case "MaxFlow":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MaxFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].MaxFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].MaxFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].MaxFlow = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        case "MaxBackFlow":
                            switch (scITEM)
                            {
                                case "Step2":
                                    Form1.test_lowspeed[ISTEPS].MaxBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step4":
                                    Form1.test_efficiency[ISTEPS].MaxBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step5":
                                    Form1.test_regulator[ISTEPS].MaxBackFlow = Form1.convertipunti(uu);
                                    break;
                                case "Step7":
                                    Form1.test_calibration[ISTEPS].MaxBackFlow = Form1.convertipunti(uu);
                                    break;
                            }
                            break;
                        // The keys from here to FlowRange write to test_densoext at ISTEPS without
                        // checking scITEM.
                        case "SCV1_Enable":
                            // Convert.ToBoolean accepts True or False in any letter case, with
                            // surrounding spaces allowed. Anything else, such as 1, throws and
                            // stops the load.
                            Form1.test_densoext[ISTEPS].SCV1_Enable = Convert.ToBoolean(uu);
                            break;
                        case "SCV2_Enable":
                            Form1.test_densoext[ISTEPS].SCV2_Enable = Convert.ToBoolean(uu);
                            break;
                        case "SCV_DutyCycle":
                            Form1.test_densoext[ISTEPS].SCV_DutyCycle = Convert.ToInt16(uu);
                            break;
                        case "NominalFlow":
                            Form1.test_densoext[ISTEPS].NominalFlow = Form1.convertipunti(uu);
                            break;
                        case "FlowRange":
                            Form1.test_densoext[ISTEPS].FlowRange = Convert.ToInt16(uu);
                            break;
                        // The keys from Min_Is to AdjustingTime_I2 write to test_calibration at
                        // ISTEPS without checking scITEM.
                        case "Min_Is":
                            Form1.test_calibration[ISTEPS].Min_Is = Form1.convertipunti(uu);
                            break;
                        case "Max_Is":
                            Form1.test_calibration[ISTEPS].Max_Is = Form1.convertipunti(uu);
                            break;
                        case "I1":
                            Form1.test_calibration[ISTEPS].I1 = Form1.convertipunti(uu);
                            break;
                        case "I2":
                            Form1.test_calibration[ISTEPS].I2 = Form1.convertipunti(uu);
                            break;
                        case "Is_Offset":
                            Form1.test_calibration[ISTEPS].Is_Offset = Form1.convertipunti(uu);
                            break;
                        case "AdjustingTime_I1":
                            Form1.test_calibration[ISTEPS].AdjustingTime_I1 = Convert.ToInt32(uu);
                            break;
                        case "AdjustingTime_I2":
                            Form1.test_calibration[ISTEPS].AdjustingTime_I2 = Convert.ToInt32(uu);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure shows the full exception text and ends the load. This covers a
                // missing file, a decrypt or parse error, a line without a semicolon and a slot
                // index past the end of an array. Fields and slots assigned before the failing
                // line keep their new values, so the loaded data can be partial.
                MessageBox.Show(e.ToString());
            }
        }
    }
}
