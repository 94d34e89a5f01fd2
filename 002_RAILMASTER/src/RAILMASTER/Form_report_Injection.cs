/*
 * Exposes workshop, customer and injector test data held in static fields of Form1 as read-only
 * string properties, for code that reads values by property name. Every getter reads Form1 at the
 * moment it is called, so nothing is cached except the address built in the constructor. The
 * static CurrentInjector selects which injector all inj* properties describe, so it must be set
 * before those properties are read. The twenty inj1_N groups each expose the same five fields of
 * one datatest entry, mapped onto a fixed, non-contiguous set of column indices. ClassTests has no
 * members beyond an empty constructor.
 */
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

using System.Text;
using System.Drawing.Imaging;
using System.Security.Cryptography;



namespace RAILMASTER
{
    /// <summary>
    /// Holds no test data of its own; each property reaches into Form1, so its values change
    /// whenever Form1's static fields or CurrentInjector change.
    /// </summary>
    public class ClasseReportInj
    {
        /// <summary>
        /// Shared by every instance. It is the first index into OLD_CODICE, NEW_CODICE,
        /// datiiniettore and datatest, so a value outside those arrays' bounds makes every inj
        /// getter throw IndexOutOfRangeException.
        /// </summary>
        public static int CurrentInjector = 1; //scelta injector
        /// <summary>
        /// Built once, so changes to Form1's address fields after construction do not show up here,
        /// unlike the property-based values.
        /// </summary>
        public string indirizzo ;
	
        public ClasseReportInj()
        {
            // Joins the three parts with " - ", e.g. "A", "B" and "C" give "A - B - C".
            indirizzo = Form1.INDIRIZZO + " - " + Form1.CITTA + " - " + Form1.STATO;
        }

        /// <summary>
        /// Puts a "file:" prefix before the startup folder and appends "/logo.jpg" with a forward
        /// slash, e.g. a startup path of C:\App gives "file:C:\App/logo.jpg".
        /// </summary>
        public string LOGOPATH { get { return "file:" + System.Windows.Forms.Application.StartupPath + "/logo.jpg"; } }

        public string DATI_SOFTWARE { get { return Form1.INTESTAZIONE; } }
        /// <summary>
        /// Prefixes each release value with a letter and separates them with spaces. Releases 1, 2,
        /// 3 and 4 give "B1 C2 D3 S4", with the resource string for id 18632 appended directly
        /// after it.
        /// </summary>
        public string DATI_PARAMETRI { get { return "B" + Form1.RELEASE_IXDALIN + " C" + Form1.RELEASE_DELPHI + " D" + Form1.RELEASE_DENSO + " S" + Form1.RELEASE_SIEMENS + Support2.ResourceLookup.GetString(18632); } }

        /// <summary>
        /// Returns the selected injector number as text, e.g. "1" at its default.
        /// </summary>
        public string INJ_CURRENT { get { return (CurrentInjector).ToString(); } }

        /// <summary>
        /// The customer properties pass Form1's values through unchanged, including null.
        /// </summary>
        public string clienteNAME { get { return Form1.CLIENTENAME; } }

        public string clienteADDRESS { get { return Form1.CLIENTEADDRESS; } }

        public string clienteTEL { get { return Form1.CLIENTETEL; } }

        public string scritta_valori_misura
        {
            get
            {
                // "P" returns the same text as "E". Any code not listed, including null, falls
                // back to the "I" text.
                switch (Form1.LINGUA)
                {
                    case "I": return "VALORI [mm³]";
                    case "G": return "VALEUR [mm³]";
                    case "E": return "VALUE [mm³]";
                    case "S": return "VALOR [mm³]";
                    case "P": return "VALUE [mm³]";
                    default: return "VALORI [mm³]";
                }

            }
        }


