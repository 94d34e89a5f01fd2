using System;
using System.Collections.Generic;
using System.Linq;
using Support;

namespace LorroRex
{
    /// <summary>
    /// Abstract class containing all the method prototypes of versions of Ixdalin Code
    /// </summary>
    public abstract class IxdalinCode
    {
        /// <summary>
        /// Binary variable of field Version (KeyLevel)
        /// </summary>
        protected Binary KeyLevel;
        /// <summary>
        /// Binary variable of field Range (EnergyMode)
        /// </summary>
        protected Binary EnergyMode;
        /// <summary>
        /// Binary variable of field Length (LowerLimit)
        /// </summary>
        protected Binary LowerLimit;
        /// <summary>
        /// Binary variable of field Vertical Steps (ValueLow)
        /// </summary>
        protected Binary ValueLow;
        /// <summary>
        /// Binary variable of field Sensor Element (ValueOne)
        /// </summary>
        protected Binary ValueOne;
        /// <summary>
        /// Binary variable of field Second Sensor Element (ValueTwo)
        /// </summary>
        protected Binary ValueTwo;
        /// <summary>
        /// Binary variable of field Combined Range (KeyEnergyMode)
        /// </summary>
        protected Binary KeyEnergyMode;
        /// <summary>
        /// Binary variable of field Third Sensor Element (ValueThree)
        /// </summary>
        protected Binary ValueThree;
        /// <summary>
        /// Binary variable of field Isolator (IsaSetting)
        /// </summary>
        protected Binary IsaSetting;
        /// <summary>
        /// Binary variable of field reserve
        /// </summary>
        protected Binary Reserve;
        /// <summary>
        /// Binary variable of field REST
        /// </summary>
        protected Binary REST;
        /// <summary>
        /// Binary variable of field LLI type (TimingFour)
        /// </summary>
        protected Binary TimingFour;
        /// <summary>
        /// Binary variable of field LDM (TimingTwo)
        /// </summary>
        protected Binary TimingTwo;
        /// <summary>
        /// Binary variable of field HLM (TimingSix)
        /// </summary>
        protected Binary TimingSix;
        /// <summary>
        /// Binary variable of field Electronics Code (TimingSeven)
        /// </summary>
        protected Binary TimingSeven;

        /// <summary>
        /// The injector window names the fields by their short names (RAILMASTER.IxdalinTestsNames, "k" for
        /// the version); SetData, GetData, GetMinValue and GetMaxValue take them for the long names below.
        /// </summary>
        private static readonly Dictionary<string, string> LongNames = new Dictionary<string, string> {
            { "EM", "Range" }, { "LL", "Length" }, { "VL", "VerticalSteps" }, { "VE", "SensorElement" }, { "VE2", "SensorElement2" },
            { "KEM", "CombinedRange" }, { "VE3", "SensorElement3" }, { "ISA", "Isolator" }, { "TP4", "LLITpye" }, { "TP2", "LDM" },
            { "TP6", "HLM" }, { "TP7", "ElectronicsCode" }, { "k", "VersionBits" } };

        private static string LongName(string FieldName)
        {
            string Name;
            return FieldName != null && LongNames.TryGetValue(FieldName, out Name) ? Name : FieldName;
        }

        /// <summary>
        /// Tries to set code
        /// </summary>
        /// <param name="Code"></param>
        /// <returns>Result of setting the code</returns>
        public abstract EnteredCodeInfo SetCode(string Code);

        /// <summary>
        /// Returns current code
        /// </summary>
        /// <returns>Code</returns>
        public abstract string GetCode();

        /// <summary>
        /// Returns quantisation step in meters
        /// </summary>
        public abstract double Quantisation { get; }

