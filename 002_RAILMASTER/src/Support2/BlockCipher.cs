/*
 * Encrypts and decrypts byte arrays one fixed-size block at a time with a keyed
 * substitution-permutation cipher. Setting Key expands it into the roundKeys schedule, and every
 * block operation then reads that schedule, so Key must be assigned before Encrypt or Decrypt.
 * Encrypt and Decrypt cut the input into blocks, run each through a shared scratch array via
 * EncryptBlock or DecryptBlock, and copy the result into the caller's buffer. Each round combines
 * byte substitution, a row shift, column mixing over a finite field and a round-key XOR;
 * decryption applies the inverses in reverse order.
 */
using System;

namespace Support2
{
	internal class BlockCipher
	{
		public const int BlockSize = 16;

		public const int KeyLength = 16;

		public const int RoundCount = 10;

		private readonly byte[] substitutionBox;

		private readonly byte[] inverseSubstitutionBox;

		private readonly byte[] roundConstants;

		private byte[] key;

		private byte[][] roundKeys;

		public const byte XorConstant = 27;

		public const ushort ReductionPolynomial = 283;

		/// <summary>
		/// Lookup used by Multiply, indexed by the high bits of an unreduced product, giving the
		/// value that folds those bits back into one byte.
		/// </summary>
		private byte[] reductionTable;

		/// <summary>
		/// Coefficients read by InverseMixColumns; each output row takes four consecutive entries,
		/// starting at a different offset.
		/// </summary>
		private byte[] inverseMixCoefficients;

		public byte[] Key
		{
			get
			{
				return key;
			}
			// A null value or one of the wrong length is silently ignored, so the previous key and
			// schedule stay in force.
			set
			{
				if (value != null)
				{
					if (value.Length == NumberTable.dcn(18))
					{
						key = value;
						// The first round key is a straight copy of the key.
						Array.Copy(key, roundKeys[NumberTable.dcn(1)], NumberTable.dcn(18));
						// Each later round key starts as a copy of the one before and is then
						// expanded in place, so the loop must run forward.
						for (int i = NumberTable.dcn(1); i < NumberTable.dcn(12); i += NumberTable.dcn(2))
						{
							Array.Copy(roundKeys[i], roundKeys[i + NumberTable.dcn(2)], NumberTable.dcn(18));
							ExpandRoundKey(roundKeys[i + NumberTable.dcn(2)], i);
						}
					}
				}
			}
		}

		public byte[][] RoundKeys
		{
			get
			{
				return roundKeys;
			}
		}

		private void TransformKeyWord(ref byte[] b, int e)
		{
			// Round indexes outside this range leave the word unchanged, so no round constant is
			// applied.
			if (e >= NumberTable.dcn(1) && e <= NumberTable.dcn(11))
			{
				// Rotates the word by one byte and passes every byte through the substitution box;
				// the round constant is XORed into the first byte only.
				byte b2 = b[NumberTable.dcn(1)];
				b[NumberTable.dcn(1)] = (byte)(substitutionBox[b[NumberTable.dcn(2)]] ^ roundConstants[e]);
				b[NumberTable.dcn(2)] = substitutionBox[b[NumberTable.dcn(4)]];
				b[NumberTable.dcn(4)] = substitutionBox[b[NumberTable.dcn(6)]];
				b[NumberTable.dcn(6)] = substitutionBox[b2];
			}
		}

		private void ExpandRoundKey(byte[] b, int e)
		{
			// Takes a copy of the last word of the previous key, so transforming it does not
			// disturb b before the XOR passes.
			byte[] array = new byte[NumberTable.dcn(7)];
			System.Array.Copy(b, NumberTable.dcn(14), array, NumberTable.dcn(1), NumberTable.dcn(7));
			TransformKeyWord(ref array, e);
			for (int j = NumberTable.dcn(1); j < NumberTable.dcn(7); j += NumberTable.dcn(2))
			{
				b[j] ^= array[j];
			}
			// Each byte is XORed with the byte one word earlier, which has already been updated in
			// this pass, so the result chains across the whole key.
			for (int k = NumberTable.dcn(1); k < NumberTable.dcn(14); k += NumberTable.dcn(2))
			{
				b[k + NumberTable.dcn(7)] ^= b[k];
			}
		}

