/*
 * Property bags for parameter and test data with no behaviour beyond constructors that set
 * defaults. ParamData holds descriptive and numeric fields plus a list of TestData entries,
 * ParamDataZenlerel and TestDataZenlerel carry a smaller set of the same fields, and ParamInj
 * pairs one InjectorData with a list of its test entries.
 */
using System.Collections.Generic;

namespace RAILMASTER
{
    public class ParamData
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }
        public string Injname { get; set; }
        public string DataParam { get; set; }
        public InjectorType InjType { get; set; }

        public RequiredKitType RequiredKit { get; set; }
        public string SubscriptionNeeded { get; set; }
        public string Profile { get; set; }
        public string NewProfile { get; set; }
        public int MaxRequiredPressure { get; set; }

        public int ResponseTime { get; set; }
        public string TestForResponseTime { get; set; }
        public EncodingType CodeType { get; set; }

        public int K_Coefficient { get; set; }
        public int Checksum_M { get; set; }

        public int Calibration_Id { get; set; }
        public int NominalClass { get; set; }
        public string CharsMap { get; set; }
        public string ImageFileName { get; set; }

        /// <summary>
        /// The constructor does not create this list, so it is null until a caller assigns one.
        /// </summary>
        public List<TestData> ListTestData { get; set; }

        public string RefInj { get; set; }

        public int Points { get; set; }

        public string N1 { get; set; }
        public string N2 { get; set; }
        public string N3 { get; set; }
        public string N4 { get; set; }
        public string N5 { get; set; }
        public string N6 { get; set; }
        public string N7 { get; set; }
        public string N8 { get; set; }
        public string N9 { get; set; }
        public string N10 { get; set; }

        public string IsaL { get; set; }
        public string IsaV { get; set; }
        public string IsaVLP { get; set; }
        public string IsaVMP { get; set; }
        public string IsaVNP { get; set; }

        /// <summary>
        /// The fields set here start at -1 or NO_CODING instead of their type defaults, so an
        /// unassigned value differs from a real 0; fields left out, such as MaxRequiredPressure and
        /// Points, still start at 0 and strings at null.
        /// </summary>
        public ParamData()
        {
            ResponseTime = -1;
            CodeType = EncodingType.NO_CODING;
            K_Coefficient = -1;
            Checksum_M = -1;
            Calibration_Id = -1;
            NominalClass = -1;
        }
    }

    public class TestData
    {
        public string TP { get; set; }
        public string NameTest { get; set; }
        public TestEncodingFieldType CodeField { get; set; }
        public MeasurementType Measurement { get; set; }
        public int TimeAdj { get; set; }
        public int TimeMeas { get; set; }
        public int Pulser_HV { get; set; }
        public int Pressure { get; set; }
        public int RPM { get; set; }
        public int Pulse { get; set; }
        public int InjectionRate { get; set; }
        public float Target { get; set; }
        public float Tolerance { get; set; }
        public float StdDev { get; set; }
        public float CodingFlowRange { get; set; }
        public float Resolution { get; set; }
        public int MaxCorrection { get; set; }
        public int Position { get; set; }

        /// <summary>
        /// CodeField starts at NONE and most numeric fields at -1, floats included, while TimeAdj,
        /// TimeMeas, Pressure and RPM keep 0, Measurement keeps its enum default and the strings
        /// stay null.
        /// </summary>
        public TestData()
        {
            CodeField = TestEncodingFieldType.NONE;
            Pulser_HV = -1;
            Pulse = -1;
            InjectionRate = -1;
            Target = -1;
            Tolerance = -1;
            StdDev = -1;
            CodingFlowRange = -1;
            Resolution = -1;
            MaxCorrection = -1;
            Position = -1;
        }
    }

    /// <summary>
    /// With no constructor every number starts at 0 and the strings and ListTestData at null, so an
    /// unassigned number cannot be told apart from a stored 0 the way -1 marks it in ParamData.
    /// </summary>
    public class ParamDataZenlerel
    {
        public string Injname { get; set; }
        public string Profile { get; set; }
        public string DataParam { get; set; }
        public List<TestDataZenlerel> ListTestData { get; set; }
        public string RefInj { get; set; }
        public int Points { get; set; }     
    }

    public class TestDataZenlerel
    {
        public string TP { get; set; }
        public string NameTest { get; set; }
        public int Pressure { get; set; }
        public int RPM { get; set; }
        public int Pulse { get; set; }
        public int TimeAdj { get; set; }
        public int TimeMeas { get; set; }   
        public int InjectionRate { get; set; }
        public float Target { get; set; }
        public float Tolerance { get; set; }
        public float StdDev { get; set; }
    }

    public class ParamInj
    {
        public ParamDataInj.InjectorData injectorData;
        public List<ParamDataInj.InjectorData.TestData> InjectorTestDataList;

        /// <summary>
        /// The empty constructor leaves both fields null; callers must assign them before use.
        /// </summary>
        public ParamInj()
        {

        }
    }
}