        /// <summary>
        /// Sets value of field "FieldName" to "FieldValue"
        /// </summary>
        /// <param name="FieldName">Name of field to set value of, as described in XML file</param>
        /// <param name="FieldValue">New value of field</param>
        /// <exception cref="ArgumentException">FieldName is invalid or given field is not available (TimingSix for example) or FieldValue is invalid</exception>
        public void SetData(string FieldName, int FieldValue)
        {
            // Names (these case labels, "LLITpye" included, or a short name of LongNames) are matched
            // exactly and case-sensitively. "VersionBits" ("k") has no case here. The version
            // field can be read through GetData but not written by name; that name falls to the
            // default and throws.
            FieldName = LongName(FieldName);
            switch (FieldName)
            {
                //Set range
                case "Range":
                    // A null Binary means the current code version has no such field. Every
                    // accessor checks this first, so a missing field surfaces as ArgumentException
                    // rather than NullReferenceException.
                    if (EnergyMode == null)
                    {
                        throw new ArgumentException("Range is not available in this code version");
                    }
                    // This method adds no bounds check of its own. Whatever SetValue does with a
                    // value outside the field's range is what the caller gets.
                    EnergyMode.SetValue(FieldValue);
                    break;
                //Set length
                case "Length":
                    if (LowerLimit == null)
                    {
                        throw new ArgumentException("Length is not available in this code version");
                    }
                    LowerLimit.SetValue(FieldValue);
                    break;
                //Set vertical steps
                case "VerticalSteps":
                    if (ValueLow == null)
                    {
                        throw new ArgumentException("VerticalStepsare not available in this code version");
                    }
                    ValueLow.SetValue(FieldValue);
                    break;
                //Set sensor element
                case "SensorElement":
                    if (ValueOne == null)
                    {
                        throw new ArgumentException("SensorElement is not available in this code version");
                    }
                    ValueOne.SetValue(FieldValue);
                    break;
                //Set second sensor element
                case "SensorElement2":
                    if (ValueTwo == null)
                    {
                        throw new ArgumentException("SensorElement2 is not available in this code version");
                    }
                    ValueTwo.SetValue(FieldValue);
                    break;
                //Set combined range
                case "CombinedRange":
                    if (KeyEnergyMode == null)
                    {
                        throw new ArgumentException("CombinedRange is not available in this code version");
                    }
                    KeyEnergyMode.SetValue(FieldValue);
                    break;
                //Set third sensor element
                case "SensorElement3":
                    if (ValueThree == null)
                    {
                        throw new ArgumentException("SensorElement3 is not available in this code version");
                    }
                    ValueThree.SetValue(FieldValue);
                    break;
                //Set isolator
                case "Isolator":
                    if (IsaSetting == null)
                    {
                        throw new ArgumentException("Isolator is not available in this code version");
                    }
                    IsaSetting.SetValue(FieldValue);
                    break;
                //Set reserve
                case "Reserve":
                    if (Reserve == null)
                    {
                        throw new ArgumentException("Reserve is not available in this code version");
                    }
                    Reserve.SetValue(FieldValue);
                    break;
                //Set REST
                case "REST":
                    if (REST == null)
                    {
                        throw new ArgumentException("REST is not available at this code version");
                    }
                    REST.SetValue(FieldValue);
                    break;
                //Set LLI type
                case "LLITpye":
                    // Keep this label identical to the one in GetData, GetMinValue and GetMaxValue
                    // so all four lookups accept the same name.
                    if (TimingFour == null)
                    {
                        throw new ArgumentException("LLITpye is not available in this code version");
                    }
                    TimingFour.SetValue(FieldValue);
                    break;
                //Set LDM
                case "LDM":
                    if (TimingTwo == null)
                    {
                        throw new ArgumentException("LDM is not available in this code version");
                    }
                    TimingTwo.SetValue(FieldValue);
                    break;
                //Set HLM
                case "HLM":
                    if (TimingSix == null)
                    {
                        throw new ArgumentException("HLM is not available in this code version");
                    }
                    TimingSix.SetValue(FieldValue);
                    break;
                // ElectronicsCode is backed by TimingSeven.
                case "ElectronicsCode":
                    if (TimingSeven == null)
                    {
                        throw new ArgumentException("ElectronicsCode is not available in this code version");
                    }
                    TimingSeven.SetValue(FieldValue);
                    break;
                default:
                    // A null or empty FieldName matches no case and ends up here too, so it throws
                    // ArgumentException instead of NullReferenceException.
                    throw new ArgumentException(String.Format("Invalid fieldname ('{0}'), see sensorcodefields.xml for exact naming", FieldName));
            }
        }

