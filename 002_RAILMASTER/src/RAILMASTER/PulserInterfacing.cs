/*
 * Builds and sends the pulser board's setting messages and reads its replies. LoadFile must run
 * first: it reads and checks a fixed-size pulse profile, copies timing values into fields and
 * keeps the whole buffer in StoredPulse. The timing setters later patch that buffer in place and
 * resend parts of it. Each setter gets a frame from InitSettingMessage, writes its payload
 * starting at index 7 and calls SendMessage. AnswerNotify raises a status event whenever the
 * status changes, and a response-time event when a matching data reply carries a positive value.
 */
using System;
using System.Text;
using System.IO;

namespace RAILMASTER
{
    /// <summary>
    /// The ushort and uint forms write the lowest byte first on any platform; the float form copies
    /// BitConverter's bytes in machine order. For example, 0x1234 written at index 7 puts 0x34 at 7
    /// and 0x12 at 8.
    /// </summary>
    public static class TypesExtensions
    {
        public static void SetDestinationBytes(this UInt16 ThisValue,
          Byte[] Destination, int StartIndex)
        {
            Destination[StartIndex] = (Byte)ThisValue;
            Destination[StartIndex + 1] = (Byte)(ThisValue >> 8);
        }

        public static void SetDestinationBytes(this UInt32 ThisValue,
            Byte[] Destination, int StartIndex)
        {
            Destination[StartIndex + 0] = (Byte)ThisValue;
            Destination[StartIndex + 1] = (Byte)(ThisValue >> 8);
            Destination[StartIndex + 2] = (Byte)(ThisValue >> 16);
            Destination[StartIndex + 3] = (Byte)(ThisValue >> 24);
        }

        public static void SetDestinationBytes(this float ThisValue,
            Byte[] Destination, int StartIndex)
        {
            Byte[] FloatBytes = BitConverter.GetBytes(ThisValue);
            Destination[StartIndex + 0] = FloatBytes[0];
            Destination[StartIndex + 1] = FloatBytes[1];
            Destination[StartIndex + 2] = FloatBytes[2];
            Destination[StartIndex + 3] = FloatBytes[3];
        }

    }

    public class PulserEventArgs : System.EventArgs
    {
        public ConnectionStatusPulser NewStatus;
        public int ResponseTime;

        public PulserEventArgs(ConnectionStatusPulser st, int RT)
        {
            NewStatus = st;
            ResponseTime = RT;
        }
    }

    public class PulserInterfacing : BusConnection
    {
        const UInt32 InitialCurrentCheckDivider = 50000;
        const int InitHeaderSize = 134;

        Byte[] StoredPulse;
        Byte VSetpointOffset;
        Byte VSetpointDivider;
        UInt32 RTVoltReference;
        UInt32 ConfigurationDuration;
        UInt32 BypassDuration;
        UInt32 CurrReachingDuration;
        UInt32 CoilTapDuration;
        UInt32 PiezoTapDuration;
        /// <summary>
        /// Remembers the last status seen by AnswerNotify, so repeating the same status raises no
        /// second event.
        /// </summary>
        ConnectionStatusPulser CommandStatus;

        public event StatusChangedEventHandler CurrentPulser_StatusChanged;
        protected virtual void OnStatusChanged(PulserEventArgs e)
        {
            if (CurrentPulser_StatusChanged != null) CurrentPulser_StatusChanged(this, e);
        }
        public delegate void StatusChangedEventHandler(Object Sender, PulserEventArgs e);

        public event ResponseTimeReadyEventHandler ResponseTimeReady;
        protected virtual void OnResponseTimeReady(PulserEventArgs e)
        {
            if (ResponseTimeReady != null) ResponseTimeReady(this, e);
        }
        public delegate void ResponseTimeReadyEventHandler(Object Sender, PulserEventArgs e);

        public PulserInterfacing(String Port)
            : base(Port) { }

