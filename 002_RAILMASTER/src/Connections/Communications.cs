/*
 * Builds framed, checksummed ASCII commands and sends them one at a time over UDP or a serial
 * port, waiting for each reply and reporting the outcome. Communication holds two sources of
 * frames: a queue of one-shot commands from SetOnRequestCommand and a rotating list of cyclical
 * commands from SetCyclicalCommand. GetCommand takes from the queue first and falls back to the
 * rotation only when the queue is empty. Each transport runs a worker thread that takes a frame,
 * sends it, polls for a reply within a time budget, checks the reply's XOR, passes the result to
 * the sender through AnswerNotify on a new thread, and reports the status through RefreshSatus.
 * Connect must run before the workers use the link, and Disconnect stops them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using Support2;

namespace Connections
{
    /// <summary>
    /// Shared base for both transports: it owns both buffers and builds the frames. Subclasses open
    /// and close the link and run a loop that drains GetCommand.
    /// </summary>
    public abstract class Communication
    {
        /// <summary>
        /// Pairs a built frame with the member to notify about its reply. For cyclical commands,
        /// the instance itself is the handle returned by SetCyclicalCommand and later passed to
        /// RemoveCyclicalCommand.
        /// </summary>
        protected class TxElement
        {
            public byte[] TxCommand;
            public CommunicationMember SenderReference;

            public TxElement(byte[] C, CommunicationMember M)
            {
                TxCommand = C;
                SenderReference = M;
            }
        };

        /// <summary>
        /// One-shot frames in FIFO order, each sent once. It is filled and drained under its
        /// SyncRoot lock.
        /// </summary>
        private Queue<TxElement> TxBuffer;

        /// <summary>
        /// Frames that are re-sent in turn whenever no one-shot frame is waiting.
        /// </summary>
        private List<TxElement> CyclicalBuffer;
        /// <summary>
        /// Position of the next cyclical frame. It may point past the end after removals because
        /// GetCommand wraps it before each use.
        /// </summary>
        private int CyclicalBufferIndex;

        public struct comando_inviato
        {
            public string Text;
            public string Reply;
            public bool evaso;
            public int Num;
        }

        /// <summary>
        /// Records of the frames most recently taken for sending. The cyclical array is indexed by
        /// rotation position and the one-shot array by sequence number modulo 50.
        /// </summary>
        public comando_inviato[] dati_comando_ciclico = new comando_inviato[NumberTable.dcn(128)];
        public comando_inviato[] dati_comando_oneshot = new comando_inviato[NumberTable.dcn(128)];
        /// <summary>
        /// Sequence counters for cyclical and one-shot frames. Each is wrapped modulo
        /// NumberTable.dcn(128) before use and written into the frame as a single byte.
        /// </summary>
        private int num_cicl;
        private int num_ev;

        /// <summary>
        /// Last reported status. It starts as Invalid, so the first different status raises
        /// StatusChanged.
        /// </summary>
        private ConnectionStatus Status;

        public abstract void Connect();
        public abstract void Disconnect();

        public Communication()
        {
            TxBuffer = new Queue<TxElement>();
            CyclicalBuffer = new List<TxElement>();
            Status = ConnectionStatus.Invalid;

            CyclicalBufferIndex = 0;
            num_cicl = 0;
            num_ev = 0;
        }

        /// <summary>
        /// Returns false only when both buffers are empty. Otherwise it returns the next frame and
        /// records its text so the frame can be shown as not yet handled.
        /// </summary>
        protected bool GetCommand(out TxElement DataToTransmit)
        {
            if (TxBuffer.Count != 0)
            {
                lock (((System.Collections.ICollection)TxBuffer).SyncRoot)
                {
                    DataToTransmit = TxBuffer.Dequeue();
                    dati_comando_oneshot[(num_ev - 1) % 50].Num = num_ev - 1;
                    // The text is read back from offset NumberTable.dcn(7) for the frame length
                    // minus NumberTable.dcn(8). That matches how the frame builders place and size
                    // it, so this yields the original command string.
                    dati_comando_oneshot[(num_ev - 1) % 50].Text = Encoding.ASCII.GetString(DataToTransmit.TxCommand, NumberTable.dcn(7), DataToTransmit.TxCommand.Length - NumberTable.dcn(8));
                    dati_comando_oneshot[(num_ev - 1) % 50].evaso = false;
                    return true;
                }
            }
            else
            {
                lock (((System.Collections.ICollection)CyclicalBuffer).SyncRoot)
                {
                    // The count is read under the lock, so a removal cannot empty the rotation
                    // between the check and the modulo.
                    if (CyclicalBuffer.Count == 0)
                    {
                        // The placeholder has null fields, so callers must test the return value
                        // before using DataToTransmit.
                        DataToTransmit = new TxElement(null, null);
                        return false;
                    }
                    // Example: with three cyclical frames and an index of 3, 3 % 3 gives 0, so
                    // frame 0 is sent and the index becomes 1. If one frame is then removed, 1 % 2
                    // gives 1, so the next pass sends the new frame 1.
                    CyclicalBufferIndex %= CyclicalBuffer.Count;
                    DataToTransmit = CyclicalBuffer[CyclicalBufferIndex++];

                    // The post-increment has already moved the index, so subtracting 1 addresses
                    // the frame just taken.
                    dati_comando_ciclico[CyclicalBufferIndex - 1].Num = CyclicalBufferIndex - 1;
                    dati_comando_ciclico[CyclicalBufferIndex - 1].Text = Encoding.ASCII.GetString(DataToTransmit.TxCommand, NumberTable.dcn(7), DataToTransmit.TxCommand.Length - NumberTable.dcn(8));
                    dati_comando_ciclico[CyclicalBufferIndex - 1].evaso = false;
                    return true;
                }
            }
        }

        public event StatusChangedEventHandler StatusChanged;
        /// <summary>
        /// Handlers run on the worker thread that called RefreshSatus, so a slow handler delays the
        /// next transmission.
        /// </summary>
        protected virtual void OnStatusChanged(StatusChandedEventArgs e)
        {
            if (StatusChanged!=null)
                this.StatusChanged(this, e);
        }

        /// <summary>
        /// Raises the event only on a change, so repeated results of the same kind notify once.
        /// </summary>
        protected void RefreshSatus(ConnectionStatus cs)
        {
            if (Status != cs)
            {
                Status = cs;
                OnStatusChanged(new StatusChandedEventArgs(cs));
            }
        }

        /// <summary>
        /// Builds a cyclical frame and appends it to the rotation. The returned object is the only
        /// handle for removing it later.
        /// </summary>
        public object SetCyclicalCommand(string Command, CommunicationMember Member)
        {
            byte[] bits = Encoding.ASCII.GetBytes(Command); 
            int ComLength = bits.Length + NumberTable.dcn(8);
            byte[] CommandBuffer = new byte[ComLength];
            int V = 0;
            num_cicl %= NumberTable.dcn(128);
            // Frame layout: byte 0 is a fixed marker, byte 1 the total frame length, byte 2 the
            // checksum, byte NumberTable.dcn(6) the sequence counter (where AnswerNotify reads it back
            // from the reply), the text from offset NumberTable.dcn(7), and a zero last byte. The
            // length is cast to a single byte.
            CommandBuffer[0] = (byte)NumberTable.dcn(79);
            CommandBuffer[1] = (byte)ComLength;
            CommandBuffer[2] = 0;
            CommandBuffer[NumberTable.dcn(6)] = (byte)num_cicl++;
            System.Array.Copy(bits, 0, CommandBuffer, NumberTable.dcn(7), bits.Length);
            CommandBuffer[ComLength - 1] = 0;

            // The XOR runs with byte 2 still zero. Storing the result V in byte 2 makes the XOR of
            // the whole frame V ^ V = 0, which is the test the workers apply to replies. For
            // example, if the other bytes XOR to 0x5A, byte 2 becomes 0x5A.
            for (int i = 0; i < ComLength; i++)
            {
                V ^= CommandBuffer[i];
            }

            CommandBuffer[2] =(byte) V;

            
            TxElement NewElement = new TxElement(CommandBuffer, Member);
            lock (((System.Collections.ICollection)CyclicalBuffer).SyncRoot)
            {
                CyclicalBuffer.Add(NewElement);
            }
            return NewElement;
        }

        /// <summary>
        /// Removal matches by reference, since TxElement does not override Equals. It returns false
        /// for a handle that is not in the list. An argument that is not a TxElement makes the cast
        /// throw.
        /// </summary>
        public bool RemoveCyclicalCommand(object CommandId)
        {
            bool A;
            lock (((System.Collections.ICollection)CyclicalBuffer).SyncRoot)
            {
                A = CyclicalBuffer.Remove((TxElement)CommandId);
            }
            return A;
        }

        /// <summary>
        /// The index is not reset here. GetCommand wraps it against the new count when frames are
        /// added again.
        /// </summary>
        public void ClearCyclicalBuffer()
        {
            lock (((System.Collections.ICollection)CyclicalBuffer).SyncRoot)
            {
                CyclicalBuffer.Clear();
            }
        }

        /// <summary>
        /// mette in lista il comando
        /// </summary>
        public void SetOnRequestCommand(string Command, CommunicationMember Member)
        {
            // Framing matches SetCyclicalCommand but uses the num_ev counter. The frame goes to
            // the FIFO, so it is sent before any cyclical frame still in rotation.
            byte[] bits = Encoding.ASCII.GetBytes(Command);
            int ComLength = bits.Length + NumberTable.dcn(8);
            byte[] CommandBuffer = new byte[ComLength];
            int V = 0;
            num_ev %= NumberTable.dcn(128);
            CommandBuffer[0] = (byte)NumberTable.dcn(79);
            CommandBuffer[1] = (byte)ComLength;
            CommandBuffer[2] = 0;
            CommandBuffer[NumberTable.dcn(6)] = (byte)num_ev++;
            System.Array.Copy(bits, 0, CommandBuffer, NumberTable.dcn(7), bits.Length);
            CommandBuffer[ComLength - 1] = 0;

            for (int i = 0; i < ComLength; i++)
            {
                V ^= CommandBuffer[i];
            }

            CommandBuffer[2] = (byte)V;

            TxElement NewElement = new TxElement(CommandBuffer, Member);
            lock (((System.Collections.ICollection)TxBuffer).SyncRoot)
            {
                TxBuffer.Enqueue(NewElement);
            }
        }


        /// <summary>
        /// Signature of StatusChanged handlers. The event argument carries the new
        /// ConnectionStatus.
        /// </summary>
        public delegate void StatusChangedEventHandler(object Sender, StatusChandedEventArgs e);
    }

    /// <summary>
    /// UDP transport. Commands go out through a UdpClient connected to the given address and port,
    /// and replies are received by a separate socket bound to the same port.
    /// </summary>
    public class Ethernet_Communication : Communication
    {
        /// <summary>
        /// Tempo massimo di connessione
        /// </summary>
        private const int ConnectionTO = 100,
        TRANSFER_TIMESLOT = 30,
        /// <summary>
        /// tempo minimo di ciclazione
        /// </summary>
        CYCLICAL_MIN_TX_TIME = 300,
        /// <summary>
        /// lunghezza del messaggio
        /// </summary>
        ANSWER_LENGTH = 512;
        private string _IpAddress;
        private int _PortNumber;
        private UdpClient Net;
        private Socket soc;
        private Thread RxThread;
        private Thread TxThread;

        /// <summary>
        /// Shared between the two threads: RxService copies each reply into tempbuf, sets RxLen and
        /// then raises FlagRx, and TxService clears all three before each send.
        /// </summary>
        byte[] tempbuf;
        bool FlagRx;
        int RxLen;

        public Ethernet_Communication(string IpAddr, int PortNumber)
        {
            _IpAddress = IpAddr;
            _PortNumber = PortNumber;
            tempbuf = new byte[NumberTable.dcn(163)];
            FlagRx = false;
        }

        /// <summary>
        /// Worker loop. TransferOK acts as a resend flag. After a timeout it flips to true, so the
        /// next pass resends the same WorkingData without calling GetCommand. After a second
        /// timeout it flips back to false, so consecutive timeouts send a frame at most twice.
        /// </summary>
        private void TxService()
        {
            int arit, i;
            int retry;
            Communication.TxElement WorkingData = null;
            bool TransferOK = false;
            ConnectionStatus LastStatus;

           
            while (true)
            {
                retry = 0;
                // These are reset before the send, so the wait below only sees a reply the receive
                // thread stores after this point.
                FlagRx = false;
                LastStatus = ConnectionStatus.Invalid;
                Array.Clear(tempbuf, 0, NumberTable.dcn(163));
                RxLen = 0;

                if (TransferOK || GetCommand(out WorkingData))
                {
                    try
                    {
                        Net.Send(WorkingData.TxCommand, WorkingData.TxCommand.Length);
                    }
                    catch
                    {
                        LastStatus = ConnectionStatus.SendError;
                    }

                    if (LastStatus != ConnectionStatus.SendError)
                    {
                        retry = 0;
                        // Polls every NumberTable.dcn(42) ms until a reply arrives or retry
                        // reaches NumberTable.dcn(164). Retry then holds the time spent waiting.
                        while ((!FlagRx) && retry < NumberTable.dcn(164))
                        {
                            Thread.Sleep(NumberTable.dcn(42));
                            retry += NumberTable.dcn(42);
                        };

                        if (FlagRx)
                        {
                            TransferOK = false;

                            arit = 0;
                            // A valid reply, built with the same convention as the sent frames,
                            // XORs to zero over its RxLen bytes.
                            for (i = 0; i < RxLen; i++)
                            {
                                arit ^= tempbuf[i];
                            }

                            LastStatus = (arit == 0) ? ConnectionStatus.Success : ConnectionStatus.CheckSumFailed;
                        }
                        else
                        {
                            LastStatus = ConnectionStatus.ConnectionTimeout;
                            TransferOK = !TransferOK;
                        }
                    }

                    // Notification runs on its own thread so the sender's handling does not delay
                    // the next transmission. AnswerNotify copies the reply out of tempbuf when it is
                    // built, before the next pass clears it.
                    Thread T = new Thread(new AnswerNotify(WorkingData.SenderReference, LastStatus, RxLen, tempbuf).ThreadNotify);
                    T.Start();
                }

                // This also runs on passes with nothing to send, when LastStatus is still Invalid.
                // An idle link therefore reports Invalid.
                RefreshSatus(LastStatus);

                // Each pass takes at least NumberTable.dcn(54) ms. Time already spent waiting is
                // subtracted, and Sleep(0) only yields when the wait used up the whole budget.
                if (retry < NumberTable.dcn(54))
                {
                    Thread.Sleep(NumberTable.dcn(54) - retry);
                }
                else
                {
                    Thread.Sleep(0);
                }
            }
        }

        /// <summary>
        /// Reads Net's remote endpoint, so Net must already be connected when this thread starts.
        /// </summary>
        private void RxService()
        {
            IPEndPoint ipRemote = new IPEndPoint(IPAddress.Any, _PortNumber);

            soc = new Socket(ipRemote.Address.AddressFamily, SocketType.Dgram, ProtocolType.Udp);

            // The socket listens on every local address at the same port the commands are sent to.
            // Only a datagram from the connected remote address counts as the reply.
            soc.Bind(ipRemote);

            EndPoint d = new IPEndPoint(IPAddress.Any, 0);
            IPAddress remote = ((IPEndPoint)Net.Client.RemoteEndPoint).Address;
            byte[] rxbuf = new byte[tempbuf.Length];

            while (true)
            {
                // Blocks until a datagram arrives and updates d with the sender. Since rxbuf is as
                // long as tempbuf, the copy always fits.
                int len = soc.ReceiveFrom(rxbuf, ref d);
                if (!((IPEndPoint)d).Address.Equals(remote))
                    continue;
                Array.Copy(rxbuf, tempbuf, len);
                RxLen = len;
                FlagRx= true;
            }
        }
        
        /// <summary>
        /// Net is connected before either thread starts, because RxService reads its remote
        /// address.
        /// </summary>
        public override void Connect()
        {
            Net = new UdpClient();
            Net.Connect(_IpAddress, _PortNumber);

            RxThread = new Thread(RxService);
            RxThread.Priority = ThreadPriority.Highest;
            RxThread.Start();
            
            TxThread = new Thread(TxService);
            TxThread.Start();
        }

        /// <summary>
        /// Aborts both worker threads, then closes the UDP client and the receive socket.
        /// </summary>
        public override void Disconnect()
        {
            TxThread.Abort();
            RxThread.Abort();
            Net.Close();
            soc.Close();
        }
    }

    /// <summary>
    /// Serial transport. A single thread, held in TxThread and running RxService, both writes
    /// frames and reads replies.
    /// </summary>
    public class RS232_Communication : Communication
    {
        /// <summary>
        /// Numero di byte riservati alla sincronizzazione
        /// </summary>
        private const int SINC_BYTE_NUMBER = 2;
        private const int BYTE_RX_TIMESLOT = 150, TRANSFER_TIMESLOT = 30,
        /// <summary>
        /// tempo minimo di ciclazione
        /// </summary>
        CYCLICAL_MIN_TX_TIME = 300,
        /// <summary>
        /// lunghezza del messaggio
        /// </summary>
        ANSWER_LENGTH = 256;

        private SerialPort Port;
        private Thread TxThread;

        /// <summary>
        /// Loop condition for the worker. Disconnect clears it and then waits for the current pass
        /// to finish.
        /// </summary>
        bool OnService;

        /// <summary>
        /// Configures the port without opening it. The worker thread is created here but not
        /// started.
        /// </summary>
        public RS232_Communication(string PortName)
        {
            Port = new SerialPort();
            Port.PortName = PortName;
            Port.BaudRate = NumberTable.dcn(165);
            Port.Parity = Parity.None;
            Port.DataBits = NumberTable.dcn(0);
            Port.StopBits = StopBits.One;
            Port.WriteTimeout = NumberTable.dcn(54);

            TxThread = new Thread(RxService);
            TxThread.Priority = ThreadPriority.Highest;
        }


        /// <summary>
        /// Unlike the UDP path, a reply is complete when the byte count equals the length byte at
        /// RxBuffer[1]. For example, 5 bytes on one poll and 7 on the next give RxLen 12, which
        /// matches a length byte of 12. There is no resend: TransferOK is reset on every pass.
        /// </summary>
        private void RxService()
        {
            TxElement WorkingData;
            byte[] RxBuffer = new byte[NumberTable.dcn(128)];
            while (OnService)
            {
                int overload = 0;
                bool TransferOK = false;
                ConnectionStatus LastStatus;
                int RxLen;

                LastStatus = ConnectionStatus.Invalid;
                Array.Clear(RxBuffer, 0, NumberTable.dcn(128));
                RxLen = 0;

                if (GetCommand(out WorkingData))
                {
                    try
                    {
                        Port.Write(WorkingData.TxCommand, 0, WorkingData.TxCommand.Length);
                    }
                    catch
                    {
                        LastStatus = ConnectionStatus.SendError;
                    }
                    if (LastStatus != ConnectionStatus.SendError)
                    {
                        while (!TransferOK && overload < NumberTable.dcn(164))
                        {
                            Thread.Sleep(NumberTable.dcn(42));
                            overload += NumberTable.dcn(42);
                            // The read is capped at the free space, so Port.Read never writes past
                            // RxBuffer. Once the buffer is full, BuffLen stays 0 and the loop only
                            // waits out the budget.
                            int BuffLen = Math.Min(Port.BytesToRead, RxBuffer.Length - RxLen);
                            if (BuffLen != 0)
                            {
                                RxLen += Port.Read(RxBuffer, RxLen, BuffLen);
                                if (RxLen >= 2 && RxLen == RxBuffer[1])
                                {
                                    TransferOK = true;
                                }
                            }
                        };

                        if (!TransferOK)
                            LastStatus = ConnectionStatus.ConnectionTimeout;
                        else
                        {
                            int V = 0;
                            for (int j = 0; j < RxLen; j++)
                            {
                                V ^= RxBuffer[j];
                            }

                            LastStatus = (V == 0) ? ConnectionStatus.Success : ConnectionStatus.CheckSumFailed;
                        }
                    }
                    // RxBuffer is cleared at the top of the next pass, as tempbuf is in the UDP
                    // worker.
                    Thread T = new Thread(new AnswerNotify(WorkingData.SenderReference, LastStatus, RxLen, RxBuffer).ThreadNotify);
                    T.Start();
                }

                RefreshSatus(LastStatus);

                // Paces each pass to at least NumberTable.dcn(166) ms, minus the time spent
                // waiting for a reply.
                if (overload < NumberTable.dcn(166))
                {
                    Thread.Sleep((int)(NumberTable.dcn(166) - overload));
                }
                else
                {
                    Thread.Sleep(0);
                }
            }
        }

        /// <summary>
        /// A Thread can be started only once, so a new one is created if the earlier thread has
        /// already run, for example after Disconnect. The port is opened before the loop flag is
        /// set.
        /// </summary>
        public override void Connect()
        {
            Port.Open();
            OnService = true;
            if (TxThread.ThreadState != ThreadState.Unstarted)
            {
                TxThread = new Thread(RxService);
                TxThread.Priority = ThreadPriority.Highest;
            }
            TxThread.Start();
        }

        /// <summary>
        /// Join returns only after the worker leaves its loop, so the port is never closed while
        /// the worker may still write to it.
        /// </summary>
        public override void Disconnect()
        {
            OnService = false;
            TxThread.Join();
            Port.Close();
        }
    }
}
