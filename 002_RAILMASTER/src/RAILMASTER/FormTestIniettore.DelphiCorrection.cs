/*
 * Two correction strategies, each called once per adjustment step with a code string, compute the
 * next correction offset for the injector under test. Both share the form's step state
 * (STEP_ATTUALE, CORREZIONE_OFFSET, CORREZIONE_ATTUALE) and the current test result. On step 0
 * they seed an offset, and on later steps they interpolate one from CurvePressures and
 * CurveCorrections. A true return means the step counter moved on and the offset was stored. A
 * false return marks the injector as impossible to code, updates the list row and report, sends
 * ApplyCorrectionCommand and resets the step counter to 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Support2;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        /// <summary>
        /// Returns true while another correction step should run and false once the injector is
        /// declared uncodable. At step 0 the limit comes from a per-code table; later steps
        /// interpolate and, where possible, clamp instead of failing.
        /// </summary>
        private bool TryStepCorrection(string b)
        {
            bool flag = true;
            float num = 0f;
            // The code is normalised once here. The same value is then compared against the eight
            // lookup strings, logged, and passed to ApplyCorrectionCommand on failure.
            b = ExtractCode(b);
            if (STEP_ATTUALE == 0)
            {
                // A result below ottimalemin seeds a positive offset. A result above ottimalemax
                // seeds a negative one. A result inside the range sets neither, leaving
                // CORREZIONE_OFFSET as it was.
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin)
                {
                    animazione_correzione = ResourceLookup.GetString(33484);
                    // If b matches none of the eight strings, num stays 0. That gives
                    // MaxCorrection 0 and a zero offset.
                    if (b == ResourceLookup.GetString(33532))
                    {
                        num = delphi_p1_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33528))
                    {
                        num = delphi_p2_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33508))
                    {
                        num = delphi_p3_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33504))
                    {
                        num = delphi_p4_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33516))
                    {
                        num = delphi_p5_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33512))
                    {
                        num = delphi_p6_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33556))
                    {
                        num = delphi_p7_positivo;
                    }
                    else if (b == ResourceLookup.GetString(33552))
                    {
                        num = delphi_p8_positivo;
                    }
                    // The table value becomes the limit that later steps check against. The first
                    // offset is that limit divided by 66 and rounded up, e.g. 200 / 66 = 3.03,
                    // giving 4.
                    Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)num;
                    CORREZIONE_OFFSET = (int)(Math.Ceiling((double)(num / 66f)));
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    animazione_correzione = ResourceLookup.GetString(33564);
                    if (b == ResourceLookup.GetString(33532))
                    {
                        num = delphi_p1_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33528))
                    {
                        num = delphi_p2_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33508))
                    {
                        num = delphi_p3_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33504))
                    {
                        num = delphi_p4_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33516))
                    {
                        num = delphi_p5_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33512))
                    {
                        num = delphi_p6_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33556))
                    {
                        num = delphi_p7_negativo;
                    }
                    else if (b == ResourceLookup.GetString(33552))
                    {
                        num = delphi_p8_negativo;
                    }
                    Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)num;
                    // Same seeding as the positive branch, then negated afterwards. For example,
                    // 130 / 66 = 1.97, which rounds up to 2 and is stored as -2.
                    CORREZIONE_OFFSET = (int)(Math.Ceiling((double)(num / 66f)));
                    CORREZIONE_OFFSET *= -1;
                }
            }
            else
            {
                // Passes the nominal flow along with the neighbouring CurvePressures and
                // CurveCorrections entries at STEP_ATTUALE-1 and STEP_ATTUALE. This runs before
                // the step >= 8 check, so both arrays must hold index STEP_ATTUALE.
                double num3 = Interpolator.Interpolate((double)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, (double)CurvePressures[STEP_ATTUALE - 1], (double)CurvePressures[STEP_ATTUALE], (double)CurveCorrections[STEP_ATTUALE - 1], (double)CurveCorrections[STEP_ATTUALE]);
                CORREZIONE_OFFSET = (int)(Math.Ceiling(num3));
                Form1.PrintLogReserved(ResourceLookup.GetString(33549) + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow.ToString() + ResourceLookup.GetString(33477) + CurvePressures[STEP_ATTUALE - 1].ToString() + ResourceLookup.GetString(33477) + CurvePressures[STEP_ATTUALE].ToString() + ResourceLookup.GetString(33477) + CurveCorrections[STEP_ATTUALE - 1].ToString() + ResourceLookup.GetString(33477) + CurveCorrections[STEP_ATTUALE].ToString() + ResourceLookup.GetString(33590) + CORREZIONE_OFFSET.ToString());
                // num4 holds the magnitude of the new offset. num5 holds the current correction
                // flipped by the same sign, so a current correction in the offset's direction
                // comes out positive.
                int num4 = 0;
                int num5 = 0;
                if (CORREZIONE_OFFSET < 0)
                {
                    num4 = CORREZIONE_OFFSET * -1;
                    num5 = CORREZIONE_ATTUALE * -1;
                }
                else
                {
                    num4 = CORREZIONE_OFFSET;
                    num5 = CORREZIONE_ATTUALE;
                }
                // An offset beyond MaxCorrection is clamped rather than rejected unless step 8 is
                // reached. It is also rejected if the current correction already sits at the limit
                // in the same direction.
                if (num4 > Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection || STEP_ATTUALE >= 8)
                {
                    if (STEP_ATTUALE >= 8)
                    {
                        flag = false;
                    }
                    else if (num5 == Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection)
                    {
                        flag = false;
                    }
                    else if (CORREZIONE_ATTUALE < 0)
                    {
                        CORREZIONE_OFFSET = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection;
                        CORREZIONE_OFFSET *= -1;
                    }
                    else
                    {
                        CORREZIONE_OFFSET = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection;
                    }
                }
            }
            // Step 0 always reaches here, since flag only turns false in the interpolating branch.
            if (flag)
            {
                STEP_ATTUALE += 1;
                stato_test[INDICE_TEST] = ResourceLookup.GetString(33598);
                Form1.PrintLogReserved(ResourceLookup.GetString(33570) + b + ResourceLookup.GetString(33627) + CORREZIONE_OFFSET.ToString());
                // CORREZIONE_ATTUALE only takes the new offset while the result is outside the
                // optimal range. Only the low side clears RAGGIUNTO_LIMITE_CODIFICA_PIEZO.
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = ResourceLookup.GetString(33484);
                    RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = ResourceLookup.GetString(33564);
                }
                return flag;
            }
            // Failure path. It marks the injector in CODING_IMPOSSIBLE and paints the row. It
            // writes the formatted result and a report row with the sogliamin–sogliamax band. It
            // then resets STEP_ATTUALE and procedi_col_test so the sequence stops.
            Form1.PrintLog(ResourceLookup.GetString(33602));
            listView1.Items[INDICE_TEST].SubItems[4].Text = ResourceLookup.GetString(33645);
            stato_test[INDICE_TEST] = ResourceLookup.GetString(33684);
            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
            listView1.Items[INDICE_TEST].BackColor = Color.LightSkyBlue;
            listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString(ResourceLookup.GetString(33693));
            Form1.PrintLog(ResourceLookup.GetString(33689) + listView1.Items[INDICE_TEST].SubItems[2].Text);
            InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString(ResourceLookup.GetString(33693)) + ResourceLookup.GetString(33712) + sogliamax.ToString(ResourceLookup.GetString(33693)), portate_rilevate, ResourceLookup.GetString(33645), Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica);
            // The code is still sent after failure, so the device receives the last state of
            // CORREZIONE_OFFSET.
            ApplyCorrectionCommand(b);
            STEP_ATTUALE = 0;
            RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
            procedi_col_test = false;
            return flag;
        }

        /// <summary>
        /// Same stepping contract as TryStepCorrection, but b is used without ExtractCode. Step 0
        /// starts from MaxCorrection itself, and later steps fail on exceeding it instead of
        /// clamping.
        /// </summary>
        private bool TryCurveCorrection(string b)
        {
            bool flag = true;
            bool flag2 = false;
            // The first offset is the full MaxCorrection, negated when the result is above
            // ottimalemax. Any other result, including one inside the optimal range, gives a
            // positive offset.
            if (STEP_ATTUALE == 0)
            {
                // A result under 0.025 shrinks the seed so the first step is smaller.
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < 0.025f)
                {
                    flag2 = true;
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    CORREZIONE_OFFSET = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection * -1;
                }
                else
                {
                    CORREZIONE_OFFSET = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection;
                }
                // Integer division truncates toward zero. With MaxCorrection 100, a positive seed
                // becomes 50 and a negative seed becomes -16.
                if (CORREZIONE_OFFSET < 0)
                {
                    if (flag2)
                    {
                        CORREZIONE_OFFSET /= 6;
                    }
                }
                else if (flag2)
                {
                    CORREZIONE_OFFSET /= 2;
                }
            }
            else
            {
                // Same interpolation as the step method, with the same requirement that the curve
                // arrays hold index STEP_ATTUALE.
                double num2 = Interpolator.Interpolate((double)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, (double)CurvePressures[STEP_ATTUALE - 1], (double)CurvePressures[STEP_ATTUALE], (double)CurveCorrections[STEP_ATTUALE - 1], (double)CurveCorrections[STEP_ATTUALE]);
                CORREZIONE_OFFSET = (int)(Math.Ceiling(num2));
                Form1.PrintLogReserved(ResourceLookup.GetString(33724) + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow.ToString() + ResourceLookup.GetString(33701) + CurvePressures[STEP_ATTUALE - 1].ToString() + ResourceLookup.GetString(33701) + CurvePressures[STEP_ATTUALE].ToString() + ResourceLookup.GetString(33701) + CurveCorrections[STEP_ATTUALE - 1].ToString() + ResourceLookup.GetString(33701) + CurveCorrections[STEP_ATTUALE].ToString() + ResourceLookup.GetString(33703) + CORREZIONE_OFFSET.ToString());
                int num3 = 0;
                if (CORREZIONE_OFFSET < 0)
                {
                    num3 = CORREZIONE_OFFSET * -1;
                }
                else
                {
                    num3 = CORREZIONE_OFFSET;
                }
                // No clamping here. Any magnitude above MaxCorrection, or reaching step 8, ends
                // the sequence.
                if (num3 > Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection || STEP_ATTUALE >= 8)
                {
                    flag = false;
                }
            }
            if (flag)
            {
                STEP_ATTUALE += 1;
                stato_test[INDICE_TEST] = ResourceLookup.GetString(33711);
                Form1.PrintLogReserved(ResourceLookup.GetString(33747) + b + ResourceLookup.GetString(33782) + CORREZIONE_OFFSET.ToString());
                // As in the step method, the current correction only updates while the result is
                // outside the optimal range.
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = ResourceLookup.GetString(33789);
                    RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = ResourceLookup.GetString(33773);
                }
                return flag;
            }
            // The row's status text depends on whether the piezo coding limit was flagged. The
            // flag is cleared only when it was set.
            if (RAGGIUNTO_LIMITE_CODIFICA_PIEZO)
            {
                RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                listView1.Items[INDICE_TEST].SubItems[4].Text = ResourceLookup.GetString(32798);
            }
            else
            {
                listView1.Items[INDICE_TEST].SubItems[4].Text = ResourceLookup.GetString(32774);
            }
            stato_test[INDICE_TEST] = ResourceLookup.GetString(32781);
            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
            listView1.Items[INDICE_TEST].BackColor = Color.LightSkyBlue;
            listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString(ResourceLookup.GetString(32822));
            Form1.PrintLog(ResourceLookup.GetString(32818) + listView1.Items[INDICE_TEST].SubItems[2].Text);
            InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text, sogliamin.ToString(ResourceLookup.GetString(32822)) + ResourceLookup.GetString(32809) + sogliamax.ToString(ResourceLookup.GetString(32822)), portate_rilevate, ResourceLookup.GetString(32774), Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica);
            // As in the step method, the failure path still sends the code and then resets
            // STEP_ATTUALE and procedi_col_test. RAGGIUNTO_LIMITE_CODIFICA_PIEZO is handled above
            // instead of being reset here.
            ApplyCorrectionCommand(b);
            STEP_ATTUALE = 0;
            procedi_col_test = false;
            return flag;
        }
    }
}
