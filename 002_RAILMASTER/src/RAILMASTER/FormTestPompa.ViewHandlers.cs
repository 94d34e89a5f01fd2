/*
 * Builds the pump test screen's flow chart and handles several of its controls: buttons that
 * rotate the chart's 3D view, check boxes on the results list, picking a pump, and loading the
 * last customer and pump from RM.ini. These handlers share static state on Form1, mainly
 * TESTINCORSO and POMPA_SELEZIONATA, so most of them do nothing while a test is running. Flow
 * values for the .ADM_Reg format go through a calibration table when one is loaded. Those values
 * are written as strings with a comma as the decimal separator.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
    using log4net;
    using Dundas.Charting.WinControl;
    using System.Linq;
    using Support2;
namespace RAILMASTER
{
    public partial class FormTestPompa : Form
    {
        /// <summary>
        /// Sets the Y axis from 0 to 10% above the pump's nominal flow, for example FLUSSO_PUMP 50
        /// gives a maximum of 55. When that flow is below 0.01 it uses the current subtest's
        /// MinFlow instead. A green band then marks the acceptable flow range.
        /// </summary>
        private void ConfigureChart()
        {
            chart1.Visible = true;
            chart1.Series.Clear();
            chart1.Series.Add("Flow");
            chart1.Series["Flow"].ChartType = "Line";
            chart1.ChartAreas[0].AxisY.Minimum = 0f;
            if (Form1.FLUSSO_PUMP < 0.01f)
            {
                chart1.ChartAreas[0].AxisY.Maximum = Form1.test_regulator[SUBTEST].MinFlow * 1.1f;
            }
            else
            {
                chart1.ChartAreas[0].AxisY.Maximum = Form1.FLUSSO_PUMP * 1.1f;
            }
            chart1.ChartAreas[0].AxisY.StripLines.Add(new StripLine());
            chart1.ChartAreas["Flow"].AxisY.StripLines[0].IntervalOffset = (double)Form1.test_regulator[SUBTEST].MinFlow;
            // For .ADM_Reg data, or when MinFlow is not positive, the band runs from 0 up to
            // MaxFlow. Otherwise it starts at MinFlow and is as wide as the whole axis maximum, so
            // it reaches past the top of the visible chart.
            if (Form1.datipompa.estensione == ".ADM_Reg")
            {
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].IntervalOffset = 0f;
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].StripWidth = (double)Form1.test_regulator[SUBTEST].MaxFlow;
            }
            else if (Form1.test_regulator[SUBTEST].MinFlow > 0f)
            {
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].IntervalOffset = (double)Form1.test_regulator[SUBTEST].MinFlow;
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].StripWidth = chart1.ChartAreas[0].AxisY.Maximum;
            }
            else
            {
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].IntervalOffset = 0f;
                chart1.ChartAreas["Flow"].AxisY.StripLines[0].StripWidth = (double)Form1.test_regulator[SUBTEST].MaxFlow;
            }
            chart1.ChartAreas["Flow"].AxisY.StripLines[0].BackColor = Color.LightGreen;
        }
        /// <summary>
        /// Clears both test-running flags, sets the start button's caption back to its resource
        /// text and then stops the machine.
        /// </summary>
        private void StopPumpTest()
        {
            Form1.TESTINCORSO = false;
            Form1.TESTINCORSO_POMPA = false;
            button_STARTTESTPOMPA.Text = ResourceLookup.GetString(93703);
            Form1.STOP_MACCHINA();
        }
        /// <summary>
        /// The coarse handlers act on the area named Area3D and are not asymmetric by accident in
        /// effect: they step down by 10 but up by 15. They keep YAngle between 0 and 115, for
        /// example 110 plus 15 would be 125, so the click is ignored.
        /// </summary>
        private void DecreaseYAngleCoarse(object b, EventArgs e)
        {
            if (chart1.ChartAreas["Area3D"].Area3DStyle.YAngle - 10 >= 0)
            {
                chart1.ChartAreas["Area3D"].Area3DStyle.YAngle -= 10;
            }
        }
        private void IncreaseYAngleCoarse(object b, EventArgs e)
        {
            if (chart1.ChartAreas["Area3D"].Area3DStyle.YAngle + 15 <= 115)
            {
                chart1.ChartAreas["Area3D"].Area3DStyle.YAngle += 15;
            }
        }
 /// <summary>
 /// Each while loop below runs at most once and works as an if on chart1.Visible. It adds 15
 /// degrees to the first area's X angle only if the result stays at or below 115; otherwise the
 /// angle is left as it is.
 /// </summary>
 private void IncreaseXAngle(object x, EventArgs e)
        {
            while (chart1.Visible) 
            {
                if (chart1.ChartAreas[0].Area3DStyle.XAngle + 15 <= 115) 
                {
                    chart1.ChartAreas[0].Area3DStyle.XAngle += 15;
                    break;
                }
                break;
            }
        }
        /// <summary>
        /// Takes 15 degrees off the X angle of the first chart area, but only while the chart is
        /// visible and only if the angle would stay at 0 or above.
        /// </summary>
        private void DecreaseXAngle(object h, EventArgs e)
        {
            while (chart1.Visible)
            {
                if (chart1.ChartAreas[0].Area3DStyle.XAngle - 15 >= 0)
                {
                    chart1.ChartAreas[0].Area3DStyle.XAngle -= 15;
                    break;
                }
                break;
            }
        }
        /// <summary>
        /// Same 15-degree step and 0 to 115 range as the X handlers, applied to the Y angle of the
        /// first chart area.
        /// </summary>
        private void IncreaseYAngle(object s, EventArgs e)
        {
            while (chart1.Visible)
            {
                if (chart1.ChartAreas[0].Area3DStyle.YAngle + 15 <= 115)
                {
                    chart1.ChartAreas[0].Area3DStyle.YAngle += 15;
                    break;
                }
                break;
            }
        }
        /// <summary>
        /// Lowers the Y angle of the first chart area by 15, skipped when that would take it below
        /// 0 or the chart is hidden.
        /// </summary>
        private void DecreaseYAngle(object h, EventArgs e)
        {
            while (chart1.Visible)
            {
                if (chart1.ChartAreas[0].Area3DStyle.YAngle - 15 >= 0)
                {
                    chart1.ChartAreas[0].Area3DStyle.YAngle -= 15;
                    break;
                }
                break;
            }
        }
        /// <summary>
        /// Both loops break after one pass, so this toggles ESEGUI_PRESSURELOST once, and only when
        /// a pump is selected and no test is running. Switching it on unchecks every result item,
        /// so the pressure-lost run is not combined with checked tests.
        /// </summary>
        private void RefreshPressureLostState(object s, EventArgs e)
        {
            while (Form1.POMPA_SELEZIONATA)
            {
                while (!Form1.TESTINCORSO)
                {
                    ESEGUI_PRESSURELOST = !ESEGUI_PRESSURELOST;
                    if (ESEGUI_PRESSURELOST)
                    {
                        for (int i = 0; i < ResultsList.Items.Count; i++)
                        {
                            ResultsList.Items[i].Checked = false;
                        }
                    }
                    break;
                }
                break;
            }
        }
        private void EnablePressureLost(object h, EventArgs e)
        {
            ESEGUI_PRESSURELOST = false;
        }
        private void EnableColTest(object s, EventArgs e)
        {
            procedi_col_test = true;
        }
        /// <summary>
        /// Runs only while no test is in progress. If any result item is still checked,
        /// TESTS_DENSO_PROGRAMMATI is set to false; if none is checked, the flag is left unchanged.
        /// </summary>
        private void OnTestItemChecked(object s, ItemCheckedEventArgs e)
        {
            while (!Form1.TESTINCORSO)
            {
                for (int i = 0; i < ResultsList.Items.Count; i++)
                {
                    if (ResultsList.Items[i].Checked)
                    {
                        TESTS_DENSO_PROGRAMMATI = false;
                    }
                }
                break;
            }
        }
        private void CheckAllItems(object s, EventArgs e)
        {
            for (int i = 0; i < ResultsList.Items.Count; i++)
            {
                this.ResultsList.Items[i].Checked = true;
            }
        }
        private void UncheckAllItems(object s, EventArgs e)
        {
            for (int i = 0; i < ResultsList.Items.Count; i++)
            {
                this.ResultsList.Items[i].Checked = false;
            }
        }
        /// <summary>
        /// FindString returns the first list entry that starts with the typed text, or -1 if none
        /// does. The loop returns after one pass, so at most that one entry is selected.
        /// </summary>
        private void SelectPumpFromText(object s, EventArgs e)
        {
            string text = textBox_pump.Text;
            int num = PumpListBox.FindString(text);
            while (num != -1)
            {
                PumpListBox.SetSelected(num, true);
                return;
            }
        }
        /// <summary>
        /// Reads RM.ini from the program folder line by line and stops at the first empty line or
        /// at end of file, where ReadLine gives null. Each line is split on a separator character
        /// and its trimmed first field is the key.
        /// </summary>
        private void LoadPumpConfig(object s, EventArgs e)
        {
            if (File.Exists(Application.StartupPath + Path.DirectorySeparatorChar + "RM.ini"))
            {
                StreamReader streamReader = new StreamReader(Application.StartupPath + Path.DirectorySeparatorChar + "RM.ini");
                char c = (char)NumberTable.dcn(79);
                string text = ResourceLookup.GetString(93740);
                // The loop only ends through its break statements, because text is overwritten
                // from ReadLine before it is tested again.
                while (text != null)
                {
                    try
                    {
                        text = streamReader.ReadLine();
                        if (string.IsNullOrEmpty(text))
                        {
                            streamReader.Close();
                            break;
                        }
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    string[] array = text.Split(new char[]
				{
					c
				});
                    string text3 = array[0].Trim();
                    // Values must match a list entry exactly after trimming; otherwise the control
                    // keeps its current text. If a key appears more than once, the later line
                    // wins.
                    if (!(text3 == "Codice Cliente"))
                    {
                        if (text3 == "Ultimo Codice impostato")
                        {
                            string text4 = array[1].Trim();
                            int num = 0;
                            while (num < PumpListBox.Items.Count)
                            {
                                if (PumpListBox.Items[num].ToString() == text4)
                                {
                                    PumpListBox.Text = text4;
                                }
                                num++;
                            }
                        }
                    }
                    else
                    {
                        string text5 = array[1].Trim();
                        for (int i = 0; i < comboBoxSource.Items.Count; i++)
                        {
                            if (comboBoxSource.Items[i].ToString() == text5)
                            {
                                comboBoxSource.Text = text5;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("File RM.INI non Presente");
            }
            // Runs whether or not RM.ini was found, so the start handler always runs after the
            // saved selection has been loaded.
            OnStartTestClick(null, null);
        }
        /// <summary>
        /// Returns the input unchanged unless the data is .ADM_Reg and has an RPO table. Dots are
        /// turned into commas and the text is parsed with a comma as the decimal separator, so
        /// "1.5" and "1,5" both read as 1.5. The value is parsed as a float, passed through a
        /// calibration table built fresh on each call, and rounded to 6 decimals.
        /// </summary>
        private string CalibrateValueString(string b)
        {
            string result = b;
            if (Form1.datipompa.estensione == ".ADM_Reg" && Form1.datipompa.RPO_Table != null)
            {
                CalibrationTable calibrationTable = new CalibrationTable();
                calibrationTable.LoadTable(Form1.datipompa.RPO_Table);
                System.Globalization.NumberFormatInfo numberFormatInfo = new System.Globalization.NumberFormatInfo();
                numberFormatInfo.NumberDecimalSeparator = ",";
                double num = System.Convert.ToSingle(b.Replace(".", ","), numberFormatInfo);
                double num2 = calibrationTable.Execute(num);
                num = System.Math.Round(num2, 6);
                result = System.Convert.ToString(num).Replace(".", ",");
                Form1.PrintLog("Lettura dalla STEC : " + result);
            }
            return result;
        }
        /// <summary>
        /// Always rounds to 6 decimals and writes a comma as the decimal separator, for example 2.5
        /// becomes "2,5" when there is no table. When a table is present, the calibrated value is
        /// written instead and logged.
        /// </summary>
        private string CalibrateValue(double b)
        {
            string text = System.Convert.ToString(System.Math.Round(b, 6)).Replace(".", ",");
            if (Form1.datipompa.estensione == ".ADM_Reg" && Form1.datipompa.RPO_Table != null)
            {
                CalibrationTable calibrationTable = new CalibrationTable();
                calibrationTable.LoadTable(Form1.datipompa.RPO_Table);
                text = System.Convert.ToString(System.Math.Round(calibrationTable.Execute(b), 6)).Replace(".", ",");
                Form1.PrintLog("!!! Set In Flow STEC : " + text);
            }
            return text;
        }
        /// <summary>
        /// Disposes the designer's component container before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
