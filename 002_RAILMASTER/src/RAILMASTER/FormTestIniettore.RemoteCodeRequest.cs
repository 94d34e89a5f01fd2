/*
 * Runs one injector test on the bench form and turns its measured data into a new injector code
 * through a network service. StartPump queues inverter, pressure and timing commands through
 * Form1.aggiungicomando_oneshot and sets shared Form1 flags (vacuum, PID start, remaining time).
 * ConfirmAndStartTest asks the operator to confirm, then sets the test-running flags and the phase
 * counters. PopulateResultsList rebuilds listView1 from the checked entries of six test list
 * boxes. ProcessInjectorCode loads an encrypted calibration family file and either requests a code
 * against a stored target or submits the measured points to obtain one, with the Save and log
 * methods writing files as each reply requires.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace RAILMASTER
{
	public partial class FormTestIniettore : Form
	{
		/// <summary>
		/// Sets up one pump step. The speed is stored in VELOCITA_SETTATA, the pressure (possibly
		/// blended with the current one) in PRESSIONE_SETTATA, and the duration in QUANTOMANCA and
		/// the progress bar maximum. Nothing is sent to hardware directly here: everything goes
		/// through the one-shot command queue or through Form1 fields.
		/// </summary>
		private void StartPump(int speed, int pressure, int duration)
		{
			// The whole inverter block (direction, current, voltage, motor start) is skipped for
			// either of the two MACHINE values compared here. The pressure, vacuum, valve and
			// timing setup below runs for every machine.
			if (Form1.MACHINE.ToUpper() != Support2.ResourceLookup.GetString(60907) && Form1.MACHINE.ToUpper() != Support2.ResourceLookup.GetString(61971))
			{
				// Only on the inverter matching this value is direction sent as a separate command
				// before start. On the other inverter, direction is chosen through the KEB left or
				// right start command further down.
				if (Form1.INVERTER_UTILIZZATO == Support2.ResourceLookup.GetString(61979))
				{
					if (Form1.datipompa.PumpDirection.ToUpper() == Support2.ResourceLookup.GetString(61959))
					{
						Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_SINISTRA_ABB);
					}
					else
					{
						Form1.aggiungicomando_oneshot(Form1.comando.SET_ROTAZIONE_DESTRA_ABB);
					}
				}
				if (Form1.MACHINE.ToUpper() != Support2.ResourceLookup.GetString(60907))
				{
					SendPumpCurrentCommands();
				}
				Form1.VELOCITA_SETTATA = speed;
				// calcola_velocita turns the stored speed into the text appended to the voltage
				// command, so the inverter receives the converted value rather than the raw speed
				// argument.
				string text = Form1.calcola_velocita(Form1.VELOCITA_SETTATA);
				Form1.aggiungicomando_oneshot(Form1.comando.SET_TENSIONE_INVERTER + Support2.ResourceLookup.GetString(61964) + text);
				if (Form1.INVERTER_UTILIZZATO == Support2.ResourceLookup.GetString(61979))
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_ABB);
				}
				else if (Form1.datipompa.PumpDirection.ToUpper() == Support2.ResourceLookup.GetString(61959))
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_LEFT);
				}
				else
				{
					Form1.aggiungicomando_oneshot(Form1.comando.SET_START_MOTORE_KEB_RIGHT);
				}
			}
			// While counter3_secondi is below the threshold, the requested pressure is not used as
			// given. It is summed with PRESSIONE_ATTUALE, divided by the dnc(66) value and
			// converted to int, so the step moves from the current pressure towards the request.
			if (Form1.counter3_secondi < Support2.NumberTable.dcn(1))
			{
				pressure = Convert.ToInt32((Form1.PRESSIONE_ATTUALE + pressure) / Support2.NumberTable.dnc(66));
			}
			Form1.PRESSIONE_SETTATA = pressure;
			// With PumpSequenceActive the target is reached through StartRampPressure, otherwise
			// one set-pressure command is queued. The flag is reassigned right after the ramp
			// starts, so whether a later call ramps again depends on that assignment.
			if (PumpSequenceActive)
			{
				// PRESSIONE_SETTATA picks the ramp arguments. At or below the dcn(679) limit, all
				// three arguments are the setpoint. Up to the dcn(130) limit, the middle one is
				// pinned to the dcn(679) limit. Above that, the middle is pinned and the last is
				// the setpoint divided by the dcn(4) value.
				if (Form1.PRESSIONE_SETTATA <= Support2.NumberTable.dcn(679))
				{
					Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, Form1.PRESSIONE_SETTATA, Form1.PRESSIONE_SETTATA);
				}
				else if (Form1.PRESSIONE_SETTATA <= Support2.NumberTable.dcn(130))
				{
					Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, Support2.NumberTable.dcn(679), Form1.PRESSIONE_SETTATA);
				}
				else
				{
					Form1.StartRampPressure(Form1.PRESSIONE_SETTATA, Support2.NumberTable.dcn(679), Form1.PRESSIONE_SETTATA / Support2.NumberTable.dcn(4));
				}
				PumpSequenceActive = (Support2.NumberTable.dcn(1) != 0);
			}
			else
			{
				// calcola_pressione converts the setpoint into the text appended to
				// SET_IMPOSTA_PRESSIONE, the same pattern as the voltage command above.
				string text2 = Form1.calcola_pressione(Form1.PRESSIONE_SETTATA);
				Form1.aggiungicomando_oneshot(Form1.comando.SET_IMPOSTA_PRESSIONE + Support2.ResourceLookup.GetString(61964) + text2);
			}
			Form1.TIPO_MISURA = Support2.ResourceLookup.GetString(61966);
			// IMPOSTAZIONE_DEFAULT_VACUUM decides which of the two vacuum request fields is
			// assigned; the other one is left as it was.
			if (IMPOSTAZIONE_DEFAULT_VACUUM)
			{
				Form1.setta_vacuum_on = (Support2.NumberTable.dcn(2) != 0);
			}
			else
			{
				Form1.setta_vacuum_off = (Support2.NumberTable.dcn(2) != 0);
			}
			SetValveStates();
			// The PID start request and the tick5sec reset happen only while pid_gia_attivato is
			// unset. ConfirmAndStartTest assigns that flag each time a test is accepted.
			if (!Form1.pid_gia_attivato)
			{
				Form1.partenza_pid = (Support2.NumberTable.dcn(2) != 0);
				Form1.tick5sec = Support2.NumberTable.dcn(1);
			}
			// QUANTOMANCA and the progress bar maximum both take the duration, so the bar's range
			// matches the length of this step.
			Form1.QUANTOMANCA = duration;
			progressBar1.Value = Support2.NumberTable.dcn(1);
			progressBar1.Maximum = Form1.QUANTOMANCA;
		}

		/// <summary>
		/// Calls DISATTIVAZIONE_TEST with one value, then shows a modal yes/no dialog whose text
		/// depends on Form1.LINGUA. If the operator declines, it resets the button text, marks each
		/// stato_test entry for the listed rows, sets STATO_STANDBY and returns. If the operator
		/// accepts, it calls DISATTIVAZIONE_TEST with the other value, queues the kit command and
		/// sets the test-running flags, FASE_TEST and STEP_ATTUALE.
		/// </summary>
		private void ConfirmAndStartTest()
		{
			DISATTIVAZIONE_TEST(Support2.NumberTable.dcn(2) != 0);
			string lingua = Form1.LINGUA;
			string text;
			if (lingua == Support2.ResourceLookup.GetString(62006))
			{
				text = Support2.ResourceLookup.GetString(62002);
			}
			else
			{
				text = Support2.ResourceLookup.GetString(61995);
			}
			// ShowDialog blocks until the dialog closes, so PREMUTO_YES is read only after the
			// operator answers. The answer comes back through that Form1 field, not through the
			// dialog result.
			new FormYesNo
			{
				label1 = 
				{
					Text = text
				}
			}.ShowDialog();
			if (!Form1.PREMUTO_YES)
			{
				button_START_TEST.Text = Support2.ResourceLookup.GetString(62078);
				int i = Support2.NumberTable.dcn(1);
				// stato_test is indexed by listView1 row position, so it must hold at least as
				// many entries as listView1 has items, or this loop throws.
				while (i < listView1.Items.Count)
				{
					stato_test[i] = Support2.ResourceLookup.GetString(62052);
					i += Support2.NumberTable.dcn(2);
				}
				STATO_STANDBY = (Support2.NumberTable.dcn(1) != 0);
				return;
			}
			STATO_STANDBY = (Support2.NumberTable.dcn(1) != 0);
			DISATTIVAZIONE_TEST(Support2.NumberTable.dcn(1) != 0);
			// The kit command depends on the G3P_Kit value of the injector at
			// INIETTORE_DA_TESTARE, so that index must be set before the test starts.
			if (Form1.datiiniettore[INIETTORE_DA_TESTARE].G3P_Kit == Support2.ResourceLookup.GetString(62056))
			{
				Form1.aggiungicomando_oneshot(Form1.comando.ENABLE_KIT);
			}
			else
			{
				Form1.aggiungicomando_oneshot(Form1.comando.DISABLE_KIT);
			}
			label_time.Focus();
			button_START_TEST.Text = Support2.ResourceLookup.GetString(62100);
			// StartPump checks pid_gia_attivato, as assigned here, before it requests a PID start.
			Form1.pid_gia_attivato = (Support2.NumberTable.dcn(1) != 0);
			Form1.TESTINCORSO = (Support2.NumberTable.dcn(2) != 0);
			Form1.TESTINCORSO_INIETTORE = (Support2.NumberTable.dcn(2) != 0);
			Form1.accendi_pompa = (Support2.NumberTable.dcn(2) != 0);
			procedi_col_test = (Support2.NumberTable.dcn(1) != 0);
			button_continue.Visible = (Support2.NumberTable.dcn(1) != 0);
			FASE_TEST = Support2.NumberTable.dcn(2);
			STEP_ATTUALE = Support2.NumberTable.dcn(1);
			Form1.TESTINCORSO_INIETTORE = (Support2.NumberTable.dcn(2) != 0);
			Form1.TESTINCORSO = (Support2.NumberTable.dcn(2) != 0);
		}

		/// <summary>
		/// Clears listView1 and rebuilds five columns. It then adds one row per checked entry of
		/// listBox_test1 through listBox_test6, in that order. Each row holds a list-specific first
		/// text, the entry's own text, and the same placeholder text in the three remaining cells.
		/// This row order is the indexing that ConfirmAndStartTest uses for stato_test.
		/// </summary>
		private void PopulateResultsList()
		{
			listView1.View = View.Details;
			listView1.GridLines = (Support2.NumberTable.dcn(2) != 0);
			listView1.Columns.Clear();
			listView1.Items.Clear();
			// Five columns are defined, so each row gets exactly four sub-items after its first
			// text to fill them.
			listView1.Columns.Add(Support2.ResourceLookup.GetString(62097), Support2.NumberTable.dcn(39), HorizontalAlignment.Center);
			listView1.Columns.Add(Support2.ResourceLookup.GetString(62109), Support2.NumberTable.dcn(72), HorizontalAlignment.Left);
			listView1.Columns.Add(Support2.ResourceLookup.GetString(62087), Support2.NumberTable.dcn(24), HorizontalAlignment.Center);
			listView1.Columns.Add(Support2.ResourceLookup.GetString(62094), Support2.NumberTable.dcn(84), HorizontalAlignment.Center);
			listView1.Columns.Add(Support2.ResourceLookup.GetString(62091), Support2.NumberTable.dcn(84), HorizontalAlignment.Center);
			int i = Support2.NumberTable.dcn(1);
			while (i < listBox_test1.Items.Count)
			{
				if (listBox_test1.GetItemChecked(i))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62130));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test1.Items[i].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				i += Support2.NumberTable.dcn(2);
			}
			int j = Support2.NumberTable.dcn(1);
			while (j < listBox_test2.Items.Count)
			{
				if (listBox_test2.GetItemChecked(j))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62136));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test2.Items[j].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				j += Support2.NumberTable.dcn(2);
			}
			int k = Support2.NumberTable.dcn(1);
			while (k < listBox_test3.Items.Count)
			{
				if (listBox_test3.GetItemChecked(k))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62138));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test3.Items[k].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				k += Support2.NumberTable.dcn(2);
			}
			int l = Support2.NumberTable.dcn(1);
			while (l < listBox_test4.Items.Count)
			{
				if (listBox_test4.GetItemChecked(l))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62116));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test4.Items[l].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				l += Support2.NumberTable.dcn(2);
			}
			int m = Support2.NumberTable.dcn(1);
			while (m < listBox_test5.Items.Count)
			{
				if (listBox_test5.GetItemChecked(m))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62118));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test5.Items[m].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				m += Support2.NumberTable.dcn(2);
			}
			int i2 = Support2.NumberTable.dcn(1);
			while (i2 < listBox_test6.Items.Count)
			{
				if (listBox_test6.GetItemChecked(i2))
				{
					listView1.Items.Add(Support2.ResourceLookup.GetString(62112));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(listBox_test6.Items[i2].ToString());
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
					listView1.Items[listView1.Items.Count - Support2.NumberTable.dcn(2)].SubItems.Add(Support2.ResourceLookup.GetString(62140));
				}
				i2 += Support2.NumberTable.dcn(2);
			}
		}

		/// <summary>
		/// The rebuild is skipped while Form1.TESTINCORSO is set, so rows and their result cells
		/// are not wiped in the middle of a test.
		/// </summary>
		private void OnRefreshRequested(object sender, EventArgs e)
		{
			if (Form1.TESTINCORSO)
			{
				return;
			}
			PopulateResultsList();
		}

		/// <summary>
		/// Returns at once unless the injector's CodeType matches the fixed value. Both failure
		/// paths (missing path, unreadable file) assign flag the same value, and the method returns
		/// when flag is false. The network client is then pointed at the board's server before
		/// either request path runs.
		/// </summary>
		private void ProcessInjectorCode(bool useTarget, byte injectorIndex)
		{
			if (Form1.datiiniettore[(int)injectorIndex].CodeType != Support2.ResourceLookup.GetString(62114))
			{
				return;
			}
			bool flag = (Support2.NumberTable.dcn(2) != 0);
			// An empty path from GetCalibrationFilePath means there is no calibration file; the
			// user sees an error box instead of a log entry.
			string path2 = GetCalibrationFilePath();
			civfam civfam = default(civfam);
			if (path2 != "")
			{
				try
				{
					// The text is decrypted with LicenseCrypto.DecryptText and deserialized into
					// civfam. Any exception from reading, decrypting or parsing is logged and
					// handled like a missing file.
					civfam = (civfam)Util.DeserializeObject<civfam>(Support2.LicenseCrypto.DecryptText(File.ReadAllText(path2)));
				}
				catch (Exception ex2)
				{
					Form1.PrintLogError(Support2.ResourceLookup.GetString(62124) + ex2.Message);
					flag = (Support2.NumberTable.dcn(1) != 0);
				}
			}
			else
			{
				MessageBox.Show(Support2.ResourceLookup.GetString(62160), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				flag = (Support2.NumberTable.dcn(1) != 0);
			}
			if (!flag)
			{
				return;
			}
			// Address and port come from FormTaraturaScheda.current_boardSetting. If
			// ConfigureServer returns false, no request is made and only a message is shown.
			if (!Support2.CivNetworkClient.ConfigureServer(FormTaraturaScheda.current_boardSetting.ip_addr, FormTaraturaScheda.current_boardSetting.port))
			{
				MessageBox.Show(Support2.ResourceLookup.GetString(61451));
				return;
			}
			// The measured response time for this injector goes as millddSpeed into every request,
			// saved file and log below.
			int millddSpeed = TEMPO_RISPOSTA_RILEVATO[(int)injectorIndex];
			if (useTarget)
			{
				// The target file is the one the other branch writes after a successful data
				// submission, named from pathTrg and the injector code.
				string text = pathTrg + Form1.datiiniettore[(int)injectorIndex].InjectorCode + Support2.ResourceLookup.GetString(62183);
				trgdata trgdata = default(trgdata);
				flag = (Support2.NumberTable.dcn(2) != 0);
				try
				{
					trgdata = (trgdata)Util.DeserializeObject<trgdata>(Support2.LicenseCrypto.DecryptText(File.ReadAllText(text)));
				}
				catch (Exception ex)
				{
					Form1.PrintLogError(Support2.ResourceLookup.GetString(62189) + ex.Message);
					flag = (Support2.NumberTable.dcn(1) != 0);
				}
				if (flag)
				{
					// On success the returned code goes to both CODICE and label_newcode. A
					// failure is first checked by reason and then by code text, and any reply that
					// matches none of these leaves CODICE unchanged.
					c_result c_result = Support2.CivNetworkClient.RequestTargetResult(Form1.SERIAL, trgdata, data_points, civfam, millddSpeed);
					if (c_result.result)
					{
						Form1.datiiniettore[(int)injectorIndex].CODICE = c_result.code;
						label_newcode.Text = c_result.code;
					}
					else if (c_result.reason == Support2.NumberTable.dcn(104))
					{
						Form1.datiiniettore[(int)injectorIndex].CODICE = Support2.ResourceLookup.GetString(62232);
						label_newcode.Text = Support2.ResourceLookup.GetString(62232);
					}
					else if (c_result.reason == Support2.NumberTable.dcn(2))
					{
						// In this case CODICE stores a prefix plus the returned code, while the
						// label shows only a fixed text, so the stored and displayed values
						// differ.
						Form1.datiiniettore[(int)injectorIndex].CODICE = Support2.ResourceLookup.GetString(62271) + c_result.code;
						label_newcode.Text = Support2.ResourceLookup.GetString(62273);
					}
					else if (c_result.code == Support2.ResourceLookup.GetString(62313))
					{
						// For this reply the complete request is kept as an encrypted pending
						// file, together with the target, and the user is warned.
						SavePendingCodeFile(Form1.SERIAL, trgdata, data_points, civfam, millddSpeed, Form1.datiiniettore[(int)injectorIndex].InjectorCode);
						MessageBox.Show(Support2.ResourceLookup.GetString(62353), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					MessageBox.Show(Support2.ResourceLookup.GetString(62348), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				// Submits the old code, the family data, the measured points and the response
				// time; the returned string selects the follow-up action.
				string ololdCode = Support2.CivNetworkClient.InjectCivData(Form1.SERIAL, Form1.datiiniettore[(int)injectorIndex].OLD_CODICE, civfam, data_points, millddSpeed);
				// This reply means a target is available. It is fetched, encoded with EncryptText and
				// written under pathTrg per injector code, which is where the useTarget branch
				// reads it back with DecryptText.
				if (ololdCode == Support2.ResourceLookup.GetString(62377))
				{
					trgdata trgdata2 = Support2.CivNetworkClient.GetLastTarget();
					try
					{
						string s = Util.SerializeObject(trgdata2);
						string path = pathTrg + Form1.datiiniettore[(int)injectorIndex].InjectorCode + Support2.ResourceLookup.GetString(62183);
						s = Support2.LicenseCrypto.EncryptText(s);
						File.WriteAllText(path, s);
						MessageBox.Show(Support2.ResourceLookup.GetString(62420), Support2.ResourceLookup.GetString(62400), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
					catch (Exception)
					{
						MessageBox.Show(Support2.ResourceLookup.GetString(62452), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else if (ololdCode == Support2.ResourceLookup.GetString(62313))
				{
					// The submission is stored as an encrypted pending file, with the old code in
					// place of a target.
					SavePendingTargetFile(Form1.SERIAL, Form1.datiiniettore[(int)injectorIndex].OLD_CODICE, civfam, data_points, Form1.datiiniettore[(int)injectorIndex].InjectorCode, millddSpeed);
					MessageBox.Show(Support2.ResourceLookup.GetString(62353), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (ololdCode == Support2.ResourceLookup.GetString(62440))
				{
					MessageBox.Show(Support2.ResourceLookup.GetString(62443), Support2.ResourceLookup.GetString(62201), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				// The log is written after every reply in this branch, including replies that
				// match none of the cases above.
				WriteInjectionLog(Form1.SERIAL, Form1.datiiniettore[(int)injectorIndex].OLD_CODICE, civfam, data_points, Form1.datiiniettore[(int)injectorIndex].InjectorCode, millddSpeed);
			}
		}

		/// <summary>
		/// Copies only press, ET and Qinj from each point into new civdata values, leaving other
		/// fields at their defaults. It packs them with serial, family, target and response time
		/// into GenCodeData, then serializes, encrypts and writes the result under pathPending. The
		/// file name joins fixed texts, the injector code and the current time in a fixed format.
		/// File.WriteAllText replaces any existing file with the same name.
		/// </summary>
		private void SavePendingCodeFile(string serial, trgdata target, civdata[] points, civfam family, int responseTime, string injectorCode)
		{
			List<civdata> list = new List<civdata>();
			int i = Support2.NumberTable.dcn(1);
			while (i < points.Length)
			{
				civdata civdata = default(civdata);
				civdata.press = points[i].press;
				civdata.ET = points[i].ET;
				civdata.Qinj = points[i].Qinj;
				list.Add(civdata);
				i += Support2.NumberTable.dcn(2);
			}
			GenCodeData genCodeData = default(GenCodeData);
			genCodeData.serial = serial;
			genCodeData.civfam_data = family;
			genCodeData.datatrg = target;
			genCodeData.datapoints = list;
			genCodeData.rt = responseTime;
			string text = Util.SerializeObject(genCodeData);
			text = Support2.LicenseCrypto.EncryptText(text);
			string[] array = new string[Support2.NumberTable.dcn(8)];
			array[Support2.NumberTable.dcn(1)] = pathPending;
			array[Support2.NumberTable.dcn(2)] = Support2.ResourceLookup.GetString(61524);
			array[Support2.NumberTable.dcn(4)] = injectorCode;
			array[Support2.NumberTable.dcn(6)] = DateTime.Now.ToString(Support2.ResourceLookup.GetString(61528));
			array[Support2.NumberTable.dcn(7)] = Support2.ResourceLookup.GetString(61519);
			File.WriteAllText(string.Concat(array), text);
		}

		/// <summary>
		/// Same flow as SavePendingCodeFile, but it packs GenTrgData, which carries the old code
		/// instead of a target. It uses its own fixed texts and time format in the file name under
		/// pathPending.
		/// </summary>
		private void SavePendingTargetFile(string serial, string oldCode, civfam family, civdata[] points, string injectorCode, int responseTime)
		{
			List<civdata> list = new List<civdata>();
			int i = Support2.NumberTable.dcn(1);
			while (i < points.Length)
			{
				civdata civdata = default(civdata);
				civdata.press = points[i].press;
				civdata.ET = points[i].ET;
				civdata.Qinj = points[i].Qinj;
				list.Add(civdata);
				i += Support2.NumberTable.dcn(2);
			}
			GenTrgData genTrgData = default(GenTrgData);
			genTrgData.serial = serial;
			genTrgData.or_code = oldCode;
			genTrgData.civfam_data = family;
			genTrgData.rt = responseTime;
			genTrgData.datapoints = list;
			string text = Util.SerializeObject(genTrgData);
			text = Support2.LicenseCrypto.EncryptText(text);
			string[] array = new string[Support2.NumberTable.dcn(8)];
			array[Support2.NumberTable.dcn(1)] = pathPending;
			array[Support2.NumberTable.dcn(2)] = Support2.ResourceLookup.GetString(61556);
			array[Support2.NumberTable.dcn(4)] = injectorCode;
			array[Support2.NumberTable.dcn(6)] = DateTime.Now.ToString(Support2.ResourceLookup.GetString(61567));
			array[Support2.NumberTable.dcn(7)] = Support2.ResourceLookup.GetString(61550);
			File.WriteAllText(string.Concat(array), text);
		}

		/// <summary>
		/// Writes a plain-text record under pathTrg, not encrypted. Four header lines (serial,
		/// injector code, old code, response time) come first, then a blank line and a heading.
		/// After that comes one line per point with press, ET and Qinj, each followed by the same
		/// separator. Any exception is logged and not rethrown.
		/// </summary>
		private void WriteInjectionLog(string serial, string oldCode, civfam family, civdata[] points, string injectorCode, int responseTime)
		{
			try
			{
				string[] value = new string[Support2.NumberTable.dcn(9)];
				value[Support2.NumberTable.dcn(1)] = pathTrg;
				value[Support2.NumberTable.dcn(2)] = Support2.ResourceLookup.GetString(61547);
				// The file name uses ParamDataInj.current_InjectorData.InjectorCode, while the
				// body records the injectorCode argument.
				value[Support2.NumberTable.dcn(4)] = ParamDataInj.current_InjectorData.InjectorCode;
				value[Support2.NumberTable.dcn(6)] = Support2.ResourceLookup.GetString(61584);
				value[Support2.NumberTable.dcn(7)] = DateTime.Now.ToString(Support2.ResourceLookup.GetString(61586));
				value[Support2.NumberTable.dcn(8)] = Support2.ResourceLookup.GetString(61569);
				StreamWriter streamWriter = new StreamWriter(string.Concat(value));
				streamWriter.WriteLine(Support2.ResourceLookup.GetString(61582) + serial);
				streamWriter.WriteLine(Support2.ResourceLookup.GetString(61623) + injectorCode);
				streamWriter.WriteLine(Support2.ResourceLookup.GetString(61607) + oldCode);
				streamWriter.WriteLine(Support2.ResourceLookup.GetString(61655) + responseTime.ToString());
				streamWriter.WriteLine("");
				streamWriter.WriteLine(Support2.ResourceLookup.GetString(61638));
				int num = Support2.NumberTable.dcn(1);
				while (num < points.Length)
				{
					streamWriter.Write(points[num].press.ToString() + Support2.ResourceLookup.GetString(61688));
					streamWriter.Write(points[num].ET.ToString() + Support2.ResourceLookup.GetString(61688));
					streamWriter.Write(points[num].Qinj.ToString() + Support2.ResourceLookup.GetString(61688));
					streamWriter.WriteLine("");
					num += Support2.NumberTable.dcn(2);
				}
				streamWriter.Flush();
				streamWriter.Close();
			}
			catch (Exception ex)
			{
				Form1.PrintLogError(Support2.ResourceLookup.GetString(61690) + ex.Message);
			}
		}

		/// <summary>
		/// True only when the injector's uppercased Manufacturer and its CodeType match fixed
		/// values, the index equals one of six values, and the CodedCheckInj box paired with that
		/// value is checked. Any other index returns false. The six clauses are joined by
		/// short-circuit ||, so evaluation stops at the first match.
		/// </summary>
		private bool IsInjectorChecked(byte injectorIndex)
		{
			bool result = (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(2) && CodedCheckInj1.Checked) || (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(4) && CodedCheckInj2.Checked) || (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(6) && CodedCheckInj3.Checked) || (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(7) && CodedCheckInj4.Checked) || (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(8) && CodedCheckInj5.Checked) || (Form1.datiiniettore[(int)injectorIndex].Manufacturer.ToUpper() == Support2.ResourceLookup.GetString(61713) && Form1.datiiniettore[(int)injectorIndex].CodeType == Support2.ResourceLookup.GetString(61720) && injectorIndex == Support2.NumberTable.dcn(9) && CodedCheckInj6.Checked);
			return result;
		}
	}
}
