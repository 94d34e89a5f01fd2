using System;
using LorroRex;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The injector code library (001_App). The codecs reach their bit layout through 001_App's hidden pools,
    /// whose stand-ins (stubs/App) return the id, so only the paths that reach no hidden value are tested.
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
