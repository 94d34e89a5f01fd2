/*
 * Handles the main screen's function buttons and the command traffic they start. Each view handler
 * derives a new STATO_F flag, calls ResetPanelParents to send every shared panel back to its own
 * form, then, if the flag is set, moves one child form's panel into panel_main and sets the other
 * view flags. Commands go through SendCommand, which optionally logs them to fboard.listBox3,
 * queues them on the LAN or backup connection, and then lets ApplyCommandState mirror known
 * commands into static status strings. StartCyclicalCommands registers the polling commands, and
 * aprifilelog must run before chiudifilelog because the shared logWriter is created only there.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using System.IO;
using RAILMASTER.Properties;

using Connections;
using Support2;

namespace RAILMASTER
{
	public partial class Form1 : System.Windows.Forms.Form,CommunicationMember
	{
		//parsing parameter
		private static ArrayList ParseFields(string b)
		{
			// Splits a trimmed string into the pieces that come before each separator; text after
			// the last separator is not added, and input with no separator gives an empty list.
			ArrayList arrayList=new ArrayList();
			string text=b.Trim();
			b=text;
			// Array slots not set below keep the default '\0', so IndexOfAny also matches NUL
			// characters as separators.
			char[] separators=new char[NumberTable.dcn(4)];
			separators[NumberTable.dcn(1)]=(char)NumberTable.dcn(3);
			int index=b.IndexOfAny(separators);
			while(index!=-1)
			{
				// Takes the piece in front of the found separator, then the remainder past it is
				// trimmed and searched again, so spaces around separators never reach the stored
				// fields.
				arrayList.Add(b.Substring(NumberTable.dcn(1),index));
				b=b.Substring(index+NumberTable.dcn(2)).Trim();
				index=b.IndexOfAny(separators);
			}
			return arrayList;
		}
		private void ApplyVacuumState(string b)
		{
			// Nothing happens for the two MACHINE values excluded here (compared upper-case), nor
			// when b matches neither of the two state strings below.
			if(MACHINE.ToUpper()!=ResourceLookup.GetString(43681)&&MACHINE.ToUpper()!=ResourceLookup.GetString(43688))
			{
				if(b==ResourceLookup.GetString(43729))
				{
					// Each branch updates the indicator, sends a pair of commands on slot dcn(1),
					// records STATO_VACUUM as the same string it matched, and sets STATO_F2 and
					// both force flags.
					this.IndicatorSix.BackgroundImage=Resources.f2_on;
					this.SendCommand(Form1.comando.SET_VACUUM_ON1,NumberTable.dcn(1));
					this.SendCommand(Form1.comando.SET_VACUUM_ON2,NumberTable.dcn(1));
					Form1.STATO_VACUUM=ResourceLookup.GetString(43729);
					Form1.STATO_F2=(NumberTable.dcn(2)!=0);
					Form1.forza_stato_vacuum_on=(NumberTable.dcn(1)!=0);
					Form1.forza_stato_vacuum_off=(NumberTable.dcn(1)!=0);
				}
				if(b==ResourceLookup.GetString(43740))
				{
					this.IndicatorSix.BackgroundImage=Resources.f2;
					this.SendCommand(Form1.comando.SET_VACUUM_OFF1,NumberTable.dcn(1));
					this.SendCommand(Form1.comando.SET_VACUUM_OFF2,NumberTable.dcn(1));
					Form1.STATO_VACUUM=ResourceLookup.GetString(43740);
					Form1.STATO_F2=(NumberTable.dcn(1)!=0);
					Form1.forza_stato_vacuum_off=(NumberTable.dcn(1)!=0);
					Form1.forza_stato_vacuum_on=(NumberTable.dcn(1)!=0);
				}
			}
		}
		
		//bottoni
		private void ToggleThermoregulation(object b,EventArgs e)
		{
			// While an emergency is active the button does nothing: no flag change and no command.
			if(!Form1.allarme.EMERGENZA)
			{
				// The new state is found by comparing the old one, as 0 or 1, with a NumberTable
				// value; TERMOREGOLAZIONE then mirrors it.
				Form1.STATO_F1=(Form1.STATO_F1?1:0)==NumberTable.dcn(1);
				Form1.TERMOREGOLAZIONE=Form1.STATO_F1;
				if(Form1.STATO_F1)
				{
					this.IndicatorFive.BackgroundImage=Resources.f1_on;
					// The setpoint command is built from its prefix, a resource separator and
					// DEFAULT_TEMPERATURA, and is sent before the pump and thermoregulation
					// commands; the off branch sends no setpoint.
					this.SendCommand(Form1.comando.SET_SETPOINT_TEMPERATURA+ResourceLookup.GetString(43736)+Form1.DEFAULT_TEMPERATURA,NumberTable.dcn(1));
					this.SendCommand(Form1.comando.SET_POMPA_ON,NumberTable.dcn(1));
					this.SendCommand(Form1.comando.TERMOREGOLAZIONE_ON,NumberTable.dcn(1));
				}
				else
				{
					this.IndicatorFive.BackgroundImage=Resources.f1;
					this.SendCommand(Form1.comando.SET_POMPA_OFF,NumberTable.dcn(1));
					this.SendCommand(Form1.comando.TERMOREGOLAZIONE_OFF,NumberTable.dcn(1));
				}
			}
		}
		private void ToggleVacuumForce(object b,EventArgs e)
		{
			// Ignored while an injector or pump test is running.
			if(Form1.TESTINCORSO_INIETTORE || Form1.TESTINCORSO_POMPA)
			{
				return;
			}
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43738);
			// Only the static force flags change here; unlike ApplyVacuumState no command is sent
			// and no indicator image is set.
			Form1.STATO_F2=((Form1.STATO_F2?1:0)==NumberTable.dcn(1));
			if(Form1.STATO_F2)
			{
				Form1.forza_stato_vacuum_on=(NumberTable.dcn(2)!=0);
				Form1.forza_stato_vacuum_off=(NumberTable.dcn(1)!=0);
				return;
			}
			Form1.forza_stato_vacuum_off=(NumberTable.dcn(2)!=0);
			Form1.forza_stato_vacuum_on=(NumberTable.dcn(1)!=0);
		}
		private void OnPumpTestClick(object b,EventArgs e)
		{
			// ResetPanelParents overwrites METODO_CORRENTE with its own string, so after the next
			// line this value no longer holds.
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43772);
			Form1.STATO_F3=(Form1.STATO_F3?1:0)==NumberTable.dcn(1);
			this.ResetPanelParents();
			if(Form1.STATO_F3)
			{
				this.IndicatorSeven.BackgroundImage=Resources.f3_on;
				// Reparenting the child form's panel into panel_main shows it inside the main
				// window; BringToFront keeps it above any other control left there.
				Form1.PumpTestForm.panel_main.Parent=this.panel_main;
				Form1.PumpTestForm.panel_main.BringToFront();
				// The other view flags are set from the same lookup so they match this view being
				// shown; the other view handlers follow the same pattern.
				Form1.STATO_F4=(NumberTable.dcn(1)!=0);
				Form1.STATO_F5=(NumberTable.dcn(1)!=0);
				Form1.STATO_F6=(NumberTable.dcn(1)!=0);
				Form1.STATO_F7=(NumberTable.dcn(1)!=0);
				Form1.STATO_F8=(NumberTable.dcn(1)!=0);
				Form1.STATO_F9=(NumberTable.dcn(1)!=0);
				return;
			}
			this.IndicatorSeven.BackgroundImage=Resources.f3;
			Form1.PumpTestForm.panel_main.Parent=Form1.PumpTestForm;
		}
		private void OnInjectorTestClick(object b,EventArgs e)
		{
			// For this operatorName a message box is shown and the method returns before
			// METODO_CORRENTE, STATO_F4 or any panel is touched.
			if(Form1.operatorName==ResourceLookup.GetString(43798))
			{
				MessageBox.Show(ResourceLookup.GetString(43793),ResourceLookup.GetString(43778),(MessageBoxButtons)NumberTable.dcn(1),(MessageBoxIcon)NumberTable.dcn(66));
				return;
			}
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43786);
			Form1.STATO_F4=(Form1.STATO_F4?1:0)==NumberTable.dcn(1);
			this.ResetPanelParents();
			// When BLOCCA_CODIFICA is set, the Enabled state of the six text boxes is set whether
			// the view is being opened or closed.
			if(Form1.BLOCCA_CODIFICA)
			{
				Form1.InjectorTestForm.textBox1.Enabled=(NumberTable.dcn(1)!=0);
				Form1.InjectorTestForm.textBox2.Enabled=(NumberTable.dcn(1)!=0);
				Form1.InjectorTestForm.textBox3.Enabled=(NumberTable.dcn(1)!=0);
				Form1.InjectorTestForm.textBox4.Enabled=(NumberTable.dcn(1)!=0);
				Form1.InjectorTestForm.textBox5.Enabled=(NumberTable.dcn(1)!=0);
				Form1.InjectorTestForm.textBox6.Enabled=(NumberTable.dcn(1)!=0);
			}
			if(Form1.STATO_F4)
			{
				this.IndicatorEight.BackgroundImage=Resources.f4_on;
				Form1.InjectorTestForm.panel_main.Parent=this.panel_main;
				Form1.InjectorTestForm.panel_main.BringToFront();
				Form1.STATO_F3=(NumberTable.dcn(1)!=0);
				Form1.STATO_F5=(NumberTable.dcn(1)!=0);
				Form1.STATO_F6=(NumberTable.dcn(1)!=0);
				Form1.STATO_F7=(NumberTable.dcn(1)!=0);
				Form1.STATO_F8=(NumberTable.dcn(1)!=0);
				Form1.STATO_F9=(NumberTable.dcn(1)!=0);
				return;
			}
			this.IndicatorEight.BackgroundImage=Resources.f4;
			Form1.InjectorTestForm.panel_main.Parent=Form1.InjectorTestForm;
		}
		private void OnUnusedClick(object b,EventArgs e)
		{
		}
		private void OnFreeTestClick(object b,EventArgs e)
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43820);
			Form1.STATO_F6=(Form1.STATO_F6?1:0)==NumberTable.dcn(1);
			this.ResetPanelParents();
			if(Form1.STATO_F6)
			{
				// SetLimitsDevice runs before the panel is shown, so the form's limits are set
				// before display.
				Form1.FreeTestForm.SetLimitsDevice();
				this.IndicatorTen.BackgroundImage=Resources.f6_on;
				Form1.FreeTestForm.panel_main.Parent=this.panel_main;
				Form1.FreeTestForm.panel_main.BringToFront();
				Form1.STATO_F3=(NumberTable.dcn(1)!=0);
				Form1.STATO_F4=(NumberTable.dcn(1)!=0);
				Form1.STATO_F5=(NumberTable.dcn(1)!=0);
				Form1.STATO_F7=(NumberTable.dcn(1)!=0);
				Form1.STATO_F8=(NumberTable.dcn(1)!=0);
				Form1.STATO_F9=(NumberTable.dcn(1)!=0);
				// For the three listed MACHINE values, radio_inj1 is set only when the injector at
				// index dcn(2) of INIETTORE_INSTALLATO is installed; for other machines the radio
				// button keeps its state.
				if(Form1.MACHINE==ResourceLookup.GetString(43846)||Form1.MACHINE==ResourceLookup.GetString(43853)||Form1.MACHINE==ResourceLookup.GetString(43893))
				{
					if(Form1.InjectorTestForm.INIETTORE_INSTALLATO[NumberTable.dcn(2)])
					{
						Form1.FreeTestForm.radio_inj1.Checked=(NumberTable.dcn(2)!=0);
					}
				}
				return;
			}
			this.IndicatorTen.BackgroundImage=Resources.f6;
			Form1.FreeTestForm.panel_main.Parent=Form1.FreeTestForm;
		}
		private void OnDiagClick(object b,EventArgs e)
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43901);
			Form1.STATO_F7=(Form1.STATO_F7?1:0)==NumberTable.dcn(1);
			this.ResetPanelParents();
			if(Form1.STATO_F7)
			{
				this.IndicatorEleven.BackgroundImage=Resources.f7_on;
				// DiagForm hosts its content in panel1, not panel_main, so this is the control
				// moved here and in ResetPanelParents.
				Form1.DiagForm.panel1.Parent=this.panel_main;
				Form1.DiagForm.panel1.BringToFront();
				Form1.STATO_F3=(NumberTable.dcn(1)!=0);
				Form1.STATO_F4=(NumberTable.dcn(1)!=0);
				Form1.STATO_F5=(NumberTable.dcn(1)!=0);
				Form1.STATO_F6=(NumberTable.dcn(1)!=0);
				Form1.STATO_F8=(NumberTable.dcn(1)!=0);
				Form1.STATO_F9=(NumberTable.dcn(1)!=0);
				return;
			}
			this.IndicatorEleven.BackgroundImage=Resources.f7;
			Form1.DiagForm.panel1.Parent=Form1.DiagForm;
		}
		private void OnReportsClick(object b,EventArgs e)
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43927);
			Form1.STATO_F8=(Form1.STATO_F8?1:0)==NumberTable.dcn(1);
			this.ResetPanelParents();
			if(Form1.STATO_F8)
			{
				this.IndicatorTwelve.BackgroundImage=Resources.f8_on;
				Form1.ReportsForm.panel_main.Parent=this.panel_main;
				Form1.ReportsForm.panel_main.BringToFront();
				Form1.STATO_F3=(NumberTable.dcn(1)!=0);
				Form1.STATO_F4=(NumberTable.dcn(1)!=0);
				Form1.STATO_F5=(NumberTable.dcn(1)!=0);
				Form1.STATO_F6=(NumberTable.dcn(1)!=0);
				Form1.STATO_F7=(NumberTable.dcn(1)!=0);
				Form1.STATO_F9=(NumberTable.dcn(1)!=0);
				// The report form is refreshed only after its panel is hosted and the other flags
				// are set.
				Form1.ReportsForm.refresh();
				return;
			}
			this.IndicatorTwelve.BackgroundImage=Resources.f8;
			Form1.ReportsForm.panel_main.Parent=Form1.ReportsForm;
		}
		private void ResetPanelParents()
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43913);
			// Every shared panel goes back to its own form, including fnews and formct, which no
			// button handler here shows.
			Form1.PumpTestForm.panel_main.Parent=Form1.PumpTestForm;
			Form1.InjectorTestForm.panel_main.Parent=Form1.InjectorTestForm;
			Form1.FreeTestForm.panel_main.Parent=Form1.FreeTestForm;
			Form1.DiagForm.panel1.Parent=Form1.DiagForm;
			Form1.ReportsForm.panel_main.Parent=Form1.ReportsForm;
			Form1.fnews.panel1.Parent=Form1.fnews;
			Form1.formct.panel1.Parent=Form1.formct;
			// Indicator images are reset only for buttons whose _DISABLED flag is clear, so a
			// disabled button keeps whatever image it has.
			if(!Form1.F3_DISABLED)
			{
				this.IndicatorSeven.BackgroundImage=Resources.f3;
			}
			if(!Form1.F4_DISABLED)
			{
				this.IndicatorEight.BackgroundImage=Resources.f4;
			}
			if(!Form1.F6_DISABLED)
			{
				this.IndicatorTen.BackgroundImage=Resources.f6;
			}
			if(!Form1.F7_DISABLED)
			{
				this.IndicatorEleven.BackgroundImage=Resources.f7;
			}
			if(!Form1.F8_DISABLED)
			{
				this.IndicatorTwelve.BackgroundImage=Resources.f8;
			}
		}
		private void StartCyclicalCommands()
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(43936);
			string b="";
			// Only one transport is used, chosen by COMUNICA_VIA_LAN; both branches register the
			// same three commands in the same order.
			if(Form1.COMUNICA_VIA_LAN)
			{
				// The buffer is cleared first so a repeated call replaces the cyclical list
				// instead of adding the commands again.
				this.lanCommunication.ClearCyclicalBuffer();
				b=ResourceLookup.GetString(43972);
				// This form is passed as the CommunicationMember for each registered command.
				this.lanCommunication.SetCyclicalCommand(b,this);
				b=ResourceLookup.GetString(43980);
				this.lanCommunication.SetCyclicalCommand(b,this);
				b=ResourceLookup.GetString(44020);
				this.lanCommunication.SetCyclicalCommand(b,this);
				return;
			}
			this.backupConnection.ClearCyclicalBuffer();
			b=ResourceLookup.GetString(43972);
			this.backupConnection.SetCyclicalCommand(b,this);
			b=ResourceLookup.GetString(43980);
			this.backupConnection.SetCyclicalCommand(b,this);
			b=ResourceLookup.GetString(44020);
			this.backupConnection.SetCyclicalCommand(b,this);
		}
		public static void aprifilelog()
		{
			// The file sits under Application.StartupPath; the second argument, from NumberTable,
			// chooses whether the file is appended to or overwritten, and AutoFlush comes from
			// another lookup.
			Form1.logWriter=new StreamWriter(Application.StartupPath+ResourceLookup.GetString(44028),NumberTable.dcn(1)!=0);
			Form1.logWriter.AutoFlush=(NumberTable.dcn(2)!=0);
		}
		public static void chiudifilelog()
		{
			// logWriter stays null until aprifilelog has run, so calling this first throws.
			Form1.logWriter.Close();
		}

		private void SendCommand(string b,int e)
		{
			Form1.METODO_CORRENTE=ResourceLookup.GetString(44000);
			// Commands whose length is at or below dcn(1) are dropped before any flag, log or
			// queue changes.
			if(b.Length<=NumberTable.dcn(1))
			{
				return;
			}
			Form1.invia_comando_oneshot=(NumberTable.dcn(1)!=0);
			// e selects the buffer_oneshot slot that is emptied for this command; callers in this
			// file always pass dcn(1).
			Form1.buffer_oneshot[e]="";
			if(Form1.fboard.loggacomandi)
			{
				// The list is cleared once its count passes a fixed limit, so the log does not
				// grow without bound.
				if(NumberTable.dcn(54)-Form1.fboard.listBox3.Items.Count<NumberTable.dcn(1))
				{
					Form1.fboard.listBox3.Items.Clear();
				}
				// A pending log_operazione is written once, ahead of the command, then cleared so
				// it does not repeat on the next command.
				if(Form1.log_operazione!="")
				{
					Form1.fboard.listBox3.Items.Add(DateTime.Now.ToLongTimeString()+ResourceLookup.GetString(43012)+Form1.log_operazione);
					Form1.fboard.listBox3.SelectedIndex=Form1.fboard.listBox3.Items.Count-NumberTable.dcn(2);
					Form1.log_operazione="";
				}
				// The command line uses a resource time format, while the operation line above
				// uses ToLongTimeString.
				string value=DateTime.Now.ToString(ResourceLookup.GetString(43008))+ResourceLookup.GetString(43012)+b;
				Form1.fboard.listBox3.Items.Add(value);
				Form1.fboard.listBox3.SelectedIndex=Form1.fboard.listBox3.Items.Count-NumberTable.dcn(2);
			}
			if(Form1.COMUNICA_VIA_LAN)
			{
				this.lanCommunication.SetOnRequestCommand(b,this);
				// This follow-up to ELIMINA_MISURE runs only on the LAN path; the backup path only
				// queues the command.
				if(b==Form1.comando.ELIMINA_MISURE)
				{
					this.UpdateCylinderFlux();
					if(Form1.TESTINCORSO_INIETTORE)
					{
						Form1.AGGIORNA_GRAFICO_INIETTORE=(NumberTable.dcn(2)!=0);
					}
				}
			}
			else
			{
				this.backupConnection.SetOnRequestCommand(b,this);
			}
			// Runs after the command is queued on either transport.
			this.ApplyCommandState(b);
		}
		private void ApplyCommandState(string b)
		{
			// The whole command string must equal one of the resource strings; the first match
			// sets one status field and the rest are skipped. Commands built with appended values,
			// such as the setpoint, never match, and unmatched commands leave all status fields
			// unchanged.
			if(b==ResourceLookup.GetString(43061))
			{
				// Each field gets one of the two shared state strings, 43239 or 43235, depending
				// on which command of its pair was sent.
				Form1.STATO_MOTORE=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43069))
			{
				Form1.STATO_MOTORE=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43045))
			{
				Form1.STATO_EV1=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43053))
			{
				Form1.STATO_EV1=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43093))
			{
				Form1.STATO_EV2=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43101))
			{
				Form1.STATO_EV2=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43077))
			{
				Form1.STATO_EV3=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43085))
			{
				Form1.STATO_EV3=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43125))
			{
				Form1.STATO_EV4=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43133))
			{
				Form1.STATO_EV4=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43109))
			{
				Form1.STATO_EV5=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43117))
			{
				Form1.STATO_EV5=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43157))
			{
				Form1.STATO_EV6=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43166))
			{
				Form1.STATO_EV6=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43143))
			{
				Form1.STATO_EVD=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43151))
			{
				Form1.STATO_EVD=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43191))
			{
				Form1.STATO_EVR=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43199))
			{
				Form1.STATO_EVR=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43175))
			{
				Form1.STATO_PUMP=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43183))
			{
				Form1.STATO_PUMP=ResourceLookup.GetString(43235);
			}
			else if(b==ResourceLookup.GetString(43251))
			{
				// STATO_LS2 is the last pair checked.
				Form1.STATO_LS2=ResourceLookup.GetString(43239);
			}
			else if(b==ResourceLookup.GetString(43257))
			{
				Form1.STATO_LS2=ResourceLookup.GetString(43235);
			}
		}
	}
}
