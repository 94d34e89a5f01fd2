/*
 * Loads encrypted, line-based key/value configuration files into shared static state on Form1, and
 * clears that state before a new test. Each loader decrypts the whole file into a memory stream,
 * splits each line at a separator character into a key and a value, and stores the value in the
 * field whose key constant matches. The test-drive loader keeps a current section and step index
 * from line to line, so each parameter line lands in whichever step was opened last. The remaining
 * handlers set the chart's first series type and turn 3D on or off for its first chart area.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Dundas.Charting.WinControl;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestPompa : Form
    {
        /// <summary>
        /// Fills Form1.datidrv and the three testdrv step arrays from an encrypted drive file, and
        /// counts the steps in the STEPS_TESTDRV_* counters. An exception on any line goes to the
        /// empty catch, which ends the load without a message; whatever was stored before that line
        /// stays in place.
        /// </summary>
        private void LoadTestDriveFile(string fileName)
        {
            // The counters are zeroed first because each step line in the file increments one of
            // them. The chained assignment sets both CONTINUITY and FUNCTIONALITYUP to 0.
            Form1.STEPS_TESTDRV_CONTINUITY = (Form1.STEPS_TESTDRV_FUNCTIONALITYUP = 0);
            Form1.STEPS_TESTDRV_FUNCTIONALITYDOWN = 0;
            FileCipher cipher = new FileCipher();
            try
            {
                // The cipher decrypts the whole file into an in-memory stream before any parsing
                // starts, so the reader below only ever sees plain text.
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MemoryStream decrypted = new MemoryStream();
                cipher.DecryptTrimmedText(fileStream, decrypted);
                // line starts with a looked-up string instead of null so the first check of the
                // loop condition can pass. After that it holds the last line read.
                string line = ResourceLookup.GetString(90920);
                StreamReader reader = new StreamReader(decrypted);
                // Both loaders take the separator from the same NumberTable entry, so the two file
                // types share one field separator.
                char separator = (char)NumberTable.GetInt32(79);
                // section and step carry over between iterations. Until the first step line is
                // read, step is 0, so parameter lines that come before it write into index 0 of
                // the arrays.
                string section = "";
                int step = 0;
                while (line != null)
                {
                    line = reader.ReadLine();
                    string[] fields = line.Split(new char[]
                    {
                        separator
                    });
                    string key = null;
                    string value = null;
                    // An empty line leaves key and value null and stores nothing. A non-empty line
                    // without the separator has no fields[1], so that access throws and the catch
                    // ends the whole load.
                    if (line.Length > 0)
                    {
                        key = fields[0];
                        value = fields[1];
                        // Text after a second separator is dropped, because only fields[1] is
                        // used.
                        value = convertivirgoleinpunti(value);
                    }
                    // The comparisons form one chain, so only the first matching key is handled.
                    // Unrecognised keys fall through and are ignored.
                    if (key == ResourceLookup.GetString(90966))
                    {
                        Form1.datidrv.Manufacturer = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90971))
                    {
                        Form1.datidrv.DRV_Code = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90956))
                    {
                        // NominalCurrent is the only drive-level value parsed numerically, and it
                        // uses Form1.convertipunti instead of Convert.ToInt32.
                        Form1.datidrv.NominalCurrent = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(90995))
                    {
                        // A section line only changes which array the following step lines and
                        // section-dependent keys go into; it stores nothing else.
                        section = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90981))
                    {
                        // The counter is incremented before it is used as the index, so steps are
                        // numbered from 1. For example, two step lines under the continuity
                        // section set STEPS_TESTDRV_CONTINUITY to 2 and fill testdrv_continuity[1]
                        // and [2]. A step line under any other section changes neither step nor a
                        // counter.
                        if (section == ResourceLookup.GetString(91072))
                        {
                            Form1.STEPS_TESTDRV_CONTINUITY += 1;
                            step = Form1.STEPS_TESTDRV_CONTINUITY;
                            Form1.testdrv_continuity[step].test = value.Trim();
                        }
                        else if (section == ResourceLookup.GetString(91083))
                        {
                            Form1.STEPS_TESTDRV_FUNCTIONALITYUP += 1;
                            step = Form1.STEPS_TESTDRV_FUNCTIONALITYUP;
                            Form1.testdrv_functionalityup[step].test = value.Trim();
                        }
                        else if (section == ResourceLookup.GetString(91131))
                        {
                            Form1.STEPS_TESTDRV_FUNCTIONALITYDOWN += 1;
                            step = Form1.STEPS_TESTDRV_FUNCTIONALITYDOWN;
                            Form1.testdrv_functionalitydown[step].test = value.Trim();
                        }
                    }
                    else if (key == ResourceLookup.GetString(90978))
                    {
                        // This key and the next two always write to testdrv_continuity, whatever
                        // the current section is. They use the current step, which may be a step
                        // number taken from another section.
                        Form1.testdrv_continuity[step].DRV_Current = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(91030))
                    {
                        // Convert.ToInt32 throws on text that is not a whole number, such as
                        // "2.5". The catch then stops the load at this line.
                        Form1.testdrv_continuity[step].WaitingTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(91034))
                    {
                        Form1.testdrv_continuity[step].MeasurementTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(91018))
                    {
                        // MotorSpeed is routed by section. In any section other than the up and
                        // down ones, the value is dropped.
                        if (section == ResourceLookup.GetString(91083))
                        {
                            Form1.testdrv_functionalityup[step].MotorSpeed = Convert.ToInt32(value);
                        }
                        else if (section == ResourceLookup.GetString(91131))
                        {
                            Form1.testdrv_functionalitydown[step].MotorSpeed = Convert.ToInt32(value);
                        }
                    }
                    else if (key == ResourceLookup.GetString(91069))
                    {
                        // MaxPressure is written only to the up array and InitialPressure only to
                        // the down array, at the current step in either case.
                        Form1.testdrv_functionalityup[step].MaxPressure = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(91041))
                    {
                        Form1.testdrv_functionalitydown[step].InitialPressure = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(91089))
                    {
                        // The reference graph name is stored trimmed, in the up or the down array
                        // according to the section. In other sections it is ignored.
                        if (section == ResourceLookup.GetString(91083))
                        {
                            Form1.testdrv_functionalityup[step].ReferenceGraph = value.Trim();
                        }
                        else if (section == ResourceLookup.GetString(91131))
                        {
                            Form1.testdrv_functionalitydown[step].ReferenceGraph = value.Trim();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills Form1.pilotaggio_denso from an encrypted piloting file. It also builds two display
        /// strings: each numeric value is appended, prefixed with the same looked-up string, to the
        /// first or the second string. An exception goes to the empty catch; the fields and string
        /// parts stored before the failing line remain.
        /// </summary>
        private void LoadDensoPilotingFile(string fileName)
        {
            // Both strings are cleared here because every matching numeric line appends to one of
            // them. Without this, a second load would add its values after those of the first.
            denso_piloting_string1 = "";
            denso_piloting_string2 = "";
            FileCipher cipher = new FileCipher();
            try
            {
                FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MemoryStream decrypted = new MemoryStream();
                // This file type is decrypted with DecryptWithKeyOne, not the trimmed-text method
                // used for drive files.
                cipher.DecryptWithKeyOne(fileStream, decrypted);
                string line = ResourceLookup.GetString(90133);
                StreamReader reader = new StreamReader(decrypted);
                char separator = (char)NumberTable.GetInt32(79);
                // The loop ends on EndOfStream, so reading stops after the last line.
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    string[] fields = line.Split(new char[]
                    {
                        separator
                    });
                    string key = null;
                    string value = null;
                    if (line.Length > 0)
                    {
                        key = fields[0];
                        value = fields[1].Trim();
                        // A value equal to one looked-up marker, or an empty value, is replaced
                        // with another looked-up string before conversion.
                        if (value == ResourceLookup.GetString(90131) || value == null || value == "")
                        {
                            value = ResourceLookup.GetString(90141);
                        }
                        // Like the drive loader, each value passes through convertivirgoleinpunti
                        // before it is compared and parsed.
                        value = convertivirgoleinpunti(value);
                    }
                    if (key == ResourceLookup.GetString(90143))
                    {
                        // Name, Release and N1 to N5 are stored as trimmed text. The keys after N5
                        // are parsed as integers.
                        Form1.pilotaggio_denso.Name = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90116))
                    {
                        Form1.pilotaggio_denso.Release = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90124))
                    {
                        Form1.pilotaggio_denso.N1 = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90127))
                    {
                        Form1.pilotaggio_denso.N2 = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90122))
                    {
                        Form1.pilotaggio_denso.N3 = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90165))
                    {
                        Form1.pilotaggio_denso.N4 = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90160))
                    {
                        Form1.pilotaggio_denso.N5 = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(90163))
                    {
                        // The field is assigned before the string is extended. If Convert.ToInt32
                        // throws, neither changes and the load stops. The values join the string
                        // in the order their lines appear in the file, not the order of these
                        // branches. For example, lines with 10 and then 20 make the string
                        // separator + "10" + separator + "20".
                        Form1.pilotaggio_denso.rslopeup = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90146))
                    {
                        Form1.pilotaggio_denso.rinrush1 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90195))
                    {
                        Form1.pilotaggio_denso.rboost = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90177))
                    {
                        Form1.pilotaggio_denso.rinrush2 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90186))
                    {
                        Form1.pilotaggio_denso.rslopedw = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90227))
                    {
                        Form1.pilotaggio_denso.rhold = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90233))
                    {
                        Form1.pilotaggio_denso.rslopeend = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90211))
                    {
                        Form1.pilotaggio_denso.rstop = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90217))
                    {
                        Form1.pilotaggio_denso.tslopeup = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90264))
                    {
                        Form1.pilotaggio_denso.tinrush1 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90249))
                    {
                        Form1.pilotaggio_denso.tboost = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90303))
                    {
                        Form1.pilotaggio_denso.tinrush2 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90272))
                    {
                        Form1.pilotaggio_denso.tslopedw = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90281))
                    {
                        Form1.pilotaggio_denso.thold = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90327))
                    {
                        Form1.pilotaggio_denso.tslopeend = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90329))
                    {
                        Form1.pilotaggio_denso.tstop = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90311))
                    {
                        Form1.pilotaggio_denso.rcnfslopeup = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90364))
                    {
                        Form1.pilotaggio_denso.rcnfinrush1 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90347))
                    {
                        Form1.pilotaggio_denso.rcnfboost = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90375))
                    {
                        Form1.pilotaggio_denso.rcnfinrush2 = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90379))
                    {
                        Form1.pilotaggio_denso.rcnfslopedw = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90431))
                    {
                        Form1.pilotaggio_denso.rcnfhold = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90400))
                    {
                        Form1.pilotaggio_denso.rcnfslopeend = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90453))
                    {
                        Form1.pilotaggio_denso.rcnfstop = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90462))
                    {
                        // The cam values, densoscv and scv_maxonangle go to the second string. The
                        // r, t and rcnf keys, and HighVoltage, go to the first.
                        Form1.pilotaggio_denso.cam1 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90459))
                    {
                        Form1.pilotaggio_denso.cam2 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90432))
                    {
                        Form1.pilotaggio_denso.cam3 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90445))
                    {
                        Form1.pilotaggio_denso.cam4 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90442))
                    {
                        Form1.pilotaggio_denso.cam5 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90487))
                    {
                        Form1.pilotaggio_denso.cam6 = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90492))
                    {
                        Form1.pilotaggio_denso.densoscv = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90469))
                    {
                        Form1.pilotaggio_denso.scv_maxonangle = Convert.ToInt32(value);
                        denso_piloting_string2 = denso_piloting_string2 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                    else if (key == ResourceLookup.GetString(90516))
                    {
                        // HighVoltage is handled last in the chain but still goes to the first
                        // string. Its position there depends on where its line sits in the file.
                        Form1.pilotaggio_denso.HighVoltage = Convert.ToInt32(value);
                        denso_piloting_string1 = denso_piloting_string1 + ResourceLookup.GetString(90520) + value.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the shared pump and drive data, the test step counters and the current-test
        /// indices, and resets four status icons. It prepares the state for the next file load or
        /// test run.
        /// </summary>
        private void ResetTestState()
        {
            // The chained assignments give every N field the same empty string. Serial through
            // CalibrationTests, on the lines below, are set to null instead of "".
            Form1.datipompa.N1 = (Form1.datipompa.N2 = (Form1.datipompa.N3 = ""));
            Form1.datipompa.N4 =(Form1.datipompa.N5 =(Form1.datipompa.N6 =(Form1.datipompa.N7 =(Form1.datipompa.N8 =(Form1.datipompa.N9 =(Form1.datipompa.N10 = ""))))));
            Form1.datipompa.Serial = (Form1.datipompa.Manufacturer = (Form1.datipompa.PumpCode = (Form1.datipompa.PressureControl = (Form1.datipompa.PumpDirection = (Form1.datipompa.CalibrationTests = null)))));
            Form1.datipompa.WorkingTemperature = (Form1.datipompa.InnerVolume = 0);
            Form1.datipompa.RegulatorType = null;
            // All seven regulator current fields are set to 0 through one chained assignment.
            Form1.datipompa.I_RegulatorCurrent = (Form1.datipompa.II_RegulatorCurrent = (Form1.datipompa.SwitchingCurrent = (Form1.datipompa.MaximumRegulatorCurrent = (Form1.datipompa.MinimumRegulatorCurrent = (Form1.datipompa.I_RegulatorCurrentForInjTests = (Form1.datipompa.II_RegulatorCurrentForInjTests = 0))))));
            Form1.datipompa.DRV_FileName = "";
            // Only DRV_Code and Manufacturer are cleared on datidrv. NominalCurrent keeps its last
            // value until a drive file sets it again.
            Form1.datidrv.DRV_Code = "";
            Form1.datidrv.Manufacturer = "";
            // Only the counts and current indices are zeroed, not the step arrays. Entries from an
            // earlier load stay in the arrays until a later load writes over them from index 1.
            Form1.STEPS_TEST_LOWSPEED = (Form1.STEPS_TEST_PRESSURELOST = (Form1.STEPS_TEST_REGULATOR = (Form1.STEPS_TEST_CALIBRATION = 0)));
            Form1.STEPS_TEST_EFFICIENCY = (Form1.STEPS_TEST_DENSOEXT = (Form1.STEPS_TEST_AIRCLEANING = 0));
            Form1.CURRENT_TEST_REGULATOR = (Form1.CURRENT_TEST_PRESSURELOST = (Form1.CURRENT_TEST_LOWSPEED = 0));
            Form1.CURRENT_TEST_EFFICIENCY = (Form1.CURRENT_TEST_DENSOEXT = 0);
            Form1.STEPS_TESTDRV_CONTINUITY = (Form1.STEPS_TESTDRV_FUNCTIONALITYDOWN = (Form1.STEPS_TESTDRV_FUNCTIONALITYUP = 0));
            // All four picture boxes get the same ICON_DELETE image.
            pictureBoxPressureLow.BackgroundImage = Properties.Resources.ICON_DELETE;
            pictureBoxBottom.BackgroundImage = Properties.Resources.ICON_DELETE;
            pictureBoxPressureControl.BackgroundImage = Properties.Resources.ICON_DELETE;
            pictureBoxMiddle.BackgroundImage = Properties.Resources.ICON_DELETE;
            // The injector test form's default-vacuum flag is set to true as part of the reset.
            Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM = true;
        }

        /// <summary>
        /// Event handler that sets the first series of chart1 to a line chart. It needs chart1 to
        /// have at least one series.
        /// </summary>
        private void SetSeriesType(object sender, EventArgs e)
        {
            chart1.Series[0].Type = SeriesChartType.Line;
        }

        /// <summary>
        /// Event handler that turns on 3D drawing for the first chart area.
        /// </summary>
        private void EnableChartArea3D(object sender, EventArgs e)
        {
            chart1.ChartAreas[0].Area3DStyle.Enable3D = true;
        }

        /// <summary>
        /// Despite its name, this handler turns 3D drawing off for the first chart area, which
        /// undoes EnableChartArea3D.
        /// </summary>
        private void ConfigureChartArea3D(object sender, EventArgs e)
        {
            chart1.ChartAreas[0].Area3DStyle.Enable3D = false;
        }
    }
}
