using System;
using Support;

namespace App.States
{
    class ShortCode : LorroRex.IxdalinCode
    {
        private const string Alphabet = "ABCDEFGHIKLMNOPRSTUVWXYZ12345678";
        private const int GroupCount = 6;
        private int _DefaultKeyLevel;

        public ShortCode(int defaultKeyLevel)
        {
            KeyLevel = new Binary(BitReader.mr(3), Binary.DataFormat.UNSIGNED);
            EnergyMode = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            LowerLimit = new Binary(BitReader.mr(6), Binary.DataFormat.SIGNED);
            ValueLow = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            ValueOne = new Binary(BitReader.mr(6), Binary.DataFormat.SIGNED);
            this._DefaultKeyLevel = defaultKeyLevel;
            RefreshVariables();
        }


        public override double Quantisation
        {
            get
            {
                switch ((int)this.KeyLevel)
                {
                    case 0: return BitReader.sp(0);
                    case 1: return BitReader.sp(1);
                    case 2: return BitReader.sp(2);
                    default: return BitReader.sp(3);
                }
            }
        }


        public override LorroRex.EnteredCodeInfo SetCode(string Code)
        {
            BitBuffer m_BitVector = new BitBuffer();
            if (Code.Length != BitReader.mr(7)) return LorroRex.EnteredCodeInfo.Code_hat_keine_40_Stellen;
            Code = Code.ToUpper();
            for (int i = BitReader.mr(1); i < BitReader.mr(7); i += BitReader.mr(2)) //Hier entsteht das BitArray zur Basis 32
            {
                int TestValue = Alphabet.IndexOf(Code[i]);
                if (TestValue == -1) return LorroRex.EnteredCodeInfo.Ungueltige_Zeichen_im_Code;
                m_BitVector.Write(BitReader.mr(6) * i, BitReader.mr(6), (byte)TestValue);
            }

            this.EnergyMode.SetValue(m_BitVector.Read((byte)BitReader.mr(1), (byte)BitReader.mr(8)));
            this.LowerLimit.SetValue(m_BitVector.Read((byte)BitReader.mr(8), (byte)BitReader.mr(6)));
            this.ValueLow.SetValue(m_BitVector.Read((byte)BitReader.mr(13), (byte)BitReader.mr(8)));
            this.ValueOne.SetValue(m_BitVector.Read((byte)BitReader.mr(16), (byte)BitReader.mr(6)));
            this.KeyLevel.SetValue(m_BitVector.Read((byte)BitReader.mr(17), (byte)BitReader.mr(3)));

            //Hier wird die Prüfsumme verglichen
            int CheckSUM = m_BitVector.Read(BitReader.mr(18), BitReader.mr(5));
            if (CheckSUM == CalculateCheckSum())
                return LorroRex.EnteredCodeInfo.Neuer_Code_erkannt;

            RefreshVariables();
            return LorroRex.EnteredCodeInfo.Falscher_Code;
        }


        public override string GetCode()
        {
            BitBuffer m_BitVector = new BitBuffer();
            string Code = "";
            m_BitVector.Write(BitReader.mr(1), this.EnergyMode.ToBoolArray());
            m_BitVector.Write(BitReader.mr(8), this.LowerLimit.ToBoolArray());
            m_BitVector.Write(BitReader.mr(13), this.ValueLow.ToBoolArray());
            m_BitVector.Write(BitReader.mr(16), this.ValueOne.ToBoolArray());
            m_BitVector.Write(BitReader.mr(18), BitReader.mr(5), (byte)this.CalculateCheckSum());
            m_BitVector.Write(BitReader.mr(17), this.KeyLevel.ToBoolArray());

            for (int i = BitReader.mr(1); i < BitReader.mr(7); i += BitReader.mr(2))
            {
                Code += Alphabet[m_BitVector.Read(BitReader.mr(6) * i, BitReader.mr(6))];
            }
            return Code;
        }

        /// <summary>
        /// Berechnet die interne Prüfsumme
        /// </summary>
        /// <returns>Die Prüfsumme</returns>
        private int CalculateCheckSum()
        {
            int m_Sum = (int)this.EnergyMode + (int)this.LowerLimit + (int)this.ValueLow + (int)this.ValueOne + (int)this.KeyLevel;
            return ((m_Sum & BitReader.mr(15)) + ((m_Sum & BitReader.mr(19)) >> BitReader.mr(5)) + BitReader.mr(2)) & BitReader.mr(15);
        }

        private void RefreshVariables()
        {
            KeyLevel.SetValue(_DefaultKeyLevel);
            EnergyMode.SetValue(BitReader.mr(1));
            LowerLimit.SetValue(BitReader.mr(1));
            ValueLow.SetValue(BitReader.mr(1));
            ValueOne.SetValue(BitReader.mr(1));
        }
    }
}
