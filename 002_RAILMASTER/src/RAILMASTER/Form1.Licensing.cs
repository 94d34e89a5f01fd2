/*
 * Loads the command strings sent to the test bench and reads an encrypted license file into
 * license fields and flags. It also steps the cylinder through a discharge-then-reset sequence and
 * loads injector manufacturer/model pairs from a second encrypted file. A hardware identifier is
 * built from CPU and disk data read through WMI, and decimal text is parsed with a fallback
 * separator. Usage counters are saved on close and loaded back later. The text readers share one
 * approach: each line is split on a character taken from NumberTable, and the first field is the
 * key. Matched keys write straight into Form1 fields, so any values set before a failure stay in
 * place.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Connections;
using System.IO;
using System.Management;
using Dundas.Charting.WinControl;
using Dundas.Gauges.WinControl;

using System.Security.Cryptography;
using System.Net.Sockets;
using System.Collections;
using System.Timers;
using log4net;
using System.Runtime.CompilerServices;
using Support2;

namespace RAILMASTER
{
    public partial class Form1 : Form, CommunicationMember
    {
        /// <summary>
        /// Resolves every comando field from ResourceLookup. UpdateCylinderPhase sends
        /// comando.SCARICO_CILINDRO, AZZERA_CILINDRO and IMPOSTA_CILINDRO, so this must run before
        /// any send that uses them, or the commands go out unset.
        /// </summary>
        void InitCommands()
        {
            comando.SCARICO_CILINDRO = ResourceLookup.GetString(39091);
            comando.AZZERA_CILINDRO = ResourceLookup.GetString(39099);
            comando.IMPOSTA_CILINDRO = ResourceLookup.GetString(39075);
            comando.ELIMINA_MISURE = ResourceLookup.GetString(39087);
            comando.READ_VERSIONE = ResourceLookup.GetString(39127);
            comando.READ_IP = ResourceLookup.GetString(39123);
            comando.READ_MAC = ResourceLookup.GetString(39131);
            comando.READ_PORTA_LAN = ResourceLookup.GetString(39107);
            comando.PRELEVA_TARATURA = ResourceLookup.GetString(39115);
            comando.PRELEVA_TARATURA2 = ResourceLookup.GetString(39155);
            comando.READ_MATRICOLA = ResourceLookup.GetString(39163);
            comando.SET_POMPA_ON = ResourceLookup.GetString(39139);
            comando.SET_POMPA_OFF = ResourceLookup.GetString(39147);
            comando.SET_START_MOTORE_ABB = ResourceLookup.GetString(39187);
            comando.SET_STOP_MOTORE_ABB = ResourceLookup.GetString(39195);
            // SET_START_MOTORE_KEB_RIGHT uses the same resource id as SET_START_MOTORE_ABB
            // (39187), and SET_STOP_MOTORE_KEB_RIGHT shares 39195 with SET_STOP_MOTORE_ABB. Each
            // pair therefore resolves to one identical command string.
            comando.SET_START_MOTORE_KEB_RIGHT = ResourceLookup.GetString(39187);
            comando.SET_START_MOTORE_KEB_LEFT = ResourceLookup.GetString(39171);
            comando.SET_STOP_MOTORE_KEB_RIGHT = ResourceLookup.GetString(39195);
            comando.SET_STOP_MOTORE_KEB_LEFT = ResourceLookup.GetString(39179);
            comando.SET_CONSENSO_RIPRISTINO = ResourceLookup.GetString(39219);
            comando.SET_VENTOLA_ON = ResourceLookup.GetString(39227);
            comando.SET_VENTOLA_OFF = ResourceLookup.GetString(39203);
            comando.SET_RESISTENZA_ON = ResourceLookup.GetString(39211);
            comando.SET_RESISTENZA_OFF = ResourceLookup.GetString(39251);
            comando.SET_EVR_ON = ResourceLookup.GetString(39259);
            comando.SET_EVR_OFF = ResourceLookup.GetString(39235);
            comando.SET_EV1_ON = ResourceLookup.GetString(39243);
            comando.SET_EV1_OFF = ResourceLookup.GetString(39283);
            comando.SET_EV2_ON = ResourceLookup.GetString(39291);
            comando.SET_EV2_OFF = ResourceLookup.GetString(39267);
            comando.SET_EV3_ON = ResourceLookup.GetString(39275);
            comando.SET_EV3_OFF = ResourceLookup.GetString(39315);
            comando.SET_EV4_ON = ResourceLookup.GetString(39323);
            comando.SET_EV4_OFF = ResourceLookup.GetString(39299);
            comando.SET_EV5_ON = ResourceLookup.GetString(39307);
            comando.SET_EV5_OFF = ResourceLookup.GetString(39347);
            comando.SET_EV6_ON = ResourceLookup.GetString(39355);
            comando.SET_EV6_OFF = ResourceLookup.GetString(39340);
            // The ABB rotation commands reuse the KEB left ids: SET_ROTAZIONE_SINISTRA_ABB shares
            // 39179 with SET_STOP_MOTORE_KEB_LEFT, and SET_ROTAZIONE_DESTRA_ABB shares 39171 with
            // SET_START_MOTORE_KEB_LEFT. Changing one of these ids changes both commands.
            comando.SET_ROTAZIONE_SINISTRA_ABB = ResourceLookup.GetString(39179);
            comando.SET_ROTAZIONE_DESTRA_ABB = ResourceLookup.GetString(39171);
            comando.SET_EVF_ON = ResourceLookup.GetString(39381);
            comando.SET_EVF_OFF = ResourceLookup.GetString(39389);
            comando.KOBOLD_MISURA_POMPA = ResourceLookup.GetString(39365);
            comando.KOBOLD_MISURA_INIETTORE = ResourceLookup.GetString(39374);
            comando.SET_CORRENTE_DRVR = ResourceLookup.GetString(39415);
            comando.SET_CORRENTE_DRVP = ResourceLookup.GetString(39411);
            comando.SET_CORRENTE_RPO = ResourceLookup.GetString(39423);
            comando.SET_TENSIONE_INVERTER = ResourceLookup.GetString(39419);
            comando.SET_DISABILITAZIONE_REGOLATORI = ResourceLookup.GetString(39399);
            comando.SET_OFFSET_CELLA1 = ResourceLookup.GetString(39395);
            comando.SET_OFFSET_CELLA2 = ResourceLookup.GetString(39407);
            comando.SET_OFFSET_CELLA3 = ResourceLookup.GetString(39403);
            comando.SET_OFFSET_INGRESSO_ANALOG = ResourceLookup.GetString(40471);
            comando.SET_COMMUTAZIONE_CORRENTI_DRV = ResourceLookup.GetString(40467);
            comando.SET_GUADAGNO_AN1 = ResourceLookup.GetString(40479);
            comando.SET_GUADAGNO_AN2 = ResourceLookup.GetString(40475);
            comando.SET_GUADAGNO_AN3 = ResourceLookup.GetString(40455);
            comando.SET_GUADAGNO_AN4 = ResourceLookup.GetString(40451);
            comando.SET_GUADAGNO_AN5 = ResourceLookup.GetString(40463);
            comando.SET_OUTPUT_POTENZA = ResourceLookup.GetString(40459);
            comando.SET_USCITE1 = ResourceLookup.GetString(40503);
            comando.SET_RELE1 = ResourceLookup.GetString(40499);
            comando.SET_ALTE_TENSIONI = ResourceLookup.GetString(40511);
            comando.SET_IMPOSTA_PRESSIONE = ResourceLookup.GetString(40507);
            comando.SET_CONTROLLO_PRESSIONE_ON = ResourceLookup.GetString(40487);
            comando.SET_CONTROLLO_PRESSIONE_OFF = ResourceLookup.GetString(40493);
            comando.SET_MAC = ResourceLookup.GetString(40491);
            comando.SET_IP = ResourceLookup.GetString(40535);
            comando.SET_PORTA_LAN = ResourceLookup.GetString(40531);
            comando.INVIO_TARATURA = ResourceLookup.GetString(40543);
            comando.INVIO_TARATURA2 = ResourceLookup.GetString(40539);
            comando.SET_DEFAULT = ResourceLookup.GetString(40519);

            comando.SET_SETPOINT_TEMPERATURA = ResourceLookup.GetString(40527);
            comando.TERMOREGOLAZIONE_ON = ResourceLookup.GetString(40523);
            comando.TERMOREGOLAZIONE_OFF = ResourceLookup.GetString(40561);

            comando.SET_VACUUM_ON1 = ResourceLookup.GetString(40575);
            comando.SET_VACUUM_ON2 = ResourceLookup.GetString(40544);

            comando.SET_VACUUM_OFF1 = ResourceLookup.GetString(40553);
            comando.SET_VACUUM_OFF2 = ResourceLookup.GetString(40594);

            comando.FASATURA_ENCODER = ResourceLookup.GetString(40603);

            comando.SET_PONTE1 = ResourceLookup.GetString(40579);
            comando.SET_PONTE2 = ResourceLookup.GetString(40591);

            comando.SET_SCRIVI_FPGA = ResourceLookup.GetString(40587);


            comando.SET_ATTIVA_PILOTAGGIO = ResourceLookup.GetString(40631);
            comando.SET_DISATTIVA_PILOTAGGIO = ResourceLookup.GetString(40637);
            comando.SET_LS2_ON = ResourceLookup.GetString(40635);
            comando.SET_LS2_OFF = ResourceLookup.GetString(40609);

            comando.SET_MODALITA_TEC = ResourceLookup.GetString(40623);
            comando.SET_MODALITA_DENSO = ResourceLookup.GetString(40661);

            comando.SET_INJECTION_RATE = ResourceLookup.GetString(40659);
            comando.SET_POSIZIONE_E_TIPO_INJ = ResourceLookup.GetString(40666);
            comando.INVIA_PWM = ResourceLookup.GetString(40641);

            comando.ENABLE_KIT = ResourceLookup.GetString(40648);
            comando.DISABLE_KIT = ResourceLookup.GetString(40689);
        }

        /// <summary>
        /// Decrypts the license file found next to the executable and fills the LICENZA_* fields
        /// and flags from its key/value lines. It only ever sets flags from NumberTable values and
        /// never resets them to a default, so earlier values survive any key that is absent from
        /// the file.
        /// </summary>
        void LoadLicense()
        {
            string PERCORSO = "";

            FileCipher Crypto = new FileCipher();
            // PERCORSO stays empty unless the license file exists in the startup folder. That
            // empty string is the signal for the early return below.
            bool licenza_xml = File.Exists(Application.StartupPath + ResourceLookup.GetString(40698));
            if (licenza_xml) PERCORSO = Application.StartupPath + ResourceLookup.GetString(40698);
            if (PERCORSO == "")
            {

                // When no file is found, only LICENZA_NON_TROVATA is set and the method returns.
                // Every other license field keeps whatever value it already had.
                LICENZA_NON_TROVATA = (NumberTable.Get(2) != 0);
                return;
            }
            try
            {
                // LICENZA_DATAPAGAMENTO gets a default of now plus a table number of years before
                // parsing starts. A file without a DATAPAG line keeps this default.
                LICENZA_DATAPAGAMENTO = DateTime.Now.AddYears(NumberTable.Get(56));

                // FileMode, FileAccess and FileShare are cast from NumberTable entries, so the
                // open behaviour depends on those table values.
                FileStream _Fin = new FileStream(PERCORSO, (FileMode)NumberTable.Get(6), (FileAccess)NumberTable.Get(2), (FileShare)NumberTable.Get(6));
                MemoryStream _MemCifrario = new MemoryStream();

                // By this point PERCORSO can only hold this same path, so the file is always
                // decrypted into _MemCifrario before it is read.
                if (PERCORSO == Application.StartupPath + ResourceLookup.GetString(40698))
                {
                    Crypto.DecryptWithKeyFour(_Fin, _MemCifrario);
                }

                StreamReader _Lettore = new StreamReader(_MemCifrario);

                // The field separator character comes from NumberTable entry 79 and is shared by
                // every line of the file.
                var _Carattere = (char)NumberTable.Get(79);
                string rigatesto = "";
                while (rigatesto != null)
                {
                    rigatesto = _Lettore.ReadLine();
                    if (rigatesto != null)
                    {
                        // The separator array is sized from the table, and only the slot at index
                        // NumberTable.Get(1) gets the separator. Any other slot keeps the default
                        // '\0' character, which Split also treats as a separator.
                        char[] separatori = new char[NumberTable.Get(2)];
                        separatori[NumberTable.Get(1)] = _Carattere;
                        string[] datirighetesto = rigatesto.Split(separatori);
                        // Keys are matched case-insensitively through ToUpper, and unknown keys
                        // are ignored. A line that splits into too few fields throws when the
                        // value index is read. That jumps to the catch and stops reading the rest
                        // of the file.
                        switch (datirighetesto[NumberTable.Get(1)].ToUpper())
                        {
                            case "VERSIONE":
                                VERSIONE_LICENZA = Convert.ToInt32(datirighetesto[NumberTable.Get(2)].Trim());
                                break;

                            case "SN":
                                LICENZA_MATRICOLA = datirighetesto[NumberTable.Get(2)].Trim();
                                break;

                            case "CODER":
                                LICENZA_CODER = datirighetesto[NumberTable.Get(2)].Trim();
                                break;

                            case "CODER_QR":
                                LICENZA_QRCODER = datirighetesto[NumberTable.Get(2)].Trim();
                                break;

                            case "CODER_SN_LIC_IIC":
                                SN_LIC_IIC_CODER = datirighetesto[NumberTable.Get(2)].Trim();
                                break;

                            case "DATA_LICENZA_VALIDA_IIC":
                                // Dates are converted with the form's culture field, so a date
                                // written in a different format throws and ends parsing.
                                DATA_LICENZA_IIC = Convert.ToDateTime(datirighetesto[NumberTable.Get(2)].Trim(), culture);
                                break;

                            case "DATA":
                                LICENZA_DATA = Convert.ToDateTime(datirighetesto[NumberTable.Get(2)].Trim(), culture);
                                // A license date too far in the future is rejected with a message.
                                // For example, a date 30 days ahead gives Days = 30, which is then
                                // compared with table entry 910. This check and the expiry check
                                // below cannot both pass for the same date.
                                if ((LICENZA_DATA - DateTime.Today).Days > NumberTable.Get(910))
                                {
                                    MessageBox.Show(ResourceLookup.GetString(40838));
                                    LICENZA_INVALIDA = (NumberTable.Get(2) != 0);
                                }
                                // A date earlier than today marks the license expired and also
                                // sets BLOCCA_CODIFICA. Whatever else reads these two flags sees
                                // both change together.
                                if (LICENZA_DATA < DateTime.Today)
                                {
                                    LICENZA_SCADUTA = (NumberTable.Get(2) != 0);
                                    BLOCCA_CODIFICA = (NumberTable.Get(2) != 0);
                                }
                                break;

                            case "DATAPAG":
                                // The date from the file replaces the default set at the top. If
                                // that date is already past, LICENZA_PAGAMENTO_SCADUTA is set.
                                LICENZA_DATAPAGAMENTO = Convert.ToDateTime(datirighetesto[NumberTable.Get(2)].Trim(), culture);
                                if (LICENZA_DATAPAGAMENTO < DateTime.Today)
                                {
                                    LICENZA_PAGAMENTO_SCADUTA = (NumberTable.Get(2) != 0);
                                }
                                break;

                            case "NIS":
                                LICENZA_ID = datirighetesto[NumberTable.Get(2)].Trim();
                                break;

                            case "C3I":
                                LICENZA_C3I = Convert.ToDateTime(datirighetesto[NumberTable.Get(2)].Trim(), culture);
                                break;

                            case "C3IQR":
                                DATA_LICENZA_QR = Convert.ToDateTime(datirighetesto[NumberTable.Get(2)].Trim(), culture);
                                break;

                            case "SHARP":
                                // ABILITA_HPP_SHARP is set from table entry 2 only when the
                                // trimmed value equals resource string 40895. Any other value sets
                                // it from entry 1.
                                if (datirighetesto[NumberTable.Get(2)].Trim() == ResourceLookup.GetString(40895))
                                {
                                    ABILITA_HPP_SHARP = (NumberTable.Get(2) != 0);
                                }
                                else
                                {
                                    ABILITA_HPP_SHARP = (NumberTable.Get(1) != 0);
                                }
                                break;

                            case "CODER_INJUSE":
                                // CODER_INJUSE is parsed as an integer. Non-numeric text throws
                                // and lands in the catch.
                                LICENZA_MAX_INIETTORI_UTILIZZABILI = Convert.ToInt32(datirighetesto[NumberTable.Get(2)].Trim());
                                break;
                        }
                    }
                }
                // The reader, the memory buffer and the file stream are closed in that order once
                // every line has been read.
                _Lettore.Close();
                _Lettore.Dispose();
                _MemCifrario.Close();
                _MemCifrario.Dispose();
                _Fin.Close();
                _Fin.Dispose();
            }
            catch
            {
                // Any failure, whether in opening, decrypting, parsing or indexing, shows a single
                // message. Fields assigned before the failing line keep their new values.
                MessageBox.Show(ResourceLookup.GetString(40890));
            }

        }

        /// <summary>
        /// Advances fase_cilindro by at most one step per call. The phase equal to table entry 2
        /// sends the discharge and moves on to entry 4. The entry 4 phase resets the cylinder and
        /// programs it, then moves to entry 1. Any other phase does nothing, so the sequence needs
        /// repeated calls to complete.
        /// </summary>
        void UpdateCylinderPhase()
        {
            int fase = fase_cilindro;
            if (fase == NumberTable.Get(2))
            {
                // The discharge command is sent first, and the next call handles the reset.
                SendCommand(comando.SCARICO_CILINDRO, NumberTable.Get(1));
                fase_cilindro = NumberTable.Get(4);
            }
            else if (fase == NumberTable.Get(4))
            {
                // While the cylinder-not-at-rest alarm is raised, the method returns without
                // changing the phase. Later calls therefore keep retrying this step until the
                // alarm clears.
                if (allarme.CILINDRO_NON_A_RIPOSO)
                {
                    return;
                }
                SendCommand(comando.AZZERA_CILINDRO, NumberTable.Get(1));
                // The set command is IMPOSTA_CILINDRO followed by the STROKES count placed between
                // resource strings 40912 and 40914. It is sent only after the zeroing command.
                SendCommand(comando.IMPOSTA_CILINDRO + ResourceLookup.GetString(40912) + STROKES.ToString() + ResourceLookup.GetString(40914), NumberTable.Get(1));
                fase_cilindro = NumberTable.Get(1);
            }
        }

        /// <summary>
        /// Reads manufacturer/model pairs into the inct entries from an encrypted file in a special
        /// system folder. Nothing happens when the file is absent.
        /// </summary>
        private void LoadInjectorInfo()
        {
            FileCipher Crypto = new FileCipher();
            // The folder is chosen by casting NumberTable entry 39 to Environment.SpecialFolder.
            string PERCORSO = Environment.GetFolderPath((Environment.SpecialFolder)NumberTable.Get(39));
            if (File.Exists(PERCORSO + ResourceLookup.GetString(40925)))
            {
                try
                {
                    FileStream _Fin = new FileStream(PERCORSO + ResourceLookup.GetString(40925), (FileMode)NumberTable.Get(6), (FileAccess)NumberTable.Get(2), (FileShare)NumberTable.Get(6));
                    MemoryStream _MemCifrario = new MemoryStream();

                    Crypto.DecryptWithKeyThree(_Fin, _MemCifrario);

                    StreamReader _Lettore = new StreamReader(_MemCifrario);

                    var _Carattere = (char)NumberTable.Get(79);
                    string rigatesto = "";
                    // count starts at -1 so that the first NUM line moves it onto a valid slot.
                    // Each CHN line then writes the Model of the slot the latest NUM opened.
                    int count = -1;
                    while (rigatesto != null)
                    {
                        rigatesto = _Lettore.ReadLine();
                        if (rigatesto != null)
                        {
                            char[] separatori = new char[NumberTable.Get(2)];
                            separatori[NumberTable.Get(1)] = _Carattere;
                            string[] datirighetesto = rigatesto.Split(separatori);
                            // Keys here are only trimmed and not upper-cased, so they match
                            // case-sensitively, unlike LoadLicense.
                            switch (datirighetesto[NumberTable.Get(1)].Trim())
                            {
                                case "NUM":
                                    // Each NUM line opens a new slot. A CHN line before any NUM
                                    // indexes inct with -1 and throws, and more NUM lines than
                                    // inct can hold also throw. Both cases end in the catch.
                                    count += NumberTable.Get(2);
                                    inct[count].Manufacturer = datirighetesto[NumberTable.Get(2)].Trim();
                                    break;

                                case "CHN":
                                    // A second CHN line for the same NUM overwrites the Model set
                                    // by the first.
                                    inct[count].Model = datirighetesto[NumberTable.Get(2)].Trim();
                                    break;
                            }
                        }
                    }
                    _Lettore.Close();
                    _Lettore.Dispose();
                    _MemCifrario.Close();
                    _MemCifrario.Dispose();
                    _Fin.Close();
                    _Fin.Dispose();
                }
                catch
                {
                    // On any failure a message is shown, and entries filled before that point are
                    // kept.
                    MessageBox.Show(ResourceLookup.GetString(40954));
                }
            }
        }

        /// <summary>
        /// Builds ID_INFO from a prefix of the CPU WMI property and a suffix of a disk WMI
        /// property. An empty UNIT makes it first pick the root of the first ready drive.
        /// </summary>
        private void ReadHardwareInfo(string UNIT)
        {
            // The drive scan starts at index NumberTable.Get(1) and steps by NumberTable.Get(2),
            // stopping at the first drive that reports IsReady.
            bool NORMALE = (UNIT == string.Empty);
            if (NORMALE)
            {
                var ALL_DRIVE = DriveInfo.GetDrives();
                for (int f = NumberTable.Get(1); f < ALL_DRIVE.Length; f += NumberTable.Get(2))
                {
                    if (ALL_DRIVE[f].IsReady)
                    {
                        var ROOT = ALL_DRIVE[f].RootDirectory;
                        UNIT = ROOT.ToString();
                        break;
                    }
                }
            }
            // A trailing resource string 39956 is removed from UNIT by cutting the length down by
            // NumberTable.Get(4) characters.
            if (UNIT.EndsWith(ResourceLookup.GetString(39956)))
            {
                UNIT = UNIT.Substring(NumberTable.Get(1), UNIT.Length - NumberTable.Get(4));
            }

            //TRY CPU
            try
            {
                // Reads every instance of the WMI class in resource 39959. If there are several
                // instances, the last one's property wins, upper-cased.
                var mClass = new ManagementClass(ResourceLookup.GetString(39959));
                foreach (ManagementObject mObject in mClass.GetInstances())
                {
                    CPU_INFO = mObject.Properties[ResourceLookup.GetString(39943)].Value.ToString().ToUpper();
                }
            }
            catch
            {
                // If the WMI query or the property read fails, a fixed resource string stands in
                // for the CPU value. The Substring below then works on that string instead.
                CPU_INFO = ResourceLookup.GetString(39947);
            }

            ArrayList array = new ArrayList();
            // The first query builds one ClientInfo per result, holding two properties. The second
            // query below is matched against this list by position, not by any key.
            var searcher = new ManagementObjectSearcher(ResourceLookup.GetString(39987));
            foreach (var o in searcher.Get())
            {
                var d = (ManagementObject)o;
                var info = new ClientInfo();
                info.PrimaryText = d[ResourceLookup.GetString(40017)].ToString();
                info.SecondaryText = d[ResourceLookup.GetString(40031)].ToString();
                array.Add(info);
            }
            var searcherPD = new ManagementObjectSearcher(ResourceLookup.GetString(40013));
            int count = NumberTable.Get(1);
            foreach (var o in searcherPD.Get())
            {
                var d = (ManagementObject)o;
                // Results beyond the length of the first list are skipped, but count still
                // advances for each one.
                if (count < array.Count)
                {
                    var info = (ClientInfo)array[count];
                    // Entries whose SecondaryText equals resource 40047 are left out of the
                    // HDD_INFO choice.
                    if (info.SecondaryText != ResourceLookup.GetString(40047))
                    {
                        // A null property marks that entry's TertiaryText instead of changing
                        // HDD_INFO.
                        if (d[ResourceLookup.GetString(40043)] == null)
                        {
                            info.TertiaryText = ResourceLookup.GetString(40088);
                        }
                        else
                        {
                            // Each qualifying non-null result overwrites HDD_INFO, so the last
                            // matching disk decides the identifier.
                            HDD_INFO = d[ResourceLookup.GetString(40043)].ToString();
                        }
                    }
                }
                count += NumberTable.Get(2);
            }
            HDD_INFO = HDD_INFO.ToUpper();
            HDD_INFO = HDD_INFO.Trim();
            // A value shorter than NumberTable.Get(0) is padded by appending resource 40069 in a
            // loop whose start and step also come from the table. The suffix taken below then has
            // enough characters.
            if (HDD_INFO.Length < NumberTable.Get(0))
            {
                int r = NumberTable.Get(0) - HDD_INFO.Length;
                for (int j = NumberTable.Get(1); j < r; j += NumberTable.Get(2))
                {
                    HDD_INFO += ResourceLookup.GetString(40069);
                }
            }
            // ID_INFO joins the first NumberTable.Get(0) characters of CPU_INFO with the last
            // NumberTable.Get(0) characters of HDD_INFO. Changing either property or the pad
            // string changes the identifier.
            ID_INFO = CPU_INFO.Substring(NumberTable.Get(1), NumberTable.Get(0)) + HDD_INFO.Substring(HDD_INFO.Length - NumberTable.Get(0), NumberTable.Get(0));
        }

        /// <summary>
        /// Parses numeric text to float using the shared static CultureNumberFormat. It tries one
        /// decimal separator first and falls back to a second when parsing throws.
        /// </summary>
        public static float convertipunti(String numero)
        {
            string TXT = ResourceLookup.GetString(40071);
            // Records this method's name in the static METODO_CORRENTE before parsing, so that
            // field reflects the most recent call.
            METODO_CORRENTE = TXT;
            // One specific input string (40125) is replaced by another (40121) before any parsing
            // happens.
            if (numero == ResourceLookup.GetString(40125))
            {
                numero = ResourceLookup.GetString(40121);
            }

            try
            {
                // The separator change stays on the shared CultureNumberFormat after return. Other
                // code reading that format sees whichever separator the last call left in place.
                CultureNumberFormat.NumberDecimalSeparator = ResourceLookup.GetString(40100);
                return Single.Parse(numero, CultureNumberFormat);
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The retry uses the second separator and is not wrapped in its own try. If this
                // parse also fails, the exception reaches the caller.
                CultureNumberFormat.NumberDecimalSeparator = ResourceLookup.GetString(40102);
                return Single.Parse(numero, CultureNumberFormat);
            }
        }

        /// <summary>
        /// Closing handler: appends the usage counters to a text file, clears the four fan flags
        /// and sends them to the board, then disconnects the pulser board when one is configured.
        /// It finally ends the process.
        /// </summary>
        private void SaveStatisticsAndExit(object sender, CancelEventArgs e)
        {
            try
            {
                // The StreamWriter's append flag comes from a NumberTable comparison. Each line is
                // written as a resource prefix followed by a value.
                StreamWriter _wrcount = new StreamWriter(Application.StartupPath + ResourceLookup.GetString(40096), (NumberTable.Get(1) != 0));

                // Both TimeSpan counters are formatted with the format string in resource 40150.
                _wrcount.WriteLine(ResourceLookup.GetString(40104) + Counters.time_test.ToString(ResourceLookup.GetString(40150)));
                _wrcount.WriteLine(ResourceLookup.GetString(40153) + Counters.time_codifiche.ToString(ResourceLookup.GetString(40150)));

                _wrcount.WriteLine(ResourceLookup.GetString(40135) + Counters.numero_tests.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40141) + Counters.numero_codifiche.ToString());

                _wrcount.WriteLine(ResourceLookup.GetString(40139) + Counters.test_pompe.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40177) + Counters.test_iniettori.ToString());

                _wrcount.WriteLine(ResourceLookup.GetString(40191) + Counters.test_pompe_ixdalin.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40160) + Counters.test_pompe_delphi.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40169) + Counters.test_pompe_denso.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40210) + Counters.test_pompe_siemens.ToString());

                _wrcount.WriteLine(ResourceLookup.GetString(40219) + Counters.codifiche_ixdalin.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40204) + Counters.codifiche_delphi.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40245) + Counters.codifiche_denso.ToString());

                _wrcount.WriteLine(ResourceLookup.GetString(40254) + Counters.free_pompa.ToString());
                _wrcount.WriteLine(ResourceLookup.GetString(40231) + Counters.free_iniettori.ToString());

                // Any write failure is swallowed, so the counters may be lost, but the shutdown
                // steps below still run.
                _wrcount.Close();
            }
            catch
            {
            }
            // The fan flags must be assigned before SendFanOutputs, which is what sends the fan
            // state.
            FAN1 = (NumberTable.Get(1) != 0);
            FAN2 = (NumberTable.Get(1) != 0);
            FAN3 = (NumberTable.Get(1) != 0);
            FAN4 = (NumberTable.Get(1) != 0);
            SendFanOutputs();
            // The pulser board is disconnected only when the current board setting says a pulser
            // is present.
            if (FormTaraturaScheda.current_boardSetting.pulser)
            {
                PulserBoard.DisconnectBoard();
            }
            // Killing the process ends it immediately. The CancelEventArgs is never consulted, and
            // nothing after this handler runs.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Reads counters back into the static Counters fields from a tag/value text file split on
        /// the character from NumberTable entry 59.
        /// </summary>
        private void LoadStatistics()
        {
            try
            {
                StreamReader _fileletto = new StreamReader(Application.StartupPath + ResourceLookup.GetString(40232));

                var _delimita = (char)NumberTable.Get(59);
                string line = "";
                while (line != null)
                {
                    line = _fileletto.ReadLine();
                    // The loop ends when ReadLine returns null. The continue skips processing for
                    // that final null line.
                    if (line == null)
                    {
                        continue;
                    }

                    char[] separatori = new char[NumberTable.Get(2)];
                    separatori[NumberTable.Get(1)] = _delimita;
                    string[] substrings = line.Split(separatori);
                    // Tags are upper-cased and trimmed before matching, and unknown tags are
                    // ignored.
                    string tag = substrings[NumberTable.Get(1)].ToUpper().Trim();
                    switch (tag)
                    {
                        case "TIMETEST":
                            // TryParse sets the counter to TimeSpan.Zero when the text is not a
                            // valid duration, instead of throwing.
                            TimeSpan.TryParse(substrings[NumberTable.Get(2)], out Counters.time_test);
                            break;

                        case "TIMECODE":
                            TimeSpan.TryParse(substrings[NumberTable.Get(2)], out Counters.time_codifiche);
                            break;

                        case "CODES":
                            // Integer counters use Convert.ToInt32. Bad text or a line with no
                            // value field throws, and the remaining lines are not read.
                            Counters.numero_codifiche = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTS":
                            Counters.numero_tests = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTPUMPS":
                            Counters.test_pompe = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTINJS":
                            Counters.test_iniettori = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTBPS":
                            Counters.test_pompe_ixdalin = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTDPS":
                            Counters.test_pompe_delphi = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTDEPS":
                            Counters.test_pompe_denso = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "TESTSPS":
                            Counters.test_pompe_siemens = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "BPSCD":
                            Counters.codifiche_ixdalin = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "DPSCD":
                            Counters.codifiche_delphi = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "DEPSCD":
                            Counters.codifiche_denso = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "FREEPPERS":
                            Counters.free_pompa = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;

                        case "FREEINJS":
                            Counters.free_iniettori = Convert.ToInt32(substrings[NumberTable.Get(2)]);
                            break;
                    }
                }
                // Any error, including a missing file, is swallowed. Counters read before the
                // error keep their new values.
                _fileletto.Close();
            }
            catch
            {
            }
        }
    }
}
