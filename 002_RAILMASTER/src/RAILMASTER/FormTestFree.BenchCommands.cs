/*
 * Runs the free-injection and free-pump modes of the test form: it starts each test, reacts to
 * gauge changes and turns the chosen values into one-shot commands queued through
 * Form1.aggiungicomando_oneshot. Both start handlers check their preconditions, set the shared
 * Form1 flags (TESTINCORSO and one of TESTINCORSO_FREEINJ or TESTINCORSO_FREEPUMP), reset a chart,
 * show the vacuum dialog modally and then call RunTestCycle. The setpoint handlers send pressure
 * or speed commands only while one of those flags is set. Pressure settling is shared between
 * SetPressureSetpoint and CONTROLLA_PRESSIONE through Form1.counter3_secondi and
 * attiva_controllo_pressione, where a counter of -1 means no settling wait has begun.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using Dundas.Gauges.WinControl;
using System.Management;
using System.Data;
using Dundas.Charting.WinControl;
using System.Data.OleDb;
using System.Text;
using log4net;

namespace RAILMASTER
{
	public partial class FormTestFree : Form
	{
		/// <summary>
		/// Runs only during a free-injection test. It copies the knob value to the indicator and
		/// derives two times as knob × 30 minus a per-injector offset. Measurements are cleared
		/// before the limit check, so a refused attempt still clears them.
		/// </summary>
		void PilotGaugeMouseDown(object b, MouseEventArgs e)
		{
			if (Form1.TESTINCORSO_FREEINJ == false)
				return;
			NumericIndicator gp = (NumericIndicator)label_pilot.NumericIndicators[0];
			double value = gaugepilot.CircularGauges[0].Knobs[0].Value;
			gp.Value = value;
			// Example: a knob value of 10 gives 300; with an offset of 150 the result is 150,
			// which is below 200, so a non-CR injector is refused.
			float valore_iniziale = (float)(gaugepilot.CircularGauges[0].Knobs[0].Value * 30 - Form1.InjectorTestForm.INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE]);
			float valore_tslopeup = (float)(gaugepilot.CircularGauges[0].Knobs[0].Value * 30 - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup);
			Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
			if (valore_iniziale < 200 && Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType != "CR")
			{
				int lavoro = Form1.InjectorTestForm.INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE] / 5;
				MessageBox.Show("Cannot perform test: ET value must be L.T. 6mm3. (valore attuale = " + lavoro.ToString() + " mm3)");
				return;
			}
			// When the pulser board drives the tested channel, the knob value goes straight to the
			// pulse time and the chart setup is skipped.
			if (FormTaraturaScheda.current_boardSetting.pulser)
			{
				if (FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
				{
					PulserBoard.SetPulseTime((uint)gaugepilot.CircularGauges[0].Knobs[0].Value);
					return;
				}
			}
			ConfigureInjectionChart(valore_iniziale, valore_tslopeup);
		}
	
		void StartTestFreeInjection(object b, EventArgs e)
		{			
			// A CAM injector whose entry 0 has the manufacturer SIEMENS, on a pulser board wired
			// to this channel, is refused unless LOGIN equals codificador.mobil.
			Boolean test_freepump_in_corso_vicolata = Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "CAM";
			if (test_freepump_in_corso_vicolata)
			{
				Boolean test_freeinj_in_corso_viscolata = Form1.datiiniettore[0].Manufacturer.ToUpper() == "SIEMENS";
				if (test_freeinj_in_corso_viscolata && FormTaraturaScheda.current_boardSetting.pulser)
				{
					if (FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE && Form1.LOGIN != codificador.mobil)
					{
						MessageBox.Show("Piezo board - Use the Freepump option to test this injector", "ALERT", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return;
					}
				}
			}
			if(Form1.TERMOREGOLAZIONE == false)
			{
				// MACHINE is compared by its leading characters.
				if(!Form1.MACHINE.ToUpper().StartsWith("ZALTETIA", StringComparison.Ordinal))
					Form1.attiva_termoregolazione=true;
			}
			// A selected pump is required, except on the three machine values listed here.
			if ((Form1.MACHINE != codificador.HP300) && (Form1.MACHINE != codificador.HP300_mobil) &&
				(Form1.MACHINE != "CR2 W/PUMP") && (Form1.POMPA_SELEZIONATA == false))
			{
				MessageBox.Show("Select pump!!");
				return;
			}
			if(INIETTORE_DA_TESTARE < 1)
			{
				MessageBox.Show("Free Injector start is not available for injectors 1 and 2");
				return;
			}
			// If a test is already running or an alarm has locked the program, the click is
			// ignored with no message.
			if ((Form1.TESTINCORSO == false) && (Form1.programma_bloccato_per_allarme == false))
			{
				gaugerpo1.CircularGauges[0].Knobs[0].Value = 5;
				gaugerpo2.CircularGauges[0].Knobs[0].Value = 5;
				Form1.TESTINCORSO = true;
				Form1.TESTINCORSO_FREEINJ = true;
				Form1.TESTINCORSO_FREEPUMP = false;
				chart2.Visible = true;
				chart2.Series.Clear();
				chart2.Series.Add("Actual pressure");
				chart2.Series["Actual pressure"].ChartType = SeriesChartType.Line.ToString();
				this.offset_axisx = 0;
				Form1.visualizza_tempo_risposta = false;
				Form1.Counters.free_iniettori++;				
				FormImpostaVacuum gc=new FormImpostaVacuum();
				if (Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM)
					gc.label_default.Text = "Default configuration = Time response already optimized";
				else
					gc.label_default.Text = "Default configuration = Time response not optimized";
				// ShowDialog blocks, so SET_MODALITA_TEC is queued only after the vacuum dialog
				// closes.
				gc.ShowDialog();
                Form1.aggiungicomando_oneshot(Form1.comando.SET_MODALITA_TEC);

				// -1 makes CONTROLLA_PRESSIONE start a new settling wait the next time the
				// pressure is in band.
				Form1.counter3_secondi = -1;
				attiva_controllo_pressione = false;
				// In recirculation mode, a cylinder discharge command is queued and the cylinder
				// state is recorded as UP before the cycle starts.
				if (radio_ricircolo.Checked)
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SCARICO_CILINDRO);
					Form1.STATO_CILINDRO = "UP";
				}
				Form1.TIPO_MISURA = "A";
				RunTestCycle();
			}
		}
		/// <summary>
		/// Follows the same pattern as the free-injection start, without the injector checks;
		/// SetInjectorConfig runs after SET_MODALITA_TEC has been queued.
		/// </summary>
		void StartTestFreePump(object b, EventArgs e)
		{
			if (Form1.TERMOREGOLAZIONE == false)
			{
				bool io_non_sono_viscolata = !Form1.MACHINE.ToUpper().StartsWith("ZALTETIA", StringComparison.Ordinal);
				if (io_non_sono_viscolata)
					Form1.attiva_termoregolazione = true;
			}
			if (Form1.POMPA_SELEZIONATA == false)
			{
				MessageBox.Show("Select pump!");
				return;
			}
			if (Form1.TESTINCORSO == false && Form1.programma_bloccato_per_allarme == false)
			{
				Form1.TESTINCORSO = true;
				Form1.TESTINCORSO_FREEPUMP = true;
				Form1.TESTINCORSO_FREEINJ = false;
				chart1.Visible = true;
				chart1.Series.Clear();
				chart1.Series.Add("Inlet line");
				chart1.Series["Inlet line"].ChartType = SeriesChartType.Line.ToString();
				this.offset_axisx = 0;
				Form1.pid_gia_attivato = false;

				FormImpostaVacuum gc = new FormImpostaVacuum();
				if (Form1.InjectorTestForm.IMPOSTAZIONE_DEFAULT_VACUUM)
					gc.label_default.Text = "Default configuration = Time response already optimized"; 
				else
					gc.label_default.Text = "Default configuration = Time response not optimized"; 
				gc.ShowDialog();

				Form1.Counters.free_pompa++;
				Form1.aggiungicomando_oneshot(Form1.comando.SET_MODALITA_TEC);
				SetInjectorConfig();
				Form1.counter3_secondi = -1;
				RunTestCycle();
			}
		}
		/// <summary>
		/// Returns unless the actual pressure is within ±2000 of the setpoint. For a setpoint of
		/// 100000, that means 98000 to 102000 inclusive. The first in-band call moves the counter
		/// from -1 to 0.
		/// </summary>
		public void CONTROLLA_PRESSIONE()
		{
			if(Form1.PRESSIONE_ATTUALE < (Form1.PRESSIONE_SETTATA - 2000))
				return;
			if(Form1.PRESSIONE_ATTUALE > (Form1.PRESSIONE_SETTATA + 2000))
				return;
			if(Form1.counter3_secondi < 0)
			{
				Form1.counter3_secondi = 0;
				Form1.TIPO_MISURA = "NONE";	
				return;
			}
			// Counter values from 0 to 4 do nothing here. At 5 or more, the wait ends: the
			// setpoint is taken from the rail gauge for the running mode, sent with a
			// clear-measurements command, and TIPO_MISURA becomes B with recirculation and NO
			// without it. If both flags were set, the pump gauge wins because it is assigned last.
			if(Form1.counter3_secondi >= 5)
			{
				Form1.counter3_secondi = -1;
				attiva_controllo_pressione = false;
				if(Form1.TESTINCORSO_FREEINJ == true)
					Form1.PRESSIONE_SETTATA = (int)gaugerailbar2.CircularGauges[0].Knobs[0].Value;
				if(Form1.TESTINCORSO_FREEPUMP == true)
					Form1.PRESSIONE_SETTATA = (int)gaugerailbar.CircularGauges[0].Knobs[0].Value;
                String Pres = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + "," + Pres);

                Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
				if (radio_ricircolo.Checked)
					Form1.TIPO_MISURA = "B";
				else
					Form1.TIPO_MISURA = "NO";
			}
		}
		/// <summary>
		/// While no settling wait is active (counter &lt; 0), the request is scaled as (actual +
		/// requested) / (0.01 × ErrorRange). For example, (500 + 1500) / (0.01 × 50) = 4000.
		/// Otherwise the requested value is used as it is. An ErrorRange of 0 makes the divisor 0,
		/// and Convert.ToInt32 then throws an OverflowException.
		/// </summary>
		void SetPressureSetpoint(int pressione)
		{
			int val = pressione;
			if(Form1.TESTINCORSO_FREEPUMP == true || Form1.TESTINCORSO_FREEINJ == true)
			{
				if (Form1.counter3_secondi < 0)
					val = Convert.ToInt32((Form1.PRESSIONE_ATTUALE + pressione) / (0.01 * Form1.INecu.ErrorRange));
				Form1.PRESSIONE_SETTATA = val;
                String pres = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + "," + pres);

				// Turns on the in-band check and restarts the chart with a fresh maximum pressure
				// series.
				attiva_controllo_pressione = true;
				chart2.Visible = true;
				chart2.Series.Clear();
				chart2.Series.Add("maximum pressure");
				chart2.Series["maximum pressure"].ChartType = SeriesChartType.Line.ToString();
				this.offset_axisx = 0;
			}
		}
		/// <summary>
		/// Pressure control is switched off before the inverter voltage is sent. The PID flags and
		/// tick5sec are then reset so regulation starts again from the new speed.
		/// </summary>
		void SetSpeedSetpoint(int misura_errore)
		{
			if(Form1.TESTINCORSO_FREEPUMP == true || Form1.TESTINCORSO_FREEINJ == true)
			{
                Form1.aggiungicomando_oneshot(Form1.comando.SET_CONTROLLO_PRESSIONE_OFF);
				Form1.VELOCITA_SETTATA = misura_errore;
                String velo = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
                Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + "," + velo);

				Form1.pid_gia_attivato = false;
				Form1.partenza_pid = true;
				Form1.tick5sec = 0;
			}
		}
		/// <summary>
		/// Pressure control is switched back on during either test. impostaregolatori is called
		/// here in every case, but for pump 2 only during a free-pump test.
		/// </summary>
		void UpdatePump1Indicator(int misura_errore)
		{
			if(Form1.TESTINCORSO_FREEINJ == true || Form1.TESTINCORSO_FREEPUMP == true)
                Form1.aggiungicomando_oneshot(Form1.comando.SET_CONTROLLO_PRESSIONE_ON);
			impostaregolatori();
			// For a ZEXEL pump with DENSO piloting and the external encoder, gauge 1's duty cycle
			// is sent with the prefix F.
			if(Form1.TESTINCORSO_FREEPUMP == true && PILOTAGGIO_DENSO == true && Form1.DENSO_EXT_ENCODER == true && Form1.datipompa.PumpType == "ZEXEL")
			{
				CURRENT_DUTYCYCLE = (int)gaugerpo1.CircularGauges[0].Knobs[0].Value;
				Form1.aggiungicomando_oneshot("F" + CURRENT_DUTYCYCLE.ToString());
			}
			label_rpo1.NumericIndicators[0].Value = gaugerpo1.CircularGauges[0].Knobs[0].Value;
		}
		void UpdatePump2Indicator(int misura_errore)
		{
			if(Form1.TESTINCORSO_FREEINJ == true || Form1.TESTINCORSO_FREEPUMP == true)
                Form1.aggiungicomando_oneshot(Form1.comando.SET_CONTROLLO_PRESSIONE_ON);
			if(Form1.TESTINCORSO_FREEPUMP == true)
				impostaregolatori();
			// Does the same as for pump 1, using gauge 2 and the prefix H.
			if(Form1.TESTINCORSO_FREEPUMP == true && PILOTAGGIO_DENSO == true && Form1.DENSO_EXT_ENCODER == true && Form1.datipompa.PumpType == "ZEXEL")
			{
				CURRENT_DUTYCYCLE = (int)gaugerpo2.CircularGauges[0].Knobs[0].Value;
				Form1.aggiungicomando_oneshot("H" + CURRENT_DUTYCYCLE.ToString());
			}
			label_rpo2.NumericIndicators[0].Value = gaugerpo2.CircularGauges[0].Knobs[0].Value;
		}
		/// <summary>
		/// For PIEZO injectors, tslopeup is split into a rush time capped at INJ_MaxInRushtime and
		/// a hold time holding the rest. With a cap of 200, 350 gives rush 200 and hold 150, while
		/// 120 gives rush 120 and hold 0. Channels up to 5 write r4/h4; higher channels write
		/// r5/h5.
		/// </summary>
		void SendInjectorTiming(int tslopeup, int margin)//PER FREEINJ
		{
			Boolean piezo = Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType=="PIEZO";
			if(piezo==true)
			{
				int rush=tslopeup;
				int hold=0;
				if(tslopeup>=Form1.InjectorTestForm.INJ_MaxInRushtime[INIETTORE_DA_TESTARE])
				{
					rush=Form1.InjectorTestForm.INJ_MaxInRushtime[INIETTORE_DA_TESTARE];
					hold = System.Convert.ToInt32(tslopeup-Form1.InjectorTestForm.INJ_MaxInRushtime[INIETTORE_DA_TESTARE]);
				}
				if(INIETTORE_DA_TESTARE<=5)
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",r4," + rush.ToString());
					Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",h4," + hold.ToString());
				}
				else
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",r5," + rush.ToString());
					Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",h5," + hold.ToString());
				}
			}
			// Only the injector type returned by this lookup continues. For it, the hold margin is
			// raised when the pilot knob is at or below 1300.
			if(Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType != Support2.ResourceLookup.GetString(53818))
				return;
			if(((PointerBase)gaugepilot.CircularGauges[0].Knobs[0]).Value<=1300)
			{
				// Example: a knob of 1000 gives (int)2610 - 60 = 2550. Knob values below about 23
				// make this term negative.
				int riducimargine=((int)(((PointerBase)gaugepilot.CircularGauges[0].Knobs[0]).Value*2.61)-60);
				margin=margin+riducimargine;
			}
			if(INIETTORE_DA_TESTARE<=5)
				Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",h4," + margin.ToString());
			else
				Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ",h5," + margin.ToString());
		}
		/// <summary>
		/// The encoder and proximity blocks are independent, and both run if both flags are set.
		/// Each sends the duty cycle as the truncated average of the two pump gauges (250 and 351
		/// give 300), except ZEXEL with the encoder, which sends C0.
		/// </summary>
		void SendDensoPilotingCommands()//per le pompe DENSO
		{
			int k = 0;
			if(Form1.DENSO_EXT_ENCODER == true)
			{
				Form1.aggiungicomando_oneshot(Support2.ResourceLookup.GetString(53792));
				Form1.aggiungicomando_oneshot("A" + Form1.PumpTestForm.denso_piloting_string1);
				Form1.aggiungicomando_oneshot("B" + Form1.PumpTestForm.denso_piloting_string2);
				Form1.aggiungicomando_oneshot("E");
				if(Form1.datipompa.PumpType == "ZEXEL")
					Form1.aggiungicomando_oneshot("C0");
				else
				{
					CURRENT_DUTYCYCLE = (int)(((gaugerpo1.CircularGauges[0].Knobs[0].Value + gaugerpo2.CircularGauges[0].Knobs[0].Value) / 2));
					Form1.aggiungicomando_oneshot("C" + CURRENT_DUTYCYCLE.ToString());
				}
				Form1.aggiungicomando_oneshot("D");
				// P is a mask: 1 for gauge 1 above 300, plus 4 for gauge 2 above 300, so both give
				// P5.
				if(gaugerpo1.CircularGauges[0].Knobs[0].Value > 300)
					k = k + 1;
				if(gaugerpo2.CircularGauges[0].Knobs[0].Value > 300)
					k = k + 4;
				Form1.aggiungicomando_oneshot("P" + k.ToString());

			}
			if(Form1.DENSO_EXT_PROXIMITY == true)
			{
				Form1.aggiungicomando_oneshot(Support2.ResourceLookup.GetString(53886));
				Form1.aggiungicomando_oneshot("A" + Form1.PumpTestForm.denso_piloting_string1);
				Form1.aggiungicomando_oneshot("E");
				CURRENT_DUTYCYCLE = (int)(((gaugerpo1.CircularGauges[0].Knobs[0].Value + gaugerpo2.CircularGauges[0].Knobs[0].Value) / 2));
				Form1.aggiungicomando_oneshot("C" + CURRENT_DUTYCYCLE.ToString());
				Form1.aggiungicomando_oneshot("D");
				// k is not reset between the blocks. With both flags set and both gauges above
				// 300, the first block sends P5 and the second sends P10.
				if(gaugerpo1.CircularGauges[0].Knobs[0].Value > 300)
					k = k + 1;
				if(gaugerpo2.CircularGauges[0].Knobs[0].Value > 300)
					k = k + 4;
				Form1.aggiungicomando_oneshot("P" + k.ToString());
			}
		}
	}
}
