/*
 * Loads two kinds of comma-separated key/value files into shared static tables on Form1. Both
 * methods read line by line, take the text before the first comma as a key such as p00 and the
 * second field as the value, pass the value through UnwrapValue, and switch on the key to store it
 * into a field, converting numeric fields with Convert. LoadCustomData reads plain text and fills
 * successive records of customdatitest, starting a new record at each p00. LoadPilotage first
 * decrypts its file with FileCipher, fills pilotaggio_inj[0], and rebuilds
 * STRINGA_DI_PILOTAGGIO[0] from most of the numeric values. Unrecognised keys and blank lines
 * store nothing.
 */
using System;
using System.Windows.Forms;
using System.IO;

using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {

        /// <summary>
        /// Reads a plain-text file of key,value lines into row 0 of Form1.customdatitest, one
        /// record per p00 key, with the other keys filling fields of the most recent record.
        /// </summary>
        private void LoadCustomData(string fileName)
        {
            StreamReader reader = new StreamReader(fileName);
            char separator = ',';
            string line;
            // Record counter: it stays 0 until the first p00, so any keys that come before it
            // write into column 0.
            int index = 0;
            while (!reader.EndOfStream)
            {
                line = reader.ReadLine();
                // Only cmd[0] and cmd[1] are used, so anything after a second comma is dropped. A
                // non-empty line must contain at least one comma, or cmd[1] does not exist and
                // indexing it throws.
                string[] cmd = line.Split(new char[] { separator });
                String indice = null;
                String result = null;
                // A blank line leaves indice null, which matches no case in the switch below and
                // falls to default, so blank lines are skipped.
                if (line.Length > 0)
                {
                    indice = cmd[0];
                    result = cmd[1].Trim();
                    // The value is trimmed before and after UnwrapValue, so surrounding spaces
                    // from either step never reach the fields.
                    result = UnwrapValue(result);
                    result = result.Trim();
                }

                switch (indice)
                {
                    case "p00":
                        // The counter is bumped before Name is written, so the first record lands
                        // in column 1. For example, a file with two p00 blocks fills columns 1 and
                        // 2, and column 0 is never written by a p00 line.
                        index = index + 1;
                        Form1.customdatitest[0, index].Name = result;
                        break;
                    case "p02":
                        Form1.customdatitest[0, index].Measurement = result;
                        break;
                    case "p03":
                        // Convert.ToInt32 throws a FormatException on text that is not an integer.
                        // Nothing in this method catches it, so the exception goes to the caller
                        // and the remaining lines are not read.
                        Form1.customdatitest[0, index].AdjustingTime = Convert.ToInt32(result);
                        break;
                    case "p04":
                        Form1.customdatitest[0, index].MeasurementTime = Convert.ToInt32(result);
                        break;
                    case "p05":
                        Form1.customdatitest[0, index].FlowDivisor = Convert.ToInt32(result);
                        break;
                    case "p06":
                        // Float fields are parsed with Convert.ToSingle under the current culture.
                        // Values cannot contain a comma, because the line is split on commas.
                        Form1.customdatitest[0, index].NominalFlow = Convert.ToSingle(result);
                        break;
                    case "p07":
                        Form1.customdatitest[0, index].FlowRange = Convert.ToSingle(result);
                        break;

                    case "p08":
                        Form1.customdatitest[0, index].MotorSpeed = Convert.ToInt32(result);
                        break;

                    case "p09":
                        Form1.customdatitest[0, index].SettedPressure = Convert.ToInt32(result);
                        break;

                    case "p10":
                        Form1.customdatitest[0, index].InjectionRate = Convert.ToInt32(result);
                        break;

                    case "p11":
                        Form1.customdatitest[0, index].InRushTime = Convert.ToSingle(result);
                        break;

                    case "p12":
                        Form1.customdatitest[0, index].HoldTime = Convert.ToSingle(result);
                        break;

                    case "p13":
                        Form1.customdatitest[0, index].TotalPulseTime = Convert.ToSingle(result);
                        break;
                    // Keys with no case here, including p01, are ignored and do not advance the
                    // record counter.
                    default:
                        break;


                }
            }
            // Reached only when every line has been read without an exception.
            reader.Close();
        }



        /// <summary>
        /// Reads an encrypted key,value file into Form1.pilotaggio_inj[0]. It also concatenates the
        /// values of p07–p30 and p38 into Form1.STRINGA_DI_PILOTAGGIO[0], each prefixed by a
        /// semicolon.
        /// </summary>
        private void LoadPilotage(string fileName)
        {
            char[] separator;
            String indice;
            String result;
            FileCipher mycrypt = new FileCipher();

            // The combined string is cleared first, so each call rebuilds it from this file alone
            // instead of appending to the previous load.
            Form1.STRINGA_DI_PILOTAGGIO[0] = "";
            try
            {
                // The file is decrypted in full into memory with DecryptWithKeyOne. The
                // StreamReader below parses that decrypted text, not the raw file bytes.
                FileStream fs1 = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                MemoryStream MSDEC = new MemoryStream();
                mycrypt.DecryptWithKeyOne(fs1, MSDEC);

                string linea;
                StreamReader as1 = new StreamReader(MSDEC);
                while ((!as1.EndOfStream))
                {
                    linea = as1.ReadLine();
                    separator = new char[] { ',' };
                    // Same split rule as in LoadCustomData: a non-empty line must contain a comma,
                    // and fields after the second are ignored.
                    string[] cmd = linea.Split(separator);
                    indice = null;
                    result = null;
                    if (linea.Length > 0)
                    {
                        indice = cmd[0];

                        // Here the value is trimmed before the empty check but not after
                        // UnwrapValue. The text fields below therefore trim again when they are
                        // stored.
                        result = cmd[1].Trim();
                        // An empty value or "$" becomes "0" before UnwrapValue, so a blank drive
                        // parameter still yields text to store and convert.
                        if (result == "$" || result == null || result == "")
                            result = "0";
                        result = UnwrapValue(result);
                    }

                    // A blank line leaves indice null, which falls to default, so nothing is
                    // stored or appended for it.
                    switch (indice)
                    {
                        case "p00":
                            // Keys p00–p06 are stored as text; every later key is converted to an
                            // integer.
                            Form1.pilotaggio_inj[0].Name = result.Trim();
                            break;
                        case "p01":
                            Form1.pilotaggio_inj[0].Release = result.Trim();
                            break;
                        case "p02":
                            Form1.pilotaggio_inj[0].N1 = result.Trim();
                            break;
                        case "p03":
                            Form1.pilotaggio_inj[0].N2 = result.Trim();
                            break;
                        case "p04":
                            Form1.pilotaggio_inj[0].N3 = result.Trim();
                            break;
                        case "p05":
                            Form1.pilotaggio_inj[0].N4 = result.Trim();
                            break;
                        case "p06":
                            Form1.pilotaggio_inj[0].N5 = result.Trim();
                            break;
                        case "p07":
                            Form1.pilotaggio_inj[0].rslopeup = Convert.ToInt32(result);
                            // Each appended value gets a leading semicolon, so the string starts
                            // with ";". For example, lines p07,10 then p08,20 give ";10;20".
                            // Values are appended in the order their lines appear in the file, not
                            // in key order.
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p08":
                            Form1.pilotaggio_inj[0].rinrush1 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p09":
                            Form1.pilotaggio_inj[0].rboost = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p10":
                            Form1.pilotaggio_inj[0].rinrush2 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p11":
                            Form1.pilotaggio_inj[0].rslopedw = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p12":
                            Form1.pilotaggio_inj[0].rhold = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p13":
                            Form1.pilotaggio_inj[0].rslopeend = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p14":
                            Form1.pilotaggio_inj[0].rstop = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p15":
                            // From p15 the keys fill the t-prefixed fields, continuing the same
                            // append pattern into the combined string.
                            Form1.pilotaggio_inj[0].tslopeup = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p16":
                            Form1.pilotaggio_inj[0].tinrush1 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p17":
                            Form1.pilotaggio_inj[0].tboost = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p18":
                            Form1.pilotaggio_inj[0].tinrush2 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p19":
                            Form1.pilotaggio_inj[0].tslopedw = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p20":
                            Form1.pilotaggio_inj[0].thold = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p21":
                            Form1.pilotaggio_inj[0].tslopeend = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p22":
                            Form1.pilotaggio_inj[0].tstop = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p23":
                            // Keys p23 to p30 fill the rcnf-prefixed fields and are still appended
                            // to the combined string.
                            Form1.pilotaggio_inj[0].rcnfslopeup = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p24":
                            Form1.pilotaggio_inj[0].rcnfinrush1 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p25":
                            Form1.pilotaggio_inj[0].rcnfboost = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p26":
                            Form1.pilotaggio_inj[0].rcnfinrush2 = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p27":
                            Form1.pilotaggio_inj[0].rcnfslopedw = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p28":
                            Form1.pilotaggio_inj[0].rcnfhold = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p29":
                            Form1.pilotaggio_inj[0].rcnfslopeend = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p30":
                            Form1.pilotaggio_inj[0].rcnfstop = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;
                        case "p31":
                            // The cam values from p31 to p36 are stored only. They are not
                            // appended to STRINGA_DI_PILOTAGGIO[0].
                            Form1.pilotaggio_inj[0].cam1 = Convert.ToInt32(result);
                            break;
                        case "p32":
                            Form1.pilotaggio_inj[0].cam2 = Convert.ToInt32(result);
                            break;
                        case "p33":
                            Form1.pilotaggio_inj[0].cam3 = Convert.ToInt32(result);
                            break;
                        case "p34":
                            Form1.pilotaggio_inj[0].cam4 = Convert.ToInt32(result);
                            break;
                        case "p35":
                            Form1.pilotaggio_inj[0].cam5 = Convert.ToInt32(result);
                            break;
                        case "p36":
                            Form1.pilotaggio_inj[0].cam6 = Convert.ToInt32(result);
                            break;
                        case "p37":
                            // densoscv is stored but not added to the combined string.
                            Form1.pilotaggio_inj[0].densoscv = Convert.ToInt32(result);
                            break;
                        case "p38":
                            // p38 is appended to the combined string like p07–p30. It ends up at
                            // the end only if its line comes after theirs in the file.
                            Form1.pilotaggio_inj[0].HighVoltage = Convert.ToInt32(result);
                            Form1.STRINGA_DI_PILOTAGGIO[0] = Form1.STRINGA_DI_PILOTAGGIO[0] + ";" + result.ToString();
                            break;

                        // Unknown keys are ignored and leave both the stored fields and the
                        // combined string unchanged.
                        default:
                            break;

                    }

                }

            }
            catch (FileNotFoundException)
            {
                // Only a missing file is caught here. The file name is joined directly after the
                // message text with no separator. Other exceptions, such as a FormatException from
                // Convert.ToInt32, propagate to the caller, and any fields already stored stay
                // set.
                MessageBox.Show("Errore nel file di pilotaggio" + fileName);
            }
        }

    }
}
