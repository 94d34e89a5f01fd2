using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Connections;
using Xunit;

namespace RAILMASTER.Tests
{
    /// <summary>
    /// Starts the stand-in board (stubs/Board) in its network namespace "rmboard" (10.77.0.2); needs root.
    /// </summary>
    public sealed class BoardFixture : IDisposable
    {
        public const string Board = "10.77.0.2";
        public const int Port = 47311;
        private readonly Process board;

        public BoardFixture()
        {
            Assert.True(Start("bash", "stubs/Board/netns.sh up").WaitForExit(10000));
            board = Start("bash", "stubs/Board/netns.sh run " + Port);
            WaitLine(board, "listening");
        }

        public static Process Start(string file, string args, [CallerFilePath] string source = "")
        {
            string root = Path.GetDirectoryName(source);
            while (!Directory.Exists(Path.Combine(root, "stubs", "Board")))
                root = Path.GetDirectoryName(root);
            var info = new ProcessStartInfo(file, args)
            {
                WorkingDirectory = root, UseShellExecute = false,
                RedirectStandardInput = true, RedirectStandardOutput = true
            };
            return Process.Start(info);
        }

        /// <summary>Waits (5 s at most) for a line holding text on the process's output.</summary>
        public static void WaitLine(Process p, string text)
        {
            Task<bool> found = Task.Run(() =>
            {
                string line;
                while ((line = p.StandardOutput.ReadLine()) != null)
                    if (line.Contains(text)) return true;
                return false;
            });
            Assert.True(found.Wait(5000) && found.Result, "no '" + text + "' from " + p.StartInfo.Arguments);
        }

        public void Dispose()
        {
            board.Kill();
            board.WaitForExit(5000);
        }
    }

    /// <summary>
    /// The board link (Connections.Ethernet_Communication) as the main window uses it, against the stand-in board
    /// and against responders of the test's own inside the board's namespace.
    /// </summary>
    [Collection("board")]
    public class BoardLinkTests : IClassFixture<BoardFixture>
    {
        private sealed class Member : CommunicationMember
        {
            public readonly BlockingCollection<Tuple<ConnectionStatus, byte, string>> Answers =
                new BlockingCollection<Tuple<ConnectionStatus, byte, string>>();

            public void AnswerReady(ConnectionStatus st, byte Num, string s)
            {
                Answers.Add(Tuple.Create(st, Num, s));
            }

            /// <summary>The next answer that matches, within 3 s.</summary>
            public Tuple<ConnectionStatus, byte, string> WaitFor(Func<Tuple<ConnectionStatus, byte, string>, bool> match)
            {
                DateTime end = DateTime.Now.AddSeconds(3);
                Tuple<ConnectionStatus, byte, string> a;
                while (Answers.TryTake(out a, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
                    if (match(a)) return a;
                throw new TimeoutException("no matching answer");
            }
        }

        private static bool Text(Tuple<ConnectionStatus, byte, string> a, string start)
        {
            return a.Item3 != null && a.Item3.StartsWith(start);
        }

        [Fact]
        public void OneShotAndCyclicCommandsGetTheBoardsAnswers()
        {
            var link = new Ethernet_Communication(BoardFixture.Board, BoardFixture.Port);
            var member = new Member();
            link.SetCyclicalCommand("00043972", member);   // the status poll, as the pool stand-in gives it
            link.SetOnRequestCommand("00039127", member);  // READ_VERSIONE
            link.Connect();
            try
            {
                var version = member.WaitFor(a => Text(a, "VVV"));
                Assert.Equal(ConnectionStatus.CONNECTION_OK, version.Item1);
                Assert.Equal(0, version.Item2);   // the board echoes the first one-shot's sequence number
                for (int i = 0; i < 3; i++)
                    Assert.Equal(ConnectionStatus.CONNECTION_OK, member.WaitFor(a => Text(a, "SSS")).Item1);
            }
            finally
            {
                link.Disconnect();
            }
        }

        [Fact]
        public void ReplyWithBadXorIsCheckSumFailed()
        {
            const int port = 47312;
            // answers every frame with the frame itself, one bit of its sequence byte flipped
            Process responder = BoardFixture.Start("ip", "netns exec rmboard python3 -u -");
            responder.StandardInput.Write("import socket\ns = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)\n" +
                "s.bind(('0.0.0.0', " + port + "))\nprint('ready')\nwhile True:\n" +
                "    d, a = s.recvfrom(1024)\n    d = bytearray(d)\n    d[3] ^= 1\n    s.sendto(d, (a[0], " + port + "))\n");
            responder.StandardInput.Close();
            var link = new Ethernet_Communication(BoardFixture.Board, port);
            var member = new Member();
            try
            {
                BoardFixture.WaitLine(responder, "ready");
                link.SetOnRequestCommand("00039127", member);
                link.Connect();
                var answer = member.WaitFor(a => a.Item1 != ConnectionStatus.ConnectionTimeout);
                Assert.Equal(ConnectionStatus.CheckSumFailed, answer.Item1);
                Assert.Null(answer.Item3);
            }
            finally
            {
                link.Disconnect();
                responder.Kill();
            }
        }

        [Fact]
        public void MissingReplyIsConnectionTimeout()
        {
            var link = new Ethernet_Communication(BoardFixture.Board, 47313);   // nobody answers there
            var member = new Member();
            var changes = new BlockingCollection<ConnectionStatus>();
            link.StatusChanged += (sender, e) => changes.Add(e.NewStatus);
            link.SetOnRequestCommand("00039127", member);
            link.Connect();
            try
            {
                Assert.Equal(ConnectionStatus.ConnectionTimeout, member.WaitFor(a => true).Item1);
                ConnectionStatus first;
                Assert.True(changes.TryTake(out first, 3000));
                Assert.Equal(ConnectionStatus.ConnectionTimeout, first);
            }
            finally
            {
                link.Disconnect();
            }
        }
    }
}