        public override void AnswerNotify(ConnectionStatusPulser cs, Byte[] ans)
        {
            if (CommandStatus != cs)
            {
                CommandStatus = cs;
                OnStatusChanged(new PulserEventArgs(cs, 0));
            }
            if (cs != ConnectionStatusPulser.DataReceived) return;
            // Data starts after an 8-byte leading part, so a reply of exactly 8 bytes carries
            // nothing further.
            int Offset = 8;
            if (ans.Length == Offset) return;
            // Byte 8 must equal a fixed value, and so must the big-endian words at bytes 9-10 and
            // 11-12. Only then is the Int16 at byte 16 read in machine order, and a zero or
            // negative value raises no event.
            if (ans[Offset] != 0xBE) return;
            if (ans[Offset + 1] * 256 + ans[Offset + 2] != 0x01EB) return;
            if (ans[Offset + 3] * 256 + ans[Offset + 4] != 0x01F0) return;
            Int16 ans_val = BitConverter.ToInt16(ans, Offset + 8);
            if(ans_val>0)
                OnResponseTimeReady(new PulserEventArgs(cs, ans_val));
        }

        public void LoadFile(string FileName)
        {
            this.StoredPulse = null;
            Byte[] TempPulse = new Byte[232];
            // Read may return fewer bytes than requested, so the loop continues until 232 bytes
            // have arrived or the stream ends. A shorter file leaves bytes unread and is rejected.
            int TotalBytesToRead = 232, BytesRead = 0;
            using (FileStream f = File.OpenRead(FileName))
            {
                f.Seek(0, SeekOrigin.Begin);
                while (TotalBytesToRead > 0)
                {
                    int ThisCounter = f.Read(TempPulse, BytesRead, TotalBytesToRead);
                    if (ThisCounter == 0) break;
                    BytesRead += ThisCounter;
                    TotalBytesToRead -= ThisCounter;
                }
            }
            if (TotalBytesToRead != 0)
            {
                this.StoredPulse = null;
                throw new Exception("Incoherent information in the pulse file");
            }
            UInt32 Checksum = 0;
            // The byte sum of offsets 0-35 must equal the uint stored at bytes 167-170.
            for (int Index = 0; Index < 36; Index++)
                Checksum += TempPulse[Index];
            if (Checksum != BitConverter.ToUInt32(TempPulse, 167))
            {
                this.StoredPulse = null;
                throw new Exception("Incoherent information in the pulse file");
            }
            
            this.StoredPulse = TempPulse;
            // These offsets overlap: the byte at 4 lies inside the uint at 3, the byte at 9 lies
            // inside the uint at 7, and the uints at 11 and 14 share byte 14. These fields keep
            // the values from the file, and later patches to StoredPulse do not change them.
            this.VSetpointOffset = this.StoredPulse[4];
            this.VSetpointDivider = this.StoredPulse[9];
            this.RTVoltReference = BitConverter.ToUInt32(this.StoredPulse, 3);
            this.ConfigurationDuration = BitConverter.ToUInt32(this.StoredPulse, 7);
            this.BypassDuration = BitConverter.ToUInt32(this.StoredPulse, 14);
            this.CurrReachingDuration = BitConverter.ToUInt32(this.StoredPulse, 23);
            this.CoilTapDuration = BitConverter.ToUInt32(this.StoredPulse, 30);
            this.PiezoTapDuration = BitConverter.ToUInt32(this.StoredPulse, 11);
            // The profile reaches the board in two messages: first bytes 3-19, then bytes 14-15.
            Byte[] Message = InitSettingMessage(3, 52);
            Array.Copy(this.StoredPulse, 3, Message, 7, 17);
            SendMessage(Message);
            Byte[] Message2 = InitSettingMessage(14, 48);
            Array.Copy(this.StoredPulse, 14, Message2, 7, 2);
            SendMessage(Message2);
        }

        public void StartStop(Byte StartBit)
        {
            Byte[] Message = InitSettingMessage(0, 0);
            Message[7] = StartBit;
            SendMessage(Message);
        }

        public void SetInjectionRate(UInt16 InjectionRate)
        {
            Byte[] Message = InitSettingMessage(1, 2);
            InjectionRate.SetDestinationBytes(Message, 7);
            SendMessage(Message);
        }

        public void SetTriggerThreshold(UInt16 Thr)
        {
            Byte[] Message = InitSettingMessage(53, 55);
            Thr.SetDestinationBytes(Message, 7);
            SendMessage(Message);
        }

