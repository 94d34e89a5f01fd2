using System;
using System.Linq;
using LorroRex;
using Support;

namespace App.States
{
    /// <summary>
    /// Class represents a Ixdalin Code version with a separate isolator part
    /// </summary>
    class IxdalinCodec : IxdalinCode
    {
        //Constants
        private const string HexDigits = "0123456789ABCDEF";
        /// <summary>
        /// The first eight characters carry the main fields and the checksum; the last two carry
        /// the isolator. SetCode and GetCode both rely on this 8 + 2 split.
        /// </summary>
        private const int CodeLength = 10;

        //Private Attributs
        private int _Version;

        /// <summary>
        /// Initializes a new instance of IxdalinCodec, an instance of a specific Ixdalin Code version.
        /// </summary>
        /// <param name="Version">Tells what version of the Code</param>
        public IxdalinCodec(int Version)
        {
            //Standard code
            KeyLevel = new Binary(2, Binary.DataFormat.Unsigned);
            // Bit positions in the first eight characters: EnergyMode 0-6, LowerLimit 7-11,
            // ValueLow 12-18, ValueOne 19-23, KeyLevel 24-25, checksum 26-29. Bits 30 and 31 are
            // never read or written. Fields not created here stay null, so the base accessors
            // report them as not available.
            EnergyMode = new Binary(7, Binary.DataFormat.Power2);
            LowerLimit = new Binary(5, Binary.DataFormat.Power2);
            ValueLow = new Binary(7, Binary.DataFormat.Power2);
            ValueOne = new Binary(5, Binary.DataFormat.Power2);
            // The isolator uses 5 of the 8 bits of the last two characters, held in a buffer of
            // its own.
            IsaSetting = new Binary(5, Binary.DataFormat.Unsigned);

            //Remember version, KeyLevel is set to it on reset
            _Version = Version;

            // This calls the private ResetFields of this class, so KeyLevel starts at Version,
            // which Quantisation then reads.
            ResetFields();
        }

        /// <summary>
        /// Returns quantisation of code in meters
        /// </summary>
        public override double Quantisation
        {
            get
            {
                // Level 0 gives 0.025 mm steps, levels 1 and 2 share 0.1 mm, and any other value
                // gives 0.2 mm.
                switch ((int)KeyLevel)
                {
                    case 0:
                        return 0.000025;
                    case 1:
                        return 0.0001;
                    case 2:
                        return 0.0001;
                    default:
                        return 0.0002;
                }
            }
        }

        /// <summary>
        /// Tries to set the code
        /// </summary>
        /// <param name="Code"></param>
        /// <returns>Result of setting the code</returns>
        public override EnteredCodeInfo SetCode(string Code)
        {
            //Length of code
            int Length = Code.Length;
            //ChecksumNew = checksum read from the code, compared with the one calculated from the fields
            int ChecksumNew, Character;
            //Arrays for storing characters in numeric
            BitBuffer Code_Array = new BitBuffer();
            BitBuffer Isa_Code_Array = new BitBuffer();

            // Code must not be null, because Length is read before this check. A wrong length
            // returns before any field is touched.
            if (Length != CodeLength)
            {
                return EnteredCodeInfo.InvalidLength;
            }

            // Lower-case hex digits are accepted because HexDigits holds only upper-case letters.
            Code = Code.ToUpper();

            //Take first 8 characters of code
            for (int i = 0; i < 8; i++)
            {
                //Search for character in HexDigit, if found, transform into 4 bit numeric value and put in array
                Character = HexDigits.IndexOf(Code[i]);
                // All ten characters are checked before any field changes. An invalid character
                // therefore leaves the previous settings in place.
                if (Character == -1)
                {
                    return EnteredCodeInfo.CharacterNotFound;
                }
                // Character i fills bits 4i to 4i+3, so the bit positions used below count from
                // the first character.
                Code_Array.Write((4 * i), 4, (byte)Character);
            }

            //Take last 2 characters of code
            for (int i = 0; i < 2; i++)
            {
                //Search for character in HexDigit, if found, transform into 4 bit numeric value and put in array
                Character = HexDigits.IndexOf(Code[8 + i]);
                if (Character == -1)
                {
                    return EnteredCodeInfo.CharacterNotFound;
                }
                //Save code in second array
                Isa_Code_Array.Write((4 * i), 4, (byte)Character);
            }

            //Fixed code bits
            EnergyMode.SetValue(Code_Array.Read((byte)0, (byte)7));
            LowerLimit.SetValue(Code_Array.Read((byte)7, (byte)5));
            ValueLow.SetValue(Code_Array.Read((byte)12, (byte)7));
            ValueOne.SetValue(Code_Array.Read((byte)19, (byte)5));
            // KeyLevel comes from the code itself and replaces the constructor's Version until the
            // next reset.
            KeyLevel.SetValue(Code_Array.Read((byte)24, (byte)2));
            IsaSetting.SetValue(Isa_Code_Array.Read((byte)0, (byte)5));

            // The checksum is compared only after every field is set, because getChecksum sums the
            // newly read values.
            ChecksumNew = Code_Array.Read(26, 4);

            //Check checksum
            if (ChecksumNew != getChecksum())
            {
                // On a mismatch the fields go back to defaults, not to their values before this
                // call, and KeyLevel returns to the constructor's Version.
                ResetFields();
                return EnteredCodeInfo.ChecksumError;
            }

            return EnteredCodeInfo.Correct;
        }

