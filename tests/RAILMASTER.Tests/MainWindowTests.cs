using System.Linq;
using RAILMASTER;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RAILMASTER.Tests
{
    /// <summary>The main window's jobs, through Form1's own code as Module1.Main starts it.</summary>
    [Collection("main window")]
    public class MainWindowTests
    {
        private readonly MainWindowFixture main;

        public MainWindowTests(MainWindowFixture main) { this.main = main; }

        [Fact]
        public void StartKeepsTheLicenceCheckAndTalksToTheBoard()
        {
            main.Ui(() =>
            {
                Assert.True(Form1.LICENZA_NON_TROVATA);
                Assert.Equal("UNIVERSAL", Form1.MACHINE);
                MainWindowFixture.Pump(1500);
            });
            Assert.Contains(Form1.comando.READ_VERSIONE, main.BoardCommands());
        }
    }
}
