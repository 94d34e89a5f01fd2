/*
 * Checks a measured injection result for the current injector and test against an optimal flow
 * window, and decides whether coding is still possible for the chosen codeword.
 * ComputeOptimalFlowRange fills ottimalemin and ottimalemax from Form1.datitest. The two
 * validators read those fields, so the window must be computed for the current injector and test
 * first. Each validator picks a pair of correction limits by codeword, one set per injector
 * family. When the result is out of window and the current correction is too close to the limit in
 * the needed direction, it sets CODING_IMPOSSIBLE, marks the test row in listView1 and logs the
 * outcome.
 */
using System.Windows.Forms;
using System.IO.Ports;
using Support2;


namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        // METODO CHIAMATO DALLA PROCEDURA DI CALCOLO DEL CODING E CONTROLLO SE SONO STATI FATTI I CORRETTI TEST
        private void ValidateInjectorTest(string c)
        {
            // The argument is replaced by what ExtractCode returns, so the switch and both log
            // messages use that reduced code, not the raw string.
            c = ExtractCode(c);

            // String cases match exactly and are case-sensitive. Each codeword selects its own
            // c3i_Pn pair, in order from AWL=P1 through KXL=P15. The two checks in every case have
            // the same shape and differ only in which limit pair they read.
            switch (c)
            {

                // AWL uses the first limit pair, c3i_P1_negativo and c3i_P1_positivo.
                case "AWL":
                    // A result above ottimalemax means the flow is high, so correction would have
                    // to move in the negative direction. Equality with the bound does not trigger
                    // this branch.
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        // Coding is impossible when the current correction already lies below the
                        // negative limit moved inward by the NumberTable.GetSingle(48) margin. In
                        // symbols: with limit N and margin m, any correction below -N + m fails. A
                        // correction of exactly -N + m still passes.
                        if (CORREZIONE_ATTUALE < -c3i_P1_negativo + NumberTable.GetSingle(48))
                        {
                            // The flag is only ever set to true in this method, never cleared. A
                            // true value left from an earlier call for the same injector stays in
                            // effect.
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            // Column 7 of the row at INDICE_TEST receives the failure label. The
                            // row must have at least eight subitems, or the indexer throws.
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    // This is the mirror case: the result is below ottimalemin, so correction
                    // would have to go positive. With a non-negative window width only one of the
                    // two branches can apply to a given result.
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        // This fails when the correction is already above the positive limit moved
                        // inward by the same margin, that is, above P - m for positive limit P.
                        if (CORREZIONE_ATTUALE > c3i_P1_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    // Without this break the case would not compile, because C# forbids falling
                    // through into the next case label.
                    break;
                // EWL applies the same two checks with the second limit pair, c3i_P2.
                case "EWL":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P2_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P2_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                // IWL uses the third pair, c3i_P3.
                case "IWL":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P3_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P3_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                // The KX codes continue the sequence: KXA uses P4, KXB uses P5, and so on up to
                // KXL with P15.
                case "KXA":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P4_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P4_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXB":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P5_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P5_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXC":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P6_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P6_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXD":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P7_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P7_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXE":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P8_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P8_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXF":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P9_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P9_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXG":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P10_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P10_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXH":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P11_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P11_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXI":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P12_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P12_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXJ":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P13_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P13_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                case "KXK":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P14_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P14_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                // KXL is the last codeword handled here and maps to the fifteenth limit pair.
                case "KXL":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -c3i_P15_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > c3i_P15_positivo - NumberTable.GetSingle(48))
                        {
                            // The flag assignment and the label write share one line here, but
                            // they behave the same as the two-line form in the other cases.
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true; listView1.Items[INDICE_TEST].SubItems[7].Text = "NOK";
                        }
                    }
                    break;
                // An unrecognised code changes nothing. Only the existing value of
                // CODING_IMPOSSIBLE then decides which message is logged.
                default:
                    break;

            }//fine switch

            // The result reflects the flag as it stands after the switch. That includes a true
            // value set earlier, even when this call matched no failing branch.
            if (CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE])
            {
                // The logged code is the reduced value from ExtractCode, not the caller's original
                // string.
                Form1.PrintLog("DID NOT PASS TEST WITH " + c + " CODEWORD !!!!");
                return;
            }
            else
                Form1.PrintLog("CODEWORD " + c);

        }//fine metodo

        // METODO CHIAMATO DALLA PROCEDURA DI CALCOLO DEL CODING E CONTROLLO SE SONO STATI FATTI I CORRETTI TEST
        private void ValidateDelphiInjectorTest(string c)
        {
            // The input is reduced through ExtractCode here as well, before matching.
            c = ExtractCode(c);

            // This switch recognises only AWL, EWL, IWL and KXA through KXE. These map in order to
            // delphi_p1 through delphi_p8. Any other code goes to default.
            switch (c)
            {

                // AWL takes the delphi_p1 pair. The comparison rules are the same as in
                // ValidateInjectorTest: the margin is added to the negated negative limit and
                // subtracted from the positive one.
                case "AWL":
                    // The flow is above the window, so the correction would need to go negative.
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        // This fails if the correction is below -delphi_p1_negativo + m, where m
                        // is the NumberTable.GetSingle(48) margin.
                        if (CORREZIONE_ATTUALE < -delphi_p1_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            // In this validator the failure label written to column 7 is
                            // "NIEXISTENT", not "NOK".
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    // The flow is below the window, so the correction would need to go positive.
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        // This fails if the correction is above delphi_p1_positivo - m.
                        if (CORREZIONE_ATTUALE > delphi_p1_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // EWL uses the second Delphi pair.
                case "EWL":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p2_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p2_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // IWL uses the third Delphi pair.
                case "IWL":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p3_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p3_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // KXA uses delphi_p4.
                case "KXA":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p4_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }

                    // The second check runs even if the first one has already set the flag. It can
                    // only set the same flag and label again.
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p4_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // KXB through KXE continue with delphi_p5 through delphi_p8.
                case "KXB":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p5_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p5_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                case "KXC":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p6_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p6_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                case "KXD":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p7_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p7_positivo - NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // KXE is the last code this validator handles. It uses delphi_p8.
                case "KXE":
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax))
                    {
                        if (CORREZIONE_ATTUALE < -delphi_p8_negativo + NumberTable.GetSingle(48))
                        {
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                            this.listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    if ((RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin))
                    {
                        if (CORREZIONE_ATTUALE > delphi_p8_positivo - NumberTable.GetSingle(48))
                        {
                            // The flag and label are set together on one line, just as in the
                            // cases above.
                            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true; listView1.Items[INDICE_TEST].SubItems[7].Text = "NIEXISTENT";
                        }
                    }
                    break;
                // For any codeword not listed, no check runs and the flag keeps whatever value it
                // already had.
                default:
                    break;

            }//fine switch

            // The outcome is read from the shared per-injector flag, so an earlier failure for
            // this injector is reported again here.
            if (CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE])
            {
                // The failure message includes the reduced code.
                Form1.PrintLog("THE INJECTORS HAVE NOT PASSED TEST. CODEWORD " + c + " NOT ACCEPTED !!!!");
                return;
            }
            else
                Form1.PrintLog("CODEWORD SET TO" + c);



        }//fine metodo


        /// <summary>
        /// Builds a symmetric window around NominalFlow whose half-width is FlowRange/10 times the
        /// nominal flow. Example: FlowRange 1 and NominalFlow 30 give a half-width of 0.1 × 30 = 3,
        /// so the window is 27 to 33.
        /// </summary>
        private void ComputeOptimalFlowRange()
        {
            // The first assignment holds only the half-width, not the bound. Dividing by 10f keeps
            // the arithmetic in floating point even when FlowRange is an integer.
            this.ottimalemin = (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 10f) * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;
            // The half-width is subtracted from the nominal flow. In the example this gives 30 - 3
            // = 27.
            this.ottimalemin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - this.ottimalemin;

            // The half-width is computed again for the upper bound, from the same datitest entry.
            this.ottimalemax = (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / 10f) * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow;

            // The half-width is added to the nominal flow, giving 33 in the example. A negative
            // FlowRange would make ottimalemin larger than ottimalemax.
            this.ottimalemax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + this.ottimalemax;
        }

    }//fine classe

}//fine namespace
