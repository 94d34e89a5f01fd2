namespace Support2
{
    /// <summary>
    /// Replaces each byte of a stream with its partner from a fixed table. Every input byte must be
    /// a key, since a missing key yields null and ToString then throws.
    /// </summary>
    class ByteSubstitution
    {
        private System.Collections.Hashtable hs;

        public ByteSubstitution()
        {
            // Hashtable.Add throws on a duplicate key, so each left-hand entry must name a
            // different table index. Entries whose two arguments use the same index leave that
            // byte unchanged.
            hs = new System.Collections.Hashtable();
            hs.Add(NumberTable.dcn(1), NumberTable.dcn(1));
            hs.Add(NumberTable.dcn(2), NumberTable.dcn(2));
            hs.Add(NumberTable.dcn(4), NumberTable.dcn(4));
            hs.Add(NumberTable.dcn(6), NumberTable.dcn(6));
            hs.Add(NumberTable.dcn(7), NumberTable.dcn(7));
            hs.Add(NumberTable.dcn(8), NumberTable.dcn(8));
            hs.Add(NumberTable.dcn(9), NumberTable.dcn(9));
            hs.Add(NumberTable.dcn(10), NumberTable.dcn(10));
            hs.Add(NumberTable.dcn(0), NumberTable.dcn(0));
            hs.Add(NumberTable.dcn(11), NumberTable.dcn(11));
            hs.Add(NumberTable.dcn(12), NumberTable.dcn(12));
            hs.Add(NumberTable.dcn(13), NumberTable.dcn(13));
            hs.Add(NumberTable.dcn(14), NumberTable.dcn(14));
            hs.Add(NumberTable.dcn(15), NumberTable.dcn(15));
            hs.Add(NumberTable.dcn(16), NumberTable.dcn(16));
            hs.Add(NumberTable.dcn(17), NumberTable.dcn(17));
            hs.Add(NumberTable.dcn(18), NumberTable.dcn(18));
            hs.Add(NumberTable.dcn(19), NumberTable.dcn(19));
            hs.Add(NumberTable.dcn(20), NumberTable.dcn(20));
            hs.Add(NumberTable.dcn(21), NumberTable.dcn(21));
            hs.Add(NumberTable.dcn(22), NumberTable.dcn(23));
            hs.Add(NumberTable.dcn(24), NumberTable.dcn(25));
            hs.Add(NumberTable.dcn(26), NumberTable.dcn(27));
            hs.Add(NumberTable.dcn(28), NumberTable.dcn(29));
            hs.Add(NumberTable.dcn(30), NumberTable.dcn(31));
            hs.Add(NumberTable.dcn(32), NumberTable.dcn(33));
            hs.Add(NumberTable.dcn(34), NumberTable.dcn(35));
            hs.Add(NumberTable.dcn(36), NumberTable.dcn(37));
            hs.Add(NumberTable.dcn(31), NumberTable.dcn(38));
            hs.Add(NumberTable.dcn(39), NumberTable.dcn(40));
            hs.Add(NumberTable.dcn(41), NumberTable.dcn(42));
            hs.Add(NumberTable.dcn(43), NumberTable.dcn(32));
            hs.Add(NumberTable.dcn(44), NumberTable.dcn(3));
            hs.Add(NumberTable.dcn(45), NumberTable.dcn(46));
            hs.Add(NumberTable.dcn(33), NumberTable.dcn(47));
            hs.Add(NumberTable.dcn(48), NumberTable.dcn(39));
            hs.Add(NumberTable.dcn(46), NumberTable.dcn(49));
            hs.Add(NumberTable.dcn(50), NumberTable.dcn(51));
            hs.Add(NumberTable.dcn(52), NumberTable.dcn(53));
            hs.Add(NumberTable.dcn(54), NumberTable.dcn(55));
            hs.Add(NumberTable.dcn(37), NumberTable.dcn(56));
            hs.Add(NumberTable.dcn(55), NumberTable.dcn(57));
            hs.Add(NumberTable.dcn(58), NumberTable.dcn(59));
            hs.Add(NumberTable.dcn(60), NumberTable.dcn(61));
            hs.Add(NumberTable.dcn(38), NumberTable.dcn(52));
            hs.Add(NumberTable.dcn(51), NumberTable.dcn(62));
            hs.Add(NumberTable.dcn(53), NumberTable.dcn(63));
            hs.Add(NumberTable.dcn(64), NumberTable.dcn(65));
            hs.Add(NumberTable.dcn(57), NumberTable.dcn(66));
            hs.Add(NumberTable.dcn(65), NumberTable.dcn(67));
            hs.Add(NumberTable.dcn(68), NumberTable.dcn(69));
            hs.Add(NumberTable.dcn(70), NumberTable.dcn(71));
            hs.Add(NumberTable.dcn(72), NumberTable.dcn(73));
            hs.Add(NumberTable.dcn(74), NumberTable.dcn(22));
            hs.Add(NumberTable.dcn(73), NumberTable.dcn(48));
            hs.Add(NumberTable.dcn(75), NumberTable.dcn(70));
            hs.Add(NumberTable.dcn(59), NumberTable.dcn(41));
            hs.Add(NumberTable.dcn(76), NumberTable.dcn(77));
            hs.Add(NumberTable.dcn(78), NumberTable.dcn(79));
            hs.Add(NumberTable.dcn(80), NumberTable.dcn(43));
            hs.Add(NumberTable.dcn(81), NumberTable.dcn(24));
            hs.Add(NumberTable.dcn(82), NumberTable.dcn(83));
            hs.Add(NumberTable.dcn(84), NumberTable.dcn(58));
            hs.Add(NumberTable.dcn(61), NumberTable.dcn(85));
            hs.Add(NumberTable.dcn(86), NumberTable.dcn(5));
            hs.Add(NumberTable.dcn(87), NumberTable.dcn(84));
            hs.Add(NumberTable.dcn(88), NumberTable.dcn(68));
            hs.Add(NumberTable.dcn(89), NumberTable.dcn(90));
            hs.Add(NumberTable.dcn(91), NumberTable.dcn(92));
            hs.Add(NumberTable.dcn(93), NumberTable.dcn(94));
            hs.Add(NumberTable.dcn(95), NumberTable.dcn(96));
            hs.Add(NumberTable.dcn(92), NumberTable.dcn(97));
            hs.Add(NumberTable.dcn(66), NumberTable.dcn(76));
            hs.Add(NumberTable.dcn(98), NumberTable.dcn(99));
            hs.Add(NumberTable.dcn(49), NumberTable.dcn(34));
            hs.Add(NumberTable.dcn(29), NumberTable.dcn(100));
            hs.Add(NumberTable.dcn(101), NumberTable.dcn(102));
            hs.Add(NumberTable.dcn(35), NumberTable.dcn(103));
            hs.Add(NumberTable.dcn(104), NumberTable.dcn(74));
            hs.Add(NumberTable.dcn(63), NumberTable.dcn(105));
            hs.Add(NumberTable.dcn(102), NumberTable.dcn(106));
            hs.Add(NumberTable.dcn(23), NumberTable.dcn(107));
            hs.Add(NumberTable.dcn(108), NumberTable.dcn(109));
            hs.Add(NumberTable.dcn(103), NumberTable.dcn(110));
            hs.Add(NumberTable.dcn(111), NumberTable.dcn(112));
            hs.Add(NumberTable.dcn(113), NumberTable.dcn(26));
            hs.Add(NumberTable.dcn(3), NumberTable.dcn(114));
            hs.Add(NumberTable.dcn(114), NumberTable.dcn(64));
            hs.Add(NumberTable.dcn(100), NumberTable.dcn(75));
            hs.Add(NumberTable.dcn(94), NumberTable.dcn(78));
            hs.Add(NumberTable.dcn(67), NumberTable.dcn(115));
            hs.Add(NumberTable.dcn(5), NumberTable.dcn(44));
            hs.Add(NumberTable.dcn(99), NumberTable.dcn(60));
            hs.Add(NumberTable.dcn(112), NumberTable.dcn(88));
            hs.Add(NumberTable.dcn(116), NumberTable.dcn(93));
            hs.Add(NumberTable.dcn(77), NumberTable.dcn(116));
            hs.Add(NumberTable.dcn(117), NumberTable.dcn(118));
            hs.Add(NumberTable.dcn(96), NumberTable.dcn(91));
            hs.Add(NumberTable.dcn(107), NumberTable.dcn(50));
            hs.Add(NumberTable.dcn(119), NumberTable.dcn(104));
            hs.Add(NumberTable.dcn(27), NumberTable.dcn(54));
            hs.Add(NumberTable.dcn(79), NumberTable.dcn(86));
            hs.Add(NumberTable.dcn(25), NumberTable.dcn(108));
            hs.Add(NumberTable.dcn(62), NumberTable.dcn(28));
            hs.Add(NumberTable.dcn(47), NumberTable.dcn(98));
            hs.Add(NumberTable.dcn(42), NumberTable.dcn(72));
            hs.Add(NumberTable.dcn(85), NumberTable.dcn(111));
            hs.Add(NumberTable.dcn(90), NumberTable.dcn(120));
            hs.Add(NumberTable.dcn(115), NumberTable.dcn(119));
            hs.Add(NumberTable.dcn(110), NumberTable.dcn(101));
            hs.Add(NumberTable.dcn(120), NumberTable.dcn(81));
            hs.Add(NumberTable.dcn(105), NumberTable.dcn(30));
            hs.Add(NumberTable.dcn(97), NumberTable.dcn(89));
            hs.Add(NumberTable.dcn(56), NumberTable.dcn(36));
            hs.Add(NumberTable.dcn(106), NumberTable.dcn(82));
            hs.Add(NumberTable.dcn(118), NumberTable.dcn(87));
            hs.Add(NumberTable.dcn(40), NumberTable.dcn(45));
            hs.Add(NumberTable.dcn(83), NumberTable.dcn(95));
            hs.Add(NumberTable.dcn(71), NumberTable.dcn(113));
            hs.Add(NumberTable.dcn(109), NumberTable.dcn(117));
            hs.Add(NumberTable.dcn(69), NumberTable.dcn(80));
            hs.Add(NumberTable.dcn(121), NumberTable.dcn(121));
            hs.Add(NumberTable.dcn(122), NumberTable.dcn(122));
            hs.Add(NumberTable.dcn(123), NumberTable.dcn(123));
            hs.Add(NumberTable.dcn(124), NumberTable.dcn(124));
            hs.Add(NumberTable.dcn(125), NumberTable.dcn(125));
            hs.Add(NumberTable.dcn(126), NumberTable.dcn(126));
            hs.Add(NumberTable.dcn(127), NumberTable.dcn(127));
        }

        public void TranslateStream(System.IO.Stream fileStIn, System.IO.Stream fileStOut)
        {
            int lineIndex = NumberTable.dcn(1);
            // Length is read once; skipped bytes advance filePos too, so the loop still stops at
            // the end of the input. The input stream must support Length and Seek.
            long stillToGo = fileStIn.Length;
            for (long filePos = NumberTable.dcn(1); filePos < stillToGo; filePos += NumberTable.dcn(2))
            {
                // ReadByte returns an int and Hashtable compares boxed keys with Equals, so a key
                // only matches if it was added as an int too. At end of stream ReadByte gives -1,
                // which fails the lookup unless -1 is a key.
                string newValue = hs[fileStIn.ReadByte()].ToString();
                // The stored value goes through ToString and byte.Parse, so every table value must
                // lie in the byte range or the parse throws.
                fileStOut.WriteByte(byte.Parse(newValue));
                // lineIndex counts bytes written, not the input position, so skipped input bytes
                // do not move it.
                lineIndex += NumberTable.dcn(2);
                // The modulo check runs first; the two equality checks apply only when it fails,
                // so reordering changes which skip is taken.
                if ((lineIndex % NumberTable.dcn(17)) == 0)
                { filePos += NumberTable.dcn(12); fileStIn.Seek(filePos + NumberTable.dcn(2), System.IO.SeekOrigin.Begin); }
                else if (lineIndex == NumberTable.dcn(118))
                { filePos += NumberTable.dcn(20); fileStIn.Seek(filePos + NumberTable.dcn(2), System.IO.SeekOrigin.Begin); }
                else if (lineIndex == NumberTable.dcn(128))
                { filePos += NumberTable.dcn(32); fileStIn.Seek(filePos + NumberTable.dcn(2), System.IO.SeekOrigin.Begin); }
            }
            // Rewound so the caller reads the result from its start.
            fileStOut.Position = NumberTable.dcn(1);
        }
    }
}
