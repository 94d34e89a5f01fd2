using System;
using Support2;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The code libraries the injector window creates for itself (Support2), called as the window calls them.
    /// RecordCodec (Delphi) is not tested: every encode/decode path reads its number base from NumberTable.dcn,
    /// whose stand-in gives a base Convert refuses. The direct coder's error and InitializeCoder paths go through
    /// Form1, whose type initializer cannot run here.
    /// </summary>
    public class CodeLibraryTests
    {
        // GenerateDensoCode: id, then the payload fields from array[lung] down by twos, zero padding to 38,
        // then the XOR of the id and the first four fields as a four-digit checksum.
        [Theory]
        [InlineData(0x12, 0x34, "1F0012003400000000000000000000000000000039")]
        [InlineData(0x1A, 0x00, "1F001A000000000000000000000000000000000005")]
        public void DensoBuildCodeLaysOutFieldsAndChecksum(int field4, int field2, string expected)
        {
            int[] array = new int[16];
            array[4] = field4;
            array[2] = field2;
            Assert.Equal(expected, new CodeGenerator2().BuildCode("b0", 4, "1F", array));
        }

        // CONTROLLACODICE, Denso: a code of the wrong length, or of a type the check does not know, is refused.
        [Theory]
        [InlineData("b0", "1F00120034")]
        [InlineData("xx", "1F0012003400000000000000000000000000000039")]
        public void DensoValidateCodeRefusesWrongLengthAndUnknownType(string type, string code)
        {
            Assert.False(new CodeGenerator2().ValidateCode(type, code, "1F"));
        }

        // GenerateDensoCode's code is what CONTROLLACODICE checks later: it validates, and a changed field digit
        // or checksum digit is refused.
        [Fact]
        public void DensoCodeFromBuildCodeValidatesAndAChangedDigitIsRefused()
        {
            int[] array = new int[16];
            array[8] = 0x1A3; array[6] = 0x22; array[4] = 0x7F; array[2] = 0x05;
            CodeGenerator2 denso = new CodeGenerator2();
            string code = denso.BuildCode("b0", 8, "1F", array);
            Assert.True(denso.ValidateCode("b0", code, "1F"));
            Assert.False(denso.ValidateCode("b0", code.Substring(0, 9) + "9" + code.Substring(10), "1F"));
            Assert.False(denso.ValidateCode("b0", code.Substring(0, 41) + "0", "1F"));
        }

        // CONTROLLACODICE, Denso b2 and b4h: four-digit fields side by side, the last the XOR of the others.
        [Theory]
        [InlineData("b2", "0012003400560070")]
        [InlineData("b4h", "000100020004000800100020003F000")]
        public void DensoShortCodesValidateAgainstTheirLastField(string type, string code)
        {
            CodeGenerator2 denso = new CodeGenerator2();
            Assert.True(denso.ValidateCode(type, code, "1F"));
            Assert.False(denso.ValidateCode(type, code.Substring(0, 3) + "9" + code.Substring(4), "1F"));
        }

        // FormTestIniettore: ApplyKey(NominalClass, CharsMap), one WriteCharacter per coding step (field,
        // nominal, measured, resolution); Form1 sends GetCharBuffer; CONTROLLACODICE checks an 8-character code.
        [Fact]
        public void DirectCoderWritesDeviationsAndTheCodeValidates()
        {
            CodeEncoder coder = new CodeEncoder();
            coder.ApplyKey(20, "");
            coder.WriteCharacter(1, 10f, 10f, 0.5f);
            coder.WriteCharacter(2, 10f, 10.5f, 0.5f);
            coder.WriteCharacter(3, 10f, 9.5f, 0.5f);
            coder.WriteCharacter(4, 10f, 10.7f, 0.5f);
            coder.WriteCharacter(5, 10f, 9.3f, 0.5f);
            coder.WriteCharacter(6, 10f, 11f, 0.5f);
            string chars = new string(CodeEncoder.GetCharBuffer(), 0, 6);
            Assert.Equal("RSPVNV", chars);
            Assert.True(coder.ValidateCode(chars + "00"));
            // Deviations of +13 and +15 steps: a character past the weight table, and a lower-case one.
            coder.WriteCharacter(5, 10f, 16.5f, 0.5f);
            coder.WriteCharacter(6, 10f, 17.5f, 0.5f);
            chars = new string(CodeEncoder.GetCharBuffer(), 0, 6);
            Assert.Equal("RSPV\u0099a", chars);
            Assert.True(coder.ValidateCode(chars + "00"));
            Assert.True(coder.ValidateCode(chars.ToUpper() + "00"));
        }

        [Theory]
        [InlineData("RSPVNV")]
        [InlineData("RSP#NV00")]
        public void DirectValidateCodeRefusesWrongLengthAndForeignCharacter(string code)
        {
            Assert.False(new CodeEncoder().ValidateCode(code));
        }

        // The correction curves: x between two curve points, and two points at the same x (midpoint).
        [Theory]
        [InlineData(3.0, 2.0, 4.0, 10.0, 20.0, 15.0)]
        [InlineData(3.0, 2.0, 2.0, 4.0, 6.0, 5.0)]
        public void LinearInterpolation(double x, double x0, double x1, double y0, double y1, double expected)
        {
            Assert.Equal(expected, Interpolator.Interpolate(x, x0, x1, y0, y1), 9);
        }

        [Fact]
        public void CurveInterpolationPassesThroughItsPoints()
        {
            double[] xs = { 1, 2, 3 };
            double[] ys = { 1, 4, 9 };
            Assert.Equal(6.25, Interpolator.Interpolate(2.5, xs, ys), 9);
            Assert.Equal(4.0, Interpolator.Interpolate(2.0, xs, ys));
            Assert.Throws<ArgumentException>(() => Interpolator.Interpolate(2.0, xs, new double[] { 1 }));
        }
    }
}
