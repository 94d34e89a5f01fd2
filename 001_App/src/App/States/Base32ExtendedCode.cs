using LorroRex;
using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-16S": Base32Code extended to ten characters of the base-32 alphabet.
    /// Characters 0-5 hold EnergyMode 0-6, LowerLimit 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25
    /// and the checksum 26-29; characters 6-9 hold ValueTwo 0-4, KeyEnergyMode 5-9, ValueThree 10-14 and
    /// Reserve 15-19.
    /// </summary>
    class Base32ExtendedCode : IxdalinCode
    {
        private const string Alphabet = "ABCDEFGHIKLMNOPRSTUVWXYZ12345678";
        private const int CodeLength = 10;
        private int _Version;

        public Base32ExtendedCode(int Version)
        {
            KeyLevel = new Binary(2, Binary.DataFormat.Unsigned);
            EnergyMode = new Binary(7, Binary.DataFormat.Power2);
            LowerLimit = new Binary(5, Binary.DataFormat.Power2);
            ValueLow = new Binary(7, Binary.DataFormat.Power2);
            ValueOne = new Binary(5, Binary.DataFormat.Power2);
            ValueTwo = new Binary(5, Binary.DataFormat.Power2);
            KeyEnergyMode = new Binary(5, Binary.DataFormat.Power2);
            ValueThree = new Binary(5, Binary.DataFormat.Power2);
            Reserve = new Binary(5, Binary.DataFormat.Unsigned);
            _Version = Version;
            KeyLevel.SetValue(_Version);
            ResetFields();
        }

        /// <summary>
        /// Returns quantisation of code in meters
        /// </summary>
        public override double Quantisation
        {
            get
            {
                switch ((int)KeyLevel)
                {
                    case 0: return 0.000025;
                    case 1: return 0.0001;
                    case 2: return 0.0001;
                    default: return 0.0002;
                }
            }
        }

        public override EnteredCodeInfo SetCode(string Code)
        {
            BitBuffer Code_Array = new BitBuffer();
            BitBuffer Second_Array = new BitBuffer();
            if (Code.Length != CodeLength) return EnteredCodeInfo.InvalidLength;
            Code = Code.ToUpper();
            for (int i = 0; i < CodeLength; i++)
            {
                int Character = Alphabet.IndexOf(Code[i]);
                if (Character == -1) return EnteredCodeInfo.CharacterNotFound;
                if (i < 6) Code_Array.Write(5 * i, 5, (byte)Character);
                else Second_Array.Write(5 * (i - 6), 5, (byte)Character);
            }
            EnergyMode.SetValue(Code_Array.Read((byte)0, (byte)7));
            LowerLimit.SetValue(Code_Array.Read((byte)7, (byte)5));
            ValueLow.SetValue(Code_Array.Read((byte)12, (byte)7));
            ValueOne.SetValue(Code_Array.Read((byte)19, (byte)5));
            KeyLevel.SetValue(Code_Array.Read((byte)24, (byte)2));
            ValueTwo.SetValue(Second_Array.Read((byte)0, (byte)5));
            KeyEnergyMode.SetValue(Second_Array.Read((byte)5, (byte)5));
            ValueThree.SetValue(Second_Array.Read((byte)10, (byte)5));
            Reserve.SetValue(Second_Array.Read((byte)15, (byte)5));
            // On a checksum mismatch the fields go back to their defaults, KeyLevel to Version.
            if (Code_Array.Read(26, 4) != getChecksum())
            {
                KeyLevel.SetValue(_Version);
                ResetFields();
                return EnteredCodeInfo.ChecksumError;
            }
            return EnteredCodeInfo.Correct;
        }

        public override string GetCode()
        {
            BitBuffer Code_Array = new BitBuffer();
            BitBuffer Second_Array = new BitBuffer();
            string Code = "";
            Code_Array.Write(0, EnergyMode.ToBoolArray());
            Code_Array.Write(7, LowerLimit.ToBoolArray());
            Code_Array.Write(12, ValueLow.ToBoolArray());
            Code_Array.Write(19, ValueOne.ToBoolArray());
            Code_Array.Write(24, KeyLevel.ToBoolArray());
            Code_Array.Write(26, 4, (byte)getChecksum());
            Second_Array.Write(0, ValueTwo.ToBoolArray());
            Second_Array.Write(5, KeyEnergyMode.ToBoolArray());
            Second_Array.Write(10, ValueThree.ToBoolArray());
            Second_Array.Write(15, Reserve.ToBoolArray());
            for (int i = 0; i < CodeLength; i++)
            {
                Code += Alphabet[i < 6 ? Code_Array.Read(5 * i, 5) : Second_Array.Read(5 * (i - 6), 5)];
            }
            return Code;
        }

        /// <summary>
        /// Checksum of the fields set in the object, as in IxdalinCodec
        /// </summary>
        private int getChecksum()
        {
            int Add = (int)EnergyMode + (int)LowerLimit + (int)ValueLow + (int)ValueOne + (int)KeyLevel + (int)ValueTwo + (int)KeyEnergyMode + (int)ValueThree + (int)Reserve;
            return ((Add & 0x0F) + ((Add & 0xF0) >> 4) + 1) & 0x0F;
        }
    }
}
