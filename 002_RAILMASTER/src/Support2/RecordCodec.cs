/*
 * Keeps records of one form number and nine float components and converts each record to a short
 * uppercase code and back. EncodeEntry adds steps to a record and EncodeEntryFromValues replaces
 * its values. Both clamp the components into the limit pairs, then divide, round through
 * RoundDown, offset, render and pad each one, join them behind a form prefix, cut the result into
 * seven chunks and put a check value in front. DecodeEntry expands a code, slices out the fields,
 * asks ValidateChecksum about the form it read, and writes the record only on success. All methods
 * share Entries and the public limit fields.
 */
using System;

namespace Support2
{
    /// <summary>
    /// Every field is public and mutable. The encode and decode methods read the limits, flags and
    /// Level at call time, so a caller can change them between calls and the next call uses the new
    /// values. The encoders write clamped components into the chosen Entries element before
    /// building the code. DecodeEntry overwrites an element only after the checksum test passes.
    /// </summary>
    public class RecordCodec
    {
        public int SpareCounter;
        /// <summary>
        /// The eight Min/Max pairs bound ComponentB through ComponentI in order: Ph for B, Pi for
        /// C, Pj for D, Pk for E, Pl for F, Pm for G, Pn for H and Po for I. ComponentA has no pair
        /// and is never clamped. Nothing checks that a Min lies below its Max. If it does not, the
        /// upper test runs second and the component always ends at the upper limit, or at its
        /// scaled form.
        /// </summary>
        public float PhMin;
        public float PhMax;
        public float PiMin;
        public float PiMax;
        public float PjMin;
        public float PjMax;
        public float PkMin;
        public float PkMax;
        public float PlMin;
        public float PlMax;
        public float PmMin;
        public float PmMax;
        public float PnMin;
        public float PnMax;
        public float PoMin;
        public float PoMax;
        /// <summary>
        /// Each flag switches scaling for two components, and only in EncodeEntry: A covers B and
        /// C, B covers D and E, C covers F and G, and D covers H and I. With a flag set, a value
        /// that reaches a limit becomes that limit times Level divided by NumberTable.dnc(10), not
        /// the limit itself. EncodeEntryFromValues ignores all four flags.
        /// </summary>
        public bool ScaleLevelA;
        public bool ScaleLevelB;
        public bool ScaleLevelC;
        public bool ScaleLevelD;
        /// <summary>
        /// Level matters only through the scaled clamp in EncodeEntry, where it is divided by
        /// NumberTable.dnc(10) each time a limit is hit. Changing it has no effect while all four
        /// ScaleLevel flags are false.
        /// </summary>
        public int Level;
        /// <summary>
        /// The constructor gives all three arrays the same length, NumberTable.dcn(10). The index
        /// passed to the encode and decode methods must lie inside Entries, or the first access
        /// throws IndexOutOfRangeException before any field is changed.
        /// </summary>
        public string[] TextBuffers;
        public RecordCodec.EntryData[] Entries;
        public RecordCodec.TextTable[] TextTables;

        /// <summary>
        /// Several limits share table entries. Ph and Pj get identical pairs, Pl and Pn share both
        /// ends, and Pm and Po share both ends. Every Min except PiMin and PkMin comes from
        /// NumberTable.dnc(0).
        /// </summary>
        public RecordCodec()
        {
            this.PhMin = NumberTable.dnc(0);
            this.PhMax = NumberTable.dnc(1);
            this.PiMin = NumberTable.dnc(2);
            this.PiMax = NumberTable.dnc(3);
            this.PjMin = NumberTable.dnc(0);
            this.PjMax = NumberTable.dnc(1);
            this.PkMin = NumberTable.dnc(4);
            this.PkMax = NumberTable.dnc(5);
            this.PlMin = NumberTable.dnc(0);
            this.PlMax = NumberTable.dnc(6);
            this.PmMin = NumberTable.dnc(0);
            this.PmMax = NumberTable.dnc(7);
            this.PnMin = NumberTable.dnc(0);
            this.PnMax = NumberTable.dnc(6);
            this.PoMin = NumberTable.dnc(0);
            this.PoMax = NumberTable.dnc(7);
            // All four flags come from the same test, so they always start equal and a caller must
            // change them one by one to scale only some component pairs.
            this.ScaleLevelA = NumberTable.dcn(2) != 0;
            this.ScaleLevelB = NumberTable.dcn(2) != 0;
            this.ScaleLevelC = NumberTable.dcn(2) != 0;
            this.ScaleLevelD = NumberTable.dcn(2) != 0;
            this.Level = NumberTable.dcn(106);
            // The arrays start filled with defaults: TextBuffers holds nulls, Entries holds zeroed
            // records (Form 0, every component 0), and each TextTables element has null slots.
            this.TextBuffers = new string[NumberTable.dcn(10)];
            this.Entries = new RecordCodec.EntryData[NumberTable.dcn(10)];
            this.TextTables = new RecordCodec.TextTable[NumberTable.dcn(10)];
        }

        /// <summary>
        /// Turns a float into a short by way of its text. Convert.ToString formats with the current
        /// culture, so whether the separator char from NumberTable.dcn(63) shows up depends on the
        /// culture in effect. The separator array has NumberTable.dcn(2) elements and only index
        /// dcn(1) is set. Any other element stays '\0', which Split also treats as a separator.
        /// </summary>
        private short RoundDown(float value)
        {
            string text = Convert.ToString(value);
            char separator = (char) NumberTable.dcn(63);
            char[] separators = new char[NumberTable.dcn(2)];
            separators[NumberTable.dcn(1)] = separator;
            string[] parts = text.Split(separators);
            // The Length test runs first and && short-circuits, so parts[NumberTable.dcn(2)] is
            // read only when that many pieces exist. When all three conditions hold, the value is
            // shifted by NumberTable.dnc(9), formatted again, and piece dcn(1) of the new text is
            // parsed as a whole number. Convert.ToInt16(string) throws FormatException if that
            // piece is not plain integer text.
            if (parts.Length > NumberTable.dcn(2) && value < NumberTable.dnc(8) && parts[NumberTable.dcn(2)] != ResourceLookup.GetString(18914))
            {
                value -= NumberTable.dnc(9);
                string shifted = Convert.ToString(value);
                char[] shiftedSeparators = new char[NumberTable.dcn(2)];
                shiftedSeparators[NumberTable.dcn(1)] = separator;
                parts = shifted.Split(shiftedSeparators);
                value = Convert.ToInt16(parts[NumberTable.dcn(1)]);
            }
            // Convert.ToInt16(float) rounds to the nearest integer and sends exact halves to the
            // even neighbour: 2.5 gives 2, 3.5 gives 4 and -2.6 gives -3. So this path does not
            // truncate. Values outside the short range throw OverflowException.
            return Convert.ToInt16(value);
        }

