/*
 * Captures an injector serial number, typed in or sent by a serial scanner, into
 * Form1.datiiniettore. The static port handler reads the scanner's bytes and reshapes them into
 * the static serialData. The timer tick moves any non-empty serialData into textBox1 and clears
 * it. Confirming trims line breaks and stores the text as SN at index iniettore.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using Support2;

namespace RAILMASTER
{
	public partial class FormInputSerial : Form
	{
		/// <summary>
		/// Holds up to four fields of one scan. It is static, so a field missing from a later scan
		/// keeps its earlier value.
		/// </summary>
		private struct SerialParts
		{
			public string FirstPart;
			public string SecondPart;
			public string ThirdPart;
			public string FourthPart;
		}

		public FormInputSerial()
		{
			this.InitializeComponent();
		}

		private void processBarCodeTimer_Tick(object sender, EventArgs e)
		{
			if (FormInputSerial.serialData != "" && FormInputSerial.serialData != null)
			{
				this.textBox1.Text = FormInputSerial.serialData;
				FormInputSerial.serialData = "";
			}
		}

		private void buttonKO_Click(object sender, EventArgs e)
		{
			// An empty box leaves the stored SN unchanged, and the form only closes.
			int length = this.textBox1.Text.Length;
			int num = 0;
			if (length > num)
			{
				this.textBox1.Text = this.textBox1.Text.Trim(new char[]
				{
					'\n',
					'\r'
				});
				Form1.datiiniettore[this.iniettore].SN = this.textBox1.Text;
			}
			base.Close();
		}

		private static void port_DataReceived_1(object sender, SerialDataReceivedEventArgs e)
		{
			try
			{
				SerialPort port = FormInputSerial.QRreader.GetUsedSerialPort();
				// Waits 130 ms so more of the scan can reach the buffer before BytesToRead is
				// taken. If nothing is buffered, the handler returns.
				Thread.Sleep(130);
				int bytesToRead = port.BytesToRead;
				if (bytesToRead <= 0)
				{
					return;
				}
				byte[] array = new byte[bytesToRead];
				int num = port.Read(array, 0, bytesToRead);
				FormInputSerial.serialData = System.Text.Encoding.ASCII.GetString(array);
				int num2 = 65;
				// Splits on the character with code 65. A scan with three such separators fills
				// FirstPart through FourthPart.
				string[] array2 = FormInputSerial.serialData.Split(new char[]
				{
					(char)num2
				});
				if (array2[0] != null)
				{
					FormInputSerial.barcode_type.FirstPart = array2[0];
				}
				if (array2.Length > 1)
				{
					FormInputSerial.barcode_type.SecondPart = array2[1];
				}
				if (array2.Length > 2)
				{
					FormInputSerial.barcode_type.ThirdPart = array2[2];
				}
				if (array2.Length > 3)
				{
					FormInputSerial.barcode_type.FourthPart = array2[3];
				}
				// With Dm2CodeRead set, only FourthPart is kept. Otherwise the parts X, Y, Z, W
				// are rejoined as X-Y-Z-W.
				if (FormInputSerial.Dm2CodeRead)
				{
					FormInputSerial.serialData = FormInputSerial.barcode_type.FourthPart;
				}
				else
				{
					FormInputSerial.serialData = string.Concat(new string[]
					{
						FormInputSerial.barcode_type.FirstPart,
						"-",
						FormInputSerial.barcode_type.SecondPart,
						"-",
						FormInputSerial.barcode_type.ThirdPart,
						"-",
						FormInputSerial.barcode_type.FourthPart
					});
				}
			}
			catch (Exception ex)
			{
				Form1.PrintLogError("COM Port receiving excepton:" + ex.Message);
			}
		}

		private static void usedComPort()
		{
			// Each call adds another subscription to the handler before it is passed to
			// OpenComPort.
			FormInputSerial.dataEventHandler += new SerialDataReceivedEventHandler(FormInputSerial.port_DataReceived_1);
			try
			{
				// A false return from OpenComPort is logged, not thrown.
				if (!FormInputSerial.QRreader.OpenComPort(AppConfig.ReadDefaultString(), AppConfig.ReadDefaultInt(), Parity.None, 8, StopBits.One, false, FormInputSerial.dataEventHandler))
				{
					Form1.PrintLogError("open scaner error");
				}
			}
			catch (Exception ex)
			{
				Form1.PrintLogError("Com port open error:" + ex.Message);
			}
		}

		private void textBox1_Click(object sender, MouseEventArgs e)
		{
		}

		private void FormInputSerial_Shown(object sender, EventArgs e)
		{
		}

		public int iniettore = 1;

		private static string serialData;

		private static bool Dm2CodeRead;

		private System.Windows.Forms.Timer processBarCodeTimer = new System.Windows.Forms.Timer();

		private static FormInputSerial.SerialParts barcode_type;

		private static SerialDataReceivedEventHandler dataEventHandler;
	}
}