        /// <summary>
        /// Gets the current code
        /// </summary>
        /// <returns>Returns string</returns>
        public override string GetCode()
        {
            //Arrays for storing characters in numeric
            BitBuffer Code_Array = new BitBuffer();
            BitBuffer Isa_Code_Array = new BitBuffer();
            string Code = "";

            //Set entire code in the arrays
            Code_Array.Write(0, EnergyMode.ToBoolArray());
            Code_Array.Write(7, LowerLimit.ToBoolArray());
            Code_Array.Write(12, ValueLow.ToBoolArray());
            Code_Array.Write(19, ValueOne.ToBoolArray());
            // Writing the checksum before KeyLevel does no harm: bits 26-29 and 24-25 do not
            // overlap, and getChecksum already includes the current KeyLevel.
            Code_Array.Write(26, 4, (byte)getChecksum());
            Code_Array.Write(24, KeyLevel.ToBoolArray());
            Isa_Code_Array.Write(0, IsaSetting.ToBoolArray());

            //Translate the fixed number of bits into characters of HexDigits standard from arrays
            for (int i = 0; i < 8; i++)
            {
                // Each 4-bit read is 0 to 15, so it always indexes inside HexDigits.
                Code += HexDigits[Code_Array.Read(4 * i, 4)];
            }
            for (int i = 0; i < 2; i++)
            {
                // Only bits 0-4 of this buffer are written here; bits 5-7 are never set by this
                // method.
                Code += HexDigits[Isa_Code_Array.Read(4 * i, 4)];
            }
            return Code;
        }

        /// <summary>
        /// Calculates the checksum of the in the object set fields
        /// </summary>
        /// <returns>Value of checksum (int)</returns>
        private int getChecksum()
        {
            // The values are summed through Binary's int conversion, the same values GetData
            // returns.
            int Add = (int)EnergyMode + (int)LowerLimit + (int)ValueLow + (int)ValueOne + (int)KeyLevel + (int)IsaSetting;
            // Only the low byte of the sum counts. Example: Add = 0x13A (314) gives low nibble 10,
            // next nibble 3, and 10 + 3 + 1 = 14, so the checksum is 0xE; the 0x100 bit is
            // dropped.
            int Modulo = ((Add & 0x0F) + ((Add & 0xF0) >> 4) + 1) & 0x0F;
            return Modulo;
        }

        /// <summary>
        /// Sets the version and all other fields to their initial value
        /// </summary>
        private new void ResetFields()
        {
            // Unlike the base ResetFields, this also restores KeyLevel to Version. Because it is
            // private and declared with new, it replaces the base method only for calls made
            // inside this class.
            KeyLevel.SetValue(_Version);
            EnergyMode.SetValue(0);
            LowerLimit.SetValue(0);
            ValueLow.SetValue(0);
            ValueOne.SetValue(0);
            IsaSetting.SetValue(0);
        }
    }
}