        /// <summary>
        /// Return the value of field "FieldName"
        /// </summary>
        /// <param name="FieldName">Name of field to get value, as given in sensorcodefields.xml</param>
        /// <returns>Value of the field</returns>
        /// <exception cref="ArgumentException">FieldName is invalid or if the given field is not available in this code version</exception>
        public int GetData(string FieldName)
        {
            int FieldValue;
            // Accepts one name more than SetData: "VersionBits", which reads KeyLevel.
            FieldName = LongName(FieldName);
            switch (FieldName)
            {
                case "VersionBits":
                    if (KeyLevel == null)
                    {
                        throw new ArgumentException("VersionBits is not available in this code version");
                    }
                    // The int comes from Binary's explicit conversion. It is the same conversion
                    // IxdalinCodec sums for its checksum.
                    FieldValue = (int)KeyLevel;
                    break;
                case "Range":
                    if (EnergyMode == null)
                    {
                        throw new ArgumentException("Range is not available in this code version");
                    }
                    FieldValue = (int)EnergyMode;
                    break;
                case "Length":
                    if (LowerLimit == null)
                    {
                        throw new ArgumentException("Length is not available in this code version");
                    }
                    FieldValue = (int)LowerLimit;
                    break;
                case "VerticalSteps":
                    if (ValueLow == null)
                    {
                        throw new ArgumentException("VerticalSteps is not available in this code version");
                    }
                    FieldValue = (int)ValueLow;
                    break;
                case "SensorElement":
                    if (ValueOne == null)
                    {
                        throw new ArgumentException("SensorElement is not available in this code version");
                    }
                    FieldValue = (int)ValueOne;
                    break;
                case "SensorElement2":
                    if (ValueTwo == null)
                    {
                        throw new ArgumentException("SensorElement2 is not available in this code version");
                    }
                    FieldValue = (int)ValueTwo;
                    break;
                case "CombinedRange":
                    if (KeyEnergyMode == null)
                    {
                        throw new ArgumentException("CombinedRange is not available in this code version");
                    }
                    FieldValue = (int)KeyEnergyMode;
                    break;
                case "SensorElement3":
                    if (ValueThree == null)
                    {
                        throw new ArgumentException("SensorElement3 is not available in this code version");
                    }
                    FieldValue = (int)ValueThree;
                    break;
                case "Isolator":
                    if (IsaSetting == null)
                    {
                        throw new ArgumentException("Isolator is not available in this code version");
                    }
                    FieldValue = (int)IsaSetting;
                    break;
                case "Reserve":
                    if (Reserve == null)
                    {
                        throw new ArgumentException("Reserve is not available in this code version");
                    }
                    FieldValue = (int)Reserve;
                    break;
                case "REST":
                    if (REST == null)
                    {
                        throw new ArgumentException("REST is not available in this code version");
                    }
                    FieldValue = (int)REST;
                    break;
                case "LLITpye":
                    if (TimingFour == null)
                    {
                        throw new ArgumentException("LLITpye is not available in this code version");
                    }
                    FieldValue = (int)TimingFour;
                    break;
                case "LDM":
                    if (TimingTwo == null)
                    {
                        throw new ArgumentException("LDM is not available in this code version");
                    }
                    FieldValue = (int)TimingTwo;
                    break;
                case "HLM":
                    if (TimingSix == null)
                    {
                        throw new ArgumentException("HLM is not available in this code version");
                    }
                    FieldValue = (int)TimingSix;
                    break;
                case "ElectronicsCode":
                    if (TimingSeven == null)
                    {
                        throw new ArgumentException("ElectronicsCode is not available in this code version");
                    }
                    FieldValue = (int)TimingSeven;
                    break;
                default:
                    throw new ArgumentException(String.Format("Invalid fieldname ('{0}'), see sensorcodefields.xml for exact naming", FieldName));
            }
            return FieldValue;
        }

