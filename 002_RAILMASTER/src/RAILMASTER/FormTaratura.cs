/*
 * Shows a settings form whose Save handler copies the entered machine, language, network,
 * calibration and tolerance values into static fields of Form1 and then rewrites a plain-text
 * settings file next to the executable. An empty text box leaves the matching Form1 value as it
 * was. Text boxes holding decimals have commas turned into dots and are parsed with a
 * dot-separated NumberFormatInfo. The language check boxes clear one another when one is checked.
 * button2 computes a value from Form1 fields and puts it in textBox_Zp for the next Save. After a
 * save, or after an exception has been shown, the handler calls Form1.chiudi_taratura.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using Support2;

namespace RAILMASTER
{
    /// <summary>
    /// Keeps no settings of its own: apart from the controls and BoardDecimalFormat, every value it
    /// saves lives in Form1's static fields.
    /// </summary>
    public class FormTaratura : Form
    {
        /// <summary>
        /// Container passed to the ToolTip so that Dispose releases the tooltip together with the
        /// form.
        /// </summary>
        private IContainer components;
        private Label label1;
        private Label label2;
        public Button button1;
        /// <summary>
        /// A TextBox despite its prefix; button1_Click parses its text as an integer into
        /// Form1.KF_TITAN.
        /// </summary>
        public TextBox label_kf_titan;
        /// <summary>
        /// A TextBox despite its prefix; its text is parsed as an integer into Form1.KF_KOBOLD.
        /// </summary>
        public TextBox label_kf_kobold;
        public TextBox textBox_krds;
        private Label label3;
        public TextBox textBox_zrds;
        private Label label4;
        private Label label5;
        public TextBox textBox_kt_tank;
        private Label label6;
        public TextBox textBox_zt_tank;
        private Label label7;
        public TextBox textBox_ktout;
        private Label label8;
        public TextBox textBox_ztout;
        private Label label9;
        public TextBox textBox_ktr;
        private Label label10;
        public TextBox textBox_ztr;
        private Label label11;
        private Label label12;
        private Label label13;
        public Panel panel3;
        /// <summary>
        /// Copied to Form1.MAC_Address only when longer than 12 characters; shorter text keeps the
        /// previous address.
        /// </summary>
        public TextBox textBox_mac;
        private Label label14;
        public TextBox textBox_port;
        public TextBox textBox_ip;
        private Label label15;
        private Label label16;
        private Label label17;
        private PictureBox pictureBoxFrame1;
        /// <summary>
        /// Accepted only when longer than 3 characters and stored upper-cased, so "ab12" becomes
        /// "AB12" and "ab1" is ignored.
        /// </summary>
        public TextBox textBox_sn;
        private Label label18;
        private Label label19;
        private Label label20;
        /// <summary>
        /// Parsed only when longer than 3 characters, so a short entry such as "1.5" is ignored and
        /// KSPEED stays unchanged.
        /// </summary>
        public TextBox textBox_kspeed;
        private Label label21;
        /// <summary>
        /// The only machine choice read on save: when it is checked MACHINE becomes "TEC-101",
        /// otherwise the earlier value is kept.
        /// </summary>
        public RadioButton radio_tec101;
        private Label label22;
        private PictureBox pictureBox_ger;
        private PictureBox pictureBox_spa;
        private PictureBox pictureBox_por;
        private PictureBox pictureBox_fra;
        private PictureBox pictureBox_ita;
        private PictureBox pictureBox_eng;
        public CheckBox checkBox_ger;
        public CheckBox checkBox_spa;
        public CheckBox checkBox_por;
        public CheckBox checkBox_fra;
        public CheckBox checkBox_ita;
        public CheckBox checkBox_eng;
        /// <summary>
        /// Hidden in InitializeComponent, so the user cannot change its three radio buttons on this
        /// form.
        /// </summary>
        private GroupBox groupBoxDenso;
        private Label label23;
        private Label label24;
        private Label label25;
        public RadioButton radio_denso_prox;
        private Label label26;
        public RadioButton radio_denso_enc;
        public RadioButton radio_denso_not;
        private GroupBox groupBoxInverter;
        private Label label27;
        private Label label28;
        private Label label29;
        public RadioButton radio_keb;
        public RadioButton radio_abb;
        private PictureBox pictureBoxVert1;
        private PictureBox pictureBoxVert2;
        private PictureBox pictureBoxVert3;
        private PictureBox pictureBoxVert4;
        private PictureBox pictureBoxVert5;
        public TextBox textBox_temp;
        private Label label30;
        public TextBox textBox_limitrpo;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        public CheckBox checkBox_rus;
        private PictureBox pictureBox_rus;
        private Label label39;
        public TextBox textBox_strokes;
        public TextBox textBox_dcyl;
        private Label label40;
        private Label label41;
        private Label label42;
        private PictureBox pictureBoxVert6;
        /// <summary>
        /// Besides setting INJ_FILTERMAX, a save with this field filled reallocates
        /// Form1.buffercilindro.
        /// </summary>
        public TextBox textBox_filter;
        private Label label43;
        public TextBox textBox_ip_sensorboard;
        private Label label44;
        private Button button2;
        /// <summary>
        /// Filled by button2_Click and read back into Form1.IP_IP when the form is saved.
        /// </summary>
        public TextBox textBox_Zp;
        public TextBox textBox_Kp;
        private Label label45;
        private Label label46;
        private Label label47;
        public TextBox textBox_Zi;
        public TextBox textBox_Ki;
        private Label label48;
        private Label label49;
        private Label label50;
        public TextBox textBox_trigger_1400;
        private Label label51;
        private Label label52;
        public TextBox textBox_hi_temp;
        public TextBox textBox_lo_temp;
        private Label label53;
        private Label label54;
        private Label label55;
        public TextBox textBox_ti;
        private ToolTip toolTip1;
        private Label label56;
        public TextBox textBox_pr;
        private Label label57;
        public TextBox textBox_measures;
        private Label label58;
        private GroupBox groupBoxTriggers;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        public TextBox textBox_trigger_1800;
        private Label label63;
        public TextBox textBox_trigger_1600;
        private Label label64;
        private Label label65;
        public CheckBox check_TR4;
        public CheckBox check_TR3;
        public CheckBox check_TR2;
        /// <summary>
        /// The four TR boxes feed both SENSORE_TR[1..4] and the TR1..TR4 ENABLE/DISABLE lines of
        /// the settings file.
        /// </summary>
        public CheckBox check_TR1;
        private Label label66;
        /// <summary>
        /// Its minimum is 1, so BUFFER_TR_MAX is at least 1 and the response-time buffer gets at
        /// least two slots.
        /// </summary>
        public NumericUpDown numericUpDown1;
        public TextBox textBox_offset;
        private Label label67;
        public TextBox textBox_kdiv;
        private Label label68;
        public CheckBox checkBox_ser;
        private PictureBox pictureBox_ser;
        private Label label69;
        public TextBox textBoxTempMinStartTest;
        private Label label70;
        private PictureBox pictureBoxFrame2;

        /// <summary>
        /// Dot-separated number format used for every float parse in button1_Click, so the result
        /// does not depend on the PC's culture.
        /// </summary>
        public NumberFormatInfo BoardDecimalFormat = new NumberFormatInfo();

        public FormTaratura()
        {
            // Creates and lays out every control; none of the fields above can be used before this
            // call.
            InitializeComponent();
        }

        /// <summary>
        /// Save handler. It checks the login, copies each filled field into Form1, then writes the
        /// settings file. The file is opened only after all parsing, so a FormatException in any
        /// field stops before the file is touched. Fields assigned before the failing one keep
        /// their new values.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only the decimal separator matters here, for the Convert.ToSingle calls below.
            BoardDecimalFormat.NumberDecimalSeparator = ".";

            // The ELAB login may not change settings. It gets a warning and returns before
            // anything is copied. Unlike the other paths, Form1.chiudi_taratura is not called.
            if (Form1.LOGIN == "ELAB") { MessageBox.Show("Impossibile modificare le impostazioni...",
                                                         "Attenzione!", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // Any parse, allocation or file error lands in the catch below, which shows the full
            // exception text.
            try
            {
                if (radio_tec101.Checked == true)
                {
                    Form1.MACHINE = "TEC-101";
                }

                // These checks run in a fixed order with no else, so when several boxes are
                // checked the last one wins: with ger and ser both checked, LINGUA ends as "YUG".
                // With none checked, LINGUA keeps its previous value.
                if (checkBox_eng.Checked == true) Form1.LINGUA = "ENG";
                if (checkBox_ita.Checked == true) Form1.LINGUA = "ITA";
                if (checkBox_fra.Checked == true) Form1.LINGUA = "FRA";
                if (checkBox_por.Checked == true) Form1.LINGUA = "POR";
                if (checkBox_spa.Checked == true) Form1.LINGUA = "SPA";
                if (checkBox_ger.Checked == true) Form1.LINGUA = "GER";
                if (checkBox_rus.Checked == true) Form1.LINGUA = "RUS";
                if (checkBox_ser.Checked == true) Form1.LINGUA = "YUG";
            

                // Text for the ENCODER_EXTERNOL line. It stays "OPZIONALE" when none of the three
                // radio buttons is checked, and in that case the DENSO_EXT flags are left
                // untouched.
                String buffer = "OPZIONALE";
                // Each branch sets all three flags, so exactly one of them is true afterwards.
                if (radio_denso_not.Checked == true)
                {
                    Form1.DENSO_EXT_ABSENT = true;
                    Form1.DENSO_EXT_ENCODER = false;
                    Form1.DENSO_EXT_PROXIMITY = false;
                    buffer = "ASSENTE";
                }            
                if (radio_denso_enc.Checked == true)
                {
                    Form1.DENSO_EXT_ABSENT = false;
                    Form1.DENSO_EXT_ENCODER = true;
                    Form1.DENSO_EXT_PROXIMITY = false;
                    buffer = "ENCODER";                
                }            
                if (radio_denso_prox.Checked == true)
                {
                    Form1.DENSO_EXT_ABSENT = false ;
                    Form1.DENSO_EXT_ENCODER = false;
                    Form1.DENSO_EXT_PROXIMITY = true;
                    buffer = "SENSORE INDUTTIVO";
                }
                
                // If neither inverter radio button is checked, INVERTER_UTILIZZATO keeps its
                // earlier value.
                if (radio_abb.Checked == true) Form1.INVERTER_UTILIZZATO = "ABB";
                if (radio_keb.Checked == true) Form1.INVERTER_UTILIZZATO = "KEB";
                if (textBox_sn.Text.Length > 3) Form1.SERIAL = textBox_sn.Text.ToUpper();
                // IP, port and sensor-board address are taken as typed, with no format check, as
                // soon as they are non-empty.
                if (textBox_ip.Text.Length >0) Form1.IP_Address = textBox_ip.Text;
                if (textBox_port.Text.Length > 0 ) Form1.PortNumber = textBox_port.Text;
                if (textBox_mac.Text.Length > 12) Form1.MAC_Address = textBox_mac.Text;
                if (textBox_ip_sensorboard.Text.Length > 0 ) Form1.SensorBoard_IP = textBox_ip_sensorboard.Text;
                // Integer fields go through Convert.ToInt32 with the current culture, so text such
                // as "12.5" or "abc" throws FormatException and aborts the rest of the save.
                if (label_kf_kobold.Text.Length > 0 ) Form1.KF_KOBOLD = Convert.ToInt32(label_kf_kobold.Text);
                if (label_kf_titan.Text.Length > 0 ) Form1.KF_TITAN = Convert.ToInt32(label_kf_titan.Text);
                // The comma is replaced in the text box itself before parsing, so the user sees
                // the normalized text: "0,85" becomes "0.85" and parses to 0.85f.
                if (textBox_kspeed.Text.Length > 3) { textBox_kspeed.Text = textBox_kspeed.Text.Replace(",", "."); Form1.KSPEED=Convert.ToSingle(textBox_kspeed.Text, BoardDecimalFormat); }
                if (textBox_zrds.Text.Length > 0) Form1.ZRDS = Convert.ToInt32(textBox_zrds.Text);
                if (textBox_krds.Text.Length > 0) { textBox_krds.Text = textBox_krds.Text.Replace(",", "."); Form1.KRDS = Convert.ToSingle(textBox_krds.Text, BoardDecimalFormat); }
                if (textBox_zt_tank.Text.Length > 0) Form1.ZT_TANK = Convert.ToInt32(textBox_zt_tank.Text);
                if (textBox_kt_tank.Text.Length > 0) { textBox_kt_tank.Text = textBox_kt_tank.Text.Replace(",", "."); Form1.KT_TANK = Convert.ToSingle(textBox_kt_tank.Text, BoardDecimalFormat); }
                if (textBox_ztr.Text.Length > 0) Form1.ZT_R = Convert.ToInt32(textBox_ztr.Text);
                if (textBox_ktr.Text.Length > 0) { textBox_ktr.Text = textBox_ktr.Text.Replace(",", "."); Form1.KT_R = Convert.ToSingle(textBox_ktr.Text, BoardDecimalFormat); }
                if (textBox_ztout.Text.Length > 0) Form1.ZT_OUT = Convert.ToInt32(textBox_ztout.Text);
                if (textBox_ktout.Text.Length > 0) { textBox_ktout.Text = textBox_ktout.Text.Replace(",", "."); Form1.KT_OUT = Convert.ToSingle(textBox_ktout.Text, BoardDecimalFormat); }
                if (textBox_temp.Text.Length > 0) { textBox_temp.Text = textBox_temp.Text.Replace(",", "."); Form1.DEFAULT_GRADI = Convert.ToSingle(textBox_temp.Text, BoardDecimalFormat); }
                if (textBoxTempMinStartTest.Text.Length > 0)  Form1.MIN_TEMP_TEST = Convert.ToInt32(textBoxTempMinStartTest.Text);
                // This value goes into Form1.datipompa rather than a direct Form1 field, and is
                // written back under I_REGULATOR_INJ.
                if (textBox_limitrpo.Text.Length > 0) { textBox_limitrpo.Text = textBox_limitrpo.Text.Replace(",", "."); Form1.datipompa.I_RegulatorCurrentForInjTests = Convert.ToSingle(textBox_limitrpo.Text, BoardDecimalFormat); }
                if (textBox_dcyl.Text.Length > 0) { textBox_dcyl.Text = textBox_dcyl.Text.Replace(",", "."); Form1.DCYL = Convert.ToSingle(textBox_dcyl.Text, BoardDecimalFormat); }
                if (textBox_strokes.Text.Length > 0) Form1.STROKES = Convert.ToInt32(textBox_strokes.Text);
                // A new filter length reallocates buffercilindro with one extra slot and raises
                // svuota_filtri: 10 gives an 11-element array. A value below -1 makes the size
                // negative, throws OverflowException and ends in the catch.
                if (textBox_filter.Text.Length > 0)
                {
                    Form1.INJ_FILTERMAX = Convert.ToInt32(textBox_filter.Text);
                    Form1.buffercilindro = new float[Form1.INJ_FILTERMAX + 1];
                    Form1.svuota_filtri = true;
                }
                //TOLLERANZE INIEZIONE
                if (textBox_Ki.Text.Length > 0) { textBox_Ki.Text = textBox_Ki.Text.Replace(",", "."); Form1.KP_TP = Convert.ToSingle(textBox_Ki.Text, BoardDecimalFormat); }
                if (textBox_Zi.Text.Length > 0) Form1.ZP_TP = Convert.ToInt32(textBox_Zi.Text);
                if (textBox_Kp.Text.Length > 0) { textBox_Kp.Text = textBox_Kp.Text.Replace(",", "."); Form1.KP_IP = Convert.ToSingle(textBox_Kp.Text, BoardDecimalFormat); }
                if (textBox_Zp.Text.Length > 0) { textBox_Zp.Text = textBox_Zp.Text.Replace(",", "."); Form1.IP_IP = Convert.ToSingle(textBox_Zp.Text, BoardDecimalFormat); }
                //TOLLERANZE IN MANOVELLISMO
                if (textBox_trigger_1400.Text.Length > 0) Form1.TRIGGER_1400 = Convert.ToInt32(textBox_trigger_1400.Text);
                if (textBox_trigger_1600.Text.Length > 0) Form1.TRIGGER_1600 = Convert.ToInt32(textBox_trigger_1600.Text);
                if (textBox_trigger_1800.Text.Length > 0) Form1.TRIGGER_1800 = Convert.ToInt32(textBox_trigger_1800.Text);
                // Read on every save, not only when changed. The response-time buffer is recreated
                // with BUFFER_TR_MAX + 1 entries (12 gives 13), so earlier samples are dropped.
                Form1.BUFFER_TR_MAX = Convert.ToInt32(numericUpDown1.Value);
                Form1.buffer_tempo_risposta = new int[Form1.BUFFER_TR_MAX + 1];
                // Called only once the new array is in place.
                Form1.svuota_buffer_tempo_di_risposta();
                if (textBox_offset.Text.Length > 0) Form1.OFFSET_TEMPO_RISPOSTA = Convert.ToInt32(textBox_offset.Text);
                //FINESTRA UTILE PER IL RAFFREDDAMENTO VALVOLA            
                if (textBox_lo_temp.Text.Length > 0) Form1.SOGLIA_RAFFREDDAMENTO_LO = Convert.ToInt32(textBox_lo_temp.Text);
                if (textBox_hi_temp.Text.Length > 0) Form1.SOGLIA_RAFFREDDAMENTO_HI = Convert.ToInt32(textBox_hi_temp.Text);
                if (textBox_pr.Text.Length > 0) Form1.COOLING_PRESSURE = Convert.ToInt32(textBox_pr.Text);
                if (textBox_ti.Text.Length > 0) Form1.COOLING_PULSETIME = Convert.ToInt32(textBox_ti.Text);
                //DIVISORE ENCODER
                if (textBox_kdiv.Text.Length > 0) { textBox_kdiv.Text = textBox_kdiv.Text.Replace(",", "."); Form1.KDIV = Convert.ToSingle(textBox_kdiv.Text, BoardDecimalFormat); }
                //NUMERO MISURE PER BANCO
                if (textBox_measures.Text.Length > 0) Form1.MISURE_CILINDRO_NECESSARIE = Convert.ToInt32(textBox_measures.Text);
                //SENSORI DEL FOTOTRANSISTOR
                Form1.SENSORE_TR[1] = check_TR1.Checked;
                Form1.SENSORE_TR[2] = check_TR2.Checked;
                Form1.SENSORE_TR[3] = check_TR3.Checked;
                Form1.SENSORE_TR[4] = check_TR4.Checked;
                // Opened only after every field has been copied, so the file reflects Form1's
                // current state, including values this form does not edit, such as SerialPortName.
                // This StreamWriter constructor replaces any existing file at that path.
                StreamWriter writer = new StreamWriter(System.Windows.Forms.Application.StartupPath + "/settings");
                // Each line has the form KEY: value; the order and key spellings here define the
                // file's layout.
                writer.WriteLine("MACHINE: " + Form1.MACHINE);
                writer.WriteLine("SERIAL: " + Form1.SERIAL.ToUpper());
                writer.WriteLine("LINGUA: " + Form1.LINGUA);
                writer.WriteLine("++++++++++++++++++++|I/O|++++++++++++++++++++++");
                writer.WriteLine("IP_ADDRESS: " + Form1.IP_Address);
                writer.WriteLine("NUMERO_PORTA: " + Form1.PortNumber);
                writer.WriteLine("MAC_ADDRESS: " + Form1.MAC_Address);
                writer.WriteLine("SERIAL_PORT_NAME: " + Form1.SerialPortName.ToUpper());
                writer.WriteLine("ENCODER_EXTERNOL: " + buffer);
                writer.WriteLine("INVERTER: " + Form1.INVERTER_UTILIZZATO);
                writer.WriteLine("SENSORBOARD_IP_ADDRESS: " + Form1.SensorBoard_IP.ToUpper());
                writer.WriteLine("KF_KOBOLD: " + Form1.KF_KOBOLD.ToString());
                writer.WriteLine("KF_TITAN: " + Form1.KF_TITAN.ToString());
                writer.WriteLine("KSPEED: " + Form1.KSPEED.ToString());
                writer.WriteLine("ZRDS: " + Form1.ZRDS.ToString());
                writer.WriteLine("KRDS: " + Form1.KRDS.ToString());
                // Written with the "00.0" format: 7.4 becomes "07.4", and any second decimal is
                // rounded away.
                writer.WriteLine("DCYL: " + Form1.DCYL.ToString("00.0"));
                writer.WriteLine("STROKES: " + Form1.STROKES.ToString());
                writer.WriteLine("++++++++++++++++++++|Draletec|++++++++++++++++++++++");
                // Keys do not always match the field names: ZT_TANK and KT_TANK are saved as
                // ZT_OIL and KT_OIL.
                writer.WriteLine("ZT_OIL: " + Form1.ZT_TANK.ToString());
                writer.WriteLine("KT_OIL: " + Form1.KT_TANK.ToString());
                writer.WriteLine("ZT_R: " + Form1.ZT_R.ToString());
                writer.WriteLine("KT_R: " + Form1.KT_R.ToString());
                writer.WriteLine("ZT_OUT: " + Form1.ZT_OUT.ToString());
                writer.WriteLine("KT_OUT: " + Form1.KT_OUT.ToString());
                writer.WriteLine("DEFAULT_GRADI: " + Form1.DEFAULT_GRADI.ToString());
                writer.WriteLine("MIN_TEMP_TEST:" + Form1.MIN_TEMP_TEST.ToString());
                writer.WriteLine("I_REGULATOR_INJ:" + Form1.datipompa.I_RegulatorCurrentForInjTests.ToString());
                writer.WriteLine("INJ_FILTERMAX: " + Form1.INJ_FILTERMAX.ToString());
                writer.WriteLine("TRIGGER1800: " + Form1.TRIGGER_1800.ToString());
                writer.WriteLine("TRIGGER1600: " + Form1.TRIGGER_1600.ToString());
                writer.WriteLine("TRIGGER1400: " + Form1.TRIGGER_1400.ToString());
                writer.WriteLine("BUFFER_TR_MAX: " + Form1.BUFFER_TR_MAX.ToString());
                writer.WriteLine("OFFSET_TEMPO_RISPOSTA: " + Form1.OFFSET_TEMPO_RISPOSTA.ToString());
                writer.WriteLine("SOGLIA_RAFFREDDAMENTO_LO: " + Form1.SOGLIA_RAFFREDDAMENTO_LO.ToString());
                writer.WriteLine("SOGLIA_RAFFREDDAMENTO_HI: " + Form1.SOGLIA_RAFFREDDAMENTO_HI.ToString());
                writer.WriteLine("COOLING_PRESSURE: " + Form1.COOLING_PRESSURE.ToString());
                writer.WriteLine("COOLING_PULSETIME: " + Form1.COOLING_PULSETIME.ToString());
                writer.WriteLine("KDIV: " + Form1.KDIV.ToString());
                writer.WriteLine("MISURE_CILINDRO_NECESSARIE: " + Form1.MISURE_CILINDRO_NECESSARIE.ToString());

                //SENSORE IN PRESENZA DEL CARRELLO... SERVE PER I VECCHI CODITEC CHE NON HANNO IL SENSORE.
                if (Form1.MACHINE.ToUpper() == "CODITEC") 
                {
                        if (Form1.CODITEC_SENSOR == true) writer.WriteLine("CODITEC_SENSOR: YES"); else
                                                          writer.WriteLine("CODITEC_SENSOR: NO");
                } 
                writer.WriteLine("KP_TP: " + Form1.KP_TP.ToString());
                writer.WriteLine("ZP_TP: " + Form1.ZP_TP.ToString());
                writer.WriteLine("KP_IP: " + Form1.KP_IP.ToString());
                // The ZP_IP key stores IP_IP, the value button2 can compute.
                writer.WriteLine("ZP_IP: " + Form1.IP_IP.ToString());
                // These lines reread the check boxes rather than SENSORE_TR. Both were set from
                // the same boxes a moment earlier, so the result is the same.
                if (check_TR1.Checked == true) writer.WriteLine("TR1: ENABLE"); else
                                               writer.WriteLine("TR1: DISABLE");

                if (check_TR2.Checked == true) writer.WriteLine("TR2: ENABLE"); else
                                               writer.WriteLine("TR2: DISABLE");

                if (check_TR3.Checked == true) writer.WriteLine("TR3: ENABLE"); else
                                               writer.WriteLine("TR3: DISABLE");

                if (check_TR4.Checked == true) writer.WriteLine("TR4: ENABLE"); else
                                               writer.WriteLine("TR4: DISABLE");
                
                // Closing flushes the buffered lines to disk; this line is reached only when every
                // write has succeeded.
                writer.Close();
            }

            catch (Exception ex) { MessageBox.Show(ex.ToString()); }
            
            // Runs after a successful save and after a reported exception alike, so the form
            // closes even when the settings were only partly applied.
            Form1.chiudi_taratura();
        }

        /// <summary>
        /// This handler runs on every change of Checked, including when the box is cleared, and
        /// sets LINGUA to its own code only when the box is checked. Clearing the other boxes raises
        /// their handlers in turn, and those return at once. The value that gets saved is re-read from
        /// the boxes in button1_Click.
        /// </summary>
        private void checkBox_eng_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_eng.Checked) return;
            Form1.LINGUA = "ENG";
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        /// <summary>
        /// Same pattern as the English handler: ignore the event raised by clearing, set LINGUA,
        /// then clear every other language box.
        /// </summary>
        private void checkBox_ita_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_ita.Checked) return;
            Form1.LINGUA = "ITA";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        private void checkBox_fra_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_fra.Checked) return;
            Form1.LINGUA = "FRA";
            checkBox_eng.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        private void checkBox_por_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_por.Checked) return;
            Form1.LINGUA = "POR";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        private void checkBox_spa_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_spa.Checked) return;
            Form1.LINGUA = "SPA";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_por.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        private void checkBox_ger_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_ger.Checked) return;
            Form1.LINGUA = "GER";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
            checkBox_ser.Checked = false;
        }

        /// <summary>
        /// Attached to CheckedChanged like the other language boxes except ser; the boxes it clears
        /// raise their own handlers, which return at once.
        /// </summary>
        private void checkBox_rus_CheckedChanged(object sender, EventArgs e)
        {
            if (!checkBox_rus.Checked) return;
            Form1.LINGUA = "RUS";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_ser.Checked = false;
        }

        /// <summary>
        /// Stores "YUG", the same code button1_Click uses for this box. It is attached to
        /// CheckStateChanged, while the other language boxes use CheckedChanged.
        /// </summary>
        private void checkBox_ser_CheckStateChanged(object sender, EventArgs e)
        {
            if (!checkBox_ser.Checked) return;
            Form1.LINGUA = "YUG";
            checkBox_eng.Checked = false;
            checkBox_fra.Checked = false;
            checkBox_ger.Checked = false;
            checkBox_ita.Checked = false;
            checkBox_por.Checked = false;
            checkBox_spa.Checked = false;
            checkBox_rus.Checked = false;
        }

        /// <summary>
        /// Sets Form1.IP_IP to minus KP_IP times COUNTS_P1 and shows the result in textBox_Zp. For
        /// example, KP_IP 0.5 and COUNTS_P1 200 give -100. The file changes only when button1 saves
        /// and reparses that text.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // COUNTS_P1 goes through Convert.ToInt32 before the multiplication. If anything
                // here throws, the empty catch shows nothing and leaves the text box as it was.
                Form1.IP_IP = -Form1.KP_IP * Convert.ToInt32(Form1.COUNTS_P1);
                textBox_Zp.Text = Form1.IP_IP.ToString();
            }
            catch { }

        }

        /// <summary>
        /// When disposing, releases the components container (the tooltip) and then lets the base
        /// class release the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and nests most of them in panel3 and in the trigger, inverter and
        /// groupBoxDenso group boxes. It also attaches the button and language handlers. Positions,
        /// sizes, font sizes and texts come from NumberTable and ResourceLookup calls at runtime.
        /// groupBoxDenso, textBox_ztr, textBox_ktr and several labels start hidden. Layout is
        /// suspended during setup and resumed at the end, so the controls are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panel3 = new Panel();
            this.pictureBoxFrame2 = new PictureBox();
            this.button2 = new Button();
            this.textBoxTempMinStartTest = new TextBox();
            this.label70 = new Label();
            this.label69 = new Label();
            this.button1 = new Button();
            this.pictureBox_ser = new PictureBox();
            this.checkBox_ser = new CheckBox();
            this.textBox_kdiv = new TextBox();
            this.label68 = new Label();
            this.textBox_mac = new TextBox();
            this.textBox_port = new TextBox();
            this.textBox_ip = new TextBox();
            this.label52 = new Label();
            this.groupBoxTriggers = new GroupBox();
            this.textBox_offset = new TextBox();
            this.label67 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.label66 = new Label();
            this.label65 = new Label();
            this.check_TR4 = new CheckBox();
            this.check_TR3 = new CheckBox();
            this.check_TR2 = new CheckBox();
            this.check_TR1 = new CheckBox();
            this.textBox_trigger_1800 = new TextBox();
            this.label63 = new Label();
            this.textBox_trigger_1600 = new TextBox();
            this.label64 = new Label();
            this.label59 = new Label();
            this.label60 = new Label();
            this.textBox_trigger_1400 = new TextBox();
            this.label61 = new Label();
            this.label62 = new Label();
            this.label51 = new Label();
            this.textBox_measures = new TextBox();
            this.label58 = new Label();
            this.textBox_ti = new TextBox();
            this.label56 = new Label();
            this.textBox_pr = new TextBox();
            this.label57 = new Label();
            this.textBox_hi_temp = new TextBox();
            this.textBox_lo_temp = new TextBox();
            this.label53 = new Label();
            this.label54 = new Label();
            this.label55 = new Label();
            this.pictureBoxVert2 = new PictureBox();
            this.textBox_Zp = new TextBox();
            this.textBox_Kp = new TextBox();
            this.label45 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.textBox_Zi = new TextBox();
            this.textBox_Ki = new TextBox();
            this.label48 = new Label();
            this.label49 = new Label();
            this.label50 = new Label();
            this.textBox_ip_sensorboard = new TextBox();
            this.textBox_filter = new TextBox();
            this.label44 = new Label();
            this.label43 = new Label();
            this.label42 = new Label();
            this.pictureBoxVert6 = new PictureBox();
            this.pictureBoxVert3 = new PictureBox();
            this.textBox_temp = new TextBox();
            this.textBox_strokes = new TextBox();
            this.textBox_dcyl = new TextBox();
            this.textBox_limitrpo = new TextBox();
            this.textBox_kspeed = new TextBox();
            this.textBox_krds = new TextBox();
            this.textBox_zrds = new TextBox();
            this.label_kf_titan = new TextBox();
            this.label_kf_kobold = new TextBox();
            this.label40 = new Label();
            this.label41 = new Label();
            this.pictureBoxVert4 = new PictureBox();
            this.label39 = new Label();
            this.label38 = new Label();
            this.checkBox_rus = new CheckBox();
            this.pictureBox_rus = new PictureBox();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label31 = new Label();
            this.label30 = new Label();
            this.pictureBoxVert1 = new PictureBox();
            this.pictureBoxVert5 = new PictureBox();
            this.label29 = new Label();
            this.label26 = new Label();
            this.groupBoxInverter = new GroupBox();
            this.radio_keb = new RadioButton();
            this.radio_abb = new RadioButton();
            this.label27 = new Label();
            this.label28 = new Label();
            this.groupBoxDenso = new GroupBox();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.radio_denso_prox = new RadioButton();
            this.radio_denso_enc = new RadioButton();
            this.radio_denso_not = new RadioButton();
            this.checkBox_ger = new CheckBox();
            this.checkBox_spa = new CheckBox();
            this.checkBox_por = new CheckBox();
            this.checkBox_fra = new CheckBox();
            this.checkBox_ita = new CheckBox();
            this.checkBox_eng = new CheckBox();
            this.pictureBox_ger = new PictureBox();
            this.pictureBox_spa = new PictureBox();
            this.pictureBox_por = new PictureBox();
            this.pictureBox_fra = new PictureBox();
            this.pictureBox_ita = new PictureBox();
            this.pictureBox_eng = new PictureBox();
            this.label22 = new Label();
            this.label21 = new Label();
            this.radio_tec101 = new RadioButton();
            this.label20 = new Label();
            this.textBox_sn = new TextBox();
            this.label18 = new Label();
            this.label19 = new Label();
            this.pictureBoxFrame1 = new PictureBox();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.textBox_ktout = new TextBox();
            this.label8 = new Label();
            this.textBox_ztout = new TextBox();
            this.label9 = new Label();
            this.textBox_ktr = new TextBox();
            this.label10 = new Label();
            this.textBox_ztr = new TextBox();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label5 = new Label();
            this.textBox_kt_tank = new TextBox();
            this.label6 = new Label();
            this.textBox_zt_tank = new TextBox();
            this.label7 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.toolTip1 = new ToolTip(this.components);
            this.panel3.SuspendLayout();
            ((ISupportInitialize)(this.pictureBoxFrame2)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_ser)).BeginInit();
            this.groupBoxTriggers.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert2)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert6)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert3)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert4)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_rus)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert1)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxVert5)).BeginInit();
            this.groupBoxInverter.SuspendLayout();
            this.groupBoxDenso.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox_ger)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_spa)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_por)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_fra)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_ita)).BeginInit();
            ((ISupportInitialize)(this.pictureBox_eng)).BeginInit();
            ((ISupportInitialize)(this.pictureBoxFrame1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.BackColor = Color.Black;
            this.panel3.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel3.Controls.Add(this.pictureBoxFrame2);
            this.panel3.Controls.Add(this.button2);
            this.panel3.Controls.Add(this.textBoxTempMinStartTest);
            this.panel3.Controls.Add(this.label70);
            this.panel3.Controls.Add(this.label69);
            this.panel3.Controls.Add(this.button1);
            this.panel3.Controls.Add(this.pictureBox_ser);
            this.panel3.Controls.Add(this.checkBox_ser);
            this.panel3.Controls.Add(this.textBox_kdiv);
            this.panel3.Controls.Add(this.label68);
            this.panel3.Controls.Add(this.textBox_mac);
            this.panel3.Controls.Add(this.textBox_port);
            this.panel3.Controls.Add(this.textBox_ip);
            this.panel3.Controls.Add(this.label52);
            this.panel3.Controls.Add(this.groupBoxTriggers);
            this.panel3.Controls.Add(this.textBox_measures);
            this.panel3.Controls.Add(this.label58);
            this.panel3.Controls.Add(this.textBox_ti);
            this.panel3.Controls.Add(this.label56);
            this.panel3.Controls.Add(this.textBox_pr);
            this.panel3.Controls.Add(this.label57);
            this.panel3.Controls.Add(this.textBox_hi_temp);
            this.panel3.Controls.Add(this.textBox_lo_temp);
            this.panel3.Controls.Add(this.label53);
            this.panel3.Controls.Add(this.label54);
            this.panel3.Controls.Add(this.label55);
            this.panel3.Controls.Add(this.pictureBoxVert2);
            this.panel3.Controls.Add(this.textBox_Zp);
            this.panel3.Controls.Add(this.textBox_Kp);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.label46);
            this.panel3.Controls.Add(this.label47);
            this.panel3.Controls.Add(this.textBox_Zi);
            this.panel3.Controls.Add(this.textBox_Ki);
            this.panel3.Controls.Add(this.label48);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.textBox_ip_sensorboard);
            this.panel3.Controls.Add(this.textBox_filter);
            this.panel3.Controls.Add(this.label44);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.pictureBoxVert6);
            this.panel3.Controls.Add(this.pictureBoxVert3);
            this.panel3.Controls.Add(this.textBox_temp);
            this.panel3.Controls.Add(this.textBox_strokes);
            this.panel3.Controls.Add(this.textBox_dcyl);
            this.panel3.Controls.Add(this.textBox_limitrpo);
            this.panel3.Controls.Add(this.textBox_kspeed);
            this.panel3.Controls.Add(this.textBox_krds);
            this.panel3.Controls.Add(this.textBox_zrds);
            this.panel3.Controls.Add(this.label_kf_titan);
            this.panel3.Controls.Add(this.label_kf_kobold);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.pictureBoxVert4);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.checkBox_rus);
            this.panel3.Controls.Add(this.pictureBox_rus);
            this.panel3.Controls.Add(this.label32);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.label34);
            this.panel3.Controls.Add(this.label35);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.label37);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.label30);
            this.panel3.Controls.Add(this.pictureBoxVert1);
            this.panel3.Controls.Add(this.pictureBoxVert5);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label26);
            this.panel3.Controls.Add(this.groupBoxInverter);
            this.panel3.Controls.Add(this.groupBoxDenso);
            this.panel3.Controls.Add(this.checkBox_ger);
            this.panel3.Controls.Add(this.checkBox_spa);
            this.panel3.Controls.Add(this.checkBox_por);
            this.panel3.Controls.Add(this.checkBox_fra);
            this.panel3.Controls.Add(this.checkBox_ita);
            this.panel3.Controls.Add(this.checkBox_eng);
            this.panel3.Controls.Add(this.pictureBox_ger);
            this.panel3.Controls.Add(this.pictureBox_spa);
            this.panel3.Controls.Add(this.pictureBox_por);
            this.panel3.Controls.Add(this.pictureBox_fra);
            this.panel3.Controls.Add(this.pictureBox_ita);
            this.panel3.Controls.Add(this.pictureBox_eng);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.radio_tec101);
            this.panel3.Controls.Add(this.label20);
            this.panel3.Controls.Add(this.textBox_sn);
            this.panel3.Controls.Add(this.label18);
            this.panel3.Controls.Add(this.label19);
            this.panel3.Controls.Add(this.pictureBoxFrame1);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.label16);
            this.panel3.Controls.Add(this.label17);
            this.panel3.Controls.Add(this.textBox_ktout);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.textBox_ztout);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.textBox_ktr);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.textBox_ztr);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label12);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.textBox_kt_tank);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.textBox_zt_tank);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Location = new Point(NumberTable.dcn(1), NumberTable.dcn(1));
            this.panel3.Name = ResourceLookup.GetString(96977);
            this.panel3.Size = new Size(NumberTable.dcn(195), NumberTable.dcn(196));
            this.panel3.TabIndex = NumberTable.dcn(0);
            // 
            // pictureBoxFrame2
            // 
            this.pictureBoxFrame2.BackColor = Color.Transparent;
            this.pictureBoxFrame2.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia;
            this.pictureBoxFrame2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxFrame2.Location = new Point(NumberTable.dcn(1134), NumberTable.dcn(150));
            this.pictureBoxFrame2.Margin = new Padding(NumberTable.dcn(4), NumberTable.dcn(6), NumberTable.dcn(4), NumberTable.dcn(6));
            this.pictureBoxFrame2.Name = ResourceLookup.GetString(96984);
            this.pictureBoxFrame2.Size = new Size(NumberTable.dcn(317), NumberTable.dcn(8));
            this.pictureBoxFrame2.TabIndex = NumberTable.dcn(571);
            this.pictureBoxFrame2.TabStop = false;
            // 
            // button2
            // 
            this.button2.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(20), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.button2.ForeColor = Color.DarkRed;
            this.button2.Location = new Point(NumberTable.dcn(603), NumberTable.dcn(481));
            this.button2.Name = ResourceLookup.GetString(97016);
            this.button2.Size = new Size(NumberTable.dcn(59), NumberTable.dcn(33));
            this.button2.TabIndex = NumberTable.dcn(341);
            this.button2.Text = ResourceLookup.GetString(97003);
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // textBoxTempMinStartTest
            // 
            this.textBoxTempMinStartTest.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBoxTempMinStartTest.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(307));
            this.textBoxTempMinStartTest.Name = ResourceLookup.GetString(97040);
            this.textBoxTempMinStartTest.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBoxTempMinStartTest.TabIndex = NumberTable.dcn(636);
            this.textBoxTempMinStartTest.TextAlign = HorizontalAlignment.Center;
            // 
            // label70
            // 
            this.label70.BackColor = Color.Transparent;
            this.label70.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label70.ForeColor = Color.White;
            this.label70.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(310));
            this.label70.Name = ResourceLookup.GetString(97032);
            this.label70.Size = new Size(NumberTable.dcn(74), NumberTable.dcn(38));
            this.label70.TabIndex = NumberTable.dcn(634);
            this.label70.Text = ResourceLookup.GetString(97072);
            this.label70.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label69
            // 
            this.label69.BackColor = Color.Transparent;
            this.label69.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label69.ForeColor = Color.White;
            this.label69.Location = new Point(NumberTable.dcn(287), NumberTable.dcn(317));
            this.label69.Name = ResourceLookup.GetString(97061);
            this.label69.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label69.TabIndex = NumberTable.dcn(261);
            this.label69.Text = ResourceLookup.GetString(97069);
            this.label69.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // button1
            // 
            this.button1.Font = new Font(ResourceLookup.GetString(97065), NumberTable.dnc(19), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.button1.ForeColor = Color.YellowGreen;
            this.button1.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(420));
            this.button1.Name = ResourceLookup.GetString(97107);
            this.button1.Size = new Size(NumberTable.dcn(103), NumberTable.dcn(63));
            this.button1.TabIndex = NumberTable.dcn(17);
            this.button1.Text = ResourceLookup.GetString(97115);
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // pictureBox_ser
            // 
            this.pictureBox_ser.BackgroundImage = RAILMASTER.Properties.Resources.Serbia_Yugoslavia_;
            this.pictureBox_ser.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_ser.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(396));
            this.pictureBox_ser.Name = ResourceLookup.GetString(97097);
            this.pictureBox_ser.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_ser.TabIndex = NumberTable.dcn(239);
            this.pictureBox_ser.TabStop = false;
            // 
            // checkBox_ser
            // 
            this.checkBox_ser.AutoSize = true;
            this.checkBox_ser.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(310));
            this.checkBox_ser.Name = ResourceLookup.GetString(97149);
            this.checkBox_ser.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_ser.TabIndex = NumberTable.dcn(1057);
            this.checkBox_ser.UseVisualStyleBackColor = true;
            this.checkBox_ser.CheckStateChanged += new EventHandler(this.checkBox_ser_CheckStateChanged);
            // 
            // textBox_kdiv
            // 
            this.textBox_kdiv.BackColor = Color.White;
            this.textBox_kdiv.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_kdiv.ForeColor = Color.Black;
            this.textBox_kdiv.Location = new Point(NumberTable.dcn(583), NumberTable.dcn(155));
            this.textBox_kdiv.Name = ResourceLookup.GetString(97122);
            this.textBox_kdiv.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_kdiv.TabIndex = NumberTable.dcn(740);
            this.textBox_kdiv.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_kdiv, ResourceLookup.GetString(97175));
            // 
            // label68
            // 
            this.label68.BackColor = Color.Transparent;
            this.label68.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label68.ForeColor = Color.White;
            this.label68.Location = new Point(NumberTable.dcn(213), NumberTable.dcn(485));
            this.label68.Name = ResourceLookup.GetString(97154);
            this.label68.Size = new Size(NumberTable.dcn(23), NumberTable.dcn(38));
            this.label68.TabIndex = NumberTable.dcn(486);
            this.label68.Text = ResourceLookup.GetString(97162);
            this.label68.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_mac
            // 
            this.textBox_mac.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_mac.ForeColor = Color.Black;
            this.textBox_mac.Location = new Point(NumberTable.dcn(46), NumberTable.dcn(159));
            this.textBox_mac.Name = ResourceLookup.GetString(97204);
            this.textBox_mac.Size = new Size(NumberTable.dcn(110), NumberTable.dcn(33));
            this.textBox_mac.TabIndex = NumberTable.dcn(63);
            this.textBox_mac.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_port
            // 
            this.textBox_port.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_port.ForeColor = Color.Black;
            this.textBox_port.Location = new Point(NumberTable.dcn(46), NumberTable.dcn(138));
            this.textBox_port.Name = ResourceLookup.GetString(97208);
            this.textBox_port.Size = new Size(NumberTable.dcn(110), NumberTable.dcn(33));
            this.textBox_port.TabIndex = NumberTable.dcn(52);
            this.textBox_port.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_ip
            // 
            this.textBox_ip.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ip.ForeColor = Color.Black;
            this.textBox_ip.Location = new Point(NumberTable.dcn(46), NumberTable.dcn(620));
            this.textBox_ip.Name = ResourceLookup.GetString(97197);
            this.textBox_ip.Size = new Size(NumberTable.dcn(110), NumberTable.dcn(33));
            this.textBox_ip.TabIndex = NumberTable.dcn(61);
            this.textBox_ip.TextAlign = HorizontalAlignment.Center;
            // 
            // label52
            // 
            this.label52.BackColor = Color.Transparent;
            this.label52.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label52.ForeColor = Color.Gold;
            this.label52.Location = new Point(NumberTable.dcn(380), NumberTable.dcn(54));
            this.label52.Name = ResourceLookup.GetString(97232);
            this.label52.Size = new Size(NumberTable.dcn(642), NumberTable.dcn(25));
            this.label52.TabIndex = NumberTable.dcn(292);
            this.label52.Text = ResourceLookup.GetString(97240);
            this.label52.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // groupBoxTriggers
            // 
            this.groupBoxTriggers.Controls.Add(this.textBox_offset);
            this.groupBoxTriggers.Controls.Add(this.label67);
            this.groupBoxTriggers.Controls.Add(this.numericUpDown1);
            this.groupBoxTriggers.Controls.Add(this.label66);
            this.groupBoxTriggers.Controls.Add(this.label65);
            this.groupBoxTriggers.Controls.Add(this.check_TR4);
            this.groupBoxTriggers.Controls.Add(this.check_TR3);
            this.groupBoxTriggers.Controls.Add(this.check_TR2);
            this.groupBoxTriggers.Controls.Add(this.check_TR1);
            this.groupBoxTriggers.Controls.Add(this.textBox_trigger_1800);
            this.groupBoxTriggers.Controls.Add(this.label63);
            this.groupBoxTriggers.Controls.Add(this.textBox_trigger_1600);
            this.groupBoxTriggers.Controls.Add(this.label64);
            this.groupBoxTriggers.Controls.Add(this.label59);
            this.groupBoxTriggers.Controls.Add(this.label60);
            this.groupBoxTriggers.Controls.Add(this.textBox_trigger_1400);
            this.groupBoxTriggers.Controls.Add(this.label61);
            this.groupBoxTriggers.Controls.Add(this.label62);
            this.groupBoxTriggers.Controls.Add(this.label51);
            this.groupBoxTriggers.FlatStyle = FlatStyle.Flat;
            this.groupBoxTriggers.Location = new Point(NumberTable.dcn(380), NumberTable.dcn(121));
            this.groupBoxTriggers.Name = ResourceLookup.GetString(97230);
            this.groupBoxTriggers.Size = new Size(NumberTable.dcn(642), NumberTable.dcn(618));
            this.groupBoxTriggers.TabIndex = NumberTable.dcn(1055);
            this.groupBoxTriggers.TabStop = false;
            // 
            // textBox_offset
            // 
            this.textBox_offset.BackColor = Color.White;
            this.textBox_offset.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_offset.ForeColor = Color.Black;
            this.textBox_offset.Location = new Point(NumberTable.dcn(85), NumberTable.dcn(91));
            this.textBox_offset.Name = ResourceLookup.GetString(97264);
            this.textBox_offset.Size = new Size(NumberTable.dcn(94), NumberTable.dcn(33));
            this.textBox_offset.TabIndex = NumberTable.dcn(606);
            this.textBox_offset.TextAlign = HorizontalAlignment.Center;
            // 
            // label67
            // 
            this.label67.BackColor = Color.Transparent;
            this.label67.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label67.ForeColor = Color.White;
            this.label67.Location = new Point(NumberTable.dcn(6), NumberTable.dcn(116));
            this.label67.Name = ResourceLookup.GetString(97255);
            this.label67.Size = new Size(NumberTable.dcn(69), NumberTable.dcn(38));
            this.label67.TabIndex = NumberTable.dcn(579);
            this.label67.Text = ResourceLookup.GetString(97263);
            this.label67.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.numericUpDown1.Location = new Point(NumberTable.dcn(85), NumberTable.dcn(125));
            this.numericUpDown1.Maximum = new decimal(new int[] { NumberTable.dcn(23), 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown1.Name = ResourceLookup.GetString(96278);
            this.numericUpDown1.Size = new Size(NumberTable.dcn(94), NumberTable.dcn(33));
            this.numericUpDown1.TabIndex = NumberTable.dcn(1059);
            this.numericUpDown1.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown1.Value = new decimal(new int[] { NumberTable.dcn(12), 0, 0, 0 });
            // 
            // label66
            // 
            this.label66.BackColor = Color.Transparent;
            this.label66.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label66.ForeColor = Color.White;
            this.label66.Location = new Point(NumberTable.dcn(6), NumberTable.dcn(190));
            this.label66.Name = ResourceLookup.GetString(96261);
            this.label66.Size = new Size(NumberTable.dcn(48), NumberTable.dcn(25));
            this.label66.TabIndex = NumberTable.dcn(740);
            this.label66.Text = ResourceLookup.GetString(96269);
            this.label66.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label65
            // 
            this.label65.BackColor = Color.Transparent;
            this.label65.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = Color.Gold;
            this.label65.Location = new Point(NumberTable.dcn(4), NumberTable.dcn(334));
            this.label65.Name = ResourceLookup.GetString(96309);
            this.label65.Size = new Size(NumberTable.dcn(339), NumberTable.dcn(25));
            this.label65.TabIndex = NumberTable.dcn(486);
            this.label65.Text = ResourceLookup.GetString(96317);
            this.label65.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // check_TR4
            // 
            this.check_TR4.AutoSize = true;
            this.check_TR4.Location = new Point(NumberTable.dcn(117), NumberTable.dcn(610));
            this.check_TR4.Name = ResourceLookup.GetString(96288);
            this.check_TR4.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.check_TR4.TabIndex = NumberTable.dcn(1055);
            this.check_TR4.UseVisualStyleBackColor = true;
            // 
            // check_TR3
            // 
            this.check_TR3.AutoSize = true;
            this.check_TR3.Location = new Point(NumberTable.dcn(106), NumberTable.dcn(610));
            this.check_TR3.Name = ResourceLookup.GetString(96298);
            this.check_TR3.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.check_TR3.TabIndex = NumberTable.dcn(698);
            this.check_TR3.UseVisualStyleBackColor = true;
            // 
            // check_TR2
            // 
            this.check_TR2.AutoSize = true;
            this.check_TR2.Location = new Point(NumberTable.dcn(52), NumberTable.dcn(610));
            this.check_TR2.Name = ResourceLookup.GetString(96348);
            this.check_TR2.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.check_TR2.TabIndex = NumberTable.dcn(699);
            this.check_TR2.UseVisualStyleBackColor = true;
            // 
            // check_TR1
            // 
            this.check_TR1.AutoSize = true;
            this.check_TR1.Location = new Point(NumberTable.dcn(9), NumberTable.dcn(610));
            this.check_TR1.Name = ResourceLookup.GetString(96326);
            this.check_TR1.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.check_TR1.TabIndex = NumberTable.dcn(388);
            this.check_TR1.UseVisualStyleBackColor = true;
            // 
            // textBox_trigger_1800
            // 
            this.textBox_trigger_1800.BackColor = Color.White;
            this.textBox_trigger_1800.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_trigger_1800.ForeColor = Color.Black;
            this.textBox_trigger_1800.Location = new Point(NumberTable.dcn(85), NumberTable.dcn(94));
            this.textBox_trigger_1800.Name = ResourceLookup.GetString(96328);
            this.textBox_trigger_1800.Size = new Size(NumberTable.dcn(94), NumberTable.dcn(33));
            this.textBox_trigger_1800.TabIndex = NumberTable.dcn(213);
            this.textBox_trigger_1800.TextAlign = HorizontalAlignment.Center;
            // 
            // label63
            // 
            this.label63.BackColor = Color.Transparent;
            this.label63.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = Color.White;
            this.label63.Location = new Point(NumberTable.dcn(6), NumberTable.dcn(97));
            this.label63.Name = ResourceLookup.GetString(96357);
            this.label63.Size = new Size(NumberTable.dcn(48), NumberTable.dcn(23));
            this.label63.TabIndex = NumberTable.dcn(198);
            this.label63.Text = ResourceLookup.GetString(96365);
            this.label63.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_trigger_1600
            // 
            this.textBox_trigger_1600.BackColor = Color.White;
            this.textBox_trigger_1600.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_trigger_1600.ForeColor = Color.Black;
            this.textBox_trigger_1600.Location = new Point(NumberTable.dcn(85), NumberTable.dcn(57));
            this.textBox_trigger_1600.Name = ResourceLookup.GetString(96405);
            this.textBox_trigger_1600.Size = new Size(NumberTable.dcn(94), NumberTable.dcn(33));
            this.textBox_trigger_1600.TabIndex = NumberTable.dcn(701);
            this.textBox_trigger_1600.TextAlign = HorizontalAlignment.Center;
            // 
            // label64
            // 
            this.label64.BackColor = Color.Transparent;
            this.label64.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = Color.White;
            this.label64.Location = new Point(NumberTable.dcn(6), NumberTable.dcn(61));
            this.label64.Name = ResourceLookup.GetString(96386);
            this.label64.Size = new Size(NumberTable.dcn(48), NumberTable.dcn(23));
            this.label64.TabIndex = NumberTable.dcn(702);
            this.label64.Text = ResourceLookup.GetString(96394);
            this.label64.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label59
            // 
            this.label59.BackColor = Color.Transparent;
            this.label59.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label59.ForeColor = Color.Gold;
            this.label59.Location = new Point(NumberTable.dcn(95), NumberTable.dcn(264));
            this.label59.Name = ResourceLookup.GetString(96434);
            this.label59.Size = new Size(NumberTable.dcn(18), NumberTable.dcn(19));
            this.label59.TabIndex = NumberTable.dcn(703);
            this.label59.Text = ResourceLookup.GetString(96442);
            this.label59.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label60
            // 
            this.label60.BackColor = Color.Transparent;
            this.label60.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = Color.Gold;
            this.label60.Location = new Point(NumberTable.dcn(106), NumberTable.dcn(264));
            this.label60.Name = ResourceLookup.GetString(96420);
            this.label60.Size = new Size(NumberTable.dcn(18), NumberTable.dcn(19));
            this.label60.TabIndex = NumberTable.dcn(1153);
            this.label60.Text = ResourceLookup.GetString(96428);
            this.label60.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_trigger_1400
            // 
            this.textBox_trigger_1400.BackColor = Color.White;
            this.textBox_trigger_1400.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_trigger_1400.ForeColor = Color.Black;
            this.textBox_trigger_1400.Location = new Point(NumberTable.dcn(85), NumberTable.dcn(15));
            this.textBox_trigger_1400.Name = ResourceLookup.GetString(96430);
            this.textBox_trigger_1400.Size = new Size(NumberTable.dcn(94), NumberTable.dcn(33));
            this.textBox_trigger_1400.TabIndex = NumberTable.dcn(649);
            this.textBox_trigger_1400.TextAlign = HorizontalAlignment.Center;
            // 
            // label61
            // 
            this.label61.BackColor = Color.Transparent;
            this.label61.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label61.ForeColor = Color.Gold;
            this.label61.Location = new Point(NumberTable.dcn(59), NumberTable.dcn(264));
            this.label61.Name = ResourceLookup.GetString(96475);
            this.label61.Size = new Size(NumberTable.dcn(18), NumberTable.dcn(19));
            this.label61.TabIndex = NumberTable.dcn(626);
            this.label61.Text = ResourceLookup.GetString(96451);
            this.label61.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label62
            // 
            this.label62.BackColor = Color.Transparent;
            this.label62.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label62.ForeColor = Color.Gold;
            this.label62.Location = new Point(NumberTable.dcn(8), NumberTable.dcn(264));
            this.label62.Name = ResourceLookup.GetString(96461);
            this.label62.Size = new Size(NumberTable.dcn(18), NumberTable.dcn(19));
            this.label62.TabIndex = NumberTable.dcn(625);
            this.label62.Text = ResourceLookup.GetString(96501);
            this.label62.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label51
            // 
            this.label51.BackColor = Color.Transparent;
            this.label51.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label51.ForeColor = Color.White;
            this.label51.Location = new Point(NumberTable.dcn(6), NumberTable.dcn(17));
            this.label51.Name = ResourceLookup.GetString(96503);
            this.label51.Size = new Size(NumberTable.dcn(48), NumberTable.dcn(23));
            this.label51.TabIndex = NumberTable.dcn(405);
            this.label51.Text = ResourceLookup.GetString(96511);
            this.label51.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_measures
            // 
            this.textBox_measures.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_measures.ForeColor = Color.Black;
            this.textBox_measures.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(1046));
            this.textBox_measures.Name = ResourceLookup.GetString(96487);
            this.textBox_measures.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_measures.TabIndex = NumberTable.dcn(698);
            this.textBox_measures.TextAlign = HorizontalAlignment.Center;
            // 
            // label58
            // 
            this.label58.BackColor = Color.Transparent;
            this.label58.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label58.ForeColor = Color.White;
            this.label58.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(401));
            this.label58.Name = ResourceLookup.GetString(96528);
            this.label58.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(18));
            this.label58.TabIndex = NumberTable.dcn(699);
            this.label58.Text = ResourceLookup.GetString(96536);
            this.label58.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_ti
            // 
            this.textBox_ti.BackColor = Color.White;
            this.textBox_ti.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ti.ForeColor = Color.Black;
            this.textBox_ti.Location = new Point(NumberTable.dcn(425), NumberTable.dcn(151));
            this.textBox_ti.Name = ResourceLookup.GetString(96525);
            this.textBox_ti.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_ti.TabIndex = NumberTable.dcn(388);
            this.textBox_ti.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_ti, ResourceLookup.GetString(96560));
            // 
            // label56
            // 
            this.label56.BackColor = Color.Transparent;
            this.label56.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label56.ForeColor = Color.White;
            this.label56.Location = new Point(NumberTable.dcn(452), NumberTable.dcn(489));
            this.label56.Name = ResourceLookup.GetString(96553);
            this.label56.Size = new Size(NumberTable.dcn(31), NumberTable.dcn(38));
            this.label56.TabIndex = NumberTable.dcn(213);
            this.label56.Text = ResourceLookup.GetString(96593);
            this.label56.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_pr
            // 
            this.textBox_pr.BackColor = Color.White;
            this.textBox_pr.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_pr.ForeColor = Color.Black;
            this.textBox_pr.Location = new Point(NumberTable.dcn(583), NumberTable.dcn(482));
            this.textBox_pr.Name = ResourceLookup.GetString(96605);
            this.textBox_pr.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_pr.TabIndex = NumberTable.dcn(198);
            this.textBox_pr.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_pr, ResourceLookup.GetString(97175));
            // 
            // label57
            // 
            this.label57.BackColor = Color.Transparent;
            this.label57.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label57.ForeColor = Color.White;
            this.label57.Location = new Point(NumberTable.dcn(213), NumberTable.dcn(440));
            this.label57.Name = ResourceLookup.GetString(96576);
            this.label57.Size = new Size(NumberTable.dcn(23), NumberTable.dcn(38));
            this.label57.TabIndex = NumberTable.dcn(701);
            this.label57.Text = ResourceLookup.GetString(96584);
            this.label57.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_hi_temp
            // 
            this.textBox_hi_temp.BackColor = Color.White;
            this.textBox_hi_temp.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_hi_temp.ForeColor = Color.Black;
            this.textBox_hi_temp.Location = new Point(NumberTable.dcn(425), NumberTable.dcn(382));
            this.textBox_hi_temp.Name = ResourceLookup.GetString(96587);
            this.textBox_hi_temp.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_hi_temp.TabIndex = NumberTable.dcn(702);
            this.textBox_hi_temp.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_hi_temp, ResourceLookup.GetString(96635));
            // 
            // textBox_lo_temp
            // 
            this.textBox_lo_temp.BackColor = Color.White;
            this.textBox_lo_temp.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_lo_temp.ForeColor = Color.Black;
            this.textBox_lo_temp.Location = new Point(NumberTable.dcn(583), NumberTable.dcn(382));
            this.textBox_lo_temp.Name = ResourceLookup.GetString(96659);
            this.textBox_lo_temp.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_lo_temp.TabIndex = NumberTable.dcn(703);
            this.textBox_lo_temp.TextAlign = HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.textBox_lo_temp, ResourceLookup.GetString(96643));
            // 
            // label53
            // 
            this.label53.BackColor = Color.Transparent;
            this.label53.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label53.ForeColor = Color.White;
            this.label53.Location = new Point(NumberTable.dcn(213), NumberTable.dcn(161));
            this.label53.Name = ResourceLookup.GetString(96676);
            this.label53.Size = new Size(NumberTable.dcn(23), NumberTable.dcn(38));
            this.label53.TabIndex = NumberTable.dcn(1153);
            this.label53.Text = ResourceLookup.GetString(96684);
            this.label53.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label54
            // 
            this.label54.BackColor = Color.Transparent;
            this.label54.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label54.ForeColor = Color.White;
            this.label54.Location = new Point(NumberTable.dcn(887), NumberTable.dcn(161));
            this.label54.Name = ResourceLookup.GetString(96687);
            this.label54.Size = new Size(NumberTable.dcn(21), NumberTable.dcn(38));
            this.label54.TabIndex = NumberTable.dcn(346);
            this.label54.Text = ResourceLookup.GetString(96727);
            this.label54.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label55
            // 
            this.label55.BackColor = Color.Transparent;
            this.label55.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label55.ForeColor = Color.Gold;
            this.label55.Location = new Point(NumberTable.dcn(698), NumberTable.dcn(141));
            this.label55.Name = ResourceLookup.GetString(96722);
            this.label55.Size = new Size(NumberTable.dcn(424), NumberTable.dcn(23));
            this.label55.TabIndex = NumberTable.dcn(1058);
            this.label55.Text = ResourceLookup.GetString(96730);
            this.label55.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // pictureBoxVert2
            // 
            this.pictureBoxVert2.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert2.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert2.Location = new Point(NumberTable.dcn(703), NumberTable.dcn(56));
            this.pictureBoxVert2.Name = ResourceLookup.GetString(96719);
            this.pictureBoxVert2.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(313));
            this.pictureBoxVert2.TabIndex = NumberTable.dcn(888);
            this.pictureBoxVert2.TabStop = false;
            // 
            // textBox_Zp
            // 
            this.textBox_Zp.BackColor = Color.White;
            this.textBox_Zp.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Zp.ForeColor = Color.Black;
            this.textBox_Zp.Location = new Point(NumberTable.dcn(613), NumberTable.dcn(481));
            this.textBox_Zp.Name = ResourceLookup.GetString(96755);
            this.textBox_Zp.Size = new Size(NumberTable.dcn(92), NumberTable.dcn(33));
            this.textBox_Zp.TabIndex = NumberTable.dcn(650);
            this.textBox_Zp.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_Kp
            // 
            this.textBox_Kp.BackColor = Color.White;
            this.textBox_Kp.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Kp.ForeColor = Color.Black;
            this.textBox_Kp.Location = new Point(NumberTable.dcn(739), NumberTable.dcn(497));
            this.textBox_Kp.Name = ResourceLookup.GetString(96742);
            this.textBox_Kp.Size = new Size(NumberTable.dcn(71), NumberTable.dcn(33));
            this.textBox_Kp.TabIndex = NumberTable.dcn(1147);
            this.textBox_Kp.TextAlign = HorizontalAlignment.Center;
            // 
            // label45
            // 
            this.label45.BackColor = Color.Transparent;
            this.label45.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label45.ForeColor = Color.White;
            this.label45.Location = new Point(NumberTable.dcn(1134), NumberTable.dcn(483));
            this.label45.Name = ResourceLookup.GetString(96745);
            this.label45.Size = new Size(NumberTable.dcn(29), NumberTable.dcn(38));
            this.label45.TabIndex = NumberTable.dcn(654);
            this.label45.Text = ResourceLookup.GetString(97809);
            this.label45.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label46
            // 
            this.label46.BackColor = Color.Transparent;
            this.label46.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label46.ForeColor = Color.White;
            this.label46.Location = new Point(NumberTable.dcn(862), NumberTable.dcn(481));
            this.label46.Name = ResourceLookup.GetString(97820);
            this.label46.Size = new Size(NumberTable.dcn(21), NumberTable.dcn(38));
            this.label46.TabIndex = NumberTable.dcn(415);
            this.label46.Text = ResourceLookup.GetString(97796);
            this.label46.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label47
            // 
            this.label47.BackColor = Color.Transparent;
            this.label47.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label47.ForeColor = Color.Gold;
            this.label47.Location = new Point(NumberTable.dcn(719), NumberTable.dcn(1154));
            this.label47.Name = ResourceLookup.GetString(97799);
            this.label47.Size = new Size(NumberTable.dcn(249), NumberTable.dcn(20));
            this.label47.TabIndex = NumberTable.dcn(416);
            this.label47.Text = ResourceLookup.GetString(97849);
            this.label47.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // textBox_Zi
            // 
            this.textBox_Zi.BackColor = Color.White;
            this.textBox_Zi.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Zi.ForeColor = Color.Black;
            this.textBox_Zi.Location = new Point(NumberTable.dcn(433), NumberTable.dcn(249));
            this.textBox_Zi.Name = ResourceLookup.GetString(97877);
            this.textBox_Zi.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_Zi.TabIndex = NumberTable.dcn(417);
            this.textBox_Zi.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_Ki
            // 
            this.textBox_Ki.BackColor = Color.White;
            this.textBox_Ki.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_Ki.ForeColor = Color.Black;
            this.textBox_Ki.Location = new Point(NumberTable.dcn(576), NumberTable.dcn(249));
            this.textBox_Ki.Name = ResourceLookup.GetString(97880);
            this.textBox_Ki.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(33));
            this.textBox_Ki.TabIndex = NumberTable.dcn(225);
            this.textBox_Ki.TextAlign = HorizontalAlignment.Center;
            // 
            // label48
            // 
            this.label48.BackColor = Color.Transparent;
            this.label48.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label48.ForeColor = Color.White;
            this.label48.Location = new Point(NumberTable.dcn(198), NumberTable.dcn(251));
            this.label48.Name = ResourceLookup.GetString(97859);
            this.label48.Size = new Size(NumberTable.dcn(23), NumberTable.dcn(38));
            this.label48.TabIndex = NumberTable.dcn(419);
            this.label48.Text = ResourceLookup.GetString(97867);
            this.label48.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label49
            // 
            this.label49.BackColor = Color.Transparent;
            this.label49.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label49.ForeColor = Color.White;
            this.label49.Location = new Point(NumberTable.dcn(450), NumberTable.dcn(251));
            this.label49.Name = ResourceLookup.GetString(97910);
            this.label49.Size = new Size(NumberTable.dcn(20), NumberTable.dcn(38));
            this.label49.TabIndex = NumberTable.dcn(410);
            this.label49.Text = ResourceLookup.GetString(97918);
            this.label49.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label50
            // 
            this.label50.BackColor = Color.Transparent;
            this.label50.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label50.ForeColor = Color.Gold;
            this.label50.Location = new Point(NumberTable.dcn(698), NumberTable.dcn(229));
            this.label50.Name = ResourceLookup.GetString(97913);
            this.label50.Size = new Size(NumberTable.dcn(166), NumberTable.dcn(23));
            this.label50.TabIndex = NumberTable.dcn(411);
            this.label50.Text = ResourceLookup.GetString(97889);
            this.label50.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // textBox_ip_sensorboard
            // 
            this.textBox_ip_sensorboard.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ip_sensorboard.ForeColor = Color.Black;
            this.textBox_ip_sensorboard.Location = new Point(NumberTable.dcn(496), NumberTable.dcn(97));
            this.textBox_ip_sensorboard.Name = ResourceLookup.GetString(97944);
            this.textBox_ip_sensorboard.Size = new Size(NumberTable.dcn(98), NumberTable.dcn(33));
            this.textBox_ip_sensorboard.TabIndex = NumberTable.dcn(62);
            this.textBox_ip_sensorboard.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_filter
            // 
            this.textBox_filter.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_filter.ForeColor = Color.Black;
            this.textBox_filter.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(251));
            this.textBox_filter.Name = ResourceLookup.GetString(97975);
            this.textBox_filter.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_filter.TabIndex = NumberTable.dcn(412);
            this.textBox_filter.TextAlign = HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.BackColor = Color.Transparent;
            this.label44.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label44.ForeColor = Color.White;
            this.label44.Location = new Point(NumberTable.dcn(661), NumberTable.dcn(94));
            this.label44.Name = ResourceLookup.GetString(97958);
            this.label44.Size = new Size(NumberTable.dcn(33), NumberTable.dcn(38));
            this.label44.TabIndex = NumberTable.dcn(52);
            this.label44.Text = ResourceLookup.GetString(97966);
            this.label44.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label43
            // 
            this.label43.BackColor = Color.Transparent;
            this.label43.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label43.ForeColor = Color.White;
            this.label43.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(285));
            this.label43.Name = ResourceLookup.GetString(97961);
            this.label43.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(18));
            this.label43.TabIndex = NumberTable.dcn(413);
            this.label43.Text = ResourceLookup.GetString(98001);
            this.label43.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label42
            // 
            this.label42.BackColor = Color.Transparent;
            this.label42.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label42.ForeColor = Color.Gold;
            this.label42.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(56));
            this.label42.Name = ResourceLookup.GetString(97989);
            this.label42.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(38));
            this.label42.TabIndex = NumberTable.dcn(409);
            this.label42.Text = ResourceLookup.GetString(97997);
            this.label42.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // pictureBoxVert6
            // 
            this.pictureBoxVert6.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert6.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert6.Location = new Point(NumberTable.dcn(1155), NumberTable.dcn(57));
            this.pictureBoxVert6.Name = ResourceLookup.GetString(98038);
            this.pictureBoxVert6.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(315));
            this.pictureBoxVert6.TabIndex = NumberTable.dcn(354);
            this.pictureBoxVert6.TabStop = false;
            // 
            // pictureBoxVert3
            // 
            this.pictureBoxVert3.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert3.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert3.Location = new Point(NumberTable.dcn(1156), NumberTable.dcn(57));
            this.pictureBoxVert3.Name = ResourceLookup.GetString(98042);
            this.pictureBoxVert3.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(313));
            this.pictureBoxVert3.TabIndex = NumberTable.dcn(889);
            this.pictureBoxVert3.TabStop = false;
            // 
            // textBox_temp
            // 
            this.textBox_temp.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_temp.ForeColor = Color.Black;
            this.textBox_temp.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(619));
            this.textBox_temp.Name = ResourceLookup.GetString(98030);
            this.textBox_temp.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_temp.TabIndex = NumberTable.dcn(241);
            this.textBox_temp.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_strokes
            // 
            this.textBox_strokes.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_strokes.ForeColor = Color.Black;
            this.textBox_strokes.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(253));
            this.textBox_strokes.Name = ResourceLookup.GetString(98067);
            this.textBox_strokes.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_strokes.TabIndex = NumberTable.dcn(325);
            this.textBox_strokes.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_dcyl
            // 
            this.textBox_dcyl.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_dcyl.ForeColor = Color.Black;
            this.textBox_dcyl.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(115));
            this.textBox_dcyl.Name = ResourceLookup.GetString(98051);
            this.textBox_dcyl.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_dcyl.TabIndex = NumberTable.dcn(328);
            this.textBox_dcyl.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_limitrpo
            // 
            this.textBox_limitrpo.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_limitrpo.ForeColor = Color.Black;
            this.textBox_limitrpo.Location = new Point(NumberTable.dcn(370), NumberTable.dcn(614));
            this.textBox_limitrpo.Name = ResourceLookup.GetString(98096);
            this.textBox_limitrpo.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_limitrpo.TabIndex = NumberTable.dcn(238);
            this.textBox_limitrpo.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_kspeed
            // 
            this.textBox_kspeed.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_kspeed.ForeColor = Color.Black;
            this.textBox_kspeed.Location = new Point(NumberTable.dcn(366), NumberTable.dcn(247));
            this.textBox_kspeed.Name = ResourceLookup.GetString(98081);
            this.textBox_kspeed.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_kspeed.TabIndex = NumberTable.dcn(485);
            this.textBox_kspeed.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_krds
            // 
            this.textBox_krds.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_krds.ForeColor = Color.Black;
            this.textBox_krds.Location = new Point(NumberTable.dcn(366), NumberTable.dcn(306));
            this.textBox_krds.Name = ResourceLookup.GetString(98128);
            this.textBox_krds.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_krds.TabIndex = NumberTable.dcn(25);
            this.textBox_krds.TextAlign = HorizontalAlignment.Center;
            // 
            // textBox_zrds
            // 
            this.textBox_zrds.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_zrds.ForeColor = Color.Black;
            this.textBox_zrds.Location = new Point(NumberTable.dcn(366), NumberTable.dcn(170));
            this.textBox_zrds.Name = ResourceLookup.GetString(98117);
            this.textBox_zrds.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.textBox_zrds.TabIndex = NumberTable.dcn(21);
            this.textBox_zrds.TextAlign = HorizontalAlignment.Center;
            // 
            // label_kf_titan
            // 
            this.label_kf_titan.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_kf_titan.ForeColor = Color.Black;
            this.label_kf_titan.Location = new Point(NumberTable.dcn(366), NumberTable.dcn(81));
            this.label_kf_titan.Name = ResourceLookup.GetString(98122);
            this.label_kf_titan.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.label_kf_titan.TabIndex = NumberTable.dcn(19);
            this.label_kf_titan.TextAlign = HorizontalAlignment.Center;
            // 
            // label_kf_kobold
            // 
            this.label_kf_kobold.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label_kf_kobold.ForeColor = Color.Black;
            this.label_kf_kobold.Location = new Point(NumberTable.dcn(366), NumberTable.dcn(106));
            this.label_kf_kobold.Name = ResourceLookup.GetString(98169);
            this.label_kf_kobold.Size = new Size(NumberTable.dcn(107), NumberTable.dcn(33));
            this.label_kf_kobold.TabIndex = NumberTable.dcn(18);
            this.label_kf_kobold.TextAlign = HorizontalAlignment.Center;
            // 
            // label40
            // 
            this.label40.BackColor = Color.Transparent;
            this.label40.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label40.ForeColor = Color.White;
            this.label40.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(95));
            this.label40.Name = ResourceLookup.GetString(98153);
            this.label40.Size = new Size(NumberTable.dcn(70), NumberTable.dcn(18));
            this.label40.TabIndex = NumberTable.dcn(327);
            this.label40.Text = ResourceLookup.GetString(98193);
            this.label40.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label41
            // 
            this.label41.BackColor = Color.Transparent;
            this.label41.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label41.ForeColor = Color.White;
            this.label41.Location = new Point(NumberTable.dcn(246), NumberTable.dcn(96));
            this.label41.Name = ResourceLookup.GetString(98201);
            this.label41.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(18));
            this.label41.TabIndex = NumberTable.dcn(330);
            this.label41.Text = ResourceLookup.GetString(98177);
            this.label41.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // pictureBoxVert4
            // 
            this.pictureBoxVert4.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert4.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert4.Location = new Point(NumberTable.dcn(230), NumberTable.dcn(57));
            this.pictureBoxVert4.Name = ResourceLookup.GetString(98191);
            this.pictureBoxVert4.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(309));
            this.pictureBoxVert4.TabIndex = NumberTable.dcn(627);
            this.pictureBoxVert4.TabStop = false;
            // 
            // label39
            // 
            this.label39.BackColor = Color.Transparent;
            this.label39.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label39.ForeColor = Color.Gold;
            this.label39.Location = new Point(NumberTable.dcn(382), NumberTable.dcn(63));
            this.label39.Name = ResourceLookup.GetString(98227);
            this.label39.Size = new Size(NumberTable.dcn(253), NumberTable.dcn(23));
            this.label39.TabIndex = NumberTable.dcn(333);
            this.label39.Text = ResourceLookup.GetString(98235);
            this.label39.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // label38
            // 
            this.label38.BackColor = Color.Transparent;
            this.label38.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label38.ForeColor = Color.White;
            this.label38.Location = new Point(NumberTable.dcn(287), NumberTable.dcn(384));
            this.label38.Name = ResourceLookup.GetString(98216);
            this.label38.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label38.TabIndex = NumberTable.dcn(136);
            this.label38.Text = ResourceLookup.GetString(98256);
            this.label38.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // checkBox_rus
            // 
            this.checkBox_rus.AutoSize = true;
            this.checkBox_rus.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(384));
            this.checkBox_rus.Name = ResourceLookup.GetString(98268);
            this.checkBox_rus.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_rus.TabIndex = NumberTable.dcn(338);
            this.checkBox_rus.UseVisualStyleBackColor = true;
            this.checkBox_rus.CheckedChanged += new EventHandler(this.checkBox_rus_CheckedChanged);
            // 
            // pictureBox_rus
            // 
            this.pictureBox_rus.BackgroundImage = RAILMASTER.Properties.Resources.Russia_Flag_64;
            this.pictureBox_rus.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_rus.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(386));
            this.pictureBox_rus.Name = ResourceLookup.GetString(98241);
            this.pictureBox_rus.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_rus.TabIndex = NumberTable.dcn(224);
            this.pictureBox_rus.TabStop = false;
            // 
            // label32
            // 
            this.label32.BackColor = Color.Transparent;
            this.label32.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label32.ForeColor = Color.White;
            this.label32.Location = new Point(NumberTable.dcn(287), NumberTable.dcn(143));
            this.label32.Name = ResourceLookup.GetString(98293);
            this.label32.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label32.TabIndex = NumberTable.dcn(226);
            this.label32.Text = ResourceLookup.GetString(98301);
            this.label32.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label33
            // 
            this.label33.BackColor = Color.Transparent;
            this.label33.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label33.ForeColor = Color.White;
            this.label33.Location = new Point(NumberTable.dcn(287), NumberTable.dcn(303));
            this.label33.Name = ResourceLookup.GetString(98297);
            this.label33.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label33.TabIndex = NumberTable.dcn(228);
            this.label33.Text = ResourceLookup.GetString(98273);
            this.label33.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label34
            // 
            this.label34.BackColor = Color.Transparent;
            this.label34.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label34.ForeColor = Color.White;
            this.label34.Location = new Point(NumberTable.dcn(329), NumberTable.dcn(337));
            this.label34.Name = ResourceLookup.GetString(98285);
            this.label34.Size = new Size(NumberTable.dcn(46), NumberTable.dcn(38));
            this.label34.TabIndex = NumberTable.dcn(344);
            this.label34.Text = ResourceLookup.GetString(97301);
            this.label34.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label35
            // 
            this.label35.BackColor = Color.Transparent;
            this.label35.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label35.ForeColor = Color.White;
            this.label35.Location = new Point(NumberTable.dcn(287), NumberTable.dcn(129));
            this.label35.Name = ResourceLookup.GetString(97297);
            this.label35.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label35.TabIndex = NumberTable.dcn(201);
            this.label35.Text = ResourceLookup.GetString(97305);
            this.label35.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label36
            // 
            this.label36.BackColor = Color.Transparent;
            this.label36.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label36.ForeColor = Color.White;
            this.label36.Location = new Point(NumberTable.dcn(329), NumberTable.dcn(118));
            this.label36.Name = ResourceLookup.GetString(97285);
            this.label36.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label36.TabIndex = NumberTable.dcn(231);
            this.label36.Text = ResourceLookup.GetString(97293);
            this.label36.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label37
            // 
            this.label37.BackColor = Color.Transparent;
            this.label37.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label37.ForeColor = Color.White;
            this.label37.Location = new Point(NumberTable.dcn(329), NumberTable.dcn(5));
            this.label37.Name = ResourceLookup.GetString(97289);
            this.label37.Size = new Size(NumberTable.dcn(3), NumberTable.dcn(38));
            this.label37.TabIndex = NumberTable.dcn(233);
            this.label37.Text = ResourceLookup.GetString(97329);
            this.label37.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label31
            // 
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label31.ForeColor = Color.White;
            this.label31.Location = new Point(NumberTable.dcn(1134), NumberTable.dcn(272));
            this.label31.Name = ResourceLookup.GetString(97341);
            this.label31.Size = new Size(NumberTable.dcn(96), NumberTable.dcn(38));
            this.label31.TabIndex = NumberTable.dcn(158);
            this.label31.Text = ResourceLookup.GetString(97316);
            this.label31.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label30
            // 
            this.label30.BackColor = Color.Transparent;
            this.label30.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label30.ForeColor = Color.White;
            this.label30.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(149));
            this.label30.Name = ResourceLookup.GetString(97321);
            this.label30.Size = new Size(NumberTable.dcn(102), NumberTable.dcn(35));
            this.label30.TabIndex = NumberTable.dcn(242);
            this.label30.Text = ResourceLookup.GetString(97360);
            this.label30.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // pictureBoxVert1
            // 
            this.pictureBoxVert1.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert1.Location = new Point(NumberTable.dcn(1133), NumberTable.dcn(57));
            this.pictureBoxVert1.Name = ResourceLookup.GetString(97349);
            this.pictureBoxVert1.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(313));
            this.pictureBoxVert1.TabIndex = NumberTable.dcn(134);
            this.pictureBoxVert1.TabStop = false;
            // 
            // pictureBoxVert5
            // 
            this.pictureBoxVert5.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia_vert;
            this.pictureBoxVert5.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxVert5.Location = new Point(NumberTable.dcn(45), NumberTable.dcn(57));
            this.pictureBoxVert5.Name = ResourceLookup.GetString(97354);
            this.pictureBoxVert5.Size = new Size(NumberTable.dcn(8), NumberTable.dcn(309));
            this.pictureBoxVert5.TabIndex = NumberTable.dcn(135);
            this.pictureBoxVert5.TabStop = false;
            // 
            // label29
            // 
            this.label29.BackColor = Color.Transparent;
            this.label29.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = Color.Gold;
            this.label29.Location = new Point(NumberTable.dcn(12), NumberTable.dcn(708));
            this.label29.Name = ResourceLookup.GetString(97406);
            this.label29.Size = new Size(NumberTable.dcn(72), NumberTable.dcn(29));
            this.label29.TabIndex = NumberTable.dcn(847);
            this.label29.Text = ResourceLookup.GetString(97382);
            this.label29.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // label26
            // 
            this.label26.BackColor = Color.Transparent;
            this.label26.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.ForeColor = Color.Gold;
            this.label26.Location = new Point(NumberTable.dcn(1059), NumberTable.dcn(61));
            this.label26.Name = ResourceLookup.GetString(97391);
            this.label26.Size = new Size(NumberTable.dcn(503), NumberTable.dcn(23));
            this.label26.TabIndex = NumberTable.dcn(847);
            this.label26.Text = ResourceLookup.GetString(97431);
            this.label26.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            this.label26.Visible = false;
            // 
            // groupBoxInverter
            // 
            this.groupBoxInverter.Controls.Add(this.radio_keb);
            this.groupBoxInverter.Controls.Add(this.radio_abb);
            this.groupBoxInverter.Controls.Add(this.label27);
            this.groupBoxInverter.Controls.Add(this.label28);
            this.groupBoxInverter.FlatStyle = FlatStyle.Flat;
            this.groupBoxInverter.Location = new Point(NumberTable.dcn(9), NumberTable.dcn(153));
            this.groupBoxInverter.Name = ResourceLookup.GetString(97434);
            this.groupBoxInverter.Size = new Size(NumberTable.dcn(81), NumberTable.dcn(69));
            this.groupBoxInverter.TabIndex = NumberTable.dcn(626);
            this.groupBoxInverter.TabStop = false;
            // 
            // radio_keb
            // 
            this.radio_keb.AutoSize = true;
            this.radio_keb.Location = new Point(NumberTable.dcn(79), NumberTable.dcn(31));
            this.radio_keb.Name = ResourceLookup.GetString(97420);
            this.radio_keb.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_keb.TabIndex = NumberTable.dcn(156);
            this.radio_keb.TabStop = true;
            this.radio_keb.UseVisualStyleBackColor = true;
            // 
            // radio_abb
            // 
            this.radio_abb.AutoSize = true;
            this.radio_abb.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(33));
            this.radio_abb.Name = ResourceLookup.GetString(97462);
            this.radio_abb.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_abb.TabIndex = NumberTable.dcn(310);
            this.radio_abb.TabStop = true;
            this.radio_abb.UseVisualStyleBackColor = true;
            // 
            // label27
            // 
            this.label27.BackColor = Color.Transparent;
            this.label27.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = Color.White;
            this.label27.Location = new Point(NumberTable.dcn(99), NumberTable.dcn(18));
            this.label27.Name = ResourceLookup.GetString(97464);
            this.label27.Size = new Size(NumberTable.dcn(32), NumberTable.dcn(38));
            this.label27.TabIndex = NumberTable.dcn(626);
            this.label27.Text = ResourceLookup.GetString(97440);
            this.label27.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label28
            // 
            this.label28.BackColor = Color.Transparent;
            this.label28.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.ForeColor = Color.White;
            this.label28.Location = new Point(NumberTable.dcn(33), NumberTable.dcn(18));
            this.label28.Name = ResourceLookup.GetString(97452);
            this.label28.Size = new Size(NumberTable.dcn(32), NumberTable.dcn(38));
            this.label28.TabIndex = NumberTable.dcn(625);
            this.label28.Text = ResourceLookup.GetString(97492);
            this.label28.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // groupBoxDenso
            // 
            this.groupBoxDenso.Controls.Add(this.label23);
            this.groupBoxDenso.Controls.Add(this.label24);
            this.groupBoxDenso.Controls.Add(this.label25);
            this.groupBoxDenso.Controls.Add(this.radio_denso_prox);
            this.groupBoxDenso.Controls.Add(this.radio_denso_enc);
            this.groupBoxDenso.Controls.Add(this.radio_denso_not);
            this.groupBoxDenso.FlatStyle = FlatStyle.Flat;
            this.groupBoxDenso.Location = new Point(NumberTable.dcn(1057), NumberTable.dcn(43));
            this.groupBoxDenso.Name = ResourceLookup.GetString(97488);
            this.groupBoxDenso.Size = new Size(NumberTable.dcn(247), NumberTable.dcn(54));
            this.groupBoxDenso.TabIndex = NumberTable.dcn(625);
            this.groupBoxDenso.TabStop = false;
            this.groupBoxDenso.Visible = false;
            // 
            // label23
            // 
            this.label23.BackColor = Color.Transparent;
            this.label23.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = Color.White;
            this.label23.Location = new Point(NumberTable.dcn(40), NumberTable.dcn(92));
            this.label23.Name = ResourceLookup.GetString(97498);
            this.label23.Size = new Size(NumberTable.dcn(100), NumberTable.dcn(38));
            this.label23.TabIndex = NumberTable.dcn(135);
            this.label23.Text = ResourceLookup.GetString(97474);
            this.label23.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label24
            // 
            this.label24.BackColor = Color.Transparent;
            this.label24.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = Color.White;
            this.label24.Location = new Point(NumberTable.dcn(40), NumberTable.dcn(55));
            this.label24.Name = ResourceLookup.GetString(97524);
            this.label24.Size = new Size(NumberTable.dcn(85), NumberTable.dcn(38));
            this.label24.TabIndex = NumberTable.dcn(626);
            this.label24.Text = ResourceLookup.GetString(97532);
            this.label24.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label25
            // 
            this.label25.BackColor = Color.Transparent;
            this.label25.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = Color.White;
            this.label25.Location = new Point(NumberTable.dcn(40), NumberTable.dcn(12));
            this.label25.Name = ResourceLookup.GetString(97508);
            this.label25.Size = new Size(NumberTable.dcn(100), NumberTable.dcn(38));
            this.label25.TabIndex = NumberTable.dcn(625);
            this.label25.Text = ResourceLookup.GetString(97516);
            this.label25.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // radio_denso_prox
            // 
            this.radio_denso_prox.AutoSize = true;
            this.radio_denso_prox.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(103));
            this.radio_denso_prox.Name = ResourceLookup.GetString(97552);
            this.radio_denso_prox.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_denso_prox.TabIndex = NumberTable.dcn(271);
            this.radio_denso_prox.TabStop = true;
            this.radio_denso_prox.UseVisualStyleBackColor = true;
            // 
            // radio_denso_enc
            // 
            this.radio_denso_enc.AutoSize = true;
            this.radio_denso_enc.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(66));
            this.radio_denso_enc.Name = ResourceLookup.GetString(97537);
            this.radio_denso_enc.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_denso_enc.TabIndex = NumberTable.dcn(156);
            this.radio_denso_enc.TabStop = true;
            this.radio_denso_enc.UseVisualStyleBackColor = true;
            // 
            // radio_denso_not
            // 
            this.radio_denso_not.AutoSize = true;
            this.radio_denso_not.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(21));
            this.radio_denso_not.Name = ResourceLookup.GetString(97585);
            this.radio_denso_not.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_denso_not.TabIndex = NumberTable.dcn(310);
            this.radio_denso_not.TabStop = true;
            this.radio_denso_not.UseVisualStyleBackColor = true;
            // 
            // checkBox_ger
            // 
            this.checkBox_ger.AutoSize = true;
            this.checkBox_ger.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(143));
            this.checkBox_ger.Name = ResourceLookup.GetString(97569);
            this.checkBox_ger.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_ger.TabIndex = NumberTable.dcn(714);
            this.checkBox_ger.UseVisualStyleBackColor = true;
            this.checkBox_ger.CheckedChanged += new EventHandler(this.checkBox_ger_CheckStateChanged);
            // 
            // checkBox_spa
            // 
            this.checkBox_spa.AutoSize = true;
            this.checkBox_spa.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(466));
            this.checkBox_spa.Name = ResourceLookup.GetString(97622);
            this.checkBox_spa.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_spa.TabIndex = NumberTable.dcn(389);
            this.checkBox_spa.UseVisualStyleBackColor = true;
            this.checkBox_spa.CheckedChanged += new EventHandler(this.checkBox_spa_CheckStateChanged);
            // 
            // checkBox_por
            // 
            this.checkBox_por.AutoSize = true;
            this.checkBox_por.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(620));
            this.checkBox_por.Name = ResourceLookup.GetString(97627);
            this.checkBox_por.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_por.TabIndex = NumberTable.dcn(133);
            this.checkBox_por.UseVisualStyleBackColor = true;
            this.checkBox_por.CheckedChanged += new EventHandler(this.checkBox_por_CheckStateChanged);
            // 
            // checkBox_fra
            // 
            this.checkBox_fra.AutoSize = true;
            this.checkBox_fra.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(234));
            this.checkBox_fra.Name = ResourceLookup.GetString(97608);
            this.checkBox_fra.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_fra.TabIndex = NumberTable.dcn(468);
            this.checkBox_fra.UseVisualStyleBackColor = true;
            this.checkBox_fra.CheckedChanged += new EventHandler(this.checkBox_fra_CheckStateChanged);
            // 
            // checkBox_ita
            // 
            this.checkBox_ita.AutoSize = true;
            this.checkBox_ita.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(108));
            this.checkBox_ita.Name = ResourceLookup.GetString(97661);
            this.checkBox_ita.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_ita.TabIndex = NumberTable.dcn(470);
            this.checkBox_ita.UseVisualStyleBackColor = true;
            this.checkBox_ita.CheckedChanged += new EventHandler(this.checkBox_ita_CheckStateChanged);
            // 
            // checkBox_eng
            // 
            this.checkBox_eng.AutoSize = true;
            this.checkBox_eng.Location = new Point(NumberTable.dcn(127), NumberTable.dcn(97));
            this.checkBox_eng.Name = ResourceLookup.GetString(97634);
            this.checkBox_eng.Size = new Size(NumberTable.dcn(17), NumberTable.dcn(16));
            this.checkBox_eng.TabIndex = NumberTable.dcn(750);
            this.checkBox_eng.UseVisualStyleBackColor = true;
            this.checkBox_eng.CheckedChanged += new EventHandler(this.checkBox_eng_CheckStateChanged);
            // 
            // pictureBox_ger
            // 
            this.pictureBox_ger.BackgroundImage = RAILMASTER.Properties.Resources.Germany_Flag_64;
            this.pictureBox_ger.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_ger.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(142));
            this.pictureBox_ger.Name = ResourceLookup.GetString(97687);
            this.pictureBox_ger.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_ger.TabIndex = NumberTable.dcn(481);
            this.pictureBox_ger.TabStop = false;
            // 
            // pictureBox_spa
            // 
            this.pictureBox_spa.BackgroundImage = RAILMASTER.Properties.Resources.Spain_Flag_64;
            this.pictureBox_spa.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_spa.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(464));
            this.pictureBox_spa.Name = ResourceLookup.GetString(97668);
            this.pictureBox_spa.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_spa.TabIndex = NumberTable.dcn(131);
            this.pictureBox_spa.TabStop = false;
            // 
            // pictureBox_por
            // 
            this.pictureBox_por.BackgroundImage = RAILMASTER.Properties.Resources.Portugal_Flag_64;
            this.pictureBox_por.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_por.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(374));
            this.pictureBox_por.Name = ResourceLookup.GetString(97673);
            this.pictureBox_por.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_por.TabIndex = NumberTable.dcn(483);
            this.pictureBox_por.TabStop = false;
            // 
            // pictureBox_fra
            // 
            this.pictureBox_fra.BackgroundImage = RAILMASTER.Properties.Resources.France_Flag_64;
            this.pictureBox_fra.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_fra.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(126));
            this.pictureBox_fra.Name = ResourceLookup.GetString(97726);
            this.pictureBox_fra.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_fra.TabIndex = NumberTable.dcn(624);
            this.pictureBox_fra.TabStop = false;
            // 
            // pictureBox_ita
            // 
            this.pictureBox_ita.BackgroundImage = RAILMASTER.Properties.Resources.Italy_Flag_64;
            this.pictureBox_ita.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_ita.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(93));
            this.pictureBox_ita.Name = ResourceLookup.GetString(97699);
            this.pictureBox_ita.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_ita.TabIndex = NumberTable.dcn(308);
            this.pictureBox_ita.TabStop = false;
            // 
            // pictureBox_eng
            // 
            this.pictureBox_eng.BackgroundImage = RAILMASTER.Properties.Resources.England_Flag_64;
            this.pictureBox_eng.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox_eng.Location = new Point(NumberTable.dcn(173), NumberTable.dcn(85));
            this.pictureBox_eng.Name = ResourceLookup.GetString(97744);
            this.pictureBox_eng.Size = new Size(NumberTable.dcn(61), NumberTable.dcn(46));
            this.pictureBox_eng.TabIndex = NumberTable.dcn(155);
            this.pictureBox_eng.TabStop = false;
            // 
            // label22
            // 
            this.label22.BackColor = Color.Transparent;
            this.label22.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = Color.Gold;
            this.label22.Location = new Point(NumberTable.dcn(121), NumberTable.dcn(56));
            this.label22.Name = ResourceLookup.GetString(97733);
            this.label22.Size = new Size(NumberTable.dcn(78), NumberTable.dcn(29));
            this.label22.TabIndex = NumberTable.dcn(164);
            this.label22.Text = ResourceLookup.GetString(97741);
            this.label22.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // label21
            // 
            this.label21.BackColor = Color.Transparent;
            this.label21.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label21.ForeColor = Color.White;
            this.label21.Location = new Point(NumberTable.dcn(1157), NumberTable.dcn(253));
            this.label21.Name = ResourceLookup.GetString(97782);
            this.label21.Size = new Size(NumberTable.dcn(90), NumberTable.dcn(38));
            this.label21.TabIndex = NumberTable.dcn(271);
            this.label21.Text = ResourceLookup.GetString(97790);
            this.label21.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // radio_tec101
            // 
            this.radio_tec101.AutoSize = true;
            this.radio_tec101.Location = new Point(NumberTable.dcn(86), NumberTable.dcn(30));
            this.radio_tec101.Name = ResourceLookup.GetString(97766);
            this.radio_tec101.Size = new Size(NumberTable.dcn(16), NumberTable.dcn(15));
            this.radio_tec101.TabIndex = NumberTable.dcn(317);
            this.radio_tec101.TabStop = true;
            this.radio_tec101.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.BackColor = Color.Transparent;
            this.label20.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.White;
            this.label20.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(119));
            this.label20.Name = ResourceLookup.GetString(97771);
            this.label20.Size = new Size(NumberTable.dcn(114), NumberTable.dcn(23));
            this.label20.TabIndex = NumberTable.dcn(420);
            this.label20.Text = ResourceLookup.GetString(66067);
            this.label20.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_sn
            // 
            this.textBox_sn.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_sn.ForeColor = Color.Black;
            this.textBox_sn.Location = new Point(NumberTable.dcn(67), NumberTable.dcn(100));
            this.textBox_sn.Name = ResourceLookup.GetString(66075);
            this.textBox_sn.Size = new Size(NumberTable.dcn(68), NumberTable.dcn(33));
            this.textBox_sn.TabIndex = NumberTable.dcn(1154);
            this.textBox_sn.TextAlign = HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.BackColor = Color.Transparent;
            this.label18.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = Color.White;
            this.label18.Location = new Point(NumberTable.dcn(11), NumberTable.dcn(100));
            this.label18.Name = ResourceLookup.GetString(66062);
            this.label18.Size = new Size(NumberTable.dcn(77), NumberTable.dcn(38));
            this.label18.TabIndex = NumberTable.dcn(717);
            this.label18.Text = ResourceLookup.GetString(66102);
            this.label18.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label19
            // 
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.ForeColor = Color.Gold;
            this.label19.Location = new Point(NumberTable.dcn(9), NumberTable.dcn(57));
            this.label19.Name = ResourceLookup.GetString(66098);
            this.label19.Size = new Size(NumberTable.dcn(101), NumberTable.dcn(25));
            this.label19.TabIndex = NumberTable.dcn(153);
            this.label19.Text = ResourceLookup.GetString(66106);
            this.label19.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // pictureBoxFrame1
            // 
            this.pictureBoxFrame1.BackColor = Color.Transparent;
            this.pictureBoxFrame1.BackgroundImage = RAILMASTER.Properties.Resources.cornice_grigia;
            this.pictureBoxFrame1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxFrame1.Location = new Point(NumberTable.dcn(2), NumberTable.dcn(49));
            this.pictureBoxFrame1.Name = ResourceLookup.GetString(66093);
            this.pictureBoxFrame1.Size = new Size(NumberTable.dcn(355), NumberTable.dcn(8));
            this.pictureBoxFrame1.TabIndex = NumberTable.dcn(404);
            this.pictureBoxFrame1.TabStop = false;
            // 
            // label14
            // 
            this.label14.BackColor = Color.Transparent;
            this.label14.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = Color.White;
            this.label14.Location = new Point(-1, NumberTable.dcn(324));
            this.label14.Name = ResourceLookup.GetString(66129);
            this.label14.Size = new Size(NumberTable.dcn(42), NumberTable.dcn(38));
            this.label14.TabIndex = NumberTable.dcn(62);
            this.label14.Text = ResourceLookup.GetString(66137);
            this.label14.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label15
            // 
            this.label15.BackColor = Color.Transparent;
            this.label15.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = Color.White;
            this.label15.Location = new Point(-1, NumberTable.dcn(620));
            this.label15.Name = ResourceLookup.GetString(66117);
            this.label15.Size = new Size(NumberTable.dcn(38), NumberTable.dcn(38));
            this.label15.TabIndex = NumberTable.dcn(57);
            this.label15.Text = ResourceLookup.GetString(97966);
            this.label15.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label16
            // 
            this.label16.BackColor = Color.Transparent;
            this.label16.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = Color.White;
            this.label16.Location = new Point(-1, NumberTable.dcn(478));
            this.label16.Name = ResourceLookup.GetString(66125);
            this.label16.Size = new Size(NumberTable.dcn(46), NumberTable.dcn(38));
            this.label16.TabIndex = NumberTable.dcn(59);
            this.label16.Text = ResourceLookup.GetString(66165);
            this.label16.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label17
            // 
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = Color.Gold;
            this.label17.Location = new Point(NumberTable.dcn(4), NumberTable.dcn(311));
            this.label17.Name = ResourceLookup.GetString(66162);
            this.label17.Size = new Size(NumberTable.dcn(82), NumberTable.dcn(21));
            this.label17.TabIndex = NumberTable.dcn(56);
            this.label17.Text = ResourceLookup.GetString(66170);
            this.label17.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // textBox_ktout
            // 
            this.textBox_ktout.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ktout.ForeColor = Color.Black;
            this.textBox_ktout.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(679));
            this.textBox_ktout.Name = ResourceLookup.GetString(66146);
            this.textBox_ktout.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_ktout.TabIndex = NumberTable.dcn(53);
            this.textBox_ktout.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.BackColor = Color.Transparent;
            this.label8.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label8.ForeColor = Color.White;
            this.label8.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(159));
            this.label8.Name = ResourceLookup.GetString(66192);
            this.label8.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label8.TabIndex = NumberTable.dcn(51);
            this.label8.Text = ResourceLookup.GetString(66200);
            this.label8.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_ztout
            // 
            this.textBox_ztout.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ztout.ForeColor = Color.Black;
            this.textBox_ztout.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(365));
            this.textBox_ztout.Name = ResourceLookup.GetString(66183);
            this.textBox_ztout.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_ztout.TabIndex = NumberTable.dcn(49);
            this.textBox_ztout.TextAlign = HorizontalAlignment.Center;
            // 
            // label9
            // 
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label9.ForeColor = Color.White;
            this.label9.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(138));
            this.label9.Name = ResourceLookup.GetString(66229);
            this.label9.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label9.TabIndex = NumberTable.dcn(39);
            this.label9.Text = ResourceLookup.GetString(66237);
            this.label9.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_ktr
            // 
            this.textBox_ktr.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ktr.ForeColor = Color.Black;
            this.textBox_ktr.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(256));
            this.textBox_ktr.Name = ResourceLookup.GetString(66212);
            this.textBox_ktr.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_ktr.TabIndex = NumberTable.dcn(46);
            this.textBox_ktr.TextAlign = HorizontalAlignment.Center;
            this.textBox_ktr.Visible = false;
            // 
            // label10
            // 
            this.label10.BackColor = Color.Transparent;
            this.label10.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label10.ForeColor = Color.White;
            this.label10.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(620));
            this.label10.Name = ResourceLookup.GetString(66216);
            this.label10.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label10.TabIndex = NumberTable.dcn(3);
            this.label10.Text = ResourceLookup.GetString(66256);
            this.label10.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            this.label10.Visible = false;
            // 
            // textBox_ztr
            // 
            this.textBox_ztr.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_ztr.ForeColor = Color.Black;
            this.textBox_ztr.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(232));
            this.textBox_ztr.Name = ResourceLookup.GetString(66269);
            this.textBox_ztr.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_ztr.TabIndex = NumberTable.dcn(32);
            this.textBox_ztr.TextAlign = HorizontalAlignment.Center;
            this.textBox_ztr.Visible = false;
            // 
            // label11
            // 
            this.label11.BackColor = Color.Transparent;
            this.label11.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label11.ForeColor = Color.White;
            this.label11.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(234));
            this.label11.Name = ResourceLookup.GetString(66241);
            this.label11.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label11.TabIndex = NumberTable.dcn(42);
            this.label11.Text = ResourceLookup.GetString(66249);
            this.label11.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            this.label11.Visible = false;
            // 
            // label12
            // 
            this.label12.BackColor = Color.Transparent;
            this.label12.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = Color.Gold;
            this.label12.Location = new Point(NumberTable.dcn(1158), NumberTable.dcn(56));
            this.label12.Name = ResourceLookup.GetString(66294);
            this.label12.Size = new Size(NumberTable.dcn(229), NumberTable.dcn(38));
            this.label12.TabIndex = NumberTable.dcn(40);
            this.label12.Text = ResourceLookup.GetString(66301);
            this.label12.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // label13
            // 
            this.label13.BackColor = Color.Transparent;
            this.label13.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(25), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = Color.Gold;
            this.label13.Location = new Point(NumberTable.dcn(587), NumberTable.dcn(56));
            this.label13.Name = ResourceLookup.GetString(66274);
            this.label13.Size = new Size(NumberTable.dcn(254), NumberTable.dcn(38));
            this.label13.TabIndex = NumberTable.dcn(38);
            this.label13.Text = ResourceLookup.GetString(66281);
            this.label13.TextAlign = (ContentAlignment)NumberTable.dcn(3);
            // 
            // label5
            // 
            this.label5.BackColor = Color.Navy;
            this.label5.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(39), FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = Color.White;
            this.label5.Location = new Point(NumberTable.dcn(2), NumberTable.dcn(6));
            this.label5.Name = ResourceLookup.GetString(66307);
            this.label5.Size = new Size(NumberTable.dcn(355), NumberTable.dcn(53));
            this.label5.TabIndex = NumberTable.dcn(35);
            this.label5.Text = ResourceLookup.GetString(66314);
            this.label5.TextAlign = ContentAlignment.TopCenter;
            // 
            // textBox_kt_tank
            // 
            this.textBox_kt_tank.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_kt_tank.ForeColor = Color.Black;
            this.textBox_kt_tank.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(108));
            this.textBox_kt_tank.Name = ResourceLookup.GetString(66361);
            this.textBox_kt_tank.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_kt_tank.TabIndex = NumberTable.dcn(33);
            this.textBox_kt_tank.TextAlign = HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.BackColor = Color.Transparent;
            this.label6.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(86));
            this.label6.Name = ResourceLookup.GetString(66345);
            this.label6.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label6.TabIndex = NumberTable.dcn(31);
            this.label6.Text = ResourceLookup.GetString(66384);
            this.label6.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // textBox_zt_tank
            // 
            this.textBox_zt_tank.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19), FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.textBox_zt_tank.ForeColor = Color.Black;
            this.textBox_zt_tank.Location = new Point(NumberTable.dcn(1063), NumberTable.dcn(96));
            this.textBox_zt_tank.Name = ResourceLookup.GetString(66392);
            this.textBox_zt_tank.Size = new Size(NumberTable.dcn(88), NumberTable.dcn(33));
            this.textBox_zt_tank.TabIndex = NumberTable.dcn(29);
            this.textBox_zt_tank.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.BackColor = Color.Transparent;
            this.label7.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label7.ForeColor = Color.White;
            this.label7.Location = new Point(NumberTable.dcn(1152), NumberTable.dcn(94));
            this.label7.Name = ResourceLookup.GetString(66376);
            this.label7.Size = new Size(NumberTable.dcn(79), NumberTable.dcn(38));
            this.label7.TabIndex = NumberTable.dcn(27);
            this.label7.Text = ResourceLookup.GetString(66423);
            this.label7.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label3
            // 
            this.label3.BackColor = Color.Transparent;
            this.label3.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(NumberTable.dcn(1157), NumberTable.dcn(306));
            this.label3.Name = ResourceLookup.GetString(66431);
            this.label3.Size = new Size(NumberTable.dcn(66), NumberTable.dcn(38));
            this.label3.TabIndex = NumberTable.dcn(23);
            this.label3.Text = ResourceLookup.GetString(66406);
            this.label3.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label4
            // 
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label4.ForeColor = Color.White;
            this.label4.Location = new Point(NumberTable.dcn(1157), NumberTable.dcn(267));
            this.label4.Name = ResourceLookup.GetString(66412);
            this.label4.Size = new Size(NumberTable.dcn(90), NumberTable.dcn(38));
            this.label4.TabIndex = NumberTable.dcn(20);
            this.label4.Text = ResourceLookup.GetString(66411);
            this.label4.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label1
            // 
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label1.ForeColor = Color.White;
            this.label1.Location = new Point(NumberTable.dcn(1157), NumberTable.dcn(106));
            this.label1.Name = ResourceLookup.GetString(66449);
            this.label1.Size = new Size(NumberTable.dcn(97), NumberTable.dcn(38));
            this.label1.TabIndex = NumberTable.dcn(16);
            this.label1.Text = ResourceLookup.GetString(66457);
            this.label1.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // label2
            // 
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font(ResourceLookup.GetString(96972), NumberTable.dnc(19));
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(NumberTable.dcn(1157), NumberTable.dcn(119));
            this.label2.Name = ResourceLookup.GetString(66435);
            this.label2.Size = new Size(NumberTable.dcn(90), NumberTable.dcn(38));
            this.label2.TabIndex = NumberTable.dcn(16);
            this.label2.Text = ResourceLookup.GetString(66443);
            this.label2.TextAlign = (ContentAlignment)NumberTable.dcn(18);
            // 
            // FormTaratura
            // 
            this.AutoScaleDimensions = new SizeF(NumberTable.dnc(21), NumberTable.dnc(22));
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Black;
            this.ClientSize = new Size(NumberTable.dcn(355), NumberTable.dcn(233));
            this.Controls.Add(this.panel3);
            this.MaximizeBox = false;
            this.Name = ResourceLookup.GetString(66492);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceLookup.GetString(66465);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((ISupportInitialize)(this.pictureBoxFrame2)).EndInit();
            ((ISupportInitialize)(this.pictureBox_ser)).EndInit();
            this.groupBoxTriggers.ResumeLayout(false);
            this.groupBoxTriggers.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert2)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert6)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert3)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert4)).EndInit();
            ((ISupportInitialize)(this.pictureBox_rus)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert1)).EndInit();
            ((ISupportInitialize)(this.pictureBoxVert5)).EndInit();
            this.groupBoxInverter.ResumeLayout(false);
            this.groupBoxInverter.PerformLayout();
            this.groupBoxDenso.ResumeLayout(false);
            this.groupBoxDenso.PerformLayout();
            ((ISupportInitialize)(this.pictureBox_ger)).EndInit();
            ((ISupportInitialize)(this.pictureBox_spa)).EndInit();
            ((ISupportInitialize)(this.pictureBox_por)).EndInit();
            ((ISupportInitialize)(this.pictureBox_fra)).EndInit();
            ((ISupportInitialize)(this.pictureBox_ita)).EndInit();
            ((ISupportInitialize)(this.pictureBox_eng)).EndInit();
            ((ISupportInitialize)(this.pictureBoxFrame1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
