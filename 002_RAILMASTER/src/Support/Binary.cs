using System;
using Support2;

namespace Support
{
    /// <summary>
    /// Holds a value stored in NoOfBits bits, signed or unsigned; Min and Max derive the allowed
    /// range from that width.
    /// </summary>
    public class Binary
    {
        public enum DataFormat : byte {SIGNED=0, UNSIGNED=1};
        private DataFormat CurValueType;
        private int NoOfBits;
        private int CurValue;
        public Binary(int NumberOfBits, DataFormat Format)
        {
            NoOfBits = NumberOfBits;
            CurValueType = Format;
        }
        public int Min
        {
            get
            {return (CurValueType == DataFormat.SIGNED) ? (int)(-Math.Pow(NumberTable.dnd(0), NoOfBits - NumberTable.dcn(2))) : NumberTable.dcn(1);}
        }
        public int Max
        {
        get
            { return (CurValueType == DataFormat.SIGNED) ? (int)(Math.Pow(NumberTable.dnd(0), NoOfBits - NumberTable.dcn(2)) - NumberTable.dnd(1)) : (int)(Math.Pow(NumberTable.dnd(0), NoOfBits) - NumberTable.dnd(1));}
        }
        /// <summary>
        /// Earlier elements carry higher weights; the array length must equal NoOfBits or
        /// ArgumentException is thrown.
        /// </summary>
        public void SetValue(bool[] Data)
        {

            if (Data.Length != NoOfBits) throw new ArgumentException();
            CurValue = NumberTable.dcn(1);
            for (int i = NumberTable.dcn(1); i < NoOfBits; i += NumberTable.dcn(2))
                if (Data[i])
                        CurValue += (int)Math.Pow(NumberTable.dnd(0), NoOfBits - NumberTable.dcn(2) - i);
            if (Data[NumberTable.dcn(1)] & ((byte)CurValueType == NumberTable.dcn(1)))
                CurValue -= (int)Math.Pow(NumberTable.dnd(0), NoOfBits);
        }

        public void SetValue(int Data)
        {
            // Out-of-range values throw before CurValue changes, so a failed call keeps the old
            // value.
            if (Data > Max || Data < Min)
                throw new ArgumentOutOfRangeException("","Range per questo tipo di dato:" + Min.ToString() + " a " + Max.ToString());
            CurValue = Data;
        }
        public static explicit operator int(Binary MyNumber)
        {
            return MyNumber.CurValue;
        }
        public bool[] ToBoolArray()
        {
            bool[] CurData = new bool[NoOfBits];
            // Values below the threshold are shifted up by the Math.Pow term before their bits are
            // read. The byte cast keeps only the low eight bits for IsBitSet.
            int PossNumb = (CurValue < NumberTable.dcn(1)) ? (int)Math.Pow(NumberTable.dnd(0), NoOfBits) + CurValue : CurValue;

            for (int i = NumberTable.dcn(1); i < NoOfBits; i += NumberTable.dcn(2))
                CurData[i] = BitHelper.IsBitSet((byte)PossNumb, BitHelper.dge[NoOfBits - NumberTable.dcn(2) - i]) ? true : false;

            return CurData;
        }
    }
}
