using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;

namespace RAILMASTER
{
    /// <summary>
    /// Wraps one SerialPort. The receive state fields are static, so all instances share one buffer
    /// and one last reply. Opening through an overload that resets them affects every instance.
    /// </summary>
    public class ComPort
    {
        public byte[] buffer_rx;
        private SerialPort serialPort;
        private static string str_tx;
        private static string data_received="";
        private static string str_rx;
        private static byte[] rx_buffer;
        private const int rx_buffer_size = 1024;
        public delegate void localHandler(string data);

        #region SerialPortManagement

        public ComPort() { }

        /// <summary>
        /// gets list of available com ports on the host pc.
        /// </summary>
        /// <returns>a List of string containing all COM names</returns>
        public List<string> GetAllComPort()
        {
            List<string> all_port =new List<string>();

            // GetPortNames order is not guaranteed. The list is empty when the host has no ports.
            string[] list = SerialPort.GetPortNames();
            foreach (string s in list)
                all_port.Add(s);
            
            return all_port;
        }

        
        /// <summary>
        /// opens and manages data acquisition from a serial port.
        /// Method modified to consider COM with forced 3 wire connection.
        /// </summary>
        /// <param name="port_name">name of the COMXX</param>
        /// <param name="baud_rate">integer baud rate on the port selected</param>
        /// <param name="par">Parity: parity type of the comPort. See System.IO.Ports.Parity</param>
        /// <param name="n_bits">number of bits.</param>
        /// <param name="stop">stop bits' type. System.IO.Ports.StopBits</param>
        /// <param name="read_type">can Be SEND(540407), MICRO1(Bc407), MICRO2(Bc402) or other for reception mode configuration.</param>
        /// <returns>True if serial port has been opened, false if serial port not opened.</returns>
        public bool OpenComPort(string port_name, int baud_rate, Parity par, int n_bits, StopBits stop, string read_type, bool rts)
        {
            // Every call replaces serialPort with a new, closed instance, so the IsOpen check
            // below is false and Open is always tried.
            serialPort = new SerialPort(port_name, baud_rate, par, n_bits, stop);
            serialPort.Handshake = Handshake.None;
            // DTR and RTS both follow the rts flag, and handshaking stays off.
            serialPort.DtrEnable = rts;
            serialPort.RtsEnable = rts;
            serialPort.DiscardNull = false;
            


            // The reader is chosen by read_type. MICRO2 attaches a handler that reads nothing. Any
            // other value attaches none, so no reply is collected.
            if (read_type == "MICRO1")//risposta di lunghezza pari ad un valore
            {
                serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived_Fixed_Length);
            }
            else if (read_type == "SEND")//risposta terminata da \r
            {
                serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived_EOL);
            }
            else if (read_type == "MICRO2")
            {
                serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived_Raw);
            }
  
            
            bool returnValue;
            if (serialPort.IsOpen)
                returnValue = true;
            else
            {
                // An open failure, such as a missing or busy port, is reported as false instead of
                // thrown.
                try
                {
                    serialPort.Open();
                    returnValue = true;
                }
                catch (Exception)
                {
                    returnValue = false;
                }
            }
            // Resets the shared fixed-length buffer so the next packet starts at offset 0.
            rx_buffer = new byte[rx_buffer_size];
            rx_ind = 0;

            return returnValue;
        }



        /// <summary>
        /// Line-oriented variant: replies end in CR, and reads time out after 1000 ms. The shared
        /// fixed-length buffer is left as it is.
        /// </summary>
        public bool OpenComPort(string port_name, int baud_rate, Parity par, int n_bits, StopBits stop, bool rts)
        {
            serialPort = new SerialPort(port_name, baud_rate, par, n_bits, stop);
            serialPort.ReadTimeout = 1000;
            serialPort.Handshake = Handshake.None;
            serialPort.DtrEnable = rts;
            serialPort.RtsEnable = rts;
            serialPort.DiscardNull = false;


            serialPort.DataReceived += new SerialDataReceivedEventHandler(serialPort_DataReceived_EOL);
    

            bool returnValue;
            if (serialPort.IsOpen)
                returnValue = true;
            else
            {
                try
                {
                    serialPort.Open();
                    returnValue = true;
                }
                catch (Exception)
                {
                    returnValue = false;
                }
            }
           
            return returnValue;
        }

        /// <summary>
        /// Same as the line-oriented variant, but received data goes to the caller's handler.
        /// </summary>
        public bool OpenComPort(string port_name, int baud_rate, Parity par, int n_bits, StopBits stop, bool rts, SerialDataReceivedEventHandler eventHandler)
        {
            serialPort = new SerialPort(port_name, baud_rate, par, n_bits, stop);
            serialPort.Handshake = Handshake.None;
            serialPort.ReadTimeout = 1000;
            serialPort.DtrEnable = rts;
            serialPort.RtsEnable = rts;
            serialPort.DiscardNull = false;


            serialPort.DataReceived += new SerialDataReceivedEventHandler(eventHandler.Invoke);
    


            bool returnValue;
            if (serialPort.IsOpen)
                returnValue = true;
            else
            {
                try
                {
                    serialPort.Open();
                    returnValue = true;
                }
                catch (Exception)
                {
                    returnValue = false;
                }
            }
            rx_buffer = new byte[rx_buffer_size];
            rx_ind = 0;

            return returnValue;
        }


        /// <summary>
        /// close serial port if opened.
        /// </summary>
        public void CloseSerialPort()
        {
           // Exceptions are swallowed, including a call made before any port was opened, when
           // serialPort is null.
           try
            {
                serialPort.Close();
                serialPort.Dispose();
            }
            catch (Exception)
            {
            }
        }



        void serialPort_DataReceived_Raw(object sender, SerialDataReceivedEventArgs e)
        {
        }

        private static int rx_ind;
        /// <summary>
        /// Accumulates bytes until a packet is judged complete. It runs on the SerialPort event
        /// thread, not the UI thread.
        /// </summary>
        void serialPort_DataReceived_Fixed_Length(object sender, SerialDataReceivedEventArgs e)
        {
            int n = serialPort.BytesToRead; //find num of bytes to read before transfer
            byte[] buff = new byte[n]; //create new buffer to read bytes
            buffer_rx = buff;
            int result = serialPort.Read(buffer_rx, 0, n); //read returns non -1 if succeed

            // A chunk that would reach the 1024-byte limit discards everything held so far,
            // including that chunk.
            if (rx_ind + n < rx_buffer_size)
            {
                Buffer.BlockCopy(buffer_rx, 0, rx_buffer, rx_ind, n);
                rx_ind += n;
                // Once 8 bytes are held, a count equal to byte 2 completes the packet, which is
                // left in buffer_rx; accumulation restarts then, or when byte 4 is below the count.
                if (rx_ind >= 8) //lunghezza minore al massimo sono un pacchetto da ritrasmettere
                {
                    if (rx_buffer[2] == rx_ind)
                    {
                        buffer_rx = rx_buffer.Take(rx_ind).ToArray();
                        rx_ind = 0;
                        return;
                    }
                    else if (rx_buffer[4] < rx_ind)
                    {
                        rx_ind = 0;
                        return;
                    }
                }
            }
            else
            {
                rx_ind = 0;
            }
        }


        /// <summary>
        /// Collects ASCII text across events until a CR arrives. CR and NUL are trimmed only at the
        /// ends, so text after a CR in the same chunk stays in str_rx.
        /// </summary>
        void serialPort_DataReceived_EOL(object sender, SerialDataReceivedEventArgs e)
        {            
            // here goes the code for reception
            int n = serialPort.BytesToRead; //find num of bytes to read before transfer
            byte[] buff = new byte[n]; //create new buffer to read bytes
            buffer_rx = buff;
            int result = serialPort.Read(buffer_rx, 0, n); //read returns non -1 if succeed
            
            data_received += System.Text.Encoding.ASCII.GetString(buffer_rx);
                 
            //inizializzato i byte vuoti a 0 e se trova EOL nella stringa ripulisce tutto
            if(data_received.Contains((char)(0x0D)))
            {
                str_rx = (data_received).Trim((char)(0x0D),(char)0);
                data_received = "";
            }
        }



        /// <summary>
        /// Works like the CR reader, but a '/' also completes the reply. The '/' is kept in str_rx
        /// because only CR and NUL are trimmed.
        /// </summary>
        void serialPort_DataReceived_EOL_plus(object sender, SerialDataReceivedEventArgs e)
        {

            // here goes the code for reception
            int n = serialPort.BytesToRead; //find num of bytes to read before transfer
            byte[] buff = new byte[n]; //create new buffer to read bytes
            buffer_rx = buff;
            int result = serialPort.Read(buffer_rx, 0, n); //read returns non -1 if succeed

            data_received += System.Text.Encoding.ASCII.GetString(buffer_rx);

            //inizializzato i byte vuoti a 0 e se trova EOL nella stringa ripulisce tutto
            if (data_received.Contains((char)(0x0D)) || data_received.Contains((char)('/'))) 
            {
                str_rx = (data_received).Trim((char)(0x0D), (char)0);
                data_received = "";
            }
        }

        /// <summary>
        /// Calls back synchronously with the last completed reply, which is null before the first
        /// one arrives.
        /// </summary>
        public void FuncHandler(localHandler local)
        {
            local(GetLastStrRx());
        }

        #endregion

        #region txData
        /// <summary>
        /// trasmit an array of byte (len lenght) on the serial port.
        /// </summary>
        /// <param name="buffer_tx">array of byte to transmit</param>
        /// <param name="len">lenght of the message</param>
        public void TxData(byte[] buffer_tx, int len)
        {
            // Writes the first len bytes. A len beyond the array length throws.
            serialPort.Write(buffer_tx, 0, len);
        }
  
        /// <summary>
        /// txData overide to handle string.
        /// </summary>
        /// <param name="data">message to be sent</param>
        public void TxData(string data)
        {
            str_tx = data;
            // WriteLine appends SerialPort.NewLine, which is "\n" unless changed.
            serialPort.WriteLine(data);
      
        }

        #endregion

        #region getters

        /// <summary>
        /// return serial port class.
        /// </summary>
        /// <returns>serial port class</returns>
        public SerialPort GetUsedSerialPort()
        {
            return serialPort;
        }
        public string GetLastStrRx()
        {
            return str_rx;
        }
        #endregion
    }
}
