using System;
using Support2;
using Xunit;
using Xunit.Abstractions;

namespace RAILMASTER.Tests
{
    public class ScratchCodesProbe
    {
        private readonly ITestOutputHelper o;
        public ScratchCodesProbe(ITestOutputHelper o) { this.o = o; }
        void Try(string name, Action a) { try { a(); o.WriteLine(name + ": ok"); } catch (Exception e) { o.WriteLine(name + ": " + e.GetType().Name + " " + e.Message + "\n" + e.StackTrace); } }
        [Fact]
        public void Probe()
        {
            Try("enc", () => o.WriteLine(new RecordCodec().EncodeEntryFromValues(1, 100, 1, 1, 1, 1, 1, 1, 1, 1)));
            Try("dec", () => o.WriteLine(new RecordCodec().DecodeEntry("0123456789ABCDEF0123", 1).ToString()));
            Try("val0", () => o.WriteLine(new RecordCodec().ValidateChecksum("0123456789ABCDEF0123", 0).ToString()));
            var g = new CodeGenerator2();
            string c = g.BuildCode("b0", 4, "1F", new int[16] { 0, 0, 0x34, 0, 0x12, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
            o.WriteLine(c + " " + c.Length);
            Try("valb0", () => o.WriteLine(g.ValidateCode("b0", c, "1F").ToString()));
            Try("init", () => new CodeEncoder().InitializeCoder(1));
        }
    }
}