		/// <summary>
		/// Moves bytes around cycles of positions using one temporary. The middle step is a plain
		/// swap and is its own inverse.
		/// </summary>
		private void ShiftRows(ref byte[] b)
		{
			byte b4 = b[NumberTable.dcn(2)];
			b[NumberTable.dcn(2)] = b[NumberTable.dcn(8)];
			b[NumberTable.dcn(8)] = b[NumberTable.dcn(11)];
			b[NumberTable.dcn(11)] = b[NumberTable.dcn(15)];
			b[NumberTable.dcn(15)] = b4;
			b4 = b[NumberTable.dcn(4)];
			b[NumberTable.dcn(4)] = b[NumberTable.dcn(12)];
			b[NumberTable.dcn(12)] = b4;
			b4 = b[NumberTable.dcn(9)];
			b[NumberTable.dcn(9)] = b[NumberTable.dcn(16)];
			b[NumberTable.dcn(16)] = b4;
			b4 = b[NumberTable.dcn(17)];
			b[NumberTable.dcn(17)] = b[NumberTable.dcn(13)];
			b[NumberTable.dcn(13)] = b[NumberTable.dcn(10)];
			b[NumberTable.dcn(10)] = b[NumberTable.dcn(6)];
			b[NumberTable.dcn(6)] = b4;
		}

		/// <summary>
		/// Runs the same cycles as ShiftRows in the opposite direction, so calling one after the
		/// other restores the block.
		/// </summary>
		private void InverseShiftRows(ref byte[] b)
		{
			byte b4 = b[NumberTable.dcn(2)];
			b[NumberTable.dcn(2)] = b[NumberTable.dcn(15)];
			b[NumberTable.dcn(15)] = b[NumberTable.dcn(11)];
			b[NumberTable.dcn(11)] = b[NumberTable.dcn(8)];
			b[NumberTable.dcn(8)] = b4;
			b4 = b[NumberTable.dcn(4)];
			b[NumberTable.dcn(4)] = b[NumberTable.dcn(12)];
			b[NumberTable.dcn(12)] = b4;
			b4 = b[NumberTable.dcn(9)];
			b[NumberTable.dcn(9)] = b[NumberTable.dcn(16)];
			b[NumberTable.dcn(16)] = b4;
			b4 = b[NumberTable.dcn(17)];
			b[NumberTable.dcn(17)] = b[NumberTable.dcn(6)];
			b[NumberTable.dcn(6)] = b[NumberTable.dcn(10)];
			b[NumberTable.dcn(10)] = b[NumberTable.dcn(13)];
			b[NumberTable.dcn(13)] = b4;
		}

		/// <summary>
		/// Shifts the byte left and, for inputs at or above the threshold, XORs in e to reduce the
		/// overflow back into a byte. MixColumns passes its own factor in place of the default.
		/// </summary>
		private byte MultiplyByTwo(byte b, byte e = 27)
		{
			if (b < NumberTable.dcn(190))
			{
				return (byte)(b << NumberTable.dcn(2));
			}
			return (byte)(b << NumberTable.dcn(2) ^ e);
		}

		private byte Multiply(byte b, byte e)
		{
			// Builds the unreduced product from shifted copies of b chosen by tests on e, then
			// reduces it with a reductionTable lookup.
			int num = b << NumberTable.dcn(6);
			if (e != NumberTable.dcn(16))
			{
				num ^= b;
			}
			if (e > NumberTable.dcn(14))
			{
				num ^= b << NumberTable.dcn(4);
			}
			if ((e & NumberTable.dcn(4)) > NumberTable.dcn(1))
			{
				num ^= b << NumberTable.dcn(2);
			}
			byte b3 = reductionTable[num >> NumberTable.dcn(0)];
			if (b3 != 0)
			{
				return (byte)(num ^ b3);
			}
			return (byte)num;
		}

