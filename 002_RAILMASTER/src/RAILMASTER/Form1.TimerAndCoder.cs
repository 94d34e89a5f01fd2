/*
 * Drives the form's periodic work from a timer handler. Each tick advances a wrapping counter,
 * refreshes the coder status and progress bar, acts on request flags raised elsewhere, and tracks
 * whether the main board answers. A pending one-shot command in buffer_oneshot is sent and ends
 * the tick early. Only on ticks where ticktick divides evenly does the handler poll the sensor
 * board, check that the coder serial port still exists (rescanning FTDI devices if not), and call
 * SendCoderCommand. SendCoderCommand opens CoderPort and dispatches to a per-device phase handler
 * chosen by the coder-kind flags that ScanCoderPorts sets. Each handler writes a byte table for
 * the current fase_coder and sets ReceivedBytesThreshold to the expected reply length.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Connections;
using FTD2XX_NET;
using Support2;

namespace RAILMASTER
{
	public partial class Form1 : Form, CommunicationMember
	{
		/// <summary>
		/// Work is staged: status and flag handling first, then at most one one-shot command (which
		/// returns), then test management on some ticks and sensor/coder polling on others.
		/// </summary>
		private void OnTimerTick(object sender, EventArgs e)
		{
			// ticktick is a shared counter that wraps at a NumberTable bound; the modulo checks
			// further down use it to spread slower jobs over several ticks.
			Form1.ticktick += NumberTable.dcn(2);
			if (Form1.ticktick > NumberTable.dcn(1014))
			{
				Form1.ticktick = NumberTable.dcn(1);
			}
			// In simulator mode with the speed-up flag, QUANTOMANCA is decremented each tick but
			// only while it is above the bound in this condition.
			if (Form1.SIMULATORE && Form1.velocizza_countdown && Form1.QUANTOMANCA > NumberTable.dcn(8))
			{
				Form1.QUANTOMANCA -= NumberTable.dcn(2);
			}
			// Only the first matching coder kind in this if/else chain updates the status bar.
			if (Form1.Conn_C3I.IsActive)
			{
				// For the C3I connection the bar follows RequestCount, capped at a NumberTable
				// bound; on reaching the cap the status text changes and IsValid is assigned.
				int progress = Form1.Conn_C3I.RequestCount;
				if (progress >= NumberTable.dcn(1015))
				{
					progress = NumberTable.dcn(1015);
					this.StatusLabel.Text = ResourceLookup.GetString(43246);
					Form1.Conn_C3I.IsValid = NumberTable.dcn(2) != 0;
				}
				else if (!Form1.CODER_LICENZA_ERRATA)
				{
					this.StatusLabel.Text = ResourceLookup.GetString(43282);
				}
				// ProgressBar.Value throws if set above Maximum, so the cap above is what keeps a
				// large RequestCount from failing here.
				this.coderProgress.Value = progress;
			}
			else if (Form1.ANSWER_CONNESSO)
			{
				this.coderProgress.Value = this.coderProgress.Maximum;
				this.StatusLabel.Text = ResourceLookup.GetString(43277);
			}
			else if (Form1.QRCODER_CONNESSO)
			{
				// The QR coder has no request count, so the bar advances by a fixed step until the
				// next step would pass Maximum; after that the status changes instead.
				if (this.coderProgress.Value + NumberTable.dcn(1016) <= this.coderProgress.Maximum)
				{
					this.coderProgress.Value = this.coderProgress.Value + NumberTable.dcn(1016);
					this.StatusLabel.Text = ResourceLookup.GetString(43314);
				}
				else if (!Form1.CODER_LICENZA_ERRATA)
				{
					this.StatusLabel.Text = ResourceLookup.GetString(43304);
					Form1.Conn_C3I.IsValid = NumberTable.dcn(2) != 0;
				}
			}
			else if (Form1.IICCODER_CONNESSO)
			{
				// WAIT_IIC_RELEASE is raised in SendCoderCommand right after the port is opened
				// and amj is written.
				if (Form1.WAIT_IIC_RELEASE)
				{
					this.StatusLabel.Text = ResourceLookup.GetString(43359);
				}
				else if (Form1.LICENZA_IIC_OK)
				{
					this.StatusLabel.Text = ResourceLookup.GetString(43382);
				}
				else
				{
					this.StatusLabel.Text = ResourceLookup.GetString(43366);
				}
			}
			// tick_coder counts ticks while vialibera_coder is not set; past its bound it restarts
			// and vialibera_coder is assigned again. The coder handlers test that flag before
			// sending, so a reply that never arrives does not stop the next command for good.
			if (Form1.vialibera_coder)
			{
				this.tick_coder = NumberTable.dcn(1);
			}
			else
			{
				this.tick_coder += NumberTable.dcn(2);
				if (this.tick_coder > NumberTable.dcn(12))
				{
					this.tick_coder = NumberTable.dcn(1);
					Form1.vialibera_coder = NumberTable.dcn(2) != 0;
				}
			}
			// AdjustLabelPosition runs on every tick, before any of the early returns below.
			this.AdjustLabelPosition();
			// The following blocks act on request flags raised elsewhere. Each flag is reassigned
			// inside the same block that acts on it.
			if (Form1.svuota_filtri)
			{
				Form1.svuota_filtri = NumberTable.dcn(1) != 0;
				this.UpdateCylinderFlux();
			}
			if (Form1.attiva_termoregolazione)
			{
				this.ToggleThermoregulation(null, null);
				Form1.attiva_termoregolazione = NumberTable.dcn(1) != 0;
			}
			// Gauges are zeroed only for the machine type matching the resource string, but the
			// flag is reassigned for every machine.
			if (Form1.azzera_gauge)
			{
				if (Form1.MACHINE.ToUpper() == ResourceLookup.GetString(43416))
				{
					Form1.form_tec101.azzera_gauges();
				}
				Form1.azzera_gauge = NumberTable.dcn(1) != 0;
			}
			// The read command is resent on every tick for as long as the stored firmware version,
			// or board serial below, equals this resource string.
			if (Form1.VERSIONE_FIRMWARE == ResourceLookup.GetString(43399))
			{
				this.SendCommand(Form1.comando.READ_VERSIONE, NumberTable.dcn(1));
			}
			if (Form1.MATRICOLA_SCHEDA == ResourceLookup.GetString(43399))
			{
				this.SendCommand(Form1.comando.READ_MATRICOLA, NumberTable.dcn(1));
			}
			// In simulator mode the actual pressure and speed simply mirror the set points.
			if (Form1.SIMULATORE)
			{
				Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
				Form1.VELOCITA_ATTUALE = Form1.VELOCITA_SETTATA;
			}
			// When scheda_risponde is set, the failure count restarts and the LAN_MBB2008 alarm is
			// assigned; otherwise the count grows by one step per tick.
			if (!Form1.scheda_risponde)
			{
				Form1.comunicazioni_fallite += NumberTable.dcn(2);
			}
			else
			{
				Form1.scheda_risponde = NumberTable.dcn(1) != 0;
				Form1.comunicazioni_fallite = NumberTable.dcn(1);
				Form1.allarme.LAN_MBB2008 = NumberTable.dcn(1) != 0;
			}
			// Past the bound, the count is set to a fixed value and the alarm assigned, so the
			// counter stays bounded while the board is silent.
			if (Form1.comunicazioni_fallite > NumberTable.dcn(10))
			{
				Form1.comunicazioni_fallite = NumberTable.dcn(8);
				Form1.allarme.LAN_MBB2008 = NumberTable.dcn(2) != 0;
			}
			// The first buffer_oneshot entry longer than the length bound is sent along with its
			// index. The return skips everything below for this tick, including test management
			// and sensor/coder polling. buffer_oneshot needs at least as many slots as the loop
			// bound.
			for (int i = NumberTable.dcn(1); i < NumberTable.dcn(39); i += NumberTable.dcn(2))
			{
				if (Form1.buffer_oneshot[i] != null && Form1.buffer_oneshot[i].Length > NumberTable.dcn(4))
				{
					this.vialibera = NumberTable.dcn(1) != 0;
					this.SendCommand(Form1.buffer_oneshot[i], i);
					return;
				}
			}
			// Both cyclical commands are registered with this form as the CommunicationMember that
			// receives their answers.
			if (Form1.aggiungi_comandi_drv)
			{
				string command = ResourceLookup.GetString(43407);
				this.lanCommunication.SetCyclicalCommand(command, this);
				command = ResourceLookup.GetString(43403);
				this.lanCommunication.SetCyclicalCommand(command, this);
				Form1.aggiungi_comandi_drv = NumberTable.dcn(1) != 0;
			}
			// The two vacuum flags are checked independently. If both are set, ApplyVacuumState
			// runs twice and the off state is applied last.
			if (Form1.forza_stato_vacuum_on)
			{
				this.ApplyVacuumState(ResourceLookup.GetString(43447));
			}
			if (Form1.forza_stato_vacuum_off)
			{
				this.ApplyVacuumState(ResourceLookup.GetString(43442));
			}
			if (Form1.rimuovi_comandi_drv)
			{
				Form1.rimuovi_comandi_drv = NumberTable.dcn(1) != 0;
				this.StartCyclicalCommands();
			}
			// Pump start is skipped for two machine types. Otherwise the indicator image changes,
			// then pump-on and thermoregulation-on are sent in that order.
			if (Form1.accendi_pompa && Form1.MACHINE.ToUpper() != ResourceLookup.GetString(43454) && Form1.MACHINE.ToUpper() != ResourceLookup.GetString(43429))
			{
				this.IndicatorFive.BackgroundImage = RAILMASTER.Properties.Resources.f1_on;
				this.SendCommand(Form1.comando.SET_POMPA_ON, NumberTable.dcn(1));
				this.SendCommand(Form1.comando.TERMOREGOLAZIONE_ON, NumberTable.dcn(1));
				Form1.accendi_pompa = NumberTable.dcn(1) != 0;
			}
			if (Form1.fase_cilindro > NumberTable.dcn(1))
			{
				this.UpdateCylinderPhase();
			}
			// formtestburetta and FreeTestForm are used without null checks here and must already
			// exist.
			if (Form1.chiudi_form_buretta)
			{
				Form1.chiudi_form_buretta = NumberTable.dcn(1) != 0;
				Form1.formtestburetta.Close();
				Form1.FreeTestForm.button_inj_stop_Click(null, null);
			}
			// The burette counter gauge is written on every tick that reaches this point, so
			// formtestburetta must stay non-null even after it is closed above.
			if (Form1.TESTINCORSO_BURETTA)
			{
				Form1.formtestburetta.gauge_counter.NumericIndicators[NumberTable.dcn(1)].Value = Form1.BATTUTE_BURETTA;
			}
			else
			{
				Form1.formtestburetta.gauge_counter.NumericIndicators[NumberTable.dcn(1)].Value = (double)Form1.DEFAULT_BATTUTE;
			}
			// Tests are managed only on ticks where ticktick is a multiple of this divisor. The
			// pump test picks one of two routines by TESTS_DENSO_PROGRAMMATI, and the injector
			// test runs independently of it.
			if (Form1.ticktick % NumberTable.dcn(4) == 0 && Form1.TESTINCORSO)
			{
				if (Form1.TESTINCORSO_POMPA)
				{
					if (!Form1.PumpTestForm.TESTS_DENSO_PROGRAMMATI)
					{
						Form1.PumpTestForm.GESTIONE_TESTS_POMPA();
					}
					else
					{
						Form1.PumpTestForm.GESTIONE_TESTS_POMPA_DENSO();
					}
				}
				if (Form1.TESTINCORSO_INIETTORE)
				{
					Form1.InjectorTestForm.GESTIONE_TESTS_INIETTORE();
				}
			}
			// Everything below runs only on ticks where ticktick is a multiple of this second
			// divisor.
			if (Form1.ticktick % NumberTable.dcn(8) != 0)
			{
				return;
			}
			// The poll is sent before the reply check, so the flag tested next is whatever it held
			// before this send.
			this.SendSensorCommand();
			if (!Form1.schedasensori_risponde)
			{
				Form1.comunicazionisensori_fallite += NumberTable.dcn(2);
			}
			else
			{
				Form1.schedasensori_risponde = NumberTable.dcn(1) != 0;
				Form1.comunicazionisensori_fallite = NumberTable.dcn(1);
				Form1.allarme.LAN2 = NumberTable.dcn(1) != 0;
			}
			// Unlike the main board counter, the sensor failure count is never set back once the
			// alarm is assigned, so it keeps growing while the sensor board is silent.
			if (Form1.comunicazionisensori_fallite > NumberTable.dcn(12))
			{
				Form1.allarme.LAN2 = NumberTable.dcn(2) != 0;
			}
			// porta_coder_exist is assigned before the scan and reassigned if any system serial
			// port name equals CoderPort.PortName.
			Form1.porta_coder_exist = NumberTable.dcn(1) != 0;
			string[] portNames = SerialPort.GetPortNames();
			for (int i = NumberTable.dcn(1); i < portNames.Length; i += NumberTable.dcn(2))
			{
				if (portNames[i] == this.CoderPort.PortName)
				{
					Form1.porta_coder_exist = NumberTable.dcn(2) != 0;
				}
			}
			// When the coder port is gone, all coder state is reset, the progress bar is hidden,
			// and ScanCoderPorts looks for a device. The scan does not update porta_coder_exist,
			// so SendCoderCommand below returns at once, and the port is used from the next
			// polling tick on.
			if (!Form1.porta_coder_exist)
			{
				Form1.Conn_C3I.IsActive = NumberTable.dcn(1) != 0;
				Form1.vialibera_coder = NumberTable.dcn(2) != 0;
				Form1.intercetta_risposta = NumberTable.dcn(1) != 0;
				Form1.invia_comando_coder = NumberTable.dcn(1) != 0;
				this.StatusLabel.Text = ResourceLookup.GetString(43438);
				this.coderProgress.Value = NumberTable.dcn(1);
				this.coderProgress.Visible = NumberTable.dcn(1) != 0;
				Form1.Conn_C3I.RequestCount = NumberTable.dcn(1);
				Form1.CODER_LICENZA_ERRATA = NumberTable.dcn(1) != 0;
				Form1.ANSWER_CONNESSO = NumberTable.dcn(1) != 0;
				// The name is assigned before the scan, which overwrites it only when a known FTDI
				// device is found.
				this.CoderPort.PortName = ResourceLookup.GetString(43485);
				this.ScanCoderPorts();
			}
			this.SendCoderCommand();
			this.UpdateDashboard();
		}

		/// <summary>
		/// Builds a sensor-board frame from comando_da_inviare: a poll, fan outputs, or one of four
		/// sensor selections, each of which also stores an RT_id. Exceptions from Send are
		/// swallowed. Afterwards comando_da_inviare is set to the string the first branch compares
		/// against, so every later call polls until another command is queued.
		/// </summary>
		private void SendSensorCommand()
		{
			// The frame length comes from NumberTable, and every index written below must fall
			// within it.
			byte[] array = new byte[NumberTable.dcn(4)];
			try
			{
				string command = Form1.comando_da_inviare;
				if (command == ResourceLookup.GetString(43462))
				{
					array[NumberTable.dcn(1)] = Form1.scheda_sensori.POLLING;
					this.sensorboard_client.Send(array, NumberTable.dcn(2));
				}
				else if (command == ResourceLookup.GetString(43470))
				{
					this.SendFanOutputs();
				}
				else if (command == ResourceLookup.GetString(43466))
				{
					array[NumberTable.dcn(1)] = Form1.scheda_sensori.SET_SENSORE;
					array[NumberTable.dcn(2)] = (byte)NumberTable.dcn(2);
					Form1.RT_id = (byte)NumberTable.dcn(1);
					this.sensorboard_client.Send(array, NumberTable.dcn(4));
				}
				else if (command == ResourceLookup.GetString(43507))
				{
					array[NumberTable.dcn(1)] = Form1.scheda_sensori.SET_SENSORE;
					array[NumberTable.dcn(2)] = (byte)NumberTable.dcn(4);
					Form1.RT_id = (byte)NumberTable.dcn(2);
					this.sensorboard_client.Send(array, NumberTable.dcn(4));
				}
				else if (command == ResourceLookup.GetString(43492))
				{
					array[NumberTable.dcn(1)] = Form1.scheda_sensori.SET_SENSORE;
					array[NumberTable.dcn(2)] = (byte)NumberTable.dcn(6);
					Form1.RT_id = (byte)NumberTable.dcn(4);
					this.sensorboard_client.Send(array, NumberTable.dcn(4));
				}
				else if (command == ResourceLookup.GetString(43501))
				{
					array[NumberTable.dcn(1)] = Form1.scheda_sensori.SET_SENSORE;
					array[NumberTable.dcn(2)] = (byte)NumberTable.dcn(7);
					Form1.RT_id = (byte)NumberTable.dcn(6);
					this.sensorboard_client.Send(array, NumberTable.dcn(4));
				}
			}
			catch
			{
			}
			Form1.comando_da_inviare = ResourceLookup.GetString(43462);
		}

		/// <summary>
		/// Builds an output frame whose mask byte starts from a base value, with each of FAN1..FAN4
		/// ORing in its own bit value. Send errors are swallowed.
		/// </summary>
		private void SendFanOutputs()
		{
			try
			{
				byte[] array = new byte[NumberTable.dcn(4)];
				array[NumberTable.dcn(1)] = Form1.scheda_sensori.ATTIVA_USCITE;
				array[NumberTable.dcn(2)] = (byte)NumberTable.dcn(1);
				if (Form1.FAN1)
				{
					array[NumberTable.dcn(2)] |= (byte)NumberTable.dcn(2);
				}
				if (Form1.FAN2)
				{
					array[NumberTable.dcn(2)] |= (byte)NumberTable.dcn(4);
				}
				if (Form1.FAN3)
				{
					array[NumberTable.dcn(2)] |= (byte)NumberTable.dcn(7);
				}
				if (Form1.FAN4)
				{
					array[NumberTable.dcn(2)] |= (byte)NumberTable.dcn(0);
				}
				this.sensorboard_client.Send(array, NumberTable.dcn(4));
			}
			catch
			{
			}
		}

		/// <summary>
		/// Returns at once if the coder port is missing. With the port open, it dispatches to the
		/// handler for the first active coder kind. If the port is closed, it tries to open it; a
		/// failed open returns silently and is retried on the next polling tick. The call that
		/// opens the port only writes an opening table (amv for C3I and QR, amj for Answer and
		/// IIC), so phase work starts on the following call.
		/// </summary>
		private void SendCoderCommand()
		{
			if (!Form1.porta_coder_exist)
			{
				return;
			}
			if (this.CoderPort.IsOpen)
			{
				if (Form1.Conn_C3I.IsActive)
				{
					this.ProcessCoderPhase();
				}
				else if (Form1.IICCODER_CONNESSO)
				{
					this.HandleIicCoder();
				}
				else if (Form1.ANSWER_CONNESSO)
				{
					this.HandleAnswerCoder();
				}
				else if (Form1.QRCODER_CONNESSO)
				{
					this.SendCoderCommand2();
				}
				return;
			}
			try
			{
				this.CoderPort.Open();
			}
			catch
			{
				return;
			}
			if (Form1.Conn_C3I.IsActive)
			{
				this.CoderPort.Write(Form1.Conn_C3I.Tables.amv, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amv.Length);
				Form1.fase_coder = ResourceLookup.GetString(44566);
			}
			else if (Form1.QRCODER_CONNESSO)
			{
				this.CoderPort.Write(Form1.Conn_C3I.Tables.amv, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amv.Length);
				Form1.fase_coder = ResourceLookup.GetString(44566);
			}
			else if (Form1.ANSWER_CONNESSO)
			{
				this.CoderPort.Write(Form1.Conn_C3I.Tables.amj, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amj.Length);
			}
			else if (Form1.IICCODER_CONNESSO)
			{
				this.CoderPort.Write(Form1.Conn_C3I.Tables.amj, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amj.Length);
				Form1.WAIT_IIC_RELEASE = NumberTable.dcn(2) != 0;
			}
		}

		/// <summary>
		/// A state machine over iicStep and fase_coder. In the request phase it copies four bytes
		/// from CodeEncoder's buffer into amz, appends an XOR checksum and writes the frame. The
		/// wait phase then watches result_iic and counts calls in iicWaitTicks. Exceptions are
		/// logged with their message.
		/// </summary>
		private void HandleIicCoder()
		{
			if (!Form1.IICCODER_CONNESSO)
			{
				this.iicStep = (byte)NumberTable.dcn(1);
			}
			try
			{
				byte step = this.iicStep;
				if (step == 0)
				{
					this.iicStep = (byte)NumberTable.dcn(2);
				}
				else if (step == NumberTable.dcn(2))
				{
					if (Form1.fase_coder == ResourceLookup.GetString(44550))
					{
						Form1.fase_coder = "";
					}
					else if (Form1.fase_coder == ResourceLookup.GetString(44605))
					{
						Form1.fase_coder = ResourceLookup.GetString(44589);
						byte[] collection = CodeEncoder.GetByteBuffer();
						// iic_code keeps the encoded characters for the display and storage step
						// after a result arrives.
						Form1.iic_code = string.Concat<char>(CodeEncoder.GetCharBuffer());
						Form1.result_iic = NumberTable.dcn(1) != 0;
						Form1.timeout_iic = NumberTable.dcn(1) != 0;
						this.iicWaitTicks = NumberTable.dcn(1);
						// The copied bytes must be placed before the XOR loop below so the
						// checksum covers them.
						Form1.Conn_C3I.Tables.amz[NumberTable.dcn(6)] = collection[NumberTable.dcn(1)];
						Form1.Conn_C3I.Tables.amz[NumberTable.dcn(7)] = collection[NumberTable.dcn(2)];
						Form1.Conn_C3I.Tables.amz[NumberTable.dcn(8)] = collection[NumberTable.dcn(4)];
						Form1.Conn_C3I.Tables.amz[NumberTable.dcn(9)] = collection[NumberTable.dcn(6)];
						// The checksum is the XOR of amz from the loop start up to the checksum
						// slot, then XORed with a constant, and it is stored in that slot before
						// the whole table is written.
						byte b2 = (byte)NumberTable.dcn(1);
						for (int i = NumberTable.dcn(1); i < NumberTable.dcn(10); i += NumberTable.dcn(2))
						{
							b2 ^= Form1.Conn_C3I.Tables.amz[i];
						}
						b2 = (byte)(b2 ^ NumberTable.dcn(6));
						Form1.Conn_C3I.Tables.amz[NumberTable.dcn(10)] = b2;
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amz, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amz.Length);
					}
					else if (Form1.fase_coder == ResourceLookup.GetString(44589))
					{
						// On a result, the code is cks_iic formatted with a resource pattern
						// followed by iic_code. It is shown upper-cased but stored in
						// datiiniettore unchanged, at index CodeEncoder.CodeLength.
						if (Form1.result_iic)
						{
							Form1.fase_coder = "";
							string text = Form1.cks_iic.ToString(ResourceLookup.GetString(44630)) + Form1.iic_code;
							Form1.InjectorTestForm.label_newcode.Text = text.ToUpper();
							Form1.datiiniettore[CodeEncoder.CodeLength].CODICE = text;
						}
						else
						{
							// The comparison uses ==, so the timeout branch runs only on the call
							// where iicWaitTicks equals the bound exactly. It then either restarts
							// the request phase or logs and shows a message, depending on
							// timeout_iic.
							this.iicWaitTicks += NumberTable.dcn(2);
							if (this.iicWaitTicks == NumberTable.dcn(12))
							{
								if (!Form1.timeout_iic)
								{
									Form1.fase_coder = ResourceLookup.GetString(44605);
								}
								else
								{
									PrintLogError(ResourceLookup.GetString(44624));
									MessageBox.Show(ResourceLookup.GetString(44671), ResourceLookup.GetString(44645), (MessageBoxButtons)NumberTable.dcn(1), (MessageBoxIcon)NumberTable.dcn(TIMEOUT_MSG_TICKET));
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				PrintLogError(ResourceLookup.GetString(44691) + ex.Message);
			}
		}

		/// <summary>
		/// Enumerates FTDI devices into a fixed-size array, closing CoderPort first so its name and
		/// baud rate can be changed. All coder-kind flags are assigned up front. Each device whose
		/// upper-cased Description matches one of four resource strings is opened by index to read
		/// its COM name, which goes onto CoderPort with a common baud rate and sets the matching
		/// kind flag and info label. With several matches, the last device scanned decides the port
		/// name, and more than one kind flag can end up set. Exceptions are swallowed.
		/// </summary>
		private void ScanCoderPorts()
		{
			try
			{
				this.ftdi = new FTDI();
				FTDI.FT_DEVICE_INFO_NODE[] array = new FTDI.FT_DEVICE_INFO_NODE[NumberTable.dcn(7)];
				if (this.CoderPort.IsOpen)
				{
					this.CoderPort.Close();
				}
				this.ftdi.GetDeviceList(array);
				Form1.Conn_C3I.IsActive = NumberTable.dcn(1) != 0;
				Form1.QRCODER_CONNESSO = NumberTable.dcn(1) != 0;
				Form1.ANSWER_CONNESSO = NumberTable.dcn(1) != 0;
				Form1.IICCODER_CONNESSO = NumberTable.dcn(1) != 0;
				bool found = NumberTable.dcn(1) != 0;
				for (int i = NumberTable.dcn(1); i < NumberTable.dcn(7); i += NumberTable.dcn(2))
				{
					if (array[i] != null)
					{
						if (array[i].Description.ToUpper() == ResourceLookup.GetString(44723))
						{
							this.ftdi.OpenByIndex((uint)i);
							string com;
							this.ftdi.GetCOMPort(out com);
							this.CoderPort.PortName = com;
							this.CoderPort.BaudRate = NumberTable.dcn(169);
							Form1.Conn_C3I.IsActive = NumberTable.dcn(2) != 0;
							this.coderInfoLabel.Text = ResourceLookup.GetString(44705);
							found = NumberTable.dcn(2) != 0;
							this.ftdi.Close();
						}
						if (array[i].Description.ToUpper() == ResourceLookup.GetString(44719))
						{
							this.ftdi.OpenByIndex((uint)i);
							string com;
							this.ftdi.GetCOMPort(out com);
							this.CoderPort.PortName = com;
							this.CoderPort.BaudRate = NumberTable.dcn(169);
							Form1.QRCODER_CONNESSO = NumberTable.dcn(2) != 0;
							this.coderInfoLabel.Text = ResourceLookup.GetString(44767);
							found = NumberTable.dcn(2) != 0;
							this.ftdi.Close();
						}
						if (array[i].Description.ToUpper() == ResourceLookup.GetString(44762))
						{
							this.ftdi.OpenByIndex((uint)i);
							string com;
							this.ftdi.GetCOMPort(out com);
							this.CoderPort.PortName = com;
							this.CoderPort.BaudRate = NumberTable.dcn(169);
							Form1.ANSWER_CONNESSO = NumberTable.dcn(2) != 0;
							this.coderInfoLabel.Text = ResourceLookup.GetString(44745);
							found = NumberTable.dcn(2) != 0;
							this.ftdi.Close();
						}
						else if (array[i].Description.ToUpper() == ResourceLookup.GetString(44790))
						{
							this.ftdi.OpenByIndex((uint)i);
							string com;
							this.ftdi.GetCOMPort(out com);
							this.CoderPort.PortName = com;
							this.CoderPort.BaudRate = NumberTable.dcn(169);
							Form1.IICCODER_CONNESSO = NumberTable.dcn(2) != 0;
							this.coderInfoLabel.Text = ResourceLookup.GetString(44792);
							found = NumberTable.dcn(2) != 0;
							this.ftdi.Close();
						}
					}
				}
				// If nothing matched, the kind flags are assigned again and the port name is
				// emptied, which makes the existence check in OnTimerTick trigger another scan.
				if (!found)
				{
					Form1.Conn_C3I.IsActive = NumberTable.dcn(1) != 0;
					Form1.QRCODER_CONNESSO = NumberTable.dcn(1) != 0;
					Form1.ANSWER_CONNESSO = NumberTable.dcn(1) != 0;
					this.CoderPort.PortName = "";
					if (this.CoderPort.IsOpen)
					{
						this.CoderPort.Close();
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// With a license error, only the status text is updated, showing the connection's
		/// LastMessage. Otherwise it acts only while vialibera_coder is set: fase_coder selects the
		/// table to write, most phases assign vialibera_coder and set bytes_attesi to the expected
		/// reply length, and some empty fase_coder so they run once.
		/// </summary>
		private void ProcessCoderPhase()
		{
			if (Form1.CODER_LICENZA_ERRATA)
			{
				this.StatusLabel.Text = ResourceLookup.GetString(44772) + Form1.Conn_C3I.LastMessage;
				return;
			}
			try
			{
				if (Form1.vialibera_coder)
				{
					// For the QR coder, one specific status text with no pending phase starts the
					// phase compared at the end of this chain.
					if (Form1.QRCODER_CONNESSO && this.StatusLabel.Text == ResourceLookup.GetString(44779) && Form1.fase_coder == "")
					{
						Form1.fase_coder = ResourceLookup.GetString(44826);
					}
					string text = Form1.fase_coder;
					if (text == ResourceLookup.GetString(44810))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amv, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amv.Length);
						// Thread.Sleep blocks the calling thread for the NumberTable delay between
						// the amv and aml writes.
						Thread.Sleep(NumberTable.dcn(164));
						this.CoderPort.Write(Form1.Conn_C3I.Tables.aml, NumberTable.dcn(1), Form1.Conn_C3I.Tables.aml.Length);
					}
					else if (text == ResourceLookup.GetString(44859))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(51);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amn, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amn.Length);
					}
					else if (text == ResourceLookup.GetString(44843))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(9);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amm, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amm.Length);
					}
					else if (text == ResourceLookup.GetString(44895))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.fase_coder = "";
						Form1.bytes_attesi = NumberTable.dcn(11);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amk, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amk.Length);
					}
					else if (text == ResourceLookup.GetString(44867))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(10);
						Form1.fase_coder = "";
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amr, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amr.Length);
						if (Form1.QRCODER_CONNESSO)
						{
							this.CoderPort.Write(Form1.Conn_C3I.Tables.amy, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amy.Length);
						}
					}
					else if (text == ResourceLookup.GetString(44915))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						// A fresh all buffer and a reset RequestCount restart the progress bar
						// that OnTimerTick drives from RequestCount.
						Form1.Conn_C3I.all = new byte[NumberTable.dcn(563)];
						Form1.Conn_C3I.RequestCount = NumberTable.dcn(1);
						Form1.bytes_attesi = NumberTable.dcn(1029);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.ams, NumberTable.dcn(1), Form1.Conn_C3I.Tables.ams.Length);
					}
					else if (text == ResourceLookup.GetString(44897))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(1029);
						this.StatusLabel.ForeColor = Color.Black;
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amt, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amt.Length);
						// Without rimuove_ACK, fase_coder is left unchanged, so amt is sent again
						// on the next call that finds vialibera_coder set.
						if (Form1.rimuove_ACK)
						{
							Form1.fase_coder = "";
							Form1.rimuove_ACK = NumberTable.dcn(1) != 0;
						}
					}
					else if (text == ResourceLookup.GetString(44909))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						this.StatusLabel.ForeColor = Color.Red;
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amu, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amu.Length);
					}
					else if (text == ResourceLookup.GetString(44906))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(33);
						Form1.fase_coder = "";
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amq, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amq.Length);
						// The sent amq bytes are logged, each formatted by ByteFormatter and
						// joined with a resource separator.
						string sent = string.Join(ResourceLookup.GetString(44943), Form1.Conn_C3I.Tables.amq.Select<byte, string>(Form1.ByteFormatter.Instance.FormatWithPattern).ToArray<string>());
						PrintLogDebug(ResourceLookup.GetString(44937) + sent);
					}
					else if (text == ResourceLookup.GetString(44947))
					{
						// This phase and the next do not touch vialibera_coder or bytes_attesi.
						Form1.fase_coder = "";
						this.invia_PWM1(Form1.TRIGGER_ATTUALE);
					}
					else if (text == ResourceLookup.GetString(44933))
					{
						Form1.fase_coder = "";
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amx, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amx.Length);
					}
					else if (text == ResourceLookup.GetString(44826))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.fase_coder = "";
						Form1.bytes_attesi = NumberTable.dcn(10);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amy, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amy.Length);
					}
					// Phases that do not set bytes_attesi reuse its previous value here, so the
					// serial DataReceived event fires at the last expected length.
					this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Handles a smaller phase set for the Answer coder: two phases write amk or amr with their
		/// reply lengths and empty fase_coder, and two others only empty it. As in
		/// ProcessCoderPhase, it acts only while vialibera_coder is set and updates
		/// ReceivedBytesThreshold afterwards. Errors are logged rather than swallowed.
		/// </summary>
		private void HandleAnswerCoder()
		{
			try
			{
				if (Form1.vialibera_coder)
				{
					string text = Form1.fase_coder;
					if (text == ResourceLookup.GetString(44960))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.fase_coder = "";
						Form1.bytes_attesi = NumberTable.dcn(11);
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amk, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amk.Length);
					}
					else if (text == ResourceLookup.GetString(45012))
					{
						Form1.vialibera_coder = NumberTable.dcn(1) != 0;
						Form1.bytes_attesi = NumberTable.dcn(10);
						Form1.fase_coder = "";
						this.CoderPort.Write(Form1.Conn_C3I.Tables.amr, NumberTable.dcn(1), Form1.Conn_C3I.Tables.amr.Length);
					}
					else if (text == ResourceLookup.GetString(44996))
					{
						Form1.fase_coder = "";
					}
					else if (text == ResourceLookup.GetString(45006))
					{
						Form1.fase_coder = "";
					}
					this.CoderPort.ReceivedBytesThreshold = Form1.bytes_attesi;
				}
			}
			catch (Exception ex)
			{
				PrintLogError(ResourceLookup.GetString(45040) + ex.Message);
			}
		}
	}
}
