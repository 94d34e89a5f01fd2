/*
 * Runs two step-by-step bench measurements, an injector flow test and a backflow test, each called
 * repeatedly while FASE_TEST selects the current step. The first step drains the cylinder, resets
 * measurement state and labels, fills in default test parameters, starts the pump and queues valve
 * and meter commands through Form1.aggiungicomando_oneshot. A pressure step then waits for the
 * bench pressure to sit in a tolerance band around the test's SettedPressure, and aborts with
 * DISATTIVAZIONE_TEST if the countdown in Form1.QUANTOMANCA gets too low first. Next the injector
 * is driven, either through the pulser board (RunInjectionTest) or through SendInjectionCommands.
 * A final step stores the measured flow in RISULTATO_TEST; the backflow test also checks it
 * against sogliamin and sogliamax, writes a report row and updates the local database. State is
 * shared through Form1 fields and through the form's fields INIETTORE_DA_TESTARE,
 * TEST_DA_ESEGUIRE, INDICE_TEST and FASE_TEST.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Support2;
using Dundas.Charting.WinControl;


namespace RAILMASTER
{
	#region FormTestIniettore class
	public partial class FormTestIniettore : Form
	{
		/// <summary>Funzione per ottenere misure nel test di portata iniettore</summary>
		private void RunTestPhase()
		{
			// num2 and num3 are the two pulse-time values passed to SendInjectionCommands when the
			// pulser path is not used.
			float num2;
			float num3;
			string cf;

			// The phase is relative: a table value is subtracted from FASE_TEST to map it onto
			// cases 0 to 3, and any other result returns without doing anything.
			switch (FASE_TEST - NumberTable.GetInt(2))
			{
				default:
					return;
				case 0:
					// The drain command is queued before the pump is started further down, so the
					// cylinder is emptied before a new measurement.
					cf = Form1.comando.SCARICO_CILINDRO;
					Form1.aggiungicomando_oneshot(cf);
					Form1.STATO_CILINDRO = ResourceLookup.GetString(63142);
					label_measures.Text = ResourceLookup.GetString(63138);
					progressBar2.Value = NumberTable.GetInt(1);
					// The measurement counter goes to -1 and the counting flag is set before any
					// new reading arrives, so earlier readings don't count toward this test.
					Form1.MISURE_CILINDRO_ATTUALI = -1;
					Form1.conta_misure = (NumberTable.GetInt(1) != 0);
					Form1.TIPO_MISURA = ResourceLookup.GetString(63149);
					STEP_ATTUALE = NumberTable.GetInt(1);
					label_testincorso.Text = ResourceLookup.GetString(63189) + INIETTORE_DA_TESTARE.ToString() + ResourceLookup.GetString(63186);
					label_nominal.Text = ResourceLookup.GetString(63171);
					label_range.Text = ResourceLookup.GetString(63171);
					label_newcode.Text = "";
					listView1.Items[INDICE_TEST].BackColor = Color.LightGreen;
					Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);

					// Zero or too-short values in the test record are replaced by table defaults
					// and written back into Form1.datitest, so StartPump and the later phases all
					// read the same corrected values.
					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MotorSpeed == 0)
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MotorSpeed = NumberTable.GetInt(505);
					}

					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure == 0)
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure = NumberTable.GetInt(806);
					}

					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TestTime < NumberTable.GetInt(42))
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TestTime = NumberTable.GetInt(80);
					}

					StartPump(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MotorSpeed, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TestTime);
					Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_ON);
					Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
					Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);

					// A FlowDivisor equal to one table value is replaced by another before the
					// test runs.
					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowDivisor == NumberTable.GetFloat(8))
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowDivisor = NumberTable.GetFloat(9);
					}

					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate == 0)
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate = NumberTable.GetInt(24);
					}

					Form1.INJECTIONRATE_ATTUALE = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate;
					((Control)chart1).Visible = (NumberTable.GetInt(1) != 0);
					Form1.AGGIORNA_GRAFICO_INIETTORE = (NumberTable.GetInt(1) != 0);
					Form1.GRAFICO_PRONTO = (NumberTable.GetInt(1) != 0);

					// The label shows either a placeholder or TotalPulseTime, depending on the
					// per-injector flag, but in simulator mode the next check always shows the
					// time.
					if (!MOSTRA_TEMPO_DI_APERTURA[INIETTORE_DA_TESTARE])
					{
						label_tempoapertura.Text = ResourceLookup.GetString(63171);
					}
					else
					{
						label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString(ResourceLookup.GetString(63183));
					}

					if (Form1.SIMULATORE)
					{
						label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString(ResourceLookup.GetString(63183));
					}

					statusLabel.Text = ResourceLookup.GetString(63177);
					// counter3_secondi at -1 marks the pressure settle wait as not started; case 1
					// starts it.
					Form1.counter3_secondi = -1;
					Form1.PrintLog(label_testincorso.Text);
					// FASE_TEST is set before CheckInjectorPreconditions runs, so following calls
					// take the next phase unless that method changes it.
					FASE_TEST = NumberTable.GetInt(4);
					CheckInjectorPreconditions();
					return;
				case 1:
					string value;

					// Case 1: the band is strict on both sides, setpoint ± a table tolerance. With
					// setpoint 1000 and tolerance 50, readings from 951 to 1049 pass, while 950
					// and 1050 fall outside.
					if (Form1.PRESSIONE_ATTUALE > Form1.PRESSIONE_SETTATA - NumberTable.GetInt(69) && Form1.PRESSIONE_ATTUALE < Form1.PRESSIONE_SETTATA + NumberTable.GetInt(69))
					{
						// Being inside the band of the current setpoint is not enough: if it
						// differs from the test's SettedPressure, a wait runs first and then the
						// new setpoint is sent, and the phase only advances on a later call when
						// both agree.
						if (Form1.PRESSIONE_SETTATA != Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure)
						{
							// The wait counter is started from a table value when it is below it,
							// which includes the -1 reset. While it stays below the second table
							// value the method breaks and retries on the next call.
							if (Form1.counter3_secondi < NumberTable.GetInt(1))
							{
								Form1.counter3_secondi = NumberTable.GetInt(1);
							}

							if (Form1.counter3_secondi < NumberTable.GetInt(6))
							{
								break;
							}

							Form1.counter3_secondi = -1;
							// The setpoint field is updated before the command is queued, so the
							// next call compares against the new value. Resetting the counter to
							// -1 makes any later change start a fresh wait.
							Form1.PRESSIONE_SETTATA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
							value = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
							Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + ResourceLookup.GetString(63205) + value);
							return;
						}

						FASE_TEST = NumberTable.GetInt(2) + FASE_TEST;
						return;
					}
					else
					{
						// Out of band, nothing happens until the remaining time drops below a
						// table threshold. In simulator mode the pressure is forced to the
						// setpoint, so the abort below cannot trigger.
						if (Form1.QUANTOMANCA < NumberTable.GetInt(12))
						{
							if (Form1.SIMULATORE)
							{
								Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
							}

							// Abort: the status is recorded, FASE_TEST is reset, the test is
							// deactivated and logged, and a message is shown in a text chosen by
							// Form1.LINGUA.
							if (Form1.PRESSIONE_ATTUALE < Form1.PRESSIONE_SETTATA - NumberTable.GetInt(69) || Form1.PRESSIONE_ATTUALE > Form1.PRESSIONE_SETTATA + NumberTable.GetInt(69))
							{
								stato_test[INDICE_TEST] = ResourceLookup.GetString(63207);
								FASE_TEST = NumberTable.GetInt(2);
								DISATTIVAZIONE_TEST(NumberTable.GetInt(2) != 0);
								Form1.PrintLog(ResourceLookup.GetString(63254));
								string language = Form1.LINGUA;

								if (language == ResourceLookup.GetString(63269))
								{
									MessageBox.Show(ResourceLookup.GetString(63265));
								}
								else
								{
									MessageBox.Show(ResourceLookup.GetString(63335));
								}
							}
						}
					}
					break;
				// Case 2: stored measurements are cleared before driving starts, so the result
				// only reflects this injection run.
				case 2:
					Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);

					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime == NumberTable.GetFloat(8))
					{
						Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime = NumberTable.GetFloat(100);
					}

					// Both values scale TotalPulseTime by a table factor. num2 subtracts the
					// per-injector offset and num3 subtracts the driver's tslopeup. With a pulse
					// time of 1.0, a factor k of 1000 and an offset of 150, num2 is 850.
					num2 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * NumberTable.GetFloat(35) - INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE];
					num3 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * NumberTable.GetFloat(35) - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup;

					// The pulser path is taken only when the board setting has a pulser and its
					// piezo channel is the injector under test; every other case uses the generic
					// commands.
					if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
					{
						// High voltage is set only when the type and manufacturer match the
						// resource strings and Pulser_HV is not -1. The value returned by
						// SetHighVoltage replaces the requested one and is appended to the label
						// only for one login.
						if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == ResourceLookup.GetString(63386) && Form1.datiiniettore[NumberTable.GetInt(1)].Manufacturer.ToUpper() == ResourceLookup.GetString(63360) && Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Pulser_HV != -1)
						{
							int pulser_HV = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].Pulser_HV;
							pulser_HV = PulserBoard.SetHighVoltage(pulser_HV, NumberTable.GetInt(1) != 0, NumberTable.GetInt(1) != 0);

							if (Form1.LOGIN == ResourceLookup.GetString(63374))
							{
								label_testincorso.Text = label_testincorso.Text + ResourceLookup.GetString(63414) + pulser_HV.ToString();
							}
						}

						// The casts to uint and ushort drop the fractional part of TotalPulseTime
						// and InjectionRate.
						RunInjectionTest((uint)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, (ushort)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType, TEST_DA_ESEGUIRE);
					}
					else
					{
						SendInjectionCommands(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, num2, num3);
					}

					// FASE_TEST is set to an absolute table value here rather than incremented.
					FASE_TEST = NumberTable.GetInt(7);
					break;
				case 3:
					// Case 3: once the countdown is nearly over, Form1.FLUSSO_INJ_CILINDRO becomes
					// the result. This test makes no pass or fail comparison.
					if (Form1.QUANTOMANCA < NumberTable.GetInt(2))
					{
						stato_test[INDICE_TEST] = ResourceLookup.GetString(63422);
						listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
						RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = Form1.FLUSSO_INJ_CILINDRO;
						Form1.PrintLog(ResourceLookup.GetString(63399) + Form1.FLUSSO_INJ_CILINDRO.ToString(ResourceLookup.GetString(63453)));

						// For one manufacturer a new CodeEncoder replaces codeMapper on every
						// completion, and the key is applied only for one code type.
						if (Form1.datiiniettore[INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == ResourceLookup.GetString(63449))
						{
							codeMapper = new CodeEncoder();

							if (Form1.datiiniettore[INIETTORE_DA_TESTARE].CodeType == ResourceLookup.GetString(63425))
							{
								codeMapper.ApplyKey(Form1.datiiniettore[INIETTORE_DA_TESTARE].NominalClass, Form1.datiiniettore[INIETTORE_DA_TESTARE].CharsMap);
							}
						}

						statusLabel.Text = "";
						// Cleanup: the phase is reset, driving is disabled, the pulser test is
						// stopped only on the pulser channel, and procedi_col_test is set from a
						// table value.
						FASE_TEST = NumberTable.GetInt(2);
						Form1.MISURE_CILINDRO_ATTUALI = -1;
						Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);

						if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
						{
							StopTest();
						}

						procedi_col_test = NumberTable.GetInt(1) != 0;
						label_newcode.Text = "";
					}
					break;
			}
		}

		/// <summary>Funzione per ottenere misure nel test di BACKFLOW</summary>
		private void RunBackflowPhase(byte testMode)
		{
			int num3;
			float num4;
			float num5;
			float num6;
			string value;
			string s;
			byte maxBufferPoints;

			// num3 is the full run length. Later checks compare QUANTOMANCA with num3 minus
			// AdjustingTime, which equals MeasurementTime. With AdjustingTime 10 and
			// MeasurementTime 30, num3 is 40 and the threshold is 30, so those checks start only
			// once the adjustment window has passed.
			num3 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].AdjustingTime + Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MeasurementTime;

			switch (FASE_TEST - NumberTable.GetInt(2))
			{
				default:
					return;
				case 0:
					value = Form1.comando.SCARICO_CILINDRO;
					Form1.aggiungicomando_oneshot(value);
					Form1.STATO_CILINDRO = ResourceLookup.GetString(63427);
					label_measures.Text = ResourceLookup.GetString(63439);
					progressBar2.Value = NumberTable.GetInt(1);
					Form1.MISURE_CILINDRO_ATTUALI = -1;
					Form1.conta_misure = (NumberTable.GetInt(1) != 0);
					STEP_ATTUALE = NumberTable.GetInt(1);
					label_nominal.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow.ToString(ResourceLookup.GetString(63434)) + ResourceLookup.GetString(63478);
					listView1.Items[INDICE_TEST].BackColor = Color.LightGreen;
					// The band half-width is NominalFlow times FlowRange divided by a table value.
					// With nominal 20, range 10 and divisor 100 it is 2, so the thresholds become
					// 18 and 22.
					float num8 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / NumberTable.GetFloat(10);
					label_range.Text = ResourceLookup.GetString(63487) + num8.ToString(ResourceLookup.GetString(63434)) + ResourceLookup.GetString(63478);
					// The thresholds are kept in fields because case 4 reads them on a later call.
					sogliamin = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - num8;
					sogliamax = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow + num8;
					Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
					// The pump runs for num3 instead of the record's TestTime.
					StartPump(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].MotorSpeed, Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, num3);
					Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_ON);
					Form1.aggiungicomando_oneshot(Form1.comando.KOBOLD_MISURA_INIETTORE);
					Form1.aggiungicomando_oneshot(Form1.comando.SET_EVF_OFF);
					Form1.INJECTIONRATE_ATTUALE = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate;
					((Control)chart1).Visible = (NumberTable.GetInt(1) != 0);
					Form1.AGGIORNA_GRAFICO_INIETTORE = (NumberTable.GetInt(1) != 0);
					Form1.GRAFICO_PRONTO = (NumberTable.GetInt(1) != 0);

					if (!MOSTRA_TEMPO_DI_APERTURA[INIETTORE_DA_TESTARE])
					{
						label_tempoapertura.Text = ResourceLookup.GetString(63483);
					}
					else
					{
						label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString(ResourceLookup.GetString(63463));
					}

					if (Form1.SIMULATORE)
					{
						label_tempoapertura.Text = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime.ToString(ResourceLookup.GetString(63463));
					}

					statusLabel.Text = ResourceLookup.GetString(63457);
					Form1.counter3_secondi = -1;
					Form1.PrintLog(label_testincorso.Text);
					// In the table-value mode the buffer size stays at its default. In the other
					// mode it is sized to data_points and an activeRetry record is created, which
					// case 4 then needs to update FailureCount.
					maxBufferPoints = (byte)NumberTable.GetInt(19);

					if (testMode == NumberTable.GetInt(2))
					{
						label_testincorso.Text = ResourceLookup.GetString(62483) + INIETTORE_DA_TESTARE.ToString() + ResourceLookup.GetString(62488);
					}
					else
					{
						label_testincorso.Text = ResourceLookup.GetString(62483) + INIETTORE_DA_TESTARE.ToString() + ResourceLookup.GetString(62478);
						maxBufferPoints = (byte)data_points.Length;
						activeRetry = new CivRecord();
						activeRetry.Initialize(Form1.operatorName, Form1.datiiniettore[NumberTable.GetInt(1)].InjectorCode, (byte)INIETTORE_DA_TESTARE, Form1.SERIAL, Form1.datiiniettore[INIETTORE_DA_TESTARE].SN, maxBufferPoints, NumberTable.GetInt(1));
						activeRetry.FailureCount = (byte)NumberTable.GetInt(1);
					}

					FASE_TEST = NumberTable.GetInt(4);
					return;
				case 1:
					if (Form1.PRESSIONE_ATTUALE > Form1.PRESSIONE_SETTATA - NumberTable.GetInt(69) && Form1.PRESSIONE_ATTUALE < Form1.PRESSIONE_SETTATA + NumberTable.GetInt(69))
					{
						if (Form1.PRESSIONE_SETTATA != Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure)
						{
							if (Form1.counter3_secondi < NumberTable.GetInt(1))
							{
								Form1.counter3_secondi = NumberTable.GetInt(1);
							}

							if (Form1.counter3_secondi < NumberTable.GetInt(6))
							{
								return;
							}

							Form1.counter3_secondi = -1;
							Form1.PRESSIONE_SETTATA = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure;
							s = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
							Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + ResourceLookup.GetString(62515) + s);
							return;
						}

						FASE_TEST = NumberTable.GetInt(2) + FASE_TEST;
						return;
					}
					else
					{
						// An out-of-band pressure only leads to an abort once the remaining time
						// has dropped below MeasurementTime.
						if (Form1.QUANTOMANCA < num3 - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].AdjustingTime)
						{
							if (Form1.SIMULATORE)
							{
								Form1.PRESSIONE_ATTUALE = Form1.PRESSIONE_SETTATA;
							}

							if (Form1.PRESSIONE_ATTUALE < Form1.PRESSIONE_SETTATA - NumberTable.GetInt(69) || Form1.PRESSIONE_ATTUALE > Form1.PRESSIONE_SETTATA + NumberTable.GetInt(69))
							{
								statusLabel.Text = "";
								stato_test[INDICE_TEST] = ResourceLookup.GetString(62525);
								FASE_TEST = NumberTable.GetInt(2);
								DISATTIVAZIONE_TEST(NumberTable.GetInt(2) != 0);
								Form1.PrintLog(ResourceLookup.GetString(62508));
								string language = Form1.LINGUA;

								if (language == ResourceLookup.GetString(62579))
								{
									MessageBox.Show(ResourceLookup.GetString(62591));
								}
								else
								{
									MessageBox.Show(ResourceLookup.GetString(62653));
								}
							}
						}
					}
					break;
				case 2:
					// Case 2: the injector is driven only if TotalPulseTime is above a table
					// value; otherwise only svuota_filtri is set. Either way the phase advances.
					Form1.TIPO_MISURA = ResourceLookup.GetString(62672);

					if (Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime > NumberTable.GetFloat(9))
					{
						Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
						num4 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * NumberTable.GetFloat(35) - INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE];
						num5 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime * NumberTable.GetFloat(35) - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup;

						if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
						{
							// The voltage test runs before the injection test only when testMode
							// is 0.
							if (testMode == 0)
							{
								RunVoltageTest(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].SettedPressure, NumberTable.GetInt(1) != 0);
							}

							RunInjectionTest((uint)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].TotalPulseTime, (ushort)Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType, TEST_DA_ESEGUIRE);
						}
						else
						{
							SendInjectionCommands(Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].InjectionRate, num4, num5);
						}
					}
					else
					{
						Form1.svuota_filtri = NumberTable.GetInt(2) != 0;
					}

					FASE_TEST += NumberTable.GetInt(2);
					break;
				case 3:
					// Case 3: after the adjustment window the chart is rebuilt with one series.
					// The Y axis runs from a table minimum to the current backflow reading times a
					// factor, so it is sized once and not rescaled afterwards.
					if (Form1.QUANTOMANCA < num3 - Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].AdjustingTime)
					{
						statusLabel.Text = "";
						((Control)chart1).Visible = (NumberTable.GetInt(2) != 0);
						chart1.Series.Clear();
						chart1.Series.Add(ResourceLookup.GetString(62681));
						chart1.Series[ResourceLookup.GetString(62681)].ChartType = ResourceLookup.GetString(62657);
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.Minimum = NumberTable.GetDouble(2);
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.Maximum = Form1.FLUSSO_BACKFLOW_INJ * NumberTable.GetDouble(10);
						// num6 uses the same formula as the band half-width in case 0. The green
						// strip starts at the lower threshold and its width is num6 scaled by a
						// table factor.
						num6 = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow * Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].FlowRange / NumberTable.GetFloat(10);
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.StripLines.Add(new StripLine());
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.StripLines[NumberTable.GetInt(1)].IntervalOffset = Form1.datitest[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE].NominalFlow - num6;
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.StripLines[NumberTable.GetInt(1)].StripWidth = num6 * NumberTable.GetFloat(66);
						chart1.ChartAreas[NumberTable.GetInt(1)].AxisY.StripLines[NumberTable.GetInt(1)].BackColor = Color.Green;
						Form1.AGGIORNA_GRAFICO_INIETTORE = (NumberTable.GetInt(2) != 0);
						Form1.GRAFICO_PRONTO = (NumberTable.GetInt(2) != 0);
						FASE_TEST += NumberTable.GetInt(2);
					}
					break;
				case 4:
					// Case 4: the final result is taken once the countdown is nearly over.
					if (Form1.QUANTOMANCA < NumberTable.GetInt(2))
					{
						stato_test[INDICE_TEST] = ResourceLookup.GetString(62670);
						listView1.Items[INDICE_TEST].BackColor = Color.Gainsboro;
						RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] = Form1.FLUSSO_BACKFLOW_INJ;
						listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(4)].Text = Form1.FLUSSO_BACKFLOW_INJ.ToString(ResourceLookup.GetString(63434));
						string text = ResourceLookup.GetString(62711);

						// Both bounds are inclusive: with thresholds 18 and 22, results of 18 and
						// 22 pass and 22.1 fails.
						if (RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] >= sogliamin && RISULTATO_TEST[INIETTORE_DA_TESTARE, TEST_DA_ESEGUIRE] <= sogliamax)
						{
							listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(6)].Text = ResourceLookup.GetString(62716);
							text = ResourceLookup.GetString(62719);
							Form1.PrintLog(ResourceLookup.GetString(62692) + listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(4)].Text);
						}
						else
						{
							// Outside the table-value mode, each failure raises
							// activeRetry.FailureCount by a table value.
							if (testMode != NumberTable.GetInt(2))
							{
								activeRetry.FailureCount = (byte)(activeRetry.FailureCount + NumberTable.GetInt(2));
							}
							listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(6)].Text = ResourceLookup.GetString(62711);
							Form1.PrintLog(ResourceLookup.GetString(62749) + listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(4)].Text);

							// A failure aborts the whole test only if coding was requested for
							// this injector or HasCheckedInjectors returns true, and it then marks
							// coding as impossible for it.
							if (CODIFICA_INJ[INIETTORE_DA_TESTARE] || HasCheckedInjectors())
							{
								CODING_IMPOSSIBLE[INIETTORE_DA_TESTARE] = (NumberTable.GetInt(2) != 0);
								stato_test[INDICE_TEST] = ResourceLookup.GetString(62768);
								FASE_TEST = NumberTable.GetInt(2);
								DISATTIVAZIONE_TEST(NumberTable.GetInt(2) != 0);
								MessageBox.Show(ResourceLookup.GetString(62752), "", (MessageBoxButtons)NumberTable.GetInt(1), (MessageBoxIcon)NumberTable.GetInt(18));
								Form1.PrintLog(ResourceLookup.GetString(62804));
							}
						}

						// FASE_TEST is reset on both pass and fail. The report row gets the
						// threshold range, the measured value and the result text.
						FASE_TEST = NumberTable.GetInt(2);
						InsertReportRow(listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(2)].Text, sogliamin.ToString(ResourceLookup.GetString(63434)) + ResourceLookup.GetString(62846) + sogliamax.ToString(ResourceLookup.GetString(63434)) + ResourceLookup.GetString(62842), listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(4)].Text + ResourceLookup.GetString(62842), listView1.Items[INDICE_TEST].SubItems[NumberTable.GetInt(6)].Text, "");

						if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
						{
							StopTest();
						}

						Form1.aggiungicomando_oneshot(Form1.comando.SET_DISATTIVA_PILOTAGGIO);
						// text starts as the fail string and is replaced only on pass, so the
						// local database gets the outcome together with testMode.
						UpdateBackflowOnLocalDB(testMode, text);
						procedi_col_test = NumberTable.GetInt(1) != 0;
					}
					break;
			}
		}
	}
	#endregion

}
