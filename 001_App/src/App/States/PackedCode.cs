using System.Collections.Generic;
using LorroRex;
using Support;

namespace App.States
{
    /// <summary>
    /// Layout shared by the code versions R32-LA, R32-16S, R32-16M and R32-7: the main block of IxdalinCodec
    /// (EnergyMode 0-6, LowerLimit 7-11, ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25, checksum 26-29) in the
    /// first characters, the version's further fields after it, each character holding CharBits bits of its
    /// alphabet. The checksum is IxdalinCodec's, over every field of the version.
    /// </summary>
    abstract class PackedCode : IxdalinCode
    {
        private class Field
        {
            public Binary Value;
            public bool Second;
            public int Position, Length;
        }

        private readonly string _Alphabet;
        private readonly int _CharBits, _MainChars, _CodeLength, _Version;
        private readonly List<Field> _Fields = new List<Field>();

        /// <param name="MainChars">Characters holding the main buffer; the rest hold the second one</param>
        protected PackedCode(int Version, string Alphabet, int CharBits, int MainChars, int CodeLength)
        {
            KeyLevel = new Binary(2, Binary.DataFormat.Unsigned);
            EnergyMode = new Binary(7, Binary.DataFormat.Power2);
            LowerLimit = new Binary(5, Binary.DataFormat.Power2);
            ValueLow = new Binary(7, Binary.DataFormat.Power2);
            ValueOne = new Binary(5, Binary.DataFormat.Power2);
            _Alphabet = Alphabet;
            _CharBits = CharBits;
            _MainChars = MainChars;
            _CodeLength = CodeLength;
            _Version = Version;
        }

        /// <summary>
        /// A field of this version after the main block, at Position of the main buffer or of the second one.
        /// </summary>
        protected Binary AddField(int Length, Binary.DataFormat Format, bool Second, int Position)
        {
            Binary value = new Binary(Length, Format);
            _Fields.Add(new Field { Value = value, Second = Second, Position = Position, Length = Length });
            return value;
        }

        /// <summary>
        /// KeyLevel back to the version given, every other field to 0.
        /// </summary>
        protected void ResetToVersion()
        {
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
            BitBuffer[] Arrays = { new BitBuffer(), new BitBuffer() };
            if (Code.Length != _CodeLength) return EnteredCodeInfo.InvalidLength;
            Code = Code.ToUpper();
            for (int i = 0; i < _CodeLength; i++)
            {
                int Character = _Alphabet.IndexOf(Code[i]);
                if (Character == -1) return EnteredCodeInfo.CharacterNotFound;
                Arrays[i < _MainChars ? 0 : 1].Write(CharPosition(i), _CharBits, (byte)Character);
            }
            EnergyMode.SetValue(Arrays[0].Read((byte)0, (byte)7));
            LowerLimit.SetValue(Arrays[0].Read((byte)7, (byte)5));
            ValueLow.SetValue(Arrays[0].Read((byte)12, (byte)7));
            ValueOne.SetValue(Arrays[0].Read((byte)19, (byte)5));
            KeyLevel.SetValue(Arrays[0].Read((byte)24, (byte)2));
            foreach (Field field in _Fields)
            {
                field.Value.SetValue(Arrays[field.Second ? 1 : 0].Read((byte)field.Position, (byte)field.Length));
            }
            // On a checksum mismatch the fields go back to their defaults, KeyLevel to Version.
            if (Arrays[0].Read(26, 4) != getChecksum())
            {
                ResetToVersion();
                return EnteredCodeInfo.ChecksumError;
            }
            return EnteredCodeInfo.Correct;
        }

        public override string GetCode()
        {
            BitBuffer[] Arrays = { new BitBuffer(), new BitBuffer() };
            string Code = "";
            Arrays[0].Write(0, EnergyMode.ToBoolArray());
            Arrays[0].Write(7, LowerLimit.ToBoolArray());
            Arrays[0].Write(12, ValueLow.ToBoolArray());
            Arrays[0].Write(19, ValueOne.ToBoolArray());
            Arrays[0].Write(24, KeyLevel.ToBoolArray());
            Arrays[0].Write(26, 4, (byte)getChecksum());
            foreach (Field field in _Fields)
            {
                Arrays[field.Second ? 1 : 0].Write(field.Position, field.Value.ToBoolArray());
            }
            for (int i = 0; i < _CodeLength; i++)
            {
                Code += _Alphabet[Arrays[i < _MainChars ? 0 : 1].Read(CharPosition(i), _CharBits)];
            }
            return Code;
        }

        private int CharPosition(int i)
        {
            return _CharBits * (i < _MainChars ? i : i - _MainChars);
        }

        /// <summary>
        /// Checksum of the fields set in the object, as in IxdalinCodec
        /// </summary>
        private int getChecksum()
        {
            int Add = (int)EnergyMode + (int)LowerLimit + (int)ValueLow + (int)ValueOne + (int)KeyLevel;
            foreach (Field field in _Fields)
            {
                Add += (int)field.Value;
            }
            return ((Add & 0x0F) + ((Add & 0xF0) >> 4) + 1) & 0x0F;
        }
    }
}
