/*
 * Declares the plain data types shared across RAILMASTER code. Enums number log appenders, tests,
 * connection states, encodings, kits, injectors and measurement kinds. Structs carry civdata
 * points, civfam values and trgdata through the request shapes (CivProtocolData, GenCodeData,
 * GenTrgData) and the result shapes (CivProtocolDataResult, c_result). Support2 holds small
 * internal enums, an interface and coordinate structs. No type here has behaviour, and every field
 * is public and mutable.
 */
using System;
using System.Collections.Generic;

namespace RAILMASTER
{
    internal enum AppenderType
    {
        Debug,
        Info,
        Warn,
        Fatal,
        Error,
        All,
    }
    public enum IxdalinTestsNames
    {
        /// <summary>
        /// NONE is -1, so default(IxdalinTestsNames), which is 0, reads as EM, not NONE; EM to TP7
        /// run from 0 to 11.
        /// </summary>
        NONE = -1,
        EM,
        LL,
        VL,
        VE,
        VE2,
        KEM,
        VE3,
        ISA,
        TP4,
        TP2,
        TP6,
        TP7,
    }
    public struct CivProtocolData
    {
        public string command;
        public string code;
        public trgdata my_trg;
        public civdata[] civdata_inj;
        public civfam currfam;
        public int rt;
    }
    public struct CivProtocolDataResult
    {
        public string command;
        public c_result data;
        public trgdata trg_res;
    }
    public enum ConnectionStatusPulser
    {
        NOT_ASSIGNED = 0,
        CONNECTION_OK,
        TX_ERROR,
        RX_ERROR,
        /// <summary>
        /// The names BusConnection, PulserInterfacing/PulserBoard and Form1 use for the same
        /// states: a reply frame came (Data, DataReceived, Synced), the send failed (Break,
        /// NotComm), no reply in time (Measure, Timeout, NotSynced), status reset (Default).
        /// </summary>
        Default = NOT_ASSIGNED,
        Data = CONNECTION_OK,
        DataReceived = CONNECTION_OK,
        Synced = CONNECTION_OK,
        Break = TX_ERROR,
        NotComm = TX_ERROR,
        Measure = RX_ERROR,
        Timeout = RX_ERROR,
        NotSynced = RX_ERROR,
        /// <summary>
        /// Connected takes the value after the last alias, RX_ERROR (3), so it is 4 and has no
        /// alias. Because aliases share values, a switch cannot list both Data and CONNECTION_OK as
        /// cases, and ToString may return any name given to a shared value.
        /// </summary>
        Connected
    }
    public struct c_result
    {
        public bool result;
        public byte reason;
        public int rt_value;
        public string code;
    }
    public struct civdata
    {
        public int press;
        public float ET;
        public float Qinj;
    }
    public struct civfam
    {
        public float Q1P3, Q2P3, Q3P3, Q4P3, dQP3;
        public float Q1P4, Q2P4, Q3P4, Q4P4, SLQminP4, SLQmaxP4;
        public float Qflp;
        public float Q1P5, Q2P5, Q3P5, Q4P5, SLQminP5, SLQmaxP5;
        public int P4, P5;
    }
    public struct trgdata
    {
        public int rt;
        public float xvalue_0;
        public float xvalue_50;
        /// <summary>
        /// default(trgdata) leaves all three lists null. Copying the struct copies only the list
        /// references, so changes made through one copy show in the other.
        /// </summary>
        public List<civdata> data800;
        public List<civdata> data1600;
        public List<civdata> data2000;
    }
    public enum EncodingType
    {
        /// <summary>
        /// Each TYPE_n equals n (TYPE_7 is 7). NO_CODING sits at -1, so a zeroed field reads as
        /// TYPE_0.
        /// </summary>
        NO_CODING = -1,
        TYPE_0 = 0,
        TYPE_1,
        TYPE_2,
        TYPE_3,
        TYPE_4,
        TYPE_5,
        TYPE_6,
        TYPE_7,
    }
    public enum RequiredKitType
    {
        /// <summary>
        /// NONE is 0, so a zeroed field means no kit.
        /// </summary>
        NONE = 0,
        G3P_KIT,
        QR
    }
    /// <summary>
    /// How a test step's result goes into the code (ParamData.TestData.CodeField). NONE (-1)
    /// marks a step that sets none.
    /// </summary>
    public enum TestEncodingFieldType
    {
        NONE = -1,
        /// <summary>
        /// NO_ENCODING is 0 and ENCODING_FINE is 9, so a zeroed field reads as NO_ENCODING, not
        /// NONE.
        /// </summary>
        NO_ENCODING,
        BAR_CODE,
        CHAR_MAP,
        DELTA_TM,
        ENCODING_ISA,
        ENCODING_QR,
        ENCODING_ZONE,
        ENCODING_COARSE,
        ENCODING_MAX,
        ENCODING_FINE
    }
    public struct GenCodeData
    {
        public string serial;
        public int rt;
        public civfam civfam_data;
        public List<civdata> datapoints;
        public trgdata datatrg;
    }
    public struct GenTrgData
    {
        public string serial;
        public string or_code;
        public int rt;
        public civfam civfam_data;
        public List<civdata> datapoints;
    }
    public enum InjectorType : byte
    {
        COIL,
        PIEZO,
    }
    public enum MeasurementType : byte
    {
        DIRECT,
        BACK_FLOW,
        DIRECT_AND_BACK_FLOW
    }
}

