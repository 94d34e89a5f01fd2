/*
 * Loads an injector's parameter set from a file and publishes it through two static properties: a
 * header record (current_InjectorData) and a list of test steps (current_InjectorTestDataList).
 * ReadFile parses decrypted "key=value" text. ReadFileXMLPiezo and ReadFileXMLNew decrypt XML and
 * deserialize it through the DeserializeStreamParam helpers. ReadFileXML deserializes an
 * unencrypted XML file directly. Every Read method first resets both statics, fills a local copy
 * and then publishes it, so callers should read the statics only after the call returns. Every
 * Read method shares that one pair of statics, so each read replaces the previous one for all
 * instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Support2;

namespace RAILMASTER
{
    /// <summary>
    /// Has no instance fields; its methods read and write the shared static properties, so results
    /// from one instance are visible through any other.
    /// </summary>
    public class ParamDataInj
    {
        /// <summary>
        /// Header of an injector parameter set. It is a value type, so assigning or reading it
        /// copies every field. The loaders therefore build a local copy and assign it to the static
        /// property in one step.
        /// </summary>
        public struct InjectorData
        {
            /// <summary>
            /// Set from "File profile" in ReadFile and from Profile in the XML readers.
            /// </summary>
            public string PulseFileName;
            public string NewPulseFileName;
            public string Serial;
            public string Release;
            /// <summary>
            /// Number of test points. ReadFile derives it from test names through CountPoint; the
            /// XML readers take it from the file.
            /// </summary>
            public byte Points;
            public string Manufacturer;
            public string InjectorCode;
            public string G3P_Kit;
            public string InjectorType;
            public string CharsMap;
            public byte NominalClass;
            public string Model;
            /// <summary>
            /// Not assigned anywhere in this class, so it stays null unless other code sets it.
            /// </summary>
            public string estensione_parametro;
            public string Calibration_Id;
            public string QR_SubscriptionNeeded;
            public string CODICE;
            /// <summary>
            /// Only ReadFileXML assigns it, always to "*".
            /// </summary>
            public string OLD_CODICE;
            public string SN;
            /// <summary>
            /// ReadFile parses this with Convert.ToInt16, so a text value outside -32768..32767
            /// makes the whole read fail even though the field is an int.
            /// </summary>
            public int ResponseTime;
            public int MaxRequiredPressure;
            public string TestForResponseTime;
            public string N1;
            public string N2;
            public string N3;
            public string N4;
            public string N5;
            public string N6;
            public string N7;
            public string N8;
            public string N9;
            public string N10;
            /// <summary>
            /// The Isa* fields are filled only by the XML readers; ReadFile has no keys for them.
            /// </summary>
            public string IsaL;
            public string IsaV;
            public string IsaVLP;
            public string IsaVMP;
            public string IsaVNP;
            public string CodeType;
            public int CheckSum_M;
            /// <summary>
            /// Set by ReadFile from "N° Characters", and by ReadFileXMLPiezo from the encoding type
            /// (for example 11 for TYPE_0 and 9 for TYPE_1).
            /// </summary>
            public int NumberOfCodeChars;
            public string ImageFileName;
            public int K_Coefficient;

            /// <summary>
            /// One test step. ReadFile builds these from consecutive key lines that start at a
            /// "test name" key. The XML readers build one per TestData element in the file.
            /// </summary>
            public struct TestData
            {
                public string Name;
                public string Info;
                public string Measurement;
                public int AdjustingTime;
                public int MeasurementTime;
                /// <summary>
                /// ReadFile stores the "Injection rate" value here. The XML readers derive it as
                /// 3600 divided by InjectionRate.
                /// </summary>
                public float FlowDivisor;
                public float NominalFlow;
                public float FlowRange;
                /// <summary>
                /// The Direct* pair holds the same values as NominalFlow and FlowRange when set
                /// from "Target"/"Tol" or from the XML, but "Target flow"/"Tolerance" set only the
                /// non-direct pair.
                /// </summary>
                public float DirectNominalFlow;
                public float DirectFlowRange;
                public int MotorSpeed;
                /// <summary>
                /// RemoveInvalidTest drops tests whose value here is -1, but only after ReadFile.
                /// </summary>
                public int SettedPressure;
                public int TestPressure;
                public int InjectionRate;
                public float InRushTime;
                public float HoldTime;
                public float TotalPulseTime;
                /// <summary>
                /// Not assigned by any reader in this class.
                /// </summary>
                public int priorita;
                public float CodingFlowRange;
                public int MaxCorrection;
                public string CodeField;
                public int TestTime;
                public int Position;
                public float Resolution;
                /// <summary>
                /// Only the XML readers set this; ReadFile leaves it 0.
                /// </summary>
                public int Pulser_HV;
            }
        };

        /// <summary>
        /// Static and of struct type, so `current_InjectorData.Field = x` cannot compile through
        /// the property; code must replace the whole value. Each Read method resets it at the start
        /// and assigns the final value at the end.
        /// </summary>
        public static ParamDataInj.InjectorData  current_InjectorData { get; set; }
        /// <summary>
        /// Test steps of the current injector, in file order. ReadFileXMLNew replaces it with the
        /// deserialized list rather than filling a new one.
        /// </summary>
        public static List<ParamDataInj.InjectorData.TestData> current_InjectorTestDataList { get; set; }

        /// <summary>
        /// Does nothing; all state lives in the static properties.
        /// </summary>
        public ParamDataInj()
        {
        }

        /// <summary>
        /// Carica i dati dell'iniettore dal file di testo.
        /// </summary>
        /// <param name="filename">La stringa contenente il file da leggere.</param>
        /// <returns>TRUE in caso di successo, FALSE altrimenti.</returns>
        public bool ReadFile(string filename, int offset)
        {
            // Stays true unless an exception escapes the parsing loop; the statics are published
            // in either case.
            bool result = true;
            ParamDataInj.InjectorData injectorData = new ParamDataInj.InjectorData();
            ParamDataInj.InjectorData.TestData testData = new ParamDataInj.InjectorData.TestData();
            // The statics are reset before any I/O, so a failed read never leaves the previous
            // injector's data in place.
            current_InjectorData = new ParamDataInj.InjectorData();
            current_InjectorTestDataList = new List<InjectorData.TestData>();
            // The offset argument is handed only to the cipher and has no other use in this
            // method.
            FileCipher t = new FileCipher(offset);

            try
            {
                 // If opening the file throws, for example because it does not exist, the catch
                 // below sets result to false and marks the type "Not Found".
                 FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                 MemoryStream ms = new MemoryStream();
                 // The using block disposes the file stream once its contents have been decrypted
                 // into ms. Parsing then reads only from memory.
                 using (fs)
                     t.DecryptTrimmedText(fs, ms);

                string line = "";
                string tagName = "";
                 StreamReader str = new StreamReader(ms);
                 char c = '=';
                 while (!str.EndOfStream)
                 {
                     line = str.ReadLine();
                     // Only the first two pieces of the split are used, so an '=' inside a value
                     // would cut it short. Values therefore carry '=' as '~', which is put back
                     // below. A non-empty line with no '=' makes buff[1] throw, which fails the
                     // whole read.
                     string[] buff = line.Split(c);
                     string propName = "";
                     string propValue = "";

                     // Empty lines leave propName as "", which matches no case and is skipped.
                     if (line.Length > 0)
                     {
                         propName = buff[0];
                         propValue = buff[1].Trim();
                         // The literal value "empty" stands for an empty string. For example,
                         // "Image_FileName=empty" stores "".
                         if (propValue == "empty")
                             propValue = "";
                         // Restores '=' characters after the split. For example, "Tag=A~B" gives
                         // propName "Tag" and value "A=B".
                         propValue = propValue.Replace("~", "=");
                     }

                     
                    // Keys are matched exactly and case-sensitively, including inner spaces.
                    // propName is not trimmed, so a space before the '=' prevents a match. Unknown
                    // keys are ignored. A repeated key overwrites the earlier value, but "test
                    // name" instead starts a new test.
                    switch (propName)
                    {
                        case "File profile":
                            injectorData.PulseFileName = propValue.Trim();
                            break;

                        case "New File Profile":
                            injectorData.NewPulseFileName = propValue.Trim();
                            break;

                        case "Serial":
                            {
                                // A value that starts with ';' loses every ';' it contains, not
                                // just the first. For example, ";12;34" becomes "1234". An empty
                                // value makes Substring throw and fails the read.
                                if (propValue.Substring(0, 1) == ";")
                                {
                                    propValue = propValue.Replace(";", null);
                                }

                                injectorData.Serial = propValue.Trim();
                            }
                            break;

                        case "Model":
                            injectorData.Model = propValue.Trim();
                            break;

                        case "IdCode":
                            injectorData.Calibration_Id = propValue.Trim();
                            break;

                        case "Release":
                            injectorData.Release = propValue.Trim();
                            break;

                        case "ResponseTime":
                            // Convert.ToInt16 throws on non-numeric or out-of-range text, and the
                            // catch turns that into a failed read.
                            injectorData.ResponseTime = Convert.ToInt16(propValue);
                            break;

                        case "MaxRequiredPressure":
                            injectorData.MaxRequiredPressure = Convert.ToInt16(propValue);
                            break;

                        case "TestForResponseTime":
                            // Depends on "Manufact" having been parsed on an earlier line, because
                            // Manufacturer is read here. If that key has not appeared yet,
                            // Manufacturer is null, ToUpper throws, and the read fails. A match on
                            // the fixed manufacturer name forces "OLD" and ignores the file's
                            // value.
                            if (injectorData.Manufacturer.ToUpper() == "IXDALIN")
                            {
                                injectorData.TestForResponseTime = "OLD";
                            }
                            else
                                injectorData.TestForResponseTime = propValue.Trim();

                            break;

                        // N1..N10 are stored untrimmed, unlike most other string fields.
                        case "N1":
                            injectorData.N1 = propValue;
                            break;

                        case "N2":
                            injectorData.N2 = propValue;
                            break;

                        case "N3":
                            injectorData.N3 = propValue;
                            break;

                        case "N4":
                            injectorData.N4 = propValue;
                            break;

                        case "N5":
                            injectorData.N5 = propValue;
                            break;

                        case "N6":
                            injectorData.N6 = propValue;
                            break;

                        case "N7":
                            injectorData.N7 = propValue;
                            break;

                        case "N8":
                            injectorData.N8 = propValue;
                            break;

                        case "N9":
                            injectorData.N9 = propValue;
                            break;

                        case "N10":
                            injectorData.N10 = propValue;
                            break;

                        case "QR_SubscriptionNeeded":
                            injectorData.QR_SubscriptionNeeded = propValue;
                            break;

                        case "Tag":
                            injectorData.CodeType = propValue.Trim();
                            break;

                        case "Checksum_M":
                            injectorData.CheckSum_M = Convert.ToInt32(propValue);
                            break;

                        // The key includes the '°' character, so the decrypted text must contain
                        // exactly that character for this case to match.
                        case "N° Characters":
                            injectorData.NumberOfCodeChars = Convert.ToInt32(propValue);
                            break;

                        case "Image_FileName":
                            injectorData.ImageFileName = propValue;
                            break;

                        case "Type K coeff":
                            injectorData.K_Coefficient = Convert.ToInt32(propValue);
                            break;

                        case "Manufact":
                            injectorData.Manufacturer = propValue.Trim();
                            break;

                        case "inj":
                            injectorData.InjectorCode = propValue.Trim();
                            break;

                        case "Required kit":
                            injectorData.G3P_Kit = propValue.Trim();
                            break;

                        case "InjType":
                            injectorData.InjectorType = propValue.Trim();
                            break;

                        case "CharsMap":
                            injectorData.CharsMap = propValue.Trim();
                            break;

                        case "Nominal class":
                            // Convert.ToByte accepts only 0..255; anything else fails the read.
                            injectorData.NominalClass = Convert.ToByte(propValue);
                            break;

                        // Starts a new test block. The test being built is appended only if it
                        // already has a name. Test keys that appear before the first "test name"
                        // therefore land in the first test. Because TestData is a struct, Add
                        // stores a copy, and a fresh value is then started.
                        case "test name":
                            { 
                                if (testData.Name != null)
                                {
                                    current_InjectorTestDataList.Add(testData);
                                    testData = new ParamDataInj.InjectorData.TestData();
                                }
                                
                                tagName = propValue.Trim();
                                testData.Name = tagName;
                            }
                            break;
                        case "test info":
                            {
                                // Both a blank value and the word "empty" give an empty Info.
                                if (propValue.Trim() == "" || propValue.Trim() == "empty")
                                    testData.Info = "";
                                else
                                    testData.Info = propValue.Trim();
                            }
                            break;

                        // "ms test" sets TestTime, which is separate from the "ms adj" and "ms
                        // meas" durations.
                        case "ms test":
                            testData.TestTime = Convert.ToInt32(propValue);
                            break;

                        case "MotSpeed":
                            testData.MotorSpeed = Convert.ToInt32(propValue);
                            break;

                        case "SetPressure":
                            testData.SettedPressure = Convert.ToInt32(propValue);
                            break;

                        case "mpsec measure":
                            testData.Measurement = propValue;
                            break;

                        case "ms adj":
                            testData.AdjustingTime = Convert.ToInt32(propValue);
                            break;

                        case "ms meas":
                            testData.MeasurementTime = Convert.ToInt32(propValue);
                            break;

                        // The conversion of these numeric texts is done by Util.ConvParamValue
                        // rather than Convert. Its parsing rules apply to every float field here.
                        case "Injection rate":
                            testData.FlowDivisor = Util.ConvParamValue(propValue);
                            break;
                        case "Target flow":
                            testData.NominalFlow = Util.ConvParamValue(propValue);
                            break;
                        case "Tolerance":
                            testData.FlowRange = Util.ConvParamValue(propValue);
                            break;

                        // Sets both the direct and the plain target. If "Target flow" also
                        // appears, whichever of the two comes later decides NominalFlow.
                        case "Target":
                            {
                                testData.DirectNominalFlow = Util.ConvParamValue(propValue);
                                testData.NominalFlow = Util.ConvParamValue(propValue);
                            }
                            break;

                        // Works like "Target": whichever of "Tolerance" and "Tol" comes later
                        // decides FlowRange.
                        case "Tol":
                            {
                                testData.DirectFlowRange = Util.ConvParamValue(propValue);
                                testData.FlowRange = Util.ConvParamValue(propValue);
                            }
                            break;

                        case "InjrateGkg":
                            testData.InjectionRate = Convert.ToInt32(propValue);
                            break;

                        case "Injrush":
                            testData.InRushTime = Util.ConvParamValue(propValue);
                            break;

                        case "Holdtime":
                            testData.HoldTime = Util.ConvParamValue(propValue);
                            break;

                        case "Total":
                            testData.TotalPulseTime = Util.ConvParamValue(propValue);
                            break;

                        case "CodingFlowRange":
                            testData.CodingFlowRange = Util.ConvParamValue(propValue);
                            break;

                        case "Max correction":
                            testData.MaxCorrection = Convert.ToInt32(propValue);
                            break;

                        case "Code field":
                            testData.CodeField = propValue.Trim();
                            break;

                        case "Position":
                            testData.Position = Convert.ToInt32(propValue);
                            break;

                        case "Rapporto In Out":
                            testData.Resolution = Util.ConvParamValue(propValue);
                            break;
                    }
                 }
                // Appends the last test after the loop ends, because no further "test name" line
                // will flush it. This happens even when it has no name, so a file with no test
                // blocks still yields one default entry.
                current_InjectorTestDataList.Add(testData);
            }
            catch (Exception)
            {
                // Tests already appended stay in the list, but the test being built when the
                // exception occurred is dropped.
                result = false;
                injectorData.InjectorType = "Not Found";
            }
            // Runs after both success and failure. CountPoint reads the static list, so it must
            // come after parsing. It also runs before RemoveInvalidTest, so tests removed there
            // still count toward Points.
            injectorData.Points = CountPoint();
            current_InjectorData = injectorData;
            RemoveInvalidTest();
            return result;
        }

        /// <summary>
        /// Conta il numero di punti da testare
        /// </summary>
        /// <returns>Ritorna un byte contenente il numero di punti</returns>
        private byte CountPoint()
        {
            // Returns 0 when no test name qualifies.
            byte NumberOfPoint = 0;
            #region Punti X
            // Only names of exactly six characters that start with 'X' count. The value is the
            // number left after trimming 'X' from both ends. For example, "X00012" gives "00012",
            // which is 12. If several names qualify, the last one in the list wins. Text that does
            // not parse or exceeds 255, such as "X12345", is ignored without error.
            foreach (ParamDataInj.InjectorData.TestData i in ParamDataInj.current_InjectorTestDataList)
            {
                if (!string.IsNullOrEmpty(i.Name) && (i.Name[0] == 'X') && (i.Name.Length == 6))
                {
                    string NewName = i.Name.Trim(new char[] { 'X' });
                    try
                    {
                        NumberOfPoint = Convert.ToByte(NewName);
                    }
                    catch { }
                }
            }
            #endregion

            return NumberOfPoint;
        }

        /// <summary>
        /// Runs two passes over the static list: first it drops tests whose Name is exactly ""
        /// (null names stay), then tests whose SettedPressure is -1. Remove deletes the first
        /// element equal by value. Any earlier equal element would already have been removed by the
        /// same rule, so this is the element at i. Decrementing i makes the loop re-examine the
        /// element that shifted into that index.
        /// </summary>
        private void RemoveInvalidTest()
        {
            for (int i = 0; i < ParamDataInj.current_InjectorTestDataList.Count; i++)
            {
                ParamDataInj.InjectorData.TestData j = ParamDataInj.current_InjectorTestDataList[i];

                if (j.Name == "")
                {
                    current_InjectorTestDataList.Remove(j);
                    i--;
                }
            }

            for (int i = 0; i < ParamDataInj.current_InjectorTestDataList.Count; i++)
            {
                ParamDataInj.InjectorData.TestData j = ParamDataInj.current_InjectorTestDataList[i];
                if (j.SettedPressure == -1)
                {
                    current_InjectorTestDataList.Remove(j);
                    i--;
                }
             }
        }

        /// <summary>
        /// XmlSerializer reads from the stream's current position, so the stream must already be
        /// positioned at the start of the XML. Malformed XML throws InvalidOperationException,
        /// which the callers catch.
        /// </summary>
        public ParamData DeserializeStreamParam(MemoryStream stream)
        {
            var serializer = new XmlSerializer(typeof(ParamData));

            return (ParamData)serializer.Deserialize(stream);
        }
        /// <summary>
        /// Same as DeserializeStreamParam, but the XML root maps to ParamInj, which carries an
        /// InjectorData and its test list directly.
        /// </summary>
        public ParamInj DeserializeStreamParam2(MemoryStream stream)
        {
            var serializer = new XmlSerializer(typeof(ParamInj));

            return (ParamInj)serializer.Deserialize(stream);
        }

        public bool ReadFileXMLPiezo(string filename, int offset)
        {
            // If the file does not exist, nothing is read and the method returns true with both
            // statics left empty.
            bool result = true;
            ParamDataInj.InjectorData injectorData = new ParamDataInj.InjectorData();
            current_InjectorData = new ParamDataInj.InjectorData();
            current_InjectorTestDataList = new List<InjectorData.TestData>();

            try
            {
                if (File.Exists(filename))
                {
                    FileCipher t = new FileCipher(offset);
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    MemoryStream ms = new MemoryStream();
                    // A decryption failure only clears result; the method goes on to try to
                    // deserialize whatever reached ms.
                    try
                    {
                        using (fs)
                            t.DecryptTrimmedText(fs, ms);
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                    ParamData params_file = new ParamData();

                    // If deserialization fails, params_file keeps its newly constructed default
                    // and the mapping below runs on it. Any exception raised during that mapping
                    // falls through to the outer catch.
                    try
                    {
                        params_file = this.DeserializeStreamParam(ms);
                    }
                    catch (Exception)
                    {
                        result = false;
                    }

                    injectorData.InjectorCode = params_file.Injname;
                    injectorData.PulseFileName = params_file.Profile;
                    injectorData.NewPulseFileName = params_file.NewProfile;
                    injectorData.Release = params_file.DataParam;
                    // Unlike ReadFile, Points comes straight from the file, and neither CountPoint
                    // nor RemoveInvalidTest is applied to this reader's results.
                    injectorData.Points = (Byte)params_file.Points;
                    injectorData.Manufacturer = params_file.Manufacturer;
                    injectorData.Model = params_file.Model;
                    // Any other kit type leaves G3P_Kit null.
                    if (params_file.RequiredKit == RequiredKitType.QR)
                        injectorData.G3P_Kit = "QR";
                    injectorData.QR_SubscriptionNeeded = params_file.SubscriptionNeeded;
                    // InjType values other than 0 and 1 leave InjectorType null.
                    if (((Byte)params_file.InjType) == 0x00)
                        injectorData.InjectorType = "DPI trasc + FTTH + FTTC";
                    else if (((Byte)params_file.InjType) == 0x01)
                        injectorData.InjectorType = "DPI trasc + FTTH + FTTC Piezo";
                    // Each encoding type sets both a label and the expected code length. An
                    // unlisted type leaves CodeType null and NumberOfCodeChars 0.
                    switch (params_file.CodeType)
                    {
                        case EncodingType.NO_CODING: injectorData.CodeType = "NO_ENCODING"; break;
                        case EncodingType.TYPE_0: injectorData.CodeType = "TYPE0 ENCODING"; injectorData.NumberOfCodeChars = 11; break;
                        case EncodingType.TYPE_1: injectorData.CodeType = "TYPE1 ENCODING"; injectorData.NumberOfCodeChars = 9; break;
                        case EncodingType.TYPE_2: injectorData.CodeType = "TYPE2 ENCODING"; injectorData.NumberOfCodeChars = 10; break;
                        case EncodingType.TYPE_3: injectorData.CodeType = "TYPE3 ENCODING"; injectorData.NumberOfCodeChars = 0; break;
                        case EncodingType.TYPE_4: injectorData.CodeType = "IVECO TYPE 0 ENCODING"; injectorData.NumberOfCodeChars = 11; break;
                        case EncodingType.TYPE_5: injectorData.CodeType = "IVECO TYPE 1 ENCODING"; injectorData.NumberOfCodeChars = 10; break;
                        case EncodingType.TYPE_6: injectorData.CodeType = "IVECO TYPE 2 ENCODING"; injectorData.NumberOfCodeChars = 12; break;
                        case EncodingType.TYPE_7: injectorData.CodeType = "IVECO TYPE 3 ENCODING"; injectorData.NumberOfCodeChars = 12; break;
                        default: break;
                    }
                    injectorData.ResponseTime = params_file.ResponseTime;
                    injectorData.TestForResponseTime = params_file.TestForResponseTime;
                    injectorData.MaxRequiredPressure = params_file.MaxRequiredPressure;
                    injectorData.ImageFileName = params_file.ImageFileName;
                    injectorData.K_Coefficient = params_file.K_Coefficient;
                    injectorData.CheckSum_M = params_file.Checksum_M;
                    injectorData.Calibration_Id = params_file.Calibration_Id.ToString();
                    injectorData.NominalClass = (Byte)params_file.NominalClass;
                    injectorData.CharsMap = params_file.CharsMap;
                    injectorData.N1 = params_file.N1;
                    injectorData.N2 = params_file.N2;
                    injectorData.N3 = params_file.N3;
                    injectorData.N4 = params_file.N4;
                    injectorData.N5 = params_file.N5;
                    injectorData.N6 = params_file.N6;
                    injectorData.N7 = params_file.N7;
                    injectorData.N8 = params_file.N8;
                    injectorData.N9 = params_file.N9;
                    injectorData.N10 = params_file.N10;
                    injectorData.IsaL = params_file.IsaL;
                    injectorData.IsaV = params_file.IsaV;
                    injectorData.IsaVLP = params_file.IsaVLP;
                    injectorData.IsaVMP = params_file.IsaVMP;
                    injectorData.IsaVNP = params_file.IsaVNP;

                    foreach (TestData code_params in params_file.ListTestData)
                    {
                        ParamDataInj.InjectorData.TestData piezoTestData = new ParamDataInj.InjectorData.TestData();

                        
                        piezoTestData.Info = code_params.NameTest;
                        // Names containing "BEG" or "END" are used as they are, with an empty
                        // Info. Other names join TP and NameTest with "-". For example, TP "T3"
                        // and NameTest "Idle" give "T3-Idle".
                        if(code_params.TP.Contains("BEG") || code_params.TP.Contains("END"))
                        {
                            piezoTestData.Info = "";
                            piezoTestData.Name = code_params.TP;
                        }else
                            piezoTestData.Name = code_params.TP + "-" + piezoTestData.Info;
                        
                        // TestTime is set to the adjusting time, so TestTime and AdjustingTime are
                        // always equal for tests from this reader.
                        piezoTestData.TestTime = code_params.TimeAdj;
                        piezoTestData.AdjustingTime = code_params.TimeAdj;
                        piezoTestData.MeasurementTime = code_params.TimeMeas;
                        // A Measurement byte of 0x04 gives "bwd" and 0x01 gives "combined"; every
                        // other value gives "fwd".
                        if ((Byte)code_params.Measurement == 0x04)
                            piezoTestData.Measurement = "bwd";
                        else if ((Byte)code_params.Measurement == 0x01)
                            piezoTestData.Measurement = "combined";
                        else
                            piezoTestData.Measurement = "fwd";

                        // Maps the encoding-field enum to the short labels used by this reader.
                        // ReadFileXML uses different labels for some of the same values, such as
                        // "NOENC" and "ENZONE". Unlisted values leave CodeField null.
                        switch (code_params.CodeField)
                        {
                            case TestEncodingFieldType.NO_ENCODING: { piezoTestData.CodeField = "NO_ENC"; break; }
                            case TestEncodingFieldType.BAR_CODE: { piezoTestData.CodeField = "BAR_CODE"; break; }
                            case TestEncodingFieldType.CHAR_MAP: { piezoTestData.CodeField = "CHAR_MAP"; break; }
                            case TestEncodingFieldType.DELTA_TM: { piezoTestData.CodeField = "DELTA_TM"; break; }
                            case TestEncodingFieldType.ENCODING_ISA: { piezoTestData.CodeField = "ENC_ISA"; break; }
                            case TestEncodingFieldType.ENCODING_QR: { piezoTestData.CodeField = "ENC_QR"; break; }
                            case TestEncodingFieldType.ENCODING_ZONE: { piezoTestData.CodeField = "ENC_ZONE"; break; }
                            case TestEncodingFieldType.ENCODING_COARSE: { piezoTestData.CodeField = "COARSE"; break; }
                            case TestEncodingFieldType.ENCODING_MAX: { piezoTestData.CodeField = "MAX"; break; }
                            case TestEncodingFieldType.ENCODING_FINE: { piezoTestData.CodeField = "FINE"; break; }
                            default: break;
                        }
                        piezoTestData.MotorSpeed = code_params.RPM;
                        piezoTestData.SettedPressure = code_params.Pressure;
                        piezoTestData.InjectionRate = code_params.InjectionRate;
                        // Computed in float arithmetic. For example, an InjectionRate of 1000
                        // gives 3.6. A rate of 0 gives positive infinity rather than an exception.
                        piezoTestData.FlowDivisor = 3600f / code_params.InjectionRate;
                        piezoTestData.TotalPulseTime = code_params.Pulse;
                        piezoTestData.CodingFlowRange = code_params.CodingFlowRange;
                        piezoTestData.Resolution = code_params.Resolution;
                        piezoTestData.MaxCorrection = code_params.MaxCorrection;
                        piezoTestData.Position = code_params.Position;
                        piezoTestData.Pulser_HV = code_params.Pulser_HV;
                        piezoTestData.NominalFlow = code_params.Target;
                        piezoTestData.DirectNominalFlow = code_params.Target;
                        piezoTestData.FlowRange = code_params.Tolerance;
                        piezoTestData.DirectFlowRange = code_params.Tolerance;

                        current_InjectorTestDataList.Add(piezoTestData);
                        piezoTestData = new ParamDataInj.InjectorData.TestData();
                    }
                }
            }
            catch (Exception)
            {
                result = false;
                injectorData.InjectorType = "Not Found";
            }

            // Published even after a failure, so a failed read leaves the header marked "Not
            // Found" along with any tests added before the error.
            current_InjectorData = injectorData;

            return result;

        }


        /// <summary>
        /// Reads plain XML with no decryption and no offset. Several header fields copied from the
        /// file are then replaced by fixed values, so only the later assignment takes effect.
        /// </summary>
        public bool ReadFileXML(string filename)
        {
            bool result = true;
            ParamDataInj.InjectorData injectorData = new ParamDataInj.InjectorData();
            current_InjectorData = new ParamDataInj.InjectorData();
            current_InjectorTestDataList = new List<InjectorData.TestData>();

            try
            {
                if (File.Exists(filename))
                {
                    ParamData params_file = new ParamData();
                    // Any error from Util.DeserializeFileObject goes to the catch below, which
                    // sets the "not Found" marker text.
                    params_file = (ParamData)Util.DeserializeFileObject<ParamData>(filename);

                    injectorData.InjectorCode = params_file.Injname;
                    injectorData.PulseFileName = params_file.Profile;
                    // NewPulseFileName takes Profile, the same source as PulseFileName, not
                    // NewProfile.
                    injectorData.NewPulseFileName = params_file.Profile;
                    injectorData.Release = params_file.DataParam;
                    injectorData.Points = (Byte)params_file.Points;
                    injectorData.Manufacturer = params_file.Manufacturer;
                    // Replaces the manufacturer read from the file with a fixed name.
                    injectorData.Manufacturer = "UCAN";
                    injectorData.Model = params_file.Model;
                    // A QR kit type maps to "INT" here, whereas ReadFileXMLPiezo maps it to "QR".
                    if (params_file.RequiredKit == RequiredKitType.QR)
                        injectorData.G3P_Kit = "INT";
                    injectorData.QR_SubscriptionNeeded = params_file.SubscriptionNeeded;
                    if (((Byte)params_file.InjType) == 0x00)
                        injectorData.InjectorType = "EXT";
                    else if (((Byte)params_file.InjType) == 0x01)
                        injectorData.InjectorType = "INT";
                    // The second assignment wins, so CodeType is always "InjType TYPE 0 ENCODING".
                    // NumberOfCodeChars is never set here and stays 0.
                    injectorData.CodeType = "STD ENCODING";
                    injectorData.CodeType = "InjType TYPE 0 ENCODING";
                    injectorData.ResponseTime = params_file.ResponseTime;
                    // ResponseTime is always 120 and TestForResponseTime always "OLD", whatever
                    // the file holds.
                    injectorData.ResponseTime = 120;
                    injectorData.TestForResponseTime = params_file.TestForResponseTime;
                    injectorData.TestForResponseTime = "OLD";
                    injectorData.MaxRequiredPressure = params_file.MaxRequiredPressure;
                    injectorData.OLD_CODICE = "*";
                    injectorData.ImageFileName = params_file.ImageFileName;
                    injectorData.K_Coefficient = params_file.K_Coefficient;
                    injectorData.CheckSum_M = params_file.Checksum_M;
                    injectorData.Calibration_Id = params_file.Calibration_Id.ToString();
                    injectorData.NominalClass = (Byte)params_file.NominalClass;
                    injectorData.CharsMap = params_file.CharsMap;
                    injectorData.N1 = params_file.N1;
                    injectorData.N2 = params_file.N2;
                    injectorData.N3 = params_file.N3;
                    injectorData.N4 = params_file.N4;
                    injectorData.N5 = params_file.N5;
                    injectorData.N6 = params_file.N6;
                    injectorData.N7 = params_file.N7;
                    injectorData.N8 = params_file.N8;
                    injectorData.N9 = params_file.N9;
                    injectorData.N10 = params_file.N10;
                    injectorData.IsaL = params_file.IsaL;
                    injectorData.IsaV = params_file.IsaV;
                    injectorData.IsaVLP = params_file.IsaVLP;
                    injectorData.IsaVMP = params_file.IsaVMP;
                    injectorData.IsaVNP = params_file.IsaVNP;

                    foreach (TestData code_params in params_file.ListTestData)
                    {
                        ParamDataInj.InjectorData.TestData piezoTestData = new ParamDataInj.InjectorData.TestData();
                        
                        piezoTestData.Info = code_params.NameTest;
                        // Here "SUP1" and "SUP2" mark names used alone. Other names join TP and
                        // NameTest with " - ", with spaces. For example, "T3" and "Idle" give "T3
                        // - Idle".
                        if(code_params.TP.Contains("SUP1") || code_params.TP.Contains("SUP2"))
                        {
                            piezoTestData.Info = "";
                            piezoTestData.Name = code_params.TP;
                        }
                        else
                            piezoTestData.Name = code_params.TP + " - " + piezoTestData.Info;

                        piezoTestData.TestTime = code_params.TimeAdj;
                        piezoTestData.AdjustingTime = code_params.TimeAdj;
                        piezoTestData.MeasurementTime = code_params.TimeMeas;
                        if ((Byte)code_params.Measurement == 0x04)
                            piezoTestData.Measurement = "bwd";
                        else if ((Byte)code_params.Measurement == 0x01)
                            piezoTestData.Measurement = "combined";
                        else
                            piezoTestData.Measurement = "fwd";

                        // Applied after the byte mapping, so any test whose TP contains "SUP2" is
                        // always "combined".
                        if (code_params.TP.Contains("SUP2"))
                            piezoTestData.Measurement = "combined";

                        switch (code_params.CodeField)
                        {
                            case TestEncodingFieldType.NO_ENCODING: { piezoTestData.CodeField = "NOENC"; break; }
                            case TestEncodingFieldType.BAR_CODE: { piezoTestData.CodeField = "BAR_CODE"; break; }
                            case TestEncodingFieldType.CHAR_MAP: { piezoTestData.CodeField = "CHAR_MAP"; break; }
                            case TestEncodingFieldType.DELTA_TM: { piezoTestData.CodeField = "DELTA_TM"; break; }
                            case TestEncodingFieldType.ENCODING_ISA: { piezoTestData.CodeField = "ENCODING_ISA"; break; }
                            case TestEncodingFieldType.ENCODING_QR: { piezoTestData.CodeField = "ENCODING_QR"; break; }
                            case TestEncodingFieldType.ENCODING_ZONE: { piezoTestData.CodeField = "ENZONE"; break; }
                            case TestEncodingFieldType.ENCODING_COARSE: { piezoTestData.CodeField = "COARSE"; break; }
                            case TestEncodingFieldType.ENCODING_MAX: { piezoTestData.CodeField = "MAX"; break; }
                            case TestEncodingFieldType.ENCODING_FINE: { piezoTestData.CodeField = "FINE"; break; }
                            default: break;
                        }
                        piezoTestData.MotorSpeed = code_params.RPM;
                        piezoTestData.SettedPressure = code_params.Pressure;
                        piezoTestData.InjectionRate = code_params.InjectionRate;
                        // Same derivation as in ReadFileXMLPiezo: 3600 / InjectionRate in float. A
                        // rate of 0 yields infinity.
                        piezoTestData.FlowDivisor = 3600f / code_params.InjectionRate;
                        piezoTestData.TotalPulseTime = code_params.Pulse;
                        piezoTestData.CodingFlowRange = code_params.CodingFlowRange;
                        piezoTestData.Resolution = code_params.Resolution;
                        piezoTestData.MaxCorrection = code_params.MaxCorrection;
                        piezoTestData.Position = code_params.Position;
                        piezoTestData.Pulser_HV = code_params.Pulser_HV;
                        piezoTestData.NominalFlow = code_params.Target;
                        piezoTestData.DirectNominalFlow = code_params.Target;
                        piezoTestData.FlowRange = code_params.Tolerance;
                        piezoTestData.DirectFlowRange = code_params.Tolerance;

                        current_InjectorTestDataList.Add(piezoTestData);
                        piezoTestData = new ParamDataInj.InjectorData.TestData();
                    }
                }
            }
            catch (Exception)
            {
                result = false;
                // This reader's failure marker differs from the "Not Found" used by the other
                // readers.
                injectorData.InjectorType = "D396m or D396c not Found";
            }

            current_InjectorData = injectorData;

            return result;
        }

        /// <summary>
        /// Decrypts the file and deserializes a ParamInj whose header and test list are published
        /// as they are, with no field mapping. Unlike the other readers, it sets no failure marker
        /// in InjectorType. A missing file returns true with both statics reset.
        /// </summary>
        public bool ReadFileXMLNew(string filename, int offset)
        {
            bool result = true;
            current_InjectorData = new ParamDataInj.InjectorData();
            current_InjectorTestDataList = new List<InjectorData.TestData>();

            try
            {
                if (File.Exists(filename))
                {

                    FileCipher t = new FileCipher(offset);
                    FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    MemoryStream ms = new MemoryStream();
                    try
                    {
                        using (fs)
                            t.DecryptTrimmedText(fs, ms);
                    }
                    catch (Exception)
                    {
                        // As in ReadFileXMLPiezo, a decryption error only clears result, and
                        // deserialization is still attempted.
                        result = false;
                    }
                    ParamInj params_file = new ParamInj();

                    try
                    {
                        params_file = this.DeserializeStreamParam2(ms);
                        // The statics are replaced only after Deserialize succeeds. On failure
                        // they keep the empty values set at the start of the method.
                        current_InjectorData = params_file.injectorData;
                        // The list stored is the deserialized object's own list instance, not a
                        // copy.
                        current_InjectorTestDataList = params_file.InjectorTestDataList;
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }


    }


}
