using System;

namespace RAILMASTER
{
    /// <summary>
    /// Licence identity persisted by IdentityStore in the local object database. Both dates stay
    /// DateTime.MinValue until set.
    /// </summary>
    public class Identity
    {
        private string _serial;

        /// <summary>
        /// Indica il numero di licenza
        /// </summary>
        public string serial
        {
            get { return _serial; }
            set { _serial = value; }
        }

        private string _id_device;

        /// <summary>
        /// Indica il dispositivo su cui è stata attivato la licenza
        /// </summary>
        public string id_device
        {
            get { return _id_device; }
            set { _id_device = value; }
        }

        private DateTime _currdatetime;
        public DateTime currdatetime
        {
            get { return _currdatetime; }
            set { _currdatetime = value; }
        }

        private DateTime _expLicDate;
        public DateTime expLicDate
        {
            get { return _expLicDate; }
            set { _expLicDate = value; }
        }


        public Identity()
        {
        }
    }
}