        /// <summary>
        /// The old and new codes and the serial below all come from the entry selected by
        /// CurrentInjector.
        /// </summary>
        public string inj_vecchiocodice { get { return Form1.OLD_CODICE[CurrentInjector]; } }
        public string inj_nuovocodice { get { return Form1.NEW_CODICE[CurrentInjector]; } }
        public string inj_seriale { get { return Form1.datiiniettore[CurrentInjector].Serial; } }
        /// <summary>
        /// Report row 1 reads datatest column 1. Each row exposes nometest, valori_nominali,
        /// valori_test, esito and codifica of one column. Rows 1 to 20 read columns 1, 3, 5, 6
        /// through 21 and 23, so no property reads columns 2, 4 or 22.
        /// </summary>
        public string inj1_1_nometest { get { return Form1.datatest[CurrentInjector, 1].nometest; } }
        public string inj1_1_valorinominali { get { return Form1.datatest[CurrentInjector, 1].valori_nominali; } }
        public string inj1_1_valoritest { get { return Form1.datatest[CurrentInjector, 1].valori_test; } }
        public string inj1_1_esito { get { return Form1.datatest[CurrentInjector, 1].esito; } }
        public string inj1_1_codifica { get { return Form1.datatest[CurrentInjector, 1].codifica; } }
        /// <summary>
        /// Row 2 reads column 3, skipping column 2.
        /// </summary>
        public string inj1_2_nometest { get { return Form1.datatest[CurrentInjector, 3].nometest; } }
        public string inj1_2_valorinominali { get { return Form1.datatest[CurrentInjector, 3].valori_nominali; } }
        public string inj1_2_valoritest { get { return Form1.datatest[CurrentInjector, 3].valori_test; } }
        public string inj1_2_esito { get { return Form1.datatest[CurrentInjector, 3].esito; } }
        public string inj1_2_codifica { get { return Form1.datatest[CurrentInjector, 3].codifica; } }
        /// <summary>
        /// Row 3 reads column 5, skipping column 4.
        /// </summary>
        public string inj1_3_nometest { get { return Form1.datatest[CurrentInjector, 5].nometest; } }
        public string inj1_3_valorinominali { get { return Form1.datatest[CurrentInjector, 5].valori_nominali; } }
        public string inj1_3_valoritest { get { return Form1.datatest[CurrentInjector, 5].valori_test; } }
        public string inj1_3_esito { get { return Form1.datatest[CurrentInjector, 5].esito; } }
        public string inj1_3_codifica { get { return Form1.datatest[CurrentInjector, 5].codifica; } }
        /// <summary>
        /// From row 4 through row 19, row N reads column N + 2, e.g. row 4 reads column 6 and row
        /// 19 reads column 21.
        /// </summary>
        public string inj1_4_nometest { get { return Form1.datatest[CurrentInjector, 6].nometest; } }
        public string inj1_4_valorinominali { get { return Form1.datatest[CurrentInjector, 6].valori_nominali; } }
        public string inj1_4_valoritest { get { return Form1.datatest[CurrentInjector, 6].valori_test; } }
        public string inj1_4_esito { get { return Form1.datatest[CurrentInjector, 6].esito; } }
        public string inj1_4_codifica { get { return Form1.datatest[CurrentInjector, 6].codifica; } }
        public string inj1_5_nometest { get { return Form1.datatest[CurrentInjector, 7].nometest; } }
        public string inj1_5_valorinominali { get { return Form1.datatest[CurrentInjector, 7].valori_nominali; } }
        public string inj1_5_valoritest { get { return Form1.datatest[CurrentInjector, 7].valori_test; } }
        public string inj1_5_esito { get { return Form1.datatest[CurrentInjector, 7].esito; } }
        public string inj1_5_codifica { get { return Form1.datatest[CurrentInjector, 7].codifica; } }
        public string inj1_6_nometest { get { return Form1.datatest[CurrentInjector, 8].nometest; } }
        public string inj1_6_valorinominali { get { return Form1.datatest[CurrentInjector, 8].valori_nominali; } }
        public string inj1_6_valoritest { get { return Form1.datatest[CurrentInjector, 8].valori_test; } }
        public string inj1_6_esito { get { return Form1.datatest[CurrentInjector, 8].esito; } }
        public string inj1_6_codifica { get { return Form1.datatest[CurrentInjector, 8].codifica; } }
        public string inj1_7_nometest { get { return Form1.datatest[CurrentInjector, 9].nometest; } }
        public string inj1_7_valorinominali { get { return Form1.datatest[CurrentInjector, 9].valori_nominali; } }
        public string inj1_7_valoritest { get { return Form1.datatest[CurrentInjector, 9].valori_test; } }
        public string inj1_7_esito { get { return Form1.datatest[CurrentInjector, 9].esito; } }
        public string inj1_7_codifica { get { return Form1.datatest[CurrentInjector, 9].codifica; } }
        public string inj1_8_nometest { get { return Form1.datatest[CurrentInjector, 10].nometest; } }
        public string inj1_8_valorinominali { get { return Form1.datatest[CurrentInjector, 10].valori_nominali; } }
        public string inj1_8_valoritest { get { return Form1.datatest[CurrentInjector, 10].valori_test; } }
        public string inj1_8_esito { get { return Form1.datatest[CurrentInjector, 10].esito; } }
        public string inj1_8_codifica { get { return Form1.datatest[CurrentInjector, 10].codifica; } }
        public string inj1_9_nometest { get { return Form1.datatest[CurrentInjector, 11].nometest; } }
        public string inj1_9_valorinominali { get { return Form1.datatest[CurrentInjector, 11].valori_nominali; } }
        public string inj1_9_valoritest { get { return Form1.datatest[CurrentInjector, 11].valori_test; } }
        public string inj1_9_esito { get { return Form1.datatest[CurrentInjector, 11].esito; } }
        public string inj1_9_codifica { get { return Form1.datatest[CurrentInjector, 11].codifica; } }
        public string inj1_10_nometest { get { return Form1.datatest[CurrentInjector, 12].nometest; } }
        public string inj1_10_valorinominali { get { return Form1.datatest[CurrentInjector, 12].valori_nominali; } }
        public string inj1_10_valoritest { get { return Form1.datatest[CurrentInjector, 12].valori_test; } }
        public string inj1_10_esito { get { return Form1.datatest[CurrentInjector, 12].esito; } }
        public string inj1_10_codifica { get { return Form1.datatest[CurrentInjector, 12].codifica; } }
        public string inj1_11_nometest { get { return Form1.datatest[CurrentInjector, 13].nometest; } }
        public string inj1_11_valorinominali { get { return Form1.datatest[CurrentInjector, 13].valori_nominali; } }
        public string inj1_11_valoritest { get { return Form1.datatest[CurrentInjector, 13].valori_test; } }
        public string inj1_11_esito { get { return Form1.datatest[CurrentInjector, 13].esito; } }
        public string inj1_11_codifica { get { return Form1.datatest[CurrentInjector, 13].codifica; } }
        public string inj1_12_nometest { get { return Form1.datatest[CurrentInjector, 14].nometest; } }
        public string inj1_12_valorinominali { get { return Form1.datatest[CurrentInjector, 14].valori_nominali; } }
        public string inj1_12_valoritest { get { return Form1.datatest[CurrentInjector, 14].valori_test; } }
        public string inj1_12_esito { get { return Form1.datatest[CurrentInjector, 14].esito; } }
        public string inj1_12_codifica { get { return Form1.datatest[CurrentInjector, 14].codifica; } }
        public string inj1_13_nometest { get { return Form1.datatest[CurrentInjector, 15].nometest; } }
        public string inj1_13_valorinominali { get { return Form1.datatest[CurrentInjector, 15].valori_nominali; } }
        public string inj1_13_valoritest { get { return Form1.datatest[CurrentInjector, 15].valori_test; } }
        public string inj1_13_esito { get { return Form1.datatest[CurrentInjector, 15].esito; } }
        public string inj1_13_codifica { get { return Form1.datatest[CurrentInjector, 15].codifica; } }
        public string inj1_14_nometest { get { return Form1.datatest[CurrentInjector, 16].nometest; } }
        public string inj1_14_valorinominali { get { return Form1.datatest[CurrentInjector, 16].valori_nominali; } }
        public string inj1_14_valoritest { get { return Form1.datatest[CurrentInjector, 16].valori_test; } }
        public string inj1_14_esito { get { return Form1.datatest[CurrentInjector, 16].esito; } }
        public string inj1_14_codifica { get { return Form1.datatest[CurrentInjector, 16].codifica; } }
        public string inj1_15_nometest { get { return Form1.datatest[CurrentInjector, 17].nometest; } }
        public string inj1_15_valorinominali { get { return Form1.datatest[CurrentInjector, 17].valori_nominali; } }
        public string inj1_15_valoritest { get { return Form1.datatest[CurrentInjector, 17].valori_test; } }
        public string inj1_15_esito { get { return Form1.datatest[CurrentInjector, 17].esito; } }
        public string inj1_15_codifica { get { return Form1.datatest[CurrentInjector, 17].codifica; } }
        public string inj1_16_nometest { get { return Form1.datatest[CurrentInjector, 18].nometest; } }
        public string inj1_16_valorinominali { get { return Form1.datatest[CurrentInjector, 18].valori_nominali; } }
        public string inj1_16_valoritest { get { return Form1.datatest[CurrentInjector, 18].valori_test; } }
        public string inj1_16_esito { get { return Form1.datatest[CurrentInjector, 18].esito; } }
        public string inj1_16_codifica { get { return Form1.datatest[CurrentInjector, 18].codifica; } }
        public string inj1_17_nometest { get { return Form1.datatest[CurrentInjector, 19].nometest; } }
        public string inj1_17_valorinominali { get { return Form1.datatest[CurrentInjector, 19].valori_nominali; } }
        public string inj1_17_valoritest { get { return Form1.datatest[CurrentInjector, 19].valori_test; } }
        public string inj1_17_esito { get { return Form1.datatest[CurrentInjector, 19].esito; } }
        public string inj1_17_codifica { get { return Form1.datatest[CurrentInjector, 19].codifica; } }
        public string inj1_18_nometest { get { return Form1.datatest[CurrentInjector, 20].nometest; } }
        public string inj1_18_valorinominali { get { return Form1.datatest[CurrentInjector, 20].valori_nominali; } }
        public string inj1_18_valoritest { get { return Form1.datatest[CurrentInjector, 20].valori_test; } }
        public string inj1_18_esito { get { return Form1.datatest[CurrentInjector, 20].esito; } }
        public string inj1_18_codifica { get { return Form1.datatest[CurrentInjector, 20].codifica; } }
        public string inj1_19_nometest { get { return Form1.datatest[CurrentInjector, 21].nometest; } }
        public string inj1_19_valorinominali { get { return Form1.datatest[CurrentInjector, 21].valori_nominali; } }
        public string inj1_19_valoritest { get { return Form1.datatest[CurrentInjector, 21].valori_test; } }
        public string inj1_19_esito { get { return Form1.datatest[CurrentInjector, 21].esito; } }
        public string inj1_19_codifica { get { return Form1.datatest[CurrentInjector, 21].codifica; } }
        /// <summary>
        /// Row 20 reads column 23, skipping column 22.
        /// </summary>
        public string inj1_20_nometest { get { return Form1.datatest[CurrentInjector, 23].nometest; } }
        public string inj1_20_valorinominali { get { return Form1.datatest[CurrentInjector, 23].valori_nominali; } }
        public string inj1_20_valoritest { get { return Form1.datatest[CurrentInjector, 23].valori_test; } }
        public string inj1_20_esito { get { return Form1.datatest[CurrentInjector, 23].esito; } }
        public string inj1_20_codifica { get { return Form1.datatest[CurrentInjector, 23].codifica; } }

    }

    /// <summary>
    /// Has only an empty constructor and is not used by ClasseReportInj.
    /// </summary>
    public class ClassTests
    {
        public ClassTests()
        {
        }


    }
}
