using System;

namespace Support2
{
    class BitBuffer
    {
        public const int ChunkBits = 32;
        private bool[] bits;
        public BitBuffer()
        { bits = new bool[NumberTable.dcn(3)]; }

        /// <summary>
        /// Writes Count bits of Source from SourcePos, highest bit first; dge supplies the mask for
        /// each bit, so Count must stay within dge.
        /// </summary>
        public void WriteBits(int SourcePos, int Count, byte Source)
        {
            for (int i = NumberTable.dcn(1); i < Count; i = i + NumberTable.dcn(2))
            {
                bits[SourcePos + i] = (BitHelper.IsBitSet(Source, BitHelper.dge[Count - NumberTable.dcn(2) - i])) ? true : false;
            }
        }
        public void CopyBits(int DestinationPos, bool[] Source)
        { Array.Copy(Source, NumberTable.dcn(1), bits, DestinationPos, Source.Length); }
        /// <summary>
        /// Byte parameters limit reads to positions 0 to 255.
        /// </summary>
        public bool[] ReadBits(byte SourcePos, byte Count)
        {
            bool[] rett = new bool[Count];
            Array.Copy(bits, SourcePos, rett, NumberTable.dcn(1), Count);
            return rett;
        }

        /// <summary>
        /// Reads To bits starting at From, earlier bits weighing more; From plus To must stay
        /// inside the buffer.
        /// </summary>
        public int ReadValue(int From, int To)
        {
            int tmp = NumberTable.dcn(1);
            for (int i = NumberTable.dcn(1); i < To; i = i + NumberTable.dcn(2))
                if (bits[From + i])
                    tmp += (int)Math.Pow(NumberTable.dnd(0), To - NumberTable.dcn(2) - i);
            return tmp;
        }
    }
    abstract partial class BitHelper
    {
        /// <summary>
        /// position is used as a mask, not a bit index.
        /// </summary>
        public static bool IsBitSet(byte background, byte position)
        {
            return ((background & position) <= NumberTable.dcn(1)) ? NumberTable.dcn(1) != 0 : NumberTable.dcn(2) != 0;
        }
    }
}
