using LorroRex;
using Support;

namespace App.States
{
    /// <summary>
    /// Ixdalin Code version "R32-16M": eight hex characters (32 bits) holding EnergyMode 0-6, LowerLimit
    /// 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25, the checksum 26-29 and REST 30-31.
    /// </summary>
    class HexShortCode : IxdalinCode
    {
        private const string HexDigits = "0123456789ABCDEF";
        private const int CodeLength = 8;
        private int _Version;

        public HexShortCode(int Version)
        {
            KeyLevel = new Binary(2, Binary.DataFormat.Unsigned);
            EnergyMode = new Binary(7, Binary.DataFormat.Power2);
            LowerLimit = new Binary(5, Binary.DataFormat.Power2);
            ValueLow = new Binary(7, Binary.DataFormat.Power2);
            ValueOne = new Binary(5, Binary.DataFormat.Power2);
            REST = new Binary(2, Binary.DataFormat.Unsigned);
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
            if (Code.Length != CodeLength) return EnteredCodeInfo.InvalidLength;
            Code = Code.ToUpper();
            for (int i = 0; i < CodeLength; i++)
            {
                int Character = HexDigits.IndexOf(Code[i]);
                if (Character == -1) return EnteredCodeInfo.CharacterNotFound;
                Code_Array.Write(4 * i, 4, (byte)Character);
            }
            EnergyMode.SetValue(Code_Array.Read((byte)0, (byte)7));
            LowerLimit.SetValue(Code_Array.Read((byte)7, (byte)5));
            ValueLow.SetValue(Code_Array.Read((byte)12, (byte)7));
            ValueOne.SetValue(Code_Array.Read((byte)19, (byte)5));
            KeyLevel.SetValue(Code_Array.Read((byte)24, (byte)2));
            REST.SetValue(Code_Array.Read((byte)30, (byte)2));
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
            string Code = "";
            Code_Array.Write(0, EnergyMode.ToBoolArray());
            Code_Array.Write(7, LowerLimit.ToBoolArray());
            Code_Array.Write(12, ValueLow.ToBoolArray());
            Code_Array.Write(19, ValueOne.ToBoolArray());
            Code_Array.Write(24, KeyLevel.ToBoolArray());
            Code_Array.Write(26, 4, (byte)getChecksum());
            Code_Array.Write(30, REST.ToBoolArray());
            for (int i = 0; i < CodeLength; i++)
            {
                Code += HexDigits[Code_Array.Read(4 * i, 4)];
            }
            return Code;
        }

        /// <summary>
        /// Checksum of the fields set in the object, as in IxdalinCodec
        /// </summary>
        private int getChecksum()
        {
            int Add = (int)EnergyMode + (int)LowerLimit + (int)ValueLow + (int)ValueOne + (int)KeyLevel + (int)REST;
            return ((Add & 0x0F) + ((Add & 0xF0) >> 4) + 1) & 0x0F;
        }
    }
}
