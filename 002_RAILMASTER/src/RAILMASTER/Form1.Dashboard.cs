/*
 * Copies the machine state held in Form1's fields onto the gauges, labels and alarm LEDs of
 * several forms (form_tec101, frawdata, DiagForm, fad, FreeTestForm, InjectorTestForm and the main
 * form) in one pass of UpdateDashboard. Values flow one way, from fields into controls, except for
 * a few writes back to state: misura_cilindro_pronta, TEMPO_RISPOSTA_RILEVATO, some allarme flags,
 * the stored C3I code and the memorizza_codice_c3i flag. Several controls are assigned more than
 * once per call, and the last assignment wins, so moving a block changes what is shown. The
 * blinking labels and LEDs flip colour or visibility once per call, so the blink rate equals the
 * rate at which the method is called.
 */
using System;
using System.Drawing;
using System.Data;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using System.Runtime;
using System.Data.SqlClient;
using System.Data.Linq;
using RAILMASTER.Properties;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Dundas.Gauges.WinControl;
using Connections;
using System.Management;
using Support2;
using System.Globalization;

namespace RAILMASTER
{
	public partial class Form1 : Form, CommunicationMember 
	{
		
		private void UpdateDashboard()
		{
			// The RPM gauge shows the set speed, VELOCITA_SETTATA, not a measured one.
			METODO_CORRENTE = ResourceLookup.GetString(42407);
			form_tec101.gaugeRPM.NumericIndicators[0].Value = VELOCITA_SETTATA;
			bool tERMOREGOLAZIONE = TERMOREGOLAZIONE;
			// With thermoregulation off, both icons are hidden whatever ventola_attiva and
			// resistenza_attiva hold.
			if (tERMOREGOLAZIONE)
			{
				form_tec101.picture_fan_on.Visible = ventola_attiva;
                form_tec101.picture_hot_on.Visible = resistenza_attiva;
            }
            else
            {
                form_tec101.picture_fan_on.Visible = false;
                form_tec101.picture_hot_on.Visible = false;
            }
            // The reading is cut to its leading digits. The last character is dropped, ".00" is
            // appended, and the result is parsed with the invariant culture. A reading of 1234
            // shows as 123.
            string text = Convert.ToString(PRESSIONE_ATTUALE, CultureInfo.InvariantCulture);
			// A one-character reading becomes ".00" after this cut and parses as 0.
			text = text.Substring(0, text.Length - 1);
			text += ".00";
			double num = Convert.ToDouble(text, CultureInfo.InvariantCulture);
			
			//	se la macchina non è in pressione può capitare che venga letta una pressione fasulla
			if (!TESTINCORSO && num < 5.0)
			{
				form_tec101.gaugeRAIL.CircularGauges[0].Pointers[0].Value = 0.0;
				form_tec101.gaugeRAIL.NumericIndicators[0].Value = 0.0;
			}
			else
			{
				// Readings within 5 of the setpoint are shown as the setpoint itself. With
				// PRESSIONE_SETTATA = 1000, a reading of 996 displays as 1000, while 1006 displays
				// as 1006.
				if (num >= PRESSIONE_SETTATA - 5.0 && num <= PRESSIONE_SETTATA + 5.0)
				{
					num = PRESSIONE_SETTATA;
				}
				form_tec101.gaugeRAIL.CircularGauges[0].Pointers[0].Value = num;
				form_tec101.gaugeRAIL.NumericIndicators[0].Value = num;
			}
            // Pointer 1 of the rail gauge always marks the setpoint, next to the measured value on
            // pointer 0.
            form_tec101.gaugeRAIL.CircularGauges[0].Pointers[1].Value = (double)PRESSIONE_SETTATA;
			
			if (TESTINCORSO_INIETTORE)
			{
				// In simulator mode the detected response time is overwritten with 1200 on each
				// call, so the simulated value reaches both the gauge and InjectorTestForm.
				if (SIMULATORE)
				{
					TEMPO_RISPOSTA_RILEVATO = 1200;
				}
				if (visualizza_tempo_risposta)
				{
					form_tec101.gauge_RESPONSETIME.NumericIndicators[0].Value = (double)TEMPO_RISPOSTA_RILEVATO;
					
					// The value is stored in the slot of the injector under test, so each injector
					// keeps its own last response time.
					InjectorTestForm.TEMPO_RISPOSTA_RILEVATO[InjectorTestForm.INIETTORE_DA_TESTARE] = TEMPO_RISPOSTA_RILEVATO;
					//	invio tempo di risposta a InjectorTestForm per registrazione eventuale percentuale di ripetibilità 
				}
			}
			else
			{
				// When no injector test is running, the response time readout is held at 0.
				form_tec101.gauge_RESPONSETIME.NumericIndicators[0].Value = 0.0;
			}
			//	mostro le temperature
			form_tec101.gaugetemp_tank.NumericIndicators[0].Value = T1_ATTUALE;
			form_tec101.gaugetemp_output.NumericIndicators[0].Value = storagedata.tempuscitapompa;
			if (MACHINE.ToUpper() == "C")
			{
				// The "##.#" format rounds to one decimal and drops zero digits: a difference of
				// 12.46 shows "12.5°C", 0.4 shows ".4°C", and 0 shows only "°C".
				form_tec101.label_deltat.Text = (T3_ATTUALE - T1_ATTUALE).ToString("##.#") + "°C";
			}
			
			//	metto a zero se non siamo in test
			if ((!TESTINCORSO || TESTINCORSO_DRV) || FreeTestForm.attiva_controllo_pressione)
			{
				misura_cilindro_pronta = false;
				form_tec101.gaugeFLUX_PUMP.NumericIndicators[0].Value = 0.0;
				form_tec101.gaugeBACK_PUMP.NumericIndicators[0].Value = 0.0;
				form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = 0.0;
				form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = 0.0;
				form_tec101.gauge_RESPONSETIME.NumericIndicators[0].Value = 0.0;
			}
			// The pump flow gauge is set on every call: either to FLUSSO_PUMP during a pump test
			// or to 0.
			if (TESTINCORSO_POMPA || TESTINCORSO_FREEPUMP)
			{
				form_tec101.gaugeFLUX_PUMP.NumericIndicators[0].Value = (double)FLUSSO_PUMP;
			}
			else
			{
				form_tec101.gaugeFLUX_PUMP.NumericIndicators[0].Value = 0.0;
			}
			
			if (TESTINCORSO_INIETTORE || TESTINCORSO_FREEINJ)
			{
				// The cylinder flow is shown only once a measurement is ready and it reaches 5.
				// Smaller values display as 0.
				if (!misura_cilindro_pronta)
				{
					form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = 0.0;
				}
				else if (FLUSSO_INJ_CILINDRO >= 5.0)
				{
					form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = (double)FLUSSO_INJ_CILINDRO;
				}
				else
				{
					form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = 0.0;
				}
				// For a "DEMO" manufacturer the injector backflow is zeroed first. The backflow
				// test check just below can still overwrite that 0.
				if (datiiniettore[InjectorTestForm.INIETTORE_DA_TESTARE].Manufacturer.ToUpper() == "DEMO")
				{
					form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = 0.0;
				}
				else
				{
					form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = (double)FLUSSO_BACKFLOW_INJ;
				}
				if (TESTINCORSO_INIETTORE)
				{
					// During an injector test, the two backflow test names (compared in upper
					// case) always show FLUSSO_BACKFLOW_INJ, even for a DEMO injector.
					if ((datitest[InjectorTestForm.INIETTORE_DA_TESTARE, InjectorTestForm.TEST_DA_ESEGUIRE].Name.ToUpper() == "MAXIMUM BACKFLOW" || datitest[InjectorTestForm.INIETTORE_DA_TESTARE, InjectorTestForm.TEST_DA_ESEGUIRE].Name.ToUpper() == "BACKFLOW MAXIMUM VOLUME"))
					{
						form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = (double)FLUSSO_BACKFLOW_INJ;
					}
				}
				// In simulator mode the cylinder flow is shown from 5 upward, even when
				// misura_cilindro_pronta is false.
				if (SIMULATORE && FLUSSO_INJ_CILINDRO >= 5.0)
				{
					form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = (double)FLUSSO_INJ_CILINDRO;
				}
			}
			// TIPO_MISURA acts last on the injector gauges, so it overrides the test blocks above.
			// "FC" zeroes the flow, "NO" zeroes both flow and backflow, and "BC" zeroes the
			// backflow. Any other value leaves them as set.
			string tIPO_MISURA = TIPO_MISURA;
			if (!(tIPO_MISURA == "FC"))
			{
				if (!(tIPO_MISURA == "NO"))
				{
					if (tIPO_MISURA == "BC")
					{
						form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = 0.0;
					}
				}
				else
				{
					form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = 0.0;
					form_tec101.gaugeBACK_INJ.NumericIndicators[0].Value = 0.0;
				}
			}
			else
			{
				form_tec101.gaugeFLUX_INJ.NumericIndicators[0].Value = 0.0;
			}
			
			
			// The pump backflow is written only during a test. Outside a test it keeps the 0 set
			// by the clearing block above.
			if (TESTINCORSO)
			{
				form_tec101.gaugeBACK_PUMP.NumericIndicators[0].Value = (double)FLUSSO_BACKFLOW_PUMP;
			}
			
			// Unlike the check before label_deltat, this comparison is case-sensitive, so only an
			// upper-case "C" enables the pump pressure and four-temperature labels.
			if (MACHINE == "C")
			{
				form_tec101.label_pump_internal_pressure.Text = PRESSIONE_INTERNA_POMPA.ToString("##.#") + " mbar";
				form_tec101.label_pump_input_pressure.Text = PRESSIONE_INPUT_POMPA.ToString("-0.0") + " mbar";
				// Any exception in the pump pressure check is logged through PrintLog, and the
				// method goes on to the temperature labels.
				try
				{
					if (POMPA_SELEZIONATA)
					{
						double num2 = 0.0;
						double num3 = 0.0;
						try
						{
							// The ±5 window comes from the pump's VacuumPressure text with " mbar"
							// removed, parsed using BoardDecimalFormat. For "-450 mbar" the window
							// is -455 to -445. If the text is empty or fails to parse, both bounds
							// stay 0, nothing falls inside the open interval, and the label
							// blinks.
							if (datipompa.VacuumPressure != "")
							{
								string str = datipompa.VacuumPressure.Replace(" mbar", "");
								num2 = (double)Convert.ToSingle(str, BoardDecimalFormat) - 5.0;
								num3 = (double)Convert.ToSingle(str, BoardDecimalFormat) + 5.0;
							}
						}
						catch (Exception ex)
						{
							PrintLog("EXCEPTION: " + ex.Message);
						}
						
						float pRESSIONE_INPUT_POMPA = (float)PRESSIONE_INPUT_POMPA;
						// Inside the window the label is steady and gold. Outside it, the label
						// turns white and its visibility flips on each call, so it blinks.
						if (pRESSIONE_INPUT_POMPA > num2 && pRESSIONE_INPUT_POMPA < num3)
						{
							form_tec101.label_pump_input_pressure.Visible = true;
							form_tec101.label_pump_input_pressure.ForeColor = Color.Gold;
						}
                        else
                        {
                            form_tec101.label_pump_input_pressure.ForeColor = Color.White;
                            if (form_tec101.label_pump_input_pressure.Visible)
                            {
                                form_tec101.label_pump_input_pressure.Visible = false;
                            }
                            else
                            {
                                form_tec101.label_pump_input_pressure.Visible = true;
                            }
                        }
                    }
				}
				catch (Exception ex2)
				{
					PrintLog("EXCEPTION: " + ex2.Message);
				}
				// Each sensor temperature at or above SOGLIA_RAFFREDDAMENTO_HI makes its label
				// alternate between red and white on each call. Below the threshold the label is
				// reset to white, so the blink stops on the next call.
				if (scheda_sensori.temp1 >= SOGLIA_RAFFREDDAMENTO_HI)
				{
					if (form_tec101.label_temp1.ForeColor == Color.White)
					{
						form_tec101.label_temp1.ForeColor = Color.Red;
					}
					else
					{
						form_tec101.label_temp1.ForeColor = Color.White;
					}
				}
				else
				{
					form_tec101.label_temp1.ForeColor = Color.White;
				}
				if (scheda_sensori.temp2 >= SOGLIA_RAFFREDDAMENTO_HI)
				{
					if (form_tec101.label_temp2.ForeColor == Color.White)
					{
						form_tec101.label_temp2.ForeColor = Color.Red;
					}
					else
					{
						form_tec101.label_temp2.ForeColor = Color.White;
					}
				}
				else
				{
					form_tec101.label_temp2.ForeColor = Color.White;
				}
				
				if (scheda_sensori.temp3 >= SOGLIA_RAFFREDDAMENTO_HI)
				{
					if (form_tec101.label_temp3.ForeColor == Color.White)
					{
						form_tec101.label_temp3.ForeColor = Color.Red;
					}
					else
					{
						form_tec101.label_temp3.ForeColor = Color.White;
					}
				}
				else
				{
					form_tec101.label_temp3.ForeColor = Color.White;
				}
				
				if (scheda_sensori.temp4 >= SOGLIA_RAFFREDDAMENTO_HI)
				{
					if (form_tec101.label_temp4.ForeColor == Color.White)
					{
						form_tec101.label_temp4.ForeColor = Color.Red;
					}
					else
					{
						form_tec101.label_temp4.ForeColor = Color.White;
					}
				}
				else
				{
					form_tec101.label_temp4.ForeColor = Color.White;
				}
				// The "##.#" format gives one decimal and omits leading zeros. A temperature of
				// exactly 0 shows only " °C".
				form_tec101.label_temp1.Text = scheda_sensori.temp1.ToString("##.#") + " °C";
				form_tec101.label_temp2.Text = scheda_sensori.temp2.ToString("##.#") + " °C";
				form_tec101.label_temp3.Text = scheda_sensori.temp3.ToString("##.#") + " °C";
				form_tec101.label_temp4.Text = scheda_sensori.temp4.ToString("##.#") + " °C";
            }
            // The prox LED is red while the cylinder is not at rest and green otherwise. The
            // colour test means the fill is rewritten only when the state changes.
            if (allarme.CILINDRO_NON_A_RIPOSO & DiagForm.gaugeled_prox.StateIndicators[0].FillColor != Color.Red)
            {
                DiagForm.gaugeled_prox.StateIndicators[0].FillColor = Color.Red;
                DiagForm.gaugeled_prox.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
            }
            if (!allarme.CILINDRO_NON_A_RIPOSO & DiagForm.gaugeled_prox.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                DiagForm.gaugeled_prox.StateIndicators[0].FillColor = Color.LawnGreen;
                DiagForm.gaugeled_prox.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
            }
            
            // The raw data form shows the counts exactly as held in the fields, with no scaling.
            frawdata.label_counts_rds.Text = COUNTS_RDS;
			frawdata.label_counts_t1.Text = rdsCountsLabelText;
			frawdata.label_counts_t2.Text = rdsCountsBackupText;
			frawdata.label_counts_t3.Text = rdsCountsRawText;
			frawdata.label_counts_cyl.Text = Convert.ToString(CILINDRO_M);
			frawdata.label_counts_input.Text = Convert.ToString(COUNTS_P1);
			frawdata.label_counts_inner.Text = Convert.ToString(p1CountsBackupText);
			frawdata.label_counts_inj.Text = COUNTS_INJ;
			frawdata.label_counts_pump.Text = COUNTS_PUMP;
			frawdata.label_rt.Text = counts_rt;
			frawdata.label_errors.Text = Convert.ToString(comunicazionisensori_fallite);
			
			
			// MACHINE must be non-empty, because Substring(0, 1) throws on an empty string. For
			// machines whose code starts with "Y", these four alarms are cleared before any LED
			// reads them, so they always show as inactive.
			if (MACHINE.ToUpper().Substring(0, 1) == "Y")
			{
				allarme.EMERGENZA = false;
				allarme.INVERTER1 = false;
				allarme.INVERTER2 = false;
				allarme.OILMIN = false;
			}
			////////////////////////////////////////////////////
			//
			//	Busboards - Allarmi
			//
			////////////////////////////////////////////////////
			if (allarme.ENCODER_READY & fad.gauge_er.StateIndicators[0].FillColor != Color.Red)
			{
				fad.gauge_er.StateIndicators[0].FillColor = Color.Red;
				fad.gauge_er.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
			}
			if (!allarme.ENCODER_READY & fad.gauge_er.StateIndicators[0].FillColor != Color.LawnGreen)
			{
				fad.gauge_er.StateIndicators[0].FillColor = Color.LawnGreen;
				fad.gauge_er.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
			}
			// The torque label turns red only at the moment the LED changes to red. It is set
			// white on every call while the lock flag is clear.
			if (allarme.LOCK & gaugeSpeed.StateIndicators[0].FillColor != Color.Red)
			{
				gaugeSpeed.StateIndicators[0].FillColor = Color.Red;
				gaugeSpeed.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
				gaugeLabelTorque.ForeColor = Color.Red;
			}
            if (!allarme.LOCK)
            {
                if (gaugeSpeed.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeSpeed.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeSpeed.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                }
                gaugeLabelTorque.ForeColor = Color.White;
            }
            // Which LED shows LAN_MBB2008 depends on the link mode: gaugePressure over LAN,
            // gaugeTemperature otherwise.
            if (COMUNICA_VIA_LAN)
			{
				if (allarme.LAN_MBB2008 & gaugePressure.StateIndicators[0].FillColor != Color.Red)
				{
					gaugePressure.StateIndicators[0].FillColor = Color.Red;
					gaugePressure.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
					gaugeLabelTemperature.ForeColor = Color.Red;
				}
                if (!allarme.LAN_MBB2008 && gaugePressure.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugePressure.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugePressure.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelTemperature.ForeColor = Color.White;
                }
            }
            else
            {
                if (allarme.LAN_MBB2008 & gaugeTemperature.StateIndicators[0].FillColor != Color.Red)
				{
					gaugeTemperature.StateIndicators[0].FillColor = Color.Red;
					gaugeTemperature.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
					gaugeLabelTank.ForeColor = Color.Red;
				}
                if (!allarme.LAN_MBB2008 && gaugeTemperature.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeTemperature.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeTemperature.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelTank.ForeColor = Color.White;
                }
            }
			// The LAN2 checks run after the LAN_MBB2008 ones. When not on LAN, both flags share
			// gaugeTemperature and gaugeLabelTank, so LAN2 sets their final colour in the same
			// call.
			if (allarme.LAN2 & gaugeTemperature.StateIndicators[0].FillColor != Color.Red)
			{
				gaugeTemperature.StateIndicators[0].FillColor = Color.Red;
				gaugeTemperature.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
				gaugeLabelTank.ForeColor = Color.Red;
			}
            if (!allarme.LAN2 && gaugeTemperature.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                gaugeTemperature.StateIndicators[0].FillColor = Color.LawnGreen;
                gaugeTemperature.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                gaugeLabelTank.ForeColor = Color.White;
            }
            
			////////////////////////////////////////////////////
			//
			//	Q-label - Visibilità
			//
			////////////////////////////////////////////////////
			
			
			
			if (memorizza_codice_c3i)
			{
				// The flag is cleared first, so the new code is copied only once each time the
				// flag is raised.
				memorizza_codice_c3i = false;
				datiiniettore[iniettore_C3I].CODICE = Conn_C3I.alw;
				InjectorTestForm.label_newcode.Text = Conn_C3I.alw;
				// iniettore_C3I values 1 to 6 pick label_c1 to label_c6. For any other value only
				// the stored code and label_newcode change.
				int num4 = iniettore_C3I - 1;
				if (num4 != 0)
				{
					if (num4 != 1)
					{
						if (num4 != 2)
						{
							if (num4 != 3)
							{
								if (num4 != 4)
								{
									if (num4 == 5)
									{
										InjectorTestForm.label_c6.Text = Conn_C3I.alw;
									}
								}
								else
								{
									InjectorTestForm.label_c5.Text = Conn_C3I.alw;
								}
							}
							else
							{
								InjectorTestForm.label_c4.Text = Conn_C3I.alw;
							}
						}
						else
						{
							InjectorTestForm.label_c3.Text = Conn_C3I.alw;
						}
					}
					else
					{
						InjectorTestForm.label_c2.Text = Conn_C3I.alw;
					}
				}
				else
				{
					InjectorTestForm.label_c1.Text = Conn_C3I.alw;
				}
				// The reports form is refreshed after the new code has been stored in
				// datiiniettore.
				ReportsForm.refresh();
			}
			// The container LED goes grey when neither Conn_C3I.alg nor ANSWER_CONNESSO is set.
			// Conn_C3I.alh is cleared only when that colour change happens.
			if (!Conn_C3I.alg && !ANSWER_CONNESSO && gaugeContainer.StateIndicators[0].FillColor != Color.Gray)
			{
				gaugeContainer.StateIndicators[0].FillColor = Color.Gray;
				gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.Black;
				Conn_C3I.alh = false;
			}
			// With StatusLabel at "OK 00", the LED alternates between gold and black on each call,
			// and the coder progress bar is shown.
			if (StatusLabel.Text == "OK 00")
			{
				Conn_C3I.alh = false;
				coderProgress.Visible = true;
				if (gaugeContainer.StateIndicators[0].FillColor != Color.Gold)
				{
					gaugeContainer.StateIndicators[0].FillColor = Color.Gold;
					gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.Brown;
				}
				else
				{
					gaugeContainer.StateIndicators[0].FillColor = Color.Black;
					gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.Black;
				}
			}
            if (StatusLabel.Text == "KO S" && gaugeContainer.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                gaugeContainer.StateIndicators[0].FillColor = Color.LawnGreen;
                gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
            }
            if (ANSWER_CONNESSO && gaugeContainer.StateIndicators[0].FillColor != Color.LawnGreen)
			{
				gaugeContainer.StateIndicators[0].FillColor = Color.LawnGreen;
				gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
			}
			// These checks run last for the container LED. A connected coder with
			// CODER_LICENZA_ERRATA ends red. Otherwise "OK 00" ends green on every call, which
			// replaces the gold/black blink set just above.
			if (QRCODER_CONNESSO)
			{
				if (CODER_LICENZA_ERRATA)
				{
					gaugeContainer.StateIndicators[0].FillColor = Color.Red;
					gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
				}
				else if (StatusLabel.Text == "OK 00")
				{
					gaugeContainer.StateIndicators[0].FillColor = Color.LawnGreen;
					gaugeContainer.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
				}
			}
			// The rest of the alarm LEDs are updated after UpdateIicIndicators.
			UpdateIicIndicators();
			////////////////////////////////////////////////////
			//
			// Control Board - Allarmi
			//
			/////////////////////////////////////
			
			if (MACHINE.ToUpper() != "B" && MACHINE.ToUpper().Substring(0, 1) != "Y")
			{
                if (allarme.EMERGENZA & gaugeVacuum.StateIndicators[0].FillColor != Color.Red)
                {
                    gaugeVacuum.StateIndicators[0].FillColor = Color.Red;
                    gaugeVacuum.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                    gaugeLabelSpeed.ForeColor = Color.Red;
                }
                if (!allarme.EMERGENZA && gaugeVacuum.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeVacuum.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeVacuum.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelSpeed.ForeColor = Color.White;
                }
            }
            // This comparison is case-sensitive: "D", "E" and "B" skip the pressure switch,
            // thermostat and inverter LEDs, and lower-case codes do not.
            if (MACHINE != "D" && MACHINE != "E" && MACHINE != "B")
            {
                if (allarme.PRESSOSTATO & gaugeCylinder.StateIndicators[0].FillColor != Color.Red)
                {
                    gaugeCylinder.StateIndicators[0].FillColor = Color.Red;
                    gaugeCylinder.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                    gaugeLabelFlow.ForeColor = Color.Red;
                }
                if (!allarme.PRESSOSTATO && gaugeCylinder.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeCylinder.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeCylinder.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelFlow.ForeColor = Color.White;
                }
                if (allarme.TERMOSTATO & gaugeInjection.StateIndicators[0].FillColor != Color.Red)
                {
                    gaugeInjection.StateIndicators[0].FillColor = Color.Red;
                    gaugeInjection.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                    gaugeLabelVacuum.ForeColor = Color.Red;
                }
                if (!allarme.TERMOSTATO && gaugeInjection.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeInjection.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeInjection.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelVacuum.ForeColor = Color.White;
                }
                // The inverter LEDs are also skipped for codes starting with "Y", whose inverter
                // flags were cleared above.
                if (MACHINE.ToUpper().Substring(0, 1) != "Y")
                {
                    if (allarme.INVERTER2 & gaugePump.StateIndicators[0].FillColor != Color.Red)
                    {
                        gaugePump.StateIndicators[0].FillColor = Color.Red;
                        gaugePump.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                        gaugeLabelCylinder.ForeColor = Color.Red;
                    }
                    if (!allarme.INVERTER2 && gaugePump.StateIndicators[0].FillColor != Color.LawnGreen)
                    {
                        gaugePump.StateIndicators[0].FillColor = Color.LawnGreen;
                        gaugePump.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                        gaugeLabelCylinder.ForeColor = Color.White;
                    }
                    
                    if (allarme.INVERTER1 & gaugeMain.StateIndicators[0].FillColor != Color.Red)
                    {
                        gaugeMain.StateIndicators[0].FillColor = Color.Red;
                        gaugeMain.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                        gaugeLabelInjection.ForeColor = Color.Red;
                    }
                    if (!allarme.INVERTER1 && gaugeMain.StateIndicators[0].FillColor != Color.LawnGreen)
                    {
                        gaugeMain.StateIndicators[0].FillColor = Color.LawnGreen;
                        gaugeMain.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                        gaugeLabelInjection.ForeColor = Color.White;
                    }
                }
            }
            if (allarme.CILINDRO & gaugeTimeOne.StateIndicators[0].FillColor != Color.Red)
            {
                gaugeTimeOne.StateIndicators[0].FillColor = Color.Red;
                gaugeTimeOne.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                gaugeLabelPump.ForeColor = Color.Red;
            }
            if (!allarme.CILINDRO && gaugeTimeOne.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                gaugeTimeOne.StateIndicators[0].FillColor = Color.LawnGreen;
                gaugeTimeOne.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                gaugeLabelPump.ForeColor = Color.White;
            }
            // For a "B" machine, neither the oil minimum LED nor the cover LED is updated.
            if (MACHINE.ToUpper() != "B")
            {
                if (MACHINE.ToUpper().Substring(0, 1) != "Y")
                {
                    if (allarme.OILMIN & gaugeTimeTwo.StateIndicators[0].FillColor != Color.Red)
                    {
                        gaugeTimeTwo.StateIndicators[0].FillColor = Color.Red;
                        gaugeTimeTwo.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                        gaugeLabelTimeOne.ForeColor = Color.Red;
                    }
                    if (!allarme.OILMIN && gaugeTimeTwo.StateIndicators[0].FillColor != Color.LawnGreen)
                    {
                        gaugeTimeTwo.StateIndicators[0].FillColor = Color.LawnGreen;
                        gaugeTimeTwo.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                        gaugeLabelTimeOne.ForeColor = Color.White;
                    }

                }
                if (allarme.COVER & gaugeTorque.StateIndicators[0].FillColor != Color.Red)
                {
                    gaugeTorque.StateIndicators[0].FillColor = Color.Red;
                    gaugeTorque.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                    gaugeLabelTimeTwo.ForeColor = Color.Red;
                }
                if (!allarme.COVER && gaugeTorque.StateIndicators[0].FillColor != Color.LawnGreen)
                {
                    gaugeTorque.StateIndicators[0].FillColor = Color.LawnGreen;
                    gaugeTorque.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                    gaugeLabelTimeTwo.ForeColor = Color.White;
                }
            }
            // The magneto and air pressure switch LEDs are updated for every machine type.
            if (allarme.MAGNETO & gaugeRpm.StateIndicators[0].FillColor != Color.Red)
            {
                gaugeRpm.StateIndicators[0].FillColor = Color.Red;
                gaugeRpm.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                gaugeLabelPressure.ForeColor = Color.Red;
            }
            if (!allarme.MAGNETO && gaugeRpm.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                gaugeRpm.StateIndicators[0].FillColor = Color.LawnGreen;
                gaugeRpm.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                gaugeLabelPressure.ForeColor = Color.White;
            }
            if (allarme.PRESSOSTATO_ARIA & gaugeCooling.StateIndicators[0].FillColor != Color.Red)
            {
                gaugeCooling.StateIndicators[0].FillColor = Color.Red;
                gaugeCooling.StateIndicators[0].FillGradientEndColor = Color.DarkRed;
                gaugeLabelCooling.ForeColor = Color.Red;
            }
            if (!allarme.PRESSOSTATO_ARIA && gaugeCooling.StateIndicators[0].FillColor != Color.LawnGreen)
            {
                gaugeCooling.StateIndicators[0].FillColor = Color.LawnGreen;
                gaugeCooling.StateIndicators[0].FillGradientEndColor = Color.DarkGreen;
                gaugeLabelCooling.ForeColor = Color.White;
            }
            // controllo incrociato tra the gauge e numeric
            if (STATO_F6)
            {
                // Each numeric readout on FreeTestForm is set to its knob's value whenever the two
                // differ. The readouts follow the knobs, never the other way round.
                if (FreeTestForm.label_rpm.NumericIndicators[0].Value != FreeTestForm.gaugerpm.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_rpm.NumericIndicators[0].Value = FreeTestForm.gaugerpm.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_bar.NumericIndicators[0].Value != FreeTestForm.gaugerailbar.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_bar.NumericIndicators[0].Value = FreeTestForm.gaugerailbar.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_rpo1.NumericIndicators[0].Value != FreeTestForm.gaugerpo1.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_rpo1.NumericIndicators[0].Value = FreeTestForm.gaugerpo1.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_rpo2.NumericIndicators[0].Value != FreeTestForm.gaugerpo2.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_rpo2.NumericIndicators[0].Value = FreeTestForm.gaugerpo2.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_rpm2.NumericIndicators[0].Value != FreeTestForm.gaugerpm2.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_rpm2.NumericIndicators[0].Value = FreeTestForm.gaugerpm2.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_bar2.NumericIndicators[0].Value != FreeTestForm.gaugerailbar2.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_bar2.NumericIndicators[0].Value = FreeTestForm.gaugerailbar2.CircularGauges[0].Knobs[0].Value;
                }
                if (FreeTestForm.label_pilot.NumericIndicators[0].Value != FreeTestForm.gaugepilot.CircularGauges[0].Knobs[0].Value)
                {
                    FreeTestForm.label_pilot.NumericIndicators[0].Value = FreeTestForm.gaugepilot.CircularGauges[0].Knobs[0].Value;
                }
            }
            // With a pump selected, its manufacturer and code are shown in a label that alternates
            // between green-yellow and white on each call. leftLabelThree copies that colour, so
            // the two blink together.
            if (POMPA_SELEZIONATA)
			{
				leftLabelFour.Text = datipompa.Manufacturer + " " + datipompa.PumpCode;
				if (leftLabelFour.ForeColor == Color.White)
				{
					leftLabelFour.ForeColor = Color.GreenYellow;
				}
				else
				{
					leftLabelFour.ForeColor = Color.White;
				}
				string text2 = "";
				// The suffix shows whether InjectorTestForm defaults to vacuum or pressure
				// settings.
				if (InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM)
				{
					text2 = "VACUUM settings";
				}
				else
				{
					text2 = "PRESSURE settings";
				}
				// A PumpDirection of "Y" (in any case) gives counter-clockwise text. Any other
				// value gives the either-direction text.
				if (datipompa.PumpDirection.ToUpper() == "Y")
				{
					leftLabelThree.Text = "COUNTER CLOCK WISE " + text2;
				}
				else
				{
					leftLabelThree.Text = "CCW OR CW ROTATION " + text2;
				}
				leftLabelThree.ForeColor = leftLabelFour.ForeColor;
				//	mostro il verso di rotazione migliore per il montaggio delle pompe
			}
		}
	}
}
