/*
 * Loads the injector parameter file picked in the list box, copies its data into the shared Form1
 * injector and test tables, and updates the test form to match. LoadSelectedParameters builds the
 * file path from the two selection controls. It reads the file with a ParamDataInj reader chosen
 * by extension, or with ImportInjectorFile for any other extension. ResetInjectorData then moves
 * the reader's static current_InjectorData and test list into Form1.datiiniettore[0] and row 0 of
 * Form1.datitest. With entry 0 filled, the handler checks the pulse-drive files against the board
 * setting, sets the six test buttons, loads drive data, picks an injector picture and sets the
 * coding caption; CountCodesByBrand updates the shared coding counters.
 */
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using RAILMASTER.Properties;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Selection handler for the injector list. An empty list text returns before anything is
        /// reset, so the previously loaded injector and test data stay in place. Otherwise the file
        /// is read from StartupPath\ModSwi\&lt;combo text&gt;\&lt;list text&gt;.
        /// </summary>
        private void LoadSelectedParameters(object b, EventArgs e)
        {
            int textLength = ItemListBox.Text.Length;
            int minLength = 0x0;
            if (textLength <= minLength)
            {
                return;
            }
            // Clears earlier injector and test state before the new file is read, so data left
            // from the previous selection does not mix with the new one.
            ResetInjectorData2();
            ResetTestData();
            string path = "";
            // The combo box text is the folder and the list box text is the file name. Selecting
            // "X.ct1" in folder "F" reads ModSwi\F\X.ct1.
            path = Application.StartupPath + "\\" + "ModSwi" + "\\" + ItemComboBox.Text + "\\" + ItemListBox.Text;
            // Stays true for the import branch, which sets no result, so only the file-name check
            // below can clear it there.
            bool loaded = true;
            ParamDataInj paramData = new ParamDataInj();
            FileInfo fileInfo = new FileInfo(path);
            string[] parts;
            // The three extension branches differ only in the reader method. Each one then calls
            // ResetInjectorData, which overwrites the "00" just written with the
            // estensione_parametro value the reader stored.
            if (fileInfo.Extension == ".txt")
            {
                Form1.datiiniettore[0].estensione_parametro = "00";
                // The reader fills the static ParamDataInj.current_InjectorData and
                // current_InjectorTestDataList, which ResetInjectorData copies from, so the read
                // must come before that call.
                loaded = paramData.ReadFileXML(path);
                ResetInjectorData();
            }
            else if (fileInfo.Extension == ".ct1")
            {
                Form1.datiiniettore[0].estensione_parametro = "00";
                loaded = paramData.ReadFileXMLNew(path, Form1.VER_C);
                ResetInjectorData();
            }
            else if (fileInfo.Extension == ".ct1p")
            {
                Form1.datiiniettore[0].estensione_parametro = "00";
                loaded = paramData.ReadFileXMLPiezo(path, Form1.VER_C);
                ResetInjectorData();
            }
            else
            {
                // For any other extension the list text must contain a '|', because parts[1] is
                // read. Text such as "ABC|12" gives estensione_parametro "5512". Text without a
                // '|' throws IndexOutOfRangeException.
                char[] separators = { '|' };
                parts = ItemListBox.Text.Split(separators);
                Form1.datiiniettore[0].estensione_parametro =
                    "55" + parts[1];
                ImportInjectorFile(path);
            }

            // Sizes the point buffer. With no points it holds 0x17 (23) entries; otherwise it
            // holds points plus 3, so 20 points give 23 entries. The test reads entry 0, but the
            // size comes from the reader's static data.
            if (Form1.datiiniettore[0].Points == 0)
            {
                data_points = new civdata[0x17];
            }
            else
            {
                data_points = new civdata[ParamDataInj.current_InjectorData.Points + 0x3];
            }
            // The file name must contain the injector code read from it. If it does not, the load
            // is treated as failed and the list selection is cleared, and nothing after this point
            // runs.
            if (!fileInfo.Name.Contains(Form1.datiiniettore[0].InjectorCode))
            {
                loaded = false;
                ItemListBox.ClearSelected();
            }
            if (loaded)
            {
                // profilePath points at the new-style pulse profile, while path is reused for the
                // classic pulse file that LoadPilotage reads further down.
                string profilePath = Application.StartupPath + "\\" + "ModSwi" +
                            "\\" + Form1.datiiniettore[0].NewPulseFileName;
                path = Application.StartupPath + "\\" + "ModSwi" + "\\" + Form1.datiiniettore[0].PulseFileName;
                // Because of the && the profile is only sent when the board setting has a pulser.
                // A failed send shows a warning but does not stop the load.
                if (FormTaraturaScheda.current_boardSetting.pulser && !PulserBoard.LoadCurrProfile(profilePath))
                {
                    MessageBox.Show("Impossibile scaricare il profilo del pilotaggio", "Attenzione",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // Without a pulser, "Pilotaggio.it4" cannot be tested. All six test buttons are
                // disabled and the handler returns before labels, pictures and the caption are
                // updated.
                if (Form1.datiiniettore[0].PulseFileName == "Pilotaggio.it4" &&
                    !FormTaraturaScheda.current_boardSetting.pulser)
                {
                    MessageBox.Show("Non è possibile testare un iniettore Maintenance " + "\r\n" +
                                    "con la Reload di serie", "Attenzione", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    button_p1.Enabled = false;
                    button_p2.Enabled = false;
                    button_p3.Enabled = false;
                    button_p4.Enabled = false;
                    button_p5.Enabled = false;
                    button_p6.Enabled = false;
                    return;
                }
                // Same outcome when no pulse file is named and there is no pulser: the buttons are
                // disabled and the handler returns early.
                if (Form1.datiiniettore[0].PulseFileName == null && !FormTaraturaScheda.current_boardSetting.pulser)
                {
                    MessageBox.Show("Piezo senza file di pilotaggio" + "\r\n " +
                                    "Sostituire la Reload di serie con " + "\r\n " +
                                    "con la Reload Maintenance", "Attenzione", MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);
                    button_p1.Enabled = false;
                    button_p2.Enabled = false;
                    button_p3.Enabled = false;
                    button_p4.Enabled = false;
                    button_p5.Enabled = false;
                    button_p6.Enabled = false;
                    return;
                }
                // Reached only when neither blocking case applies, so the buttons are enabled
                // again after an earlier selection disabled them.
                button_p1.Enabled = true;
                button_p2.Enabled = true;
                button_p3.Enabled = true;
                button_p4.Enabled = true;
                button_p5.Enabled = true;
                button_p6.Enabled = true;
                // A classic pulse file is read only when it is named and is not "Pilotaggio.it4".
                // That name is left to the pulser profile sent above.
                if (Form1.datiiniettore[0].PulseFileName != "Pilotaggio.it4" &&
                    Form1.datiiniettore[0].PulseFileName != null)
                {
                    LoadPilotage(path);
                }


                // Both values come from Form1.pilotaggio_inj[0], which LoadPilotage may just have
                // refreshed. When it was skipped, they come from whatever drive data is already
                // there.
                INJ_MaxInRushtime[0] = Form1.pilotaggio_inj[0].tinrush2;
                // Sum of the four drive phase times. For example, slope-up 100, boost 200, in-rush
                // 50 and slope-down 30 give 380.
                INJ_microsecondi_da_togliere[0] = Form1.pilotaggio_inj[0].tslopeup + Form1.pilotaggio_inj[0].tboost +
                                                  Form1.pilotaggio_inj[0].tinrush1 + Form1.pilotaggio_inj[0].tslopedw;
                injectorTypeLabel.Text = Form1.datiiniettore[0].InjectorType;
                injectorTypeLabel.Refresh();
                labelRowOne.Text = Form1.datiiniettore[0].Release;
                labelRowOne.Refresh();
                labelRowFour.Text = Form1.pilotaggio_inj[0].Release;
                ParseInjectorPilot();
                string photoBmpPath = Application.StartupPath + "\\" + "Photo" + "\\" + ItemListBox.Text +
                            ".bmp";
                string photoJpgPath = Application.StartupPath + "\\" + "Photo" + "\\" + ItemListBox.Text +
                            ".jpg";
                photoBmpPath = photoBmpPath.Replace(" ", "");
                photoJpgPath.Replace(" ", "");
                foto_trovata = false;
                // Optional extra data sits next to the parameter file, named after the list text
                // with ".jpg" added. Spaces are removed from the whole composed path before the
                // existence check.
                string customDataPath = Application.StartupPath + "\\" + "ModSwi" + "\\" +
                            ItemComboBox.Text + "\\" + ItemListBox.Text + ".jpg";
                customDataPath = customDataPath.Replace(" ", "");
                if (File.Exists(customDataPath))
                {
                    LoadCustomData(customDataPath);
                }
                int codeChars;
                // Picture selection is by manufacturer and code type. Any exception, such as a
                // null Manufacturer or an image file that cannot be loaded, is swallowed and
                // leaves the box blank, because the image was cleared first.
                try
                {
                    injectorImageBox.BackgroundImage = null;
                    // For Ixdalin, code type "NC" shows the built-in no-coding picture. Image name
                    // "Pilotaggio.it4" shows nothing. Any other name is loaded as
                    // StartupPath\<ImageFileName>.jpg.
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "IXDALIN")
                    {
                        EnableIxdalinCodes();
                        if (Form1.datiiniettore[0].CodeType == "NC")
                        {
                            injectorImageBox.BackgroundImage = Resources.nocoding;
                        }
                        else if (Form1.datiiniettore[0].ImageFileName == "Pilotaggio.it4")
                        {
                            injectorImageBox.BackgroundImage = null;
                        }
                        else
                        {
                            injectorImageBox.BackgroundImage =
                                Image.FromFile(Application.StartupPath + "\\" +
                                               Form1.datiiniettore[0].ImageFileName + ".jpg");
                        }
                    }
                    // Delphi code types map to built-in pictures: "X1" and "AP" have their own
                    // pictures, and every other code type falls back to the third.
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "DELPHI")
                    {
                        if (Form1.datiiniettore[0].CodeType == "X1")
                        {
                            injectorImageBox.BackgroundImage = Resources.c4i;
                        }
                        else if (Form1.datiiniettore[0].CodeType == "AP")
                        {
                            injectorImageBox.BackgroundImage = Resources.c3i_20;
                        }
                        else
                        {
                            injectorImageBox.BackgroundImage = Resources.c2i_16;
                        }
                    }
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "DENSO")
                    {
                        // Denso code types DH, AP, X1 and PB each have a picture. Any other code
                        // type shows the no-coding picture.
                        switch (Form1.datiiniettore[0].CodeType)
                        {
                            case "DH":
                                injectorImageBox.BackgroundImage = Resources.denso_30;
                                break;
                            case "AP":
                                injectorImageBox.BackgroundImage = Resources.denso_16;
                                break;
                            case "X1":
                                injectorImageBox.BackgroundImage = Resources.denso_24;
                                break;
                            case "PB":
                                injectorImageBox.BackgroundImage = Resources.denso_22;
                                break;
                            default:
                                injectorImageBox.BackgroundImage = Resources.nocoding;
                                break;
                        }
                    }
                    // Checked after the Denso switch, so an "SC" parameter extension overrides
                    // whatever picture the code type chose.
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "DENSO" &&
                        Form1.datiiniettore[0].estensione_parametro == "SC")
                    {
                        injectorImageBox.BackgroundImage = Resources.nocoding;
                    }
                }
                catch
                {
                }
                injectorImageBox.Refresh();
                // Only Ixdalin injectors supply a character count. For any other manufacturer, or
                // if reading the count throws, it stays 0 and the generic caption is used.
                codeChars = 0x0;
                try
                {
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "IXDALIN")
                    {
                        codeChars = Form1.datiiniettore[0].NumberOfCodeChars;
                    }
                }
                catch (Exception)
                {
                }
                // For Ixdalin with 6 code chars the caption reads "Ultimi 6 caratteri di codifica:".
                // It then returns before the generic caption is set.
                if (codeChars > 0x0)
                {
                    if (Form1.datiiniettore[0].Manufacturer.ToUpper() == "IXDALIN")
                    {
                        label2.Text = "Ultimi " + codeChars.ToString() + " caratteri di codifica:";
                        return;
                    }
                }
                // Reached for non-Ixdalin injectors and for Ixdalin entries whose code character
                // count is 0.
                label2.Text = "Caratteri di codifica";
            }
        }

        /// <summary>
        /// Despite the name, this sets every Ixdalin code flag to false.
        /// </summary>
        private void EnableIxdalinCodes()
        {
            ixdalin_VL_enabled = false;
            ixdalin_VE_enabled = false;
            ixdalin_VE2_enabled = false;
            ixdalin_LL_enabled = false;
            ixdalin_EM_enabled = false;
            ixdalin_TP2_enabled = false;
            ixdalin_TP4_enabled = false;
            ixdalin_TP6_enabled = false;
            ixdalin_TP7_enabled = false;
        }

        /// <summary>
        /// Copies what the last ParamDataInj read produced into the shared Form1 tables. It blanks
        /// every entry of Form1.datiiniettore and row 0 of Form1.datitest, then refills entry 0 and
        /// that row from the reader's static data. Callers must run a reader first, or entry 0 is
        /// filled from stale static data.
        /// </summary>
        private void ResetInjectorData()
        {
            // The byte counter wraps past 255, so this loop relies on datiiniettore having at most
            // 255 entries.
            for (byte index = 0x0; index < Form1.datiiniettore.Length; index = (byte)(index + 0x1))
            {
                Form1.datiiniettore[index].Calibration_Id = "";
                Form1.datiiniettore[index].CharsMap = "";
                Form1.datiiniettore[index].CheckSum_M = 0x0;
                Form1.datiiniettore[index].CodeType = "";
                Form1.datiiniettore[index].CODICE = "";
                Form1.datiiniettore[index].estensione_parametro = "";
                Form1.datiiniettore[index].G3P_Kit = "";
                Form1.datiiniettore[index].HighVoltage = 0x0;
                Form1.datiiniettore[index].HoldLevel = 0x0;
                Form1.datiiniettore[index].ImageFileName = "";
                Form1.datiiniettore[index].InjectorCode = "";
                Form1.datiiniettore[index].InjectorType = "";
                Form1.datiiniettore[index].InRushLevel = 0x0;
                Form1.datiiniettore[index].IsaL = "";
                Form1.datiiniettore[index].IsaV = "";
                Form1.datiiniettore[index].IsaVLP = "";
                Form1.datiiniettore[index].IsaVMP = "";
                Form1.datiiniettore[index].IsaVNP = "";
                Form1.datiiniettore[index].K_Coefficient = 0x0;
                Form1.datiiniettore[index].Manufacturer = "";
                Form1.datiiniettore[index].MaxInRushTime = 0x0;
                Form1.datiiniettore[index].MaxRequiredPressure = 0x0;
                Form1.datiiniettore[index].Model = "";
                Form1.datiiniettore[index].N1 = "";
                Form1.datiiniettore[index].N10 = "";
                Form1.datiiniettore[index].N2 = "";
                Form1.datiiniettore[index].N3 = "";
                Form1.datiiniettore[index].N4 = "";
                Form1.datiiniettore[index].N5 = "";
                Form1.datiiniettore[index].N6 = "";
                Form1.datiiniettore[index].N7 = "";
                Form1.datiiniettore[index].N8 = "";
                Form1.datiiniettore[index].N9 = "";
                Form1.datiiniettore[index].NewPulseFileName = "";
                Form1.datiiniettore[index].NominalClass = 0x0;
                Form1.datiiniettore[index].NumberOfCodeChars = 0x0;
                Form1.datiiniettore[index].OffTime = 0x0;
                Form1.datiiniettore[index].OLD_CODICE = "";
                Form1.datiiniettore[index].family = "";
                Form1.datiiniettore[index].OnTime = 0x0;
                Form1.datiiniettore[index].Points = 0x0;
                Form1.datiiniettore[index].PulseFileName = "";
                Form1.datiiniettore[index].QR_SubscriptionNeeded = "";
                Form1.datiiniettore[index].Release = "";
                Form1.datiiniettore[index].ResponseTime = 0x0;
                Form1.datiiniettore[index].Serial = "";
                Form1.datiiniettore[index].SlopeDown = 0x0;
                Form1.datiiniettore[index].SlopeUp = 0x0;
                Form1.datiiniettore[index].SN = "";
                Form1.datiiniettore[index].TestForResponseTime = "";
                Form1.datiiniettore[index].TotalPulseTime = 0x0;
            }
            // Only entry 0 is refilled. Fields not listed here, such as the drive levels and times
            // cleared above, stay at zero or empty.
            Form1.datiiniettore[0].Calibration_Id = ParamDataInj.current_InjectorData.Calibration_Id;
            Form1.datiiniettore[0].CharsMap = ParamDataInj.current_InjectorData.CharsMap;
            Form1.datiiniettore[0].CheckSum_M = ParamDataInj.current_InjectorData.CheckSum_M;
            Form1.datiiniettore[0].CodeType = ParamDataInj.current_InjectorData.CodeType;
            Form1.datiiniettore[0].CODICE = ParamDataInj.current_InjectorData.CODICE;
            Form1.datiiniettore[0].estensione_parametro = ParamDataInj.current_InjectorData.estensione_parametro;
            Form1.datiiniettore[0].G3P_Kit = ParamDataInj.current_InjectorData.G3P_Kit;
            Form1.datiiniettore[0].ImageFileName = ParamDataInj.current_InjectorData.ImageFileName;
            Form1.datiiniettore[0].InjectorCode = ParamDataInj.current_InjectorData.InjectorCode;
            Form1.datiiniettore[0].InjectorType = ParamDataInj.current_InjectorData.InjectorType;
            Form1.datiiniettore[0].IsaL = ParamDataInj.current_InjectorData.IsaL;
            Form1.datiiniettore[0].IsaV = ParamDataInj.current_InjectorData.IsaV;
            Form1.datiiniettore[0].IsaVLP = ParamDataInj.current_InjectorData.IsaVLP;
            Form1.datiiniettore[0].IsaVMP = ParamDataInj.current_InjectorData.IsaVMP;
            Form1.datiiniettore[0].IsaVNP = ParamDataInj.current_InjectorData.IsaVNP;
            Form1.datiiniettore[0].K_Coefficient = ParamDataInj.current_InjectorData.K_Coefficient;
            Form1.datiiniettore[0].Manufacturer = ParamDataInj.current_InjectorData.Manufacturer;
            Form1.datiiniettore[0].MaxRequiredPressure = (Int16)ParamDataInj.current_InjectorData.MaxRequiredPressure;
            Form1.datiiniettore[0].Model = ParamDataInj.current_InjectorData.Model;
            Form1.datiiniettore[0].N1 = ParamDataInj.current_InjectorData.N1;
            Form1.datiiniettore[0].N10 = ParamDataInj.current_InjectorData.N10;
            Form1.datiiniettore[0].N2 = ParamDataInj.current_InjectorData.N2;
            Form1.datiiniettore[0].N3 = ParamDataInj.current_InjectorData.N3;
            Form1.datiiniettore[0].N4 = ParamDataInj.current_InjectorData.N4;
            Form1.datiiniettore[0].N5 = ParamDataInj.current_InjectorData.N5;
            Form1.datiiniettore[0].N6 = ParamDataInj.current_InjectorData.N6;
            Form1.datiiniettore[0].N7 = ParamDataInj.current_InjectorData.N7;
            Form1.datiiniettore[0].N8 = ParamDataInj.current_InjectorData.N8;
            Form1.datiiniettore[0].N9 = ParamDataInj.current_InjectorData.N9;
            Form1.datiiniettore[0].NewPulseFileName = ParamDataInj.current_InjectorData.NewPulseFileName;
            Form1.datiiniettore[0].NominalClass = ParamDataInj.current_InjectorData.NominalClass;
            Form1.datiiniettore[0].NumberOfCodeChars = ParamDataInj.current_InjectorData.NumberOfCodeChars;
            Form1.datiiniettore[0].family = ParamDataInj.current_InjectorData.OLD_CODICE;
            Form1.datiiniettore[0].Points = ParamDataInj.current_InjectorData.Points;
            Form1.datiiniettore[0].PulseFileName = ParamDataInj.current_InjectorData.PulseFileName;
            Form1.datiiniettore[0].QR_SubscriptionNeeded = ParamDataInj.current_InjectorData.QR_SubscriptionNeeded;
            Form1.datiiniettore[0].Release = ParamDataInj.current_InjectorData.Release;
            Form1.datiiniettore[0].ResponseTime = ParamDataInj.current_InjectorData.ResponseTime;
            Form1.datiiniettore[0].Serial = ParamDataInj.current_InjectorData.Serial;
            // INVALID_PAR is only changed when the file names a serial. When Serial is null, the
            // flag keeps its previous value.
            if (Form1.datiiniettore[0].Serial != null)
            {
                Form1.INVALID_PAR = false;
                // Case-insensitive: serial "ab12" matches a machine serial "AB12". The value
                // "TUTTI" is accepted for any machine; any other mismatch sets the flag and shows
                // an error.
                if ((Form1.datiiniettore[0].Serial.ToUpper() != Form1.SERIAL.ToUpper()) && (Form1.datiiniettore[0].Serial != "TUTTI"))
                {
                    Form1.INVALID_PAR = true;
                    MessageBox.Show("Errore di seriale");
                }
                    
            }
            Form1.datiiniettore[0].SlopeDown = 0x0;
            Form1.datiiniettore[0].SlopeUp = 0x0;
            Form1.datiiniettore[0].SN = ParamDataInj.current_InjectorData.SN;
            Form1.datiiniettore[0].TestForResponseTime = ParamDataInj.current_InjectorData.TestForResponseTime;
            // Blanks the first 0x18d (397) test slots of row 0, so fewer tests loaded now than
            // last time leave no old entries behind. Pulser_HV is cleared to -1 rather than 0.
            for (var testIndex = 0x0; testIndex < 0x18d; testIndex += 0x1)
            {
                Form1.datitest[0x0, testIndex].AdjustingTime = 0x0;
                Form1.datitest[0x0, testIndex].CodeField = "";
                Form1.datitest[0x0, testIndex].CodingFlowRange = 0x0;
                Form1.datitest[0x0, testIndex].DirectFlowRange = 0x0;
                Form1.datitest[0x0, testIndex].DirectNominalFlow = 0x0;
                Form1.datitest[0x0, testIndex].FlowDivisor = 0x0;
                Form1.datitest[0x0, testIndex].FlowRange = 0x0;
                Form1.datitest[0x0, testIndex].HoldTime = 0x0;
                Form1.datitest[0x0, testIndex].Info = "";
                Form1.datitest[0x0, testIndex].InjectionRate = 0x0;
                Form1.datitest[0x0, testIndex].InRushTime = 0x0;
                Form1.datitest[0x0, testIndex].MaxCorrection = 0x0;
                Form1.datitest[0x0, testIndex].Measurement = "";
                Form1.datitest[0x0, testIndex].MeasurementTime = 0x0;
                Form1.datitest[0x0, testIndex].MotorSpeed = 0x0;
                Form1.datitest[0x0, testIndex].Name = "";
                Form1.datitest[0x0, testIndex].NominalFlow = 0x0;
                Form1.datitest[0x0, testIndex].Position = 0x0;
                Form1.datitest[0x0, testIndex].priorita = 0x0;
                Form1.datitest[0x0, testIndex].Pulser_HV = -0x1;
                Form1.datitest[0x0, testIndex].Resolution = 0x0;
                Form1.datitest[0x0, testIndex].SettedPressure = 0x0;
                Form1.datitest[0x0, testIndex].TestPressure = 0x0;
                Form1.datitest[0x0, testIndex].TestTime = 0x0;
                Form1.datitest[0x0, testIndex].TotalPulseTime = 0x0;
            }
            int copyIndex = 0x0;
            // Tests are copied in list order into consecutive slots of row 0, starting at slot 0.
            foreach (ParamDataInj.InjectorData.TestData testData in ParamDataInj.current_InjectorTestDataList)
            {
                Form1.datitest[0x0, copyIndex].AdjustingTime = testData.AdjustingTime;
                Form1.datitest[0x0, copyIndex].CodeField = testData.CodeField;
                Form1.datitest[0x0, copyIndex].CodingFlowRange = testData.CodingFlowRange;
                Form1.datitest[0x0, copyIndex].DirectFlowRange = testData.DirectFlowRange;
                Form1.datitest[0x0, copyIndex].DirectNominalFlow = testData.DirectNominalFlow;
                Form1.datitest[0x0, copyIndex].FlowDivisor = testData.FlowDivisor;
                Form1.datitest[0x0, copyIndex].FlowRange = testData.FlowRange;
                Form1.datitest[0x0, copyIndex].HoldTime = testData.HoldTime;
                Form1.datitest[0x0, copyIndex].Info = testData.Info;
                Form1.datitest[0x0, copyIndex].InjectionRate = testData.InjectionRate;
                Form1.datitest[0x0, copyIndex].InRushTime = testData.InRushTime;
                Form1.datitest[0x0, copyIndex].MaxCorrection = testData.MaxCorrection;
                Form1.datitest[0x0, copyIndex].Measurement = testData.Measurement;
                Form1.datitest[0x0, copyIndex].MeasurementTime = testData.MeasurementTime;
                Form1.datitest[0x0, copyIndex].MotorSpeed = testData.MotorSpeed;
                Form1.datitest[0x0, copyIndex].Name = testData.Name;
                Form1.datitest[0x0, copyIndex].NominalFlow = testData.NominalFlow;
                Form1.datitest[0x0, copyIndex].Position = testData.Position;
                Form1.datitest[0x0, copyIndex].priorita = testData.priorita;
                Form1.datitest[0x0, copyIndex].Pulser_HV = testData.Pulser_HV;
                Form1.datitest[0x0, copyIndex].Resolution = testData.Resolution;
                Form1.datitest[0x0, copyIndex].SettedPressure = testData.SettedPressure;
                Form1.datitest[0x0, copyIndex].TestPressure = testData.TestPressure;
                Form1.datitest[0x0, copyIndex].TestTime = testData.TestTime;
                Form1.datitest[0x0, copyIndex].TotalPulseTime = testData.TotalPulseTime;
                // The bound is checked after the slot has been written. The loop stops once the
                // slot at index 0x18d has been filled, and later list entries are ignored.
                if (copyIndex >= 0x18d)
                {
                    break;
                }
                copyIndex += 0x1;
            }
        }

        /// <summary>
        /// Counts one coding operation for the injector at INIETTORE_DA_TESTARE. The total always
        /// goes up by one, and a per-brand counter also goes up for Ixdalin, Delphi or Denso.
        /// </summary>
        private void CountCodesByBrand()
        {
            // The ref local aliases the total counter, so the increment updates Form1.Counters
            // directly instead of a copy.
            ref int num = ref Form1.Counters.numero_codifiche;
            num += 0x1;
            string manufacturer;
            // Matches the manufacturer after ToUpper, so "Denso" and "DENSO" count the same. A
            // null manufacturer throws after the total has already been incremented.
            switch ((manufacturer = Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper()))
            {
                case "IXDALIN":
                    Form1.Counters.codifiche_ixdalin += 0x1;
                    break;
                case "DELPHI":
                    Form1.Counters.codifiche_delphi += 0x1;
                    break;
                case "DENSO":
                    Form1.Counters.codifiche_denso += 0x1;
                    break;
                // Other manufacturers raise only the total counter.
                default:
                    return;
            }
        }
    }
}
