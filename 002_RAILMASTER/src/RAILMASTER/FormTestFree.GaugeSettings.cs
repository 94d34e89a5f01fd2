/*
 * Handles the free-test panel's setpoint gauges and saved setups. Each click handler opens a
 * FormInput dialog bounded by min and max, copies an accepted value onto the knob of the matching
 * Dundas circular gauge, and passes it to an update or setpoint method. The radio_mod_denso and
 * radio_mod_standard handlers change pump-gauge tick intervals, knob interactivity, the test
 * buttons and the two densoext flags, and the toggle handlers send a one-shot command built from
 * both flags. Saving writes the gauge_save indicators as labelled text lines to a file under the
 * startup path. Loading first parses a chosen file into the gauge_load indicators and radioSave
 * buttons, and LoadGaugeSettings then copies those into the live gauges, so the parse must come
 * before the apply.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Dundas.Gauges.WinControl;
using Support2;

namespace RAILMASTER {
	public partial class FormTestFree : Form {
		#region Variabili locali sporadiche
		/// <summary>
		/// Asks for the first pump gauge's value. The lower bound depends on PumpEquipment: when it
		/// equals resource 54135 the minimum is NumberTable entry 68, otherwise entry 1. The
		/// maximum is entry 54 in both cases.
		/// </summary>
		private void ConfigurePumpRpmLimit(object b, EventArgs e) { 
				FormInput forminput = new FormInput();
				if(Form1.datipompa.PumpEquipment == ResourceLookup.GetString(54135)) {
					forminput.min = NumberTable.GetInt(68);
				}
				else {
					forminput.min = NumberTable.GetInt(1);
				}
				forminput.max = NumberTable.GetInt(54);
				// The prompt interleaves resource strings with the same min and max the dialog
				// enforces, so the text and the limits stay in step.
				forminput.label_scritta.Text = ResourceLookup.GetString(54124) + forminput.min.ToString() + ResourceLookup.GetString(54160) + forminput.max.ToString() + ResourceLookup.GetString(54172);
				// ShowDialog blocks until the dialog closes, and only then is forminput.value
				// read. A value of -1 or less is taken as no entry, and in that case nothing
				// changes.
				forminput.ShowDialog();
				if (forminput.value > -1) {
					// For the equipment matching 54135, any accepted value below entry 54 is
					// replaced by entry 68. The gauge and UpdatePump1Indicator both receive the
					// substituted value, not the typed one.
					if (Form1.datipompa.PumpEquipment == ResourceLookup.GetString(54135) && forminput.value < NumberTable.GetInt(54)) {
						forminput.value = NumberTable.GetInt(68);
					}
					((PointerBase)this.gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value;
					// The knob is set before the indicator update, so both show the same value.
					UpdatePump1Indicator(forminput.value);
				}
				forminput.Close();
			
		}
		/// <summary>
		/// Same dialog pattern for the second pump gauge, with fixed bounds (entries 1 and 54) and
		/// no equipment check. The accepted value goes to UpdatePump2Indicator.
		/// </summary>
		private void EditRpo2Setpoint(object b, EventArgs e) { FormInput forminput = new FormInput(); forminput.label_scritta.Text = ResourceLookup.GetString(54174); forminput.min = NumberTable.GetInt(1); forminput.max = NumberTable.GetInt(54); forminput.ShowDialog(); if (forminput.value > -1) { ((PointerBase)this.gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value; UpdatePump2Indicator(forminput.value); } forminput.Close(); }
		/// <summary>
		/// The upper bound is entry 683. The value goes to gaugerpm and to SetSpeedSetpoint.
		/// </summary>
		private void EditRpmSetpoint(object b, EventArgs e) { FormInput forminput = new FormInput(); forminput.label_scritta.Text = ResourceLookup.GetString(54154); forminput.min = NumberTable.GetInt(1); forminput.max = NumberTable.GetInt(683); forminput.ShowDialog(); if (forminput.value > -1) { ((PointerBase)this.gaugerpm.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value; SetSpeedSetpoint(forminput.value); } forminput.Close(); }
		/// <summary>
		/// The upper bound is railBarMaxLimit as it stands at click time, and the prompt shows it.
		/// The accepted value feeds gaugerailbar and SetPressureSetpoint.
		/// </summary>
		private void EditBarSetpoint(object b, EventArgs e) { FormInput forminput = new FormInput(); forminput.label_scritta.Text = ResourceLookup.GetString(54181) + railBarMaxLimit.ToString() + ResourceLookup.GetString(54187); forminput.min = NumberTable.GetInt(1); forminput.max = railBarMaxLimit; forminput.ShowDialog(); if (forminput.value > -1) { ((PointerBase)gaugerailbar.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value; SetPressureSetpoint(forminput.value); } forminput.Close(); }
		/// <summary>
		/// Mirrors EditRpmSetpoint for gaugerpm2. Both handlers share SetSpeedSetpoint, so
		/// whichever runs last sets the speed.
		/// </summary>
		private void EditRpm2Setpoint(object b, EventArgs e) { FormInput forminput = new FormInput(); forminput.label_scritta.Text = ResourceLookup.GetString(54229); forminput.min = NumberTable.GetInt(1); forminput.max = NumberTable.GetInt(683); forminput.ShowDialog(); if (forminput.value > -1) { ((PointerBase)this.gaugerpm2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value; SetSpeedSetpoint(forminput.value); } forminput.Close(); }
		/// <summary>
		/// Mirrors EditBarSetpoint using railBar2MaxLimit and gaugerailbar2. It shares
		/// SetPressureSetpoint with the first bar gauge.
		/// </summary>
		private void EditBar2Setpoint(object b, EventArgs e) { FormInput forminput = new FormInput(); forminput.label_scritta.Text = ResourceLookup.GetString(54208) + railBar2MaxLimit.ToString() + ResourceLookup.GetString(54262); forminput.min = NumberTable.GetInt(1); forminput.max = railBar2MaxLimit; forminput.ShowDialog(); if (forminput.value > -1) { ((PointerBase)gaugerailbar2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value; SetPressureSetpoint(forminput.value); } forminput.Close(); }
		/// <summary>
		/// Sets the pilot gauge from the dialog and, while a free injector test runs, turns that
		/// gauge value into a timing for the injector at INIETTORE_DA_TESTARE.
		/// </summary>
		private void RunInjectorTest(object b, EventArgs e) { 
			FormInput forminput = new FormInput();
			forminput.label_scritta.Text = ResourceLookup.GetString(54256);	
			// The bounds are entries 469 and 684, which differ from those of the speed and
			// pressure dialogs.
			forminput.min = NumberTable.GetInt(469);
			forminput.max = NumberTable.GetInt(684);
			forminput.ShowDialog();
			if (forminput.value > -1)  {
				((PointerBase)this.gaugepilot.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = (double)forminput.value;
				// ff is read back from the knob, so it uses the value the gauge stored. For a knob
				// value v, a scale s (double entry 30) and an offset o taken from
				// INJ_microsecondi_da_togliere, ff = v*s - o, narrowed to float.
				float ff = (float)(((PointerBase)this.gaugepilot.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value * NumberTable.GetDouble(30) - Form1.InjectorTestForm.INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE]);
				// ffff uses the same scaled value v*s, but subtracts the tslopeup of this
				// injector's pilotaggio_inj entry instead.
				float ffff = (float)((double)(((PointerBase)this.gaugepilot.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value * NumberTable.GetDouble(30)) - Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tslopeup);
				// Without TESTINCORSO_FREEINJ only the gauge moves; no command, message or pulse
				// time is issued.
				if (Form1.TESTINCORSO_FREEINJ)  {
					// An ELIMINA_MISURE one-shot is queued before any of the three branches below,
					// so it is sent even when the message branch then sends nothing else.
					Form1.aggiungicomando_oneshot(Form1.comando.ELIMINA_MISURE);
					// If ff falls below float entry 8 and the injector type is not resource 53268,
					// the user only gets a message.
					if (ff < NumberTable.GetFloat(8) && Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType != ResourceLookup.GetString(53268)) {
						// us is the offset divided by int entry 12 with integer division, so any
						// remainder is dropped before it is shown.
						int us = Form1.InjectorTestForm.INJ_microsecondi_da_togliere[INIETTORE_DA_TESTARE] / NumberTable.GetInt(12);
						System.Windows.Forms.MessageBox.Show(ResourceLookup.GetString(53266) + us.ToString() + ResourceLookup.GetString(53304));
					}
					else if (FormTaraturaScheda.current_boardSetting.pulser && FormTaraturaScheda.current_boardSetting.piezo_channel == INIETTORE_DA_TESTARE)
					{
						// On a pulser board whose piezo_channel is the injector under test, the
						// raw knob value, cast to uint with its fraction truncated, goes to
						// PulserBoard.SetPulseTime. ff and ffff are not used on this path.
						// Otherwise ConfigureInjectionChart receives ff and ffff.
						PulserBoard.SetPulseTime((uint)(((PointerBase)this.gaugepilot.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value));
					}
					else
						ConfigureInjectionChart(ff, ffff);
					
				}
				
			}
			// Close runs whether or not a value was accepted.
			forminput.Close(); 
		}
		/// <summary>
		/// Acts only while radio_mod_denso is checked. Each boolean is produced by comparing a
		/// table entry with zero. The two pump-type tests (53285 and 53281) are separate ifs. Only
		/// the 53285 branch changes tick intervals and knob interactivity, and it copies the rpo1
		/// knob value onto rpo2 so both pump gauges start equal.
		/// </summary>
		private void ApplyDensoMode(object b, EventArgs e) { if (radio_mod_denso.Checked) { PILOTAGGIO_DENSO = NumberTable.GetInt(2) != 0; if (Form1.datipompa.PumpType == ResourceLookup.GetString(53285)) { LIMITA_0_100 = NumberTable.GetInt(1) != 0; ((TickMark)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Scales[(object)NumberTable.GetInt(1)].MajorTickMark).Interval = NumberTable.GetDouble(3); ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Interactive = NumberTable.GetInt(2) != 0; ((TickMark)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Scales[(object)NumberTable.GetInt(1)].MajorTickMark).Interval = NumberTable.GetDouble(3); ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Interactive = NumberTable.GetInt(2) != 0; ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value; FirstTestButton.Visible = NumberTable.GetInt(2) != 0; SecondTestButton.Visible = NumberTable.GetInt(2) != 0; rpo1_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; rpo2_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; } if (Form1.datipompa.PumpType == ResourceLookup.GetString(53281)) { LIMITA_0_100 = NumberTable.GetInt(2) != 0; FirstTestButton.Visible = NumberTable.GetInt(2) != 0; SecondTestButton.Visible = NumberTable.GetInt(2) != 0; rpo1_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; rpo2_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; } } }
		/// <summary>
		/// Acts only while radio_mod_standard is checked, and only for pump type 53293. Both pump
		/// knobs are reset to double entry 5 with tick interval entry 5. The indicator pairing is
		/// crossed: Pump2Indicator follows the rpo1 flag and Pump1Indicator the rpo2 flag, matching
		/// the toggle handlers below.
		/// </summary>
		private void ApplyStandardMode(object b, EventArgs e) { if (radio_mod_standard.Checked) { PILOTAGGIO_DENSO = NumberTable.GetInt(1) != 0; if (Form1.datipompa.PumpType == ResourceLookup.GetString(53293)) { LIMITA_0_100 = NumberTable.GetInt(2) != 0; FirstTestButton.Visible = NumberTable.GetInt(1) != 0; SecondTestButton.Visible = NumberTable.GetInt(1) != 0; rpo1_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; rpo2_hp2_densoext_enabled = NumberTable.GetInt(2) != 0; Pump2Indicator.Visible = (rpo1_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); Pump1Indicator.Visible = (rpo2_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = NumberTable.GetDouble(5); ((TickMark)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Scales[(object)NumberTable.GetInt(1)].MajorTickMark).Interval = NumberTable.GetDouble(5); ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Interactive = NumberTable.GetInt(1) != 0; ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = NumberTable.GetDouble(5); ((TickMark)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Scales[(object)NumberTable.GetInt(1)].MajorTickMark).Interval = NumberTable.GetDouble(5); ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Interactive = NumberTable.GetInt(1) != 0; } } }
		/// <summary>
		/// Runs only with PILOTAGGIO_DENSO set and a free pump test running. The rpo1 flag is
		/// replaced by comparing its 0/1 form with entry 1. ii then encodes both flags: entry 1,
		/// plus entry 2 if rpo1 is set, plus entry 4 if rpo2 is set. With only rpo2 set, ii = e1 +
		/// e4. The number is appended to resource 53289 and sent as a one-shot, and the button text
		/// follows the new flag.
		/// </summary>
		private void UpdateRpo1DensoState(object b, EventArgs e) { if (PILOTAGGIO_DENSO && Form1.TESTINCORSO_FREEPUMP) { rpo1_hp2_densoext_enabled = (rpo1_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); Pump2Indicator.Visible = (rpo1_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); int ii = NumberTable.GetInt(1); if (rpo1_hp2_densoext_enabled) ii += NumberTable.GetInt(2); if (rpo2_hp2_densoext_enabled) ii += NumberTable.GetInt(4); Form1.aggiungicomando_oneshot(ResourceLookup.GetString(53289) + ii.ToString());if (rpo1_hp2_densoext_enabled) { FirstTestButton.Text = ResourceLookup.GetString(53329); } else { FirstTestButton.Text = ResourceLookup.GetString(53341); } } }
		/// <summary>
		/// Same as UpdateRpo1DensoState for the rpo2 flag, with resource 53336 and
		/// SecondTestButton. ii is built identically, so either command carries the state of both
		/// flags.
		/// </summary>
		private void UpdateRpo2DensoState(object b, EventArgs e) { if (PILOTAGGIO_DENSO && Form1.TESTINCORSO_FREEPUMP) { rpo2_hp2_densoext_enabled = (rpo2_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); Pump1Indicator.Visible = (rpo2_hp2_densoext_enabled ? 1 : 0) == NumberTable.GetInt(1); int ii = NumberTable.GetInt(1); if (rpo1_hp2_densoext_enabled) ii += NumberTable.GetInt(2); if (rpo2_hp2_densoext_enabled) ii += NumberTable.GetInt(4); Form1.aggiungicomando_oneshot(ResourceLookup.GetString(53336) + ii.ToString());if (rpo2_hp2_densoext_enabled) { SecondTestButton.Text = ResourceLookup.GetString(53312); } else { SecondTestButton.Text = ResourceLookup.GetString(53324); } } }
		/// <summary>
		/// Each of these handlers only calls SaveGaugeSettings.
		/// </summary>
		private void ResetDisplays(object b, EventArgs e) { SaveGaugeSettings(); }
		private void ResetDisplaysOnChange(object b, EventArgs e) { SaveGaugeSettings(); }
		/// <summary>
		/// PopulateFileList runs before SaveGaugeSettings.
		/// </summary>
		private void ResetAllDisplays(object b, EventArgs e) { PopulateFileList(); SaveGaugeSettings(); }
		/// <summary>
		/// Writes the current gauge_save indicator values to a text file named from
		/// textBoxFileFilter. Names shorter than entry 2 characters are rejected with a message and
		/// nothing is written.
		/// </summary>
		private void SaveSnapshotToFile(object b, EventArgs e) {
			//Salvataggio dello setup come storico su file
			
			//Controllo che il nome sia del numero minino di caratteri
			if (textBoxFileFilter.Text.Length < NumberTable.GetInt(2)) { System.Windows.Forms.MessageBox.Show(ResourceLookup.GetString(53327)); } else {	
				// The folder is the startup path plus resource 53345. The file name is the typed
				// text plus a suffix chosen per mode below.
				String txt = Application.StartupPath + ResourceLookup.GetString(53345);
				//Costruisco il nome del file
				String txt2=textBoxFileFilter.Text;
				// StreamWriter's second argument is its append flag, taken from entry 1. Whether
				// an existing file with the same name is extended or overwritten therefore depends
				// on that entry.
				if (radioLoadModeTime.Checked == true) {
					txt2 += ResourceLookup.GetString(53354);
					//Apro lo stream per scrivere lo storico su file
					StreamWriter file = new StreamWriter(txt + txt2, NumberTable.GetInt(1) != 0);
					//Scrivo i valori nel file
					file.WriteLine(ResourceLookup.GetString(53399));
					// Each line is a label followed by the indicator value as text.
					// LoadSettingsFile reads such lines back by splitting off the label and
					// converting the value part.
					file.WriteLine(ResourceLookup.GetString(53403) + gauge_save_rpm.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53378) + gauge_save_bar.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53385) + gauge_save_rpo1.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53425) + gauge_save_rpo2.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.Flush();
					file.Close();
				}
				// This test is independent of the one above. Each checked radio writes its own
				// file with its own suffix.
				if (radioSaveModeTime.Checked == true)
				{
					txt2 += ResourceLookup.GetString(53433);
					//Apro lo stream per scrivere lo storico su file
					StreamWriter file = new StreamWriter(txt + txt2, NumberTable.GetInt(1) != 0);
					//Scrivo i valori nel file
					file.WriteLine(ResourceLookup.GetString(53399));
					file.WriteLine(ResourceLookup.GetString(53403)+ gauge_save_rpm.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53378) + gauge_save_bar.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53385) + gauge_save_rpo1.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					file.WriteLine(ResourceLookup.GetString(53425) + gauge_save_rpo2.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());
					// Only this mode adds the time value. The channel lines follow it.
					file.WriteLine(ResourceLookup.GetString(53414) + gauge_save_time.NumericIndicators[(object)NumberTable.GetInt(1)].Value.ToString());

					// One line is written for each checked channel radio. The loader maps these
					// back onto the radioSave buttons.
					if(radioSaveRecirculationChannel.Checked)
						file.WriteLine(ResourceLookup.GetString(53422));
					if (radioSaveDoubleChannel.Checked)
						file.WriteLine(ResourceLookup.GetString(53465));
					if (radioSaveDirectChannel1.Checked)
						file.WriteLine(ResourceLookup.GetString(53455));
					if (radioSaveDirectChannel2.Checked)
						file.WriteLine(ResourceLookup.GetString(53500));
					if (radioSaveDirectChannel3.Checked)
						file.WriteLine(ResourceLookup.GetString(53473));
					if (radioSaveDirectChannel4.Checked)
						file.WriteLine(ResourceLookup.GetString(53526));

					// Flush and Close push the buffered lines to disk. A failure before them
					// leaves the stream open.
					file.Flush();
					file.Close();
				}

			}
		}
		/// <summary>
		/// Only calls SaveGaugeSettings; ClearPanels below only refreshes the file list.
		/// </summary>
		private void RefreshPanels(object b, EventArgs e) { SaveGaugeSettings(); }
		private void ClearPanels(object b, EventArgs e) { PopulateFileList(); }
		private void OnLoadRequested(object b, System.EventArgs e) {
			// LoadGaugeSettings copies the gauge_load values into the live gauges for the injector
			// source (rpm, bar, rpo1, rpo2) or the pump source (rpm2, bar2, rpo1, rpo2 and pilot
			// from the time value). For the pump source it also copies the channel radios with the
			// direct order reversed: radioSaveDirect4 goes to radio_diretta1, and so on down to
			// radioSaveDirect1 going to radio_diretta4. It shows a message for each source
			// applied.
			LoadGaugeSettings();
		}
		//Caricamento storico
		private void LoadGaugeSettings() { if (radioFileSourceInjector.Checked) { ((PointerBase)gaugerpm.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpm.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerailbar.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_bar.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpo1.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpo2.NumericIndicators[(object)NumberTable.GetInt(1)].Value; System.Windows.Forms.MessageBox.Show(ResourceLookup.GetString(53531)); }if (radioFileSourcePump.Checked) { ((PointerBase)gaugerpm2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpm.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerailbar2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_bar.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerpo1.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpo1.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugerpo2.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_rpo2.NumericIndicators[(object)NumberTable.GetInt(1)].Value; ((PointerBase)gaugepilot.CircularGauges[(object)NumberTable.GetInt(1)].Knobs[(object)NumberTable.GetInt(1)]).Value = gauge_load_time.NumericIndicators[(object)NumberTable.GetInt(1)].Value; radio_ricircolo.Checked = radioSaveRecirculation.Checked; radio_raddoppia.Checked = radioSaveDouble.Checked; radio_diretta1.Checked = radioSaveDirect4.Checked; radio_diretta2.Checked = radioSaveDirect3.Checked; radio_diretta3.Checked = radioSaveDirect2.Checked; radio_diretta4.Checked = radioSaveDirect1.Checked; System.Windows.Forms.MessageBox.Show(ResourceLookup.GetString(53553)); } }
		/// <summary>
		/// Parses the file selected in listBoxFiles into the gauge_load indicators and radioSave
		/// buttons. Any exception, including having no selection, ends the read silently; values
		/// set by earlier lines stay in place.
		/// </summary>
		private void LoadSettingsFile(object b, EventArgs e) {
			//Apro lo stream per leggere lo storico
			try {
				// The path is the startup path plus resource 53547 plus the list item text.
				StreamReader file = new StreamReader(Application.StartupPath + ResourceLookup.GetString(53547) + listBoxFiles.Items[listBoxFiles.SelectedIndex].ToString());
				//Leggo una riga
				while (!file.EndOfStream) {
					String str = file.ReadLine();
					//Provo a splittare i valori impostati sulla linea corrente
					char[] separators = new char[NumberTable.GetInt(2)];
					separators[NumberTable.GetInt(1)] = (char)NumberTable.GetInt(79);
					// The trimmed token at entry 1 is the label and the token at entry 2 is the
					// value. A line with too few tokens throws, which stops the whole load.
					string[] tokens = str.Split(separators);
					//Leggo il comando (variabile) ed elimino eventuali spazi
					string str2 = tokens[NumberTable.GetInt(1)].Trim();
					//Scrivo nei bottoni i valori impostati
					if (str2 == ResourceLookup.GetString(53593)) {
						//Converto il valore da stringa a intero
						int newrpm = System.Convert.ToInt16(tokens[NumberTable.GetInt(2)].Trim());
						//Imposto il rpm
						gauge_load_rpm.NumericIndicators[(object)NumberTable.GetInt(1)].Value = newrpm;
					}
					else if (str2 == ResourceLookup.GetString(53573)) {
						// Convert.ToInt16 accepts only whole numbers in the short range. Any other
						// text throws, which stops the load at that line.
						int newbar = System.Convert.ToInt16(tokens[NumberTable.GetInt(2)].Trim());
						gauge_load_bar.NumericIndicators[(object)NumberTable.GetInt(1)].Value = newbar;
					}
					else if (str2 == ResourceLookup.GetString(53569)) {
						int newrpo1 = System.Convert.ToInt16(tokens[NumberTable.GetInt(2)].Trim());
						gauge_load_rpo1.NumericIndicators[(object)NumberTable.GetInt(1)].Value = newrpo1;
					}
					else if (str2 == ResourceLookup.GetString(53582)) {
						int newrpo2 = System.Convert.ToInt16(tokens[NumberTable.GetInt(2)].Trim());
						gauge_load_rpo2.NumericIndicators[(object)NumberTable.GetInt(1)].Value = newrpo2;	
					}
					else if (str2 == ResourceLookup.GetString(53579)) {
						int newtempi = System.Convert.ToInt16(tokens[NumberTable.GetInt(2)].Trim());
						gauge_load_time.NumericIndicators[(object)NumberTable.GetInt(1)].Value = newtempi;
					}
					else if (str2 == ResourceLookup.GetString(53616)) {
						string numbt = tokens[NumberTable.GetInt(2)].Trim();
						// The channel value is compared with six resource strings, and a match
						// sets the corresponding radioSave button from entry 2. Text matching none
						// of them changes nothing.
						if (numbt == ResourceLookup.GetString(53624)) { radioSaveRecirculation.Checked = NumberTable.GetInt(2) != 0; }
						if (numbt == ResourceLookup.GetString(53601)) { radioSaveDouble.Checked = NumberTable.GetInt(2) != 0; }
						if (numbt == ResourceLookup.GetString(53613)) { radioSaveDirect4.Checked = NumberTable.GetInt(2) != 0; }
						if (numbt == ResourceLookup.GetString(53608)) { radioSaveDirect3.Checked = NumberTable.GetInt(2) != 0; }
						if (numbt == ResourceLookup.GetString(53611)) { radioSaveDirect2.Checked = NumberTable.GetInt(2) != 0; }
						if (numbt == ResourceLookup.GetString(53654)) { radioSaveDirect1.Checked = NumberTable.GetInt(2) != 0; }
					}
				}
				//chiudo tutti gli stream
				file.Close();
			}
			catch { }//Se non si crea il file va avanti e continua a girare
		 }
		 /// <summary>
		 /// Visits b from index entry 1 in steps of entry 2 and concatenates each visited
		 /// character. An empty b returns an empty string.
		 /// </summary>
		 private string ExtractAlternateCharacters(string b) {
			int minCharValue = NumberTable.GetInt(63);
			string valpin = "";
			char minChar = (char)minCharValue;
			for (int i=NumberTable.GetInt(1); i < b.Length; i+=NumberTable.GetInt(2))
				{
					// The char is compared by its code with entry 52. A match is replaced by the
					// character whose code is entry 63; other characters are copied unchanged.
					if (b[i]==NumberTable.GetInt(52))
						valpin+= minChar.ToString();
					else
					{
						char pinChar = b[i];
						valpin += pinChar.ToString();
					}
				}
			return valpin;
			
		}
		#endregion
	}
}
