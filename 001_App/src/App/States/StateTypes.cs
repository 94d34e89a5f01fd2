/*
 * Declares shared state types: lifecycle stages, modes, access bit flags, slot indices, formats,
 * ranks, and span and size structs, none with behavior.
 */
using System;

namespace App.States
{
    internal enum Stage : int
    {
        Idle = 0,
        Starting = 1,
        Running = 2,
        Stopped = 3
    }

    /// <summary>
    /// Pairs a stage with an untyped value; a default instance has Stage Idle and a null Value.
    /// </summary>
    internal struct StageEntry
    {
        public Stage Stage;
        public object Value;
    }

    /// <summary>
    /// No member is zero, so default(Mode) matches neither named value.
    /// </summary>
    internal enum Mode : int
    {
        Primary = 1,
        Secondary = 2
    }

    internal interface IInvoker
    {
        object Invoke(object target, object[] args);
    }

    [Flags]
    internal enum AccessFlags : int
    {
        /// <summary>
        /// Standard equals Read|Write|Append (1|2|4); Share is Read|Append (5) and Lock is
        /// Write|Append (6), while Hidden and later members take separate higher bits.
        /// </summary>
        Standard = 7,
        None = 0,
        Read = 1,
        Write = 2,
        ReadWrite = 3,
        Append = 4,
        Share = 5,
        Lock = 6,
        Hidden = 16,
        SystemFlag = 32,
        Archive = 64,
        Temporary = 128
    }

    internal enum Slot : byte
    {
        Slot0 = 0,
        Slot1 = 1,
        Slot2 = 2,
        Slot3 = 3,
        Slot4 = 4,
        Slot5 = 5,
        Slot6 = 6,
        Slot7 = 7,
        Slot8 = 8,
        Slot9 = 9,
        Slot10 = 10,
        Slot11 = 11,
        Slot12 = 12,
        Slot13 = 13,
        Slot14 = 14,
        Slot15 = 15,
        Slot16 = 16
    }

    internal enum Format : int
    {
        Plain = 0,
        Compact = 1,
        Verbose = 2,
        Extended = 4
    }

    internal enum Rank : int
    {
        Lowest = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Highest = 4
    }

    internal struct Span
    {
        public int Start;
        public int End;
    }

    internal struct Dimensions
    {
        public int Width;
        public int Height;
    }
}
