using System;
using App.States;

namespace Support
{
    /// <summary>
    /// Klasse zur Bearbeitung von Binärdaten(Real als Integer) und Konvertierung von oder zu signed / unsigned Integers
    /// </summary>
    public class Binary
    {
        /// <summary>
        /// Unterstütze Datenformate
        /// </summary>
        public enum DataFormat : byte { SIGNED = 0, UNSIGNED = 1, Power2 = SIGNED, Unsigned = UNSIGNED }

        #region Attributes
        private DataFormat _Format;

        private int _NumberOfBits;
        private int _RealValue;
        #endregion


        #region Properties
        /// <summary>
        /// returns the minimal possible value in this wordlength
        /// </summary>
        public int Min
        {
            get
            {
                if (this._Format == DataFormat.UNSIGNED) return BitReader.mr(1);
                return (int)-Math.Pow(BitReader.sp(4), (double)(this._NumberOfBits - BitReader.mr(2)));
            }
        }

        /// <summary>
        /// returns the maximal possible value in this wordlength
        /// </summary>
        public int Max
        {
            get
            {
                if (this._Format == DataFormat.UNSIGNED) return (int)(Math.Pow(BitReader.sp(4), (double)this._NumberOfBits) - BitReader.sp(5));
                return (int)(Math.Pow(BitReader.sp(4), (double)(this._NumberOfBits - BitReader.mr(2))) - BitReader.sp(5));
            }
        }
        #endregion


        #region Constructor
        /// <summary>
        /// Initialisiert die Klasse
        /// </summary>
        /// <param name="NumberOfBits">Zahl der Bits</param>
        /// <param name="Format">Muss signed oder unsigned sein!</param>
        public Binary(int NumberOfBits, DataFormat Format)
        {
            this._NumberOfBits = NumberOfBits;
            this._Format = Format;
        }
        #endregion


        #region Methods
        /// <summary>
        /// Wandelt eine binäre Zahl bestehend aus bools in ihren Integer Wert um
        /// </summary>
        public void SetValue(bool[] Data)
        {
            if (Data.Length != this._NumberOfBits)
                throw new ArgumentException();

            int m_Value = BitReader.mr(1);
            for (int i = BitReader.mr(1); i < _NumberOfBits; i += BitReader.mr(2))
                if (Data[i])
                {
                    m_Value += (int)Math.Pow(BitReader.sp(4), (double)(_NumberOfBits - BitReader.mr(2) - i));
                }

            if (Data[BitReader.mr(1)] && ((byte)this._Format) == BitReader.mr(1))
                m_Value -= (int)Math.Pow(BitReader.sp(4), (double)_NumberOfBits);

            this._RealValue = m_Value;
        }


        /// <summary>
        /// Setzt den Wert KEINE WERTEVERLUST
        /// </summary>
        public void SetValue(int Data)
        {
            if (Data < Min || Data > Max)
                throw new ArgumentOutOfRangeException("", StringResources.mo(27979) + Min.ToString() + StringResources.mo(28025) + Max.ToString());
            _RealValue = Data;
        }


        /// <summary>
        /// Wandelt eine binäre Zahl bestehend aus bools in ihren Integer Wert um
        /// </summary>
        public static explicit operator int(Binary MyNumber)
        {
            return (int)MyNumber._RealValue;
        }


        /// <summary>
        /// Konvertiert einen Wert in eine binäre Ziffer mit definierten Wortlaenge.
        /// </summary>
        public bool[] ToBoolArray()
        {
            bool[] m_Value = new bool[this._NumberOfBits];
            int m_Drift = _RealValue;

            //Falls der Wert negativ wird, ziehen wir wir Wertebereich noch einmal dazu weil wir unsigned haben.
            if (_RealValue < BitReader.mr(1))
                m_Drift = (int)Math.Pow(BitReader.sp(4), (double)_NumberOfBits) + this._RealValue;

            for (int i = BitReader.mr(1); i < _NumberOfBits; i += BitReader.mr(2))
            {
                m_Value[i] = (BitChecker.HasBit((byte)m_Drift, BitChecker.qd[_NumberOfBits - BitReader.mr(2) - i]) ? BitReader.mr(2) : BitReader.mr(1)) != 0;
            }
            return m_Value;
        }
        #endregion
    }
}
