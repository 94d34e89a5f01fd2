// Stand-in for the hidden part of Support2.BitHelper: the mask table dge holds the plain single-bit
// masks 1, 2, 4, ... 128 that its callers index by bit number (see ../README.md).
namespace Support2
{
    abstract partial class BitHelper
    {
        public static readonly byte[] dge = { 1, 2, 4, 8, 16, 32, 64, 128 };
    }
}
