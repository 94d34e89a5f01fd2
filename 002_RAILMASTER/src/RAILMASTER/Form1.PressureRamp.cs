/*
 * Adds helpers to the main form: status pop-ups, a pressure ramp, stroke sample collection, an
 * operator-name prompt and disposal. The ramp is a state machine in currPressureRamp.state.
 * Setting state 1 and then calling RunRampPressure repeatedly sends the start, intermediate and
 * destination setpoints in turn, each waiting on PRESSIONE_ATTUALE. Stroke values only reach
 * list_stroke between CollStroke(true) and CollStroke(false).
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using log4net;
using Connections;
using Support2;

namespace RAILMASTER
{
	public partial class Form1 : System.Windows.Forms.Form, CommunicationMember
	{
		/// <summary>
		/// Maps the status string to a localized message box: the first two matches show an error
		/// icon and the last two an information icon. Any other status shows nothing.
		/// </summary>
		private void ShowTestStatus(object sender, System.EventArgs e)
		{
			string status = GetStatusMessage();

			if (status == ResourceLookup.GetString(86020))
			{
				MessageBox.Show(ResourceLookup.GetString(86023), ResourceLookup.GetString(86073), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (status == ResourceLookup.GetString(86061))
			{
				MessageBox.Show(ResourceLookup.GetString(86056), ResourceLookup.GetString(86073), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (status == ResourceLookup.GetString(86106))
			{
				MessageBox.Show(ResourceLookup.GetString(86086), ResourceLookup.GetString(86090), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (status == ResourceLookup.GetString(86128))
			{
				MessageBox.Show(ResourceLookup.GetString(86131), ResourceLookup.GetString(86090), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void ShowSecondTestStatus(object sender, System.EventArgs e)
		{
			string status = ValidateConfiguration();

			if (status == ResourceLookup.GetString(86121))
			{
				MessageBox.Show(ResourceLookup.GetString(86164), ResourceLookup.GetString(86158), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (status == ResourceLookup.GetString(86194))
			{
				MessageBox.Show(ResourceLookup.GetString(86205), ResourceLookup.GetString(86158), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			else if (status == ResourceLookup.GetString(86191))
			{
				MessageBox.Show(ResourceLookup.GetString(86187), ResourceLookup.GetString(86239), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else if (status == ResourceLookup.GetString(86213))
			{
				MessageBox.Show(ResourceLookup.GetString(86208), ResourceLookup.GetString(86239), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		#region PRESSURE RAMP

		/// <summary>
		/// Shared by StopRampPressure and RunRampPressure so a stop cannot land between reading the
		/// state and writing the next one; RampPressureOff reads the state without it.
		/// </summary>
		private static readonly object rampPressureSync = new object();

		public static void StopRampPressure()
		{
			lock (rampPressureSync)
			{
				currPressureRamp.state = 0;
			}
		}
		public static void RunRampPressure()
		{
			string pressure;
			lock (rampPressureSync)
			{
			byte currentState = currPressureRamp.state;
			// Each call advances at most one step, and state 0 or any unknown value does nothing.
			// For example, with start_pressure 500, case 2 moves on only once PRESSIONE_ATTUALE
			// exceeds 470. With intermediate_pressure 800, case 3 needs a reading above 730.
			switch (currentState)
			{
				case 1: //phase -1 : set start pressure
					pressure = calcola_pressione(currPressureRamp.start_pressure);
					PRESSIONE_SETTATA = currPressureRamp.start_pressure;
					// PRESSIONE_SETTATA keeps the target in the same units as the ramp fields,
					// while the queued one-shot command carries calcola_pressione's conversion.
					aggiungicomando_oneshot(comando.SET_IMPOSTA_PRESSIONE + "3B" + pressure);
					currPressureRamp.state = 2;
					break;
				case 2: //Wait stability
					if (PRESSIONE_ATTUALE > currPressureRamp.start_pressure - 30)
					{
						//Set intermediate pressure
						pressure = calcola_pressione(currPressureRamp.intermediate_pressure);
						PRESSIONE_SETTATA = currPressureRamp.intermediate_pressure;
						aggiungicomando_oneshot(comando.SET_IMPOSTA_PRESSIONE + "3B" + pressure);
						currPressureRamp.state = 3;

					}
					break;
				case 3: //wait intermediate pressure
					if (PRESSIONE_ATTUALE > currPressureRamp.intermediate_pressure - 70)
					{
						pressure = calcola_pressione(currPressureRamp.dest_pressure);
						PRESSIONE_SETTATA = currPressureRamp.dest_pressure;
						aggiungicomando_oneshot(comando.SET_IMPOSTA_PRESSIONE + "3B" + pressure);
						currPressureRamp.state = 0;

						// Once the final setpoint is sent, free pump or injector tests hand
						// pressure control to FreeTestForm.
						if ((TESTINCORSO_FREEPUMP == true) || (TESTINCORSO_FREEINJ == true))
						{
							FreeTestForm.attiva_controllo_pressione = true;
						}
					}
					break;
				default:
					break;
			}
			}


		}

		public static bool RampPressureOff()
		{
			if (currPressureRamp.state == 0)
				return true;

			return false;
		}
		#endregion

		#region Gestione flag raccolta dati

		/// <summary>
		/// The flag is stored in splashShown, so anything else writing that field also starts or
		/// stops stroke collection.
		/// </summary>
		private static bool StrokeCollecting
		{
			get { return splashShown; }
			set { splashShown = value; }
		}

		/// <summary>
		/// Passing true clears earlier samples before enabling; false only stops appending and
		/// keeps the data.
		/// </summary>
		public static void CollStroke(bool status)
		{
			if (status)
				list_stroke.Clear();
			StrokeCollecting = status;
		}

		public static void AddStroke(float value)
		{
			if (StrokeCollecting)
				list_stroke.Add((double)value);
		}

		/// <summary>
		/// Returns the live list itself, so later AddStroke calls still change what the caller
		/// holds.
		/// </summary>
		public static List<double> GetListStroke()
		{
			return list_stroke;
		}

		#endregion

		/// <summary>
		/// Opens the input dialog modally and copies its operatorName once it closes, whatever way
		/// it was closed.
		/// </summary>
		private void AskOperatorName(object sender, System.EventArgs e)
		{

			FormInput f15 = new FormInput();
			f15.label_scritta.Text = "NOME OPERATORE";
			f15.ShowDialog();

			operatorName = f15.operatorName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
