/*
 * Runs the pump test sequence on the test bench form. The start click prepares the results list,
 * loads the drive and pulse files, clears the report table and logs the pump. The toggle button
 * either starts a run, marking each listed test PRONTO or ESCLUSO in stato_test, or stops it. Each
 * call to GESTIONE_TESTS_POMPA picks the first PRONTO row and dispatches on the first eight
 * characters of its name. RunTestStep then advances one phase per call using FASE_TEST and the
 * Form1.QUANTOMANCA countdown, and writes its result through the shared OleDb connection conn.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb; // agg. per accesso a DB Access 2000
using Dundas.Charting.WinControl;
using Dundas.Gauges.WinControl;
using System.Management;
using log4net;
using System.Data.Linq;



namespace RAILMASTER
{
    public partial class FormTestPompa : System.Windows.Forms.Form
    {

        /// <summary>
        /// Returns early in three cases: no pump is selected, Form1.INVALID_PAR is set, or
        /// installation is not confirmed. On the SOLDEVEL and WTSFIAMM machines confirmation comes
        /// from the fip dialog; on other machines it is granted automatically.
        /// </summary>
        private void OnStartTestClick(object b, System.EventArgs e)
        {
            int ap = PumpListBox.SelectedIndex;
            if (ap <= -1)
                return; //nessuna pompa selezionata

            RefreshPumpImage();

            if (Form1.INVALID_PAR)
                return;

            if (Form1.MACHINE.ToUpper() == "SOLDEVEL" || Form1.MACHINE.ToUpper() == "WTSFIAMM" )
            {
                // The flag is cleared before the dialog opens, so closing the dialog without
                // confirming leaves it false and blocks the start below.
                Form1.fip.OK_to_install = false;
                Form1.fip.ShowDialog();
            }
            else
                Form1.fip.OK_to_install = true;

            if (!Form1.fip.OK_to_install)
                return;

            Form1.POMPA_SELEZIONATA = true;


            // While a test is running, the list, report table and loaded files are left as they
            // are so results in progress are kept; only the encoder dialog check further down
            // still runs.
            if (!Form1.TESTINCORSO)
            {
                Form1.FreeTestForm.setta_pannello_pompa();

                //pulisce il pannello di visualizzazione dei risultati
                ResultsList.View = View.Details;
                ResultsList.GridLines = true;
                // Columns are cleared before being added again, so repeated clicks do not pile up
                // columns. Columns 1 and 2 are the SubItems[1] and SubItems[2] that the test steps
                // later fill.
                ResultsList.Columns.Clear();
                ResultsList.Items.Clear();
                ResultsList.Columns.Add("TEST", 125, HorizontalAlignment.Center);
                ResultsList.Columns.Add("SETTATI", 81, HorizontalAlignment.Center);
                ResultsList.Columns.Add("REMOTE UI", 84, HorizontalAlignment.Center);

                PopulateTestList(); //aggiorna i nomi dei tests

                cancella_report();
                //////////////////////////////////////////////////////////////////////////////
                //CARICO IL PULSE E SET ANGLE STANDARD
                string filename = "";
                string filename2="";

                // The pump's nominal current is copied into the drive data; SetPumpCurrents later
                // formats it with "#.##" as the DRVP current.
                Form1.datidrv.NominalCurrent = System.Convert.ToSingle(Form1.datipompa.NominalCurrent);

                // Both files are loaded only when a drive file name is set; the pulse path uses
                // PulseFileName under the same DB_GLOBALE folder.
                if (Form1.datipompa.DRV_FileName != null)
                {
                    filename = System.Windows.Forms.Application.StartupPath + "\\DB_GLOBALE\\" + Form1.datipompa.DRV_FileName;
                    filename2 = System.Windows.Forms.Application.StartupPath + "\\DB_GLOBALE\\" + Form1.datipompa.PulseFileName;

                    LoadTestDriveFile(filename);

                    LoadDensoPilotingFile(filename2);
                }

                // The writer opens in append mode (second argument true), so each start adds a
                // MARCA line and a CODICE POMPA line after earlier entries instead of overwriting
                // them.
                System.IO.StreamWriter filePompeTestate = new System.IO.StreamWriter(System.Windows.Forms.Application.StartupPath + "\\POMPE_TESTATE.TXT", true);
                filePompeTestate.WriteLine("MARCA=" + Form1.datipompa.Manufacturer);
                filePompeTestate.WriteLine("CODICE POMPA=" + PumpListBox.Text);
                filePompeTestate.Flush();
                filePompeTestate.Close();
            }

            // The encoder dialog appears only on SOLDEVEL (matched case-sensitively here, unlike
            // the check above), with the external encoder enabled and a CP3 or CP3.1 pump; its
            // language is refreshed before it is shown.
            if (Form1.MACHINE == "SOLDEVEL" && Form1.DENSO_EXT_ENCODER == true)
            if (Form1.datipompa.PumpType.ToUpper() == "CP3.1" || Form1.datipompa.PumpType.ToUpper() == "CP3")
              {
                Form1.fad.aggiorna_lingua();
                Form1.fad.ShowDialog();
              }
        }

      

        /// <summary>
        /// Deletes every row of TESTLABORATORIO. It is called on the start click and at each run
        /// start, so the table holds only the current run's records.
        /// </summary>
        public void cancella_report()
        {    
            // OleDbConnection.Open throws if the connection is already open, so conn must be
            // closed whenever this is called.
            conn.Open();
            //Usa ExecuteNonQuery per ogni comando che non restituisce un reccoset di dati
            new OleDbCommand("DELETE from TESTLABORATORIO", conn).ExecuteNonQuery();  
            conn.Close();

        }


        /// <summary>
        /// Appends one result row for the current pump. OleDb binds the ? placeholders by position,
        /// so the parameter names are ignored and the AddWithValue calls must stay in column order.
        /// PROVA is always 'A' and UNITA_MISURA always 'u'. Null arguments are stored as empty
        /// strings.
        /// </summary>
        private void InsertTestRecord(string test, string segnalato, string rilevato, string nominale)
        {
            string str1;
            conn.Open();
            // Crea il comando di database appropriato.            
            str1 =
                 "INSERT INTO TESTLABORATORIO ( [ORARIO] , " +
                 " [PROVA] ," +
                 " [MARCA] , " +
                 " [CODICE] ," +
                 " [TEST] , " +
                 " [SEGNALATO_DA_UUT] , " +                
                 " [RILEVATO_DA_RAILMASTER] , " +
                 " [NOMINALE] , " +
                 " [UNITA_MISURA] ) VALUES( ?, 'A', ?, ?, ?, ?, ?, ?, 'u' )";

            OleDbCommand cmd = new OleDbCommand(str1, conn);
            // ORARIO holds only the short time string, with no date part.
            cmd.Parameters.AddWithValue("@orario", System.DateTime.Now.ToShortTimeString());
            cmd.Parameters.AddWithValue("@marca", Form1.datipompa.Manufacturer ?? "");
            // CODICE joins the code and the extension with no separator; for example, code "123"
            // with extension "05X" is stored as "12305X".
            cmd.Parameters.AddWithValue("@codice", (Form1.datipompa.PumpCode ?? "") + (Form1.datipompa.estensione ?? ""));
            cmd.Parameters.AddWithValue("@test", test ?? "");
            cmd.Parameters.AddWithValue("@segnalato", segnalato ?? "");
            cmd.Parameters.AddWithValue("@rilevato", rilevato ?? "");
            cmd.Parameters.AddWithValue("@nominale", nominale ?? "");

            // Passa il comando di database a una connessione e poi lo esegue.
            cmd.ExecuteNonQuery();
            conn.Close();

        }


        /// <summary>
        /// Overwrites name, address and phone in the single INTESTAZIONE row with ID_INTESTAZIONE
        /// '1'. Any exception is swallowed, and the catch still closes conn so later calls can
        /// reopen it.
        /// </summary>
        public void scrividaticliente(string nome, string indirizzo, string telefono)
        {
            try
            {
                string str;
                conn.Open();
                // Crea il comando di database appropriato.            
                str =
                        "UPDATE INTESTAZIONE SET "
                        + "NOMINATIVO=?,"
                        + "INDIRIZZO=?,"
                        + "TELEFONO=?,"
                        + " ID_DATI_GENERALI='1' WHERE ID_INTESTAZIONE='1'";

                OleDbCommand cmd = new OleDbCommand(str, conn);
                cmd.Parameters.AddWithValue("@nome", nome ?? "");
                cmd.Parameters.AddWithValue("@indirizzo", indirizzo ?? "");
                cmd.Parameters.AddWithValue("@telefono", telefono ?? "");

                // Passa il comando di database a una connessione e poi lo esegue.
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (Exception)
            {
                conn.Close();
            }

        }


        /// <summary>
        /// Updates the DATI_GENERALI row with ID_DATI_GENERALI '1'. Because binding is by position,
        /// P_PM_DIMENSION receives Form1.INTESTAZIONE and P_M_TEST_STATUS receives
        /// Form1.RELEASE_PARAMETRI, whatever the parameter names say. Errors are swallowed after
        /// closing conn.
        /// </summary>
        public void scrividatigenerali()
        {
           try
             {
            string str="";

	         str=    "UPDATE DATI_GENERALI SET "
		          + "P_PM_DIMENSION=?,"
		          + "P_M_TEST_STATUS=?,"
		          + "ID_INTESTAZIONE='2' WHERE ID_DATI_GENERALI='1'";

            conn.Open();
            // Crea il comando di database appropriato.            
            OleDbCommand cmd = new OleDbCommand(str, conn);
            cmd.Parameters.AddWithValue("@intestazione", Form1.INTESTAZIONE ?? "");
            cmd.Parameters.AddWithValue("@release", Form1.RELEASE_PARAMETRI ?? "");

            // Passa il comando di database a una connessione e poi lo esegue.
            cmd.ExecuteNonQuery();
            conn.Close();
             }
        catch (Exception)
        {
            conn.Close();
        }


        }


   


        /// <summary>
        /// The same button starts or stops a run. An expired license or a bench temperature below
        /// MIN_TEMP_TEST ends the method after showing a message. Otherwise the start branch runs
        /// only when no test is running, the list has tests and no alarm has blocked the program;
        /// every other case falls through to the stop branch.
        /// </summary>
        private void ToggleTestPump(object b, EventArgs e)
        {


            if (Form1.LICENZA_SCADUTA)
            {
                System.Windows.Forms.MessageBox.Show("Licenza scaduta - Rivolgersi al distributore RailMaster");
                return;
            }

            if (Form1.T1_ATTUALE < Form1.MIN_TEMP_TEST)
            {
                // Any language not listed falls back to the English warning text.
                switch (Form1.LINGUA)
                {
                    case "ITALIANO":
                        System.Windows.Forms.MessageBox.Show("Attenzione temperatura banco inferiore a " + Form1.MIN_TEMP_TEST.ToString() + "°C", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    case "ENGLISH":
                        System.Windows.Forms.MessageBox.Show("Warning Test Bench below " + Form1.MIN_TEMP_TEST.ToString() + "°C", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    case "DEUTSH":
                        System.Windows.Forms.MessageBox.Show("Achtung! Eingestellte Testemperatur unter "  + Form1.MIN_TEMP_TEST.ToString() + "°C","", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    case "FRANCAIS":
                        System.Windows.Forms.MessageBox.Show("Attention chauffage permanant  a " + Form1.MIN_TEMP_TEST.ToString() + "°C", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    case "CHINESE":
                        System.Windows.Forms.MessageBox.Show("温度工作台低于 " + Form1.MIN_TEMP_TEST.ToString() + "°C", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                    default:
                        System.Windows.Forms.MessageBox.Show("Warning Test Bench below " + Form1.MIN_TEMP_TEST.ToString() + "°C", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        break;
                }
                return;
            }


            //abilita i test di coupling
            for (int i = 0; i < ResultsList.Items.Count; i++)
			{
                    // Coupling rows are re-checked on every toggle, including a stop, so they
                    // cannot stay excluded.
                    if (ResultsList.Items[i].Text.Contains("- COUPLING"))
                    ResultsList.Items[i].Checked = true;
			}


        //se non sono in termoregolazione e non sono su macchina di lavaggio, accendi la termoregolazione
      if (!Form1.TERMOREGOLAZIONE && Form1.MACHINE.ToUpper().Substring(0, 4) != Support2.ResourceLookup.GetString(91246))
                        Form1.attiva_termoregolazione = true;
                                  
                    
            if (Form1.TESTINCORSO == false && ResultsList.Items.Count > 0 && !Form1.programma_bloccato_per_allarme)
            {
                //AGG. per cambiare icona al pulsante e nome
                button_STARTTESTPOMPA.Text=("STOP");

				TESTPOMPA_DAESEGUIRE = 0;
				// TESTINCORSO is set before the tests are marked, so a second click while the run
				// is active goes to the stop branch.
				Form1.TESTINCORSO = true;
				Form1.TESTINCORSO_POMPA = true;
					
				FASE_TEST = 0;

                //****IMPORTANTE!!!*********
                //mettere questo comando in ordine in testa alla lista comandi!
                Form1.aggiungicomando_oneshot(Form1.comando.SET_MODALITA_TEC);

				//azzero tutti i risultati
                label_nominal.Text=("----");
                // Clears the nominal and remaining-time labels before the new run.
                label_time.Text=("----");

				progressBar1.Value = 0;
				Form1.accendi_pompa=true;
                for (int i = 0; i < ResultsList.Items.Count; i = i + 1)
			    {
                    // Every row's SETTATI and REMOTE UI cells go back to "----", checked or not.
                    ResultsList.Items[i].SubItems[1].Text=("----");
                    ResultsList.Items[i].SubItems[2].Text=("----");
			    }
                 
                //////////////////////////////////////////////////////////////////////////////
                cancella_report();
                // Clearing pid_gia_attivato lets phase 1 of the first test request a PID start
                // again.
                Form1.pid_gia_attivato = false;
                comando_c11_inviato = false;


                // Machine names not listed here leave RICHIEDI_VELOCITA at whatever value it
                // already had.
                switch(Form1.MACHINE.ToUpper())
                {

                    case "COOLINGSIEMENS":
                        Form1.RICHIEDI_VELOCITA = true;    //richiede velocita motore
                    break;
                    case "COOLINGVDO":
                        Form1.RICHIEDI_VELOCITA = true;    //richiede velocita motore
                    break;
                    case "COOLINGDENSO":
                        Form1.RICHIEDI_VELOCITA = true;    //richiede velocita motore
                    break;
                    case "UNIVERSALSIEMENS":
                        Form1.RICHIEDI_VELOCITA = true;    //richiede velocita motore
                    break;
                    case "WASHINGBENCH":
                        Form1.RICHIEDI_VELOCITA = false;
                    break;

                }


                Form1.counter3_secondi = -1;      //no counter su test


                //assegna stato pronto a tutti i test
                if (!TESTS_DENSO_PROGRAMMATI)
                {
                    // stato_test is rebuilt only when Denso tests are not programmed; otherwise
                    // the existing array is kept. Its length matches the item count because
                    // GESTIONE_TESTS_POMPA indexes it per row.
                    stato_test = new string[ResultsList.Items.Count];

                    for (int i = 0; i < ResultsList.Items.Count; i++)
                    {
                        if (ResultsList.Items[i].Checked)
                        {
                            stato_test[i] = "PRONTO";
                            if (ResultsList.Items[i].Text == "RAIL PRESSURE VERIFY")
                            {
                                // A checked RAIL PRESSURE VERIFY also enables the row before it.
                                // For example, if row 5 is that test and row 4 is unchecked, row 4
                                // is first marked ESCLUSO at i = 4 and then overwritten with
                                // PRONTO and checked at i = 5.
                                stato_test[i - 1] = "PRONTO";
                                ResultsList.Items[i - 1].Checked = true;
                            }
                        }
                        else
                            stato_test[i] = "ESCLUSO";
                    }
                }
                return;
            }

            // Also reached when a start was refused because the list was empty or an alarm blocked
            // the program, so the machine is stopped in those cases too.
            button_STARTTESTPOMPA.Text=("START");
		    TESTPOMPA_DAESEGUIRE = 0;
            NOME_TEST_DAESEGUIRE="";
            FASE_TEST = 0;
            StopPumpTest();

            Form1.STOP_MACCHINA();
        }



//AGG. SPAZIO TESTPOMPA  02/03/2005
//****************************************************************************************************



    public void GESTIONE_TESTS_POMPA()
    {
        // Shows the remaining time, then selects the first PRONTO row in list order. Because a
        // finished test is marked ESEGUITO, each later call moves on to the next ready row.
        label_time.Text=(Form1.QUANTOMANCA.ToString());

        //esegue automaticamente i test attivi uno dopo l'altro
        //seleziona il primo test abilitato

        NOME_TEST_DAESEGUIRE = "";

        // Reads stato_test for every list row, so the array must be at least as long as the list.
        for (int q = 0; q < ResultsList.Items.Count; q++)
        {
            if (stato_test[q] == "PRONTO")
            {
                NOME_TEST_DAESEGUIRE=(ResultsList.Items[q].SubItems[0].Text.ToUpper());
                TESTPOMPA_DAESEGUIRE = q;
                break;
            }
        }



        // The override replaces only the name; TESTPOMPA_DAESEGUIRE keeps the index found by the
        // loop.
        if (ESEGUI_PRESSURELOST)
            NOME_TEST_DAESEGUIRE = "PRESSURELOST";

        string tipo_test = "";
        string[] subtestselezionato = new string[3];

        if (NOME_TEST_DAESEGUIRE != "")
        {
            // The first eight characters pick the test family, and the second space-separated word
            // is the subtest index. For example, a name whose second word is "3" gives SUBTEST 3.
            // A name shorter than eight characters makes Substring throw.
            tipo_test = NOME_TEST_DAESEGUIRE.Substring(0,8).ToUpper();

            char mySeparator = (Char)32;
            subtestselezionato = NOME_TEST_DAESEGUIRE.Split(mySeparator);   
        }



        // Each matching family sets SUBTEST from the second word and hands control to its phase
        // routine. An unmatched name goes to StopPumpTest, which checks alarms while waiting.
        if (tipo_test == Support2.ResourceLookup.GetString(91372))
        {
            SUBTEST = System.Convert.ToInt16(subtestselezionato[1]);
            RunTestStep();
        }
        else if (tipo_test == Support2.ResourceLookup.GetString(91413))
        {
            SUBTEST = System.Convert.ToInt16(subtestselezionato[1]);
            RunLowSpeedTest();
        }
        else if (tipo_test == Support2.ResourceLookup.GetString(91422))
        {
            SUBTEST = System.Convert.ToInt16(subtestselezionato[1]);
            RunEfficiencyTest();
        }
        else if (tipo_test == Support2.ResourceLookup.GetString(91399))
        {
            SUBTEST = System.Convert.ToInt16(subtestselezionato[1]);
            RunRegulatorTest();
        }
        else if (tipo_test == Support2.ResourceLookup.GetString(91400))
        {
            SUBTEST = System.Convert.ToInt16(subtestselezionato[1]);
            RunCalibrationTest();
        }
        else
            StopPumpTest(); //dai un altro giro per controlla gli allarmi mentre attendi test
    }


    /// <summary>
    /// Selects no test: on every call it clears the name and calls StopPumpTest.
    /// </summary>
    public void GESTIONE_TESTS_POMPA_DENSO()
    {

        label_time.Text=(Form1.QUANTOMANCA.ToString());

        NOME_TEST_DAESEGUIRE = "";

        StopPumpTest(); //dai un altro giro per controlla gli allarmi mentre attendi test

    }




           /// <summary>
           /// b is the DRVP current, and e and g are the first and second regulator currents as
           /// strings. The labels are reset to ASSENTE before commands are queued according to
           /// PumpEquipment; equipment not listed queues no regulator command.
           /// </summary>
           private void SetPumpCurrents(string b, string e, string g)
           {

            // Parsed with BoardDecimalFormat only for the 05X threshold check below. For example,
            // "26.5" shows the PS label as PRESENTE, while "26.0" leaves it ASSENTE.
            float CORRENTE_DA_INVIARE = Convert.ToSingle(e, BoardDecimalFormat);

            label_PS.Text = ("ASSENTE");
            label_DRVP.Text = ("ASSENTE");
            label_RPO1.Text = ("ASSENTE");
            label_RPO2.Text = ("ASSENTE");

            switch (Form1.datipompa.PumpEquipment)  //'01/08/2004 corretto x pompe coupling
                {
                    case "RPO":                                                                                
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + e);
                    if (Form1.datipompa.estensione == "05X") 
                    {
                        //pompa Aircleaning termoregolazione, ci sono due PS collegate
                        if (CORRENTE_DA_INVIARE >= (float)26.1)
                            label_PS.Text = ("PRESENTE");
                        else
                            label_PS.Text = ("ASSENTE");                      
                    }
                    break;


                    case "DRVP+RPO":
                    // Only this equipment type passes e through CalibrateValueString before it is
                    // sent.
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + CalibrateValueString(e));
                    if (Form1.datipompa.estensione == "05X")
                        label_RPO1.Text = (e + " Ampere");
                    break;


                    case "DRVP+RPO+RPHO":
                    // For this equipment e is sent as the DRVP current. If PressureControl is also
                    // DRVP, b is queued after it as a second DRVP command.
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + e);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + g);
                    if (Form1.datipompa.estensione == "05X")
                    {
                        label_RPO1.Text = (e + " Ampere");
                        label_RPO2.Text = (g + " Ampere");
                    }
                    break;

                }



            if (Form1.datipompa.PressureControl == "DRVP")          
            {
                //se è previsto il driverpressione imposta la corrente driver
                Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + b);
                if (Form1.datipompa.estensione == "05X")
                    label_DRVP.Text = (b.Replace(".", ",") + " Ampere");
             }
        }


        /// <summary>
        /// Always increments the total counter; only the four listed manufacturers also get their
        /// own counter, so any other brand is counted only in the total.
        /// </summary>
        private void CountPumpTest()
        {
            Form1.Counters.test_pompe += 1;

            switch (Form1.datipompa.Manufacturer.ToUpper())
            {
                case "IXDALIN":
                    Form1.Counters.test_pompe_ixdalin += 1;
                    break;
                case "DENSO":
                    Form1.Counters.test_pompe_denso += 1;
                    break;
                case "DELPHI":
                    Form1.Counters.test_pompe_delphi += 1;
                    break;
                case "SIEMENS":
                    Form1.Counters.test_pompe_siemens += 1;
                    break;
            }        

        }


            /// <summary>
            /// Stores the setpoint and starts a ramp whose second and third arguments depend on the
            /// range. For example, 300 gives (300, 300, 300), 1000 gives (1000, 397, 1000), and
            /// 1601 gives (1601, 397, 800) because of integer division.
            /// </summary>
            private void ApplyPressureSetpoint(int b)
            {
            Form1.PRESSIONE_SETTATA = b;

            if (b <= 397)
            {
                Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, Form1.PRESSIONE_SETTATA, Form1.PRESSIONE_SETTATA);
            }
            else if (b < 1300)
            {
                Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, 397, Form1.PRESSIONE_SETTATA);
            }
            else
            { 
                Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, 397, Form1.PRESSIONE_SETTATA/2);
            }
        
        }	



    //test di aircleaning
    private void RunTestStep()
    {


        // Each call runs one phase. Phase 0 sets up the motor, vacuum and currents; phase 1 waits,
        // then applies pressure and the test time; phase 2 waits on the countdown; phase 3 reads
        // the flow and records the result.
        switch (FASE_TEST)
        {
            case 0:
                //START FASE
                Form1.log_operazione = Support2.ResourceLookup.GetString(91535);
                // Light green marks the row as running; Gainsboro in phase 3 marks it as done.
                ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = System.Drawing.Color.LightGreen;   //imposta test in esecuzione

                //azzero tutti i settaggi
                label_nominal.Text=("");   


                                             
		        Form1.VELOCITA_SETTATA = Form1.test_aircleaning[SUBTEST].MotorSpeed;
                // The subtest's motor speed is converted by calcola_velocita into the value sent
                // with the inverter voltage command.
                string velocita = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);

                //avvia la pompa Aircleaning all'ultimo valore di velocita rpm-tensione ict
                Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + " " + velocita);




                // The inverter named by the resource string gets separate direction and start
                // commands, while the other type gets one combined command. Any direction other
                // than LEFT is treated as right.
                if (Form1.INVERTER_UTILIZZATO == Support2.ResourceLookup.GetString(91556))
                {
                    //assegna la rotazione in base al codice aircleaning
                    if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT")
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
                    else
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
                }
                else
                {
                    //assegna la rotazione in base al codice aircleaning
                    if (Form1.datipompa.PumpDirection.ToUpper() == "LEFT")
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
                    else
                        Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
                }


                StatusLabel.Text = ("TEST IN ESECUZIONE");

                chart1.Visible = false;

                //attiva il controllo di pressione elettronico

              if (Form1.test_aircleaning[SUBTEST].Vacuum.ToUpper() == "ON")
              {
                // Any Vacuum value other than ON, compared case-insensitively, forces vacuum off.
                Form1.forza_stato_vacuum_on = true;      //imposta vuoto su ON 
              }
              else
              {
                Form1.forza_stato_vacuum_off = true;   //imposta vuoto su OFF 
              }
                                   

		        Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_POMPA);	
		
                //imposta la corrente
                SetPumpCurrents(Form1.datidrv.NominalCurrent.ToString("#.##"),
                Convert.ToString(Form1.test_aircleaning[SUBTEST].I_RegulatorCurrent, Form1.CultureNumberFormat),
                Convert.ToString(Form1.test_aircleaning[SUBTEST].II_RegulatorCurrent, Form1.CultureNumberFormat));


		        FASE_TEST = 1;		
		        // A countdown of 3 gives a short settling time, since phase 1 proceeds only once
		        // QUANTOMANCA has fallen below 2.
		        Form1.QUANTOMANCA = 3;
            break;


            case 1:   //attendi il crono configurazione test e poni in stato di START
	            if ((Form1.QUANTOMANCA >= 2)) break;
	            ApplyPressureSetpoint(Form1.test_aircleaning[SUBTEST].SettedPressure);


	            // The countdown becomes the test time, and the progress bar restarts at 0 with
	            // that time as its maximum.
	            Form1.QUANTOMANCA = Form1.test_aircleaning[SUBTEST].TestTime;    //parametri mtelnet
	            progressBar1.Value = 0;
	            progressBar1.Maximum = Form1.QUANTOMANCA;

                // The PID start and the reset of its delay timer are requested only once per run,
                // because ToggleTestPump clears pid_gia_attivato at start.
                if ((Form1.pid_gia_attivato == false))
	            {
                    Form1.partenza_pid = true;
                    Form1.tick5sec = 0; //reset timer ritardo
                }

                FASE_TEST = 2;
                //LOG:
                Form1.PrintLog("Test aircleaning a " + Form1.test_aircleaning[SUBTEST].SettedPressure.ToString());
            break;


   
            case 2:
            // Moves on as soon as the countdown is no greater than the test time set in phase 1;
            // for example, with TestTime 30 a counter at 30 passes to phase 3.
            if ((Form1.QUANTOMANCA <= Form1.test_aircleaning[SUBTEST].TestTime))
            { 
	        FASE_TEST = 3;
	        }

            break;


            case 3: //termina e leggi i risultati



            // The flow is read on every phase 3 call, so the value recorded is the last one read
            // before the countdown drops below 2.
            RISULTATOTEST = Form1.FLUSSO_PUMP; //'flusso media è la media dei tempi tra live flow q e real flow q



            if ((Form1.QUANTOMANCA < 2))
            {
                StatusLabel.Text =(""); //cancella label test in esecuzione 
                // "##.#" keeps one decimal, so 12.34 shows as "12.3  l/min", with the current
                // culture's decimal separator.
                ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[1].Text=(RISULTATOTEST.ToString("##.#") + "  l/min");   //AGG. 13/10/2004 CORRETTO PER TITAK
                ResultsList.Items[TESTPOMPA_DAESEGUIRE].BackColor = System.Drawing.Color.Gainsboro;   //imposta test eseguito
        
                // ESEGUITO stops this row from being picked again, so the next
                // GESTIONE_TESTS_POMPA call selects the next PRONTO row or, if none is left, goes
                // to StopPumpTest.
                stato_test[TESTPOMPA_DAESEGUIRE] = "ESEGUITO";

                FASE_TEST = 0; //termine test
                //salva su database
                InsertTestRecord(ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[0].Text, " ", ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[1].Text, ResultsList.Items[TESTPOMPA_DAESEGUIRE].SubItems[2].Text);

                              
            }

            break;




        }
    }


   
        }
}