namespace Support2
{
    internal interface IDigitalInputs
    {
        long InputState { get; }
        bool IsInputHigh { get; }
        bool IsInputLocked { get; }
        object Dispatch(object p0, object[] p1);
    }
    [Flags]
    internal enum ChannelFlags
    {
        /// <summary>
        /// Slot1 to Slot7 are not single bits. Slot3 is Slot1|Slot2, and Slot7 holds bits 1, 2 and
        /// 4, so HasFlag(Slot3) is true for Slot7. Bit 8 has no name; Slot16 and up are single
        /// bits.
        /// </summary>
        Slot7 = 7,
        None = 0,
        Slot1 = 1,
        Slot2 = 2,
        Slot3 = 3,
        Slot4 = 4,
        Slot5 = 5,
        Slot6 = 6,
        Slot16 = 16,
        Slot32 = 32,
        Slot64 = 64,
        Slot128 = 128,
        Slot256 = 256,
        Slot512 = 512
    }
    internal enum ModeCode : byte
    {
        /// <summary>
        /// Step0 to Step16 are 0 to 16, so they fit the byte base type.
        /// </summary>
        Step0,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
        Step9,
        Step10,
        Step11,
        Step12,
        Step13,
        Step14,
        Step15,
        Step16
    }
    internal enum LevelCode
    {
        Level0,
        Level1,
        Level2,
        Level3,
        Level4,
        Level5
    }
    internal enum SelectMask
    {
        /// <summary>
        /// First, Second and Third are the single bits 1, 2 and 4, so they can be ORed together,
        /// though the enum has no Flags attribute.
        /// </summary>
        NoneSelected,
        First,
        Second = 2,
        Third = 4
    }
    internal enum PhaseKind
    {
        Idle,
        Start,
        Running,
        Stop
    }
    internal struct PhaseValue
    {
        public PhaseKind Kind;
        /// <summary>
        /// A value type stored in Payload is boxed and must be unboxed to its exact type.
        /// </summary>
        public object Payload;
    }
    internal enum Direction
    {
        /// <summary>
        /// Forward starts at 1, so default(Direction), which is 0, names no member.
        /// </summary>
        Forward = 1,
        Reverse
    }
    internal struct Size2
    {
        public int Width;
        public int Height;
    }
    internal struct Offset
    {
        public int X;
        public int Y;
    }
}
