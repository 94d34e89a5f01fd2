/*
 * Fills the form's file list and loads a chosen parameter file into the shared Form1.datiiniettore
 * and Form1.datitest tables. When a directory is picked in ItemComboBox, the files in it that
 * match three resource patterns are listed in ItemListBox. Two loaders handle the two file
 * formats: the Zenlerel one deserializes its file straight into ParamDataZenlerel, while
 * ReadParamFile decrypts with FileCipher into memory and parses the XML through
 * DeserializeStreamParam. Both first reset defaults, then write injector data to entry 0 and tests
 * to row 0 from column 2 on, leaving INDICE_TEST at the last column written. On an error they show
 * a message box and return false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Runs when the directory choice changes. It reads the choice from ItemComboBox rather
        /// than from sender, rebuilds ItemListBox from that directory's files and ends by clearing
        /// textBox_inj.
        /// </summary>
        private void comboBox_dir_iniettori_SelectedIndexChanged(object sender, EventArgs e)
        {
            {
                var with_1 = ItemComboBox;
                // The start folder, a resource-held subpath and the selected text are joined as
                // plain strings, and no separator is added here. If the directory does not exist,
                // Directory.GetFiles throws out of this handler, since nothing here catches it.
                var dir = Application.StartupPath + ResourceLookup.GetString(57888) + with_1.Text;

                {
                    var withBlock = ItemListBox;
                    // dirLength is taken once and used to cut every returned path. GetFiles
                    // returns dir, one separator and the file name, so skipping dirLength + 1
                    // characters leaves the bare name. For example, dir "C:\App\Inj" has 10
                    // characters, so "C:\App\Inj\a.xml" becomes Substring(11), which is "a.xml".
                    var dirLength = dir.Length;
                    // Clearing first stops names from the previously selected directory from
                    // mixing with the new ones.
                    withBlock.Items.Clear();
                    // estensione is a field, so after the three searches it is left holding the
                    // third pattern.
                    estensione = ResourceLookup.GetString(57941);
                    var testFiles = Directory.GetFiles(dir, estensione);

                    foreach (var file in testFiles) {
						var name = file.Substring(dirLength + 1);
                        // The second Substring starts at the same index and takes name.Length
                        // characters, so the item added is exactly name.
                        withBlock.Items.Add(file.Substring(dirLength + 1, name.Length));
                    }
                    // The second and third patterns are searched the same way, and their names are
                    // appended to the same list after the first group.
                    estensione = ResourceLookup.GetString(57948);
                    var descriptionFiles = Directory.GetFiles(dir, estensione);

                    foreach (var file in descriptionFiles) {
						var name = file.Substring(dirLength + 1);
                        withBlock.Items.Add(file.Substring(dirLength + 1, name.Length));
					}
					estensione = ResourceLookup.GetString(57946);
                    var isoFiles = Directory.GetFiles(dir, estensione);

                    foreach (var file in isoFiles) {
						var name = file.Substring(dirLength + 1);
                        withBlock.Items.Add(file.Substring(dirLength + 1, name.Length));
					}

					// Setting Sorted after all three groups are added makes the ListBox sort every
					// item alphabetically, so the groups are interleaved. Items added later are
					// also kept in order.
					withBlock.Sorted = true;
                }
            }
            textBox_inj.Clear();
        }

        /// <summary>
        /// Loads one Zenlerel parameter file into entry 0 and row 0 of the shared tables. It returns
        /// false only when an exception reaches the catch, after its message is shown.
        /// </summary>
        private bool ReadZenlerelParamFile(string fileName)
        {
            // success stays true unless the catch runs. A missing file therefore returns true,
            // with only the defaults and the three identity fields below set.
            bool success = true;
            // The reset covers NumberTable.dcn(10) entries. The N fields, MaxRequiredPressure,
            // G3P_Kit and QR_SubscriptionNeeded are reset for each entry, while Calibration_Id
            // through NominalClass are written only to entry 0, once per pass.
            for (var i = 0; i < NumberTable.dcn(10); i++) {
                Form1.datiiniettore[i].MaxRequiredPressure = (short)NumberTable.dcn(678);
                Form1.datiiniettore[i].N1 = "";
                Form1.datiiniettore[i].N2 = "";
                Form1.datiiniettore[i].N3 = "";
                Form1.datiiniettore[i].N4 = "";
                Form1.datiiniettore[i].N5 = "";
                Form1.datiiniettore[i].N6 = "";
                Form1.datiiniettore[i].N7 = "";
                Form1.datiiniettore[i].N8 = "";
                Form1.datiiniettore[i].N9 = "";
                Form1.datiiniettore[i].N10 = "";
                Form1.datiiniettore[0].Calibration_Id = "";
                Form1.datiiniettore[0].ResponseTime = 0;
                Form1.datiiniettore[0].TestForResponseTime = "";
                // Nothing later in this method sets CodeType or CodingWithoutInitialCode, so these
                // resource values are what the loaded injector keeps.
                Form1.datiiniettore[0].CodeType = ResourceLookup.GetString(57921);
                Form1.datiiniettore[0].CodingWithoutInitialCode = ResourceLookup.GetString(57931);
                Form1.datiiniettore[0].CharsMap = "";
                Form1.datiiniettore[0].NominalClass = 0;
                Form1.datiiniettore[i].G3P_Kit = "";
                Form1.datiiniettore[i].QR_SubscriptionNeeded = "";
            }
            // Only row 0 of datitest is reset, across NumberTable.dcn(397) columns, and only
            // CodingFlowRange and Resolution get the default. The other test fields keep what an
            // earlier load left until the loop below overwrites their column.
            for (var s = 0; s < NumberTable.dcn(397); s++) {
                Form1.datitest[0, s].CodingFlowRange = NumberTable.dnc(8);
                Form1.datitest[0, s].Resolution = NumberTable.dnc(8);
                Form1.datitest[0, s].Resolution = NumberTable.dnc(8);
            }
            try {
                // These three are set before the existence check, so they hold even when the file
                // is missing.
                Form1.datiiniettore[0].Manufacturer = ResourceLookup.GetString(57974);
                Form1.datiiniettore[0].Model = "Zenlerel";
                Form1.datiiniettore[0].InjectorType = "Multiple injection";

                if (File.Exists(fileName)) {
                    ParamDataZenlerel zenlerel_v = new ParamDataZenlerel();
                    // The object built on the line above is replaced by the deserialized one. A
                    // read or format error throws into the catch below.
                    zenlerel_v = (ParamDataZenlerel)Util.DeserializeFileObject<ParamDataZenlerel>(fileName);
                    Form1.datiiniettore[0].InjectorCode = (zenlerel_v.Injname);
                    Form1.datiiniettore[0].PulseFileName = (zenlerel_v.Profile);
                    Form1.datiiniettore[0].Release = ((zenlerel_v.DataParam));
                    Form1.datiiniettore[0].Points = ((byte)zenlerel_v.Points);
                    // RefInj is stored in N4, the only N field this loader fills; N1 to N10
                    // otherwise stay empty from the reset.
                    Form1.datiiniettore[0].N4 = (zenlerel_v.RefInj);
                    // Starting at 1 and incrementing before each write puts the first test at
                    // column 2. A test list longer than the table's columns throws and ends in the
                    // catch.
                    INDICE_TEST = 1;
                    foreach (TestDataZenlerel t_dataN in zenlerel_v.ListTestData)
                    {
                        INDICE_TEST = INDICE_TEST + 1;
                        Form1.datitest[0, INDICE_TEST].Info = t_dataN.NameTest;
                        // When TP contains either marker, TP becomes the whole name and Info is
                        // cleared. Any other TP gets the test name appended, so TP "P1" with
                        // NameTest "idle" gives "P1 - idle".
                        if (t_dataN.TP.Contains(ResourceLookup.GetString(57960)) == true || 
                            t_dataN.TP.Contains("SCARICO") == true) {
                            Form1.datitest[0, INDICE_TEST].Info = "";
                            Form1.datitest[0, INDICE_TEST].Name = (t_dataN.TP);
                        } else {
                            Form1.datitest[0, INDICE_TEST].Name = (t_dataN.TP + " - " + Form1.datitest[0, INDICE_TEST].Info);
                        }
                        Form1.datitest[0, INDICE_TEST].TestTime = (t_dataN.TimeAdj);
                        Form1.datitest[0, INDICE_TEST].AdjustingTime = (t_dataN.TimeAdj);
                        Form1.datitest[0, INDICE_TEST].MeasurementTime = (t_dataN.TimeMeas);

                        // The Measurement choice repeats the marker tests in the same order, so a
                        // TP containing both markers gets the first resource string. Every other
                        // TP gets the third string.
                        if (t_dataN.TP.Contains(ResourceLookup.GetString(57960)) == true)
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(58003);
                        }
                        else if (t_dataN.TP.Contains("SCARICO") == true)
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(57992);
                        }
                        else
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(58034);
                        }

                        Form1.datitest[0, INDICE_TEST].MotorSpeed = (t_dataN.RPM);
                        Form1.datitest[0, INDICE_TEST].SettedPressure = (t_dataN.Pressure);
                        Form1.datitest[0, INDICE_TEST].InjectionRate = (t_dataN.InjectionRate);
                        Form1.datitest[0, INDICE_TEST].TotalPulseTime = (t_dataN.Pulse);
                        // The file's StdDev is stored as CodingFlowRange, replacing the reset
                        // default. Target and Tolerance each fill both the plain and the Direct
                        // fields.
                        Form1.datitest[0, INDICE_TEST].CodingFlowRange = (t_dataN.StdDev);
                        Form1.datitest[0, INDICE_TEST].NominalFlow = (t_dataN.Target);
                        Form1.datitest[0, INDICE_TEST].DirectNominalFlow = (t_dataN.Target);
                        Form1.datitest[0, INDICE_TEST].FlowRange = (t_dataN.Tolerance);
                        Form1.datitest[0, INDICE_TEST].DirectFlowRange = (t_dataN.Tolerance);
                    }
                }
            } catch (Exception) {
                // Writes made before the exception stay in the tables, so a false result can leave
                // entry 0 and row 0 partly filled.
                success = false;
                MessageBox.Show("INIETTORE NON CORRETTAMENTE LETTO", "ERRORE", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return success;
        }

        /// <summary>
        /// Parses ParamData XML from the stream, starting at its current position. DTDs are
        /// prohibited, so input containing one makes reading throw, and with a null XmlResolver no
        /// external resources are fetched. Disposing the XmlReader leaves the stream open, because
        /// CloseInput defaults to false. Parse failures reach the caller as exceptions.
        /// </summary>
        public ParamData DeserializeStreamParam(MemoryStream stream)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ParamData));
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
            using (var reader = XmlReader.Create(stream, settings))
                return (ParamData)serializer.Deserialize(reader);
        }


        /// <summary>
        /// Loads an encrypted parameter file into entry 0 and row 0 of the shared tables. It
        /// returns true when the file is missing, with only the defaults applied. It returns false,
        /// after showing a message, when opening, decrypting, parsing or copying fails.
        /// </summary>
        private bool ReadParamFile(string fileName)
        {
            bool success = true;
            // Same reset as the Zenlerel loader, except that MaxRequiredPressure uses
            // NumberTable.dcn(753), CodeType is the fixed "-- NO_CODING" and
            // CodingWithoutInitialCode is left alone. Manufacturer, Model and InjectorType are not
            // reset, so they keep earlier values until the file supplies them.
            for (var i = 0; i < NumberTable.dcn(10); i++) {
                Form1.datiiniettore[i].MaxRequiredPressure = (short)NumberTable.dcn(753);
                Form1.datiiniettore[i].N1 = "";
                Form1.datiiniettore[i].N2 = "";
                Form1.datiiniettore[i].N3 = "";
                Form1.datiiniettore[i].N4 = "";
                Form1.datiiniettore[i].N5 = "";
                Form1.datiiniettore[i].N6 = "";
                Form1.datiiniettore[i].N7 = "";
                Form1.datiiniettore[i].N8 = "";
                Form1.datiiniettore[i].N9 = "";
                Form1.datiiniettore[i].N10 = "";
                Form1.datiiniettore[0].Calibration_Id = "";
                Form1.datiiniettore[0].ResponseTime = 0;
                Form1.datiiniettore[0].TestForResponseTime = "";
                Form1.datiiniettore[0].CodeType = "-- NO_CODING";
                Form1.datiiniettore[0].CharsMap = "";
                Form1.datiiniettore[0].NominalClass = 0;
                Form1.datiiniettore[i].G3P_Kit = "";
                Form1.datiiniettore[i].QR_SubscriptionNeeded = "";
            }
            // Only CodingFlowRange and Resolution of row 0 get defaults here; the test loop later
            // overwrites both from the file for each column it fills.
            for (var s = 0; s < NumberTable.dcn(397); s++) {
                Form1.datitest[0, s].CodingFlowRange = NumberTable.dnc(8);
                Form1.datitest[0, s].Resolution = NumberTable.dnc(8);
                Form1.datitest[0, s].Resolution = NumberTable.dnc(8);
            }
            try {
                if (File.Exists(fileName)) {
                    var cipher = new FileCipher();
                    // The file is opened outside the inner try. A file that cannot be opened
                    // therefore falls to the outer catch and its resource message, not to the
                    // decrypt message.
                    var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                    // DeserializeStreamParam reads from the stream's current position, so the
                    // parse relies on DecryptTrimmedText leaving this MemoryStream positioned at
                    // the start of the decrypted text.
                    var modifiedFileStream = new MemoryStream();
                    // A failed decrypt or parse shows its own message and the method returns
                    // false at once, without copying anything into the tables.
                    try {
                        // The using disposes the FileStream even when decryption throws.
                        using (fileStream)
                            cipher.DecryptTrimmedText(fileStream, modifiedFileStream);
                    } catch (Exception) {
                        MessageBox.Show("DEFILE NON CORRETTAMENTE LETTO", "ERRORE", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                    // The parse below replaces this freshly built ParamData.
                    var ParamData_1 = new ParamData();
                    try {
                        ParamData_1 = DeserializeStreamParam(modifiedFileStream);
                    } catch {
                        MessageBox.Show(
                            "XML NON CORRETTAMENTE LETTO.", "ERRORE", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return false;
                    }
                    // From here on, any exception goes to the outer catch, and the fields already
                    // copied stay set.
                    Form1.datiiniettore[0].InjectorCode = (ParamData_1.Injname);
                    Form1.datiiniettore[0].PulseFileName = (ParamData_1.Profile);
                    Form1.datiiniettore[0].NewPulseFileName = (ParamData_1.NewProfile);
                    Form1.datiiniettore[0].Release = ((ParamData_1.DataParam));
                    Form1.datiiniettore[0].Points = ((byte)ParamData_1.Points);
                    Form1.datiiniettore[0].Manufacturer = (ParamData_1.Manufacturer);
                    Form1.datiiniettore[0].Model = (ParamData_1.Model);
                    // The kit flag is written to the entry that INIETTORE_DA_TESTARE selects, not
                    // to entry 0. With any other RequiredKit value, G3P_Kit stays empty from the
                    // reset.
                    if ((int)ParamData_1.RequiredKit == 1)
                    {
                        Form1.datiiniettore[INIETTORE_DA_TESTARE].G3P_Kit = "KA";
                    }
                    Form1.datiiniettore[0].QR_SubscriptionNeeded = (ParamData_1.SubscriptionNeeded);
                    // Only InjType 0 and 1 set InjectorType. Any other value leaves whatever
                    // InjectorType held before, since the reset does not touch it.
                    if ((byte)ParamData_1.InjType == 0)
                    {
                        Form1.datiiniettore[0].InjectorType = 
                            ResourceLookup.GetString(58140);
                    }
                    else if ((byte)ParamData_1.InjType == 1)
                    {
                        Form1.datiiniettore[0].InjectorType = "Secondary injector";
                    }
                    // Each coding type sets a label and a character count taken from NumberTable.
                    // NO_CODING sets no count, so NumberOfCodeChars keeps its earlier value, and a
                    // value not listed keeps the reset label "-- NO_CODING".
                    switch (ParamData_1.CodeType)
                    {
                        case EncodingType.NO_CODING:
                            Form1.datiiniettore[0].CodeType = "-- NO_CODING";
                            break;
                        case EncodingType.TYPE_0:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58113);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(11);
                            break;
                        case EncodingType.TYPE_1:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58115);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(9);
                            break;
                        case EncodingType.TYPE_2:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58125);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(10);
                            break;
                        case EncodingType.TYPE_3:
                            Form1.datiiniettore[0].CodeType = "-- TYPE_3";
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(0);
                            break;
                        case EncodingType.TYPE_4:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58121);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(11);
                            break;
                        case EncodingType.TYPE_5:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58123);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(10);
                            break;
                        case EncodingType.TYPE_6:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58165);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(12);
                            break;
                        case EncodingType.TYPE_7:
                            Form1.datiiniettore[0].CodeType = 
                                ResourceLookup.GetString(58167);
                            Form1.datiiniettore[0].NumberOfCodeChars = NumberTable.dcn(12);
                            break;
                    }
                    Form1.datiiniettore[0].ResponseTime = ParamData_1.ResponseTime;
                    Form1.datiiniettore[0].TestForResponseTime = ParamData_1.TestForResponseTime;
                    // The file's MaxRequiredPressure replaces the NumberTable.dcn(753) default and
                    // is narrowed to short.
                    Form1.datiiniettore[0].MaxRequiredPressure = (short)ParamData_1.MaxRequiredPressure;
                    Form1.datiiniettore[0].ImageFileName = (ParamData_1.ImageFileName);
                    Form1.datiiniettore[0].K_Coefficient = ParamData_1.K_Coefficient;
                    Form1.datiiniettore[0].CheckSum_M = ParamData_1.Checksum_M;
                    Form1.datiiniettore[0].Calibration_Id = (ParamData_1.Calibration_Id.ToString());
                    Form1.datiiniettore[0].NominalClass = ((byte)ParamData_1.NominalClass);
                    Form1.datiiniettore[0].CharsMap = (ParamData_1.CharsMap);
                    // Unlike the Zenlerel loader, this one takes all ten N fields from the file.
                    Form1.datiiniettore[0].N1 = (ParamData_1.N1);
                    Form1.datiiniettore[0].N2 = (ParamData_1.N2);
                    Form1.datiiniettore[0].N3 = (ParamData_1.N3);
                    Form1.datiiniettore[0].N4 = (ParamData_1.N4);
                    Form1.datiiniettore[0].N5 = (ParamData_1.N5);
                    Form1.datiiniettore[0].N6 = (ParamData_1.N6);
                    Form1.datiiniettore[0].N7 = (ParamData_1.N7);
                    Form1.datiiniettore[0].N8 = (ParamData_1.N8);
                    Form1.datiiniettore[0].N9 = (ParamData_1.N9);
                    Form1.datiiniettore[0].N10 = (ParamData_1.N10);
                    Form1.datiiniettore[0].IsaL = (ParamData_1.IsaL);
                    Form1.datiiniettore[0].IsaV = (ParamData_1.IsaV);
                    Form1.datiiniettore[0].IsaVLP = (ParamData_1.IsaVLP);
                    Form1.datiiniettore[0].IsaVMP = (ParamData_1.IsaVMP);
                    Form1.datiiniettore[0].IsaVNP = (ParamData_1.IsaVNP);

                    // The numbering matches the Zenlerel loader: the first test goes to column 2,
                    // and INDICE_TEST is left at the last column written.
                    INDICE_TEST = 1;
                    foreach (TestData t_Data in ParamData_1.ListTestData)
                    {
                        INDICE_TEST = INDICE_TEST + 1;

                        // Info is set first because the else branch below builds Name from it.
                        Form1.datitest[0, INDICE_TEST].Info = (t_Data.NameTest);

                        // This follows the same naming rule as the Zenlerel loader, but both markers
                        // and the separator come from resources.
                        if (t_Data.TP.Contains(ResourceLookup.GetString(58161)) == true ||
                            t_Data.TP.Contains(ResourceLookup.GetString(58173)) == true)
                        {
                            Form1.datitest[0, INDICE_TEST].Info = "";
                            Form1.datitest[0, INDICE_TEST].Name = (t_Data.TP);
                        }
                        else
                        {
                            Form1.datitest[0, INDICE_TEST].Name = 
                                (t_Data.TP + ResourceLookup.GetString(58170) + 
                                 Form1.datitest[0, INDICE_TEST].Info);                            
                        }

                        Form1.datitest[0, INDICE_TEST].TestTime = ((t_Data.TimeAdj));
                        Form1.datitest[0, INDICE_TEST].AdjustingTime = ((t_Data.TimeAdj));
                        Form1.datitest[0, INDICE_TEST].MeasurementTime = ((t_Data.TimeMeas));
                        // Measurement is compared as a byte. The value equal to NumberTable.dcn(4)
                        // and the value 1 each get their own string, and every other value falls
                        // to the last one.
                        if ((byte)t_Data.Measurement == NumberTable.dcn(4))
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(58148);
                        }
                        else if ((byte)t_Data.Measurement == 1)
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(58193);
                        }
                        else
                        {
                            Form1.datitest[0, INDICE_TEST].Measurement = 
                                ResourceLookup.GetString(58203);
                        }

                        // CodeField is matched, in this order, against 0, 1 and eight NumberTable
                        // values, and the first match wins. A value that matches none leaves the
                        // cell's CodeField as an earlier load left it, because the reset does not
                        // clear it.
                        if ((int)t_Data.CodeField == 0)
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58178);
                        }
                        else if ((int)t_Data.CodeField == 1)
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58189);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(6))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58184);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(7))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58187);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(4))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58231);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(10))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58226);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(11))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58238);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(0))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58234);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(12))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58214);
                        }
                        else if ((int)t_Data.CodeField == NumberTable.dcn(13))
                        {
                            Form1.datitest[0, INDICE_TEST].CodeField = 
                                ResourceLookup.GetString(58210);
                        }

                        Form1.datitest[0, INDICE_TEST].MotorSpeed = ((t_Data.RPM));
                        Form1.datitest[0, INDICE_TEST].SettedPressure = ((t_Data.Pressure));
                        Form1.datitest[0, INDICE_TEST].InjectionRate = ((t_Data.InjectionRate));                        
                        // FlowDivisor is the constant NumberTable.dnc(58) divided by the test's
                        // injection rate, so it varies inversely with the rate.
                        Form1.datitest[0, INDICE_TEST].FlowDivisor =
                            (NumberTable.dnc(58) / t_Data.InjectionRate);
                        Form1.datitest[0, INDICE_TEST].TotalPulseTime = ((t_Data.Pulse));
                        // Here CodingFlowRange and Resolution come from the test itself,
                        // overriding the defaults the reset wrote. Target and Tolerance each fill
                        // both the plain and the Direct fields.
                        Form1.datitest[0, INDICE_TEST].CodingFlowRange = ((t_Data.CodingFlowRange));
                        Form1.datitest[0, INDICE_TEST].Resolution = ((t_Data.Resolution));
                        Form1.datitest[0, INDICE_TEST].MaxCorrection = ((t_Data.MaxCorrection));
                        Form1.datitest[0, INDICE_TEST].Position = ((t_Data.Position));
                        Form1.datitest[0, INDICE_TEST].Pulser_HV = ((t_Data.Pulser_HV));
                        Form1.datitest[0, INDICE_TEST].NominalFlow = ((t_Data.Target));
                        Form1.datitest[0, INDICE_TEST].DirectNominalFlow = ((t_Data.Target));
                        Form1.datitest[0, INDICE_TEST].FlowRange = ((t_Data.Tolerance));
                        Form1.datitest[0, INDICE_TEST].DirectFlowRange = ((t_Data.Tolerance));
                    }
                }
            }
            catch (Exception)
            {
                // This catch handles failures outside the two inner handlers, such as opening the
                // file or a test list longer than the table. Fields copied before the throw stay
                // set.
                success = false;
                MessageBox.Show(
                    ResourceLookup.GetString(58222), "ERRORE",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return success;
        }
    }
}
