/*
 * Holds one activation record: a serial string, a machine id string, the activation time and the
 * last run time, each a property over its own private field. LicenseManager.Activate fills and
 * serializes it, and IsActivated and UpdateLastExecution read it back to compare ids and measure
 * elapsed days.
 */
using System;

namespace RAILMASTER
{
    public class DataActivation
    {
        private string serialNumber;
        private string identifier;
        private DateTime activationDate;
        private DateTime lastExecution;

        public string sn
        {
            get
            {
                return serialNumber;
            }
            set
            {
                serialNumber = value;
            }
        }


        public string id
        {
            get
            {
                return identifier;
            }
            set
            {
                identifier = value;
            }
        }

        public DateTime date_activation
        {
            get
            {
                return activationDate;
            }
            set
            {
                activationDate = value;
            }
        }

        public DateTime last_execution
        {
            get
            {
                return lastExecution;
            }
            set
            {
                lastExecution = value;
            }
        }


        /// <summary>
        /// Leaves both strings null and both dates at DateTime.MinValue until the properties are
        /// set.
        /// </summary>
        public DataActivation()
        {
        }
        public DataActivation(string sn, string id, DateTime date_activation, DateTime last_execution)
        {
            this.id = id;
            this.sn = sn;
            this.date_activation = date_activation;
            this.last_execution = last_execution;
        }
    }
}
