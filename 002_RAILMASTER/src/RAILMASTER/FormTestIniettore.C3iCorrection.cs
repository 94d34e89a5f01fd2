using System;

namespace RAILMASTER
{
    partial class FormTestIniettore
    {
        /// <summary>
        /// Routines di avanzamento dei test ed esecuzione correzione.
        /// </summary>
        private bool RunCorrectionStep(string argomento)
        {
            bool procedi = true;
            argomento = ExtractCode(argomento);
            if (STEP_ATTUALE == 0)
            {
                bool dec = false;
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin)
                {
                    animazione_correzione = "RiduciQtaPart.gif";
                    switch(argomento)
                    {
                        case "P1000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P1_positivo;
                            break;

                        case "P1250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P2_positivo;
                            dec = true;
                            break;

                        case "P1500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P3_positivo;
                            dec = true;
                            break;

                        case "P1750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P4_positivo;
                            break;

                        case "P2000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P5_positivo;
                            break;

                        case "P2250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P6_positivo;
                            break;

                        case "P2500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P7_positivo;
                            break;

                        case "P2750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P8_positivo;
                            break;

                        case "P3000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P9_positivo;
                            dec = true;
                            break;

                        case "P3250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P10_positivo;
                            break;

                        case "P3500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P11_positivo;
                            break;

                        case "P3750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P12_positivo;
                            break;

                        case "P4000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P13_positivo;
                            break;

                        case "P4250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P14_positivo;
                            break;

                        case "P4500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P15_positivo;
                            dec = true;
                            break;
                    }
                    if (dec)
                    {
                        if (argomento == "P1500")
                        {
                            CORREZIONE_OFFSET = 23;
                        }
                        else
                        {
                            if (argomento == "P3000")
                            {
                                CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 66f));
                            }
                            else
                            {
                                CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 96f));
                            }
                        }
                    }
                    else
                    {
                        CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 66f));
                    }
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    animazione_correzione = "AumentaQtaPart.gif";
                    switch (argomento)
                    {
                        case "P1000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P1_negativo;
                            break;

                        case "P1250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P2_negativo;
                            dec = true;
                            break;

                        case "P1500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P3_negativo;
                            dec = true;
                            break;

                        case "P1750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P4_negativo;
                            break;

                        case "P2000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P5_negativo;
                            break;

                        case "P2250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P6_negativo;
                            break;

                        case "P2500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P7_negativo;
                            break;

                        case "P2750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P8_negativo;
                            break;

                        case "P3000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P9_negativo;
                            dec = true;
                            break;

                        case "P3250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P10_negativo;
                            break;

                        case "P3500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P11_negativo;
                            break;

                        case "P3750":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P12_negativo;
                            break;

                        case "P4000":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P13_negativo;
                            break;

                        case "P4250":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P14_negativo;
                            break;

                        case "P4500":
                            Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection = (int)c3i_P15_negativo;
                            dec = true;
                            break;
                    }
                    if (dec)
                    {
                        if (argomento == "P1500")
                        {
                            CORREZIONE_OFFSET = 23;
                        }
                        else
                        {
                            if (argomento == "P3000")
                            {
                                CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 66f));
                            }
                            else
                            {
                                CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 96f));
                            }
                        }
                    }
                    else
                    {
                        CORREZIONE_OFFSET = (int)Math.Ceiling((double)(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection / 66f));
                    }
                    CORREZIONE_OFFSET *= -1;
                }
            }
            else
            {
                if ((CurveCorrections[STEP_ATTUALE] > CurveCorrections[STEP_ATTUALE - 1] && CurvePressures[STEP_ATTUALE] < CurvePressures[STEP_ATTUALE - 1]) || (CurvePressures[STEP_ATTUALE] < 11))
                {
                    CORREZIONE_OFFSET = CurveCorrections[STEP_ATTUALE] + 21;
                    Form1.PrintLog("Applico Algoritmo di Partenza");
                }
                else
                {
                    double a1 = Support2.Interpolator.Interpolate((double)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow,
                                    (double)CurvePressures[STEP_ATTUALE - 1],
                                    (double)CurvePressures[STEP_ATTUALE],
                                    (double)CurveCorrections[STEP_ATTUALE - 1],
                                    (double)CurveCorrections[STEP_ATTUALE]);
                    CORREZIONE_OFFSET = (int)Math.Ceiling(a1);
                    Form1.PrintLogReserved("Interpolazione da Qn " + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow.ToString() +
                                         "," + CurvePressures[STEP_ATTUALE - 1].ToString() + "," + CurvePressures[STEP_ATTUALE].ToString() +
                                         "," + CurveCorrections[STEP_ATTUALE - 1].ToString() + "," + CurveCorrections[STEP_ATTUALE].ToString() +
                                         " output alg. :" + "" + CORREZIONE_OFFSET.ToString()
                                         );
                }
                int valassracorrezioneoffset;
                int valassracorrezioneattuale;
                if (CORREZIONE_OFFSET < 0)
                {
                    valassracorrezioneoffset = CORREZIONE_OFFSET * -1;
                    valassracorrezioneattuale = CORREZIONE_ATTUALE * -1;
                }
                else
                {
                    valassracorrezioneoffset = CORREZIONE_OFFSET;
                    valassracorrezioneattuale = CORREZIONE_ATTUALE;
                }
                if (valassracorrezioneoffset > Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection || STEP_ATTUALE >= 8)
                {
                    if(STEP_ATTUALE >= 8)
                    {
                        procedi = false;
                    }
                    else
                    {
                        if (valassracorrezioneattuale == Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MaxCorrection)
                        {
                            procedi = false;
                        }
                        else
                        {
                            if (CORREZIONE_ATTUALE < 0)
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
                }
            }
            if (procedi) // procedi
            {
                STEP_ATTUALE += 1;
                stato_test[INDICE_TEST] = "IN ELABORAZIONE...";
                Form1.PrintLogReserved("PASSO " + argomento + " CORRZ " + CORREZIONE_OFFSET.ToString());
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] < ottimalemin)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = "RiduciQtaPart.gif";
                    RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                }
                if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] > ottimalemax)
                {
                    CORREZIONE_ATTUALE = CORREZIONE_OFFSET;
                    animazione_correzione = "AumentaQtaPart.gif";
                }
            }
            else // rigetto
            {
                Form1.PrintLog("Test Rigettato");
                listView1.Items[INDICE_TEST].SubItems[4].Text = "RIGETTATO";
                stato_test[INDICE_TEST] = "ELABORAZIONE IMPOSSIBILE!";
                CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
                listView1.Items[INDICE_TEST].BackColor = System.Drawing.Color.LightSkyBlue;
                listView1.Items[INDICE_TEST].SubItems[2].Text = RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].ToString("0.000");
                Form1.PrintLog("Risultato " + ": " + listView1.Items[INDICE_TEST].SubItems[2].Text);
                InsertReportRow(listView1.Items[INDICE_TEST].SubItems[1].Text,
                                                        sogliamin.ToString("0.000") + "L/m" + " - " + sogliamax.ToString("0.000"),
                                                        portate_rilevate,
                                                        "RIGETTATO",
                                                        Form1.datatest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].codifica);
                ApplyCorrectionCommand(argomento);
                STEP_ATTUALE = 0;
                RAGGIUNTO_LIMITE_CODIFICA_PIEZO = false;
                procedi_col_test = false;
            }
            return procedi;
        }
    }
}
