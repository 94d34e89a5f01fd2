// Stand-in for the hidden part of App.States.BitChecker: the mask table qd holds the plain single-bit
// masks 1, 2, 4, ... 128 that its callers index by bit number (see ../../README.md).
namespace App.States
{
    abstract partial class BitChecker
    {
        public static readonly byte[] qd = { 1, 2, 4, 8, 16, 32, 64, 128 };
    }
}
