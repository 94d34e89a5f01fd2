/*
 * Handles coded-injector entry and sets the pulser high voltage for the injector at
 * INIETTORE_DA_TESTARE. Six checkbox handlers work the same way: a slot is accepted only when
 * CalibrationFileExists is true, the code read from the fic dialog has length LENGTH_CODE_OBJ and
 * CONTROLLACODICE passes. The accepted code is stored in Form1.datiiniettore[n].OLD_CODICE.
 * RunInjectionTest and StopTest start and stop PulserBoard. ReadInjectorVoltage takes the voltage
 * from the record's IsaV string. RunVoltageTest uses CalculateVoltage, which picks a column of
 * IsaL by PreviousCode and a row or interpolation from three breakpoint windows, so PreviousCode
 * and INIETTORE_DA_TESTARE must be set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;



using Support2;

using log4net;

namespace RAILMASTER
{
	/// <summary>
	/// Descrizione di riepilogo per FormTestIniettore.
	/// </summary>
	public partial class FormTestIniettore : System.Windows.Forms.Form
	{
		#region windows
		/// <summary>
		/// Pulisce le risorse in uso.
		/// </summary>
		
		#region WINDOWS FORM
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on explicit disposal, while base.Dispose runs on
			// both the explicit and the finalizer path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#endregion
		#region FUNZIONI
		/// <summary>
		/// StartInjection is called only after the injection type, rate and pulse time are set. Any
		/// mode other than the single-shot constant selects multi-shot.
		/// </summary>
		private void RunInjectionTest(uint OpeningTime, ushort Frequency, string mode, int injector)
		{
			if(mode==Costanti.MODO_INIEZIONE_SINGLESHOT)
			{
				PulserBoard.SetInjtype(PulserBoard.InjType.SingleShot);
			}
			else
			{
				//Multishot o altro
				PulserBoard.SetInjtype(PulserBoard.InjType.MultiShot);
			}
			PulserBoard.SetInjRate(Frequency);
			PulserBoard.SetPulseTime(OpeningTime);
			PulserBoard.StartInjection();
			Form1.PrintLogDetail(Costanti.MODO_TEST_INIETTORI_ACCENDI);
		}
		/// <summary>
		/// Stops the board started by RunInjectionTest and logs the off event through Form1.
		/// </summary>
		private void StopTest()
		{
			PulserBoard.StopInjection();
			Form1.PrintLogDetail(Costanti.MODO_TEST_INIETTORI_SPEGNI);
		}
		/// <summary>
		/// Acts only when the record at INIETTORE_DA_TESTARE is a CODINJ_DELPHI injector of type
		/// CODINJTYPE_PI2, comparing both in upper case.
		/// </summary>
		private void ReadInjectorVoltage(int injector)
		{

			if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == Costanti.CODINJ_DELPHI)
			{
				if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType.ToUpper() == Costanti.CODINJTYPE_PI2)
				{
					// The last split piece is dropped and the rest reversed into ParsedFields. For
					// example, "10|20|30|" splits to 10, 20, 30 and an empty piece, becomes 10,
					// 20, 30, then is reversed to 30, 20, 10.
					string[] newValues = Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaV.Split(new Char[] { '|' });
					List<string> EliminaUltimo = new List<string>(newValues);
					EliminaUltimo.RemoveAt(EliminaUltimo.Count - 1);
					newValues = EliminaUltimo.ToArray();
					ParsedFields = new string[newValues.Length];
					for (int i = 0; i < newValues.Length; i = i + 1)
					{
						ParsedFields[i] = newValues[newValues.Length - (1 + i)];
					}
					// ParsedFields[0] is the last kept value of IsaV. An IsaV with no '|' leaves
					// ParsedFields empty, so this read throws, and Convert.ToByte throws on text
					// that is not a number from 0 to 255.
					byte HV = Convert.ToByte(ParsedFields[0]);
					if (HV != Costanti.C_ZERO_BYTE)
					{
						// HV is replaced by the value SetHighVoltage returns, and that returned
						// value is what the label shows.
						HV = PulserBoard.SetHighVoltage(HV, true, true);
						// The voltage is appended to the progress label only when the login
						// matches CODOP.
						if (Form1.LOGIN == Costanti.CODOP) label_testincorso.Text = label_testincorso.Text + Costanti.TEXT_HIGHVOLTAGE + HV;
					}

				}
			}
		}


		/// <summary>
		/// Acts only when the box has become checked, so setting Checked to false below re-enters
		/// as a no-op.
		/// </summary>
		private void OnCodeEntry1Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj1.Checked)
			{
				// Without a calibration file no code can be entered, and the box is unchecked.
				bool evil = CalibrationFileExists();
				if (evil==true)
				{
					// The dialog result is not examined. Whatever fic.code holds after the dialog
					// closes is used.
					DialogResult result12 = fic.ShowDialog();
					textBox1.Text = fic.code;
					// The length check comes before CONTROLLACODICE, so codes of the wrong length
					// never reach the content check.
					if(textBox1.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						// CONTROLLACODICE sees the text as typed, and upper-casing happens only
						// after it passes.
						if(!CONTROLLACODICE(textBox1.Text, 1))
						{
							textBox1.Text = "";
							// Storing the cleared text also blanks OLD_CODICE, so a rejected entry
							// leaves no earlier code behind.
							Form1.datiiniettore[1].OLD_CODICE = textBox1.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj1.Checked = false;
						}
						else
						{
							textBox1.Text = textBox1.Text.ToUpper();
							Form1.datiiniettore[1].OLD_CODICE = textBox1.Text;
							CodedCheckInj1.Checked = true;
							// On acceptance the slot's CODIFICA_INJ flag is cleared and its icon
							// reset. The box stays checked.
							CODIFICA_INJ[1] = false;
							ClearInjectorIcon(1);
						}
					}
					else
					{
						textBox1.Text = "";
						Form1.datiiniettore[1].OLD_CODICE = textBox1.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj1.Checked = false;
						return;
					}
				}
				else
				{
					// The return statements in these branches end the handler with the box
					// cleared.
					CodedCheckInj1.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Same as the first handler, for box 2 and entry 2.
		/// </summary>
		private void OnCodeEntry2Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj2.Checked)
			{
				bool evil = CalibrationFileExists();
				if (evil==true)
				{
					DialogResult result12 = fic.ShowDialog();
					textBox2.Text = fic.code;
					if(textBox2.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						if(!CONTROLLACODICE(textBox2.Text, 2))
						{
							textBox2.Text = "";
							Form1.datiiniettore[2].OLD_CODICE = textBox2.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj2.Checked = false;
						}
						else
						{
							textBox2.Text = textBox2.Text.ToUpper();
							Form1.datiiniettore[2].OLD_CODICE = textBox2.Text;
							CodedCheckInj2.Checked = true;
							CODIFICA_INJ[2] = false;
							ClearInjectorIcon(2);
						}
					}
					else
					{
						textBox2.Text = "";
						Form1.datiiniettore[2].OLD_CODICE = textBox2.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj2.Checked = false;
						return;
					}
				}
				else
				{
					CodedCheckInj2.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Same as the first handler, for box 3 and entry 3.
		/// </summary>
		private void OnCodeEntry3Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj3.Checked)
			{
				bool evil = CalibrationFileExists();
				if (evil==true)
				{
					DialogResult result12 = fic.ShowDialog();
					textBox3.Text = fic.code;
					if(textBox3.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						if(!CONTROLLACODICE(textBox3.Text, 3))
						{
							textBox3.Text = "";
							Form1.datiiniettore[3].OLD_CODICE = textBox3.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj3.Checked = false;
						}
						else
						{
							textBox3.Text = textBox3.Text.ToUpper();
							Form1.datiiniettore[3].OLD_CODICE = textBox3.Text;
							CodedCheckInj3.Checked = true;
							CODIFICA_INJ[3] = false;
							ClearInjectorIcon(3);
						}
					}
					else
					{
						textBox3.Text = "";
						Form1.datiiniettore[3].OLD_CODICE = textBox3.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj3.Checked = false;
						return;
					}
				}
				else
				{
					CodedCheckInj3.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Same as the first handler, for box 4 and entry 4.
		/// </summary>
		private void OnCodeEntry4Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj4.Checked)
			{
				bool evil = CalibrationFileExists();
				if (evil==true)
				{
					DialogResult result12 = fic.ShowDialog();
					textBox4.Text = fic.code;
					if(textBox4.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						if(!CONTROLLACODICE(textBox4.Text, 4))
						{
							textBox4.Text = "";
							Form1.datiiniettore[4].OLD_CODICE = textBox4.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj4.Checked = false;
						}
						else
						{
							textBox4.Text = textBox4.Text.ToUpper();
							Form1.datiiniettore[4].OLD_CODICE = textBox4.Text;
							CodedCheckInj4.Checked = true;
							CODIFICA_INJ[4] = false;
							ClearInjectorIcon(4);
						}
					}
					else
					{
						textBox4.Text = "";
						Form1.datiiniettore[4].OLD_CODICE = textBox4.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj4.Checked = false;
						return;
					}
				}
				else
				{
					CodedCheckInj4.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Same as the first handler, for box 5 and entry 5.
		/// </summary>
		private void OnCodeEntry5Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj5.Checked)
			{
				bool evil = CalibrationFileExists();
				if (evil==true)
				{
					DialogResult result12 = fic.ShowDialog();
					textBox5.Text = fic.code;
					if(textBox5.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						if(!CONTROLLACODICE(textBox5.Text, 5))
						{
							textBox5.Text = "";
							Form1.datiiniettore[5].OLD_CODICE = textBox5.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj5.Checked = false;
						}
						else
						{
							textBox5.Text = textBox5.Text.ToUpper();
                            Form1.datiiniettore[5].OLD_CODICE = textBox5.Text;
							CodedCheckInj5.Checked = true;
							CODIFICA_INJ[5] = false;
							ClearInjectorIcon(5);
						}
					}
					else
					{
						textBox5.Text = "";
						Form1.datiiniettore[5].OLD_CODICE = textBox5.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj5.Checked = false;
						return;
					}
				}
				else
				{
					CodedCheckInj5.Checked = false;
					return;
				}
			}
		}
		/// <summary>
		/// Same as the first handler, for box 6 and entry 6.
		/// </summary>
		private void OnCodeEntry6Clicked(object sender, System.EventArgs e)
		{
			if (CodedCheckInj6.Checked)
			{
				bool evil = CalibrationFileExists();
				if (evil == true)
				{
					DialogResult result12 = fic.ShowDialog();
					textBox6.Text = fic.code;
					if (textBox6.Text.Length == Costanti.LENGTH_CODE_OBJ)
					{
						if (!CONTROLLACODICE(textBox6.Text, 6))
						{
							textBox6.Text = "";
							Form1.datiiniettore[6].OLD_CODICE = textBox6.Text;
							MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
							CodedCheckInj6.Checked = false;
						}
						else
						{
							textBox6.Text = textBox6.Text.ToUpper();
							Form1.datiiniettore[6].OLD_CODICE = textBox6.Text;
							CodedCheckInj6.Checked = true;
							CODIFICA_INJ[6] = false;
							ClearInjectorIcon(6);
						}
					}
					else
					{
						textBox6.Text = "";
						Form1.datiiniettore[6].OLD_CODICE = textBox6.Text;
						MessageBox.Show(Costanti.MESSAGEBOX_CODICE_INIETTORE_INCORRETTO);
						CodedCheckInj6.Checked = false;
						return;
					}
				}
				else
				{
					CodedCheckInj6.Checked = false;
					return;
				}
			}
		}

		#region codifiche via codice
		/// <summary>
		/// Only the entry matched by CODINJ_IXDALIN and CODINJTYPE_EV14 sets a voltage. A C_ZERO_BYTE
		/// result from CalculateVoltage leaves the board voltage as it is.
		/// </summary>
		private void RunVoltageTest(int iniettore, bool abilitato)
		{
			if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == Costanti.CODINJ_IXDALIN)
			{
				if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType.ToUpper() == Costanti.CODINJTYPE_EV14)
				{
					// The argument is passed unchanged, and CalculateVoltage divides it by 4
					// before comparing it with the breakpoints.
					byte HV = CalculateVoltage(iniettore);

					if (HV != Costanti.C_ZERO_BYTE)
					{
						if (iniettore >= 16)
						{
							HV = PulserBoard.SetHighVoltage(HV, false, false);
						}
						else
						{
							HV = PulserBoard.SetHighVoltage(HV, false, false);
						}
						
						if (Form1.LOGIN == Costanti.CODOP) label_testincorso.Text = label_testincorso.Text + Costanti.TEXT_HIGHVOLTAGE + HV;
					}
				}
			}
		}
		/// <summary>
		/// Returns 0 when PreviousCode is empty or is not found in IsaL. Otherwise the result is a
		/// value from one of three rows, or one interpolated between two rows, chosen by where p/4
		/// falls.
		/// </summary>
		private byte CalculateVoltage(int p)
		{
			//valori di default
			byte tothers = 0;

			// Integer division: for example, 37 becomes 9. This scaled p is what is compared with
			// the lower, middle and upper breakpoints.
			p = p / 4;

			//array in base alla tensione che ho
			string[] newValues = Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaL.Split(new Char[] { '|' });
			byte valore = (byte)0;
			bool trovato = false;
			// IsaL needs at least two pieces for this test. When the first two match each other
			// and PreviousCode, column 7 is used instead of the index 0 the scan would find.
			if (newValues[0] == newValues[1] && PreviousCode == newValues[0])
			{
				valore = (byte)7;
				trovato = true;
			}
			else
			{
				// valore counts the pieces before the match. For example, IsaL "A|B|C" with
				// PreviousCode "B" gives column 1.
				foreach (string lprs in newValues)
				{
					if (lprs == PreviousCode)
					{
						trovato = true;
						break;
					}
					valore = (byte)(valore + 1);
				}
			}
			//se è una codifica fuori dalla tabella sotto ha valori tutti a null
			if ((trovato == true) && (PreviousCode != ""))
			{
				// Each window string yields pieces from Util.EnclosedStrings. The first piece is
				// the breakpoint and the second is a '|' row of values indexed by valore.
				IEnumerable<string> newValues2 = Util.EnclosedStrings(Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaVLP, Costanti.EndOFWindowLIKE, Costanti.StartOFWindowLIKE);
				IEnumerable<string> newValues3 = Util.EnclosedStrings(Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaVMP, Costanti.EndOFWindowLIKE, Costanti.StartOFWindowLIKE);
				IEnumerable<string> newValues4 = Util.EnclosedStrings(Form1.datiiniettore[INIETTORE_DA_TESTARE].IsaVNP, Costanti.EndOFWindowLIKE, Costanti.StartOFWindowLIKE);
					
				byte lower = 0;
				byte middle = 0;
				byte upper = 0;
				string[] etichette = new string[4];;
				string[] valori = new string[4];
				string[] valori1 = new string[4];;
				string[] valori2 = new string[4];

				byte cpl = 0;
				// The arrays hold four pieces, so a window yielding more than four would overflow
				// them.
				foreach (string listalegend in newValues2)
				{
					etichette[cpl] = listalegend;
					cpl = (byte)(cpl + 1);
				}
				// The lower and upper breakpoints must be numeric, but an empty middle breakpoint
				// leaves middle at 0.
				lower = Convert.ToByte(etichette[0]);
				string lowerRow = etichette[1];
				char[] lowerSeparator = { '|' };
				valori = lowerRow.Split(lowerSeparator);

				cpl = 0;
				foreach (string listalegend in newValues3)
				{
					valori1[cpl] = listalegend;
					cpl = (byte)(cpl + 1);
				}
				// With middle at 0 the table acts as two points: any p strictly between lower and
				// upper falls into the middle-to-upper branch, which then interpolates from lower
				// to upper.
				if (valori1[0] != "")
				{
					middle = Convert.ToByte(valori1[0]);
				}
				string middleRow = valori1[1];
				char[] middleSeparator = { '|' };
				valori1 = middleRow.Split(middleSeparator);

				cpl = 0;
				foreach (string listalegend in newValues4)
				{
					valori2[cpl] = listalegend;
					cpl = (byte)(cpl + 1);
				}
				upper = Convert.ToByte(valori2[0]);
				string upperRow = valori2[1];
				char[] upperSeparator = { '|' };
				valori2 = upperRow.Split(upperSeparator);

				// The checks run in order. At or below lower the lower-row value is used as is,
				// and the equality with middle is tested before the two open ranges.
				if (p <= lower)
				{
					tothers = Convert.ToByte(valori[valore]);	//SOTTO IL VALORE MINIMO	//Al di sotto della tabella
				}
				else if (p >= upper)											//SOPRA IL VALORE MASSIMO	//Al di sopra della tabella
				{
					// At or above upper, the upper-row value is used as is, with no interpolation.
					tothers = Convert.ToByte(valori2[valore]);
				}
				else if (p == middle)
				{
					tothers = Convert.ToByte(valori1[valore]);				//UGUALE AL VALORE INTERMEDIO
				}
				else if (p > lower && p < middle)
				{
					// Math.Round uses round-half-to-even, so an interpolated 52.5 becomes 52.
					tothers = (byte)Math.Round(Interpolator.Interpolate((Double)p, (Double)lower, (Double)middle, Convert.ToByte(valori[valore]), Convert.ToByte(valori1[valore])));
				}
				else if (p > middle && p < upper)
				{
					// For example, lower 10, middle 0, upper 30 and p 20 interpolates between the
					// lower and upper row values at column valore.
					if (middle == 0)
					{
						tothers = (byte)Math.Round(Interpolator.Interpolate((Double)p, (Double)lower, (Double)upper, Convert.ToByte(valori[valore]), Convert.ToByte(valori2[valore])));
					}
					else
					{
						tothers = (byte)Math.Round(Interpolator.Interpolate((Double)p, (Double)middle, (Double)upper, Convert.ToByte(valori1[valore]), Convert.ToByte(valori2[valore])));
					}
				}
				else
				{
					// This branch interpolates only when middle is 0. Otherwise tothers keeps its
					// default of 0.
					if (middle == 0)
					{
						tothers = (byte)Math.Round(Interpolator.Interpolate((Double)p, (Double)lower, (Double)upper, Convert.ToByte(valori[valore]), Convert.ToByte(valori2[valore])));
					}
				}
			}
			// Returns 0 when PreviousCode is empty or not found. RunVoltageTest then skips the
			// voltage change if 0 equals C_ZERO_BYTE.
			return tothers;
		}

		#endregion 

		#endregion
	}
}
