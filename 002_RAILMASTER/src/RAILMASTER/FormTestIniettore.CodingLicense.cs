/*
 * Handles two parts of the injector test form: switching coding on or off for one injector slot,
 * and starting a test run. The OnInjectorNCheckChanged handlers call ApplyInjectorCoding. It
 * toggles the shared CODIFICA_INJ flag for slot b (1 to 6, shown in InjectorBox0 to InjectorBox5),
 * runs that slot's SetTestNItemChecks handler, and then runs a manufacturer-specific licence or
 * hardware check that can switch the flag back off and clear the slot's icon. OnStartTestClick
 * checks temperature and pump selection, then either hands over to ConfirmAndStartTest while an
 * injector test is running, or resets the test state held on this form and on Form1 and queues the
 * start commands. SendPumpCurrentCommands queues pump current settings chosen by pump equipment
 * type.
 */
namespace RAILMASTER
{
    using Support2;
    using System;
    using System.Windows.Forms;

    public partial class FormTestIniettore : Form
    {

        /// <summary>
        /// Toggles coding for slot b and then validates it. The flag is flipped and the apply icon
        /// shown before any check runs, so each refusal below has to reset CODIFICA_INJ[b] and
        /// clear the icon itself. A REPLACED injector, a slot without an installed injector, or
        /// BLOCCA_CODIFICA leave the flag untouched.
        /// </summary>
        private void ApplyInjectorCoding(byte b)
        {
            // Checked before the installed flag, so a REPLACED injector only gets the prompt:
            // coding is not toggled and no icon changes.
            if (Form1.datiiniettore[b].CodeType == "REPLACED")
            {
                MessageBox.Show("Confirm to code the Replacing Injector");
                return;
            }
            if (INIETTORE_INSTALLATO[b])
            {
                // BLOCCA_CODIFICA blocks toggling silently, with no message and no icon change.
                if (Form1.BLOCCA_CODIFICA)
                {
                    return;
                }
                // This toggles rather than sets, so a second call for the same slot switches
                // coding off. Example: false becomes true, the apply icon is shown and the
                // manufacturer dispatch runs; the next call makes it false and only clears the
                // icon, apart from the Siemens checks below.
                CODIFICA_INJ[b] = !CODIFICA_INJ[b];
                if (CODIFICA_INJ[b])
                {
                    ShowAppliedIcon(b);
                    // These comparisons are exact-case, while the checks further down upper-case
                    // the name first. A name stored in other casing is refused here, but the
                    // Siemens branch below can still run for it.
                    string manufacturer = Form1.datiiniettore[b].Manufacturer;
                    // Siemens, Denso and Delphi go straight to the handler. Ixdalin needs parameter
                    // extension "2.0", and every other manufacturer is refused.
                    if (((manufacturer != "SIEMENS") && (manufacturer != "DENSO")) && (manufacturer != "DELPHI"))
                    {
                        if (manufacturer == "IXDALIN")
                        {
                            if (Form1.datiiniettore[b].estensione_parametro == "2.0")
                            {
                                this.RunInjectorHandler(b);
                            }
                            else
                            {
                                // Ixdalin with any other parameter extension: the toggle is
                                // undone, so the slot ends up not coded.
                                CODIFICA_INJ[b] = false;
                                this.ClearInjectorIcon(b);
                            }
                        }
                        else
                        {
                            CODIFICA_INJ[b] = false;
                            this.ClearInjectorIcon(b);
                        }
                    }
                    else
                    {
                        // The handler runs before the licence checks below, so it has already run
                        // when a later check switches coding back off; the same holds for the
                        // Ixdalin call above.
                        this.RunInjectorHandler(b);
                    }
                }
                else
                {
                    // Switching off only clears the icon; RunInjectorHandler is not called on this
                    // path.
                    this.ClearInjectorIcon(b);
                }
                // The Siemens checks run whether coding was just switched on or off. Delphi, Ixdalin
                // and Denso are checked only while CODIFICA_INJ[b] is still true after the toggle.
                if (Form1.datiiniettore[b].Manufacturer.ToUpper() == "SIEMENS")
                {
                    // Because these checks also run on switch-off, a disconnected C3i coder or an
                    // expired licence still shows its message when coding is being turned off.
                    if (Form1.datiiniettore[b].CodeType == "C3i")
                    {
                        // Only the C3i type needs the coder connection test; C4i needs the target
                        // file from EnsureTargetFileExists instead.
                        if (!Form1.Conn_C3I.alg)
                        {
                            CODIFICA_INJ[b] = false;
                            this.ClearInjectorIcon(b);
                            MessageBox.Show("Coder not connected!!");
                        }
                        else if (Form1.LICENZA_C3I < Form1.Realdatetime)
                        {
                            CODIFICA_INJ[b] = false;
                            this.ClearInjectorIcon(b);
                            MessageBox.Show("Licenza scaduta!!");
                        }
                    }
                    else if (Form1.datiiniettore[b].CodeType == "C4i")
                    {
                        // Licence dates are compared with Form1.Realdatetime: a date earlier than
                        // it counts as expired, and an equal date still passes.
                        if (Form1.LICENZA_C4I < Form1.Realdatetime)
                        {
                            CODIFICA_INJ[b] = false;
                            this.ClearInjectorIcon(b);
                            MessageBox.Show("Licenza scaduta!!");
                        }
                        else if (!this.EnsureTargetFileExists())
                        {
                            // When EnsureTargetFileExists returns false, coding is disabled here
                            // without any message from this method.
                            CODIFICA_INJ[b] = false;
                            this.ClearInjectorIcon(b);
                        }
                    }
                }
                else if ((Form1.datiiniettore[b].Manufacturer.ToUpper() == "DELPHI") && CODIFICA_INJ[b])
                {
                    // CheckQrLicense reports a refusal by resetting the flag and icon itself; it
                    // has no return value.
                    this.CheckQrLicense(b);
                }
                else if ((Form1.datiiniettore[b].Manufacturer.ToUpper() == "IXDALIN") && CODIFICA_INJ[b])
                {
                    // The bool result is discarded; a refusal takes effect through the
                    // DisableInjectorCoding call inside.
                    this.CheckIicLicense(b);
                }
                else if ((Form1.datiiniettore[b].Manufacturer.ToUpper() == "DENSO") && CODIFICA_INJ[b])
                {
                    // Denso coding goes through LoadIxdalinMeasures, which resets the ixdalin_
                    // fields and applies the booster and B004 option checks; its result is also
                    // discarded.
                    this.LoadIxdalinMeasures(b);
                }
            }
        }