        /// <summary>
        /// Moves one record by four step values and encodes it. Each step goes to a pair of
        /// components: stepBC to B and C, stepDE to D and E, stepFG to F and G, and stepHI to H and
        /// I. The sum is written into Entries[index] before clamping, so the stored record changes
        /// even if a later conversion throws. EntryData is a struct, so these writes go through the
        /// array element itself. Copying the element to a local first would leave the array
        /// unchanged.
        /// </summary>
        public string EncodeEntry(int index, int stepBC, int stepDE, int stepFG, int stepHI)
        {
            this.Entries[index].ComponentB = this.Entries[index].ComponentB + stepBC;
            // The lower test uses <=, so a value sitting exactly on PhMin is also rewritten; that
            // matters only when ScaleLevelA is set. The lower test runs before the upper one. If
            // the scaled lower value ends at or above PhMax, the upper test replaces it again.
            // Example with ScaleLevelA off: ComponentB at PhMin + 1 with stepBC of -3 gives PhMin
            // - 2, which is at or below PhMin, so ComponentB becomes PhMin.
            if (this.Entries[index].ComponentB <= this.PhMin)
            {
                if (this.ScaleLevelA)
                {
                    this.Entries[index].ComponentB = this.PhMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentB = this.PhMin;
                }
            }
            if (this.Entries[index].ComponentB >= this.PhMax)
            {
                if (this.ScaleLevelA)
                {
                    this.Entries[index].ComponentB = this.PhMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentB = this.PhMax;
                }
            }
            // C gets the same stepBC as B and follows ScaleLevelA too, but it has its own limits
            // PiMin and PiMax. So B and C can end at different values after the same step.
            this.Entries[index].ComponentC = this.Entries[index].ComponentC + stepBC;
            if (this.Entries[index].ComponentC <= this.PiMin)
            {
                if (this.ScaleLevelA)
                {
                    this.Entries[index].ComponentC = this.PiMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentC = this.PiMin;
                }
            }
            if (this.Entries[index].ComponentC >= this.PiMax)
            {
                if (this.ScaleLevelA)
                {
                    this.Entries[index].ComponentC = this.PiMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentC = this.PiMax;
                }
            }
            // D and E take stepDE, follow ScaleLevelB, and use limits Pj and Pk. The
            // lower-then-upper order is the same as for B and C.
            this.Entries[index].ComponentD = this.Entries[index].ComponentD + stepDE;
            if (this.Entries[index].ComponentD <= this.PjMin)
            {
                if (this.ScaleLevelB)
                {
                    this.Entries[index].ComponentD = this.PjMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentD = this.PjMin;
                }
            }
            if (this.Entries[index].ComponentD >= this.PjMax)
            {
                if (this.ScaleLevelB)
                {
                    this.Entries[index].ComponentD = this.PjMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentD = this.PjMax;
                }
            }
            this.Entries[index].ComponentE = this.Entries[index].ComponentE + stepDE;
            if (this.Entries[index].ComponentE <= this.PkMin)
            {
                if (this.ScaleLevelB)
                {
                    this.Entries[index].ComponentE = this.PkMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentE = this.PkMin;
                }
            }
            if (this.Entries[index].ComponentE >= this.PkMax)
            {
                if (this.ScaleLevelB)
                {
                    this.Entries[index].ComponentE = this.PkMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentE = this.PkMax;
                }
            }
            // F and G take stepFG, follow ScaleLevelC, and use limits Pl and Pm. The clamping
            // pattern is unchanged.
            this.Entries[index].ComponentF = this.Entries[index].ComponentF + stepFG;
            if (this.Entries[index].ComponentF <= this.PlMin)
            {
                if (this.ScaleLevelC)
                {
                    this.Entries[index].ComponentF = this.PlMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentF = this.PlMin;
                }
            }
            if (this.Entries[index].ComponentF >= this.PlMax)
            {
                if (this.ScaleLevelC)
                {
                    this.Entries[index].ComponentF = this.PlMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentF = this.PlMax;
                }
            }
            this.Entries[index].ComponentG = this.Entries[index].ComponentG + stepFG;
            if (this.Entries[index].ComponentG <= this.PmMin)
            {
                if (this.ScaleLevelC)
                {
                    this.Entries[index].ComponentG = this.PmMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentG = this.PmMin;
                }
            }
            if (this.Entries[index].ComponentG >= this.PmMax)
            {
                if (this.ScaleLevelC)
                {
                    this.Entries[index].ComponentG = this.PmMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentG = this.PmMax;
                }
            }
            this.Entries[index].ComponentH = this.Entries[index].ComponentH + stepHI;
            if (this.Entries[index].ComponentH <= this.PnMin)
            {
                if (this.ScaleLevelD)
                {
                    this.Entries[index].ComponentH = this.PnMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentH = this.PnMin;
                }
            }
            if (this.Entries[index].ComponentH >= this.PnMax)
            {
                if (this.ScaleLevelD)
                {
                    this.Entries[index].ComponentH = this.PnMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentH = this.PnMax;
                }
            }
            this.Entries[index].ComponentI = this.Entries[index].ComponentI + stepHI;
            if (this.Entries[index].ComponentI <= this.PoMin)
            {
                if (this.ScaleLevelD)
                {
                    this.Entries[index].ComponentI = this.PoMin * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentI = this.PoMin;
                }
            }
            if (this.Entries[index].ComponentI >= this.PoMax)
            {
                if (this.ScaleLevelD)
                {
                    this.Entries[index].ComponentI = this.PoMax * (this.Level / NumberTable.dnc(10));
                }
                else
                {
                    this.Entries[index].ComponentI = this.PoMax;
                }
            }
            float scaledA = this.Entries[index].ComponentA / NumberTable.dnc(11);
            scaledA = this.RoundDown(scaledA);
            float scaledB = this.Entries[index].ComponentB / NumberTable.dnc(12);
            scaledB = this.RoundDown(scaledB);
            float scaledC = this.Entries[index].ComponentC / NumberTable.dnc(13);
            scaledC = this.RoundDown(scaledC);
            float scaledD = this.Entries[index].ComponentD / NumberTable.dnc(12);
            scaledD = this.RoundDown(scaledD);
            float scaledE = this.Entries[index].ComponentE / NumberTable.dnc(14);
            scaledE = this.RoundDown(scaledE);
            float scaledF = this.Entries[index].ComponentF / NumberTable.dnc(15);
            scaledF = this.RoundDown(scaledF);
            float scaledG = this.Entries[index].ComponentG / NumberTable.dnc(11);
            scaledG = this.RoundDown(scaledG);
            float scaledH = this.Entries[index].ComponentH / NumberTable.dnc(15);
            scaledH = this.RoundDown(scaledH);
            float scaledI = this.Entries[index].ComponentI / NumberTable.dnc(11);
            scaledI = this.RoundDown(scaledI);
            scaledA += NumberTable.dnc(16);
            scaledB += NumberTable.dnc(17);
            scaledC += NumberTable.dnc(16);
            scaledD += NumberTable.dnc(17);
            scaledE += NumberTable.dnc(16);
            scaledF += NumberTable.dnc(18);
            scaledG += NumberTable.dnc(16);
            scaledH += NumberTable.dnc(18);
            scaledI += NumberTable.dnc(16);
            // padding is reset before each field, so pad text from one field never carries into
            // the next.
            string padding = "";
            string formBits = "";
            // The form number picks the prefix that heads the digit string. A Form outside 0 to 7
            // matches no case and leaves formBits empty. The joined string is then shorter, every
            // later Substring offset lands on different characters, and a Substring throws
            // ArgumentOutOfRangeException if the string runs out.
            switch (this.Entries[index].Form)
            {
                case 0:
                    formBits = ResourceLookup.GetString(18924);
                    break;
                case 1:
                    formBits = ResourceLookup.GetString(18920);
                    break;
                case 2:
                    formBits = ResourceLookup.GetString(19988);
                    break;
                case 3:
                    formBits = ResourceLookup.GetString(19984);
                    break;
                case 4:
                    formBits = ResourceLookup.GetString(19996);
                    break;
                case 5:
                    formBits = ResourceLookup.GetString(19992);
                    break;
                case 6:
                    formBits = ResourceLookup.GetString(19972);
                    break;
                case 7:
                    formBits = ResourceLookup.GetString(19968);
                    break;
            }

            // Each field is rendered in base NumberTable.dcn(4) and then left-padded. The loop
            // prepends the pad string and advances a counter by NumberTable.dcn(2) per pass until
            // it reaches the width, here dcn(8). From length L, width W and step s it adds ceil((W
            // - L) / s) copies. If L already meets W nothing is added. A longer string is never
            // cut, so an oversized value widens its field and shifts every later chunk.
            string bitsA = Convert.ToString((int) scaledA, NumberTable.dcn(4));
            int length = bitsA.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsA = padding + bitsA;
            }

