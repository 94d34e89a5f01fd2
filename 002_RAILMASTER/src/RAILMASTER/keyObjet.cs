/*
 * A plain holder for an integer type id, a type name string and a serial string, each behind a
 * get/set property with no checks.
 */
namespace RAILMASTER
{
    public class keyObjet
    {
        private int keyTypeId;
        private string keyType;
        private string keySerial;

        public int id_key_type
        {
            get
            {
                return keyTypeId;
            }
            set
            {
                keyTypeId = value;
            }
        }


        public string key_type
        {
            get
            {
                return keyType;
            }
            set
            {
                keyType = value;
            }
        }


        public string key_sn
        {
            get
            {
                return keySerial;
            }
            set
            {
                keySerial = value;
            }
        }
    }
}
