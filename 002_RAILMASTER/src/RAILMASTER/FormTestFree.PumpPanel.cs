/*
 * Sets up the free-test form's pump gauges and buttons for the selected pump, stops injector and
 * pump tests, switches the injection measurement mode and tilts the 3D chart. setta_pannello_pompa
 * first restores default gauge and button states, then applies one branch chosen by the pump
 * equipment string, then applies pump-type branches that override part of what came before. The
 * measurement radio handlers always store a rate in INJRATE_DAUSARE and a label in
 * Form1.TIPO_MISURA, but queue board commands through Form1.aggiungicomando_oneshot only while
 * Form1.TESTINCORSO_FREEINJ is set. Both stop handlers end in DISATTIVAZIONE_TEST, which clears
 * the shared Form1 test state and then calls STOP_MACCHINA to queue the shutdown commands and
 * reset the gauges.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Support2;

namespace RAILMASTER
{
	/// <summary>
	/// Description of FormTestFree.
	/// </summary>
	public partial class FormTestFree : Form
	{
		/// <summary>
		/// Restores defaults before branching, so switching from one pump to another does not keep
		/// settings left by the previous pump's branch. The equipment chain compares
		/// Form1.datipompa.PumpEquipment with localized strings from ResourceLookup, and if none
		/// matches only the defaults remain. The two PumpType checks at the end are separate ifs
		/// after the chain, so their knob, tick and secondary-button settings replace those of any
		/// equipment branch.
		/// </summary>
		public void setta_pannello_pompa() {
			//QUESTA FUNZIONE PERMETTE DI SETTARE CORRETTAMENTE LA GUI IN FUNZIONE DEL TIPO POMPA SELEZIONATA
			PumpPanel.Visible = false;
			// LIMITA_0_100 is cleared here and set to true again only by the two PumpType branches
			// below.
			LIMITA_0_100 = false;
			radio_mod_standard.Enabled = true;
			//----GAUGE TEST POMPA ----
			(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = 20;
			gaugerpo1.CircularGauges[0].Knobs[0].Interactive  = true;
			gaugerpo1.Enabled = true;
			(gaugerpo2.CircularGauges[0].Scales[0].MajorTickMark).Interval = 20;
			gaugerpo2.CircularGauges[0].Knobs[0].Interactive  = true;
			//----GAUGE TEST POMPA (FINE) ----
			rpo1_hp2_densoext_enabled = true;
			rpo2_hp2_densoext_enabled = true;

			// Both test buttons get the same text and are hidden, and no branch below shows them
			// again.
			FirstTestButton.Text = ResourceLookup.GetString(53860);
			SecondTestButton.Text = ResourceLookup.GetString(53860);
			FirstTestButton.Visible = false;
			SecondTestButton.Visible = false;

			// In this branch both gauge step-button pairs and both secondary buttons are disabled
			// and both pump indicators are shown, so gaugerpo1 can be changed only through its
			// interactive knob.
			if (Form1.datipompa.PumpEquipment == ResourceLookup.GetString(53856)) {

				Gauge2IncreaseButton.Enabled = false;
				Gauge2DecreaseButton.Enabled = false;
				Pump2Indicator.Visible = true;
				RegulatorLabel.Text = ResourceLookup.GetString(53927);
				//---TEST POMPA---
				gaugerpo1.CircularGauges[0].Scales[0].Minimum = 0;
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = 20;
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive  = true;
				Gauge1IncreaseButton.Enabled = false;
				Gauge1DecreaseButton.Enabled = false;
				Pump1Indicator.Visible = true;
				SecondaryButton2.Enabled = false;
				SecondaryButton1.Enabled = false;
				//---TEST POMPA (FINE)---

			}
			else if (Form1.datipompa.PumpEquipment == ResourceLookup.GetString(53909))  {

				Gauge2IncreaseButton.Enabled = true;
				Gauge2DecreaseButton.Enabled = true;
				Pump2Indicator.Visible = false;
				//---TEST POMPA---

				if (Form1.datipompa.RegulatorType != ResourceLookup.GetString(53933)) {
					RegulatorLabel.Text = ResourceLookup.GetString(53975) + Form1.datipompa.RegulatorType;
				} else {
					RegulatorLabel.Text = ResourceLookup.GetString(53927);
				}
				gaugerpo1.CircularGauges[0].Scales[0].Minimum = 0;
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = 20;
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive  = true;
				Gauge1IncreaseButton.Enabled = false;
				Gauge1DecreaseButton.Enabled = false;
				Pump1Indicator.Visible = true;
				// The estensione match decides between two controls: when it matches, gaugerpo1 is
				// disabled and SecondaryButton2 enabled, otherwise the reverse, so exactly one of
				// them is usable.
				if (Form1.datipompa.estensione == ResourceLookup.GetString(53976)) {
					gaugerpo1.Enabled = false;
					SecondaryButton2.Enabled = true;
				} else {
					gaugerpo1.Enabled = true;
					SecondaryButton2.Enabled = false;
				}
				// The handler is invoked directly with null sender and arguments, after the
				// gauge's enabled state has been decided.
				SyncRpo1Indicator(null,null);
				SecondaryButton1.Enabled = false;
				// The second gauge's step buttons were enabled at the start of this branch and are
				// hidden here, so they stay enabled but out of sight.
				Gauge2IncreaseButton.Visible = false;
				Gauge2DecreaseButton.Visible = false;
				//---TEST POMPA (FINE)---
			}
			else if (Form1.datipompa.PumpEquipment == ResourceLookup.GetString(53915)) {

				Gauge2IncreaseButton.Enabled = true;
				Gauge2DecreaseButton.Enabled = true;
				Pump2Indicator.Visible = false;
				//---TEST POMPA---

				if (Form1.datipompa.RegulatorType != ResourceLookup.GetString(53933)) {
					RegulatorLabel.Text = ResourceLookup.GetString(53975) + Form1.datipompa.RegulatorType;
				} else {
					RegulatorLabel.Text = ResourceLookup.GetString(53927);
				}
				gaugerpo1.CircularGauges[0].Scales[0].Minimum = 0;
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = 20;
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive  = true;
				// This branch fills both regulator labels, each with its own prefix and its own
				// fallback text when the type equals the resource 53933 string.
				if (Form1.datipompa.RegulatorType != ResourceLookup.GetString(53933)) {
					RegulatorInfoLabel.Text = ResourceLookup.GetString(53958) + Form1.datipompa.RegulatorType;
				} else {
					RegulatorInfoLabel.Text = ResourceLookup.GetString(53967);
				}
				Gauge1IncreaseButton.Enabled = true;
				Gauge1DecreaseButton.Enabled = true;
				Pump1Indicator.Visible = false;
				// Here both secondary buttons follow the estensione match together, unlike the
				// previous branch where only SecondaryButton2 depended on it.
				if (Form1.datipompa.estensione == ResourceLookup.GetString(53976)) {
					SecondaryButton2.Enabled = true;
					SecondaryButton1.Enabled = true;
				} else {
					SecondaryButton2.Enabled = false;
					SecondaryButton1.Enabled = false;
				}
				SyncRpo1Indicator(null,null);
				SyncRpo2Indicator(null,null);
				//---TEST POMPA (FINE)---

			}
			else if (Form1.datipompa.PumpEquipment == ResourceLookup.GetString(53898)) {
				//---TEST POMPA---
				Gauge2IncreaseButton.Enabled = true;
				Gauge2DecreaseButton.Enabled = true;
				Pump2Indicator.Visible = false;
				RegulatorLabel.Text = ResourceLookup.GetString(54005);

				// This scale starts at 0.9 with a tick every 0.01, so ticks read 0.90, 0.91, 0.92
				// and so on. With the knob not interactive and both Gauge1 step buttons disabled,
				// the user has no control here that changes gaugerpo1.
				gaugerpo1.CircularGauges[0].Scales[0].Minimum = 0.9;
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = 0.01;
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive  = false;
				Gauge1IncreaseButton.Enabled = false;
				Gauge1DecreaseButton.Enabled = false;
				Pump1Indicator.Visible = true;
				SecondaryButton2.Enabled = false;
				SecondaryButton1.Enabled = false;
				//---TEST POMPA (FINE)---
			}

			// PILOTAGGIO_DENSO is set before ApplyDensoMode runs, so the handler sees the new
			// flag. Disabling radio_mod_standard after checking radio_mod_denso keeps the user in
			// this mode, and both knobs are given the same NumberTable.dnd(5) value used as the
			// tick interval and then locked.
			if (Form1.datipompa.PumpType == ResourceLookup.GetString(54002)) {
				//---TEST POMPA---
				PILOTAGGIO_DENSO = true;
				ApplyDensoMode(null,null);

				radio_mod_denso.Checked = true;
				gaugerpo1.CircularGauges[0].Knobs[0].Value = NumberTable.dnd(5);
				gaugerpo2.CircularGauges[0].Knobs[0].Value = NumberTable.dnd(5);
				radio_mod_standard.Enabled = false;
				LIMITA_0_100 = true;
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = NumberTable.dnd(5);
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive = false;
				(gaugerpo2.CircularGauges[0].Scales[0].MajorTickMark).Interval = NumberTable.dnd(5);
				gaugerpo2.CircularGauges[0].Knobs[0].Interactive = false;
				SecondaryButton2.Enabled = false;
				SecondaryButton1.Enabled = false;
				//---TEST POMPA (FINE)---
			}
			// Locks both knobs like the previous block but clears PILOTAGGIO_DENSO and checks the
			// standard radio, which stays enabled from the default at the top.
			if (Form1.datipompa.PumpType == ResourceLookup.GetString(54014)) {
				//---TEST POMPA
				PILOTAGGIO_DENSO = false;
				radio_mod_standard.Checked = true;
				LIMITA_0_100 = true;
				gaugerpo1.CircularGauges[0].Knobs[0].Value = NumberTable.dnd(5);
				(gaugerpo1.CircularGauges[0].Scales[0].MajorTickMark).Interval = NumberTable.dnd(5);
				gaugerpo1.CircularGauges[0].Knobs[0].Interactive = false;
				gaugerpo2.CircularGauges[0].Knobs[0].Value = NumberTable.dnd(5);
				(gaugerpo2.CircularGauges[0].Scales[0].MajorTickMark).Interval = NumberTable.dnd(5);
				gaugerpo2.CircularGauges[0].Knobs[0].Interactive = false;
				SecondaryButton2.Enabled = false;
				SecondaryButton1.Enabled = false;
				//---TEST POMPA (FINE)---

			}
		}
		
		
		// Tasto STOP TEST INIETTORE
		public void button_inj_stop_Click(object sender, EventArgs e){
			// Does nothing unless a free injector test is running. The queued command ends with
			// the current Form1.STROKES count. DISATTIVAZIONE_TEST then clears the flags again and
			// stops the machine, after which only the confirm button is re-enabled and the
			// injector test button disabled.
			if (Form1.TESTINCORSO_FREEINJ){
				Form1.TESTINCORSO = false;
				Form1.TESTINCORSO_FREEINJ = false;
				Form1.TESTINCORSO_BURETTA = false;
				StartTestButton.Enabled = true;
				StopTestButton.Enabled = true;
				Form1.aggiungicomando_oneshot(ResourceLookup.GetString(54022)+Form1.STROKES.ToString());
				DISATTIVAZIONE_TEST();
				ConfirmButton.Enabled = true;
				InjectorTestButton.Enabled = false;
			}
		}
		
		
		// Tasto STOP TEST POMPA
		private void OnFreePumpTestClick(object sender, EventArgs e)
		{
			// Returns at once when no free pump test is running, so a stray click does not send
			// the stop sequence.
			if (Form1.TESTINCORSO_FREEPUMP == false) {
				return; //SE LO STOP E' DISABILITATO ESCE
			}
			Form1.TESTINCORSO = false;
			Form1.TESTINCORSO_FREEPUMP = false;
			StartTestButton.Enabled = true;
			StopTestButton.Enabled = true;
			DISATTIVAZIONE_TEST();
		}
		
		
		/// <summary>
		/// When the radio is unchecked and the cylinder state holds the value stored after the
		/// discharge below, one command is sent and the state moves to another value, so a second
		/// uncheck sends nothing more.
		/// </summary>
		private void OnRecirculationRadioChanged(object sender, EventArgs e){
			if (radio_ricircolo.Checked == false) {
				if (Form1.STATO_CILINDRO == ResourceLookup.GetString(54068)) {
					Form1.aggiungicomando_oneshot(ResourceLookup.GetString(54066));
					Form1.STATO_CILINDRO = ResourceLookup.GetString(54074);
				}
				return;
			}
			// Rate and measurement type are stored even when no test is running, and the board
			// commands below are sent only during a free injector test.
			INJRATE_DAUSARE = NumberTable.dcn(24);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54019);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			//per sicurezza faccio lo scarico del cilindro!
			Form1.aggiungicomando_oneshot(Form1.comando.SCARICO_CILINDRO);
			Form1.STATO_CILINDRO = ResourceLookup.GetString(54068);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_ON); //lo apro pure lo sfiato del cilindro
			// The command text is the SET_INJECTION_RATE prefix, a resource string and the rate's
			// ToString joined together, and each radio handler uses its own resource id for the
			// middle part.
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54064)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		
		private void OnDoubleRadioChanged(object sender, EventArgs e){
			// The early return on an unchecked radio means only the newly selected radio acts.
			// Unlike recirculation, this mode closes the vent valve instead of discharging the
			// cylinder.
			if (radio_raddoppia.Checked == false) {
				return;
			}
			INJRATE_DAUSARE = NumberTable.dcn(80);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54053);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54061)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		/// <summary>
		/// Same pattern as the doubling handler, with its own rate table entry, measurement label
		/// and command resource; the other direct radios below differ only in those three values.
		/// </summary>
		private void OnDirect1RadioChanged(object sender, EventArgs e){
			if (radio_diretta1.Checked == false) {
				return;
			}
			INJRATE_DAUSARE = NumberTable.dcn(24);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54063);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54103)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		private void OnDirect2RadioChanged(object sender, EventArgs e){
			if (radio_diretta2.Checked == false) {
				return;
			}
			INJRATE_DAUSARE = NumberTable.dcn(42);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54097);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54105)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		private void OnDirect3RadioChanged(object sender, EventArgs e){
			if (radio_diretta3.Checked == false) {
				return;
			}
			INJRATE_DAUSARE = NumberTable.dcn(23);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54107);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54083)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		private void OnDirect4RadioChanged(object sender, EventArgs e){
			if (radio_diretta4.Checked == false) {
				return;
			}
			INJRATE_DAUSARE = NumberTable.dcn(17);
			Form1.TIPO_MISURA = ResourceLookup.GetString(54093);
			if (!Form1.TESTINCORSO_FREEINJ) {
				return;
			}
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_INJECTION_RATE+ResourceLookup.GetString(54133)+INJRATE_DAUSARE.ToString());
			SetInjectionRate(INJRATE_DAUSARE);
		}
		
		// Widget XAngle incremento
		private void IncreaseChartXAngle(object sender, EventArgs e){
			// The increment is applied only if the result stays at or under the maximum, with no
			// clamping. For example, with an increment of 10 and a maximum of 90, an angle of 85
			// stays at 85 instead of moving to 90.
			if (chart1.Visible == false) {
				return;
			}
			if (chart1.ChartAreas[0].Area3DStyle.XAngle+General.GRAPHIC_CHANGE_QUOTE_INCREMENT <= General.GRAPHIC_CHANGE_QUOTE_MAX) {
				chart1.ChartAreas[0].Area3DStyle.XAngle += General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
				}
		
		// Widget XAngle decremento
		private void DecreaseChartXAngle(object sender, EventArgs e){
			if (chart1.Visible == false) {
				return;
			}
			// The lower bound is fixed at 0, so the angle never goes negative, and an angle
			// smaller than one increment stays where it is.
			if (chart1.ChartAreas[0].Area3DStyle.XAngle-General.GRAPHIC_CHANGE_QUOTE_INCREMENT >= 0) {
				chart1.ChartAreas[0].Area3DStyle.XAngle-= General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
				}
		
		// Widget YAngle incremento
		private void IncreaseChartYAngle(object sender, EventArgs e){
			if (chart1.Visible == false) {
				return;
			}
			// Same bounds check as for XAngle, applied to YAngle.
			if (chart1.ChartAreas[0].Area3DStyle.YAngle+General.GRAPHIC_CHANGE_QUOTE_INCREMENT <= General.GRAPHIC_CHANGE_QUOTE_MAX) {
				chart1.ChartAreas[0].Area3DStyle.YAngle += General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
				}
		
		// Widget YAngle decremento
		private void DecreaseChartYAngle(object sender, EventArgs e){
			if (chart1.Visible == false) {
				return;
			}
			if (chart1.ChartAreas[0].Area3DStyle.YAngle-General.GRAPHIC_CHANGE_QUOTE_INCREMENT >= 0) {
				chart1.ChartAreas[0].Area3DStyle.YAngle-= General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
				}
		
		
		/// <summary>
		/// Resets the five-second tick counter and stops PID pressure requests before queuing any
		/// command, then queues the stop sequence in order: three resource commands, regulator
		/// disable, inverter voltage for speed 0, the inverter-specific motor stop, a further
		/// resource command, every valve off and the kit disabled.
		/// </summary>
		public void STOP_MACCHINA()
		{
			//STOP MOTORE
			Form1.tick5sec = 0;
			Form1.partenza_pid = false;//DISABILITO LE RICHIESTE DI PRESSIONE AL PID DI BORDO
			string curr_velocity;
			
			Form1.aggiungicomando_oneshot(ResourceLookup.GetString(54010));
			Form1.aggiungicomando_oneshot(ResourceLookup.GetString(53987));
			Form1.aggiungicomando_oneshot(ResourceLookup.GetString(53993));
			Form1.aggiungicomando_oneshot(Form1.comando.SET_DISABILITAZIONE_REGOLATORI);
			
			curr_velocity = Form1.calcola_velocita(0);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER+ResourceLookup.GetString(54039)+curr_velocity);
			// One inverter choice takes a single stop command, and any other value sends separate
			// right and left stop commands.
			if (Form1.INVERTER_UTILIZZATO == ResourceLookup.GetString(54033)) {
				Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_ABB);
			} else {
				Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_RIGHT);
				Form1.aggiungicomando_oneshot(Form1.comando.SET_STOP_MOTORE_KEB_LEFT);
			}
			Form1.aggiungicomando_oneshot(ResourceLookup.GetString(54045));
			// CLOSE ALL EVS
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EVR_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV1_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV2_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV3_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV4_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV5_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.SET_EV6_OFF);
			Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
			ControlGroupBox.Enabled = true;
			// StopInjection is called only when the board setting has a pulser and its piezo
			// channel is the injector under test. InitGauge runs last, after the command queue and
			// the controls have been updated.
			if (FormTaraturaScheda.current_boardSetting.pulser == true){
				if (FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE) {
					StopInjection();
				}
			}
			InitGauge();
		}
		
		
		public void DISATTIVAZIONE_TEST()
		{
			// Clears every test flag, the remaining count, the pump chart update flag and the
			// pressure and speed setpoints before STOP_MACCHINA queues its commands.
			Form1.TESTINCORSO = false;//FORZO LA FINE DEL TEST
			Form1.TESTINCORSO_FREEPUMP = false;
			Form1.TESTINCORSO_FREEINJ = false;
			Form1.QUANTOMANCA = 0;
			Form1.AGGIORNA_GRAFICO_POMPA = false;
			Form1.PRESSIONE_SETTATA = 0;
			Form1.VELOCITA_SETTATA = 0;
			Form1.visualizza_tempo_risposta = false;
			STOP_MACCHINA();
}

		
		private void IncreaseChartXAngleRepeat(object sender, EventArgs e)
		{
			if (chart1.Visible == false) {return;}
			// Same bounds as IncreaseChartXAngle: the step is skipped when it would pass the
			// maximum.
			if (chart1.ChartAreas[0].Area3DStyle.XAngle+General.GRAPHIC_CHANGE_QUOTE_INCREMENT <= General.GRAPHIC_CHANGE_QUOTE_MAX) {
				chart1.ChartAreas[0].Area3DStyle.XAngle += General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
		}
		
		private void DecreaseChartXAngleRepeat(object sender, EventArgs e)
		{
			if (chart1.Visible == false) {return;}
			// Same lower bound of 0 as DecreaseChartXAngle.
			if (chart1.ChartAreas[0].Area3DStyle.XAngle-General.GRAPHIC_CHANGE_QUOTE_INCREMENT >= 0) {
				chart1.ChartAreas[0].Area3DStyle.XAngle-= General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
		}
		
		private void IncreaseChartYAngleRepeat(object sender, EventArgs e)
		{
			if (chart1.Visible == false) {return;}
			// Same upper bound check as IncreaseChartYAngle.
			if (chart1.ChartAreas[0].Area3DStyle.YAngle+General.GRAPHIC_CHANGE_QUOTE_INCREMENT <= General.GRAPHIC_CHANGE_QUOTE_MAX) {
				chart1.ChartAreas[0].Area3DStyle.YAngle += General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
		}
		
		private void DecreaseChartYAngleRepeat(object sender, EventArgs e)
		{
			if (chart1.Visible == false) {return;}
			// Same lower bound of 0 as DecreaseChartYAngle.
			if (chart1.ChartAreas[0].Area3DStyle.YAngle-General.GRAPHIC_CHANGE_QUOTE_INCREMENT >= 0) {
				chart1.ChartAreas[0].Area3DStyle.YAngle-= General.GRAPHIC_CHANGE_QUOTE_INCREMENT;
			}
		}
	}
}
