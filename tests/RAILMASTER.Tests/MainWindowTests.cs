using System.Linq;
using System.Windows.Forms;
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

        [Fact]
        public void KeysPLAndFHostTheTestWindowsInTheMainPanel()
        {
            main.Ui(() =>
            {
                Control panel = Reach.Get<Control>(main.Window, "panel_main");
                foreach (var window in new[] { Tuple(Keys.P, Form1.PumpTestForm.panel_main), Tuple(Keys.L, Form1.InjectorTestForm.panel_main), Tuple(Keys.F, Form1.FreeTestForm.panel_main) })
                {
                    Reach.Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(window.Item1));
                    Assert.Same(panel, window.Item2.Parent);
                    Reach.Call(main.Window, "HandleKeyDown", null, new KeyEventArgs(window.Item1));   // the same key hands it back
                    Assert.NotSame(panel, window.Item2.Parent);
                }
            });
        }

        private static System.Tuple<Keys, Control> Tuple(Keys key, Control panel) { return System.Tuple.Create(key, panel); }
    }
}
