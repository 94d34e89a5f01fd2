using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RAILMASTER;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// The main window as Module1.Main builds it (new Form1()), behind the licence: its "no valid license" box is
    /// answered OK as a user would, and the licence check stays in force (no licence file: "License not found", and
    /// the 5-s timer ends the process on its sixth tick, so the tests pump messages only briefly). The stand-in board
    /// runs where config.conf points (port 5000 in the board's namespace). Everything runs on one UI thread of the
    /// fixture's own; Ui(...) runs a test's steps there.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        private readonly Process board;
        private readonly Thread thread;
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        public Form1 Window;
        private readonly StringWriter boardLog = new StringWriter();

        public MainWindowFixture()
        {
            Assert.True(BoardFixture.Start("bash", "stubs/Board/netns.sh up").WaitForExit(10000));
            board = BoardFixture.Start("bash", "stubs/Board/netns.sh run 5000");
            board.OutputDataReceived += (s, e) => { lock (boardLog) boardLog.WriteLine(e.Data); };
            board.BeginOutputReadLine();
            Reach.PutConfig();
            Thread.Sleep(500);
            thread = new Thread(Loop) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Ui(() =>
            {
                // The start's message boxes (the licence's, and the errors the program itself catches) are
                // answered OK as they come.
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                        box.Close();
                };
                answer.Start();
                Window = new Form1();
                answer.Dispose();
                // Application.Run shows it: its handle, and its Load handler (ApplyMachineSpecificLayout).
                Window.Show();
            });
        }

        private void Loop()
        {
            // The program's number texts are written for a comma-decimal culture.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
            foreach (Action a in work.GetConsumingEnumerable())
                a();
        }

        /// <summary>Runs the steps on the window's thread and waits for them.</summary>
        public void Ui(Action steps)
        {
            Exception failure = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { steps(); }
                catch (Exception e) { failure = e; }
                finally { done.Set(); }
            });
            Assert.True(done.Wait(30000), "UI steps did not finish");
            if (failure != null)
                throw new Exception("on the UI thread", failure);
        }

        /// <summary>Pumps the window's messages for a while (board replies are handed to it with Invoke).</summary>
        public static void Pump(int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Writes a line to the stand-in board's console (e.g. "alarms ..." trips a bench switch) and waits
        /// until the board has taken it.</summary>
        public void BoardInput(string line)
        {
            int before = BoardLines("console: ").Length;
            board.StandardInput.WriteLine(line);
            board.StandardInput.Flush();
            Assert.True(SpinWait.SpinUntil(() => BoardLines("console: ").Length > before, 5000), "the board did not take " + line);
        }

        /// <summary>Runs the steps (on the window's thread) with the board silent, its cable pulled: for steps that set by
        /// hand what the board's replies, parsed on the link's own threads, would set. The link reports the missing
        /// reply before the steps run, and the board answers again after.</summary>
        public void Silent(Action steps)
        {
            // The link answers again after an earlier mute before it is muted, so the error awaited below is this
            // mute's (an answer sent just before it would otherwise still be parsed during the steps).
            Assert.True(SpinWait.SpinUntil(() => Window.statolan != "ERRORE IN RICEZIONE", 5000));
            BoardInput("mute 1");
            try
            {
                Assert.True(SpinWait.SpinUntil(() => Window.statolan == "ERRORE IN RICEZIONE", 5000));
                steps();
            }
            finally
            {
                BoardInput("mute 0");
            }
        }

        /// <summary>The lines the stand-in board has logged so far that start with the prefix, the prefix taken off
        /// (its output is read on another thread).</summary>
        public string[] BoardLines(string prefix)
        {
            lock (boardLog)
                return boardLog.ToString().Split('\n').Where(l => l.StartsWith(prefix)).Select(l => l.Substring(prefix.Length).Trim()).ToArray();
        }

        /// <summary>The commands the stand-in board has logged so far.</summary>
        public string[] BoardCommands() { return BoardLines("command: "); }

        public void Dispose()
        {
            work.CompleteAdding();
            board.Kill();
            board.WaitForExit(5000);
        }
    }

    /// <summary>
    /// What the tests reach in the program's forms: handlers and fields by name (public or not), and the next dialog,
    /// from inside its own modal loop.
    /// </summary>
    public static class Reach
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, Any).Invoke(target, args);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        /// <summary>The program reads config.conf beside its own exe (Application.StartupPath), which under the test
        /// runner is the runner's folder: the program's own file is put there, whichever test comes first.</summary>
        public static void PutConfig()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.conf"), Path.Combine(Application.StartupPath, "config.conf"), true);
        }

        /// <summary>The steps of Form1's start that a test window needs (InitCommands, ...), run on a Form1 that is not
        /// built (config.conf put where the start reads it), and the one-shot queue emptied as the start empties it.</summary>
        public static void StartSteps(params string[] steps)
        {
            PutConfig();
            object main = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Form1));
            GC.SuppressFinalize(main);
            foreach (string step in steps) Call(main, step);
            for (int i = 0; i < Form1.buffer_oneshot.Length; i++) Form1.buffer_oneshot[i] = "";
        }

        /// <summary>Acts on the next visible form that matches (message boxes included); the returned timer stops it
        /// if none came.</summary>
        public static System.Windows.Forms.Timer Answer(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && match(x));
                if (f == null) return;
                timer.Dispose();
                act(f);
            };
            timer.Start();
            return timer;
        }

        public static System.Windows.Forms.Timer Answer(string type, Action<Form> act)
        {
            return Answer(f => f.GetType().Name == type, act);
        }
    }

    [CollectionDefinition("main window")]
    public class MainWindowCollection : ICollectionFixture<MainWindowFixture> { }
}