        /// <summary>
        /// Maps slot numbers 1 to 6 onto InjectorBox0 to InjectorBox5; any other value changes
        /// nothing.
        /// </summary>
        private void ShowAppliedIcon(byte b)
        {
            switch (b)
            {
                case 1:
                    this.InjectorBox0.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;

                case 2:
                    this.InjectorBox1.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;

                case 3:
                    this.InjectorBox2.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;

                case 4:
                    this.InjectorBox3.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;

                case 5:
                    this.InjectorBox4.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;

                case 6:
                    this.InjectorBox5.BackgroundImage = RAILMASTER.Properties.Resources.apply;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as ShowAppliedIcon but removes the image. It does not touch CODIFICA_INJ,
        /// so callers reset the flag themselves.
        /// </summary>
        private void ClearInjectorIcon(byte b)
        {
            switch (b)
            {
                case 1:
                    this.InjectorBox0.BackgroundImage = null;
                    break;

                case 2:
                    this.InjectorBox1.BackgroundImage = null;
                    break;

                case 3:
                    this.InjectorBox2.BackgroundImage = null;
                    break;

                case 4:
                    this.InjectorBox3.BackgroundImage = null;
                    break;

                case 5:
                    this.InjectorBox4.BackgroundImage = null;
                    break;

                case 6:
                    this.InjectorBox5.BackgroundImage = null;
                    break;
            }
        }

        /// <summary>
        /// Runs the slot's SetTestNItemChecks with a null sender and null arguments, as if called
        /// from an event; values outside 1 to 6 run nothing.
        /// </summary>
        private void RunInjectorHandler(byte b)
        {
            switch (b)
            {
                case 1:
                    this.SetTest1ItemChecks(null, null);
                    break;

                case 2:
                    this.SetTest2ItemChecks(null, null);
                    break;

                case 3:
                    this.SetTest3ItemChecks(null, null);
                    break;

                case 4:
                    this.SetTest4ItemChecks(null, null);
                    break;

                case 5:
                    this.SetTest5ItemChecks(null, null);
                    break;

                case 6:
                    this.SetTest6ItemChecks(null, null);
                    break;
            }
        }

        /// <summary>
        /// Passes slot 1 directly, while the other handlers compute the slot through
        /// NumberTable.dcn.
        /// </summary>
        private void OnInjector2CheckChanged(object sender, EventArgs e)
        {
            this.ApplyInjectorCoding(1);
            // Cleared after the coding call whatever its outcome, so the check box does not stay
            // checked; CODIFICA_INJ and the slot icon hold the coding state.
            this.CodedCheckInj1.Checked = false;
        }

        private void OnInjector4CheckChanged(object sender, EventArgs e)
        {
            // The slot comes from NumberTable.dcn and is cast to byte. ApplyInjectorCoding uses it
            // to index Form1.datiiniettore, INIETTORE_INSTALLATO and CODIFICA_INJ, and only 1 to 6
            // map to an icon and a handler.
            this.ApplyInjectorCoding((byte)NumberTable.dcn(4));
            this.CodedCheckInj2.Checked = false;
        }

        private void OnInjector6CheckChanged(object sender, EventArgs e)
        {
            this.ApplyInjectorCoding((byte)NumberTable.dcn(6));
            this.CodedCheckInj3.Checked = false;
        }

        private void OnInjector7CheckChanged(object sender, EventArgs e)
        {
            this.ApplyInjectorCoding((byte)NumberTable.dcn(7));
            this.CodedCheckInj4.Checked = false;
        }

        private void OnInjector8CheckChanged(object sender, EventArgs e)
        {
            this.ApplyInjectorCoding((byte)NumberTable.dcn(8));
            this.CodedCheckInj5.Checked = false;
        }

        private void OnInjector9CheckChanged(object sender, EventArgs e)
        {
            this.ApplyInjectorCoding((byte)NumberTable.dcn(9));
            this.CodedCheckInj6.Checked = false;
        }

        /// <summary>
        /// The nine ixdalin_ fields are reset before the licence checks, so they are reset even when
        /// coding is then refused. Returns false after disabling coding; the caller ignores the
        /// value and relies on the disabling itself.
        /// </summary>
        private bool LoadIxdalinMeasures(int b)
        {
            // All nine fields take the same NumberTable.dnc(8) value before any check runs.
            this.ixdalin_VL = NumberTable.dnc(8);
            this.ixdalin_LL = NumberTable.dnc(8);
            this.ixdalin_EM = NumberTable.dnc(8);
            this.ixdalin_VE = NumberTable.dnc(8);
            this.ixdalin_VE2 = NumberTable.dnc(8);
            this.ixdalin_TP2 = NumberTable.dnc(8);
            this.ixdalin_TP4 = NumberTable.dnc(8);
            this.ixdalin_TP6 = NumberTable.dnc(8);
            this.ixdalin_TP7 = NumberTable.dnc(8);
            // ToUpper on InjectorType throws NullReferenceException if it is null. Booster
            // injectors need the DNBOOST02 option with the options licence not expired, and the
            // B004 check below is then skipped.
            if (Form1.datiiniettore[b].InjectorType.ToUpper() == "BOOSTER")
            {
                if (Form1.opzioniLicenza.Contains("DNBOOST02") && !Form1.LIC_OPZIONI_SCADUTA)
                {
                    return true;
                }
                this.DisableInjectorCoding(b);
                MessageBox.Show("FunctionNotAvailable", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // A non-booster injector whose needed subscription is B004 requires the B004 option
            // and an unexpired options licence; any other subscription value passes.
            if ((Form1.datiiniettore[b].QR_SubscriptionNeeded == "B004") && !(Form1.opzioniLicenza.Contains("B004") && !Form1.LIC_OPZIONI_SCADUTA))
            {
                this.DisableInjectorCoding(b);
                MessageBox.Show("OptionQRCodeNotActiveException", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Two conditions are checked in order: the IIC coder must be connected, then
        /// LICENZA_IIC_OK must be set. Either failure disables coding and shows its own message.
        /// </summary>
        private bool CheckIicLicense(int b)
        {
            if (Form1.IICCODER_CONNESSO)
            {
                if (!Form1.LICENZA_IIC_OK)
                {
                    this.DisableInjectorCoding(b);
                    MessageBox.Show("Allowed functions are not available for this IIC set", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                return true;
            }
            this.DisableInjectorCoding(b);
            MessageBox.Show("Hardware not connected", "Problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Like ClearInjectorIcon, but also clears CODIFICA_INJ[b]. The flag is cleared before the
        /// switch, so it is reset even for a b that has no icon box.
        /// </summary>
        private void DisableInjectorCoding(int b)
        {
            CODIFICA_INJ[b] = false;
            switch (b)
            {
                case 1:
                    this.InjectorBox0.BackgroundImage = null;
                    return;

                case 2:
                    this.InjectorBox1.BackgroundImage = null;
                    return;

                case 3:
                    this.InjectorBox2.BackgroundImage = null;
                    return;

                case 4:
                    this.InjectorBox3.BackgroundImage = null;
                    return;

                case 5:
                    this.InjectorBox4.BackgroundImage = null;
                    return;

                case 6:
                    this.InjectorBox5.BackgroundImage = null;
                    return;
            }
        }

        /// <summary>
        /// Two independent blocks. The first applies when VERSIONE_LICENZA equals
        /// NumberTable.dcn(4). The second applies when it is 0, the injector needs subscription
        /// 7JS0 and the QR date has expired. Each refusal clears CODIFICA_INJ[b] and the slot icon
        /// inline, the same work DisableInjectorCoding does.
        /// </summary>
        private void CheckQrLicense(int b)
        {
            if (Form1.VERSIONE_LICENZA == NumberTable.dcn(4))
            {
                if (!Form1.QRCODER_CONNESSO)
                {
                    CODIFICA_INJ[b] = false;
                    switch (b)
                    {
                        case 1:
                            this.InjectorBox0.BackgroundImage = null;
                            break;

                        case 2:
                            this.InjectorBox1.BackgroundImage = null;
                            break;

                        case 3:
                            this.InjectorBox2.BackgroundImage = null;
                            break;

                        case 4:
                            this.InjectorBox3.BackgroundImage = null;
                            break;

                        case 5:
                            this.InjectorBox4.BackgroundImage = null;
                            break;

                        case 6:
                            this.InjectorBox5.BackgroundImage = null;
                            break;
                    }
                    MessageBox.Show("Hardware not connected");
                }
                // These three checks are separate ifs, not else-ifs, so one call can show up to
                // three messages, for example for a disconnected QR coder with a wrong and expired
                // licence.
                if (Form1.CODER_LICENZA_ERRATA)
                {
                    CODIFICA_INJ[b] = false;
                    switch (b)
                    {
                        case 1:
                            this.InjectorBox0.BackgroundImage = null;
                            break;

                        case 2:
                            this.InjectorBox1.BackgroundImage = null;
                            break;

                        case 3:
                            this.InjectorBox2.BackgroundImage = null;
                            break;

                        case 4:
                            this.InjectorBox3.BackgroundImage = null;
                            break;

                        case 5:
                            this.InjectorBox4.BackgroundImage = null;
                            break;

                        case 6:
                            this.InjectorBox5.BackgroundImage = null;
                            break;
                    }
                    MessageBox.Show("INCORRECT Licence!!");
                }
                if (Form1.DATA_LICENZA_QR < Form1.Realdatetime)
                {
                    CODIFICA_INJ[b] = false;
                    switch (b)
                    {
                        case 1:
                            this.InjectorBox0.BackgroundImage = null;
                            break;

                        case 2:
                            this.InjectorBox1.BackgroundImage = null;
                            break;

                        case 3:
                            this.InjectorBox2.BackgroundImage = null;
                            break;

                        case 4:
                            this.InjectorBox3.BackgroundImage = null;
                            break;

                        case 5:
                            this.InjectorBox4.BackgroundImage = null;
                            break;

                        case 6:
                            this.InjectorBox5.BackgroundImage = null;
                            break;
                    }
                    MessageBox.Show("EXPIRED Licence!!");
                }
            }
            // This block is entered only when the QR date has already expired, so coding is
            // refused every time. A disconnected coder adds the hardware message before the expiry
            // message.
            if (((Form1.VERSIONE_LICENZA == 0) && (Form1.datiiniettore[b].QR_SubscriptionNeeded == "7JS0")) && (Form1.DATA_LICENZA_QR < Form1.Realdatetime))
            {
                if (!Form1.QRCODER_CONNESSO)
                {
                    CODIFICA_INJ[b] = false;
                    switch (b)
                    {
                        case 1:
                            this.InjectorBox0.BackgroundImage = null;
                            break;

                        case 2:
                            this.InjectorBox1.BackgroundImage = null;
                            break;

                        case 3:
                            this.InjectorBox2.BackgroundImage = null;
                            break;

                        case 4:
                            this.InjectorBox3.BackgroundImage = null;
                            break;

                        case 5:
                            this.InjectorBox4.BackgroundImage = null;
                            break;

                        case 6:
                            this.InjectorBox5.BackgroundImage = null;
                            break;
                    }
                    MessageBox.Show("Hardware not connected");
                }
                CODIFICA_INJ[b] = false;
                switch (b)
                {
                    case 1:
                        this.InjectorBox0.BackgroundImage = null;
                        break;

                    case 2:
                        this.InjectorBox1.BackgroundImage = null;
                        break;

                    case 3:
                        this.InjectorBox2.BackgroundImage = null;
                        break;

                    case 4:
                        this.InjectorBox3.BackgroundImage = null;
                        break;

                    case 5:
                        this.InjectorBox4.BackgroundImage = null;
                        break;

                    case 6:
                        this.InjectorBox5.BackgroundImage = null;
                        break;
                }
                MessageBox.Show("EXPIRED Licence!!");
            }
        }

        /// <summary>
        /// Checks run in this order: temperature, thermoregulation request, pump selection, then
        /// one of three start paths. Only a temperature failure returns early; the other messages
        /// end the method by falling through the else-if chain.
        /// </summary>
        private void OnStartTestClick(object sender, EventArgs e)
        {
            double currentTemperature = Form1.T1_ATTUALE;
            double minTestTemperature = Form1.MIN_TEMP_TEST;
            // Below Form1.MIN_TEMP_TEST the test never starts. The message text is picked by
            // Form1.LINGUA, with ResourceLookup strings for one further language key and an
            // Italian fallback.
            if (currentTemperature < minTestTemperature)
            {
                string language = Form1.LINGUA;
                switch (language)
                {
                    case "IT":
                        MessageBox.Show("DOWN between ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case "US":
                        MessageBox.Show("Temperature between ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case "FR":
                        MessageBox.Show("Temperatures limite: ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    case "ES":
                        MessageBox.Show("Temperaturas: ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        break;

                    default:
                        if (language == ResourceLookup.GetString(61271))
                        {
                            MessageBox.Show(ResourceLookup.GetString(60435), "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            MessageBox.Show("Temperatura TEST:  ", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        break;
                }
                return;
            }
            // Sets attiva_termoregolazione when neither a test nor thermoregulation is active and
            // the upper-cased MACHINE prefix is not BC. Substring throws
            // ArgumentOutOfRangeException if MACHINE is shorter than the requested length. The
            // flag is set even if the pump check below then blocks the start.
            if ((!Form1.TESTINCORSO && !Form1.TERMOREGOLAZIONE) && (Form1.MACHINE.ToUpper().Substring(0, NumberTable.dcn(7)) != "BC"))
            {
                Form1.attiva_termoregolazione = true;
            }
            // A pump must be selected, except on ECR2000, VisionHDI2 and CDC200, which skip this
            // requirement.
            if ((!Form1.POMPA_SELEZIONATA && (Form1.MACHINE != "ECR2000")) && ((Form1.MACHINE != "VisionHDI2") && (Form1.MACHINE != "CDC200")))
            {
                string language = Form1.LINGUA;
                switch (language)
                {
                    case "IT":
                        MessageBox.Show("Seleziona un TIPO pompa, da Gestione Database Pompe");
                        break;

                    case "US":
                        MessageBox.Show("Select a PUMP Bank, from Pump Database Management");
                        break;

                    case "FR":
                        MessageBox.Show("Sélectionnez un banc de pompes depuis sont Gestionnaire de base de données");
                        break;

                    case "ES":
                        MessageBox.Show("Selecciones Banco de Bombas,  del Gestionario de Base de Datos de Bombas");
                        break;

                    default:
                        if (language == ResourceLookup.GetString(61271))
                        {
                            MessageBox.Show(ResourceLookup.GetString(60557));
                        }
                        else
                        {
                            MessageBox.Show("Seleziona un Banco di prova, dal Gestione Database Pompe");
                        }
                        break;
                }
            }
            else if (this.TEST_AUTOMATICI_DENSO == "1")
            {
                MessageBox.Show("Sono in corso Test automatici su DENSO!");
            }
            else if (Form1.TESTINCORSO_INIETTORE)
            {
                // Reached on a click while an injector test is marked running, such as a second
                // click after the start path below has set the button to STOP TEST. The STROKES
                // command is queued after ConfirmAndStartTest returns.
                this.ConfirmAndStartTest();
                Form1.aggiungicomando_oneshot("STROKES " + Form1.STROKES);
            }
            else if ((!Form1.TESTINCORSO && !this.STATO_STANDBY) && !Form1.programma_bloccato_per_allarme)
            {
                // This path needs no test running, no standby and no alarm lock.
                this.MainTabs.Focus();
                if (this.listView1.Items.Count == 0)
                {
                    // Returns before any flag changes, so the form stays idle when no injector is
                    // listed.
                    MessageBox.Show("Attach Injector");
                    return;
                }
                this.label_time.Focus();
                this.button_START_TEST.Text = "STOP TEST";
                Form1.TESTINCORSO_INIETTORE = true;
                Form1.aggiungicomando_oneshot(Form1.comando.SET_MODALITA_TEC);
                // The first row's first column holds the injector number, and Convert.ToInt32
                // throws FormatException if that text is not numeric. The number is used later to
                // index Form1.datiiniettore for the G3P_Kit check.
                string text = this.listView1.Items[0].SubItems[0].Text;
                this.INIETTORE_DA_TESTARE = Convert.ToInt32(text);
                Form1.comando_da_inviare = "NUMINIET " + this.INIETTORE_DA_TESTARE;
                this.TEST_DA_ESEGUIRE = 0;
                this.FASE_TEST = 1;
                this.STEP_ATTUALE = 0;
                this.FASE_COOLING = 1;
                Form1.TESTCOOLING_INCORSO = false;
                Form1.TEMPO_RISPOSTA_RILEVATO = 0;
                for (int i = 0; i < NumberTable.dcn(8); i++)
                {
                    this.TEMPO_RISPOSTA_RILEVATO[i] = 0;
                }
                Form1.svuota_buffer_tempo_di_risposta();
                for (int j = 0; j < this.listView1.Items.Count; j++)
                {
                    // Three result columns of every row are blanked; other columns keep their
                    // text.
                    this.listView1.Items[j].SubItems[NumberTable.dcn(4)].Text = "";
                    this.listView1.Items[j].SubItems[NumberTable.dcn(6)].Text = "";
                    this.listView1.Items[j].SubItems[NumberTable.dcn(7)].Text = "";
                }
                this.label_newcode.Text = "";
                this.label_oldcode.Text = "";
                // Reallocated to the current row count, so every row starts as "running" (the state
                // GESTIONE_TESTS_INIETTORE runs) and stale rows from an earlier test are dropped.
                this.stato_test = new string[this.listView1.Items.Count];
                for (int k = 0; k < this.listView1.Items.Count; k++)
                {
                    this.stato_test[k] = "running";
                    for (int m = 0; m < NumberTable.dcn(10); m++)
                    {
                        // Every result and standard deviation cell for each row starts from the
                        // same NumberTable.dnc(8) value.
                        this.RISULTATO_TEST[m, k] = NumberTable.dnc(8);
                        this.StadardDev[m, k] = NumberTable.dnc(8);
                        this.CODING_IMPOSSIBLE[m] = false;
                    }
                }
                // These loops start at 1, matching the 1-based injector slots; index 0 of
                // correzione and iID_TestTestata is left as it is.
                for (int n = 1; n < NumberTable.dcn(10); n++)
                {
                    for (int step = 1; step < NumberTable.dcn(104); step++)
                    {
                        this.correzione[n, step] = 0;
                        Form1.datiiniettore[n].CODICE = "";
                    }
                }
                this.cancella_reports();
                for (int injector = 1; injector < NumberTable.dcn(10); injector++)
                {
                    Form1.iID_TestTestata[injector] = 0;
                }
                Form1.counter3_secondi = -1;
                // RICHIEDI_VELOCITA is only ever set here, never cleared, so for other machine
                // types it keeps whatever value it had before.
                if (Form1.MACHINE.ToUpper() == "CRIIO_C")
                {
                    Form1.RICHIEDI_VELOCITA = true;
                }
                else if (Form1.MACHINE.ToUpper() == "PIEZO_C")
                {
                    Form1.RICHIEDI_VELOCITA = true;
                }
                else if (Form1.MACHINE.ToUpper() == "CDC200")
                {
                    Form1.RICHIEDI_VELOCITA = true;
                }
                else if (Form1.MACHINE.ToUpper() == "VisionHDI2")
                {
                    Form1.RICHIEDI_VELOCITA = true;
                }
                Form1.pid_gia_attivato = false;
                // From here TESTINCORSO is true, so a later click no longer passes the idle check
                // above. Because TESTINCORSO_INIETTORE is also true, that click goes to the
                // ConfirmAndStartTest branch.
                Form1.TESTINCORSO = true;
                Form1.TESTINCORSO_INIETTORE = true;
                Form1.accendi_pompa = true;
                this.procedi_col_test = false;
                this.button_continue.Visible = false;
                Form1.visualizza_tempo_risposta = false;
                Form1.GRAFICO_PRONTO = false;
                Form1.MISURE_CILINDRO_ATTUALI = -1;
                Form1.TIPO_MISURA = "Code";
                this.label_measures.Text = "Code";
                this.label_time.Text = "Code";
                this.progressBar1.Value = 0;
                this.progressBar2.Value = 0;
                Form1.conta_misure = false;
                Form1.PrintLog("Test(s) Initialization");
                this.PumpSequenceActive = true;
                // The kit command depends on the injector read from the first row: G3P_Kit CC
                // enables the kit, and any other value disables it.
                if (Form1.datiiniettore[this.INIETTORE_DA_TESTARE].G3P_Kit == "CC")
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.ENABLE_KIT);
                }
                else
                {
                    Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
                }
                // TestPanel is disabled only on a successful start; the early returns and message
                // paths leave it unchanged.
                this.TestPanel.Enabled = false;
            }
        }

        /// <summary>
        /// The drive current comes from Form1.datidrv.NominalCurrent through UnwrapValue, and the
        /// regulator currents are formatted with Form1.CultureNumberFormat.
        /// </summary>
        private void SendPumpCurrentCommands()
        {
            string str = this.UnwrapValue(Form1.datidrv.NominalCurrent.ToString());
            // 520 and 520AD send the same pair: the nominal drive current to DRVP and
            // I_RegulatorCurrentForInjTests to RPO. 1100AD sends the two regulator currents
            // instead. Any other equipment sends nothing from this switch.
            switch (Form1.datipompa.PumpEquipment)
            {
                case "520AD":
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + str);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                    break;

                case "520":
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + str);
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                    break;

                case "1100AD":
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                    Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_RPO + " " + Convert.ToString(Form1.datipompa.II_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                    break;
            }
            // This runs after the switch, so with DRVP pressure control a DRVP command is passed
            // to aggiungicomando_oneshot a second time. For 1100AD, that later command carries the
            // nominal current instead of I_RegulatorCurrentForInjTests.
            if (Form1.datipompa.PressureControl == "DRVP")
            {
                Form1.aggiungicomando_oneshot(Form1.comando.SET_CORRENTE_DRVP + " " + str);
            }
        }
    }
}
