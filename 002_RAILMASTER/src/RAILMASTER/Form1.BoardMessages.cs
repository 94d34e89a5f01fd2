/*
 * Turns one text reply from the board into live values on the form. The reply is first logged and,
 * if the command window asks for it, listed there. It is then dispatched on its method code to a
 * branch that updates alarm flags, converted readings and running filters kept in form fields. Raw
 * counts are converted with per-channel zero and gain fields (ZRDS with KRDS, ZT_TANK with
 * KT_TANK, and so on). Several readings pass through rank filters whose buffers and "old_" values
 * persist between calls, so each reply builds on what earlier replies left. Nothing here catches
 * exceptions, so a reply with too few fields or unparsable numbers stops part-way through its
 * branch, with the fields already written left as they are.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using log4net;
using System.Media;
using Microsoft.Win32;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Management;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using Support2;



namespace RAILMASTER
{
    public partial class Form1 : Form, Connections.CommunicationMember
    {
        /// <summary>
        /// Form fields are written directly from the calling thread. Only UpdateMessageList and
        /// aggiorna_raw are marshalled to the UI thread through Invoke, and Invoke blocks until
        /// each of them returns.
        /// </summary>
        private void ParseBoardMessage(string b, byte e)
        {
            // TimerPhase and scheda_risponde are updated before any parsing, so every reply that
            // reaches this method updates both, even one that later fails to parse or matches no
            // case.
            TimerPhase += NumberTable.dcn(2);
            scheda_risponde = NumberTable.dcn(2) != 0;
            METODO_CORRENTE = ResourceLookup.GetString(42285);

            // The method code is a fixed-width slice near the start of the reply. Substring throws
            // if the reply is shorter than that slice, and in that case nothing below runs.
            string METODO = b.Substring(NumberTable.dcn(1), NumberTable.dcn(6));
            int NUMERO_DATI_TROVATI;
            // DATO holds the fields after the header, as split by ParseFields. The branches index
            // it by position and cast entries to string, so each method expects its fields at
            // fixed positions, and a missing one throws when it is read.
            ArrayList DATO = ParseFields(b.Substring(NumberTable.dcn(7)));
            double numero_1;
            double numero_2;
            string AA = "";
            char AA_AA = (char)NumberTable.dcn(3);
            // SSS, TTT and SST replies go to the detail log and every other reply to the main log.
            // In both cases the full reply text follows a resource prefix.
            if ((METODO == "SSS") || (METODO == "TTT") || (METODO == "SST"))
            {
                PrintLogDetail(ResourceLookup.GetString(42306) + b);
            }
            else
            {
                PrintLog(ResourceLookup.GetString(42306) + b);
            }
            // The command-log entry is built only while the command window has logging switched
            // on.
            if (fboard.loggacomandi == true)
            {
                // Each reply is parsed on its own thread: the entry is built from this reply (b), and held until the
                // form has listed it, so a later reply cannot take its place.
                lock (fboard)
                {
                    fboard.messaggio = DateTime.Now.ToLongTimeString() + ResourceLookup.GetString(42352) + b;
                    RefreshHandler instance = new RefreshHandler(UpdateMessageList);
                    // Until the form's handle exists the Invoke is skipped, so replies that arrive
                    // before then are never listed.
                    if (this.IsHandleCreated) this.Invoke(instance);
                }
            }
            // CHK and any code matched by no case do nothing beyond the logging and bookkeeping
            // above.
            switch (METODO)
            {
                case "CHK":
                    #region case "CHK":
                    break;
                    #endregion
                case "VVV":
                    #region case "VVV":
                    // The version is the text of two fields joined with no separator. For example,
                    // fields "2" and "15" give "215".
                    VERSIONE_FIRMWARE = DATO[NumberTable.dcn(1)].ToString() + DATO[NumberTable.dcn(2)].ToString();
                    break;
                    #endregion
                case "MMM":
                    #region case "MMM":
                    // A serial is accepted only when its text is longer than a length threshold. A
                    // shorter one leaves both MATRICOLA_SCHEDA and taratura_scheda's copy
                    // unchanged.
                    if (DATO[NumberTable.dcn(1)].ToString().Length > NumberTable.dcn(4))
                    {
                        MATRICOLA_SCHEDA = DATO[NumberTable.dcn(1)].ToString();
                        taratura_scheda.matricola_scheda = DATO[NumberTable.dcn(1)].ToString();
                        break;
                    }
                    break;
                    #endregion
                case "SSS":
                    #region case "SSS":
                    // The first field is a status string read one character at a time. It must be
                    // long enough for the highest index the loop reads, or the indexing throws.
                    string ALLARMI = (string)DATO[NumberTable.dcn(1)];
                    char D;
                    // The loop walks the string from a high index down to zero. The inner switch
                    // subtracts an offset so each case label picks one character position, and
                    // positions with no case are passed over.
                    for (NUMERO_DATI_TROVATI = NumberTable.dcn(17); NUMERO_DATI_TROVATI > -1; NUMERO_DATI_TROVATI -= NumberTable.dcn(2))
                    {
                        D = ALLARMI[NUMERO_DATI_TROVATI];
                        switch (NUMERO_DATI_TROVATI - NumberTable.dcn(7))
                        {
                            default:
                                break;
                            case 11:
                                // Each flag takes one state when its character equals the compared
                                // code and the other state for any other character. An unexpected
                                // character therefore counts as the second state rather than being
                                // ignored.
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.TERMOSTATO = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.TERMOSTATO = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 10:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.EMERGENZA = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.EMERGENZA = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 9:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.COVER = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    // The previous COVER value is read before the assignment
                                    // below, so whether forza_stato_vacuum_on is set depends on
                                    // the state the last reply left. Moving this test after the
                                    // assignment would change when it fires.
                                    if (!allarme.COVER)
                                    {
                                        forza_stato_vacuum_on = NumberTable.dcn(2) != 0;
                                    }
                                    allarme.COVER = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 8:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.OILMIN = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.OILMIN = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 7:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.PRESSOSTATO_ARIA = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.PRESSOSTATO_ARIA = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 6:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.PRESSOSTATO = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.PRESSOSTATO = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 5:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.INVERTER1 = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.INVERTER1 = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 4:
                                if (D == NumberTable.dcn(66))
                                {
                                    allarme.INVERTER2 = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.INVERTER2 = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 3:
                                // MAGNETO, and the CILINDRO_NON_A_RIPOSO case below, compare
                                // against a different code from the other flags.
                                // CILINDRO_NON_A_RIPOSO also assigns its two states the other way
                                // round from the rest.
                                if (D == NumberTable.dcn(67))
                                {
                                    allarme.MAGNETO = NumberTable.dcn(1) != 0;
                                }
                                else
                                {
                                    allarme.MAGNETO = NumberTable.dcn(2) != 0;
                                }
                                break;
                            case 0:
                                if (D == NumberTable.dcn(67))
                                {
                                    allarme.CILINDRO_NON_A_RIPOSO = NumberTable.dcn(2) != 0;
                                }
                                else
                                {
                                    allarme.CILINDRO_NON_A_RIPOSO = NumberTable.dcn(1) != 0;
                                }
                                break;
                        }
                    }
                    // The reading is (counts minus ZRDS) times KRDS. For example, counts 1200,
                    // ZRDS 200 and KRDS 0.5 give 500. A result below the floor is raised to it.
                    COUNTS_RDS = DATO[NumberTable.dcn(2)].ToString();
                    numero_1 = double.Parse(COUNTS_RDS, BoardDecimalFormat) - ZRDS;
                    numero_1 = numero_1 * KRDS;
                    if (numero_1 < NumberTable.dnd(2))
                    {
                        numero_1 = NumberTable.dnd(2);
                    }
                    if (numero_1 < NumberTable.dnd(2))
                    {
                        numero_1 = NumberTable.dnd(2);
                    }
                    // ultimapressione is a shift register: each slot takes its neighbour's value
                    // and the new reading goes into the last slot, so the entry at the low end
                    // drops out.
                    for (int indice = NumberTable.dcn(2); indice < NumberTable.dcn(17); indice += NumberTable.dcn(2))
                    {
                        ultimapressione[indice] = ultimapressione[indice + NumberTable.dcn(2)];
                    }
                    ultimapressione[NumberTable.dcn(17)] = numero_1;
                    storagedata.presrail = NumberTable.dnd(2);
                    int sr;
                    // Both replacements inside this loop are written back into ultimapressione, so
                    // they persist into later averages. A slot still below a small limit takes the
                    // current reading when that reading is above the floor, which keeps a
                    // zero-filled buffer from dragging the mean down. When the current reading
                    // lies within a fixed band of PRESSIONE_SETTATA, every slot is overwritten
                    // with the set point, so the mean snaps exactly to it.
                    for (sr = NumberTable.dcn(2); sr < NumberTable.dcn(18); sr += NumberTable.dcn(2))
                    {
                        if (numero_1 > NumberTable.dnd(2) && ultimapressione[sr] < NumberTable.dnd(1))
                        {
                            ultimapressione[sr] = numero_1;
                        }
                        if ((numero_1 >= PRESSIONE_SETTATA - NumberTable.dcn(23)) && (numero_1 <= PRESSIONE_SETTATA + NumberTable.dcn(23)))
                        {
                            ultimapressione[sr] = PRESSIONE_SETTATA;
                        }
                        storagedata.presrail += ultimapressione[sr];
                    }
                    // The sum is divided by a fixed count and rounded. PRESSIONE_ATTUALE then
                    // takes only the integer part, so for example 149.7 becomes 149.
                    storagedata.presrail /= NumberTable.dnd(11);
                    storagedata.presrail = Math.Round(storagedata.presrail, NumberTable.dcn(1));
                    PRESSIONE_ATTUALE = (int)storagedata.presrail;
                    // This field goes through the same zero-then-gain conversion with ZT_TANK and
                    // KT_TANK. It is clamped to the floor and then passed through the rank filter
                    // described below.
                    rdsCountsLabelText = DATO[NumberTable.dcn(4)].ToString();
                    numero_1 = double.Parse(rdsCountsLabelText, BoardDecimalFormat);
                    storagedata.tempolio = (numero_1 - ZT_TANK) * KT_TANK;
                    if (storagedata.tempolio < NumberTable.dnd(2))
                    {
                        storagedata.tempolio = NumberTable.dnd(2);
                    }
                    // This window (the buffer's first slots, up to the last one written) is re-sorted
                    // after every insert, so slot order does not track
                    // age. A reading at or below the last filtered value enters at the low end and
                    // drops the element at the high end. A higher reading does the opposite. The
                    // output is a fixed rank of the sorted window, so one outlier at either end
                    // does not move it. The same scheme is used for the flow, pump temperature and
                    // pump inlet pressure windows.
                    if (storagedata.tempolio <= storagedata.old_tempolio)
                    {
                        for (int indice2 = NumberTable.dcn(12); indice2 > NumberTable.dcn(1); indice2 -= NumberTable.dcn(2))
                        {
                            ultimotempolio[indice2] = ultimotempolio[indice2 - NumberTable.dcn(2)];
                        }
                        ultimotempolio[NumberTable.dcn(1)] = storagedata.tempolio;
                    }
                    else
                    {
                        for (int indice2 = NumberTable.dcn(1); indice2 < NumberTable.dcn(12); indice2 += NumberTable.dcn(2))
                        {
                            ultimotempolio[indice2] = ultimotempolio[indice2 + NumberTable.dcn(2)];
                        }
                        ultimotempolio[NumberTable.dcn(12)] = storagedata.tempolio;
                    }
                    Array.Sort(ultimotempolio, NumberTable.dcn(1), NumberTable.dcn(12) + NumberTable.dcn(2));
                    // old_tempolio takes the filtered value rather than the raw one, so the next
                    // reply decides which end of the window to insert at by comparing against the
                    // filter output.
                    storagedata.tempolio = ultimotempolio[NumberTable.dcn(8)];
                    storagedata.old_tempolio = storagedata.tempolio;
                    T1_ATTUALE = storagedata.tempolio;
                    // The count is kept both as a number and as formatted text in COUNTS_INJ. A
                    // count of zero sets a fixed fluxinj. A positive count gives a value inversely
                    // proportional to count times KF_KOBOLD, so doubling the count halves it. A
                    // negative count matches neither test, and fluxinj keeps the value from the
                    // previous reply.
                    numero_2 = double.Parse((string)DATO[NumberTable.dcn(6)], BoardDecimalFormat);
                    COUNTS_INJ = numero_2.ToString(ResourceLookup.GetString(42393));
                    if (numero_2 == NumberTable.dnd(2))
                    {
                        storagedata.fluxinj = (float)NumberTable.dnc(8);
                    }
                    if (numero_2 > NumberTable.dnd(2))
                    {
                        numero_2 = NumberTable.dnd(45) * (NumberTable.dnd(1) / (numero_2 * KF_KOBOLD));
                        storagedata.fluxinj = Convert.ToSingle(numero_2);
                    }
                    // These two ifs behave as an if/else for ordinary numbers, because their
                    // conditions are complementary. The output rank sits at the middle of a wider
                    // window than the tempolio filter uses.
                    if (storagedata.fluxinj <= storagedata.old_fluxinj)
                    {
                        for (int indice = NumberTable.dcn(23); indice > NumberTable.dcn(1); indice -= NumberTable.dcn(2))
                        {
                            ultimoflux[indice] = ultimoflux[indice - NumberTable.dcn(2)];
                        }
                        ultimoflux[NumberTable.dcn(1)] = storagedata.fluxinj;
                    }
                    if (storagedata.fluxinj > storagedata.old_fluxinj)
                    {
                        for (int indice = NumberTable.dcn(1); indice < NumberTable.dcn(23); indice += NumberTable.dcn(2))
                        {
                            ultimoflux[indice] = ultimoflux[indice + NumberTable.dcn(2)];
                        }
                        ultimoflux[NumberTable.dcn(23)] = storagedata.fluxinj;
                    }
                    Array.Sort(ultimoflux, NumberTable.dcn(1), NumberTable.dcn(23) + NumberTable.dcn(2));
                    FLUSSO_BACKFLOW_INJ = (float)ultimoflux[NumberTable.dcn(12)];
                    storagedata.old_fluxinj = (float)ultimoflux[NumberTable.dcn(12)];
                    // In the pump tests the filtered value is rescaled into FLUSSO_PUMP and
                    // FLUSSO_BACKFLOW_INJ is replaced by a fixed value. In the injector tests
                    // FLUSSO_PUMP is fixed instead. The injector check runs second, so if flags of
                    // both kinds are set, it decides FLUSSO_PUMP.
                    if (TESTINCORSO_FREEPUMP || TESTINCORSO_POMPA)
                    {
                        FLUSSO_PUMP = FLUSSO_BACKFLOW_INJ / NumberTable.dnc(104);
                        FLUSSO_BACKFLOW_INJ = NumberTable.dnc(105);
                    }
                    if (TESTINCORSO_INIETTORE || TESTINCORSO_FREEINJ)
                    {
                        FLUSSO_PUMP = NumberTable.dnc(105);
                    }
                    // Convert.ToInt32 throws if the field is not a whole number, for example
                    // "1.5".
                    CILINDRO_M = Convert.ToInt32(DATO[NumberTable.dcn(8)].ToString(), BoardDecimalFormat);
                    float in_long = NumberTable.dnc(8);
                    // misura_cilindro_assente is set one way and then flipped when CILINDRO_M is
                    // below a threshold. Each reply therefore recomputes it from the current
                    // reading alone, with no memory of earlier replies.
                    misura_cilindro_assente = NumberTable.dcn(1) != 0;
                    if (CILINDRO_M < NumberTable.dcn(1))
                    {
                        misura_cilindro_assente = NumberTable.dcn(2) != 0;
                    }
                    // At or above the threshold misura_cilindro_pronta is set. While conta_misure
                    // is on, MISURE_CILINDRO_ATTUALI grows by a fixed step per reading, but only
                    // once it has itself reached the threshold, and it never passes
                    // MISURE_CILINDRO_NECESSARIE.
                    if (CILINDRO_M >= NumberTable.dcn(1))
                    {
                        misura_cilindro_pronta = NumberTable.dcn(2) != 0;
                        if (conta_misure == true)
                        {
                            if (MISURE_CILINDRO_ATTUALI >= NumberTable.dcn(1))
                            {
                                MISURE_CILINDRO_ATTUALI += NumberTable.dcn(2);
                                if (MISURE_CILINDRO_ATTUALI > MISURE_CILINDRO_NECESSARIE) { MISURE_CILINDRO_ATTUALI = MISURE_CILINDRO_NECESSARIE; }
                            }
                        }
                        // The value is CILINDRO_M times DCYL squared times a constant, so doubling
                        // DCYL quadruples it. With INJ_FILTERMAX at zero this value is used
                        // directly.
                        if (INJ_FILTERMAX == 0)
                        {
                            FLUSSO_INJ_CILINDRO = Convert.ToSingle((CILINDRO_M * (DCYL * DCYL)) * NumberTable.dnd(46));
                        }
                        else
                        {
                            // Otherwise buffercilindro is shifted and the new value is written at
                            // index INJ_FILTERMAX, which must be less than the array's length or
                            // the write throws. The mean then counts only slots above a threshold,
                            // so slots that never received a reading do not lower it.
                            in_long = Convert.ToSingle((CILINDRO_M * (DCYL * DCYL)) * NumberTable.dnd(46));
                            for (int sw = NumberTable.dcn(1); sw < INJ_FILTERMAX; sw += NumberTable.dcn(2))
                            {
                                buffercilindro[sw] = buffercilindro[sw + NumberTable.dcn(2)];
                            }
                            buffercilindro[INJ_FILTERMAX] = in_long;
                            numero_1 = NumberTable.dnd(2);
                            int PresenzaDatiFlusso = NumberTable.dcn(1);
                            for (int sw = NumberTable.dcn(1); sw < INJ_FILTERMAX + NumberTable.dcn(2); sw += NumberTable.dcn(2))
                            {
                                if (buffercilindro[sw] > NumberTable.dnc(31))
                                {
                                    PresenzaDatiFlusso += NumberTable.dcn(2);
                                    numero_1 += buffercilindro[sw];
                                }
                            }
                            numero_1 /= PresenzaDatiFlusso;
                            FLUSSO_INJ_CILINDRO = (float)numero_1;
                        }
                        // The value is rounded here, before AddStroke and the stored field see it.
                        FLUSSO_INJ_CILINDRO = (float)Math.Round(FLUSSO_INJ_CILINDRO, NumberTable.dcn(4));
                        // aggiorna_raw runs on the UI thread through Invoke and blocks until it
                        // returns; before the window exists (a reply during the constructor) it is
                        // skipped, as the log update above is.
                        AddStroke(FLUSSO_INJ_CILINDRO);
                        RefreshHandler refresh_on_form_thread = new RefreshHandler(aggiorna_raw);
                        if (this.IsHandleCreated) this.Invoke(refresh_on_form_thread);
                    }
                    // counts_rt keeps the raw text, and Convert.ToInt32 on it throws if that text
                    // is not a whole number. A reading at or below the threshold leaves
                    // TEMPO_RISPOSTA_RILEVATO and the buffer unchanged.
                    counts_rt = DATO[NumberTable.dcn(9)].ToString();
                    int trx = Convert.ToInt32((string)DATO[NumberTable.dcn(9)]);
                    if (trx > NumberTable.dcn(926))
                    {
                        // Above the threshold the count is divided by a constant, truncated to
                        // int, and shifted by the calibration offset selected by RT_id before it
                        // joins the buffer.
                        trx = (int)(trx / NumberTable.dnc(35)) + FormTaraturaScheda.current_boardSetting.RT_offset[(int)RT_id];
                        int somma;
                        int tx;
                        for (int g = NumberTable.dcn(2); g < BUFFER_TR_MAX; g += NumberTable.dcn(2))
                        {
                            buffer_tempo_risposta[g] = buffer_tempo_risposta[g + NumberTable.dcn(2)];
                        }
                        buffer_tempo_risposta[BUFFER_TR_MAX] = trx;
                        // Only slots above -1 are counted, so slots holding -1 are left out of
                        // both the sum and the divisor. The integer division truncates; for
                        // example, a sum of 1003 over 4 slots gives 250.
                        somma = NumberTable.dcn(1);
                        tx = NumberTable.dcn(1);
                        for (int yr = NumberTable.dcn(2); yr < BUFFER_TR_MAX + NumberTable.dcn(2); yr += NumberTable.dcn(2))
                        {
                            if (buffer_tempo_risposta[yr] > -1)
                            {
                                tx += NumberTable.dcn(2);
                                somma += buffer_tempo_risposta[yr];
                            }
                        }
                        trx = somma / tx;
                        TEMPO_RISPOSTA_RILEVATO = trx;
                    }
                    break;
                    #endregion
                case "TTT":
                    #region case "TTT":
                    // Both temperatures are (counts minus zero) times gain, each clamped to the
                    // floor. T2_ATTUALE is used as converted, while T3_ATTUALE also feeds the
                    // ultimotempuscitapompa window below.
                    rdsCountsBackupText = DATO[NumberTable.dcn(1)].ToString();
                    numero_1 = double.Parse(rdsCountsBackupText, BoardDecimalFormat);
                    T2_ATTUALE = (numero_1 - ZT_R) * KT_R;
                    if (T2_ATTUALE < NumberTable.dnd(2))
                    {
                        T2_ATTUALE = NumberTable.dnd(2);
                    }
                    rdsCountsRawText = DATO[NumberTable.dcn(2)].ToString();
                    numero_1 = double.Parse(rdsCountsRawText, BoardDecimalFormat);
                    T3_ATTUALE = (numero_1 - ZT_OUT) * KT_OUT;
                    if (T3_ATTUALE < NumberTable.dnd(2))
                    {
                        T3_ATTUALE = NumberTable.dnd(2);
                    }
                    if (T3_ATTUALE <= storagedata.old_tempuscitapompa)
                    { 
                        for (int indice = NumberTable.dcn(12); indice > NumberTable.dcn(1); indice -= NumberTable.dcn(2))
                        {
                            ultimotempuscitapompa[indice] = ultimotempuscitapompa[indice - NumberTable.dcn(2)];
                        }
                        ultimotempuscitapompa[NumberTable.dcn(1)] = T3_ATTUALE;
                    }
                    else
                    {
                        for (int indice = NumberTable.dcn(1); indice < NumberTable.dcn(12); indice += NumberTable.dcn(2))
                        {
                            ultimotempuscitapompa[indice] = ultimotempuscitapompa[indice + NumberTable.dcn(2)];
                        }
                        ultimotempuscitapompa[NumberTable.dcn(12)] = T3_ATTUALE;
                    }
                    Array.Sort(ultimotempuscitapompa, NumberTable.dcn(1), NumberTable.dcn(12) + NumberTable.dcn(2));
                    storagedata.tempuscitapompa = (float)ultimotempuscitapompa[NumberTable.dcn(8)];
                    // Keeping the filtered value in old_tempuscitapompa means the next reply
                    // chooses its insertion end from the filter output.
                    storagedata.old_tempuscitapompa = storagedata.tempuscitapompa;

                    FLUSSO_BACKFLOW_PUMP = storagedata.fluxpompa;
                    // fluxpompa has the same inverse form as fluxinj, with KF_TITAN as the count
                    // factor. A value outside a fixed range is replaced by a fixed value before it
                    // enters the window, so out-of-range spikes never reach the filter.
                    numero_1 = double.Parse((string)DATO[NumberTable.dcn(4)], BoardDecimalFormat);
                    COUNTS_PUMP = numero_1.ToString(ResourceLookup.GetString(42393));
                    numero_1 = NumberTable.dnd(47) * (NumberTable.dnd(1) / (numero_1 * KF_TITAN));
                    storagedata.fluxpompa = (float)numero_1;
                    if ((storagedata.fluxpompa < NumberTable.dnc(8)) || (storagedata.fluxpompa > NumberTable.dnc(106)))
                    {
                        storagedata.fluxpompa = NumberTable.dnc(8);
                    }
                    if (storagedata.fluxpompa <= storagedata.old_fluxpompa)
                    {
                        for (int indice = NumberTable.dcn(23); indice > NumberTable.dcn(1); indice -= NumberTable.dcn(2)) ultimofluxpompa[indice] = ultimofluxpompa[indice - NumberTable.dcn(2)];
                        ultimofluxpompa[NumberTable.dcn(1)] = storagedata.fluxpompa;
                    }
                    else
                    {
                        for (int indice = NumberTable.dcn(1); indice < NumberTable.dcn(23); indice += NumberTable.dcn(2)) ultimofluxpompa[indice] = ultimofluxpompa[indice + NumberTable.dcn(2)];
                        ultimofluxpompa[NumberTable.dcn(23)] = storagedata.fluxpompa;
                    }
                    Array.Sort(ultimofluxpompa, NumberTable.dcn(1), NumberTable.dcn(23) + NumberTable.dcn(2));
                    storagedata.fluxpompa = (float)ultimofluxpompa[NumberTable.dcn(12)];
                    storagedata.old_fluxpompa = storagedata.fluxpompa;
                    FLUSSO_BACKFLOW_PUMP = storagedata.fluxpompa;

                    COUNTS_P1 = DATO[NumberTable.dcn(6)].ToString();
                    numero_1 = double.Parse(COUNTS_P1, BoardDecimalFormat);
                    // This channel is counts times KP_IP plus IP_IP, a gain-then-offset form
                    // unlike the zero-then-gain channels above. For example, counts 1000, KP_IP
                    // 0.01 and IP_IP -2 give 8. The result is not clamped before filtering.
                    double temp_press_ingr = (numero_1 * KP_IP) + IP_IP;
                    if (temp_press_ingr <= storagedata.old_pressione_ingresso)
                    {
                        for (int sdf = NumberTable.dcn(12); sdf > NumberTable.dcn(1); sdf -= NumberTable.dcn(2)) ultimopresalim_pompa[sdf] = ultimopresalim_pompa[sdf - NumberTable.dcn(2)];
                        ultimopresalim_pompa[NumberTable.dcn(1)] = temp_press_ingr;
                    }
                    else
                    {
                        for (int sdf = NumberTable.dcn(1); sdf < NumberTable.dcn(12); sdf += NumberTable.dcn(2)) ultimopresalim_pompa[sdf] = ultimopresalim_pompa[sdf + NumberTable.dcn(2)];
                        ultimopresalim_pompa[NumberTable.dcn(12)] = temp_press_ingr;
                    }
                    Array.Sort(ultimopresalim_pompa, NumberTable.dcn(1), NumberTable.dcn(12) + NumberTable.dcn(2));
                    PRESSIONE_INPUT_POMPA = ultimopresalim_pompa[NumberTable.dcn(8)];
                    storagedata.old_pressione_ingresso = PRESSIONE_INPUT_POMPA;

                    p1CountsBackupText = DATO[NumberTable.dcn(7)].ToString();
                    numero_1 = double.Parse(p1CountsBackupText, BoardDecimalFormat);
                    // PRESSIONE_INTERNA_POMPA uses ZP_TP and KP_TP and is stored with no clamp and
                    // no filter.
                    PRESSIONE_INTERNA_POMPA = (numero_1 - ZP_TP) * KP_TP;

                    break;
                    #endregion
                case "SST":
                    #region case "SST":
                    // Each flag is one character cut out with Substring and converted with
                    // Convert.ToChar, which throws unless the slice is exactly one character long.
                    // The string must therefore reach every position read below.
                    AA = (string)DATO[NumberTable.dcn(1)];
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(14), NumberTable.dcn(2)));
                    // A flag changes only when its character equals one of the two compared codes.
                    // Any other character leaves the field as the last reply set it.
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.CILINDRO = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.CILINDRO = NumberTable.dcn(2) != 0;
                        if (allarme.CILINDRO == true)
                        {
                            // fase_cilindro is started only from zero, so a phase already under
                            // way is not reset by later replies that repeat the same flag.
                            if (fase_cilindro == 0)
                            {
                                fase_cilindro = NumberTable.dcn(2);
                            }
                        }
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(13), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.LOCK = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.LOCK = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(12), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.DRIVER_HV = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.DRIVER_HV = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(11), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U69 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U69 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(0), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U52 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U52 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(10), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U17 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U17 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(9), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U65 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U65 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(8), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U26 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U26 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(7), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.U20 = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.U20 = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(6), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.ENCODER_READY = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.ENCODER_READY = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(4), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        allarme.RT_BOARD = NumberTable.dcn(1) != 0;
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        allarme.RT_BOARD = NumberTable.dcn(2) != 0;
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(2), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        // STATO_RESISTANCE and STATO_FAN follow their flags, and keep their
                        // previous text when the character matches neither code.
                        resistenza_attiva = NumberTable.dcn(1) != 0;
                        STATO_RESISTANCE = ResourceLookup.GetString(42373);
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        resistenza_attiva = NumberTable.dcn(2) != 0;
                        STATO_RESISTANCE = ResourceLookup.GetString(42369);
                    }
                    AA_AA = Convert.ToChar(AA.Substring(NumberTable.dcn(1), NumberTable.dcn(2)));
                    if (AA_AA == NumberTable.dcn(66))
                    {
                        ventola_attiva = NumberTable.dcn(1) != 0;
                        STATO_FAN = ResourceLookup.GetString(42373);
                    }
                    else if (AA_AA == NumberTable.dcn(67))
                    {
                        ventola_attiva = NumberTable.dcn(2) != 0;
                        STATO_FAN = ResourceLookup.GetString(42369);
                    }

                    // These fields are parsed with BoardDecimalFormat and stored without any zero,
                    // gain, clamp or filter.
                    TENSIONE_HV1 = double.Parse((string)DATO[NumberTable.dcn(2)], BoardDecimalFormat);
                    TENSIONE_HV2 = double.Parse((string)DATO[NumberTable.dcn(4)], BoardDecimalFormat);
                    ENCODER_MOTORE = double.Parse((string)DATO[NumberTable.dcn(6)], BoardDecimalFormat);
                    BATTUTE_BURETTA = double.Parse((string)DATO[NumberTable.dcn(7)], BoardDecimalFormat);
                    POSIZIONE_RIGA = double.Parse((string)DATO[NumberTable.dcn(8)], BoardDecimalFormat);
                    break;
                    #endregion
            }
        }

        /// <summary>
        /// Appends a timestamped line with CILINDRO_M and a value computed from it to frawdata's
        /// list. The value is the unfiltered, unrounded product, so it can differ from
        /// FLUSSO_INJ_CILINDRO when INJ_FILTERMAX is non-zero. Any exception is shown in a message
        /// box instead of being thrown back through Invoke to the thread that parsed the reply.
        /// </summary>
        public void aggiorna_raw()
        {
            try
            {
                float portata = Convert.ToSingle(CILINDRO_M * (DCYL * DCYL) * NumberTable.dnd(46));
                frawdata.listBox1.Items.Add(DateTime.Now.ToString(ResourceLookup.GetString(42380)) + ResourceLookup.GetString(42417) + CILINDRO_M + ResourceLookup.GetString(42431) + portata.ToString(ResourceLookup.GetString(42427)));
                // The selection is set relative to the item count after each append, so the
                // highlighted line moves along with newly added lines.
                frawdata.listBox1.SelectedIndex = frawdata.listBox1.Items.Count - NumberTable.dcn(2);
            }
            catch (Exception a)
            {
                MessageBox.Show(a.ToString());
            }
        }
    }
}
