/*
 * Keeps a recipient, a status and a private copy of a received message, then passes them to the
 * recipient's AnswerReady, decoding an ASCII text and one byte from the message only for one
 * status value.
 */
using System;
using System.Text;
using Support2;

namespace Connections
{
    public class AnswerNotify
    {
        public AnswerNotify(CommunicationMember Rec, ConnectionStatus s, int NumBytes, byte[] mess)
        {
            this.message = null;
            this.recipient = Rec;
            this.status = s;
            // With NumBytes zero, message stays null; otherwise mess must hold at least NumBytes
            // bytes or Array.Copy throws.
            if (NumBytes != 0)
            {
                this.message = new byte[NumBytes];
                Array.Copy(mess, this.message, NumBytes);
            }
        }

        public void ThreadNotify()
        {
            string text = null;
            int num = NumberTable.dcn(1);
            byte b = (byte)num;
            // For any other status, AnswerReady gets a null text and the byte taken from dcn(1).
            if ((int)this.status == NumberTable.dcn(2))
            {
                text = Encoding.ASCII.GetString(this.message, NumberTable.dcn(7), this.message.Length - NumberTable.dcn(7));
                b = this.message[NumberTable.dcn(6)];
            }
            this.recipient.AnswerReady(this.status, b, text);
        }

        private CommunicationMember recipient;

        private byte[] message;

        private ConnectionStatus status;
    }
}
