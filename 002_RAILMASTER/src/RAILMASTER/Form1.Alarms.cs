/*
 * Handles the main form's alarm display and blocking, switching between the LAN and serial links,
 * raw-value conversion, and moving embedded panels from the calibration, board-setting and TEC-101
 * forms into the main window. RefreshAlarms reads the flags in allarme in a fixed priority order,
 * shows the first active one through ShowAlarmStatus, and decides whether StopMachineOnAlarm must
 * stop the machine. The flags allarme_settato, allarme_ok, richiesta_blocco and
 * programma_bloccato_per_allarme carry state from one call to the next. Once no alarm is active,
 * the same method clears that state and UpdateButtonImages enables the buttons again.
 * LoadParameterFile fills release and catalogue globals from a ciphered key=value file and has a
 * second decoding path.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using Connections;
using Support2;

namespace RAILMASTER
{
    public partial class Form1 : Form, CommunicationMember
    {
        #region visualizza files di configurazione
        // apertura del file di release parametri
        // memorizzazione variabili di stato
        private void LoadParameterFile(string file)
        {

            // Two decoding passes: any exception in the first pass sends control to the catch,
            // which reads the same file again with the other FileCipher method. A non-empty line
            // without '=' also throws there, because array[1] is missing.
            try
            {
                // The file is decoded into a MemoryStream and the text is read from that stream.
                // The file itself is never parsed directly.
                FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                MemoryStream ms = new MemoryStream();
                FileCipher g = new FileCipher(256, 0);
                g.ExpandFile(fs, ms);


                string s;
                StreamReader sr = new StreamReader(ms);

                char del = '=';
                // Each line is split on '=' and matched on the trimmed key. Keys that match no
                // case are skipped.
                while ((s = sr.ReadLine()) != null)
                {
                    string[] array = s.Split(del);
                    string featureName = null, releaseName = null;
                    // On an empty line featureName stays null, and a null string matches no case
                    // in the switch, so blank lines are skipped.
                    if (s.Length > 0)
                    {
                        featureName = array[0].Trim();
                        releaseName = array[1];
                    }
                    

                    
                    switch (featureName)
                    {
                        case "Parametri":
                            RELEASE_PARAMETRI = releaseName;break;
                        case "Catalogo":
                            // In this pass the catalogue value is parsed as decimal. For example,
                            // "Catalogo=10" gives VER_C = 10.
                            VER_C = Convert.ToInt32(releaseName, 10);break;
                        case "Info":
                            info_cr = Convert.ToByte(releaseName);break;
                    }
                } //end while ((s = sr.ReadLine()) != null)
                sr.Close();

                // Runs only after the whole file has been read, so it gets the values from the
                // file. A key that is absent leaves the value VER_C or info_cr already had.
                new FileCipher(VER_C, info_cr);

            } //chiuso try
            catch  //relativo al primo try 
            {
                // Fallback pass. It does not read the Info key, so info_cr keeps its earlier
                // value. It also does not run the final FileCipher construction that follows the
                // first pass.
                try
                {
                    FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
                    MemoryStream ms = new MemoryStream();
                    FileCipher g = new FileCipher(0);
                    g.DecryptWithKeyOne(fs, ms);
                    string s;
                    StreamReader sr = new StreamReader(ms);

                    char del = '=';
                    while ((s = sr.ReadLine()) != null)
                    {
                        string[] array = s.Split(del);
                        string featureName = null, releaseName = null;
                        if (s.Length > 0)
                        {
                            featureName = array[0].Trim();
                            releaseName = array[1];
                        }



                        switch (featureName)
                        {
                            case "Parametri":
                                RELEASE_PARAMETRI = releaseName; break;
                            case "Catalogo":
                                // Here the catalogue value is parsed as hexadecimal. The same text
                                // "Catalogo=10" gives VER_C = 16.
                                VER_C = Convert.ToInt32(releaseName, 16); break;
                        }
                    } //end while ((s = sr.ReadLine()) != null)
                    sr.Close();
                }
                catch (Exception ar)
                {
                    // Only a failure of the fallback pass is logged. The exception from the first
                    // pass is discarded.
                    PrintLogError("Exception in mostra_release_parametri : " + ar.ToString());
                }
            }
        }
#endregion visualizza files di configurazione

        #region eventi di plausibilità di membri del form
        /// <summary>
        /// Only the exact text "EROGA" is shown in pale green with the word "TEST". Every other
        /// text, "A POSTO" included, is coloured red and paired with "ALLARME". The given text
        /// always goes into GreenStatusLabel.
        /// </summary>
        private void ShowAlarmStatus(string s)
        {
            bool t = (s == "EROGA");
            if (t) { GreenStatusLabel.ForeColor = Color.PaleGreen; WhiteStatusLabel.ForeColor = Color.PaleGreen; WhiteStatusLabel.Text = "TEST"; }
            else { GreenStatusLabel.ForeColor = Color.Red; WhiteStatusLabel.ForeColor = Color.Red; WhiteStatusLabel.Text = "ALLARME"; }
            GreenStatusLabel.Text = s;
        }

        /// <summary>
        /// Alarms are checked in strict priority and only the first active one is shown. In order:
        /// LOCK, COVER, LAN_MBB2008, LAN2, EMERGENZA, MAGNETO, CILINDRO, PRESSOSTATO_ARIA, then
        /// machine-dependent pressure switch, thermostat, inverter and oil checks. LOCK and LAN2
        /// flag an alarm without asking for a block. allarme_settato is cleared at the start, so it
        /// reflects only this call.
        /// </summary>
        private void RefreshAlarms()
        {
            allarme_settato = false;

            if (allarme.LOCK)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = false;
                ShowAlarmStatus("BLOCCATA");
            }
            else if (allarme.COVER)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("COVER");
            }
            else if (allarme.LAN_MBB2008)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("LAN 2008");
            }
            else if (allarme.LAN2)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = false;
                ShowAlarmStatus("LAN 2");
            }
            else if (MACHINE.ToUpper() != "HYBRID" && !MACHINE.ToUpper().StartsWith("D-HYBRID") && allarme.EMERGENZA)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("EMERGENZA");
            }
            else if (allarme.MAGNETO)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("MAGNETO");
            }
            else if (allarme.CILINDRO)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("CILINDRO");
                // The cylinder discharge command is sent once. The flag is cleared straight away,
                // so later calls during the same alarm send nothing until scarica_cilindro is set
                // again.
                if (scarica_cilindro)
                {
                    SendCommand(comando.SCARICO_CILINDRO, 0);
                    scarica_cilindro = false;
                }
            }
            else if (allarme.PRESSOSTATO_ARIA)
            {
                allarme_settato = true;
                allarme_ok = true;
                richiesta_blocco = true;
                ShowAlarmStatus("PRESSOSTATO ARIA");
            }
            else
            {
                #region eventi di plausibilità di membri del form - interno
                bool allarme_gestito = false;
                // This comparison is case-sensitive, unlike the ToUpper checks around it. IPOC,
                // HYBRID and UNIVERSAL skip the pressure-switch, thermostat and inverter checks
                // entirely.
                if (MACHINE != "IPOC" && MACHINE != "HYBRID" && MACHINE != "UNIVERSAL")
                {
                    if (allarme.PRESSOSTATO)
                    {
                        if (TERMOREGOLAZIONE)
                        {
                            allarme_settato = true;
                            allarme_ok = true;
                            // The counter grows by one on each call while the pressure switch is
                            // active and thermoregulation is on. It asks for a block once it
                            // reaches 20. For example, a value of 19 becomes 20 on this call and
                            // richiesta_blocco turns true.
                            secondi_in_allarme_pressostato = secondi_in_allarme_pressostato + 1;
                            if (secondi_in_allarme_pressostato >= 20)
                                richiesta_blocco = true;
                            else
                                richiesta_blocco = false;

                            ShowAlarmStatus("PRESSOSTATO");
                            allarme_gestito = true;
                        }
                        else
                            secondi_in_allarme_pressostato = 0;  // rimette il conteggio a zero se pressostato ok
                    }
                    else
                        secondi_in_allarme_pressostato = 0;  // rimette il conteggio a zero se pressostato ok


                    // An empty branch that only skips the next checks once the pressure-switch
                    // alarm has been handled.
                    if (allarme_gestito)
                    {
                    }
                    else if (allarme.TERMOSTATO)
                    {
                        allarme_settato = true;
                        allarme_ok = true;
                        richiesta_blocco = true;
                        ShowAlarmStatus("TERMOSTATO");
                        allarme_gestito = true;
                    }
                    else
                    {
                        // Inverter alarms are not checked for D-HYBRID machines. INVERTER1 takes
                        // precedence over INVERTER2.
                        if (!MACHINE.ToUpper().StartsWith("D-HYBRID"))
                        {
                            if (allarme.INVERTER1)
                            {
                                allarme_settato = true;
                                allarme_ok = true;
                                richiesta_blocco = true;
                                ShowAlarmStatus("INVERTER_FUNZIONAMENTO");
                                allarme_gestito = true;
                            }
                            else if (allarme.INVERTER2)
                            {
                                allarme_settato = true;
                                allarme_ok = true;
                                richiesta_blocco = true;
                                ShowAlarmStatus("INVERTER_GUASTO");
                                allarme_gestito = true;
                            }
                        }
                    }
                }

                // allarme_gestito is still false for IPOC, HYBRID and UNIVERSAL, so they always
                // reach the oil checks. HYBRID and D-HYBRID are excluded by the conditions below.
                if (allarme_gestito)
                {
                }
                else if (MACHINE.ToUpper() != "HYBRID" && !MACHINE.ToUpper().StartsWith("D-HYBRID") && allarme.OILMIN)
                {
                    allarme_settato = true;
                    allarme_ok = true;
                    richiesta_blocco = true;
                    ShowAlarmStatus("OILMIN");
                }
                else if (MACHINE.ToUpper() != "HYBRID" && !MACHINE.ToUpper().StartsWith("D-HYBRID") && allarme.OILMAX)
                {
                    // OILMAX is not counted as an alarm: allarme_settato stays false while
                    // allarme_ok is true. The recovery block below therefore runs on this same
                    // call and clears the state.
                    allarme_settato = false;
                    allarme_ok = true;
                    richiesta_blocco = false;
                    ShowAlarmStatus("A POSTO");
                }
                #endregion eventi di plausibilità di membri del form - interno
            }

            // Stops the machine only once per alarm episode. programma_bloccato_per_allarme stays
            // true until the recovery block clears it, so repeated calls with the same alarm do
            // not stop again. Nothing happens when ALLARMI_BLOCCANTI is off.
            if (ALLARMI_BLOCCANTI && richiesta_blocco && !programma_bloccato_per_allarme)
            {
                StopMachineOnAlarm();
            }


            // Recovery runs when no alarm is active this call but one was flagged earlier. In
            // SIMULATORE mode it runs on every call, even right after a stop in the same call,
            // which then clears the block at once. Clearing allarme_ok ensures recovery happens
            // once per episode.
            if ((!allarme_settato && allarme_ok) || SIMULATORE)
            {
                ShowAlarmStatus("A POSTO");//disabilita il messaggio di allarme          
                allarme_ok = false;
                richiesta_blocco = false;

                if (programma_bloccato_per_allarme)
                {
                    programma_bloccato_per_allarme = false;
                    UpdateButtonImages();
                }
            }
        }
        /// <summary>
        /// Re-enables seven indicator buttons and restores their normal images (f1 to f4 and f6 to
        /// f8). This undoes what StopMachineOnAlarm disables.
        /// </summary>
        private void UpdateButtonImages()
        {
            IndicatorFive.Enabled = true;
            IndicatorFive.BackgroundImage = RAILMASTER.Properties.Resources.f1;

            IndicatorSix.Enabled = true;
            IndicatorSix.BackgroundImage = RAILMASTER.Properties.Resources.f2;

            IndicatorSeven.Enabled = true;
            IndicatorSeven.BackgroundImage = RAILMASTER.Properties.Resources.f3;

            IndicatorEight.Enabled = true;
            IndicatorEight.BackgroundImage = RAILMASTER.Properties.Resources.f4;

            IndicatorTen.Enabled = true;
            IndicatorTen.BackgroundImage = RAILMASTER.Properties.Resources.f6;

            IndicatorEleven.Enabled = true;
            IndicatorEleven.BackgroundImage = RAILMASTER.Properties.Resources.f7;

            IndicatorTwelve.Enabled = true;
            IndicatorTwelve.BackgroundImage = RAILMASTER.Properties.Resources.f8;
        }

        /// <summary>
        /// The blocked flag is set before STOP_MACCHINA, so RefreshAlarms will not call this again
        /// for the same episode.
        /// </summary>
        private void StopMachineOnAlarm()
        {
            programma_bloccato_per_allarme = true;
            STOP_MACCHINA();

            if (allarme.EMERGENZA)
            {
                // On emergency, the pump, thermoregulation and both vacuum outputs are switched
                // off and F1 state is cleared. This happens only if IndicatorFive was still
                // enabled, so the commands go out once until UpdateButtonImages re-enables it.
                if (IndicatorFive.Enabled == true)
                {
                    IndicatorFive.Enabled = false;
                    IndicatorFive.BackgroundImage = RAILMASTER.Properties.Resources.f1_disabled;

                    TERMOREGOLAZIONE = false;
                    STATO_F1 = false;
                    SendCommand(comando.SET_POMPA_OFF, 0);
                    SendCommand(comando.TERMOREGOLAZIONE_OFF, 0);
                    SendCommand(comando.SET_VACUUM_OFF1, 0);
                    SendCommand(comando.SET_VACUUM_OFF2, 0);
                }
            }

            // IndicatorSix is disabled on every blocking alarm, whatever its cause.
            if (IndicatorSix.Enabled == true)
            {
                IndicatorSix.Enabled = false;
                IndicatorSix.BackgroundImage = RAILMASTER.Properties.Resources.f2_disabled;
            }
        }
        #endregion eventi di plausibilità di membri del form

        /// <summary>
        /// Acts only while LAN is the active link: it drops the LAN connection, unhooks its status
        /// handler and switches to the serial port. Removing a newly created delegate still unhooks
        /// the handler, because delegate equality compares target and method. METODO_CORRENTE is
        /// set even when nothing is switched.
        /// </summary>
        private void DisconnectLan(object sender, EventArgs e)
        {
            METODO_CORRENTE = "LAN";

            if (COMUNICA_VIA_LAN == true)
            {
                COMUNICA_VIA_LAN = false;
                statolan = "Bypass off"; statocom = "Connect not successfull!";
                lanCommunication.Disconnect();
                lanCommunication.StatusChanged -= new Communication.StatusChangedEventHandler(OnLanStatusChanged);
                ConnectSerialPort();
                // Cyclical commands are restarted after the new link is opened, so they use the
                // serial connection.
                StartCyclicalCommands();
            }
        }
        /// <summary>
        /// The reverse of DisconnectLan. It acts only while the serial link is active, closes it,
        /// unhooks its handler, connects over Ethernet and restarts the cyclical commands.
        /// </summary>
        private void DisconnectCom(object sender, EventArgs e)
        {
            METODO_CORRENTE = "LAN2";

            if (!COMUNICA_VIA_LAN)
            {
                COMUNICA_VIA_LAN = true;
                statolan = "Bypass on"; statocom = "Connect successfull!";
                backupConnection.Disconnect();
                backupConnection.StatusChanged -= new Communication.StatusChangedEventHandler(OnSerialStatusChanged);
                ConnectEthernet();
                StartCyclicalCommands();
            }
        }

        /// <summary>
        /// Returns the same fixed string on every call, independent of any state.
        /// </summary>
        private string GetStatusMessage()
        {
            return "GLS123456789";
        }

        /// <summary>
        /// Returns "OK" when the export succeeds, "Export not successfull!" when it throws (only
        /// the message is logged), and "No records found!" when the identity store is empty, in
        /// which case no export is tried.
        /// </summary>
        private string ValidateConfiguration()
        {
            string ret = "OK";
            if (new IdentityStore().HasRecords())
            {
                ReportExporter exporter = new ReportExporter();
                try
                {
                    exporter.ExportReports("Reports", false);
                }
                catch (Exception ex)
                {
                    PrintLogError("Exception in ValidateConfiguration : " + ex.Message);
                    ret = "Export not successfull!";
                }
            }
            else
            {
                ret = "No records found!";
            }
            return ret;
        }

        //exit from form1
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // License bookkeeping runs before statistics are saved. SaveStatisticsAndExit receives
            // null sender and arguments because it is called directly rather than from an event.
            Support2.LicenseManager license = new Support2.LicenseManager();
            license.UpdateLastExecution();
            ResetLicenseFileAttributes();

            SaveStatisticsAndExit(null, null);
        }

        /// <summary>
        /// The speed table is loaded again on every call. The table result is cast to Int32 before
        /// scaling, so a fractional result is truncated toward zero; for example, 12.7 becomes 12
        /// and then 12 * KSPEED is formatted with CultureNumberFormat.
        /// </summary>
        public static string calcola_velocita(int dati_raw)
        {
            METODO_CORRENTE = "calcola_velocita";

            CalibrationTable tabella = new CalibrationTable();
            tabella.LoadSpeedTable();
            Single valore = (Int32)tabella.Execute(dati_raw);
            return Convert.ToString(valore * KSPEED, CultureNumberFormat);
        }

        /// <summary>
        /// Linear conversion: raw divided by KRDS plus ZRDS. For example, raw 1000 with KRDS 10 and
        /// ZRDS -2 gives 98.
        /// </summary>
        public static string calcola_pressione(int dati_raw)
        {
            METODO_CORRENTE = "calcola_pressione";
            return Convert.ToString(dati_raw / KRDS + ZRDS, CultureNumberFormat);
        }

        private void OnRawDataClick(object sender, EventArgs e)
        {
            #region HIDE  TEST
            // The raw-data window opens only for the exact login text "HIDE TEST". Each click
            // creates a new instance and overwrites the reference in frawdata.
            if (LOGIN == "HIDE TEST")
            {
                frawdata = new FormRawData();
                frawdata.Show();
            }
            #endregion

        }
        
        #region apertura/chiusura/caricamento form di taratura
        /// <summary>
        /// Copies the current settings into the calibration form's controls, then moves that form's
        /// panel3 into panel_main so it appears inside the main window. ResetPanelParents runs
        /// first so that any other embedded panel is sent back before this one is shown.
        /// </summary>
        private void FillCalibrationForm(object sender, EventArgs e)
        {
            ResetPanelParents();

            // The TEC-101 radio is only set here, never cleared, so other machine types leave it
            // as it was.
            if (MACHINE == "TEC-101")
                ft.radio_tec101.Checked = true;

            // All language boxes are cleared first, so at most one ends up checked. An
            // unrecognised LINGUA leaves none checked.
            ft.checkBox_eng.Checked = false;
            ft.checkBox_ita.Checked = false;
            ft.checkBox_fra.Checked = false;
            ft.checkBox_ger.Checked = false;
            ft.checkBox_por.Checked = false;
            ft.checkBox_spa.Checked = false;
            ft.checkBox_rus.Checked = false;
            ft.checkBox_ser.Checked = false;

            switch (LINGUA)
            {
                case "ENGLISH":
                    ft.checkBox_eng.Checked = true; break;
                case "ITALIAN":
                    ft.checkBox_ita.Checked = true; break;
                case "FRENCH":
                    ft.checkBox_fra.Checked = true; break;
                case "SPANISH":
                    ft.checkBox_spa.Checked = true; break;
                case "PORTUGUESE":
                    ft.checkBox_por.Checked = true; break;
                case "GERMAN":
                    ft.checkBox_ger.Checked = true; break;
                case "RUSSIAN":
                    ft.checkBox_rus.Checked = true; break;
                case "SERBIAN":
                    ft.checkBox_ser.Checked = true; break;
            }

            if (DENSO_EXT_ABSENT) { ft.radio_denso_not.Checked = true; }
            if (DENSO_EXT_ENCODER) { ft.radio_denso_enc.Checked = true; }
            if (DENSO_EXT_PROXIMITY) { ft.radio_denso_prox.Checked = true; }

            // The inverter name is compared case-insensitively. Any value other than ABB or KEB
            // leaves both radios unchanged.
            if (INVERTER_UTILIZZATO.ToUpper() == "ABB") { ft.radio_abb.Checked = true; }
            if (INVERTER_UTILIZZATO.ToUpper() == "KEB") { ft.radio_keb.Checked = true; }

            ft.textBox_sn.Text = SERIAL;
            #region Connessione via Ethernet
            ft.textBox_ip.Text = IP_Address.ToString();
            ft.textBox_port.Text = PortNumber.ToString();
            ft.textBox_mac.Text = MAC_Address.ToString();
            ft.textBox_ip_sensorboard.Text = SensorBoard_IP.ToString();
            #endregion

            ft.label_kf_kobold.Text = KF_KOBOLD.ToString();
            // The comma is replaced so the text always shows a dot as the decimal separator,
            // whatever the culture. The same replacement is applied to the other scaled constants
            // below. Fields shown without Replace keep the culture's separator.
            ft.label_kf_kobold.Text = ft.label_kf_kobold.Text.Replace(",", ".");

            ft.label_kf_titan.Text = KF_TITAN.ToString();
            ft.label_kf_titan.Text = ft.label_kf_titan.Text.Replace(",", ".");

            ft.textBox_kspeed.Text = KSPEED.ToString();
            ft.textBox_kspeed.Text = ft.textBox_kspeed.Text.Replace(",", ".");

            ft.textBox_zrds.Text = ZRDS.ToString();

            ft.textBox_krds.Text = KRDS.ToString();
            ft.textBox_krds.Text = ft.textBox_krds.Text.Replace(",", ".");

            // "F2" fixes two decimals. For example, 12.5 is shown as "12.50".
            ft.textBox_dcyl.Text = DCYL.ToString("F2");
            ft.textBox_dcyl.Text = ft.textBox_dcyl.Text.Replace(",", ".");

            ft.textBox_strokes.Text = STROKES.ToString();

            ft.textBox_zt_tank.Text = ZT_TANK.ToString();

            ft.textBox_kt_tank.Text = KT_TANK.ToString();
            ft.textBox_kt_tank.Text = ft.textBox_kt_tank.Text.Replace(",", ".");

            ft.textBox_ztr.Text = ZT_R.ToString();

            ft.textBox_ktr.Text = KT_R.ToString();
            ft.textBox_ktr.Text = ft.textBox_ktr.Text.Replace(",", ".");

            ft.textBox_ztout.Text = ZT_OUT.ToString();

            ft.textBox_ktout.Text = KT_OUT.ToString();
            ft.textBox_ktout.Text = ft.textBox_ktout.Text.Replace(",", ".");

            ft.textBox_temp.Text = DEFAULT_GRADI.ToString("F2");
            ft.textBoxTempMinStartTest.Text = MIN_TEMP_TEST.ToString();
            ft.textBox_temp.Text = ft.textBox_temp.Text.Replace(",", ".");

            ft.textBox_limitrpo.Text = datipompa.I_RegulatorCurrentForInjTests.ToString();
            ft.textBox_limitrpo.Text = ft.textBox_limitrpo.Text.Replace(",", ".");

            ft.textBox_filter.Text = INJ_FILTERMAX.ToString();

            ft.textBox_Ki.Text = KP_TP.ToString();
            ft.textBox_Ki.Text = ft.textBox_Ki.Text.Replace(",", ".");

            ft.textBox_Zi.Text = ZP_TP.ToString();

            ft.textBox_Kp.Text = KP_IP.ToString();
            ft.textBox_Kp.Text = ft.textBox_Kp.Text.Replace(",", ".");

            ft.textBox_Zp.Text = IP_IP.ToString("F2");
            ft.textBox_Zp.Text = ft.textBox_Zp.Text.Replace(",", ".");

            ft.textBox_trigger_1400.Text = TRIGGER_1400.ToString();

            ft.textBox_trigger_1600.Text = TRIGGER_1600.ToString();

            ft.textBox_trigger_1800.Text = TRIGGER_1800.ToString();

            // NumericUpDown.Value throws ArgumentOutOfRangeException when BUFFER_TR_MAX lies
            // outside the control's Minimum and Maximum.
            ft.numericUpDown1.Value = BUFFER_TR_MAX;

            ft.textBox_offset.Text = OFFSET_TEMPO_RISPOSTA.ToString();

            ft.textBox_lo_temp.Text = SOGLIA_RAFFREDDAMENTO_LO.ToString();

            ft.textBox_hi_temp.Text = SOGLIA_RAFFREDDAMENTO_HI.ToString();

            ft.textBox_pr.Text = COOLING_PRESSURE.ToString();

            ft.textBox_ti.Text = COOLING_PULSETIME.ToString();

            ft.textBox_kdiv.Text = KDIV.ToString("F2");
            ft.textBox_kdiv.Text = ft.textBox_kdiv.Text.Replace(",", ".");

            ft.textBox_measures.Text = MISURE_CILINDRO_NECESSARIE.ToString();

            #region SENSORI_TR
                // The sensor array is read from index 1 to 4. Index 0 is not shown on the form.
                ft.check_TR1.Checked = SENSORE_TR[1];
                ft.check_TR2.Checked = SENSORE_TR[2];
                ft.check_TR3.Checked = SENSORE_TR[3];
                ft.check_TR4.Checked = SENSORE_TR[4];
            #endregion

            ft.panel3.Parent = panel_main;
            ft.panel3.BringToFront();
        }
        public static void chiudi_taratura()
        {
        // Returns the calibration panel to its own form and sets ripristinavideo. It is static, so
        // it works on the static ft instance.
        ft.panel3.Parent = ft;
        ripristinavideo = true;
        }
        public static void chiudi_taraturascheda()
        {
        // Same as chiudi_taratura for the board-setting panel: the panel goes back to
        // fBoardSetting and ripristinavideo is set.
        fBoardSetting.panel3.Parent = fBoardSetting;
        ripristinavideo = true;
        }
        private void OnBoardSettingClick(object sender, EventArgs e)
        {
        // Other embedded panels are reset before the board-setting panel is moved into panel_main
        // and brought to front.
        ResetPanelParents();
        fBoardSetting.panel3.Parent = panel_main;
        fBoardSetting.panel3.BringToFront();
        }
    #endregion
        //CHIUDI TEC101
        private void OnToolsButtonClick()
        {
            try
            {
                    // For TEC-101 only, speed requests are stopped before the tools panel moves
                    // into the left container, and the cooling gauge label shows "TEST".
                    if (MACHINE == "TEC-101")
                    {
                        RICHIEDI_VELOCITA = false;
                        form_tec101.panel_strumenti.Parent = panelLeftContainer;
                        form_tec101.panel_strumenti.BringToFront();
                        gaugeLabelCooling.Text = "TEST";
                    }
                
                // The pump test report is cleared for every machine type, not only TEC-101.
                PumpTestForm.cancella_report();
                
            }
            catch(Exception ex)
            {
                // Any exception from the steps above is shown to the user in an error dialog
                // rather than logged.
                MessageBox.Show("Exception in chiudi_tec101 : " + ex.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
