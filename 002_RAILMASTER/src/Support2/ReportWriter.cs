/*
 * Turns a fixed-layout text record into a readable report, with one method for injector records
 * and one for pump records. Each public method reads the source stream from a seek position, puts
 * a resource string in front of the record, and cuts numbers out of the combined text at positions
 * and lengths looked up through NumberTable.dcn, scaling some of them by NumberTable.dnd
 * constants. Every output line is a ResourceLookup caption used as a composite format string with
 * one argument. The injector method writes its own lines, then hands five position blocks to
 * WriteChannel, and both methods end by flushing and rewinding the destination.
 */
using System.IO;

namespace Support2
{
    internal static class ReportWriter
    {
        public static void WriteInjectorReport(string serialNumber, string label, Stream source, Stream destination)
        {
            StreamReader streamReader = new StreamReader(source);
            // The seek happens before any read, so ReadToEnd starts from the chosen position
            // rather than from wherever the caller left the stream.
            streamReader.BaseStream.Seek((long)NumberTable.dcn(1), (SeekOrigin)NumberTable.dcn(1));
            // The prefix becomes part of text, so every Substring position below counts its
            // characters as well. A text shorter than a requested slice makes Substring throw, and
            // a slice that is not a number makes the parse throw; either way the method stops
            // before Flush.
            string text = ResourceLookup.GetString(17358) + streamReader.ReadToEnd();
            StreamWriter streamWriter = new StreamWriter(destination);
            streamWriter.BaseStream.Seek((long)NumberTable.dcn(1), (SeekOrigin)NumberTable.dcn(1));
            // kind is a two-character integer that picks the lines of the first layout and is
            // passed on to WriteChannel.
            int kind = int.Parse(text.Substring(NumberTable.dcn(91), NumberTable.dcn(2)));
            // This test yields only two injectorKind values, chosen by whether kind equals dcn(4).
            // The branches below and in WriteChannel compare it with 0 and with dcn(2), and print
            // no layout-specific lines when it matches neither.
            byte injectorKind = (byte)(kind == NumberTable.dcn(4) ? NumberTable.dcn(2) : NumberTable.dcn(1));
            Conversions.InjectorType injectorType = (Conversions.InjectorType)injectorKind;
            // Both offsets keep this default unless the second layout computes them, and
            // WriteChannel reads them only in that layout.
            double frontOffset = NumberTable.dnd(2);
            double rearOffset = NumberTable.dnd(2);
            double value;
            streamWriter.WriteLine(ResourceLookup.GetString(17352), label);
            streamWriter.WriteLine(ResourceLookup.GetString(17402), serialNumber);
            streamWriter.WriteLine(ResourceLookup.GetString(16404), injectorType.ToString());
            streamWriter.WriteLine();
            if (injectorKind == 0)
            {
                // Each switch in this branch writes at most one line: a fixed caption for kind 0,
                // a number parsed from text for kinds 3 and 4, and nothing for any other kind.
                switch (kind)
                {
                    case 0:
                        streamWriter.WriteLine(ResourceLookup.GetString(16390));
                        break;
                    case 3:
                        // Kind 3 adds dnd(1) to the four characters at dcn(50), while kind 4
                        // prints the same slice unchanged; both use caption 16438.
                        value = double.Parse(text.Substring(NumberTable.dcn(50), NumberTable.dcn(4))) + NumberTable.dnd(1);
                        streamWriter.WriteLine(ResourceLookup.GetString(16438), value.ToString());
                        break;
                    case 4:
                        value = double.Parse(text.Substring(NumberTable.dcn(50), NumberTable.dcn(4)));
                        streamWriter.WriteLine(ResourceLookup.GetString(16438), value.ToString());
                        break;
                }
                // The middle test is a range, not a case list: any kind from dcn(6) to dcn(6) +
                // dcn(2), both ends included, prints the four characters at dcn(54).
                if (kind == 0)
                {
                    streamWriter.WriteLine(ResourceLookup.GetString(16423));
                }
                else if (kind >= NumberTable.dcn(6) && kind <= NumberTable.dcn(6) + NumberTable.dcn(2))
                {
                    value = double.Parse(text.Substring(NumberTable.dcn(54), NumberTable.dcn(4)));
                    streamWriter.WriteLine(ResourceLookup.GetString(16464), value.ToString());
                }
                switch (kind)
                {
                    case 0:
                        streamWriter.WriteLine(ResourceLookup.GetString(16451));
                        break;
                    case 3:
                        // Kind 3 adds dnd(3) to the slice at dcn(108), while kind 4 adds the same
                        // constant and then scales by dnd(4) / dnd(5), so both kinds share caption
                        // 16510 but not its scale.
                        value = double.Parse(text.Substring(NumberTable.dcn(108), NumberTable.dcn(4))) + NumberTable.dnd(3);
                        streamWriter.WriteLine(ResourceLookup.GetString(16510), value.ToString());
                        break;
                    case 4:
                        value = NumberTable.dnd(4) * (double.Parse(text.Substring(NumberTable.dcn(108), NumberTable.dcn(4))) + NumberTable.dnd(3)) / NumberTable.dnd(5);
                        streamWriter.WriteLine(ResourceLookup.GetString(16510), value.ToString());
                        break;
                }
                switch (kind)
                {
                    case 0:
                        streamWriter.WriteLine(ResourceLookup.GetString(16490));
                        break;
                    case 3:
                        // Both kinds read the same slice at dcn(98) but shift it by different
                        // constants: dnd(6) for kind 3 and dnd(7) for kind 4.
                        value = double.Parse(text.Substring(NumberTable.dcn(98), NumberTable.dcn(4))) + NumberTable.dnd(6);
                        streamWriter.WriteLine(ResourceLookup.GetString(16538), value.ToString());
                        break;
                    case 4:
                        value = double.Parse(text.Substring(NumberTable.dcn(98), NumberTable.dcn(4))) + NumberTable.dnd(7);
                        streamWriter.WriteLine(ResourceLookup.GetString(16538), value.ToString());
                        break;
                }
                switch (kind)
                {
                    // Kind 0 reads no slice here and prints the constant dnd(8). Kinds 3 and 4
                    // subtract their own base (dnd(9) or dnd(11)) from a six-character slice, then
                    // multiply by dnd(10).
                    case 0:
                        value = NumberTable.dnd(8);
                        streamWriter.WriteLine(ResourceLookup.GetString(16564), value.ToString());
                        break;
                    case 3:
                        value = (double.Parse(text.Substring(NumberTable.dcn(111), NumberTable.dcn(6))) - NumberTable.dnd(9)) * NumberTable.dnd(10);
                        streamWriter.WriteLine(ResourceLookup.GetString(16564), value.ToString());
                        break;
                    case 4:
                        value = (double.Parse(text.Substring(NumberTable.dcn(111), NumberTable.dcn(6))) - NumberTable.dnd(11)) * NumberTable.dnd(10);
                        streamWriter.WriteLine(ResourceLookup.GetString(16564), value.ToString());
                        break;
                }
            }
            else if (injectorKind == NumberTable.dcn(2))
            {
                // In the second layout, each offset is dnd(12) minus a six-character slice divided
                // by dnd(13), read from dcn(50) for the front and dcn(86) for the rear. Both
                // offsets are kept because WriteChannel adds them into every channel's level.
                value = double.Parse(text.Substring(NumberTable.dcn(50), NumberTable.dcn(6)));
                frontOffset = NumberTable.dnd(12) - value / NumberTable.dnd(13);
                streamWriter.WriteLine(ResourceLookup.GetString(16544), frontOffset.ToString());
                value = double.Parse(text.Substring(NumberTable.dcn(86), NumberTable.dcn(6)));
                rearOffset = NumberTable.dnd(12) - value / NumberTable.dnd(13);
                streamWriter.WriteLine(ResourceLookup.GetString(16592), rearOffset.ToString());
                // This follows the same subtract-then-multiply shape as the kind 3 and 4 lines
                // above, with base dnd(14) and the shared caption 16564.
                value = (double.Parse(text.Substring(NumberTable.dcn(98), NumberTable.dcn(6))) - NumberTable.dnd(14)) * NumberTable.dnd(10);
                streamWriter.WriteLine(ResourceLookup.GetString(16564), value.ToString());
            }
            // Each call names five NumberTable keys starting at firstIndex, plus six caption ids
            // used in order; for example, 137 reads keys 137 to 141. The blocks starting at 131,
            // 137, 142, 147 and 152 do not overlap, and key 136 between the first two is read
            // separately as the shared limit.
            WriteChannel(streamWriter, text, kind, injectorKind, frontOffset, rearOffset, 131, new int[] { 16577, 16611, 16646, 16672, 16704, 16741 });
            WriteChannel(streamWriter, text, kind, injectorKind, frontOffset, rearOffset, 137, new int[] { 16792, 16806, 16837, 16867, 17935, 17960 });
            WriteChannel(streamWriter, text, kind, injectorKind, frontOffset, rearOffset, 142, new int[] { 17999, 18025, 18060, 18094, 18126, 18147 });
            WriteChannel(streamWriter, text, kind, injectorKind, frontOffset, rearOffset, 147, new int[] { 18182, 18211, 18241, 18286, 18313, 18345 });
            WriteChannel(streamWriter, text, kind, injectorKind, frontOffset, rearOffset, 152, new int[] { 18383, 17429, 17460, 17490, 17534, 17567 });
            // StreamWriter buffers its output, so without Flush the destination could miss the
            // tail of the report.
            streamWriter.Flush();
            // Rewinding lets the caller read the finished report from its start.
            destination.Position = (long)NumberTable.dcn(1);
        }

