/*
 * Handles the per-slot injector controls of the test form: loading a chosen coding into a slot,
 * checking an entered injector code, and clearing either a slot's coding or the whole slot. Slot 0
 * of the shared Form1 arrays and of this form's timing arrays is the source that
 * CopyDefaultInjectorSlot and CompactTestRows copy into a numbered slot. CONTROLLACODICE picks a
 * validator from the slot's Manufacturer and CodeType, and some of its branches also write slot
 * state. The numbered handlers repeat one body per slot and differ only in the index and the
 * controls they touch. The reset handlers change nothing while Form1.TESTINCORSO is set.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using LorroRex;
using Support2;

namespace RAILMASTER
{
	public partial class FormTestIniettore : Form
	{
		/// <summary>
		/// Calls ConfigureInjector(4) only when the item list's current text contains slot 0's
		/// InjectorCode. Contains is a substring test, so the code "12" also matches the text
		/// "A123". If no InjectorCode is loaded it returns silently; if the code is not in the text
		/// it asks the user to select a coding first.
		/// </summary>
		private void SearchInjectorCode1(object b, EventArgs e)
		{
			if (Form1.datiiniettore[0].InjectorCode == null)
			{
				return;
			}
			if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
			{
				this.ConfigureInjector(4);
				return;
			}
			MessageBox.Show("Select a Coding before!", "Information", MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(18));
		}

		/// <summary>
		/// Same check as SearchInjectorCode1, but it passes 5 to ConfigureInjector.
		/// </summary>
		private void SearchInjectorCode2(object b, EventArgs e)
		{
			if (Form1.datiiniettore[0].InjectorCode == null)
			{
				return;
			}
			if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
			{
				this.ConfigureInjector(5);
				return;
			}
			MessageBox.Show("Select a Coding before!", "Information", MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(18));
		}

		/// <summary>
		/// Same check again, passing 6 to ConfigureInjector.
		/// </summary>
		private void SearchInjectorCode3(object b, EventArgs e)
		{
			if (Form1.datiiniettore[0].InjectorCode == null)
			{
				return;
			}
			if (this.ItemListBox.Text.Contains(Form1.datiiniettore[0].InjectorCode))
			{
				this.ConfigureInjector(6);
				return;
			}
			MessageBox.Show("Select a Coding before!", "Information", MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(18));
		}

		/// <summary>
		/// Copies slot 0's injector data, both timing values and both drive settings into the given
		/// slot, so slot 0 acts as the template for that slot. The index must be valid in all five
		/// arrays.
		/// </summary>
		private void CopyDefaultInjectorSlot(int iniettore)
		{
			Form1.datiiniettore[iniettore] = Form1.datiiniettore[0];
			this.INJ_microsecondi_da_togliere[iniettore] = this.INJ_microsecondi_da_togliere[0];
			this.INJ_MaxInRushtime[iniettore] = this.INJ_MaxInRushtime[0];
			Form1.STRINGA_DI_PILOTAGGIO[iniettore] = Form1.STRINGA_DI_PILOTAGGIO[0];
			Form1.pilotaggio_inj[iniettore] = Form1.pilotaggio_inj[0];
		}

		private void CompactTestRows(int iniettore)
		{
			// Each row-0 entry named with resource 59513 goes into column 0 of the target row
			// under the name from resource 59501. The name at that entry's old column in the
			// target row is then blanked.
			for (int num = 0; num < NumberTable.dcn(397); num++)
			{
				if (Form1.datitest[0, num].Name == ResourceLookup.GetString(59513))
				{
					Form1.datitest[iniettore, 0] = Form1.datitest[0, num];
					Form1.datitest[iniettore, 0].Name = ResourceLookup.GetString(59501);
					Form1.datitest[iniettore, num].Name = "";
				}
			}
			// Starts at 1 so that column 0, filled by the loop above, is not overwritten. Entries
			// named with resource 59513 are skipped, so their columns keep what the first loop
			// left there.
			for (int num2 = 1; num2 < NumberTable.dcn(397); num2++)
			{
				if (Form1.datitest[0, num2].Name != ResourceLookup.GetString(59513))
				{
					Form1.datitest[iniettore, num2] = Form1.datitest[0, num2];
				}
			}
		}

		/// <summary>
		/// Returns whether an entered code is accepted for the given slot. The code is upper-cased
		/// first. A manufacturer not matched below returns false with no message. Delphi codes of
		/// the dcn(18) length store a response time on success, and the Ixdalin branch always
		/// overwrites K_Coefficient.
		/// </summary>
		public bool CONTROLLACODICE(string codice, int iniettore)
		{
			bool result = false;
			codice = codice.ToUpper();
			string manufacturer = Form1.datiiniettore[iniettore].Manufacturer;
			if (manufacturer == "Delphi")
			{
				// A code of exactly dcn(18) characters goes to the Delphi decoder whatever the
				// CodeType. On success, that decoder's ComponentA for this slot is kept in
				// TEMPO_RISPOSTA_ORIGINALE, cut to an int.
				if (codice.Length == NumberTable.dcn(18))
				{
					result = Form1.delphicoding.DecodeEntry(codice, iniettore);
					if (result)
					{
						this.TEMPO_RISPOSTA_ORIGINALE[iniettore] = (int)Form1.delphicoding.Entries[iniettore].ComponentA;
					}
					return result;
				}
				if (Form1.datiiniettore[iniettore].CodeType == "Codifica Diretta")
				{
					if (!Form1.Conn_C3I.alg)
					{
						result = false;
						MessageBox.Show(ResourceLookup.GetString(59547));
					}
					// Only a code of dcn(23) characters is sent to Form1.CheckCode. A return of 0
					// accepts the code, and the pause follows every such call.
					if (codice.Length == NumberTable.dcn(23))
					{
						int num = Form1.CheckCode(codice, "", "");
						Thread.Sleep(NumberTable.dcn(306));
						if (num == 0)
						{
							result = true;
						}
						else
						{
							result = false;
						}
					}
					// For this coding type an empty code is accepted.
					if (codice.Length == 0)
					{
						result = true;
					}
					return result;
				}
				// The check runs over the network client. The client is set to the current board's
				// address and port, and the code is sent together with Form1.SERIAL. Only a reply
				// equal to resource 59574 accepts the code. Reply 59569 shows a message, and any
				// other reply or a failed setup leaves the result false.
				if (Form1.datiiniettore[iniettore].CodeType == ResourceLookup.GetString(59572))
				{
					if (CivNetworkClient.ConfigureServer(FormTaraturaScheda.current_boardSetting.ip_addr, FormTaraturaScheda.current_boardSetting.port))
					{
						string answer = CivNetworkClient.CheckCode(Form1.SERIAL, codice);
						if (answer == ResourceLookup.GetString(59574))
						{
							result = true;
						}
						else if (answer == ResourceLookup.GetString(59569))
						{
							MessageBox.Show(ResourceLookup.GetString(59577), ResourceLookup.GetString(59604), MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(66));
						}
					}
					else
					{
						MessageBox.Show(ResourceLookup.GetString(59602), ResourceLookup.GetString(59604), MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(66));
					}
				}
				return result;
			}
			if (manufacturer == "Ixdalin")
			{
				int num = Form1.datiiniettore[iniettore].K_Coefficient;
				// A k coefficient of -1 is passed to the Ixdalin coder as 0.
				if (num == -1)
				{
					num = 0;
				}
				// A new coder is built on each call from the slot's CodeType and k value. If it is
				// null, a message is shown and the code is rejected.
				this.codice_ixdalin = LorroRex.LorroRex.CreateInstance(Form1.datiiniettore[iniettore].CodeType, num);
				if (this.codice_ixdalin == null)
				{
					MessageBox.Show(ResourceLookup.GetString(59628));
					return result;
				}
				this.codice_ixdalin.ResetFields();
				EnteredCodeInfo enteredCodeInfo = this.codice_ixdalin.SetCode(codice);
				// K_Coefficient is overwritten with the coder's k right after SetCode, whether or
				// not the code was accepted.
				Form1.datiiniettore[iniettore].K_Coefficient = this.codice_ixdalin.GetData("k");
				// A positive EnteredCodeInfo means the coder rejected the code; zero or less
				// accepts it.
				if (enteredCodeInfo > 0)
				{
					result = false;
				}
				else
				{
					result = true;
				}
				return result;
			}
			if (manufacturer == "Denso")
			{
				// Denso validation uses the slot's CodeType and Calibration_Id as well as the
				// code.
				result = Form1.densocoding.ValidateCode(Form1.datiiniettore[iniettore].CodeType, codice, Form1.datiiniettore[iniettore].Calibration_Id);
				return result;
			}
			if (manufacturer == "Direct")
			{
				// Direct injectors are validated only for the "Codifica Diretta" type. Any other
				// type shows a message and returns false.
				if (Form1.datiiniettore[iniettore].CodeType == "Codifica Diretta")
				{
					result = new CodeEncoder().ValidateCode(codice);
					return result;
				}
				MessageBox.Show(ResourceLookup.GetString(59628), ResourceLookup.GetString(59699), MessageBoxButtons.OK, (MessageBoxIcon)NumberTable.dcn(66));
			}
			return result;
		}

		/// <summary>
		/// Unchecks every item of listBox_test1 and clears slot 1's coding flag, coded checkbox and
		/// image. Slot N's image is InjectorBox N-1, so slot 1 clears InjectorBox0.
		/// </summary>
		private void ClearTest1Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test1.Items.Count; num++)
			{
				this.listBox_test1.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[1] = false;
			this.CodedCheckInj1.Checked = false;
			this.InjectorBox0.BackgroundImage = null;
		}

		/// <summary>
		/// Slot 2 counterpart of ClearTest1Coding, clearing InjectorBox1.
		/// </summary>
		private void ClearTest2Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test2.Items.Count; num++)
			{
				this.listBox_test2.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[2] = false;
			this.CodedCheckInj2.Checked = false;
			this.InjectorBox1.BackgroundImage = null;
		}

		/// <summary>
		/// Slot 3 counterpart, clearing InjectorBox2.
		/// </summary>
		private void ClearTest3Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test3.Items.Count; num++)
			{
				this.listBox_test3.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[3] = false;
			this.CodedCheckInj3.Checked = false;
			this.InjectorBox2.BackgroundImage = null;
		}

		/// <summary>
		/// Slot 4 counterpart, clearing InjectorBox3.
		/// </summary>
		private void ClearTest4Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test4.Items.Count; num++)
			{
				this.listBox_test4.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[4] = false;
			this.CodedCheckInj4.Checked = false;
			this.InjectorBox3.BackgroundImage = null;
		}

		/// <summary>
		/// Slot 5 counterpart, clearing InjectorBox4.
		/// </summary>
		private void ClearTest5Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test5.Items.Count; num++)
			{
				this.listBox_test5.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[5] = false;
			this.CodedCheckInj5.Checked = false;
			this.InjectorBox4.BackgroundImage = null;
		}

		/// <summary>
		/// Slot 6 counterpart, clearing InjectorBox5.
		/// </summary>
		private void ClearTest6Coding(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test6.Items.Count; num++)
			{
				this.listBox_test6.SetItemCheckState(num, CheckState.Unchecked);
			}
			this.CODIFICA_INJ[6] = false;
			this.CodedCheckInj6.Checked = false;
			this.InjectorBox5.BackgroundImage = null;
		}

		/// <summary>
		/// Checks every item whose text is not "_" and unchecks each "_" item, so placeholder
		/// entries never stay checked. Every item is set, so any earlier check state is replaced.
		/// </summary>
		private void SetTest1ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test1.Items.Count; num++)
			{
				bool flag = this.listBox_test1.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test1.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test1.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Slot 2 counterpart of SetTest1ItemChecks.
		/// </summary>
		private void SetTest2ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test2.Items.Count; num++)
			{
				bool flag = this.listBox_test2.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test2.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test2.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Slot 3 counterpart of SetTest1ItemChecks.
		/// </summary>
		private void SetTest3ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test3.Items.Count; num++)
			{
				bool flag = this.listBox_test3.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test3.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test3.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Slot 4 counterpart of SetTest1ItemChecks.
		/// </summary>
		private void SetTest4ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test4.Items.Count; num++)
			{
				bool flag = this.listBox_test4.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test4.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test4.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Slot 5 counterpart of SetTest1ItemChecks.
		/// </summary>
		private void SetTest5ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test5.Items.Count; num++)
			{
				bool flag = this.listBox_test5.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test5.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test5.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Slot 6 counterpart of SetTest1ItemChecks.
		/// </summary>
		private void SetTest6ItemChecks(object b, EventArgs e)
		{
			for (int num = 0; num < this.listBox_test6.Items.Count; num++)
			{
				bool flag = this.listBox_test6.Items[num].ToString() != "_";
				if (flag)
				{
					this.listBox_test6.SetItemCheckState(num, CheckState.Checked);
				}
				else
				{
					this.listBox_test6.SetItemCheckState(num, CheckState.Unchecked);
				}
			}
		}

		/// <summary>
		/// Scans slots 1 to dcn(10) - 1. When none is installed, it clears
		/// INIETTORE_PRINCIPALE_SELEZIONATO and re-enables ItemComboBox and ItemListBox. When any
		/// slot is installed it changes nothing, so it never disables those controls.
		/// </summary>
		private void UpdateInjectorSelectionState()
		{
			bool flag = false;
			for (int i = 1; i < NumberTable.dcn(10); i++)
			{
				if (this.INIETTORE_INSTALLATO[i])
				{
					flag = true;
				}
			}
			if (!flag)
			{
				this.INIETTORE_PRINCIPALE_SELEZIONATO = false;
				this.ItemComboBox.Enabled = true;
				this.ItemListBox.Enabled = true;
			}
		}

		/// <summary>
		/// Empties slot 1's controls and flags unless Form1.TESTINCORSO is set, in which case the
		/// call has no effect. It also blanks CODICE and OLD_CODICE on datiiniettore[0].
		/// </summary>
		private void ResetInjector1(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj1.Enabled = false;
				this.INIETTORE_INSTALLATO[1] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[1] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj1.Text = "";
				this.textBox1.Text = "";
				this.listBox_test1.Items.Clear();
				this.CODIFICA_INJ[1] = false;
				this.InjectorBox0.BackgroundImage = null;
				// This call must come after INIETTORE_INSTALLATO[1] is cleared above. Otherwise
				// the scan would still count this slot as installed and would not re-enable the
				// item controls.
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj1.Text = "";
				this.CodedCheckInj1.Checked = false;
			}
		}

		/// <summary>
		/// Slot 2 counterpart of ResetInjector1, using radio_inj2, textBox2, listBox_test2 and
		/// InjectorBox1.
		/// </summary>
		private void ResetInjector2(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj2.Enabled = false;
				this.INIETTORE_INSTALLATO[2] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[2] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj2.Text = "";
				this.textBox2.Text = "";
				this.listBox_test2.Items.Clear();
				this.CODIFICA_INJ[2] = false;
				this.InjectorBox1.BackgroundImage = null;
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj2.Text = "";
				this.CodedCheckInj2.Checked = false;
			}
		}

		/// <summary>
		/// Slot 3 counterpart, using radio_inj3, textBox3, listBox_test3 and InjectorBox2.
		/// </summary>
		private void ResetInjector3(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj3.Enabled = false;
				this.INIETTORE_INSTALLATO[3] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[3] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj3.Text = "";
				this.textBox3.Text = "";
				this.listBox_test3.Items.Clear();
				this.CODIFICA_INJ[3] = false;
				this.InjectorBox2.BackgroundImage = null;
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj3.Text = "";
				this.CodedCheckInj3.Checked = false;
			}
		}

		/// <summary>
		/// Slot 4 counterpart, using radio_inj4, textBox4, listBox_test4 and InjectorBox3.
		/// </summary>
		private void ResetInjector4(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj4.Enabled = false;
				this.INIETTORE_INSTALLATO[4] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[4] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj4.Text = "";
				this.textBox4.Text = "";
				this.listBox_test4.Items.Clear();
				this.CODIFICA_INJ[4] = false;
				this.InjectorBox3.BackgroundImage = null;
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj4.Text = "";
				this.CodedCheckInj4.Checked = false;
			}
		}

		/// <summary>
		/// Slot 5 counterpart, using radio_inj5, textBox5, listBox_test5 and InjectorBox4.
		/// </summary>
		private void ResetInjector5(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj5.Enabled = false;
				this.INIETTORE_INSTALLATO[5] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[5] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj5.Text = "";
				this.textBox5.Text = "";
				this.listBox_test5.Items.Clear();
				this.CODIFICA_INJ[5] = false;
				this.InjectorBox4.BackgroundImage = null;
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj5.Text = "";
				this.CodedCheckInj5.Checked = false;
			}
		}

		/// <summary>
		/// Slot 6 counterpart, using radio_inj6, textBox6, listBox_test6 and InjectorBox5.
		/// </summary>
		private void ResetInjector6(object b, EventArgs e)
		{
			if (!Form1.TESTINCORSO)
			{
				Form1.FreeTestForm.radio_inj6.Enabled = false;
				this.INIETTORE_INSTALLATO[6] = false;
				this.MOSTRA_TEMPO_DI_APERTURA[6] = false;
				Form1.datiiniettore[0].CODICE = "";
				Form1.datiiniettore[0].OLD_CODICE = "";
				this.label_inj6.Text = "";
				this.textBox6.Text = "";
				this.listBox_test6.Items.Clear();
				this.CODIFICA_INJ[6] = false;
				this.InjectorBox5.BackgroundImage = null;
				this.UpdateInjectorSelectionState();
				this.StatusLabelInj6.Text = "";
				this.CodedCheckInj6.Checked = false;
			}
		}
	}
}
