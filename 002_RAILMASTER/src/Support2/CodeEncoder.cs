/*
 * Turns measured-versus-nominal deviations into a six-character code kept in static buffers that
 * every instance shares. ApplyKey sets an offset. Each WriteCharacter call then counts the step
 * units between measured and nominal and stores the AlphabetChars entry at offset plus that count.
 * InitializeCoder copies those characters into codeBytes, so the writes must come first.
 * ValidateCode separately checks that an eight-character string's first six characters appear in
 * AlphabetChars.
 */
using System;
using RAILMASTER;
using System.Windows.Forms;

namespace Support2
{
	internal class CodeEncoder
	{
		public string Label;
		private static byte[] codeBytes = new byte[6];
		public static int CodeLength;
		private static char[] codeChars = new char[49];
		private byte offset;
		private string message;
		public static char[] AlphabetChars = new char[]
		{
			'1',
			'2',
			'3',
			'4',
			'5',
			'6',
			'7',
			'8',
			'9',
			'\u0080',
			'\u0082',
			'\u0085',
			'\u0087',
			'\u008A',
			'\u008C',
			'\u008E',
			'\u0092',
			'N',
			'P',
			'R',
			'S',
			'V',
			'X',
			'Z',
			'Z',
			'?',
			'\'',
			'_',
			'\u00C4',
			'\u00F6',
			'\u00FC',
			'\u008E',
			'\u0099',
			'\u009E',
			'a',
			'b',
			'\u00ED',
			'd',
			'\u00E9',
			'f',
			'g',
			'h',
			'i',
			'j',
			'K',
			'l',
			'm',
			'n',
			'o',
			'p',
			'Q',
			'r',
			's',
			't',
			'U',
			'V',
			'W',
			'X',
			'Y',
			'Z',
			'@',
			'\u009F'
		};
		private byte[] weights = new byte[]
		{
			1,
			2,
			9,
			4,
			27,
			18,
			3,
			8,
			16,
			32,
			25,
			26,
			11,
			24,
			17,
			10,
			19,
			30,
			23,
			38,
			35,
			29,
			31,
			36,
			22,
			37,
			34,
			33,
			39,
			255,
			48
		};
		public void ApplyKey(byte key, string error)
		{
			// Being a byte, a key of 0 wraps the offset to 255.
			offset = (byte)(key - 1);
			message = error;
			if (error != "")
			{
				Form1.PrintLog("ERROR: " + error);
			}
		}
		public void WriteCharacter(byte field, float nominal, float measured, float step)
		{
			if (field < 1 || field > 6)
			{
				Form1.PrintLogError("Codifica resistenza,campo " + field.ToString());
				return;
			}
			field = (byte)(field - 1);
			// ComputeIndex returns 99 when the deviation is out of range. Since offset is never
			// negative, the sum then exceeds 39, the character stays as it was, and an error is
			// logged.
			short index = (short)(offset + ComputeIndex(measured, nominal, step));
			if (index >= 0 && index <= 39)
			{
				codeChars[field] = AlphabetChars[index];
				return;
			}
			Form1.PrintLog("ERROR: Index normalizzato " + field.ToString());
		}
		public void InitializeCoder(int length)
		{
			for (byte i = 0; i < 6; i++)
			{
				// Casting a char to a byte keeps only its low eight bits.
				codeBytes[i] = (byte)codeChars[i];
			}
			Form1.fase_coder = "IDLE";
			CodeLength = length;
		}
		public bool ValidateCode(string code)
		{
			bool result = false;
			bool valid = false;
			byte checksum = 0;
			if (code.Length != 8)
			{
				return result;
			}
			for (byte i = 0; i < 6; i++)
			{
				// IndexOfChar returns 0 both for '1' and for a character it cannot find, so either
				// one ends validation with false.
				byte index = IndexOfChar(code[i]);
				if (index < 49 && index != 0)
				{
					// The weight table stops at index 30; the checksum is not compared, so later
					// characters add no weight.
					if (index < weights.Length)
					{
						checksum += (byte)(weights[index] * (i + 1));
					}
					valid = true;
				}
				else
				{
					valid = false;
					break;
				}
			}
			if (valid)
			{
				result = true;
			}
			return result;
		}
		/// <summary>
		/// The first match wins, so for a character listed more than once the earliest position is
		/// returned.
		/// </summary>
		private byte IndexOfChar(char character)
		{
			byte result = 0;
			character = char.ToUpper(character);
			for (byte i = 0; i < 49; i++)
			{
				// Both sides are upper-cased, so the alphabet's lower-case letters match too.
				if (char.ToUpper(AlphabetChars[i]) == character)
				{
					result = i;
					break;
				}
			}
			return result;
		}
		public static byte[] GetByteBuffer()
		{
			return codeBytes;
		}
		public static char[] GetCharBuffer()
		{
			return codeChars;
		}
		/// <summary>
		/// For measured 13, nominal 10 and step 2, the difference 3 gives 1.5, which truncates to
		/// 1. The remainder of 1 bumps this up to 2. Measured 7 gives -2. Any count outside -19 to
		/// 19 yields 99.
		/// </summary>
		private short ComputeIndex(float measured, float nominal, float step)
		{
			short result = 99;
			double difference = Math.Round(measured - nominal, 1);
			short index = (short)(difference / step);
			double remainder = difference % step;
			if (remainder != 0.0)
			{
				if (measured > nominal)
				{
					index++;
				}
				else
				{
					index--;
				}
			}
			if (index >= -19 && index <= 19)
			{
				result = index;
			}
			return result;
		}
	}
}
