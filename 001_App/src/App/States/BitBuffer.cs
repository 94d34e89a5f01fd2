using System;
using App.States;

namespace App.States
{
    /// <summary>
    /// In dieser Klasse wird ein Vektor dargestellt, der mit den Verschiedenen LorroRex's genutzt wird
    /// </summary>
    class BitBuffer
    {
        public const int BufferSize = 32;
        private bool[] _vector;


        public BitBuffer()
        {
            _vector = new bool[BitReader.mr(21)];
        }


        /// <summary>
        /// Funktiom zum schreiben und konvertieren der Zahl
        /// </summary>
        /// <param name="position">Zielposition</param>
        /// <param name="length">Länge</param>
        /// <param name="value">Wert</param>
        public void Write(int position, int length, byte value)
        {
            for (int i = BitReader.mr(1); i < length; i += BitReader.mr(2))
            {
                bool is_empty = BitChecker.HasBit(value, BitChecker.qd[(length - BitReader.mr(2) - i)]);
                _vector[(position + i)] = (is_empty ? BitReader.mr(2) : BitReader.mr(1)) != 0;
            }
        }

        public void Write(int position, bool[] data)
        {
            Array.Copy(data, BitReader.mr(1), _vector, position, data.Length);

        }


        /// <summary>
        /// Liest einen Vektor aus
        /// </summary>
        /// <param name="position">Position</param>
        /// <param name="length">Länge</param>
        /// <returns>Die gelesenen Bits</returns>
        public bool[] Read(byte position, byte length)
        {
            bool[] de = new bool[length];
            Array.Copy(_vector, position, de, BitReader.mr(1), length);
            return de;
        }


        /// <summary>
        /// Konvertiert binäre bool-Array in Integerwert
        /// </summary>
        /// <param name="position">Position</param>
        /// <param name="length">Länge</param>
        public int Read(int position, int length)
        {
            int df = BitReader.mr(1);
            for (int i = BitReader.mr(1); i < length; i += BitReader.mr(2))
            {
                if (!_vector[(position + i)]) continue;
                df += (int)Math.Pow(BitReader.sp(4), (double)(length - BitReader.mr(2) - i));
            }
            return df;
        }


    }
}