            string bitsB = Convert.ToString((int) scaledB, NumberTable.dcn(4));
            length = bitsB.Length;
            padding = "";
            if (length < NumberTable.dcn(10))
            {
                while (length < NumberTable.dcn(10))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsB = padding + bitsB;
            }

            string bitsC = Convert.ToString((int) scaledC, NumberTable.dcn(4));
            length = bitsC.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsC = padding + bitsC;
            }

            string bitsD = Convert.ToString((int) scaledD, NumberTable.dcn(4));
            length = bitsD.Length;
            padding = "";
            if (length < NumberTable.dcn(10))
            {
                while (length < NumberTable.dcn(10))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsD = padding + bitsD;
            }

            string bitsE = Convert.ToString((int) scaledE, NumberTable.dcn(4));
            length = bitsE.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsE = padding + bitsE;
            }

            string bitsF = Convert.ToString((int) scaledF, NumberTable.dcn(4));
            length = bitsF.Length;
            padding = "";
            if (length < NumberTable.dcn(0))
            {
                while (length < NumberTable.dcn(0))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsF = padding + bitsF;
            }

            string bitsG = Convert.ToString((int) scaledG, NumberTable.dcn(4));
            length = bitsG.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsG = padding + bitsG;
            }

            string bitsH = Convert.ToString((int) scaledH, NumberTable.dcn(4));
            length = bitsH.Length;
            padding = "";
            if (length < NumberTable.dcn(0))
            {
                while (length < NumberTable.dcn(0))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsH = padding + bitsH;
            }

            string bitsI = Convert.ToString((int) scaledI, NumberTable.dcn(4));
            length = bitsI.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(19980) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsI = padding + bitsI;
            }

            // The ten pieces go into the indices given by NumberTable.dcn. string.Concat joins
            // them in array index order, not in the order the assignments appear, so the dcn
            // values fix the field order in the code. Any slot left unassigned is null, which
            // string.Concat treats as an empty string.
            string[] bitParts = new string[NumberTable.dcn(12)];
            bitParts[NumberTable.dcn(1)] = formBits;
            bitParts[NumberTable.dcn(2)] = bitsA;
            bitParts[NumberTable.dcn(4)] = bitsB;
            bitParts[NumberTable.dcn(6)] = bitsC;
            bitParts[NumberTable.dcn(7)] = bitsD;
            bitParts[NumberTable.dcn(8)] = bitsE;
            bitParts[NumberTable.dcn(9)] = bitsF;
            bitParts[NumberTable.dcn(10)] = bitsG;
            bitParts[NumberTable.dcn(0)] = bitsH;
            bitParts[NumberTable.dcn(11)] = bitsI;
            string allBits = string.Concat(bitParts);
            // The first NumberTable.dcn(4) characters are dropped. Then seven chunks, each
            // NumberTable.dcn(0) long, are taken at fixed offsets. chunk1 to chunk7 keep this
            // numbering in the weighted sum and in the output order.
            allBits = allBits.Substring(NumberTable.dcn(4));
            string chunk1 = allBits.Substring(NumberTable.dcn(1), NumberTable.dcn(0));
            string chunk2 = allBits.Substring(NumberTable.dcn(0), NumberTable.dcn(0));
            string chunk3 = allBits.Substring(NumberTable.dcn(18), NumberTable.dcn(0));
            string chunk4 = allBits.Substring(NumberTable.dcn(31), NumberTable.dcn(0));
            string chunk5 = allBits.Substring(NumberTable.dcn(3), NumberTable.dcn(0));
            string chunk6 = allBits.Substring(NumberTable.dcn(56), NumberTable.dcn(0));
            string chunk7 = allBits.Substring(NumberTable.dcn(66), NumberTable.dcn(0));
            int form = this.Entries[index].Form;
            string checkHex = "";
            // Each chunk is read as a number in base dcn(4) and rewritten in base dcn(18).
            // Convert.ToInt32 throws FormatException for a character outside that base and
            // OverflowException if the chunk holds more than an int.
            string hex1 = Convert.ToString(Convert.ToInt32(chunk1, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex2 = Convert.ToString(Convert.ToInt32(chunk2, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex3 = Convert.ToString(Convert.ToInt32(chunk3, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex4 = Convert.ToString(Convert.ToInt32(chunk4, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex5 = Convert.ToString(Convert.ToInt32(chunk5, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex6 = Convert.ToString(Convert.ToInt32(chunk6, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex7 = Convert.ToString(Convert.ToInt32(chunk7, NumberTable.dcn(4)), NumberTable.dcn(18));
            // The form 0 check is a weighted sum of the seven chunk values, with weights dcn(10),
            // dcn(9), dcn(8), dcn(7), dcn(6), dcn(4) and 1 for hex7 down to hex1. The sum is
            // reduced modulo dcn(5) and multiplied by dcn(7). Inside this branch form is 0, so
            // both form / dcn(4) terms are 0 and add nothing. Each hex string is parsed straight
            // back, so the sum uses the chunk values themselves.
            if (form == 0)
            {
                checkHex = Convert.ToString((NumberTable.dcn(10) * Convert.ToInt32(hex7, NumberTable.dcn(18)) + NumberTable.dcn(9) * Convert.ToInt32(hex6, NumberTable.dcn(18)) + NumberTable.dcn(8) * Convert.ToInt32(hex5, NumberTable.dcn(18)) + NumberTable.dcn(7) * Convert.ToInt32(hex4, NumberTable.dcn(18)) + NumberTable.dcn(6) * Convert.ToInt32(hex3, NumberTable.dcn(18)) + NumberTable.dcn(4) * Convert.ToInt32(hex2, NumberTable.dcn(18)) + Convert.ToInt32(hex1, NumberTable.dcn(18)) + Convert.ToInt32(form / NumberTable.dcn(4)) * NumberTable.dcn(0)) % NumberTable.dcn(5) * NumberTable.dcn(7) + Convert.ToInt32(form / NumberTable.dcn(4)), NumberTable.dcn(18));
            }

            // The form equal to NumberTable.dcn(2) gets a different check. dcn(70) characters of
            // the joined string from offset dcn(2), behind a fixed prefix, are read as a 64-bit
            // number in base dcn(4) and reduced modulo dcn(83). The check is dcn(83) minus that
            // remainder, which lies between 1 and dcn(83) for a non-negative parse. It is
            // rendered, a suffix is added, and it is rendered again in base dcn(18). Any other
            // form leaves checkHex empty.
            if (form == NumberTable.dcn(2))
            {
                string source = allBits;
                string tail = "";
                tail = source.Substring(NumberTable.dcn(2), NumberTable.dcn(70));
                int remainder = (int) (Convert.ToInt64(string.Concat(ResourceLookup.GetString(18920), tail), NumberTable.dcn(4)) % NumberTable.dcn(83));
                checkHex = Convert.ToString(Convert.ToInt32(string.Concat(Convert.ToString(NumberTable.dcn(83) - remainder, NumberTable.dcn(4)), ResourceLookup.GetString(19982)), NumberTable.dcn(4)), NumberTable.dcn(18));
            }

            // Only a rendering whose length equals dcn(2) gets one pad string in front. Other
            // lengths are kept as they are, so the code length can vary with the values. The same
            // rule covers checkHex and each of the seven chunks.
            if (checkHex.Length == NumberTable.dcn(2))
            {
                checkHex = ResourceLookup.GetString(19980) + checkHex;
            }

            if (hex1.Length == NumberTable.dcn(2))
            {
                hex1 = ResourceLookup.GetString(19980) + hex1;
            }

            if (hex2.Length == NumberTable.dcn(2))
            {
                hex2 = ResourceLookup.GetString(19980) + hex2;
            }

            if (hex3.Length == NumberTable.dcn(2))
            {
                hex3 = ResourceLookup.GetString(19980) + hex3;
            }

            if (hex4.Length == NumberTable.dcn(2))
            {
                hex4 = ResourceLookup.GetString(19980) + hex4;
            }

            if (hex5.Length == NumberTable.dcn(2))
            {
                hex5 = ResourceLookup.GetString(19980) + hex5;
            }

            if (hex6.Length == NumberTable.dcn(2))
            {
                hex6 = ResourceLookup.GetString(19980) + hex6;
            }

            if (hex7.Length == NumberTable.dcn(2))
            {
                hex7 = ResourceLookup.GetString(19980) + hex7;
            }

            // hexParts has length NumberTable.dcn(0) and eight assigned slots. As with bitParts,
            // string.Concat joins them by index and treats unassigned slots as empty. ToUpper
            // makes every letter in the result uppercase whatever case the renderer produced.
            string[] hexParts = new string[NumberTable.dcn(0)];
            hexParts[NumberTable.dcn(1)] = checkHex;
            hexParts[NumberTable.dcn(2)] = hex1;
            hexParts[NumberTable.dcn(4)] = hex2;
            hexParts[NumberTable.dcn(6)] = hex3;
            hexParts[NumberTable.dcn(7)] = hex4;
            hexParts[NumberTable.dcn(8)] = hex5;
            hexParts[NumberTable.dcn(9)] = hex6;
            hexParts[NumberTable.dcn(10)] = hex7;
            return string.Concat(hexParts).ToUpper();
        }

        public string EncodeEntryFromValues(int index, int componentA, int componentI, int componentH, int componentG, int componentF, int componentE, int componentD, int componentC, int componentB)
        {
            this.Entries[index].ComponentI = componentI;
            if (this.Entries[index].ComponentI <= this.PoMin)
            {
                this.Entries[index].ComponentI = this.PoMin;
            }
            if (this.Entries[index].ComponentI >= this.PoMax)
            {
                this.Entries[index].ComponentI = this.PoMax;
            }
            this.Entries[index].ComponentH = componentH;
            if (this.Entries[index].ComponentH <= this.PnMin)
            {
                this.Entries[index].ComponentH = this.PnMin;
            }
            if (this.Entries[index].ComponentH >= this.PnMax)
            {
                this.Entries[index].ComponentH = this.PnMax;
            }
            this.Entries[index].ComponentG = componentG;
            if (this.Entries[index].ComponentG <= this.PmMin)
            {
                this.Entries[index].ComponentG = this.PmMin;
            }
            if (this.Entries[index].ComponentG >= this.PmMax)
            {
                this.Entries[index].ComponentG = this.PmMax;
            }
            this.Entries[index].ComponentF = componentF;
            if (this.Entries[index].ComponentF <= this.PlMin)
            {
                this.Entries[index].ComponentF = this.PlMin;
            }
            if (this.Entries[index].ComponentF >= this.PlMax)
            {
                this.Entries[index].ComponentF = this.PlMax;
            }
            this.Entries[index].ComponentE = componentE;
            if (this.Entries[index].ComponentE <= this.PkMin)
            {
                this.Entries[index].ComponentE = this.PkMin;
            }
            if (this.Entries[index].ComponentE >= this.PkMax)
            {
                this.Entries[index].ComponentE = this.PkMax;
            }
            this.Entries[index].ComponentD = componentD;
            if (this.Entries[index].ComponentD <= this.PjMin)
            {
                this.Entries[index].ComponentD = this.PjMin;
            }
            if (this.Entries[index].ComponentD >= this.PjMax)
            {
                this.Entries[index].ComponentD = this.PjMax;
            }
            this.Entries[index].ComponentC = componentC;
            if (this.Entries[index].ComponentC <= this.PiMin)
            {
                this.Entries[index].ComponentC = this.PiMin;
            }
            if (this.Entries[index].ComponentC >= this.PiMax)
            {
                this.Entries[index].ComponentC = this.PiMax;
            }
            this.Entries[index].ComponentB = componentB;
            if (this.Entries[index].ComponentB <= this.PhMin)
            {
                this.Entries[index].ComponentB = this.PhMin;
            }
            if (this.Entries[index].ComponentB >= this.PhMax)
            {
                this.Entries[index].ComponentB = this.PhMax;
            }
            // scaledA uses the argument rather than the record, so the code reflects componentA
            // even though the record keeps its old ComponentA. The other divisors, offsets, widths
            // and chunk offsets use the same NumberTable entries as EncodeEntry.
            float scaledA = componentA / NumberTable.dnc(11);
            scaledA = this.RoundDown(scaledA);
            float scaledB = this.Entries[index].ComponentB / NumberTable.dnc(12);
            scaledB = this.RoundDown(scaledB);
            float scaledC = this.Entries[index].ComponentC / NumberTable.dnc(13);
            scaledC = this.RoundDown(scaledC);
            float scaledD = this.Entries[index].ComponentD / NumberTable.dnc(12);
            scaledD = this.RoundDown(scaledD);
            float scaledE = this.Entries[index].ComponentE / NumberTable.dnc(14);
            scaledE = this.RoundDown(scaledE);
            float scaledF = this.Entries[index].ComponentF / NumberTable.dnc(15);
            scaledF = this.RoundDown(scaledF);
            float scaledG = this.Entries[index].ComponentG / NumberTable.dnc(11);
            scaledG = this.RoundDown(scaledG);
            float scaledH = this.Entries[index].ComponentH / NumberTable.dnc(15);
            scaledH = this.RoundDown(scaledH);
            float scaledI = this.Entries[index].ComponentI / NumberTable.dnc(11);
            scaledI = this.RoundDown(scaledI);
            scaledA += NumberTable.dnc(16);
            scaledB += NumberTable.dnc(17);
            scaledC += NumberTable.dnc(16);
            scaledD += NumberTable.dnc(17);
            scaledE += NumberTable.dnc(16);
            scaledF += NumberTable.dnc(18);
            scaledG += NumberTable.dnc(16);
            scaledH += NumberTable.dnc(18);
            scaledI += NumberTable.dnc(16);
            string padding = "";
            string formBits = "";
            // The form prefixes, the pad string and the two constants of the form dcn(2) check
            // come from resource ids different from those in EncodeEntry. Whether both methods
            // give the same code for the same record depends on what ResourceLookup returns for
            // those ids.
            switch (this.Entries[index].Form)
            {
                case 0:
                    formBits = ResourceLookup.GetString(19977);
                    break;
                case 1:
                    formBits = ResourceLookup.GetString(20021);
                    break;
                case 2:
                    formBits = ResourceLookup.GetString(20017);
                    break;
                case 3:
                    formBits = ResourceLookup.GetString(20029);
                    break;
                case 4:
                    formBits = ResourceLookup.GetString(20025);
                    break;
                case 5:
                    formBits = ResourceLookup.GetString(20005);
                    break;
                case 6:
                    formBits = ResourceLookup.GetString(20001);
                    break;
                case 7:
                    formBits = ResourceLookup.GetString(20013);
                    break;
            }

            string bitsA = Convert.ToString((int) scaledA, NumberTable.dcn(4));
            int length = bitsA.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsA = padding + bitsA;
            }

            string bitsB = Convert.ToString((int) scaledB, NumberTable.dcn(4));
            length = bitsB.Length;
            padding = "";
            if (length < NumberTable.dcn(10))
            {
                while (length < NumberTable.dcn(10))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsB = padding + bitsB;
            }

            string bitsC = Convert.ToString((int) scaledC, NumberTable.dcn(4));
            length = bitsC.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsC = padding + bitsC;
            }

            string bitsD = Convert.ToString((int) scaledD, NumberTable.dcn(4));
            length = bitsD.Length;
            padding = "";
            if (length < NumberTable.dcn(10))
            {
                while (length < NumberTable.dcn(10))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsD = padding + bitsD;
            }

            string bitsE = Convert.ToString((int) scaledE, NumberTable.dcn(4));
            length = bitsE.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsE = padding + bitsE;
            }

            string bitsF = Convert.ToString((int) scaledF, NumberTable.dcn(4));
            length = bitsF.Length;
            padding = "";
            if (length < NumberTable.dcn(0))
            {
                while (length < NumberTable.dcn(0))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsF = padding + bitsF;
            }

            string bitsG = Convert.ToString((int) scaledG, NumberTable.dcn(4));
            length = bitsG.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsG = padding + bitsG;
            }

            string bitsH = Convert.ToString((int) scaledH, NumberTable.dcn(4));
            length = bitsH.Length;
            padding = "";
            if (length < NumberTable.dcn(0))
            {
                while (length < NumberTable.dcn(0))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsH = padding + bitsH;
            }

            string bitsI = Convert.ToString((int) scaledI, NumberTable.dcn(4));
            length = bitsI.Length;
            padding = "";
            if (length < NumberTable.dcn(8))
            {
                while (length < NumberTable.dcn(8))
                {
                    padding = ResourceLookup.GetString(20009) + padding;
                    length = length + NumberTable.dcn(2);
                }
                bitsI = padding + bitsI;
            }

            string[] bitParts = new string[NumberTable.dcn(12)];
            bitParts[NumberTable.dcn(1)] = formBits;
            bitParts[NumberTable.dcn(2)] = bitsA;
            bitParts[NumberTable.dcn(4)] = bitsB;
            bitParts[NumberTable.dcn(6)] = bitsC;
            bitParts[NumberTable.dcn(7)] = bitsD;
            bitParts[NumberTable.dcn(8)] = bitsE;
            bitParts[NumberTable.dcn(9)] = bitsF;
            bitParts[NumberTable.dcn(10)] = bitsG;
            bitParts[NumberTable.dcn(0)] = bitsH;
            bitParts[NumberTable.dcn(11)] = bitsI;
            string allBits = string.Concat(bitParts);
            allBits = allBits.Substring(NumberTable.dcn(4));
            string chunk1 = allBits.Substring(NumberTable.dcn(1), NumberTable.dcn(0));
            string chunk2 = allBits.Substring(NumberTable.dcn(0), NumberTable.dcn(0));
            string chunk3 = allBits.Substring(NumberTable.dcn(18), NumberTable.dcn(0));
            string chunk4 = allBits.Substring(NumberTable.dcn(31), NumberTable.dcn(0));
            string chunk5 = allBits.Substring(NumberTable.dcn(3), NumberTable.dcn(0));
            string chunk6 = allBits.Substring(NumberTable.dcn(56), NumberTable.dcn(0));
            string chunk7 = allBits.Substring(NumberTable.dcn(66), NumberTable.dcn(0));
            int form = this.Entries[index].Form;
            string checkHex = "";
            string hex1 = Convert.ToString(Convert.ToInt32(chunk1, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex2 = Convert.ToString(Convert.ToInt32(chunk2, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex3 = Convert.ToString(Convert.ToInt32(chunk3, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex4 = Convert.ToString(Convert.ToInt32(chunk4, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex5 = Convert.ToString(Convert.ToInt32(chunk5, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex6 = Convert.ToString(Convert.ToInt32(chunk6, NumberTable.dcn(4)), NumberTable.dcn(18));
            string hex7 = Convert.ToString(Convert.ToInt32(chunk7, NumberTable.dcn(4)), NumberTable.dcn(18));
            if (form == 0)
            {
                // The formula matches EncodeEntry's form 0 branch term for term, so
                // ValidateChecksum's form 0 test treats codes from either encoder the same way.
                checkHex = Convert.ToString((NumberTable.dcn(10) * Convert.ToInt32(hex7, NumberTable.dcn(18)) + NumberTable.dcn(9) * Convert.ToInt32(hex6, NumberTable.dcn(18)) + NumberTable.dcn(8) * Convert.ToInt32(hex5, NumberTable.dcn(18)) + NumberTable.dcn(7) * Convert.ToInt32(hex4, NumberTable.dcn(18)) + NumberTable.dcn(6) * Convert.ToInt32(hex3, NumberTable.dcn(18)) + NumberTable.dcn(4) * Convert.ToInt32(hex2, NumberTable.dcn(18)) + Convert.ToInt32(hex1, NumberTable.dcn(18)) + Convert.ToInt32(form / NumberTable.dcn(4)) * NumberTable.dcn(0)) % NumberTable.dcn(5) * NumberTable.dcn(7) + Convert.ToInt32(form / NumberTable.dcn(4)), NumberTable.dcn(18));
            }

            if (form == NumberTable.dcn(2))
            {
                string source = allBits;
                string tail = "";
                tail = source.Substring(NumberTable.dcn(2), NumberTable.dcn(70));
                int remainder = (int) (Convert.ToInt64(string.Concat(ResourceLookup.GetString(20021), tail), NumberTable.dcn(4)) % NumberTable.dcn(83));
                checkHex = Convert.ToString(Convert.ToInt32(string.Concat(Convert.ToString(NumberTable.dcn(83) - remainder, NumberTable.dcn(4)), ResourceLookup.GetString(20011)), NumberTable.dcn(4)), NumberTable.dcn(18));
            }

            if (checkHex.Length == NumberTable.dcn(2))
            {
                checkHex = ResourceLookup.GetString(20009) + checkHex;
            }

            if (hex1.Length == NumberTable.dcn(2))
            {
                hex1 = ResourceLookup.GetString(20009) + hex1;
            }

            if (hex2.Length == NumberTable.dcn(2))
            {
                hex2 = ResourceLookup.GetString(20009) + hex2;
            }

            if (hex3.Length == NumberTable.dcn(2))
            {
                hex3 = ResourceLookup.GetString(20009) + hex3;
            }

            if (hex4.Length == NumberTable.dcn(2))
            {
                hex4 = ResourceLookup.GetString(20009) + hex4;
            }

            if (hex5.Length == NumberTable.dcn(2))
            {
                hex5 = ResourceLookup.GetString(20009) + hex5;
            }

            if (hex6.Length == NumberTable.dcn(2))
            {
                hex6 = ResourceLookup.GetString(20009) + hex6;
            }

            if (hex7.Length == NumberTable.dcn(2))
            {
                hex7 = ResourceLookup.GetString(20009) + hex7;
            }

            string[] hexParts = new string[NumberTable.dcn(0)];
            hexParts[NumberTable.dcn(1)] = checkHex;
            hexParts[NumberTable.dcn(2)] = hex1;
            hexParts[NumberTable.dcn(4)] = hex2;
            hexParts[NumberTable.dcn(6)] = hex3;
            hexParts[NumberTable.dcn(7)] = hex4;
            hexParts[NumberTable.dcn(8)] = hex5;
            hexParts[NumberTable.dcn(9)] = hex6;
            hexParts[NumberTable.dcn(10)] = hex7;
            return string.Concat(hexParts).ToUpper();
        }

        /// <summary>
        /// Recomputes the check part of a code for the given form and compares it with the
        /// characters stored in the code. The result starts as NumberTable.dcn(1) != 0. Form 0 and
        /// the form equal to dcn(2) may change it, and any other form gets that starting value
        /// back. A code that is too short makes Substring throw ArgumentOutOfRangeException, and
        /// characters outside the base make the parses throw FormatException.
        /// </summary>
        public bool ValidateChecksum(string code, int form)
        {
            bool valid = NumberTable.dcn(1) != 0;
            if (form == 0)
            {
                // For form 0, eight pieces of length dcn(4) are read as bytes in base dcn(18). The
                // one at dcn(1) is the stored check, and the others are the chunk values in the
                // order hex1 to hex7. Convert.ToByte throws OverflowException on a piece above 255
                // instead of wrapping.
                byte expected = Convert.ToByte(code.Substring(NumberTable.dcn(1), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte1 = Convert.ToByte(code.Substring(NumberTable.dcn(4), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte2 = Convert.ToByte(code.Substring(NumberTable.dcn(7), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte3 = Convert.ToByte(code.Substring(NumberTable.dcn(9), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte4 = Convert.ToByte(code.Substring(NumberTable.dcn(0), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte5 = Convert.ToByte(code.Substring(NumberTable.dcn(12), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte6 = Convert.ToByte(code.Substring(NumberTable.dcn(14), NumberTable.dcn(4)), NumberTable.dcn(18));
                byte byte7 = Convert.ToByte(code.Substring(NumberTable.dcn(16), NumberTable.dcn(4)), NumberTable.dcn(18));
                // This is the same weighted sum as in the encoders. Convert.ToByte on the result
                // throws OverflowException if the recomputed check exceeds 255, so the comparison
                // never sees a truncated value. The form / dcn(4) terms are 0 because form is 0
                // here.
                if (Convert.ToByte((NumberTable.dcn(10) * byte7 + NumberTable.dcn(9) * byte6 + NumberTable.dcn(8) * byte5 + NumberTable.dcn(7) * byte4 + NumberTable.dcn(6) * byte3 + NumberTable.dcn(4) * byte2 + byte1 + Convert.ToInt32(form / NumberTable.dcn(4)) * NumberTable.dcn(0)) % NumberTable.dcn(5) * NumberTable.dcn(7) + Convert.ToInt32(form / NumberTable.dcn(4))) == expected)
                {
                    valid = NumberTable.dcn(2) != 0;
                }
            }

            // Every form except dcn(2) returns here, so the form 0 result is never overwritten by
            // the second check below.
            if (form != NumberTable.dcn(2))
            {
                return valid;
            }

            string bits = "";
            // For form dcn(2), the code from offset dcn(4) up to dcn(18) is read dcn(2) characters
            // at a time. Each uppercased piece is replaced by the string paired with it in the
            // 16-branch lookup, and the first match wins. A piece that matches none adds nothing.
            // That shortens bits and shifts every later Substring, and the dcn(70)-character
            // Substring below can then throw.
            for (int position = NumberTable.dcn(4); position < NumberTable.dcn(18); position += NumberTable.dcn(2))
            {
                string digit = code.Substring(position, NumberTable.dcn(2));
                digit = digit.ToUpper();
                if (digit == ResourceLookup.GetString(20054))
                {
                    bits += ResourceLookup.GetString(20086);
                }
                else if (digit == ResourceLookup.GetString(20048))
                {
                    bits += ResourceLookup.GetString(20083);
                }
                else if (digit == ResourceLookup.GetString(20050))
                {
                    bits += ResourceLookup.GetString(20088);
                }
                else if (digit == ResourceLookup.GetString(20060))
                {
                    bits += ResourceLookup.GetString(20069);
                }
                else if (digit == ResourceLookup.GetString(20062))
                {
                    bits += ResourceLookup.GetString(20066);
                }
                else if (digit == ResourceLookup.GetString(20056))
                {
                    bits += ResourceLookup.GetString(20079);
                }
                else if (digit == ResourceLookup.GetString(20058))
                {
                    bits += ResourceLookup.GetString(20116);
                }
                else if (digit == ResourceLookup.GetString(20036))
                {
                    bits += ResourceLookup.GetString(20113);
                }
                else if (digit == ResourceLookup.GetString(20038))
                {
                    bits += ResourceLookup.GetString(20126);
                }
                else if (digit == ResourceLookup.GetString(20032))
                {
                    bits += ResourceLookup.GetString(20123);
                }
                else if (digit == ResourceLookup.GetString(20034))
                {
                    bits += ResourceLookup.GetString(20096);
                }
                else if (digit == ResourceLookup.GetString(20044))
                {
                    bits += ResourceLookup.GetString(20109);
                }
                else if (digit == ResourceLookup.GetString(20046))
                {
                    bits += ResourceLookup.GetString(20106);
                }
                else if (digit == ResourceLookup.GetString(20040))
                {
                    bits += ResourceLookup.GetString(20151);
                }
                else if (digit == ResourceLookup.GetString(20042))
                {
                    bits += ResourceLookup.GetString(20156);
                }
                else if (digit == ResourceLookup.GetString(20084))
                {
                    bits += ResourceLookup.GetString(20153);
                }
            }
            // This repeats the encoders' form dcn(2) construction with its own prefix and suffix
            // resource ids. dcn(70) characters from offset dcn(2) go behind a prefix and are read
            // as Int64 in base dcn(4). The value is taken modulo dcn(83), subtracted from dcn(83),
            // extended by a suffix and rendered in base dcn(18).
            string tail = "";
            tail = bits.Substring(NumberTable.dcn(2), NumberTable.dcn(70));
            bits = ResourceLookup.GetString(20134) + tail;
            int remainder = (int) (Convert.ToInt64(bits, NumberTable.dcn(4)) % NumberTable.dcn(83));
            string checkHex = Convert.ToString(Convert.ToInt32(Convert.ToString(NumberTable.dcn(83) - remainder, NumberTable.dcn(4)) + ResourceLookup.GetString(20130), NumberTable.dcn(4)), NumberTable.dcn(18));
            // A check of length dcn(2) gets the resource 20054 string in front before the
            // comparison. This matches the single-pad rule the encoders apply to short renderings.
            if (checkHex.Length == NumberTable.dcn(2))
            {
                checkHex = ResourceLookup.GetString(20054) + checkHex;
            }

            // Both sides are uppercased, so letter case in the supplied code does not matter. The
            // mismatch branch sets valid explicitly, so the result depends only on this
            // comparison.
            if (checkHex.ToUpper() == code.Substring(NumberTable.dcn(1), NumberTable.dcn(4)).ToUpper())
            {
                valid = NumberTable.dcn(2) != 0;
            }
            else
            {
                valid = NumberTable.dcn(1) != 0;
            }
            return valid;
        }

        /// <summary>
        /// Reads a code back into Entries[index]. The digits are expanded, the form and nine fields
        /// are sliced at fixed offsets and parsed, and the checksum is tested with the form read
        /// from the code itself. Only when ValidateChecksum returns true are the offsets removed,
        /// the factors applied and all ten fields written together. On a failed check the record
        /// keeps its old values and false is returned. Malformed input makes a conversion or
        /// Substring throw instead.
        /// </summary>
        public bool DecodeEntry(string code, int index)
        {
            string bits = "";
            for (int position = NumberTable.dcn(4); position < NumberTable.dcn(18); position += NumberTable.dcn(2))
            {
                // Each dcn(2)-character piece is parsed in base dcn(18) and rendered in base
                // dcn(4), which emits no leading zeros. The switch on length minus dcn(2) puts one
                // of three fixed strings in front to bring it back to a fixed width. A length
                // outside the three cases is appended unchanged and shifts all later slices.
                string digitBits = Convert.ToString(Convert.ToInt32(code.Substring(position, NumberTable.dcn(2)), NumberTable.dcn(18)), NumberTable.dcn(4));
                switch (digitBits.Length - NumberTable.dcn(2))
                {
                    case 0:
                        digitBits = ResourceLookup.GetString(20141) + digitBits;
                        break;
                    case 1:
                        digitBits = ResourceLookup.GetString(20137) + digitBits;
                        break;
                    case 2:
                        digitBits = ResourceLookup.GetString(20180) + digitBits;
                        break;
                }
                bits += digitBits;
            }
            // A fixed string goes in front before slicing, so the offsets below count from the
            // start of the prefixed string.
            bits = ResourceLookup.GetString(20137) + bits;
            string formBits = bits.Substring(NumberTable.dcn(1), NumberTable.dcn(6));
            string bitsA = bits.Substring(NumberTable.dcn(6), NumberTable.dcn(8));
            string bitsB = bits.Substring(NumberTable.dcn(0), NumberTable.dcn(10));
            string bitsC = bits.Substring(NumberTable.dcn(17), NumberTable.dcn(8));
            string bitsD = bits.Substring(NumberTable.dcn(23), NumberTable.dcn(10));
            string bitsE = bits.Substring(NumberTable.dcn(37), NumberTable.dcn(8));
            string bitsF = bits.Substring(NumberTable.dcn(3), NumberTable.dcn(0));
            string bitsG = bits.Substring(NumberTable.dcn(56), NumberTable.dcn(8));
            string bitsH = bits.Substring(NumberTable.dcn(62), NumberTable.dcn(0));
            string bitsI = bits.Substring(NumberTable.dcn(22), NumberTable.dcn(8));
            short form = Convert.ToInt16(formBits, NumberTable.dcn(4));
            short valueA = Convert.ToInt16(bitsA, NumberTable.dcn(4));
            short valueB = Convert.ToInt16(bitsB, NumberTable.dcn(4));
            short valueC = Convert.ToInt16(bitsC, NumberTable.dcn(4));
            short valueD = Convert.ToInt16(bitsD, NumberTable.dcn(4));
            short valueE = Convert.ToInt16(bitsE, NumberTable.dcn(4));
            short valueF = Convert.ToInt16(bitsF, NumberTable.dcn(4));
            short valueG = Convert.ToInt16(bitsG, NumberTable.dcn(4));
            short valueH = Convert.ToInt16(bitsH, NumberTable.dcn(4));
            short valueI = Convert.ToInt16(bitsI, NumberTable.dcn(4));
            // The form passed in is the one decoded from this same code, so the code itself
            // chooses which check applies. For a form ValidateChecksum does not test, the result
            // is its starting value.
            bool valid = this.ValidateChecksum(code, form);
            if (valid)
            {
                valueA = (short) (valueA - NumberTable.dcn(18));
                valueB = (short) (valueB - NumberTable.dcn(5));
                valueC = (short) (valueC - NumberTable.dcn(18));
                valueD = (short) (valueD - NumberTable.dcn(5));
                valueE = (short) (valueE - NumberTable.dcn(18));
                valueF = (short) (valueF - NumberTable.dcn(190));
                valueG = (short) (valueG - NumberTable.dcn(18));
                valueH = (short) (valueH - NumberTable.dcn(190));
                valueI = (short) (valueI - NumberTable.dcn(18));
                // Form is stored without checking that it lies in 0 to 7, and the components are
                // stored without clamping. So a decoded record can hold values the encoders would
                // have clamped. The factors match the encoders' divisors component for component.
                this.Entries[index].Form = form;
                this.Entries[index].ComponentA = Convert.ToSingle(valueA * NumberTable.dnc(11));
                this.Entries[index].ComponentB = Convert.ToSingle(valueB * NumberTable.dnc(12));
                this.Entries[index].ComponentC = Convert.ToSingle(valueC * NumberTable.dnc(13));
                this.Entries[index].ComponentD = Convert.ToSingle(valueD * NumberTable.dnc(12));
                this.Entries[index].ComponentE = Convert.ToSingle(valueE * NumberTable.dnc(14));
                this.Entries[index].ComponentF = Convert.ToSingle(valueF * NumberTable.dnc(15));
                this.Entries[index].ComponentG = Convert.ToSingle(valueG * NumberTable.dnc(11));
                this.Entries[index].ComponentH = Convert.ToSingle(valueH * NumberTable.dnc(15));
                this.Entries[index].ComponentI = Convert.ToSingle(valueI * NumberTable.dnc(11));
            }
            return valid;
        }

        /// <summary>
        /// A struct of 47 string slots. In a fresh TextTables array every slot of every element is
        /// null, and no method of this class assigns them.
        /// </summary>
        public struct TextTable
        {
            public string TextSlot01;
            public string TextSlot02;
            public string TextSlot03;
            public string TextSlot04;
            public string TextSlot05;
            public string TextSlot06;
            public string TextSlot07;
            public string TextSlot08;
            public string TextSlot09;
            public string TextSlot10;
            public string TextSlot11;
            public string TextSlot12;
            public string TextSlot13;
            public string TextSlot14;
            public string TextSlot15;
            public string TextSlot16;
            public string TextSlot17;
            public string TextSlot18;
            public string TextSlot19;
            public string TextSlot20;
            public string TextSlot21;
            public string TextSlot22;
            public string TextSlot23;
            public string TextSlot24;
            public string TextSlot25;
            public string TextSlot26;
            public string TextSlot27;
            public string TextSlot28;
            public string TextSlot29;
            public string TextSlot30;
            public string TextSlot31;
            public string TextSlot32;
            public string TextSlot33;
            public string TextSlot34;
            public string TextSlot35;
            public string TextSlot36;
            public string TextSlot37;
            public string TextSlot38;
            public string TextSlot39;
            public string TextSlot40;
            public string TextSlot41;
            public string TextSlot42;
            public string TextSlot43;
            public string TextSlot44;
            public string TextSlot45;
            public string TextSlot46;
            public string TextSlot47;
        }

        /// <summary>
        /// One record. Form picks the prefix and check rule in the encoders, and ComponentA to
        /// ComponentI are the nine values packed into the code. As a struct it is held inline in
        /// Entries, so the methods update it through Entries[index] rather than through a copy.
        /// </summary>
        public struct EntryData
        {
            public int Form;
            public float ComponentA;
            public float ComponentB;
            public float ComponentC;
            public float ComponentD;
            public float ComponentE;
            public float ComponentF;
            public float ComponentG;
            public float ComponentH;
            public float ComponentI;
        }
    }
}