        /// <summary>
        /// Returns the smallest value possible for the given field
        /// </summary>
        /// <param name="FieldName">Field to retrieve minimum value from, as described in sensorcodefields.xml</param>
        /// <returns>Minimum value for the field</returns>
        public int GetMinValue(string FieldName)
        {
            int MinValue;
            // Keep this case list in step with GetData and GetMaxValue, so a name accepted by one
            // is accepted by all.
            FieldName = LongName(FieldName);
            switch (FieldName)
            {
                case "VersionBits":
                    if (KeyLevel == null)
                    {
                        throw new ArgumentException("VersionBits is not available at this code version");
                    }
                    MinValue = KeyLevel.Min;
                    break;
                case "Range":
                    if (EnergyMode == null)
                    {
                        throw new ArgumentException("Range is not available at this code version");
                    }
                    MinValue = EnergyMode.Min;
                    break;
                case "Length":
                    if (LowerLimit == null)
                    {
                        throw new ArgumentException("Length is not available at this code version");
                    }
                    MinValue = LowerLimit.Min;
                    break;
                case "VerticalSteps":
                    if (ValueLow == null)
                    {
                        throw new ArgumentException("VerticalSteps is not available at this code version");
                    }
                    MinValue = ValueLow.Min;
                    break;
                case "SensorElement":
                    if (ValueOne == null)
                    {
                        throw new ArgumentException("SensorElement is not available at this code version");
                    }
                    MinValue = ValueOne.Min;
                    break;
                case "SensorElement2":
                    if (ValueTwo == null)
                    {
                        throw new ArgumentException("SensorElement2 is not available at this code version");
                    }
                    MinValue = ValueTwo.Min;
                    break;
                case "CombinedRange":
                    if (KeyEnergyMode == null)
                    {
                        throw new ArgumentException("CombinedRange is not available at this code version");
                    }
                    MinValue = KeyEnergyMode.Min;
                    break;
                case "SensorElement3":
                    if (ValueThree == null)
                    {
                        throw new ArgumentException("SensorElement3 is not available at this code version");
                    }
                    MinValue = ValueThree.Min;
                    break;
                case "Isolator":
                    if (IsaSetting == null)
                    {
                        throw new ArgumentException("Isolator is not available at this code version");
                    }
                    MinValue = IsaSetting.Min;
                    break;
                case "Reserve":
                    if (Reserve == null)
                    {
                        throw new ArgumentException("Reserve is not available at this code version");
                    }
                    MinValue = Reserve.Min;
                    break;
                case "REST":
                    if (REST == null)
                    {
                        throw new ArgumentException("REST is not available at this code version");
                    }
                    MinValue = REST.Min;
                    break;
                case "LLITpye":
                    if (TimingFour == null)
                    {
                        throw new ArgumentException("LLITpye is not available at this code version");
                    }
                    MinValue = TimingFour.Min;
                    break;
                case "LDM":
                    if (TimingTwo == null)
                    {
                        throw new ArgumentException("LDM is not available at this code version");
                    }
                    MinValue = TimingTwo.Min;
                    break;
                case "HLM":
                    if (TimingSix == null)
                    {
                        throw new ArgumentException("HLM is not available at this code version");
                    }
                    MinValue = TimingSix.Min;
                    break;
                case "ElectronicsCode":
                    if (TimingSeven == null)
                    {
                        throw new ArgumentException("ElectronicsCode is not available at this code version");
                    }
                    MinValue = TimingSeven.Min;
                    break;
                default:
                    throw new ArgumentException(String.Format("Invalid fieldname ('{0}'), see sensorcodefields.xml for exact naming", FieldName));
            }
            return MinValue;
        }