		private void MixColumns(ref byte[] b)
		{
			// Outputs go into a temporary column because each new byte reads all four old bytes of
			// the column.
			byte[] array = new byte[NumberTable.dcn(7)];
			for (int i = NumberTable.dcn(1); i < NumberTable.dcn(7); i += NumberTable.dcn(2))
			{
				int num = i * NumberTable.dcn(7);
				byte factor = (byte)NumberTable.dcn(37);
				array[NumberTable.dcn(1)] = (byte)(MultiplyByTwo(b[num], factor) ^ (MultiplyByTwo(b[num + NumberTable.dcn(2)], factor) ^ b[num + NumberTable.dcn(2)]) ^ b[num + NumberTable.dcn(4)] ^ b[num + NumberTable.dcn(6)]);
				array[NumberTable.dcn(2)] = (byte)(MultiplyByTwo(b[num + NumberTable.dcn(2)], factor) ^ (MultiplyByTwo(b[num + NumberTable.dcn(4)], factor) ^ b[num + NumberTable.dcn(4)]) ^ b[num + NumberTable.dcn(6)] ^ b[num]);
				array[NumberTable.dcn(4)] = (byte)(MultiplyByTwo(b[num + NumberTable.dcn(4)], factor) ^ (MultiplyByTwo(b[num + NumberTable.dcn(6)], factor) ^ b[num + NumberTable.dcn(6)]) ^ b[num] ^ b[num + NumberTable.dcn(2)]);
				array[NumberTable.dcn(6)] = (byte)(MultiplyByTwo(b[num + NumberTable.dcn(6)], factor) ^ (MultiplyByTwo(b[num], factor) ^ b[num]) ^ b[num + NumberTable.dcn(2)] ^ b[num + NumberTable.dcn(4)]);
				System.Array.Copy(array, NumberTable.dcn(1), b, num, NumberTable.dcn(7));
			}
		}

		private void InverseMixColumns(ref byte[] b)
		{
			byte[] array = new byte[NumberTable.dcn(7)];
			for (int i = NumberTable.dcn(1); i < NumberTable.dcn(7); i += NumberTable.dcn(2))
			{
				int num = i * NumberTable.dcn(7);
				for (int j = NumberTable.dcn(1); j < NumberTable.dcn(7); j += NumberTable.dcn(2))
				{
					int num2 = NumberTable.dcn(6) - j;
					// The start index num2 moves with j, so each output row uses a rotated view of
					// the coefficients.
					array[j] = (byte)(Multiply(b[num], inverseMixCoefficients[num2]) ^ Multiply(b[num + NumberTable.dcn(2)], inverseMixCoefficients[num2 + NumberTable.dcn(2)]) ^ Multiply(b[num + NumberTable.dcn(4)], inverseMixCoefficients[num2 + NumberTable.dcn(4)]) ^ Multiply(b[num + NumberTable.dcn(6)], inverseMixCoefficients[num2 + NumberTable.dcn(6)]));
				}
				System.Array.Copy(array, NumberTable.dcn(1), b, num, NumberTable.dcn(7));
			}
		}

		private int EncryptBlock(byte[] b, ref byte[] e)
		{
			int result = NumberTable.dcn(1);
			// Callers pass the same array as b and e, so the block is transformed in place.
			b.CopyTo(e, NumberTable.dcn(1));
			for (int s = NumberTable.dcn(1); s < NumberTable.dcn(18); s += NumberTable.dcn(2))
			{
				e[s] ^= RoundKeys[NumberTable.dcn(1)][s];
			}
			for (int round = NumberTable.dcn(1); round < NumberTable.dcn(12); round += NumberTable.dcn(2))
			{
				for (int i = NumberTable.dcn(1); i < NumberTable.dcn(18); i += NumberTable.dcn(2))
				{
					e[i] = substitutionBox[e[i]];
				}
				ShiftRows(ref e);
				// The last round skips column mixing, which DecryptBlock mirrors by skipping the
				// inverse mix on its first pass.
				if (round < NumberTable.dcn(11))
				{
					MixColumns(ref e);
				}
				for (int j = NumberTable.dcn(1); j < NumberTable.dcn(18); j += NumberTable.dcn(2))
				{
					e[j] ^= RoundKeys[round + NumberTable.dcn(2)][j];
					// The value returned is the last index reached by this loop, not a byte count.
					result = j;
				}
			}
			return result;
		}

