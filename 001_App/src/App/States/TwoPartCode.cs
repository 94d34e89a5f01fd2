using System;
using Support;

namespace App.States
{
    class TwoPartCode : LorroRex.IxdalinCode
    {
        private const string Alphabet = "ABCDEFGHIKLMNOPRSTUVWXYZ12345678";
        private const int GroupCount = 10;
        private int _DefaultKeyLevel;
        public TwoPartCode(int defaultKeyLevel)
        {
            this._DefaultKeyLevel = defaultKeyLevel;
            KeyLevel = new Binary(BitReader.mr(3), Binary.DataFormat.UNSIGNED);
            TimingFour = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            TimingTwo = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            KeyLevel.SetValue(this._DefaultKeyLevel);
            TimingFour.SetValue(BitReader.mr(1));
            TimingTwo.SetValue(BitReader.mr(1));
            TimingSix = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            TimingSeven = new Binary(BitReader.mr(8), Binary.DataFormat.SIGNED);
            TimingSix.SetValue(BitReader.mr(1));
            TimingSeven.SetValue(BitReader.mr(1));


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
            BitBuffer m_BitVector2 = new BitBuffer();
            if (Code.Length != BitReader.mr(11)) return LorroRex.EnteredCodeInfo.Code_hat_keine_40_Stellen;
            Code = Code.ToUpper();
            int TestValue;
            for (int i = BitReader.mr(1); i < BitReader.mr(7); i += BitReader.mr(2)) //Hier entsteht das erste BitArray zur Basis 32
            {
                TestValue = Alphabet.IndexOf(Code[i]);
                if (TestValue == -1) return LorroRex.EnteredCodeInfo.Ungueltige_Zeichen_im_Code;
                m_BitVector.Write(BitReader.mr(6) * i, BitReader.mr(6), (byte)TestValue);
            }

            for (int i = BitReader.mr(1); i < BitReader.mr(5); i += BitReader.mr(2)) //Auch hier das zweite BitArray zur Basis 32
            {
                TestValue = Alphabet.IndexOf(Code[((BitReader.mr(7) + i))]);
                if (TestValue == -1) return LorroRex.EnteredCodeInfo.Ungueltige_Zeichen_im_Code;
                m_BitVector2.Write(BitReader.mr(6) * i, BitReader.mr(6), (byte)TestValue);
            }
            this.TimingFour.SetValue(m_BitVector.Read((byte)BitReader.mr(1), (byte)BitReader.mr(8)));
            this.TimingTwo.SetValue(m_BitVector.Read((byte)BitReader.mr(13), (byte)BitReader.mr(8)));

            this.KeyLevel.SetValue(m_BitVector.Read((byte)BitReader.mr(17), (byte)BitReader.mr(3)));
            this.TimingSix.SetValue(m_BitVector2.Read((byte)BitReader.mr(6), (byte)BitReader.mr(8)));
            this.TimingSeven.SetValue(m_BitVector2.Read((byte)BitReader.mr(13), (byte)BitReader.mr(8)));
            //Hier wird die Prüfsumme verglichen
            int CheckSUM = m_BitVector.Read(BitReader.mr(18), BitReader.mr(5));
            int Real = CalculateCheckSum();

            if (CheckSUM == Real)
            {
                return LorroRex.EnteredCodeInfo.Neuer_Code_erkannt;
            }
            else
            {
                this.KeyLevel.SetValue(_DefaultKeyLevel);
                TimingFour.SetValue(BitReader.mr(1));
                TimingTwo.SetValue(BitReader.mr(1));
                TimingSix.SetValue(BitReader.mr(1));
                TimingSeven.SetValue(BitReader.mr(1));
                return LorroRex.EnteredCodeInfo.Falscher_Code;
            }
        }


        public override string GetCode()
        {
            BitBuffer m_BitVector = new BitBuffer();
            BitBuffer m_BitVector2 = new BitBuffer();
            string Code = "";
            m_BitVector.Write(BitReader.mr(1), this.TimingFour.ToBoolArray());
            m_BitVector.Write(BitReader.mr(13), this.TimingTwo.ToBoolArray());
            
            m_BitVector.Write(BitReader.mr(18), BitReader.mr(5), (byte)this.CalculateCheckSum());
            m_BitVector.Write(BitReader.mr(17), this.KeyLevel.ToBoolArray());
            m_BitVector2.Write(BitReader.mr(6), this.TimingSix.ToBoolArray());
            m_BitVector2.Write(BitReader.mr(13), this.TimingSeven.ToBoolArray());
            

            for (int i = BitReader.mr(1); i < BitReader.mr(7); i += BitReader.mr(2))
            {
                Code += Alphabet[m_BitVector.Read(BitReader.mr(6) * i, BitReader.mr(6))];
            }
            for (int i = BitReader.mr(1); i < BitReader.mr(5); i += BitReader.mr(2))
            {
                Code += Alphabet[m_BitVector2.Read(BitReader.mr(6) * i, BitReader.mr(6))];
            }
            return Code;
        }

        /// <summary>
        /// Berechnet die interne Prüfsumme
        /// </summary>
        /// <returns>Die Prüfsumme</returns>
        private int CalculateCheckSum()
        {
            //Variablen berechnen. Alle werden gleichwertig behandelt. Parameter werden nicht mit einbezogen.
            
            int m_Sum = (int)this.TimingFour + (int)this.TimingTwo + (int)this.KeyLevel;
            m_Sum += (int)this.TimingSix + (int)this.TimingSeven;
            int Result = ((m_Sum & BitReader.mr(15)) + ((m_Sum & BitReader.mr(19)) >> BitReader.mr(5)) + BitReader.mr(2)) & BitReader.mr(15);
            return Result;
        }
        
    }
}