        /// <summary>
        /// Returns the largest value possible for the given field
        /// </summary>
        /// <param name="FieldName">Field to retrieve maximum value from, as described in sensorcodefields.xml</param>
        /// <returns>Maximum value for the field</returns>
        public int GetMaxValue(string FieldName)
        {
            int MaxValue;
            // Throws ArgumentException for the same unknown names and missing fields as
            // GetMinValue, although the summary lists no exception.
            FieldName = LongName(FieldName);
            switch (FieldName)
            {
                case "VersionBits":
                    if (KeyLevel == null)
                    {
                        throw new ArgumentException("VersionBits is not available at this code version");
                    }
                    MaxValue = KeyLevel.Max;
                    break;
                case "Range":
                    if (EnergyMode == null)
                    {
                        throw new ArgumentException("Range is not available at this code version");
                    }
                    MaxValue = EnergyMode.Max;
                    break;
                case "Length":
                    if (LowerLimit == null)
                    {
                        throw new ArgumentException("Length is not available at this code version");
                    }
                    MaxValue = LowerLimit.Max;
                    break;
                case "VerticalSteps":
                    if (ValueLow == null)
                    {
                        throw new ArgumentException("VerticalSteps is not available at this code version");
                    }
                    MaxValue = ValueLow.Max;
                    break;
                case "SensorElement":
                    if (ValueOne == null)
                    {
                        throw new ArgumentException("SensorElement is not available at this code version");
                    }
                    MaxValue = ValueOne.Max;
                    break;
                case "SensorElement2":
                    if (ValueTwo == null)
                    {
                        throw new ArgumentException("SensorElement2 is not available at this code version");
                    }
                    MaxValue = ValueTwo.Max;
                    break;
                case "CombinedRange":
                    if (KeyEnergyMode == null)
                    {
                        throw new ArgumentException("CombinedRange is not available at this code version");
                    }
                    MaxValue = KeyEnergyMode.Max;
                    break;
                case "SensorElement3":
                    if (ValueThree == null)
                    {
                        throw new ArgumentException("SensorElement3 is not available at this code version");
                    }
                    MaxValue = ValueThree.Max;
                    break;
                case "Isolator":
                    if (IsaSetting == null)
                    {
                        throw new ArgumentException("Isolator is not available at this code version");
                    }
                    MaxValue = IsaSetting.Max;
                    break;
                case "Reserve":
                    if (Reserve == null)
                    {
                        throw new ArgumentException("Reserve is not available at this code version");
                    }
                    MaxValue = Reserve.Max;
                    break;
                case "REST":
                    if (REST == null)
                    {
                        throw new ArgumentException("REST is not available at this code version");
                    }
                    MaxValue = REST.Max;
                    break;
                case "LLITpye":
                    if (TimingFour == null)
                    {
                        throw new ArgumentException("LLITpye is not available at this code version");
                    }
                    MaxValue = TimingFour.Max;
                    break;
                case "LDM":
                    if (TimingTwo == null)
                    {
                        throw new ArgumentException("LDM is not available at this code version");
                    }
                    MaxValue = TimingTwo.Max;
                    break;
                case "HLM":
                    if (TimingSix == null)
                    {
                        throw new ArgumentException("HLM is not available at this code version");
                    }
                    MaxValue = TimingSix.Max;
                    break;
                case "ElectronicsCode":
                    if (TimingSeven == null)
                    {
                        throw new ArgumentException("ElectronicsCode is not available at this code version");
                    }
                    MaxValue = TimingSeven.Max;
                    break;
                default:
                    throw new ArgumentException(String.Format("Invalid fieldname ('{0}'), see sensorcodefields.xml for exact naming", FieldName));
            }
            return MaxValue;
        }

        /// <summary>
        /// Sets all field to their initial value
        /// </summary>
        public void ResetFields()
        {
            // Every present field except KeyLevel goes to 0; the version bits keep their current
            // value. Null fields are skipped, so this works for whatever subset a version creates.
            // IxdalinCodec hides this method with a private one that also resets KeyLevel. Calls
            // made through a IxdalinCode reference, or from outside IxdalinCodec, still run this
            // one.
            if (EnergyMode != null)
            {
                EnergyMode.SetValue(0);
            }
            if (LowerLimit != null)
            {
                LowerLimit.SetValue(0);
            }
            if (ValueLow != null)
            {
                ValueLow.SetValue(0);
            }
            if (ValueOne != null)
            {
                ValueOne.SetValue(0);
            }
            if (ValueTwo != null)
            {
                ValueTwo.SetValue(0);
            }
            if (KeyEnergyMode != null)
            {
                KeyEnergyMode.SetValue(0);
            }
            if (ValueThree != null)
            {
                ValueThree.SetValue(0);
            }
            if (IsaSetting != null)
            {
                IsaSetting.SetValue(0);
            }
            if (Reserve != null)
            {
                Reserve.SetValue(0);
            }
            if (REST != null)
            {
                REST.SetValue(0);
            }
            if (TimingFour != null)
            {
                TimingFour.SetValue(0);
            }
            if (TimingTwo != null)
            {
                TimingTwo.SetValue(0);
            }
            if (TimingSix != null)
            {
                TimingSix.SetValue(0);
            }
            if (TimingSeven != null)
            {
                TimingSeven.SetValue(0);
            }
        }
    }
}