        public void SetCoilTime(UInt32 TotalPulseTime)
        {
            // The time is multiplied by 12 and reduced by the configuration and current-reaching
            // durations, with a floor of 0. The rest then fills the bypass slot, the coil-tap slot
            // and the last slot (capped at 0xE2), each capped by its loaded duration. Example: 100
            // gives 1200; with those two durations summing to 200, bypass 600 and tap 300, the
            // slots get 600, 300 and 100.
            UInt32 TotalCBTime = this.ConfigurationDuration + this.CurrReachingDuration;
            UInt32 TempTime = (UInt32)((int)TotalPulseTime * 12);
            int TimeToBeSet = TempTime >= TotalCBTime ? (int)(TempTime - TotalCBTime) : 0;
            TempTime = (UInt32)TimeToBeSet;
            UInt32 TimeToSetOnCoil1 = TempTime >= this.BypassDuration ? this.BypassDuration : TempTime;
            TempTime -= TimeToSetOnCoil1;
            UInt32 TimeToSetOnCoil2 = TempTime >= this.CoilTapDuration ? this.CoilTapDuration : TempTime;
            TempTime -= TimeToSetOnCoil2;
            UInt32 TimeToSetOnMosPiezoHV = TempTime >= 0xE2 ? 0xE2 : TempTime;
            // The uint at 14 is written after the one at 11 and replaces their shared byte. The
            // message then carries bytes 14-60 of the patched buffer.
            TimeToSetOnMosPiezoHV.SetDestinationBytes(this.StoredPulse, 11);
            TimeToSetOnCoil1.SetDestinationBytes(this.StoredPulse, 14);
            TimeToSetOnCoil2.SetDestinationBytes(this.StoredPulse, 30);
            Byte[] Message = InitSettingMessage(14, 41);
            Array.Copy(this.StoredPulse, 14, Message, 7, 47);
            SendMessage(Message);
        }

        public void SetPiezoTime(UInt32 TotalPulseTime)
        {
            // Example: 50 gives 600. With RTVoltReference 88 the deduction is 100, leaving 500.
            // With ConfigurationDuration 400 the piezo slot gets 400 and the last slot gets 100,
            // which is capped at 0xE2.
            UInt32 TotalCBTime = this.RTVoltReference + 12;
            UInt32 TempTime = (UInt32)((int)TotalPulseTime * 12);
            int TimeToBeSet = TempTime >= TotalCBTime ? (int)(TempTime - TotalCBTime) : 0;
            TempTime = (UInt32)TimeToBeSet;
            UInt32 TimeToSetOnPiezo = TempTime >= this.ConfigurationDuration ? this.ConfigurationDuration : TempTime;
            TempTime -= TimeToSetOnPiezo;
            UInt32 TimeToSetOnMosPiezoHV = TempTime >= 0xE2 ? 0xE2 : TempTime;
            // CalcVoltageSetPoint reads bytes 7-10, so later setpoints use this patched value
            // while ConfigurationDuration keeps the value from the file.
            TimeToSetOnPiezo.SetDestinationBytes(this.StoredPulse, 7);
            TimeToSetOnMosPiezoHV.SetDestinationBytes(this.StoredPulse, 14);
            Byte[] Message = InitSettingMessage(7, 35);
            Array.Copy(this.StoredPulse, 7, Message, 7, 16);
            SendMessage(Message);
        }

        public void SetHighVoltage(Byte HighVoltage)
        {
            // The byte is sent unchanged; any scaling is done beforehand in
            // PulserBoard.SetHighVoltage.
            Byte[] Message = InitSettingMessage(14, 14);
            Message[7] = HighVoltage;
            SendMessage(Message);
        }

        public float CalcVoltageSetPoint(float IsaVoltage)
        {
            // Reads the current bytes 7-10 of StoredPulse, so it throws if no profile is loaded.
            float RTVoltage = (float)BitConverter.ToUInt32(this.StoredPulse, 7);
            float RTRes1 = (float)this.RTVoltReference;
            float DividerRes2 = (float)this.VSetpointDivider;
            float MosRes1 = (float)this.VSetpointOffset;
            // Equal to IsaVoltage * 3300 * (RTRes1 + RTVoltage) / (RTRes1 * MosRes1 + RTVoltage *
            // DividerRes2). Example: 1 V with RTRes1 and RTVoltage both 100, MosRes1 100 and
            // DividerRes2 120 gives 3300 / (50 + 60) = 30.
            return IsaVoltage * 3300 / ((RTRes1 * MosRes1 / (RTRes1 + RTVoltage)) + (RTVoltage * DividerRes2 / (RTRes1 + RTVoltage)));
        }
    }

}