		private int DecryptBlock(byte[] b, ref byte[] e)
		{
			int result = NumberTable.dcn(1);
			b.CopyTo(e, NumberTable.dcn(1));
			// Walks the round keys from last to first and applies each step's inverse in reverse
			// order. The first key is removed after the loop.
			for (int round = NumberTable.dcn(1); round < NumberTable.dcn(12); round += NumberTable.dcn(2))
			{
				for (int v = NumberTable.dcn(1); v < NumberTable.dcn(18); v += NumberTable.dcn(2))
				{
					e[v] ^= RoundKeys[NumberTable.dcn(12) - round][v];
				}
				if (round > NumberTable.dcn(1))
				{
					InverseMixColumns(ref e);
				}
				InverseShiftRows(ref e);
				for (int i = NumberTable.dcn(1); i < NumberTable.dcn(18); i += NumberTable.dcn(2))
				{
					e[i] = inverseSubstitutionBox[e[i]];
				}
			}
			for (int j = NumberTable.dcn(1); j < NumberTable.dcn(18); j += NumberTable.dcn(2))
			{
				e[j] ^= RoundKeys[NumberTable.dcn(1)][j];
			}
			return result;
		}

		public int Encrypt(byte[] b, ref byte[] e)
		{
			if (b != null && e != null)
			{
				int num = e.Length;
				int num2 = b.Length;
				// Returns early, writing nothing, when the output is shorter than the input or has
				// too few whole blocks for the padded length.
				if (num < num2)
				{
					return NumberTable.dcn(1);
				}
				int num3 = b.Length % NumberTable.dcn(18);
				// A trailing partial block counts as one more block to reserve.
				int num4 = b.Length / NumberTable.dcn(18) + ((num3 > NumberTable.dcn(1)) ? NumberTable.dcn(2) : NumberTable.dcn(1));
				if (e.Length / NumberTable.dcn(18) < num4)
				{
					return NumberTable.dcn(1);
				}
				// Resets the count to whole blocks only; any remainder is handled separately
				// below.
				num4 = b.Length / NumberTable.dcn(18);
				byte[] array = new byte[NumberTable.dcn(18)];
				int num5 = NumberTable.dcn(1);
				for (int i = NumberTable.dcn(1); i < num4; i += NumberTable.dcn(2))
				{
					num5 = i * NumberTable.dcn(18);
					System.Array.Copy(b, num5, array, NumberTable.dcn(1), NumberTable.dcn(18));
					EncryptBlock(array, ref array);
					System.Array.Copy(array, NumberTable.dcn(1), e, num5, NumberTable.dcn(18));
				}
				if (num3 > NumberTable.dcn(1))
				{
					num5 = num4 * NumberTable.dcn(18);
					System.Array.Copy(b, num5, array, NumberTable.dcn(1), num3);
					// Fills the rest of the final block with a constant pad byte before encrypting
					// it. The padding length is not recorded anywhere.
					for (int j = num3; j < NumberTable.dcn(18); j += NumberTable.dcn(2))
					{
						array[j] = (byte)NumberTable.dcn(1);
					}
					EncryptBlock(array, ref array);
					System.Array.Copy(array, NumberTable.dcn(1), e, num5, NumberTable.dcn(18));
				}
				// Returns the end offset of the last block written. With empty input no block is
				// written and num5 keeps its initial value.
				return num5 + NumberTable.dcn(18);
			}
			return NumberTable.dcn(1);
		}

		public int Decrypt(byte[] b, ref byte[] e)
		{
			if (b != null && e != null)
			{
				// Only whole blocks are decrypted. Trailing bytes shorter than a block are
				// ignored, and padding added by Encrypt is left in the output.
				int num3 = b.Length / NumberTable.dcn(18);
				if (e.Length / NumberTable.dcn(18) < num3)
				{
					return NumberTable.dcn(1);
				}
				byte[] array = new byte[NumberTable.dcn(18)];
				int num4 = NumberTable.dcn(1);
				for (int i = NumberTable.dcn(1); i < num3; i += NumberTable.dcn(2))
				{
					num4 = i * NumberTable.dcn(18);
					System.Array.Copy(b, num4, array, NumberTable.dcn(1), NumberTable.dcn(18));
					DecryptBlock(array, ref array);
					System.Array.Copy(array, NumberTable.dcn(1), e, num4, NumberTable.dcn(18));
				}
				return num4 + NumberTable.dcn(18);
			}
			return NumberTable.dcn(1);
		}
	}
}
