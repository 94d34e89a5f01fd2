/*
 * Event handlers for the injector test form that move the six trackbars, trackBar1 to trackBar6,
 * to fixed preset positions, pass a trackbar's value on to response-time handling, switch off
 * controls by machine type, and restore injector choices from a saved file. Every trackbar handler
 * first checks that slot N's label text is non-empty and that Form1.datiiniettore[N].Manufacturer,
 * upper-cased, equals one literal; otherwise it does nothing. The presets are 0, 256, 257, 7 and
 * 8. RunStartupChecks resets all six injectors and then calls LoadInjectorConfig.
 * LoadInjectorConfig replays saved lines from cambia_iniettore.dti in the startup folder by
 * driving the form's own combo box, list box and slot handlers.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RAILMASTER
{
    public partial class FormTestIniettore : Form
    {

        #region Methods							

        /// <summary>
        /// Acts only when slot 4 shows a label and its manufacturer upper-cases to CRUISE.
        /// Upper-casing makes the stored name match in any letter case, but Manufacturer must not
        /// be null or ToUpper throws. Code type CR3.01 is tested before the extension parameter, so
        /// an entry that matches both goes through ApplyResponseTime.
        /// </summary>
        void ApplyTrackBar4Setting(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (
                     _nomechar > 0 &&
                     Form1.datiiniettore[4].Manufacturer.ToUpper() == "CRUISE")
            {
                if (Form1.datiiniettore[4].CodeType == "CR3.01")
                {
                    // The flag is raised before ApplyResponseTime(4) runs and is not cleared here,
                    // so it stays true after this handler returns.
                    correggi_tempo_risposta = true;
                    ApplyResponseTime(4);
                }
                else if (Form1.datiiniettore[4].estensione_parametro == "S/N")
                {
                    // Passes the trackbar position as it stands when the event fires, together
                    // with the slot number; for example, trackBar4 at 256 gives
                    // ApplyResponseTiming(4, 256).
                    ApplyResponseTiming(4, trackBar4.Value);
                }
                else
                {
                    // Reached only for CRUISE injectors whose code type is not CR3.01 and whose
                    // extension parameter is not the one this slot accepts. A slot with any other
                    // manufacturer gets no message at all.
                    MessageBox.Show("Not possible to modify this FUEL INJECTION SYSTEM!");
                }
            }
        }

        /// <summary>
        /// Same flow as the slot 4 handler, but slot 5 accepts the extension value Tmw instead of
        /// S/N on the trackbar path.
        /// </summary>
        void ApplyTrackBar5Setting(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (
                     _nomechar > 0 &&
                     Form1.datiiniettore[5].Manufacturer.ToUpper() == "CRUISE")
            {
                if (Form1.datiiniettore[5].CodeType == "CR3.01")
                {
                    correggi_tempo_risposta = true;
                    ApplyResponseTime(5);
                }
                else if (Form1.datiiniettore[5].estensione_parametro == "Tmw")
                {
                    ApplyResponseTiming(5, trackBar5.Value);
                }
                else
                {
                    MessageBox.Show("Not possible to modify this FUEL INJECTION SYSTEM!");
                }
            }
        }

        /// <summary>
        /// Same flow for slot 6, whose accepted extension value is S/D.
        /// </summary>
        void ApplyTrackBar6Setting(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (
                     _nomechar > 0 &&
                     Form1.datiiniettore[6].Manufacturer.ToUpper() == "CRUISE")
            {
                if (Form1.datiiniettore[6].CodeType == "CR3.01")
                {
                    correggi_tempo_risposta = true;
                    ApplyResponseTime(6);
                }
                else if (Form1.datiiniettore[6].estensione_parametro == "S/D")
                {
                    ApplyResponseTiming(6, trackBar6.Value);
                }
                else
                {
                    MessageBox.Show("Not possible to modify this FUEL INJECTION SYSTEM!");
                }
            }
        }

        /// <summary>
        /// Returns trackBar1 to 0 for a labelled CRUISE slot. Assigning Value raises ValueChanged
        /// when the position actually changes. A value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException, so 0 must lie within trackBar1's range.
        /// </summary>
        void ResetTrackBar1(object b, EventArgs e)
        {
            int _nomechar;
            // A zero length skips the manufacturer test entirely, so datiiniettore[1] is never
            // read for an unlabelled slot.
            _nomechar = label_c1.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[1].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar1.Value = 0;
                }
            }
        }

        /// <summary>
        /// Slot 2 counterpart of ResetTrackBar1. The six reset handlers differ only in their label,
        /// data index and trackbar, and all of them test CRUISE.
        /// </summary>
        void ResetTrackBar2(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c2.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[2].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar2.Value = 0;
                }
            }
        }

        void ResetTrackBar3(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c3.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[3].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar3.Value = 0;
                }
            }
        }

        /// <summary>
        /// Slot 4 reset; same label and CRUISE gate as the others.
        /// </summary>
        void ResetTrackBar4(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[4].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar4.Value = 0;
                }
            }
        }

        void ResetTrackBar5(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[5].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar5.Value = 0;
                }
            }
        }

        /// <summary>
        /// Slot 6 reset, the last of the six.
        /// </summary>
        void ResetTrackBar6(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[6].Manufacturer.ToUpper() == "CRUISE")
                {
                    trackBar6.Value = 0;
                }
            }
        }

        /// <summary>
        /// Moves trackBar1 to 256 only when slot 1's manufacturer upper-cases to HYUNDAI. Unlike
        /// the reset handlers, the High handlers test a different name per slot: HYUNDAI for slots
        /// 1, 4 and 5, DENSO for slot 2, and UNIJET for slots 3 and 6. One preset action can
        /// therefore move some trackbars and leave others where they are.
        /// </summary>
        void ApplyTrackBar1High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c1.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[1].Manufacturer.ToUpper() == "HYUNDAI")
                {
                    // 256 must lie within trackBar1's Minimum..Maximum, or the assignment throws
                    // ArgumentOutOfRangeException; the same holds for every preset value in this
                    // file.
                    trackBar1.Value = 256;
                }
            }
        }

        void ApplyTrackBar2High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c2.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[2].Manufacturer.ToUpper() == "DENSO")
                {
                    trackBar2.Value = 256;
                }
            }
        }

        void ApplyTrackBar3High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c3.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[3].Manufacturer.ToUpper() == "UNIJET")
                {
                    trackBar3.Value = 256;
                }
            }
        }

        void ApplyTrackBar4High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[4].Manufacturer.ToUpper() == "HYUNDAI")
                {
                    trackBar4.Value = 256;
                }
            }
        }

        void ApplyTrackBar5High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[5].Manufacturer.ToUpper() == "HYUNDAI")
                {
                    trackBar5.Value = 256;
                }
            }
        }

        void ApplyTrackBar6High(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[6].Manufacturer.ToUpper() == "UNIJET")
                {
                    trackBar6.Value = 256;
                }
            }
        }

        /// <summary>
        /// Mid preset of 257, one above the High preset, applied to slot 1 only for IXDALIN. Slots
        /// 2 to 6 test DEUTSCHE, HYUNDAI_CARENS, DELPHI, GMS and HYUNDAI2033 respectively.
        /// </summary>
        void ApplyTrackBar1Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c1.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[1].Manufacturer.ToUpper() == "IXDALIN")
                {
                    trackBar1.Value = 257;
                }
            }
        }

        void ApplyTrackBar2Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c2.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[2].Manufacturer.ToUpper() == "DEUTSCHE")
                {
                    trackBar2.Value = 257;
                }
            }
        }

        void ApplyTrackBar3Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c3.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[3].Manufacturer.ToUpper() == "HYUNDAI_CARENS")
                {
                    trackBar3.Value = 257;
                }
            }
        }

        void ApplyTrackBar4Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[4].Manufacturer.ToUpper() == "DELPHI")
                {
                    trackBar4.Value = 257;
                }
            }
        }

        void ApplyTrackBar5Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[5].Manufacturer.ToUpper() == "GMS")
                {
                    trackBar5.Value = 257;
                }
            }
        }

        void ApplyTrackBar6Mid(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[6].Manufacturer.ToUpper() == "HYUNDAI2033")
                {
                    trackBar6.Value = 257;
                }
            }
        }

        /// <summary>
        /// Low preset of 7, gated on the _OLD form of the name that the matching Mid handler tests,
        /// for example IXDALIN_OLD here against IXDALIN there. Because the comparison is exact, a
        /// slot can match at most one of the two.
        /// </summary>
        void ApplyTrackBar1Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c1.Text.Length;

            if (_nomechar > 0)
            {
                // Comparison is ordinal after upper-casing, so a stored name with extra spaces
                // would not match.
                if (Form1.datiiniettore[1].Manufacturer.ToUpper() == "IXDALIN_OLD")
                {
                    trackBar1.Value = 7;
                }
            }
        }

        void ApplyTrackBar2Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c2.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[2].Manufacturer.ToUpper() == "DEUTSCHE_OLD")
                {
                    trackBar2.Value = 7;
                }
            }
        }

        void ApplyTrackBar3Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c3.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[3].Manufacturer.ToUpper() == "HYUNDAI_CARENS_OLD")
                {
                    trackBar3.Value = 7;
                }
            }
        }

        void ApplyTrackBar4Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[4].Manufacturer.ToUpper() == "DELPHI_OLD")
                {
                    trackBar4.Value = 7;
                }
            }
        }

        void ApplyTrackBar5Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[5].Manufacturer.ToUpper() == "GMS_OLD")
                {
                    trackBar5.Value = 7;
                }
            }
        }

        void ApplyTrackBar6Low(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[6].Manufacturer.ToUpper() == "HYUNDAI2033_OLD")
                {
                    trackBar6.Value = 7;
                }
            }
        }
        /// <summary>
        /// Alt preset of 8. Unlike the other preset groups, every slot here tests the same name,
        /// DENSO_NOTOK.
        /// </summary>
        void ApplyTrackBar1Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c1.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[1].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar1.Value = 8;
                }
            }
        }

        void ApplyTrackBar2Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c2.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[2].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar2.Value = 8;
                }
            }
        }

        void ApplyTrackBar3Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c3.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[3].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar3.Value = 8;
                }
            }
        }

        void ApplyTrackBar4Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c4.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[4].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar4.Value = 8;
                }
            }
        }

        void ApplyTrackBar5Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c5.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[5].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar5.Value = 8;
                }
            }
        }

        void ApplyTrackBar6Alt(object b, EventArgs e)
        {
            int _nomechar;

            _nomechar = label_c6.Text.Length;

            if (_nomechar > 0)
            {
                if (Form1.datiiniettore[6].Manufacturer.ToUpper() == "DENSO_NOTOK")
                {
                    trackBar6.Value = 8;
                }
            }
        }

        /// <summary>
        /// Switches controls off by machine type. Both checks only ever set Enabled to false, and
        /// nothing here turns a control back on. Calling it again after a machine change therefore
        /// leaves earlier disables in place.
        /// </summary>
        public void disabilita_trackbars()
        {
            // For CAR_MC or TRE, trackBar1 is the only trackbar left usable, and all 25 parameter
            // buttons, 01 to 25, are switched off. MACHINE is upper-cased before comparing, so it
            // must not be null.
            if (Form1.MACHINE.ToUpper() == "CAR_MC" || Form1.MACHINE.ToUpper() == "TRE")
            {
                trackBar2.Enabled = false;
                trackBar3.Enabled = false;
                trackBar4.Enabled = false;
                trackBar5.Enabled = false;
                trackBar6.Enabled = false;
                ParameterButton05.Enabled = false;
                ParameterButton03.Enabled = false;
                ParameterButton01.Enabled = false;
                ParameterButton02.Enabled = false;
                ParameterButton04.Enabled = false;
                ParameterButton10.Enabled = false;
                ParameterButton08.Enabled = false;
                ParameterButton06.Enabled = false;
                ParameterButton07.Enabled = false;
                ParameterButton09.Enabled = false;
                ParameterButton15.Enabled = false;
                ParameterButton13.Enabled = false;
                ParameterButton11.Enabled = false;
                ParameterButton12.Enabled = false;
                ParameterButton14.Enabled = false;
                ParameterButton20.Enabled = false;
                ParameterButton18.Enabled = false;
                ParameterButton16.Enabled = false;
                ParameterButton17.Enabled = false;
                ParameterButton19.Enabled = false;
                ParameterButton25.Enabled = false;
                ParameterButton23.Enabled = false;
                ParameterButton21.Enabled = false;
                ParameterButton22.Enabled = false;
                ParameterButton24.Enabled = false;
            }

            // The second check runs even if the first matched, but the names differ, so at most
            // one block applies per call. The trackbar it turns off, trackBar6, goes together with
            // buttons 21 to 25.
            if (Form1.MACHINE.ToUpper() == "CAPTIVA" || Form1.MACHINE.ToUpper() == "CMD")
            {
                trackBar6.Enabled = false;
                ParameterButton25.Enabled = false;
                ParameterButton23.Enabled = false;
                ParameterButton21.Enabled = false;
                ParameterButton22.Enabled = false;
                ParameterButton24.Enabled = false;
            }
        }

        /// <summary>
        /// Selects the first list entry that begins with the text typed in textBox_inj. FindString
        /// with start index -1 searches from the top of the list and matches the prefix without
        /// regard to case. For example, typing ab would select ABC1 ahead of a later ABD2.
        /// </summary>
        void SelectInjectorItem(object b, EventArgs e)
        {
            int trovato;

            string itemLabel = textBox_inj.Text;

            trovato = ItemListBox.FindString(itemLabel, -1);

            // FindString returns -1 when no entry starts with the text; the current selection is
            // then left unchanged.
            if (trovato != -1)
            {
                // With single selection this replaces the current selection; in a multi-select
                // list it adds the match instead.
                ItemListBox.SetSelected(trovato, true);
            }
        }

        /// <summary>
        /// Restores the injector setup only when no test is running, the parameters are not flagged
        /// invalid and the machine is CRDI. In any other state the handler does nothing.
        /// </summary>
        void RunStartupChecks(object b, EventArgs e)
        {
            if (!Form1.TESTINCORSO)
			{
				if (!Form1.INVALID_PAR && Form1.MACHINE.ToUpper() == "CRDI")
				{
                    // All six slots are reset first and LoadInjectorConfig runs last, so the saved
                    // choices land on cleared slots rather than being mixed with what was shown
                    // before. The handlers are called directly with null sender and args.
                    ResetInjector1(null, null);
                    ResetInjector2(null, null);
                    ResetInjector3(null, null);
                    ResetInjector4(null, null);
                    ResetInjector5(null, null);
                    ResetInjector6(null, null);
                    LoadInjectorConfig();
				}
            }
        }



        /// <summary>
        /// Replays cambia_iniettore.dti from the application's startup folder. reimposta_inj is
        /// true for the whole replay, including while the slot handlers called from here run. If
        /// the file is absent, the flag is only set and cleared and nothing else happens.
        /// </summary>
        void LoadInjectorConfig()
        {
            reimposta_inj = true;

            if (File.Exists(System.Windows.Forms.Application.StartupPath + "\\cambia_iniettore.dti"))
            {
                StreamReader objreader = new StreamReader(System.Windows.Forms.Application.StartupPath + "\\cambia_iniettore.dti");

                // Fields within a line are split on the control character with code 30.
                char ch = (char)30;

                String line = "";

                // In practice the loop ends through its breaks: at end of file, at the first empty
                // line, or if ReadLine throws. Lines after a blank line are never read.
                while (line != null)
                {
                    try
                    {
                        line = objreader.ReadLine();

                        if (line == null || line == "")
                        {
                            // The reader is closed on this normal stop before leaving the loop.
                            objreader.Close();
                            break;

                        }
                    }
                    catch
                    {
                        break;

                    }

                    // Example: a line made of 101_PRODUCER, the separator and then ' X12 ' splits
                    // into two fields that trim to 101_PRODUCER and X12. Prefixes not listed in
                    // the switch fall through and are ignored.
                    string[] end = line.Split(ch);

                    string prefisso = end[0].Trim();

                    switch (prefisso)
                    {
                        // Sets the combo box text only if some item's ToString equals the value
                        // exactly, with case counted. A value with no matching item leaves the
                        // combo box as it was, and if several lines carry this prefix, the last
                        // one read wins.
                        case "101_PRODUCER":
                            {
                                string itemLabel = end[1].Trim();

                                for (int i1 = 0; i1 < ItemComboBox.Items.Count; i1++)
                                {

                                    if (ItemComboBox.Items[i1].ToString() == itemLabel)
                                    {
                                        ItemComboBox.Text = (itemLabel);

                                    }

                                }
                            }
                            break;
                        // Same exact-match rule applied to ItemListBox, whose Text is set to the
                        // matched value.
                        case "102_PRODUCER":
                            {
                                string itemLabel = end[1].Trim();

                                for (int i1 = 0; i1 < ItemListBox.Items.Count; i1++)
                                {

                                    if (ItemListBox.Items[i1].ToString() == itemLabel)
                                    {
                                        ItemListBox.Text = (itemLabel);

                                    }

                                }
                            }
                            break;
                        // The six nHIDE_HIDE prefixes act only when the value is NOTHING; any
                        // other value is ignored. They call the form's slot handlers directly with
                        // null sender and args.
                        case "1HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    OnInjectorSlotAClick(null, null);
                                }

                            }
                            break;
                        case "2HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    OnInjectorSlotBClick(null, null);
                                }

                            }
                            break;
                        case "3HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    OnInjectorSlotCClick(null, null);
                                }

                            }
                            break;
                        // Slots 4 to 6 go through SearchInjectorCode1 to 3 rather than the
                        // OnInjectorSlot handlers used for slots 1 to 3.
                        case "4HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    SearchInjectorCode1(null, null);
                                }

                            }
                            break;
                        case "5HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    SearchInjectorCode2(null, null);
                                }

                            }
                            break;
                        case "6HIDE_HIDE":
                            {
                                if (end[1].Trim() == "NOTHING")
                                {
                                    SearchInjectorCode3(null, null);
                                }

                            }
                            break;
                    }
                }
            }

            // Cleared only after the whole file has been processed, or straight away when the file
            // is missing.
            reimposta_inj = false;

        }
    }

    #endregion Methods
}