        /// <summary>
        /// Writes one channel: a blank separator, four seven-character values from keys firstIndex
        /// to firstIndex + 3 (the fourth scaled by dnd(7)), then a layout-dependent result from key
        /// firstIndex + 4. captions must hold at least six ids, and the second layout never uses
        /// captions[4].
        /// </summary>
        private static void WriteChannel(StreamWriter streamWriter, string text, int kind, byte injectorKind, double frontOffset, double rearOffset, int firstIndex, int[] captions)
        {
            streamWriter.WriteLine();
            // Values here are parsed and printed with the current culture, so the decimal
            // separator read from the record and written to the report follows the machine's
            // settings.
            double value = double.Parse(text.Substring(NumberTable.dcn(firstIndex), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(captions[0]), value.ToString());
            value = double.Parse(text.Substring(NumberTable.dcn(firstIndex + 1), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(captions[1]), value.ToString());
            value = double.Parse(text.Substring(NumberTable.dcn(firstIndex + 2), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(captions[2]), value.ToString());
            value = double.Parse(text.Substring(NumberTable.dcn(firstIndex + 3), NumberTable.dcn(7))) * NumberTable.dnd(7);
            streamWriter.WriteLine(ResourceLookup.GetString(captions[3]), value.ToString());
            double level;
            if (injectorKind == 0)
            {
                // In the first layout, level is compared with a limit from key 136, which is the
                // same for every channel.
                level = double.Parse(text.Substring(NumberTable.dcn(firstIndex + 4), NumberTable.dcn(7)));
                double limit = double.Parse(text.Substring(NumberTable.dcn(136), NumberTable.dcn(7)));
                double minimum;
                // Kind 3 always takes the limit as its minimum, while kinds 0 and 4 take the
                // smaller of level and limit. For example, level 2.5 with limit 4.0 gives 2.5 for
                // kinds 0 and 4 and gives 4.0 for kind 3. Any other kind returns after the four
                // common lines.
                switch (kind)
                {
                    case 3:
                        minimum = limit;
                        break;
                    case 0:
                    case 4:
                        minimum = (level < limit) ? level : limit;
                        break;
                    default:
                        return;
                }
                streamWriter.WriteLine(ResourceLookup.GetString(captions[4]), minimum.ToString());
                // For kind 3, the result is how far level exceeds the limit, or dnd(2) when it
                // does not, so level 5 with limit 4 prints 1. For kinds 0 and 4 the minimum is
                // never above level, so the test is never true and the line always prints level
                // minus dnd(15).
                if (kind == 3)
                {
                    value = (level < minimum) ? NumberTable.dnd(2) : level - minimum;
                }
                else
                {
                    value = (level < minimum) ? NumberTable.dnd(2) : level - NumberTable.dnd(15);
                }
                streamWriter.WriteLine(ResourceLookup.GetString(captions[5]), value.ToString());
            }
            else if (injectorKind == NumberTable.dcn(2))
            {
                // In the second layout, the parsed value, dnd(16) and both offsets from
                // WriteInjectorReport are summed and divided by dnd(13), then written under
                // captions[5] only.
                value = double.Parse(text.Substring(NumberTable.dcn(firstIndex + 4), NumberTable.dcn(7)));
                level = (value + NumberTable.dnd(16) + frontOffset + rearOffset) / NumberTable.dnd(13);
                streamWriter.WriteLine(ResourceLookup.GetString(captions[5]), level.ToString());
            }
        }

        /// <summary>
        /// Reads a pump record the same way as WriteInjectorReport, but with its own prefix
        /// resource. equipment and flow are parsed first because equipment picks lines further down
        /// and flow feeds several derived values.
        /// </summary>
        public static void WritePumpReport(string serialNumber, string label, Stream source, Stream destination)
        {
            StreamReader streamReader = new StreamReader(source);
            streamReader.BaseStream.Seek((long)NumberTable.dcn(1), (SeekOrigin)NumberTable.dcn(1));
            string text = ResourceLookup.GetString(17598) + streamReader.ReadToEnd();
            StreamWriter streamWriter = new StreamWriter(destination);
            streamWriter.BaseStream.Seek((long)NumberTable.dcn(1), (SeekOrigin)NumberTable.dcn(1));
            int equipment = int.Parse(text.Substring(NumberTable.dcn(134), NumberTable.dcn(7)));
            double flow = double.Parse(text.Substring(NumberTable.dcn(157), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17592), label);
            streamWriter.WriteLine(ResourceLookup.GetString(17578), serialNumber);
            // The literal codes 0 to 4 map to PumpEquipment values from dcn(1), dcn(2), dcn(4),
            // dcn(6) and dcn(7); any other code skips the equipment line, but the report
            // continues.
            switch (equipment)
            {
                case 0:
                    streamWriter.WriteLine(ResourceLookup.GetString(17624), ((Conversions.PumpEquipment)(byte)NumberTable.dcn(1)).ToString());
                    break;
                case 1:
                    streamWriter.WriteLine(ResourceLookup.GetString(17624), ((Conversions.PumpEquipment)(byte)NumberTable.dcn(2)).ToString());
                    break;
                case 2:
                    streamWriter.WriteLine(ResourceLookup.GetString(17624), ((Conversions.PumpEquipment)(byte)NumberTable.dcn(4)).ToString());
                    break;
                case 3:
                    streamWriter.WriteLine(ResourceLookup.GetString(17624), ((Conversions.PumpEquipment)(byte)NumberTable.dcn(6)).ToString());
                    break;
                case 4:
                    streamWriter.WriteLine(ResourceLookup.GetString(17624), ((Conversions.PumpEquipment)(byte)NumberTable.dcn(7)).ToString());
                    break;
            }
            // Pressure control, regulator type and direction each print only for a setting of 0 or
            // dcn(2). The variable setting is reused for all three, and any other value skips its
            // line.
            int setting = int.Parse(text.Substring(NumberTable.dcn(50), NumberTable.dcn(2)));
            if (setting == 0)
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17611), ((Conversions.PressureControl)(byte)NumberTable.dcn(1)).ToString());
            }
            else if (setting == NumberTable.dcn(2))
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17611), ((Conversions.PressureControl)(byte)NumberTable.dcn(2)).ToString());
            }
            setting = int.Parse(text.Substring(NumberTable.dcn(104), NumberTable.dcn(2)));
            if (setting == 0)
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17632), ((Conversions.RegulatorType)(byte)NumberTable.dcn(1)).ToString());
            }
            else if (setting == NumberTable.dcn(2))
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17632), ((Conversions.RegulatorType)(byte)NumberTable.dcn(2)).ToString());
            }
            setting = int.Parse(text.Substring(NumberTable.dcn(136), NumberTable.dcn(7)));
            if (setting == 0)
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17683), ((Conversions.PumpDirection)(byte)NumberTable.dcn(1)).ToString());
            }
            else if (setting == NumberTable.dcn(2))
            {
                streamWriter.WriteLine(ResourceLookup.GetString(17683), ((Conversions.PumpDirection)(byte)NumberTable.dcn(2)).ToString());
            }
            // From here on, lines follow a fixed order of seven-character slices, with blank lines
            // splitting them into groups.
            double value = double.Parse(text.Substring(NumberTable.dcn(158), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17678), value.ToString());
            streamWriter.WriteLine(ResourceLookup.GetString(17702), flow.ToString());
            value = double.Parse(text.Substring(NumberTable.dcn(159), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17735), value.ToString());
            streamWriter.WriteLine();
            value = double.Parse(text.Substring(NumberTable.dcn(160), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17788), value.ToString());
            value = double.Parse(text.Substring(NumberTable.dcn(131), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17822), value.ToString());
            streamWriter.WriteLine();
            value = double.Parse(text.Substring(NumberTable.dcn(137), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17850), value.ToString());
            streamWriter.WriteLine();
            value = double.Parse(text.Substring(NumberTable.dcn(144), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(17858), value.ToString());
            // When equipment equals dcn(6), both lines are linear in flow: dnd(17) + dnd(18) ×
            // flow, then dnd(20) + dnd(21) × flow. Otherwise only the second line is written,
            // using the slice at dcn(141) in place of flow.
            if (equipment == NumberTable.dcn(6))
            {
                value = NumberTable.dnd(17) + NumberTable.dnd(18) * flow;
                streamWriter.WriteLine(ResourceLookup.GetString(18966), value.ToString());
                value = NumberTable.dnd(20) + NumberTable.dnd(21) * flow;
                streamWriter.WriteLine(ResourceLookup.GetString(19007), value.ToString());
            }
            else
            {
                value = NumberTable.dnd(20) + NumberTable.dnd(21) * double.Parse(text.Substring(NumberTable.dcn(141), NumberTable.dcn(7)));
                streamWriter.WriteLine(ResourceLookup.GetString(19007), value.ToString());
            }
            // This slice, like those at dcn(145), dcn(133), dcn(139) and dcn(162), is divided by
            // dnd(23) before printing.
            value = double.Parse(text.Substring(NumberTable.dcn(146), NumberTable.dcn(7))) / NumberTable.dnd(23);
            streamWriter.WriteLine(ResourceLookup.GetString(19020), value.ToString());
            streamWriter.WriteLine();
            value = double.Parse(text.Substring(NumberTable.dcn(161), NumberTable.dcn(7)));
            streamWriter.WriteLine(ResourceLookup.GetString(19101), value.ToString());
            // The second group repeats the pattern above, with captions 19105 and 19146 and the
            // fallback slice at dcn(140).
            if (equipment == NumberTable.dcn(6))
            {
                value = NumberTable.dnd(17) + NumberTable.dnd(18) * flow;
                streamWriter.WriteLine(ResourceLookup.GetString(19105), value.ToString());
                value = NumberTable.dnd(20) + NumberTable.dnd(21) * flow;
                streamWriter.WriteLine(ResourceLookup.GetString(19146), value.ToString());
            }
            else
            {
                value = NumberTable.dnd(20) + NumberTable.dnd(21) * double.Parse(text.Substring(NumberTable.dcn(140), NumberTable.dcn(7)));
                streamWriter.WriteLine(ResourceLookup.GetString(19146), value.ToString());
            }
            value = double.Parse(text.Substring(NumberTable.dcn(145), NumberTable.dcn(7))) / NumberTable.dnd(23);
            streamWriter.WriteLine(ResourceLookup.GetString(19231), value.ToString());
            // These three extra lines appear only for the same equipment value that switches the
            // formulas above.
            if (equipment == NumberTable.dcn(6))
            {
                streamWriter.WriteLine();
                double extra = double.Parse(text.Substring(NumberTable.dcn(133), NumberTable.dcn(7))) / NumberTable.dnd(23);
                streamWriter.WriteLine(ResourceLookup.GetString(19240), extra.ToString());
                extra = double.Parse(text.Substring(NumberTable.dcn(139), NumberTable.dcn(7))) / NumberTable.dnd(23);
                streamWriter.WriteLine(ResourceLookup.GetString(19276), extra.ToString());
                extra = double.Parse(text.Substring(NumberTable.dcn(162), NumberTable.dcn(7))) / NumberTable.dnd(23);
                streamWriter.WriteLine(ResourceLookup.GetString(19296), extra.ToString());
            }
            // Flushes and rewinds for the same reasons as at the end of WriteInjectorReport.
            streamWriter.Flush();
            destination.Position = (long)NumberTable.dcn(1);
        }
    }
}

namespace Support2
{
    /// <summary>
    /// The codes ReportWriter prints by name. Their names are not in the first commit, so they
    /// print as numbers.
    /// </summary>
    internal static class Conversions
    {
        /// <summary>
        /// C# enums accept any value of their underlying type, so every byte cast in ReportWriter
        /// succeeds even though no member is named.
        /// </summary>
        public enum InjectorType : byte { }
        public enum PumpEquipment : byte { }
        public enum PressureControl : byte { }
        public enum RegulatorType : byte { }
        public enum PumpDirection : byte { }
    }
}
