/*
 * Loads an encrypted injector definition file into the shared static arrays of Form1:
 * injector-level fields go into one fixed slot of Form1.datiiniettore and per-test fields into
 * rows of Form1.datitest. ImportInjectorFile clears a few fields the file may omit, decrypts the
 * whole file into memory with FileCipher, then reads it line by line. Each line is split into a
 * key and a value, UnwrapValue rewrites the value, and a long chain of key comparisons picks the
 * target field. Test rows are addressed by a running index that each test-name line advances.
 * ResetTestData clears test text fields over the same row range the import walks.
 */
using Support2;
using System;
using System.Data.Linq;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Reads the file at the given path, decrypts it, and copies its key/value lines into
        /// Form1.datiiniettore and Form1.datitest; any exception raised while parsing is shown in a
        /// message box, and fields already assigned before the failure keep their new values.
        /// </summary>
        private void ImportInjectorFile(string percorso_file_autodiagnosi)
        {
            // The cipher is created before the reset loops but is used only once, inside the try,
            // to decrypt the file into memory.
            FileCipher cipher = new FileCipher();
            // A byte counter walks the injector slots. The three fields below are written only
            // when their keys appear in the file, so clearing them here keeps values from an
            // earlier import from surviving a file that lacks those keys.
            for (byte injector = (byte) NumberTable.GetNumber(1); injector < NumberTable.GetNumber(10); injector = (byte) (injector + NumberTable.GetNumber(2)))
            {
                Form1.datiiniettore[injector].QR_SubscriptionNeeded = "";
                Form1.datiiniettore[injector].G3P_Kit = "";
                Form1.datiiniettore[injector].MaxRequiredPressure = (short) NumberTable.GetNumber(1);
            }
            // Resets CodingFlowRange in every test row of the first dimension, over the same
            // start, bound and step that ResetTestData uses. A later file line with the coding
            // flow range key overwrites this default for its row.
            for (byte test = (byte) NumberTable.GetNumber(1); test < NumberTable.GetNumber(397); test = (byte) (test + NumberTable.GetNumber(2)))
            {
                Form1.datitest[NumberTable.GetNumber(1), test].CodingFlowRange = NumberTable.GetReal(8);
            }
            try
            {
                // The decrypted text goes into a MemoryStream so the source FileStream can be
                // closed at the end of the using block, before any parsing begins.
                MemoryStream decrypted = new MemoryStream();
                using (FileStream stream = new FileStream(percorso_file_autodiagnosi, FileMode.Open, FileAccess.Read))
                {
                    cipher.DecryptTrimmedText(stream, decrypted);
                }
                // This starting value is never read, because ReadLine replaces it at the top of
                // every loop pass before anything uses it.
                string line = ResourceLookup.GetString(59151);
                // Holds only the latest test name; each name line overwrites it before copying it
                // into the current test row.
                string testName = "";
                StreamReader reader = new StreamReader(decrypted);
                // The separator character is the NumberTable entry cast to char; every line is
                // split on it to separate the key from the value.
                char separator = (char) NumberTable.GetNumber(79);
                // Starting index of the test rows. A name line moves it forward one step before
                // writing, so per-test keys that appear before any name line go to this starting
                // row.
                int testIndex = NumberTable.GetNumber(1);
                while (!reader.EndOfStream)
                {
                    line = reader.ReadLine();
                    // Only one slot of the separator array is set. Any other slots keep the
                    // default '\0' char, which Split also treats as a separator.
                    char[] separators = new char[NumberTable.GetNumber(2)];
                    separators[NumberTable.GetNumber(1)] = separator;
                    // If a line holds fewer fields than the positions read below, indexing fields
                    // throws IndexOutOfRangeException. That exception lands in the catch and stops
                    // the import at that line.
                    string[] fields = line.Split(separators);
                    string key = null;
                    string value = null;
                    // Lines no longer than the threshold skip extraction. Key and value stay null,
                    // so such a line reaches the comparison chain with a null key.
                    if (line.Length > NumberTable.GetNumber(1))
                    {
                        key = fields[NumberTable.GetNumber(1)];
                        // The value is trimmed before the special-value swap and before
                        // UnwrapValue, so surrounding spaces cannot make the comparison below
                        // fail.
                        value = fields[NumberTable.GetNumber(2)].Trim();
                        if (value == ResourceLookup.GetString(59189))
                        {
                            value = ResourceLookup.GetString(59191);
                        }
                        // Every extracted value passes through UnwrapValue before dispatch, so all
                        // fields below receive the rewritten text, not the raw file text.
                        value = this.UnwrapValue(value);
                    }
                    if (key == ResourceLookup.GetString(59186))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].PulseFileName = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(59168))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].NewPulseFileName = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(59217))
                    {
                        // When the leading substring matches the resource string, Replace with
                        // null removes every occurrence of it, not just the leading one. A value
                        // shorter than the substring length makes Substring throw, which the catch
                        // reports.
                        if (value.Substring(NumberTable.GetNumber(1), NumberTable.GetNumber(2)) == ResourceLookup.GetString(58872))
                        {
                            value = value.Replace(ResourceLookup.GetString(58872), null);
                        }
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Serial = value.Trim();
                        // The serial comparison ignores case through ToUpper on both sides and is
                        // skipped entirely when Form1.SIMULATORE is set.
                        if (!Form1.SIMULATORE && (Form1.datiiniettore[NumberTable.GetNumber(1)].Serial.ToUpper() != Form1.SERIAL.ToUpper()))
                        {
                            // INVALID_PAR is first set from one NumberTable entry. Unless the
                            // serial equals the resource string checked next, it is then
                            // overwritten from another entry and a message box is shown.
                            Form1.INVALID_PAR = NumberTable.GetNumber(1) != 0;
                            if (Form1.datiiniettore[NumberTable.GetNumber(1)].Serial != ResourceLookup.GetString(58874))
                            {
                                Form1.INVALID_PAR = NumberTable.GetNumber(2) != 0;
                                MessageBox.Show(ResourceLookup.GetString(58848));
                            }
                        }
                    }
                    else if (key == ResourceLookup.GetString(59206))
                    {
                        // Same serial check as the branch above, but without the Form1.SIMULATORE
                        // bypass, so this key is checked against Form1.SERIAL in every mode.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Serial = value.Trim();
                        if (Form1.datiiniettore[NumberTable.GetNumber(1)].Serial.ToUpper() != Form1.SERIAL.ToUpper())
                        {
                            Form1.INVALID_PAR = NumberTable.GetNumber(1) != 0;
                            if (Form1.datiiniettore[NumberTable.GetNumber(1)].Serial != ResourceLookup.GetString(58874))
                            {
                                Form1.INVALID_PAR = NumberTable.GetNumber(2) != 0;
                                MessageBox.Show(ResourceLookup.GetString(58848));
                            }
                        }
                    }
                    else if (key == ResourceLookup.GetString(59252))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Model = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(59250))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Calibration_Id = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(59233))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Release = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(59241))
                    {
                        // Convert.ToInt16 throws FormatException for non-numeric text and
                        // OverflowException outside the short range. Either one aborts the
                        // remaining lines through the catch below.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].ResponseTime = Convert.ToInt16(value);
                    }
                    else if (key == ResourceLookup.GetString(59294))
                    {
                        // Overwrites the default set in the reset loop at the top. If the file has
                        // no such key, that default stays in place.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].MaxRequiredPressure = Convert.ToInt16(value);
                    }
                    else if (key == ResourceLookup.GetString(59274))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Points = Convert.ToByte(value);
                    }
                    else if (key == ResourceLookup.GetString(59313))
                    {
                        // Uses the Manufacturer value already stored when this line is read. The
                        // manufacturer key is a separate line, so if it comes later in the file,
                        // this test still sees the value left by an earlier import.
                        if (Form1.datiiniettore[NumberTable.GetNumber(1)].Manufacturer.ToUpper() == ResourceLookup.GetString(59933))
                        {
                            Form1.datiiniettore[NumberTable.GetNumber(1)].TestForResponseTime = ResourceLookup.GetString(59931);
                        }
                        else
                        {
                            Form1.datiiniettore[NumberTable.GetNumber(1)].TestForResponseTime = value.Trim();
                        }
                    }
                    else if (key == ResourceLookup.GetString(59309))
                    {
                        // The numbered fields N1 to N10 keep the unwrapped value as is, without
                        // the second Trim most string fields get.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N1 = value;
                    }
                    else if (key == ResourceLookup.GetString(59304))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N2 = value;
                    }
                    else if (key == ResourceLookup.GetString(59307))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N3 = value;
                    }
                    else if (key == ResourceLookup.GetString(59350))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N4 = value;
                    }
                    else if (key == ResourceLookup.GetString(59345))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N5 = value;
                    }
                    else if (key == ResourceLookup.GetString(59356))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N6 = value;
                    }
                    else if (key == ResourceLookup.GetString(59359))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N7 = value;
                    }
                    else if (key == ResourceLookup.GetString(59354))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N8 = value;
                    }
                    else if (key == ResourceLookup.GetString(59333))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N9 = value;
                    }
                    else if (key == ResourceLookup.GetString(59328))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].N10 = value;
                    }
                    else if (key == ResourceLookup.GetString(59340))
                    {
                        // Cleared in the reset loop at the top, so it ends up empty when the file
                        // has no line for it.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].QR_SubscriptionNeeded = value;
                    }
                    else if (key == ResourceLookup.GetString(59386))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].CodingWithoutInitialCode = value;
                    }
                    else if (key == ResourceLookup.GetString(58387))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].CodeType = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58372))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].CheckSum_M = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58383))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].NumberOfCodeChars = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58425))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].ImageFileName = value;
                    }
                    else if (key == ResourceLookup.GetString(58415))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].K_Coefficient = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58461))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].Manufacturer = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58434))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].InjectorCode = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58487))
                    {
                        // Also cleared at the top, so a file without this key leaves an empty kit
                        // string rather than a stale one.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].G3P_Kit = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58495))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].InjectorType = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58476))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].CharsMap = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58517))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].NominalClass = Convert.ToByte(value);
                    }
                    else if (key == ResourceLookup.GetString(58522))
                    {
                        // Point-type values are converted by Form1.convertipunti, not by Convert,
                        // so their accepted format follows that helper.
                        Form1.datiiniettore[NumberTable.GetNumber(1)].SlopeUp = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58498))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].SlopeDown = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58548))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].InRushLevel = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58552))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].HoldLevel = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58530))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].HighVoltage = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58582))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].OnTime = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58589))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].OffTime = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58565))
                    {
                        Form1.datiiniettore[NumberTable.GetNumber(1)].MaxInRushTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58571))
                    {
                        // A test-name line starts a new test row. It advances testIndex by one
                        // step and stores the name there, and every per-test key below writes into
                        // that row until the next name line. An index past the array bound throws
                        // IndexOutOfRangeException, which the catch reports.
                        testName = value.Trim();
                        testIndex += NumberTable.GetNumber(2);
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].Name = testName;
                    }
                    else if (key == ResourceLookup.GetString(58621))
                    {
                        // Like every per-test branch, this writes to the current testIndex row. A
                        // per-test key placed before any name line therefore modifies the starting
                        // row.
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].Info = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58618))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].TestTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58595))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].MotorSpeed = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58646))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].SettedPressure = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58629))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].Measurement = value;
                    }
                    else if (key == ResourceLookup.GetString(58633))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].AdjustingTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58687))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].MeasurementTime = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58671))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].FlowDivisor = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58707))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].NominalFlow = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58695))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].FlowRange = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58697))
                    {
                        // The direct nominal flow also overwrites NominalFlow. Whichever of the
                        // plain and direct keys comes later in the file decides the stored
                        // NominalFlow.
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].DirectNominalFlow = Form1.convertipunti(value);
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].NominalFlow = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58747))
                    {
                        // Same pairing as above: the direct flow range replaces FlowRange too, so
                        // file order decides the final FlowRange.
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].DirectFlowRange = Form1.convertipunti(value);
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].FlowRange = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58731))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].InjectionRate = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58777))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].InRushTime = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58764))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].HoldTime = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58805))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].TotalPulseTime = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58788))
                    {
                        // Replaces the default CodingFlowRange set for every row before the try
                        // block.
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].CodingFlowRange = Form1.convertipunti(value);
                    }
                    else if (key == ResourceLookup.GetString(58836))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].MaxCorrection = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58842))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].CodeField = value.Trim();
                    }
                    else if (key == ResourceLookup.GetString(58828))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].Position = Convert.ToInt32(value);
                    }
                    else if (key == ResourceLookup.GetString(58869))
                    {
                        Form1.datitest[NumberTable.GetNumber(1), testIndex].Resolution = Form1.convertipunti(value);
                    }
                }
            }
            catch (Exception exception)
            {
                // Shows the full exception text, including the stack trace. Values assigned before
                // the failing line are not rolled back.
                MessageBox.Show(exception.ToString());
            }
        }

        /// <summary>
        /// Builds a new string by walking the input from the NumberTable start index with the
        /// NumberTable stride. Each character equal to one specific code becomes the replacement
        /// character, and every other visited character is copied unchanged.
        /// </summary>
        private string UnwrapValue(string bitsarray)
        {
            // The replacement character comes from a NumberTable entry cast to char.
            char replacement = (char) NumberTable.GetNumber(63);
            string result = "";
            for (int i = NumberTable.GetNumber(1); i < bitsarray.Length; i += NumberTable.GetNumber(2))
            {
                char current = bitsarray[i];
                // The comparison is between the char and an int from NumberTable, so the char is
                // matched by its numeric code.
                if (bitsarray[i] == NumberTable.GetNumber(52))
                {
                    // The result grows by string concatenation, one character per visited
                    // position, so it is never longer than the input.
                    result += replacement.ToString();
                }
                else
                {
                    result += current.ToString();
                }
            }
            return result;
        }

        /// <summary>
        /// Clears Name, CodeField and Measurement in each test row of Form1.datitest, and Name in
        /// the matching rows of Form1.customdatitest. It uses the same start, bound and step as the
        /// CodingFlowRange reset in ImportInjectorFile, so both cover the same rows.
        /// </summary>
        private void ResetTestData()
        {
            for (int num = NumberTable.GetNumber(1); num < NumberTable.GetNumber(397); num += NumberTable.GetNumber(2))
            {
                Form1.datitest[NumberTable.GetNumber(1), num].Name = "";
                Form1.datitest[NumberTable.GetNumber(1), num].CodeField = "";
                Form1.datitest[NumberTable.GetNumber(1), num].Measurement = "";
                Form1.customdatitest[NumberTable.GetNumber(1), num].Name = "";
            }
        }
    }
}
