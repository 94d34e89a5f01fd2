/*
 * Runs the per-injector test sequence for the form and builds the hardware commands each test
 * uses. GESTIONE_TESTS_INIETTORE finds the first list row marked "running". When that row belongs
 * to a higher injector than the last one, it first finishes coding for the previous injector
 * according to its manufacturer. It then picks the matching test definition, may swap in a cooling
 * step, and dispatches by test name; when no name is found it stops the run and finishes coding
 * for the current injector. It stores INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE and INDICE_TEST,
 * which the helpers below read, so it must run before them. The helpers queue one-shot commands
 * through Form1.aggiungicomando_oneshot or record a finished test's flow in the list row.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Management;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Linq;
using System.Linq.Expressions;
using Support2;


namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {
        #region GESTIONE_TESTS_INIETTORE

        public void GESTIONE_TESTS_INIETTORE()
        {
            // nomedatest stays empty when no row is "running", or when the running row's name
            // column is empty. That empty value is what selects the stop branch near the end of
            // the method.
            string nomedatest = "";
            // Only the first row whose stato_test entry is "running" is handled, because the break
            // at the end of the match stops the scan. If no row matches, INIETTORE_DA_TESTARE
            // keeps the value it had from the previous call.
            for (int i = 0; i < listView1.Items.Count; i++)
            {
                if (stato_test[i] == "running")
                {
                    nomedatest = listView1.Items[i].SubItems[1].Text;
                    // Column 0 must hold an integer injector index; Convert.ToInt32 throws on any
                    // other text, and nothing here catches it.
                    INIETTORE_DA_TESTARE = Convert.ToInt32(listView1.Items[i].SubItems[0].Text);
                    // On the first row, the old index is set equal to the new one, so no finishing
                    // step runs for the first injector in the list.
                    if (i == 0)
                        OLD_INIETTORE_DA_TESTARE = INIETTORE_DA_TESTARE;

                    // This block runs only when the running row's injector number is higher than
                    // the last one handled, which means the sequence has moved on. For example,
                    // with rows for injectors 0, 0, 1, the step to the injector 1 row gives 0 < 1,
                    // so injector 0 has its coding finished here.
                    if (OLD_INIETTORE_DA_TESTARE < INIETTORE_DA_TESTARE)
                    {
                        // Only the command string is set here, for example "INN 1" when injector 1
                        // becomes current.
                        global::RAILMASTER.Form1.comando_da_inviare = "INN " + INIETTORE_DA_TESTARE.ToString();
                        // The manufacturer is upper-cased before the switch, so the stored casing
                        // does not matter. A manufacturer not listed in the switch gets no coding
                        // step.
                        if (CODIFICA_INJ[OLD_INIETTORE_DA_TESTARE])
                        {
                            switch (global::RAILMASTER.Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].Manufacturer.ToUpper())
                            {
                                case "PHOENIX":
                                    GenerateDensoCode(OLD_INIETTORE_DA_TESTARE);
                                    break;
                                case "IXDALIN":
                                    // An Ixdalin injector takes the ProcessInjectorCode path only
                                    // when data_points has more than 23 entries. Otherwise its
                                    // code type decides between ApplyResponseTime and
                                    // ApplyResponseTiming.
                                    if (this.data_points.Length > 23)
                                    {
                                        ProcessInjectorCode(CODIFICA_INJ[OLD_INIETTORE_DA_TESTARE], (byte)OLD_INIETTORE_DA_TESTARE);
                                    }
                                    else
                                    {
                                        if (Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].CodeType == "COIL")
                                        {
                                            ApplyResponseTime(OLD_INIETTORE_DA_TESTARE);
                                        }
                                        else
                                        {
                                            // TR starts from the original response time. It is
                                            // replaced by the measured time minus the configured
                                            // ResponseTime only when SENSORE_TR is set,
                                            // ResponseTime is above 1 and the measured value is
                                            // above 69. For example, measured 120 and ResponseTime
                                            // 30 give TR 90, while measured 60 keeps the original
                                            // value.
                                            Int32 TR = TEMPO_RISPOSTA_ORIGINALE[OLD_INIETTORE_DA_TESTARE];
                                            if (global::RAILMASTER.Form1.SENSORE_TR[OLD_INIETTORE_DA_TESTARE])
                                            {
                                                if ((Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].ResponseTime > 1) && (this.TEMPO_RISPOSTA_RILEVATO[OLD_INIETTORE_DA_TESTARE] > 69))
                                                    TR = this.TEMPO_RISPOSTA_RILEVATO[OLD_INIETTORE_DA_TESTARE] - Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].ResponseTime;
                                                // Both values are logged whenever SENSORE_TR is set,
                                                // even when TR was not replaced.
                                                global::RAILMASTER.Form1.PrintLog("TEMPO RISPOSTA RILEVATO: " + this.TEMPO_RISPOSTA_RILEVATO[OLD_INIETTORE_DA_TESTARE].ToString());
                                                global::RAILMASTER.Form1.PrintLog("SUBTRACTED RESPONSE TIME: " + Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].ResponseTime.ToString());
                                            }
                                            ApplyResponseTiming(OLD_INIETTORE_DA_TESTARE, TR);
                                        }
                                    }
                                    break;
                                case "DENSO":
                                    UpdateInjectorCode(OLD_INIETTORE_DA_TESTARE);
                                    break;
                                case "DELPHI":
                                    // Delphi coding runs only when CheckIicLicense returns true.
                                    // CODING_IMPOSSIBLE is set by UpdateTestResult when a result
                                    // falls outside the optimal range; in that case the code and
                                    // label become "N/A" and the coder is not started.
                                    if (CheckIicLicense(OLD_INIETTORE_DA_TESTARE) == true)
                                    {
                                        if (this.CODING_IMPOSSIBLE[OLD_INIETTORE_DA_TESTARE] == true)
                                        {
                                            global::RAILMASTER.Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].CODICE = "N/A";
                                            label_newcode.Text = "N/A";
                                        }
                                        else
                                        {
                                            codeMapper.InitializeCoder(OLD_INIETTORE_DA_TESTARE);
                                        }
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // An injector without coding still goes through ProcessInjectorCode
                            // with true, but only if IsInjectorChecked accepts its index.
                            if (IsInjectorChecked((byte)OLD_INIETTORE_DA_TESTARE))
                            {
                                ProcessInjectorCode(true, (byte)OLD_INIETTORE_DA_TESTARE);
                            }
                        }
                        // The old index is moved forward only after its coding is finished, so
                        // later calls for the same injector do not repeat the finishing step.
                        OLD_INIETTORE_DA_TESTARE = INIETTORE_DA_TESTARE;
                        // When a retry record exists, riga_selezionata 0 labels it "Phase out" and
                        // any other value labels it "Phase in" before saving. A database error is
                        // logged and not rethrown, so the sequence goes on.
                        if (this.activeRetry != null)
                        {
                            string tipotest;
                            if (this.activeRetry.riga_selezionata == 0)
                            {
                                tipotest = "Phase out";
                            }
                            else
                            {
                                tipotest = "Phase in";
                            }
                            this.activeRetry.SetAliases(tipotest, "");
                            try
                            {
                                new IdentityStore().SaveRecord(this.activeRetry);
                            }
                            catch (Exception eError)
                            {
                                global::RAILMASTER.Form1.PrintLogError("Error on registration cycle to DB -" + eError.Message);
                            }
                        }
                    }
                    // All 198 test slots of the injector are searched by name, and the last
                    // matching slot wins. If no slot matches, TEST_DA_ESEGUIRE keeps its previous
                    // value.
                    for (int index = 0; index < 198; index++)
                    {
                        if (global::RAILMASTER.Form1.datitest[INIETTORE_DA_TESTARE, index].Name == nomedatest)
                        {
                            TEST_DA_ESEGUIRE = index;
                        }
                    }
                    // INDICE_TEST is the list row, not the test slot. The dispatch below and
                    // UpdateTestResult use it to read and update stato_test and the list view.
                    INDICE_TEST = i;
                    break;
                }
            }
            // In standby, nothing after the row search runs: no dispatch, no label update and no
            // stop branch.
            if (STATO_STANDBY == false)
            {
                // While RICHIEDI_VELOCITA is set and button_continue is shown, each call returns
                // here until procedi_col_test becomes true. Then the button is hidden and the flag
                // is cleared, except on machine "TORNIO_IF3", where the flag stays set.
                if (global::RAILMASTER.Form1.RICHIEDI_VELOCITA == true)
                {
                    if (button_continue.Visible == true)
                    {
                        if (procedi_col_test == false)
                        {
                            return;
                        }
                        else
                        {
                            button_continue.Visible = false;
                            if (global::RAILMASTER.Form1.MACHINE.ToUpper() != "TORNIO_IF3")
                            {
                                global::RAILMASTER.Form1.RICHIEDI_VELOCITA = false;
                            }
                        }
                    }
                }
                nome_test_delphi = "";
                // Only injectors 0 to 4 have a textbox for the old code. For any other coded index
                // the label keeps its previous text, and an injector without coding shows "N/A".
                if (CODIFICA_INJ[INIETTORE_DA_TESTARE])
                {
                    switch (INIETTORE_DA_TESTARE)
                    {
                        case 0:
                            label_oldcode.Text = textBox1.Text;
                            break;
                        case 1:
                            label_oldcode.Text = textBox2.Text;
                            break;
                        case 2:
                            label_oldcode.Text = textBox3.Text;
                            break;
                        case 3:
                            label_oldcode.Text = textBox4.Text;
                            break;
                        case 4:
                            label_oldcode.Text = textBox5.Text;
                            break;
                    }
                }
                else
                {
                    label_oldcode.Text = "N/A";
                }

                // utilizza_misure starts as true only when MISURE_CILINDRO_NECESSARIE is 1 or
                // less. The cooling, selection and conservation cases below force it back to
                // false.
                if (Form1.MISURE_CILINDRO_NECESSARIE > 1)
                    Form1.utilizza_misure = false;
                else
                    Form1.utilizza_misure = true;

                // A test is dispatched only for names longer than one character. An empty name
                // skips to the stop branch, while a one-character name neither runs a test nor
                // stops the run.
                if (nomedatest.Length > 1)
                {
                    // The multiplication by 1.000f leaves the nominal flow unchanged; it is copied
                    // as the simulated flow for the current injector.
                    SIMULAZIONE_PORTATA_INJ = global::RAILMASTER.Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow * 1.000f;

                    #region RAFFREDDAMENTO
                    // A cooling step replaces the scheduled test only under all of these
                    // conditions: a Ixdalin injector, a connected QR coder, injectors 0 to 3 (temp1
                    // to temp4), the temperature at or above the threshold, step 0 and FASE_TEST
                    // other than 3.
                    if (global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "IXDALIN")
                    {
                        if (global::RAILMASTER.Form1.QRCODER_CONNESSO == true)
                        {
                            switch (INIETTORE_DA_TESTARE)
                            {
                                case 0:
                                    if (global::RAILMASTER.Form1.scheda_sensori.temp1 >= global::RAILMASTER.Form1.SOGLIA_RAFFREDDAMENTO_HI)
                                        if (STEP_ATTUALE == 0)
                                            if (FASE_TEST != 3)
                                                nomedatest = "TESTCOOLING";
                                    break;
                                case 1:
                                    if (global::RAILMASTER.Form1.scheda_sensori.temp2 >= global::RAILMASTER.Form1.SOGLIA_RAFFREDDAMENTO_HI)
                                        if (STEP_ATTUALE == 0)
                                            if (FASE_TEST != 3)
                                                nomedatest = "TESTCOOLING";
                                    break;
                                case 2:
                                    if (global::RAILMASTER.Form1.scheda_sensori.temp3 >= global::RAILMASTER.Form1.SOGLIA_RAFFREDDAMENTO_HI)
                                        if (STEP_ATTUALE == 0)
                                            if (FASE_TEST != 3)
                                                nomedatest = "TESTCOOLING";
                                    break;
                                case 3:
                                    if (global::RAILMASTER.Form1.scheda_sensori.temp4 >= global::RAILMASTER.Form1.SOGLIA_RAFFREDDAMENTO_HI)
                                        if (STEP_ATTUALE == 0)
                                            if (FASE_TEST != 3)
                                                nomedatest = "TESTCOOLING";
                                    break;
                            }
                        }
                    }
                    // While TESTCOOLING_INCORSO stays set, every call runs the cooling step
                    // whatever the manufacturer, temperature or step is. The TESTCOOLING case
                    // below sets this flag.
                    if (global::RAILMASTER.Form1.TESTCOOLING_INCORSO == true)
                    {
                        nomedatest = "TESTCOOLING";
                    }
                    #endregion RAFFREDDAMENTO


                    // JLite and FLUSSO keep their names as CURRENT_TEST. A name containing "faseIN
                    // " is cut to six characters starting at index 1, and the cut form replaces
                    // nomedatest for the switch; any such name has at least seven characters, so
                    // the Substring call stays in range.
                    if ((nomedatest == "JLite") || (nomedatest == "FLUSSO"))
                        CURRENT_TEST = nomedatest;
                    else if (nomedatest.Contains("faseIN "))
                    {
                        if (nomedatest.Length == 5)
                            CURRENT_TEST = nomedatest.Substring(1, 4);
                        else
                            CURRENT_TEST = nomedatest.Substring(1, 6);
                        nomedatest = CURRENT_TEST;
                    }
                    else
                        CURRENT_TEST = nomedatest;

                    // Each case checks the name again and, except for TESTCOOLING, runs only while
                    // the row is still "running". ExecuteTestPhase gets a fixed number for each
                    // named test.
                    switch (nomedatest)
                    {
                        // The cooling step runs even when the row is not "running", and it sets
                        // the flag that keeps cooling selected on later calls.
                        case "TESTCOOLING":
                            if (nomedatest == "TESTCOOLING")
                            {
                                Form1.utilizza_misure = false;
                                Form1.TESTCOOLING_INCORSO = true;
                                RunCoolingStep();
                            }
                            break;
                        case "TESTSELEZIONE":
                            if (nomedatest == "TESTSELEZIONE")
                            {
                                Form1.utilizza_misure = false;
                                if (stato_test[INDICE_TEST] == "running")
                                    RunTestPhase();
                            }
                            break;
                        // String switches are case-sensitive, so the upper-case and lower-case
                        // spellings each need their own case; both run RunBackflowPhase(1).
                        case "CONSERVAZIONE":
                            if (nomedatest == "CONSERVAZIONE")
                            {
                                Form1.utilizza_misure = false;
                                if (stato_test[INDICE_TEST] == "running")
                                    RunBackflowPhase(1);
                            }
                            break;
                        case "conservazione":
                            if (nomedatest == "conservazione")
                            {
                                Form1.utilizza_misure = false;
                                if (stato_test[INDICE_TEST] == "running")
                                    RunBackflowPhase(1);
                            }
                            break;
                        case "JLite":
                            if (nomedatest == "JLite")
                            {
                                if (stato_test[INDICE_TEST] == "running")
                                    ExecuteTestPhase(4);
                            }
                            break;
                        case "FLUSSO":
                            if (nomedatest == "FLUSSO")
                            {
                                if (stato_test[INDICE_TEST] == "running")
                                    ExecuteTestPhase(6);
                            }
                            break;
                        case "JLite_cod":
                            if (nomedatest == "JLite_cod")
                            {
                                if (stato_test[INDICE_TEST] == "running")
                                    ExecuteTestPhase(7);
                            }
                            break;
                        case "HyperLite":
                            if (nomedatest == "HyperLite")
                            {
                                if (stato_test[INDICE_TEST] == "running")
                                    ExecuteTestPhase(8);
                            }
                            break;
                        case "HyperLite_cod":
                            if (nomedatest == "HyperLite_cod")
                            {
                                if (stato_test[INDICE_TEST] == "running")
                                    ExecuteTestPhase(9);
                            }
                            break;

                        // Any other name is read as two leading characters followed by a number.
                        // The characters from index 2 are parsed as a byte and incremented, so
                        // "XY5" runs RunInjectorTest("XY5", 6). "XY0" gives 1 and runs nothing. A
                        // two-character name parses an empty string, which throws and is caught,
                        // leaving 0 and running nothing.
                        default:
                            if (stato_test[INDICE_TEST] == "running")
                            {
                                int initlun = nomedatest.Length - 2;
                                string nuovacorsa = (nomedatest.Substring(2, initlun).ToString());
                                byte corsa_new_inj = 0;
                                try
                                {
                                    // Values above 255, such as "XY300", make Convert.ToByte throw
                                    // an OverflowException. The catch only logs it, and no test
                                    // runs.
                                    corsa_new_inj = Convert.ToByte(nuovacorsa);
                                    corsa_new_inj++;
                                }
                                catch (System.Exception)
                                {
                                    Form1.PrintLogError("DEFAULT Form TEST= " + nuovacorsa);
                                }
                                if (corsa_new_inj > 1)
                                    RunInjectorTest(nomedatest, corsa_new_inj);

                            }
                            break;
                    }
                }
                // An empty name ends the run: the report row is reset to 0, tests are deactivated
                // and the button is set back to "START". Coding is then finished for the last
                // injector set, with the same manufacturer rules as the block above, and the retry
                // record is saved.
                if (nomedatest == "")
                {
                    global::RAILMASTER.Form1.riga_report[INIETTORE_DA_TESTARE] = 0;
                    DISATTIVAZIONE_TEST(false);
                    this.button_START_TEST.Text = "START";
                    if (CODIFICA_INJ[INIETTORE_DA_TESTARE])
                    {
                        switch (global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper())
                        {
                            case "PHOENIX":
                                GenerateDensoCode(INIETTORE_DA_TESTARE);
                                break;
                            case "IXDALIN":
                                if (this.data_points.Length > 23)
                                {
                                    ProcessInjectorCode(CODIFICA_INJ[INIETTORE_DA_TESTARE], (byte)INIETTORE_DA_TESTARE);
                                }
                                else
                                {
                                    if (Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].CodeType == "COIL")
                                    {
                                        ApplyResponseTime(OLD_INIETTORE_DA_TESTARE);
                                    }
                                    else
                                    {
                                        int TR = TEMPO_RISPOSTA_ORIGINALE[INIETTORE_DA_TESTARE];
                                        // All three conditions are joined here, and the two log
                                        // lines below run whether or not the condition holds.
                                        if ((global::RAILMASTER.Form1.SENSORE_TR[INIETTORE_DA_TESTARE]) && (Form1.datiiniettore[INIETTORE_DA_TESTARE].ResponseTime > 1) && (this.TEMPO_RISPOSTA_RILEVATO[OLD_INIETTORE_DA_TESTARE] > 69))
                                            TR = this.TEMPO_RISPOSTA_RILEVATO[INIETTORE_DA_TESTARE] - Form1.datiiniettore[INIETTORE_DA_TESTARE].ResponseTime;
                                        global::RAILMASTER.Form1.PrintLog("TEMPO RISPOSTA RILEVATO: " + this.TEMPO_RISPOSTA_RILEVATO[OLD_INIETTORE_DA_TESTARE].ToString());
                                        global::RAILMASTER.Form1.PrintLog("SUBTRACTED RESPONSE TIME: " + Form1.datiiniettore[OLD_INIETTORE_DA_TESTARE].ResponseTime.ToString());
                                        ApplyResponseTiming(INIETTORE_DA_TESTARE, TR);
                                    }
                                }
                                break;
                            case "DENSO":
                                UpdateInjectorCode(INIETTORE_DA_TESTARE);
                                break;
                            case "DELPHI":
                                if (CheckIicLicense(INIETTORE_DA_TESTARE) == true)
                                {
                                    if (CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] == true)
                                    {
                                        label_newcode.Text = "N/A";
                                        global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].CODICE = "N/A";
                                    }
                                    else
                                    {
                                        codeMapper.InitializeCoder(INIETTORE_DA_TESTARE);
                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        if (IsInjectorChecked((byte)INIETTORE_DA_TESTARE))
                        {
                            ProcessInjectorCode(true, (byte)INIETTORE_DA_TESTARE);
                        }
                    }
                    if (this.activeRetry != null)
                    {
                        string tipotest;
                        if (this.activeRetry.riga_selezionata == 0)
                        {
                            tipotest = "Phase out";
                        }
                        else
                        {
                            tipotest = "Phase in";
                        }
                        this.activeRetry.SetAliases(tipotest, "");
                        try
                        {
                            new IdentityStore().SaveRecord(this.activeRetry);
                        }
                        catch (Exception eError)
                        {
                            global::RAILMASTER.Form1.PrintLogError("Error on registration cycle to DB -" + eError.Message);
                        }
                    }
                }
            }
        }
        #endregion GESTIONE_TESTS_INIETTORE

        /// <summary>
        /// Returns the first six characters; a string shorter than six makes Substring throw an
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string ExtractCode(string nomedatest)
        {
            return nomedatest.Substring(0, 6);
        }
        /// <summary>
        /// Checks that the characters from index 2 parse as a byte. Up to six are taken for long
        /// names; for short names it is all after the first two. For example, "AB12" gives true,
        /// while "AB300" and "ABxy" give false. A name of exactly seven characters takes the five
        /// after the first two.
        /// </summary>
        private bool IsNumericCode(string nomedatest)
        {
            int TOTLETTERE = 0;
            // A name shorter than two characters throws from Substring, because only the
            // conversion is inside the try. A name of exactly two characters parses an empty
            // string, which is caught and gives false. A name of eight characters takes its last
            // six.
            int TOTDACHIEDERE = nomedatest.Length;
            if (TOTDACHIEDERE > 7)
                TOTDACHIEDERE = 6;
            else
                TOTDACHIEDERE = TOTDACHIEDERE - 2;
            string INIJNUMBRUTO = nomedatest.Substring(2, TOTDACHIEDERE);
            try
            {
                // The converted value is discarded. TOTLETTERE works only as a success flag, and
                // each failure is logged before false is returned.
                Convert.ToByte(INIJNUMBRUTO);
                TOTLETTERE = 2;
            }
            catch (System.Exception)
            {
                global::RAILMASTER.Form1.PrintLogError("Conversion Error IsInjNumberEncoded -" + INIJNUMBRUTO);
            }
            return TOTLETTERE == 2;
        }
        /// <summary>
        /// INJCNF is reset to 0 and then set from the injector index: 1 gives 1, 2 gives 4, 3 gives
        /// 6, 4 gives 0, 5 gives 18 and 6 gives 2. Index 0 and any other index stay at 0.
        /// </summary>
        private void SetInjectionConfig()
        {
            global::RAILMASTER.Form1.INJCNF = 0;
            int i = INIETTORE_DA_TESTARE;
            switch (i)
            {
                case 1:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(1);
                    break;
                case 2:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(2 * 2);
                    break;
                case 3:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(3 * 2);
                    break;
                case 4:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(0 * 2);
                    break;
                case 5:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(9 * 2);
                    break;
                case 6:
                    global::RAILMASTER.Form1.INJCNF = Convert.ToInt16(1 * 2 + 0 * 2);
                    break;

            }
            // For SIEMENS_A5 a second amount is added for the same index: 1 adds 128, 2 adds 162,
            // 3 adds 190, 4 adds 680, 5 adds 681 and 6 adds 253. For example, injector 2 ends at 4
            // + 162 = 166.
            if (global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "SIEMENS_A5")
            {
                i = INIETTORE_DA_TESTARE;
                switch (i)
                {
                    case 1:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(64 * 2);
                        break;
                    case 2:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(81 * 2);
                        break;
                    case 3:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(95 * 2);
                        break;
                    case 4:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(340 * 2);
                        break;
                    case 5:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(340 * 2 + 1);
                        break;
                    case 6:
                        global::RAILMASTER.Form1.INJCNF = global::RAILMASTER.Form1.INJCNF + Convert.ToInt16(126 * 2 + 1);
                        break;
                }
            }
        }
        /// <summary>
        /// Commands are queued in a fixed order. First SET_PONTE1 or SET_PONTE2 with the injector's
        /// drive string, then the injection rate, then the configuration word, then any Siemens
        /// values, then LS2 on and drive activation. MISURE_CILINDRO_ATTUALI is reset to 0 last.
        /// </summary>
        private void SendInjectionCommands(int impulso, float jitterusec, float LSusec)
        {
            int k = INIETTORE_DA_TESTARE;
            //connessione all'iniettore da testare  
            if (k <= 6 / 2 - 1)
            {
                global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_PONTE1 + global::RAILMASTER.Form1.STRINGA_DI_PILOTAGGIO[INIETTORE_DA_TESTARE]);
            }
            else
            {
                string ponte = Form1.comando.SET_PONTE2 + global::RAILMASTER.Form1.STRINGA_DI_PILOTAGGIO[INIETTORE_DA_TESTARE];
                global::RAILMASTER.Form1.aggiungicomando_oneshot(ponte);
            }
            string stringa = Form1.comando.SET_INJECTION_RATE + " " + impulso.ToString();
            global::RAILMASTER.Form1.aggiungicomando_oneshot(stringa);
            // SetInjectionConfig must run before INJCNF is read on the next line, since INJCNF
            // holds whatever the last call to it left.
            SetInjectionConfig();
            global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_POSIZIONE_E_TIPO_INJ + " " + global::RAILMASTER.Form1.INJCNF.ToString());
            //VALORI PER SIEMENS
            if (global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "SIEMENS_A2")
            {
                float TINR1 = 0;
                float TINR2 = 0;
                // When tinrush2 fits within the jitter, TINR1 takes tinrush2 and TINR2 takes the
                // rest, rounded by Convert.ToInt32 with rounding to even. Otherwise TINR1 is the
                // jitter truncated by the cast and TINR2 is 10. For example, tinrush2 40 and
                // jitter 100.6 give 40 and 61, while jitter 30.7 gives 30 and 10.
                if (global::RAILMASTER.Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tinrush2 <= jitterusec)
                {
                    TINR1 = global::RAILMASTER.Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tinrush2;
                    TINR2 = Convert.ToInt32(jitterusec - TINR1);
                }
                else
                {
                    TINR1 = (Int32)jitterusec;
                    TINR2 = 10;
                }

                // The first register pair is formatted with Form1.CultureNumberFormat, while the
                // second pair uses the current culture's ToString.
                if (INIETTORE_DA_TESTARE <= 6 / 2 - 1)
                {
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 22 " + System.Convert.ToString(TINR1, global::RAILMASTER.Form1.CultureNumberFormat));
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 21 " + System.Convert.ToString(TINR2, global::RAILMASTER.Form1.CultureNumberFormat));
                }
                else
                {
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 69 " + TINR1.ToString());
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 68 " + TINR2.ToString());
                }
            }
            //VALORI PER SIEMENS_A5
            if (global::RAILMASTER.Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "SIEMENS_A5")
            {
                // 5000 / 1000 is integer division, so the limit is 5. 15991 / 3 is 5330, so
                // DIFFERENZA is (int)(TotalPulseTime × 500) − 5330. For a pulse time of 2 and
                // LSusec 5000 this gives −4330 and LSusec 670; with LSusec 3000 the result −1330
                // is raised to the floor of 10.
                if (global::RAILMASTER.Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime <= 5000 / 1000)
                {
                    Int32 DIFFERENZA = (int)(global::RAILMASTER.Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * 500000 / 1000) - 15991 / 3;
                    LSusec += DIFFERENZA;
                    if (LSusec < 10)
                        LSusec = 10;
                }
                if (INIETTORE_DA_TESTARE <= 6 / 2 - 1)
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 18 " + LSusec.ToString());
                else
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + " 66 " + LSusec.ToString());
            }
            global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_LS2_ON);
            global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_ATTIVA_PILOTAGGIO);
            global::RAILMASTER.Form1.MISURE_CILINDRO_ATTUALI = 0;
        }
        /// <summary>
        /// For injector 1 to 6, exactly one of EV1 to EV6, the one matching the index, is switched
        /// on and the other five are switched off. Each is its own queued command, sent in EV1 to
        /// EV6 order. For index 0 or above 6, no command is sent.
        /// </summary>
        private void SetValveStates()
        {
            int k = INIETTORE_DA_TESTARE;
            string ELETTROVALVOLA;
            switch (k)
            {
                case 1:
                    ELETTROVALVOLA = Form1.comando.SET_EV1_ON;
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(ELETTROVALVOLA);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                    return;
                case 2:
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_ON);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                    return;
                case 3:
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_ON);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                    return;
                case 4:
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_ON);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
                    return;
                case 5:
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_ON);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);

                    return;
                case 6:
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
                    global::RAILMASTER.Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_ON);
                    return;
            }
        }

        /// <summary>
        /// The row is marked "stopped" and greyed out. The result is then compared inclusively
        /// against ottimalemin and ottimalemax. Both outcomes set STEP_ATTUALE to 1, which keeps
        /// the cooling check, which needs step 0, from firing.
        /// </summary>
        private void UpdateTestResult()
        {
            stato_test[INDICE_TEST] = "stopped";
            ListViewItem lvw = listView1.Items[INDICE_TEST];
            Color c = Color.Gainsboro;
            lvw.BackColor = c;
            if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= ottimalemin && RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] <= ottimalemax)
            {
                STEP_ATTUALE = 1;
                listView1.Items[INDICE_TEST].SubItems[4].Text = (global::RAILMASTER.Form1.FLUSSO_INJ_CILINDRO).ToString("0.000");
                listView1.Items[INDICE_TEST].SubItems[7].Text = "30";
                Form1.PrintLog("FLUSSO_INJ_CILINDRO: " + global::RAILMASTER.Form1.FLUSSO_INJ_CILINDRO.ToString("0.000"));
                // A coding character is written only for an in-range result with a nonzero
                // Position and the code type "N+1 Verex". It receives the nominal flow, the
                // measured flow and the resolution.
                if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Position != 0)
                {
                    if (Form1.datiiniettore[INIETTORE_DA_TESTARE].CodeType == "N+1 Verex")
                    {
                        this.codeMapper.WriteCharacter((byte)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Position, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow, Form1.FLUSSO_INJ_CILINDRO, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Resolution);
                    }
                }
                return;
            }
            // An out-of-range result sets CODING_IMPOSSIBLE, which later makes Delphi coding write
            // "N/A" instead of starting the coder. The flow is still shown, and column 7 reads
            // "max 30" instead of "30".
            CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = true;
            STEP_ATTUALE = 1;
            listView1.Items[INDICE_TEST].SubItems[4].Text = (global::RAILMASTER.Form1.FLUSSO_INJ_CILINDRO).ToString("0.000");
            listView1.Items[INDICE_TEST].SubItems[7].Text = "max 30";
            Form1.PrintLog("FLUSSO_INJ_CILINDRO: " + global::RAILMASTER.Form1.FLUSSO_INJ_CILINDRO.ToString("0.000"));
        }
    }     //FINE CLASSFormTestIniettore

}
