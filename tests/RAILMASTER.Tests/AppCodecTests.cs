using System;
using LorroRex;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The injector code library (001_App), its bit layouts through the pins of 001_App's pool stand-in (stubs/App).
    /// </summary>
    public class AppCodecTests
    {
        private static IxdalinCode Create(string type)
        {
            return LorroRex.LorroRex.CreateInstance(type, 1);
        }

        [Theory]
        [InlineData("L16")]
        [InlineData("R32-8X")]
        [InlineData("TP16R")]
        [InlineData("R32-LA")]
        public void SetCodeRejectsWrongLength(string type)
        {
            Assert.Equal(EnteredCodeInfo.InvalidLength, Create(type).SetCode("A"));
        }

        [Theory]
        [InlineData("L16", "EM:-64 LL:15 VL:63 VE:-16")]
        [InlineData("R32-8X", "EM:-3 LL:-16 VL:40 VE:7 ISA:31")]
        [InlineData("TP16R", "TP4:-64 TP2:63 TP6:-1 TP7:21")]
        [InlineData("R32-F7", "EM:63 LL:-16 VL:-64 VE:15 ISA:17")]
        [InlineData("R32-LA", "EM:-64 LL:15 VL:-5 VE:-16 VE2:-9")]
        [InlineData("R32-16S", "EM:5 LL:-1 VL:63 VE:3 VE2:15 KEM:-16 VE3:-7 Reserve:31")]
        [InlineData("R32-16M", "EM:-64 LL:15 VL:33 VE:-16 REST:3")]
        [InlineData("R32-7", "EM:-1 LL:-2 VL:-3 VE:-4 VE2:-16 Reserve:7")]
        public void SetCodeReadsBackTheFieldsOfGetCode(string type, string fields)
        {
            IxdalinCode code = LorroRex.LorroRex.CreateInstance(type, 3), read = Create(type);
            string[] pairs = fields.Split(' ');
            foreach (string pair in pairs)
                code.SetData(pair.Split(':')[0], int.Parse(pair.Split(':')[1]));
            Assert.Equal(EnteredCodeInfo.Correct, read.SetCode(code.GetCode()));
            Assert.Equal(3, read.GetData("k"));
            foreach (string pair in pairs)
                Assert.Equal(int.Parse(pair.Split(':')[1]), read.GetData(pair.Split(':')[0]));
        }

        [Theory]
        [InlineData("L16")]
        [InlineData("R32-8X")]
        [InlineData("TP16R")]
        [InlineData("R32-F7")]
        [InlineData("R32-LA")]
        public void SetCodeRejectsBadChecksum(string type)
        {
            string code = Create(type).GetCode();
            string other = code[0] == 'B' ? "C" : "B";
            Assert.Equal(EnteredCodeInfo.ChecksumError, Create(type).SetCode(other + code.Substring(1)));
        }

        [Fact]
        public void SetCodeRejectsCharacterOutsideAlphabet()
        {
            Assert.Equal(EnteredCodeInfo.CharacterNotFound, Create("R32-LA").SetCode("JAAAAAA"));
        }

        [Fact]
        public void SetDataRejectsValueOutsideRange()
        {
            IxdalinCode code = Create("L16");
            Assert.Throws<ArgumentOutOfRangeException>(() => code.SetData("EM", code.GetMaxValue("EM") + 1));
        }

        [Theory]
        [InlineData("L16", "EM", "Range")]
        [InlineData("R32-8X", "ISA", "Isolator")]
        [InlineData("TP16R", "TP7", "ElectronicsCode")]
        public void ShortFieldNameReachesTheLongNamedField(string type, string shortName, string longName)
        {
            IxdalinCode code = Create(type);
            int value = code.GetMaxValue(shortName);
            code.SetData(shortName, value);
            Assert.Equal(value, code.GetData(longName));
            Assert.Equal(code.GetMaxValue(longName), value);
            Assert.Equal(code.GetMinValue(longName), code.GetMinValue(shortName));
        }

        [Fact]
        public void KReadsTheVersionGivenToCreateInstance()
        {
            Assert.Equal(1, Create("L16").GetData("k"));
        }
    }
}
