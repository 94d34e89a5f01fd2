/*
 * Runs the main form's startup sequence and shows a splash form while it works. It checks the
 * license and its expiry dates, then loads the settings file and ends the process if that fails.
 * After that it fixes a reference date, prepares the UI, starts network and board communication,
 * queues the first board commands, and warns about updates and encoder licenses. It finishes by
 * enabling the timers, optionally connecting the pulser board, and closing the splash.
 * LoadLicenseData copies license fields into shared fields that the constructor and CanCoding read
 * afterwards, so it has to run before those checks. The pulser callback and
 * RefreshDiagnosticLabels turn stored states into gauge colors and label texts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using Support2;

#pragma warning disable CS1717, CS0219, CS0162, CS0168, CS0169, CS0414


namespace RAILMASTER
{

    public partial class Form1 : System.Windows.Forms.Form, Connections.CommunicationMember
    {
        /***********************************************************/
        /*              COSTRUTTORE  CLASSE FormMenu               */
        /***********************************************************/
        public Form1()
        {
            // InitializeComponent has to run first, because every control and menu item touched
            // below is created by it.
            InitializeComponent();

            SplashForm.Show();

            ToolsMenuItem.Visible = false;
            StatusLabel.Visible = true;
            CalibrationMenuItem.Visible = false;
            DiagnosticsMenuItem.Visible = false;
            ServiceMenuItem.Visible = false;
            ConfigMenuItem.Visible = false;



            operatorName = "II-30059";


            InitializeLogging();
            CheckDiskSpace();

            // ConfigState stays 0 when the license manager is not enabled and becomes 2 only
            // inside the enabled branch. mstr collects the license outcome text, which PrintLog
            // writes further down.
            ConfigState = 0;
            var mstr = "";
            var Lman = new Support2.LicenseManager();
            if (Lman.IsEnabled())
            {
                ConfigState = 2;
                LICENZA_PAGAMENTO_SCADUTA = false;
                ERRORE_DATA_SISTEMA = false;
                LICENZA_NON_TROVATA = false;

                // A value of -1 from GetRemainingDays is treated as "license not found". Any other
                // value loads the license data and checks activation.
                int remainingDays = Lman.GetRemainingDays();
                if (remainingDays != -1)
                {
                    // LoadLicenseData runs before the activation check so that DataScadenzaTicket
                    // and the coder license fields are filled in for the checks that follow.
                    LoadLicenseData();
                    if (Lman.IsActivated(true, Support2.LicenseManager.LicenseCode))
                    {
                        // Zero remaining days sets LICENZA_SCADUTA, loads injector info and fills
                        // injectorList from the license manager. The 1 to 14 day case below only
                        // shows a warning.
                        if (remainingDays == 0)
                        {
                            LICENZA_SCADUTA = true;
                            LoadInjectorInfo();
                            MessageBox.Show("The license expires today" + "\r\n" +
                                "Please contact Customer Service to receive a new license",
                                "ERROR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                            mstr = "License expires today";
                            injectorList = Lman.LoadInjectorList();
                        }
                        else if (remainingDays < 15)
                        {
                            MessageBox.Show("License expire in" + remainingDays.ToString() + " days", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        mstr = "License is valid";

                        // A ticket date with a year of 2000 or earlier counts as unset, so a
                        // default date skips both warnings. For example, an expiry 10 days ahead
                        // gives diffDays 10 and a warning. An expiry 3 days ago gives -3, which
                        // sets TicketExpired and later shows BackForm.
                        if (DataScadenzaTicket.Year > 2000)
                        {
                            TimeSpan ts = DataScadenzaTicket - DateTime.Today;
                            int diffDays = ts.Days;
                            if (diffDays >= 0 && diffDays <= 15)
                            {
                                MessageBox.Show("The service ticket will expire in " + diffDays.ToString() + " days", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (diffDays < 0)
                            {
                                MessageBox.Show("The service ticket has expired", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                TicketExpired = true;
                            }
                        }

                        // The C4I expiry is copied only when options were loaded and their ID
                        // matches LICENZA_ID, which LoadLicenseData set.
                        cur_lic_option = Lman.LoadOptions();
                        if (cur_lic_option != null && cur_lic_option.ID_options == LICENZA_ID)
                        {
                            LICENZA_C4I = cur_lic_option.DataExpC4I;
                        }
                    }
                    else
                    {
                        // A failed activation check is reported to the user as a system date
                        // problem, and ERRORE_DATA_SISTEMA is set.
                        MessageBox.Show("The license could not be verified, please check the system date", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        ERRORE_DATA_SISTEMA = true;
                        mstr = "System date error";
                    }
                }
                else
                {
                    LICENZA_NON_TROVATA = true;
                    mstr = "License not found";
                }

                // The label text is set whenever the license manager is enabled, whatever the
                // outcome of the checks above.
                LicenseStatusLabel.Text = "LICENSE";
            }

            ReadHardwareInfo("C");
            LoadReleaseParameters();

            // When the settings file cannot be loaded, the user sees the message and the process
            // exits with code 2, so none of the later startup steps run.
            if (!LoadSettingsFile())
            {
                MessageBox.Show(

                    "Unable to find the R&D Firm Board" + "\r\n" +

                    "Make sure the board is connected via WiFi or that you have selected the serial port (communications --> serial port) and the speed parameter (communications --> baud rate of the serial port)",

                    "ERROR",

                    MessageBoxButtons.OK, MessageBoxIcon.Error);

                mstr += ("Unable to find the R&D Firm Board" + "\r\n" +
                        "Make sure the board is connected via WiFi or that you have selected the serial port (communications --> serial port) and the speed parameter (communications --> baud rate of the serial port)");


                Environment.Exit(2);
            }


            // The reference date comes from GetFastestNISTDate. A result in the year 2021 is
            // replaced by the local clock. The encoder license checks below measure against this
            // date instead of DateTime.Today.
            Realdatetime = Util.GetFastestNISTDate();
            if (Realdatetime.Year == 2021)
            {
                Realdatetime = DateTime.Now;
            };

            PrintLog(mstr);
            UpdateTitle();

            // The scheda_sensori codes are assigned before ConnectSensorBoard runs later in this
            // constructor.
            scheda_sensori.ATTIVA_USCITE = 18;
            scheda_sensori.POLLING = 26;
            scheda_sensori.SET_SENSORE = 5;
            scheda_sensori.STATO = 3;
            // timer1sec stays off until the end of the constructor, where its interval and Tick
            // handler are set and it is enabled again.
            timer1sec.Enabled = false;
            KeyPreview = true;
            WindowState = FormWindowState.Maximized;
            ShowInTaskbar = false;

            // FASE_START moves through 2, 4, 6 and 7 as the constructor goes on, marking how far
            // startup has reached.
            FASE_START = 2;
            CloseDuplicateInstances();
            // BoardDecimalFormat always uses "." as its decimal separator, whatever the machine's
            // culture.
            BoardDecimalFormat.NumberDecimalSeparator = ".";
            Application.DoEvents();
            ResetLicenseFileAttributes();
            FillEmptyLeds();


            WhiteStatusLabel.Text = "INTRODUCTION";
            WhiteStatusLabel.ForeColor = Color.White;
            GreenStatusLabel.Text = "TUTORIAL";
            GreenStatusLabel.ForeColor = Color.PaleGreen;

            PrintLog("INIT: user interface ready");

            // INTERNET is computed once here. It decides both the background license report and
            // the call to GetLastVersion below.
            INTERNET = Lman.CanPingServer();
            UpdateDBInfo();

            if (INTERNET)
            {
                // SendLicenseReport runs on a BackgroundWorker so the mail call does not block the
                // UI thread during startup.
                InternetWorker = new System.ComponentModel.BackgroundWorker();
                InternetWorker.DoWork += new DoWorkEventHandler(SendLicenseReport);
                InternetWorker.RunWorkerAsync();
            }
            // LoadStatistics runs only when GetLastVersion.exe is present in the application's
            // startup folder.
            if (File.Exists(Application.StartupPath + "\\GetLastVersion.exe"))
            {
                LoadStatistics();
            }



            StatusLabel.Text = "";
            if (INTERNET)
            {
                GetLastVersion();
                PrintLog("AVAILABLE: ok connected");
            }
            else
            {
                PrintLog("NOT AVAILABLE: no internet connection\r\n");
            }

            // The Ethernet connection is opened before the commands are initialized and the cyclic
            // commands started. The one-shot commands below are queued after this.
            ConnectEthernet();
            InitCommands();
            StartCyclicalCommands();

            // Every slot 0 to 38 that aggiungicomando_oneshot scans starts empty.
            for (int i = 0; i < 39; i = i + 1)
            {
                buffer_oneshot[i] = "";
            }
            // The version and serial number reads are queued before memorizza_risposta_oneshot is
            // set.
            SendCommand(comando.READ_VERSIONE, 0);
            SendCommand(comando.READ_MATRICOLA, 0);

            memorizza_risposta_oneshot = true;

            forza_stato_vacuum_on = true;

            /* 11/03/2019 WSP: per la prima accensione imposto il setpoint della temperatura e spengo la termoregolazione */
            DEFAULT_TEMPERATURA = (int)(DEFAULT_GRADI / KT_TANK + ZT_TANK);
            // The setpoint is the degree value divided by KT_TANK plus ZT_TANK, truncated to an
            // int. For example, 40 / 0.5 + 10 gives 90. The command is sent as the setpoint
            // command text, a comma, then that value, followed by a command that turns temperature
            // regulation off.
            SendCommand((comando.SET_SETPOINT_TEMPERATURA + "," + DEFAULT_TEMPERATURA), 0);
            SendCommand(comando.TERMOREGOLAZIONE_OFF, 0);

            // The culture NumberFormat is cloned because the installed culture's instance is
            // read-only. SEPARATORE_DECIMALE keeps the system separator before the copy is
            // switched to ".".
            CultureNumberFormat = (NumberFormatInfo)CultureInfo.InstalledUICulture.NumberFormat.Clone();
            SEPARATORE_DECIMALE = CultureNumberFormat.NumberDecimalSeparator;

            CultureNumberFormat.NumberDecimalSeparator = ".";
            FASE_START = 4;
            PumpTestForm.scrividatigenerali();
            ApplyLanguageTexts();
            OnToolsButtonClick();
            FASE_START = 6;

            try
            {
                // If RELEASE_PARAMETRI cannot be parsed as a date, dtPar falls back to
                // DateTime.MinValue instead of stopping startup.
                dtPar = Convert.ToDateTime(RELEASE_PARAMETRI);
            }
            catch
            {
                dtPar = DateTime.MinValue;
            }


            // Update notices are shown only in secondary mode. With a new program version and
            // LatestCode above CURRENT_VER, the update program runs. Otherwise the text reads
            // "board software" followed by " and parameters" or " only". With only new parameters
            // it names board parameters.
            if (AppConfig.IsSecondaryModeEnabled())
            {
                if (NUOVA_VERSIONE || NUOVA_VERSIONE_PARAMETRI)
                {
                    string updateMessage = "New version of program or ";
                    if (NUOVA_VERSIONE)
                    {
                        if (LatestCode > CURRENT_VER)
                        {
                            RunUpdateProgram();
                        }
                        else
                        {
                            updateMessage += "board software";
                            if (NUOVA_VERSIONE_PARAMETRI)
                            {
                                updateMessage += " and parameters";
                            }
                            else
                            {
                                updateMessage += " only";
                            }
                            updateMessage += ", please contact Elvalio to get the update";

                        }
                    }
                    else
                    {
                        updateMessage += "board parameters available, please contact Elvalio to get the update";
                    }
                    MessageBox.Show(updateMessage, "INFO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            // The encoder check is skipped for "LIC_NOT_FOUND", an empty string or "0.00".
            // TimeSpan.Days truncates toward zero, so a date 12 hours in the past gives 0 and is
            // reported as expiring, not expired.
            if (LICENZA_CODER != "LIC_NOT_FOUND" && LICENZA_CODER != "" && LICENZA_CODER != "0.00")
            {
                TimeSpan ts = LICENZA_C3I - Realdatetime;
                int diffDays = ts.Days;
                if (diffDays >= 0 && diffDays <= 15) MessageBox.Show("The Encoder License will expire in " + diffDays.ToString() + " days");
                else if (diffDays < 0)
                {
                    MessageBox.Show("The Encoder License has expired and encoding is blocked!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // The QR encoder check follows the same rules and is also skipped when the value
            // equals the literal assigned to operatorName at the start.
            if (LICENZA_QRCODER != "LIC_NOT_FOUND" && LICENZA_QRCODER != "" && LICENZA_QRCODER != "0.00" && LICENZA_QRCODER != "II-30059")
            {
                TimeSpan ts = DATA_LICENZA_QR - Realdatetime;
                int diffDays = ts.Days;

                if (diffDays >= 0 && diffDays <= 15)
                    MessageBox.Show("The QR code Encoder License will expire in " + diffDays.ToString() + " days");

                else if (diffDays < 0)
                    MessageBox.Show("The QR code Encoder License has expired and encoding is blocked!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }

            fnews.refresh();

            // Clears the chart series on the pump, injector and free test forms so that no curves
            // are left over when startup finishes.
            PumpTestForm.chart1.Series.Clear();
            InjectorTestForm.chart1.Series.Clear();
            FreeTestForm.chart1.Series.Clear();
            FreeTestForm.chart2.Series.Clear();

            svuota_buffer_tempo_di_risposta();

            datidrv.NominalCurrent = 5;

            StrBuilder["Connect Timeout"] = 24;
            StrBuilder["Data Source"] = "192.168.0.89\\SQL2008";
            StrBuilder["Database"] = "RMSlim_new";
            StrBuilder["User ID"] = "rmlight_user";
            StrBuilder["Password"] = "<DB_PASSWORD>";

            FASE_START = 7;
            // Failures from ConnectSensorBoard are written to the error log and not rethrown, so
            // the fan outputs and timers below are still set up.
            try
            {
                ConnectSensorBoard();
            }
            catch (Exception err)
            {
                PrintLogError("colora_curve_servizio ERRORE" + err.Message);
            }
            SendFanOutputs();
            AutoRefreshTimer.Enabled = true;
            // Despite its name, timer1sec ticks every 5000 ms. OnTimerTick2 is attached before the
            // timer is enabled so that the first tick already has a handler.
            timer1sec.Interval = 5000;
            timer1sec.Tick += new System.EventHandler(this.OnTimerTick2);

            timer1sec.Enabled = true;
            //******************************************************** 
            //inizializzo il gauge def = no communication grey
            StateGauge.StateIndicators[0].FillColor = System.Drawing.Color.DarkGray;
            StateGauge.StateIndicators[0].FillGradientEndColor = System.Drawing.Color.Black;


            // The pulser board is used only when the board settings turn it on. A false return
            // from ConnectBoard shows an error. On success, the RT threshold from the same
            // settings is sent.
            if (FormTaraturaScheda.current_boardSetting.pulser)
            {
                if (!PulserBoard.ConnectBoard(FormTaraturaScheda.current_boardSetting.comPort, this.CurrentPulser_StatusChanged, PulserResponseTime))
                {
                    MessageBox.Show("Pulser Trigger board not installed", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    PulserBoard.SetRTThreshold(FormTaraturaScheda.current_boardSetting.RT_threshold);
                }
            }

            // TicketExpired can only have been set by the ticket check near the top of the
            // constructor.
            if (TicketExpired)
            {
                BackForm.Show();
            }

            // The splash form is closed last, after every startup step above has finished.
            SplashForm.Close();
        }

        private void SendLicenseReport(object sender, DoWorkEventArgs e)
        {
            // Runs on the BackgroundWorker thread. The subject is the serial number and software
            // version, and the body is the current time plus LICENZA_DATA, which LoadLicenseData
            // set.
            MailService.SendMail(SERIAL + " - " + VERSIONE_SOFTWARE, "@ " + DateTime.Now.ToString() + " LIC EXPIRY " + LICENZA_DATA.ToShortDateString(), IdentityStore.DatabasePath);
        }

        /// <summary>
        /// An empty response-time handler. It is passed to PulserBoard.ConnectBoard together with
        /// the status handler.
        /// </summary>
        public void PulserResponseTime(object Sender, PulserEventArgs e)
        {
        }

        public void CurrentPulser_StatusChanged(object Sender, PulserEventArgs e)
        {
            // Synced turns the gauge green and sets Piezoboard_ok. NotSynced and NotComm both turn
            // it red and clear Piezoboard_ok. Any other status leaves the gauge and the flag
            // unchanged.
            switch (e.NewStatus)
            {
                case (ConnectionStatusPulser.Synced):
                    StateGauge.StateIndicators[0].FillColor = System.Drawing.Color.LawnGreen;
                    StateGauge.StateIndicators[0].FillGradientEndColor = System.Drawing.Color.DarkGreen;
                    Piezoboard_ok = true;
                    break;
                case (ConnectionStatusPulser.NotSynced):
                    StateGauge.StateIndicators[0].FillColor = System.Drawing.Color.Red;
                    StateGauge.StateIndicators[0].FillGradientEndColor = System.Drawing.Color.DarkRed;
                    Piezoboard_ok = false;
                    break;
                case (ConnectionStatusPulser.NotComm):
                    StateGauge.StateIndicators[0].FillColor = System.Drawing.Color.Red;
                    StateGauge.StateIndicators[0].FillGradientEndColor = System.Drawing.Color.DarkRed;
                    Piezoboard_ok = false;
                    break;
            }
        }

        /// <summary>
        /// Fetches the main license options and puts them in the 
        /// corresponding globals 
        /// </summary>
        private void LoadLicenseData()
        {
            // Each call creates its own LicenseManager and reads the license again, separately
            // from the instance in the constructor.
            DataLicense license = new Support2.LicenseManager().LoadLicense();

            VERSIONE_LICENZA = 4;
            LICENZA_MATRICOLA = license.Code;
            LICENZA_CODER = license.CoderSN;
            LICENZA_QRCODER = license.QRcoderSN;
            SN_LIC_IIC_CODER = license.IICcoderSN;
            DATA_LICENZA_IIC = license.ExiredDateIICCoder;

            LICENZA_DATA = license.ExipedDateLic;
            // This flag and BLOCCA_CODIFICA, like the payment flag below, are only ever set to
            // true here and never cleared. LIC_OPZIONI_SCADUTA, by contrast, is set either way.
            if (LICENZA_DATA < DateTime.Today)
            {
                LICENZA_SCADUTA = true;
                BLOCCA_CODIFICA = true;
            }

            LICENZA_DATAPAGAMENTO = license.DateLockProgram;
            if (LICENZA_DATAPAGAMENTO < DateTime.Today) LICENZA_PAGAMENTO_SCADUTA = true;

            LICENZA_ID = license.id;
            LICENZA_C3I = license.ExiredDateCoder;
            DATA_LICENZA_QR = license.ExiredDateQRCoder;
            ABILITA_HPP_SHARP = true;
            LICENZA_MAX_INIETTORI_UTILIZZABILI = System.Convert.ToInt16(license.num_parameter);
            // The ISA coder date becomes DataScadenzaTicket and the IQA coder date becomes
            // DataTicket. The constructor's ticket warning and CanCoding both read
            // DataScadenzaTicket.
            SetTicketDates(license.ExiredDateISACoder, license.ExiredDateIQACoder);

            opzioniLicenza = license.RFUcoderSN;
            scadenzaOpzioni = license.ExiredDateRFUCoder;
            if (scadenzaOpzioni < DateTime.Today)
            {
                LIC_OPZIONI_SCADUTA = true;
            }
            else
            {
                LIC_OPZIONI_SCADUTA = false;
            }
        }

        private void SetTicketDates(DateTime expiryDate, DateTime ticketDate)
        {
            DataScadenzaTicket = expiryDate;
            DataTicket = ticketDate;
        }

        public static bool CanCoding()
        {
            // Returns false only when a ticket expiry date is set (year after 2000) and lies
            // before today. An expiry of yesterday gives -1 days and false, while an expiry of
            // today gives 0 and still true.
            bool rtn = true;
            if (DataScadenzaTicket.Year > 2000)
            {
                if ((DataScadenzaTicket - DateTime.Today).Days < 0)
                {
                    rtn = false;
                }
            }
            return rtn;
        }

        private void RefreshDiagnosticLabels()
        {
            // Copies the stored output and alarm states into the DiagForm labels. It has to run on
            // the UI thread, because it writes to controls directly.
            DiagForm.label_ev1.Text = STATO_EV1;
            DiagForm.label_ev2.Text = STATO_EV2;
            DiagForm.label_ev3.Text = STATO_EV3;
            DiagForm.label_ev4.Text = STATO_EV4;
            DiagForm.label_ev5.Text = STATO_EV5;
            DiagForm.label_ev6.Text = STATO_EV6;
            DiagForm.label_evd.Text = STATO_EVD;
            DiagForm.label_evr.Text = STATO_EVR;
            DiagForm.label_pump.Text = STATO_PUMP;
            DiagForm.label_fan.Text = STATO_FAN;
            DiagForm.label_resistance.Text = STATO_RESISTANCE;
            DiagForm.label_vacuumon.Text = STATO_VACUUM;
            DiagForm.label_motor.Text = STATO_MOTORE;
            DiagForm.label_ls2.Text = STATO_LS2;
            // The HV voltages are rounded to two decimals and formatted with "f2". For example,
            // 12.345 shows as "12.35" or "12.34", depending on Math.Round's default midpoint
            // rounding.
            DiagForm.label_hv1.Text = Math.Round(TENSIONE_HV1, 2).ToString("f2");
            DiagForm.label_hv2.Text = Math.Round(TENSIONE_HV2, 2).ToString("f2");

            // U65 is tested in negated form but follows the same mapping as the alarms below: an
            // alarm that is true shows "NOT OK" in red, and false shows "OK" in green.
            if (!allarme.U65)
            {
                DiagForm.label_u65.Text = "OK";
                DiagForm.label_u65.ForeColor = Color.LightGreen;
            }
            else
            {
                DiagForm.label_u65.Text = "NOT OK";
                DiagForm.label_u65.ForeColor = Color.PaleVioletRed;
            }

            if (allarme.U69)
            {
                DiagForm.label_u69.Text = "NOT OK";
                DiagForm.label_u69.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_u69.Text = "OK";
                DiagForm.label_u69.ForeColor = Color.LightGreen;
            }

            if (allarme.U26)
            {
                DiagForm.label_u26.Text = "NOT OK";
                DiagForm.label_u26.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_u26.Text = "OK";
                DiagForm.label_u26.ForeColor = Color.LightGreen;
            }

            if (allarme.U20)
            {
                DiagForm.label_u20.Text = "NOT OK";
                DiagForm.label_u20.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_u20.Text = "OK";
                DiagForm.label_u20.ForeColor = Color.LightGreen;
            }
            if (allarme.U17)
            {
                DiagForm.label_u17.Text = "NOT OK";
                DiagForm.label_u17.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_u17.Text = "OK";
                DiagForm.label_u17.ForeColor = Color.LightGreen;
            }
            if (allarme.U52)
            {
                DiagForm.label_u52.Text = "NOT OK";
                DiagForm.label_u52.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_u52.Text = "OK";
                DiagForm.label_u52.ForeColor = Color.LightGreen;
            }
            if (allarme.USCITE_POTENZA_ESTERNE)
            {
                DiagForm.label_extoutputs.Text = "NOT OK";
                DiagForm.label_extoutputs.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_extoutputs.Text = "OK";
                DiagForm.label_extoutputs.ForeColor = Color.LightGreen;
            }
            if (allarme.DRIVER_HV)
            {
                DiagForm.label_driverhv.Text = "NOT OK";
                DiagForm.label_driverhv.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_driverhv.Text = "OK";
                DiagForm.label_driverhv.ForeColor = Color.LightGreen;
            }

            // Only the exact, case-sensitive text "ON" turns an output label red. Any other text,
            // including an empty string, shows green.
            if (STATO_EV1 == "ON")
            {
                DiagForm.label_ev1.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev1.ForeColor = Color.LightGreen;
            }

            if (STATO_EV2 == "ON")
            {
                DiagForm.label_ev2.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev2.ForeColor = Color.LightGreen;
            }

            if (STATO_EV3 == "ON")
            {
                DiagForm.label_ev3.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev3.ForeColor = Color.LightGreen;
            }

            if (STATO_EV4 == "ON")
            {
                DiagForm.label_ev4.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev4.ForeColor = Color.LightGreen;
            }

            if (STATO_EV5 == "ON")
            {
                DiagForm.label_ev5.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev5.ForeColor = Color.LightGreen;
            }

            if (STATO_EV6 == "ON")
            {
                DiagForm.label_ev6.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ev6.ForeColor = Color.LightGreen;
            }

            if (STATO_EVD == "ON")
            {
                DiagForm.label_evd.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_evd.ForeColor = Color.LightGreen;
            }

            if (STATO_EVR == "ON")
            {
                DiagForm.label_evr.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_evr.ForeColor = Color.LightGreen;
            }

            if (STATO_PUMP == "ON")
            {
                DiagForm.label_pump.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_pump.ForeColor = Color.LightGreen;
            }

            if (STATO_MOTORE == "ON")
            {
                DiagForm.label_motor.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_motor.ForeColor = Color.LightGreen;
            }

            if (STATO_FAN == "ON")
            {
                DiagForm.label_fan.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_fan.ForeColor = Color.LightGreen;
            }

            if (STATO_RESISTANCE == "ON")
            {
                DiagForm.label_resistance.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_resistance.ForeColor = Color.LightGreen;
            }

            if (STATO_LS2 == "ON")
            {
                DiagForm.label_ls2.ForeColor = Color.PaleVioletRed;
            }
            else
            {
                DiagForm.label_ls2.ForeColor = Color.LightGreen;
            }
        }
    }
}   
#pragma warning restore CS1717, CS0219, CS0162, CS0168, CS0169, CS0414
