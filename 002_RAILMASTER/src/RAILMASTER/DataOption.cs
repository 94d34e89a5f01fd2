/*
 * Stores one set of option identifiers, each with an expiry date: id_C4I pairs with DataExpC4I,
 * and id_opt2 to id_opt9 pair with DataExpOpt2 to DataExpOpt9 by number, while ID_options
 * identifies the whole set. Objects are either built empty and filled field by field, or filled
 * all at once by the full constructor.
 */
using System;
namespace RAILMASTER
{
     public class DataOption
    {
         public string ID_options;
         public string id_C4I;
         public string id_opt2;
         public string id_opt3;
         public string id_opt4;
         public string id_opt5;
         public string id_opt6;
         public string id_opt7;
         public string id_opt8;
         public string id_opt9;
         public DateTime DataExpC4I;
         public DateTime DataExpOpt2;
         public DateTime DataExpOpt3;
         public DateTime DataExpOpt4;
         public DateTime DataExpOpt5;
         public DateTime DataExpOpt6;
         public DateTime DataExpOpt7;
         public DateTime DataExpOpt8;
         public DateTime DataExpOpt9;

        /// <summary>
        /// Leaves every id null and every date at DateTime.MinValue.
        /// </summary>
        public DataOption() { }
        /// <summary>
        /// The parameters list all nine ids first and then all nine dates in the same order, so the
        /// Nth date belongs to the Nth id.
        /// </summary>
        public DataOption(string id, string id_C4I, string id_opt2, string id_opt3, string id_opt4, string id_opt5,
            string id_opt6, string id_opt7, string id_opt8, string id_opt9, DateTime DataExpC4I, DateTime DataExpOpt2,
            DateTime DataExpOpt3, DateTime DataExpOpt4, DateTime DataExpOpt5, DateTime DataExpOpt6, DateTime DataExpOpt7,
            DateTime DataExpOpt8, DateTime DataExpOpt9)
        {
            // The parameter named id fills ID_options, not id_C4I.
            this.ID_options = id;
            this.id_C4I = id_C4I;
            this.id_opt2 = id_opt2;
            this.id_opt3 = id_opt3;
            this.id_opt4 = id_opt4;
            this.id_opt5 = id_opt5;
            this.id_opt6 = id_opt6;
            this.id_opt7 = id_opt7;
            this.id_opt8 = id_opt8;
            this.id_opt9 = id_opt9;
            this.DataExpC4I = DataExpC4I;
            this.DataExpOpt2 = DataExpOpt2;
            this.DataExpOpt3 = DataExpOpt3;
            this.DataExpOpt4 = DataExpOpt4;
            this.DataExpOpt5 = DataExpOpt5;
            this.DataExpOpt6 = DataExpOpt6;
            this.DataExpOpt7 = DataExpOpt7;
            this.DataExpOpt8 = DataExpOpt8;
            this.DataExpOpt9 = DataExpOpt9;
        }
    }
}
