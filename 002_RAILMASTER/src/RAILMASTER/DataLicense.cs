/*
 * Holds one license record as plain public fields: a code, an id, a software name, license dates,
 * and six serial-number and expiry pairs (CoderSN, QRcoderSN, IICcoderSN, IQAcoderSN, ISAcoderSN,
 * RFUcoderSN), plus num_parameter and revision. Callers either fill the fields one by one after
 * the empty constructor or pass every value to the full constructor, and the class does nothing
 * beyond storing them.
 */
using System;
namespace RAILMASTER
{
    //======================================== Codice Licenze =======
    public class DataLicense
    {
        public string Code;
        public string id;
        public string SWName;
        public DateTime ExipedDateLic;
        /// <summary>
        /// Not a constructor parameter, so the full constructor leaves it at DateTime.MinValue and
        /// it must be assigned directly when needed.
        /// </summary>
        public DateTime DateLockProgram;
        public string CoderSN;
        public DateTime ExiredDateCoder;
        public string QRcoderSN;
        public DateTime ExiredDateQRCoder;
        public string IICcoderSN;
        public DateTime ExiredDateIICCoder;
        public string IQAcoderSN;
        public DateTime ExiredDateIQACoder;
        public string ISAcoderSN;
        public DateTime ExiredDateISACoder;
        public string RFUcoderSN;
        public DateTime ExiredDateRFUCoder;
        public string num_parameter;
        public string revision;

        /// <summary>
        /// Leaves every string null and every DateTime at DateTime.MinValue, for code that assigns
        /// the fields afterwards.
        /// </summary>
        public DataLicense() { }
        /// <summary>
        /// Each serial number is followed by its own expiry date in the parameter list, so
        /// arguments must keep those pairs together in this order.
        /// </summary>
        public DataLicense(string Code, string id, string SWName, DateTime ExipedDateLic, string CoderSN,
             DateTime ExiredDateCoder, string QRcoderSN, DateTime ExiredDateQRCoder, string IICcoderSN,
             DateTime ExiredDateIICCoder, string IQAcoderSN, DateTime ExiredDateIQACoder, string ISAcoderSN,
             DateTime ExiredDateISACoder, string RFUcoderSN, DateTime ExiredDateRFUCoder, string num_parameter)
        {
            this.Code = Code;
            this.id = id;
            this.SWName = SWName;
            this.ExipedDateLic = ExipedDateLic;
            this.CoderSN = CoderSN;
            this.ExiredDateCoder= ExiredDateCoder;
            this.QRcoderSN = QRcoderSN;
            this.ExiredDateQRCoder = ExiredDateQRCoder;
            this.IICcoderSN = IICcoderSN;
            this.ExiredDateIICCoder = ExiredDateIICCoder;
            this.IQAcoderSN =IQAcoderSN;
            this.ExiredDateIQACoder =ExiredDateIQACoder;
            this.ISAcoderSN = ISAcoderSN;
            this.ExiredDateISACoder =ExiredDateISACoder;
            this.RFUcoderSN = RFUcoderSN;
            this.ExiredDateRFUCoder = ExiredDateRFUCoder;
            this.num_parameter = num_parameter;
            // revision is not a parameter; every record built by this constructor starts at "0".
            revision = "0";
        }
    }
}
