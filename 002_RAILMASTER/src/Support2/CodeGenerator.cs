using System.Windows.Forms;
using RAILMASTER;

namespace Support2
{
    /// <summary>
    /// The C3I coder on the coder serial port (Form1.Conn_C3I): the state Form1 keeps about it and
    /// the frames Form1 writes to it. Form1's parts name some members twice: alg and C3I_CONNESSO
    /// are IsActive (a C3I coder was found), LastMessage is SN, SerialText is stato_seriale, and
    /// RequestCount/all are index_print/manage_dll_response_message (the bulk answer being read).
    /// The frame bytes, like the coder's other protocol constants, are not in the first commit:
    /// the frames hold only the slots Form1 fills in.
    /// </summary>
    public class CodeGenerator
    {
        public class FrameTables
        {
            public byte[] amj = new byte[0], amk = new byte[0], aml = new byte[0], amm = new byte[0],
                amn = new byte[0], amq = new byte[0], amr = new byte[0], ams = new byte[0],
                amt = new byte[0], amu = new byte[0], amv = new byte[0], amy = new byte[0];
            public byte[] amw = new byte[9], amx = new byte[9], amz = new byte[11];
        }

        public class AnPacket
        {
            public byte[] packet = new byte[51];
            public byte[] Ack = new byte[0], Busy = new byte[0], ACK_XDATA = new byte[0];
        }

        public FrameTables Tables = new FrameTables();
        public AnPacket packet_C3I_AN = new AnPacket();

        public bool IsActive;
        public bool alg { get { return IsActive; } }
        public bool C3I_CONNESSO { get { return IsActive; } }
        public bool IsValid;
        public bool alh;

        public string SN;
        public string LastMessage { get { return SN; } }
        public string stato_seriale;
        public string SerialText { get { return stato_seriale; } }
        public string AN_STATUS;

        public int INDEX_AVANZA_AN, INDEX_AVANZA_C1, INDEX_AVANZA_C2, INDEX_AVANZA_C3, INDEX_AVANZA_C4,
            INDEX_AVANZA_C5, INDEX_AVANZA_C6, INDEX_AVANZA_C7, INDEX_AVANZA_C8;
        public byte[] buffer_rx_HMI = new byte[41];

        public byte[] manage_dll_response_message = new byte[1798];
        public int index_print;
        public byte[] all { get { return manage_dll_response_message; } set { manage_dll_response_message = value; } }
        public int RequestCount { get { return index_print; } set { index_print = value; } }
        public bool request_print;

        /// <summary>
        /// The authorisation file that must be present before a received code is taken.
        /// </summary>
        public string C3I_AUTH_DIR = Application.StartupPath + "//STAMP//C3I_AUTH";
        public string auth_string_recv;
        /// <summary>
        /// The last code the coder sent; Form1 stores it as the injector's code.
        /// </summary>
        public string alw;
        public string Result;

        /// <summary>
        /// Asks the coder for the code of injector Form1.iniettore_C3I: the request goes out in the
        /// next coder phase, and the code comes back in the coder's authorisation answer
        /// (Form1.ProcessReceivedFrame, then check_auth). How the values are laid out in the
        /// request frame is not in the first commit, so they are not written into it; the phase
        /// is the one ProcessCoderPhase answers by sending Tables.amq and waiting for 33 bytes.
        /// </summary>
        public void BuildCode(float responseTime, int checkSum, float T0X3, float T0X2, float T0, float P1, float P0, float TX3, float TX2, float T1, float Q3, float Q2X2, float Q2, float Q1X4, float Q1X3, float Q1X2, float Q1)
        {
            Form1.fase_coder = ResourceLookup.GetString(44906);
        }

        /// <summary>
        /// Takes the code string the coder sent with its authorisation answer.
        /// </summary>
        public void check_auth()
        {
            alw = auth_string_recv;
        }

        /// <summary>
        /// A new printer request file has been written: the bulk answer starts again from the top.
        /// </summary>
        public void update_printer_request()
        {
            index_print = 0;
        }
    }
}
