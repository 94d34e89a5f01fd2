/*
 * Relabels the main window and several child forms to match one language setting.
 * ApplyLanguageTexts reads LINGUA once and compares it against eight strings fetched from
 * ResourceLookup by numeric key. In the first branch that matches, it writes a new Text into each
 * listed menu item, label, tab page, button and radio button, and it also sets the ticket_exp_warn
 * field. The child forms (PumpTestForm, InjectorTestForm, FreeTestForm, ReportsForm, fip,
 * formlimit) are reached through members of Form1, so they must already exist when the method
 * runs. If LINGUA matches none of the eight strings, nothing is changed.
 */
namespace RAILMASTER
{
    using Connections;
    using Dundas.Gauges.WinControl;
    using log4net;
    using log4net.Config;
    using log4net.Core;
    using Microsoft.Win32;
    using Support2;
    using System.Data;
    using System.IO.Ports;
    using System.Management;
    using System.Windows.Forms;

    public partial class Form1 : Form, CommunicationMember
    {
        /// <summary>
        /// Chooses exactly one of eight branches by plain string equality and assigns the same set
        /// of targets in each, except that only the third branch touches aboutSubMenuItem. Branches
        /// are tested top to bottom and stop at the first match, so if two keys ever returned equal
        /// strings, the later branch could never run. Each test calls ResourceLookup.GetString
        /// again, so a language matching the eighth branch costs eight lookups before any
        /// assignment. The method writes Text on Windows Forms controls, so it must run on the
        /// thread that created them. A later call that matches a different branch overwrites the
        /// earlier texts; one that matches nothing leaves them as they are.
        /// </summary>
        private void ApplyLanguageTexts()
        {
            // LINGUA is read once into a local, so all eight comparisons test the same value. The
            // == operator on strings compares by value, ordinally and case-sensitively. A value
            // that differs from a key's string only in letter case or by an extra space therefore
            // matches no branch.
            string language = LINGUA;

            // This is the first of eight candidate language strings, each compared in turn. Worked
            // example: if LINGUA equals the string for key 45142, this test fails and the next
            // succeeds, so only the second block runs and Menu_Login takes key 47034's text. If
            // LINGUA equals this key's string, Menu_Login takes 45130's text and
            // optionsSubMenuItem takes 45204's. No else follows the eighth test, so an
            // unrecognised value leaves every control and ticket_exp_warn untouched.
            if (language == ResourceLookup.GetString(45098))
            {
                // Main-window menu captions come first. Menu_Login's key 45130 is also used by the
                // third and fifth branches, so editing that one string changes the caption for all
                // three languages at once.
                Menu_Login.Text = ResourceLookup.GetString(45130);
                Menu_Opzioni.Text = ResourceLookup.GetString(45168);
                Menu_Settaggi.Text = ResourceLookup.GetString(45176);
                // The submenu items get their own keys here. In this branch optionsSubMenuItem and
                // Menu_Login use different keys, unlike the second, fourth, sixth and seventh
                // branches, where both share one key and read the same.
                dataSubMenuItem.Text = ResourceLookup.GetString(45153);
                optionsSubMenuItem.Text = ResourceLookup.GetString(45204);
                settingsSubMenuItem.Text = ResourceLookup.GetString(45210);
                loginSubMenuItem.Text = ResourceLookup.GetString(45194);
                // Key 45247 for CoolingTestMenu appears in the first seven branches. Only the
                // eighth branch gives this item a different key, so editing 45247 changes this
                // caption for seven languages.
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(45231);
                toolsMenuItem.Text = ResourceLookup.GetString(45277);
                CoolingMenu.Text = ResourceLookup.GetString(45260);
                // These are the status-area labels of the main window. fanLabel's key 45280 is
                // shared with the second and third branches. infoLabel's 45343 is shared with the
                // eighth branch, and titleLabel's 45364 with the third.
                valveLabel.Text = ResourceLookup.GetString(45299);
                fanLabel.Text = ResourceLookup.GetString(45280);
                userLabel.Text = ResourceLookup.GetString(45295);
                dateLabel.Text = ResourceLookup.GetString(45333);
                infoLabel.Text = ResourceLookup.GetString(45343);
                statusLabel.Text = ResourceLookup.GetString(45313);
                titleLabel.Text = ResourceLookup.GetString(45364);
                // From here on, the targets are controls on other forms reached through Form1
                // members, so PumpTestForm must already be created. If it were null, a
                // NullReferenceException here would leave the main-window texts above changed and
                // everything below unchanged. Nothing in this method catches that exception.
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(45372);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(45356);
                PumpTestForm.button1.Text = ResourceLookup.GetString(45399);
                PumpTestForm.label1.Text = ResourceLookup.GetString(45406);
                PumpTestForm.label4.Text = ResourceLookup.GetString(45403);
                PumpTestForm.label6.Text = ResourceLookup.GetString(45389);
                PumpTestForm.label3.Text = ResourceLookup.GetString(45431);
                PumpTestForm.label2.Text = ResourceLookup.GetString(45432);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(45461);
                // In this branch, PumpTestForm.label22 and InjectorTestForm.label22 both take key
                // 45471, so the two forms show the same caption for that label.
                PumpTestForm.label22.Text = ResourceLookup.GetString(45471);
                PumpTestForm.label15.Text = ResourceLookup.GetString(45453);
                // InjectorTestForm gets the largest block because it has six numbered labels, six
                // add-all buttons and six remove-all buttons. As with PumpTestForm, this form must
                // exist before the call, or the method stops here with the earlier captions
                // already set.
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(45494);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(45499);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(45525);
                InjectorTestForm.label2.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(45506);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(45515);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(45555);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(45561);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(45538);
                // Here label18 and label21 are keyed 46614 and 46623. The sixth and eighth
                // branches instead reuse their own dateLabel key for label18, so in those
                // languages label18 always matches the main window's date label.
                InjectorTestForm.label18.Text = ResourceLookup.GetString(46614);
                InjectorTestForm.label21.Text = ResourceLookup.GetString(46623);
                // The six labels 15, 16, 17, 23, 25 and 26 all take key 45531, the same key as
                // label2 above, so they always show identical text. The third through eighth
                // branches follow the same pattern; only the second branch gives the numbered
                // labels a key different from label2.
                InjectorTestForm.label15.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(45531);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(45531);
                // Each of the six add-all buttons gets key 46596, and each of the six remove-all
                // buttons below gets 46592. Every branch uses one key per button group in the same
                // way. A new numbered button therefore has to be assigned in all eight blocks, or
                // it keeps its previous text in the languages that lack it.
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(46596);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(46592);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(46605);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(45471);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(46642);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(46631);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(46632);
                // button_START_TEST uses key 46678, which the third, fourth and sixth branches
                // reuse, so those four languages share one start-button caption.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(46678);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(46684);
                // FreeTestForm's tab pages and labels follow, with the same requirement that the
                // form already exists. label2 and label9 both get key 46748 here. The eighth
                // branch reuses 46748 for label9 only.
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(46659);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(46707);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(46703);
                FreeTestForm.label2.Text = ResourceLookup.GetString(46748);
                FreeTestForm.label9.Text = ResourceLookup.GetString(46748);
                FreeTestForm.label12.Text = ResourceLookup.GetString(46725);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(46773);
                // ReportsForm's two tab pages, tabPage_inj and tabPage_pompa, each get a key of
                // their own. No key used for them here is repeated in any other branch.
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(46782);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(46760);
                // fip.label1 and fip.label2 use keys 46813 and 46789. The second, fourth, fifth
                // and seventh branches reuse both keys unchanged; only the third, sixth and eighth
                // branches give fip keys of their own.
                fip.label1.Text = ResourceLookup.GetString(46813);
                fip.label2.Text = ResourceLookup.GetString(46789);
                // formlimit.labela is keyed 46919 in all eight branches. Its text therefore
                // depends only on that one entry, not on which language matched, as long as some
                // branch matches.
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // ticket_exp_warn is a field, not a control, so this assignment changes nothing on
                // screen by itself; it holds the text for whatever later reads the field. Its key
                // differs in every branch. If no branch matches, the field keeps whatever value it
                // held before this call.
                ticket_exp_warn = ResourceLookup.GetString(47002);
            }
            else if (language == ResourceLookup.GetString(45142))
            {
                // This is the second branch, chosen when LINGUA equals the string for key 45142.
                // Menu_Login and optionsSubMenuItem both take key 47034 here, so the two menu
                // entries read the same.
                Menu_Login.Text = ResourceLookup.GetString(47034);
                Menu_Opzioni.Text = ResourceLookup.GetString(47059);
                Menu_Settaggi.Text = ResourceLookup.GetString(47046);
                dataSubMenuItem.Text = ResourceLookup.GetString(47089);
                optionsSubMenuItem.Text = ResourceLookup.GetString(47034);
                settingsSubMenuItem.Text = ResourceLookup.GetString(47085);
                loginSubMenuItem.Text = ResourceLookup.GetString(46080);
                // CoolingTestMenu keeps the shared key 45247, and fanLabel below keeps 45280. Both
                // keys carry over from the first branch, so those two captions match the first
                // language.
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(46088);
                toolsMenuItem.Text = ResourceLookup.GetString(46175);
                CoolingMenu.Text = ResourceLookup.GetString(46203);
                valveLabel.Text = ResourceLookup.GetString(46233);
                fanLabel.Text = ResourceLookup.GetString(45280);
                userLabel.Text = ResourceLookup.GetString(46244);
                dateLabel.Text = ResourceLookup.GetString(46249);
                infoLabel.Text = ResourceLookup.GetString(46278);
                statusLabel.Text = ResourceLookup.GetString(46330);
                titleLabel.Text = ResourceLookup.GetString(46353);
                // This is the PumpTestForm block for the second branch. Every key here differs
                // from the first branch's, so editing the first branch's strings leaves these
                // captions as they are.
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(46342);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(46395);
                PumpTestForm.button1.Text = ResourceLookup.GetString(46418);
                PumpTestForm.label1.Text = ResourceLookup.GetString(46403);
                PumpTestForm.label4.Text = ResourceLookup.GetString(46454);
                PumpTestForm.label6.Text = ResourceLookup.GetString(46439);
                PumpTestForm.label3.Text = ResourceLookup.GetString(46481);
                PumpTestForm.label2.Text = ResourceLookup.GetString(46466);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(46506);
                // Here label22 gets 46533, while InjectorTestForm.label22 later gets 47943. In
                // this branch, unlike most others, the two forms' label22 captions come from
                // different keys.
                PumpTestForm.label22.Text = ResourceLookup.GetString(46533);
                PumpTestForm.label15.Text = ResourceLookup.GetString(46575);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(47640);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(47624);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(47658);
                // label2 is keyed 47693, but the six numbered labels that follow use 47900. This
                // is the only branch where the numbered labels do not repeat label2's key.
                InjectorTestForm.label2.Text = ResourceLookup.GetString(47693);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(47716);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(47775);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(47745);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(47798);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(47832);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(47844);
                InjectorTestForm.label21.Text = ResourceLookup.GetString(47893);
                // The six numbered labels share key 47900 among themselves. The add-all and
                // remove-all groups below share 47887 and 47926 in the same way.
                InjectorTestForm.label15.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(47900);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(47887);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(47926);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(47929);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(47943);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(47983);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(48001);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(48051);
                // In this branch button_START_TEST has its own key, 48044, rather than the 46678
                // shared by four other branches.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(48044);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(48081);
                // FreeTestForm and ReportsForm get keys used only in this branch, and label2 and
                // label9 both take 47188.
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(48127);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(47124);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(47119);
                FreeTestForm.label2.Text = ResourceLookup.GetString(47188);
                FreeTestForm.label9.Text = ResourceLookup.GetString(47188);
                FreeTestForm.label12.Text = ResourceLookup.GetString(47195);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(47205);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(47250);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(47293);
                // fip and formlimit reuse the first branch's keys 46813, 46789 and 46919
                // unchanged.
                fip.label1.Text = ResourceLookup.GetString(46813);
                fip.label2.Text = ResourceLookup.GetString(46789);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The second branch takes its ticket_exp_warn text from key 47314.
                ticket_exp_warn = ResourceLookup.GetString(47314);
            }
            else if (language == ResourceLookup.GetString(45138))
            {
                // This is the third branch, for the string of key 45138. Menu_Login reuses 45130
                // from the first branch, while the other menu captions have their own keys.
                Menu_Login.Text = ResourceLookup.GetString(45130);
                Menu_Opzioni.Text = ResourceLookup.GetString(47382);
                Menu_Settaggi.Text = ResourceLookup.GetString(47390);
                dataSubMenuItem.Text = ResourceLookup.GetString(47367);
                // aboutSubMenuItem is assigned only in this branch. Under any other matching
                // language it keeps whatever Text it already had, either its initial value or the
                // text left by an earlier call that went through this branch.
                aboutSubMenuItem.Text = ResourceLookup.GetString(47372);
                optionsSubMenuItem.Text = ResourceLookup.GetString(47409);
                // settingsSubMenuItem's key 47416 is shared with the fifth branch.
                // loginSubMenuItem's 46080 is shared with the second, fifth and seventh branches.
                settingsSubMenuItem.Text = ResourceLookup.GetString(47416);
                loginSubMenuItem.Text = ResourceLookup.GetString(46080);
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(47395);
                toolsMenuItem.Text = ResourceLookup.GetString(47447);
                CoolingMenu.Text = ResourceLookup.GetString(47430);
                valveLabel.Text = ResourceLookup.GetString(47478);
                fanLabel.Text = ResourceLookup.GetString(45280);
                userLabel.Text = ResourceLookup.GetString(47482);
                dateLabel.Text = ResourceLookup.GetString(47456);
                infoLabel.Text = ResourceLookup.GetString(47466);
                statusLabel.Text = ResourceLookup.GetString(47518);
                // titleLabel reuses 45364 from the first branch, so both languages show the same
                // title string.
                titleLabel.Text = ResourceLookup.GetString(45364);
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(47490);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(47539);
                PumpTestForm.button1.Text = ResourceLookup.GetString(47527);
                PumpTestForm.label1.Text = ResourceLookup.GetString(47529);
                PumpTestForm.label4.Text = ResourceLookup.GetString(47575);
                PumpTestForm.label6.Text = ResourceLookup.GetString(47558);
                PumpTestForm.label3.Text = ResourceLookup.GetString(47561);
                PumpTestForm.label2.Text = ResourceLookup.GetString(47603);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(47593);
                // Key 48656 is used here and again for InjectorTestForm.label22, so the two
                // label22 captions are equal in this branch.
                PumpTestForm.label22.Text = ResourceLookup.GetString(48656);
                PumpTestForm.label15.Text = ResourceLookup.GetString(48640);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(48650);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(48679);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(48732);
                // label2's key 48716 is repeated for the six numbered labels below, following the
                // pattern of the first branch.
                InjectorTestForm.label2.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(48757);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(48760);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(48736);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(48749);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(48790);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(48794);
                InjectorTestForm.label21.Text = ResourceLookup.GetString(48780);
                InjectorTestForm.label15.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(48716);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(48779);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(48817);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(48825);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(48656);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(48811);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(48836);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(48841);
                // This branch reuses 46678 for the start button, like the first branch.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(46678);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(48892);
                // FreeTestForm labels 2 and 9 share 48940, and ReportsForm's tab pages follow with
                // keys of their own.
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(48877);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(48920);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(48951);
                FreeTestForm.label2.Text = ResourceLookup.GetString(48940);
                FreeTestForm.label9.Text = ResourceLookup.GetString(48940);
                FreeTestForm.label12.Text = ResourceLookup.GetString(48982);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(48962);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(49012);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(48998);
                // Unlike the first two branches, fip receives keys 49044 and 49055 used only in
                // this branch. formlimit stays on the shared 46919.
                fip.label1.Text = ResourceLookup.GetString(49044);
                fip.label2.Text = ResourceLookup.GetString(49055);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The third branch takes its ticket_exp_warn text from key 49131.
                ticket_exp_warn = ResourceLookup.GetString(49131);
            }
            else if (language == ResourceLookup.GetString(45150))
            {
                // This is the fourth branch, for key 45150's string. Menu_Login and
                // optionsSubMenuItem share key 48180.
                Menu_Login.Text = ResourceLookup.GetString(48180);
                Menu_Opzioni.Text = ResourceLookup.GetString(48184);
                Menu_Settaggi.Text = ResourceLookup.GetString(48160);
                dataSubMenuItem.Text = ResourceLookup.GetString(48212);
                optionsSubMenuItem.Text = ResourceLookup.GetString(48180);
                // settingsSubMenuItem's 48222 is also used in the sixth and seventh branches.
                // loginSubMenuItem's 48193 is also used in the sixth.
                settingsSubMenuItem.Text = ResourceLookup.GetString(48222);
                loginSubMenuItem.Text = ResourceLookup.GetString(48193);
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(48201);
                toolsMenuItem.Text = ResourceLookup.GetString(48242);
                CoolingMenu.Text = ResourceLookup.GetString(48226);
                valveLabel.Text = ResourceLookup.GetString(48275);
                // fanLabel switches to key 48263 here, which the fifth, sixth and seventh branches
                // also use. infoLabel's 48319 recurs in the sixth branch.
                fanLabel.Text = ResourceLookup.GetString(48263);
                userLabel.Text = ResourceLookup.GetString(48270);
                dateLabel.Text = ResourceLookup.GetString(48308);
                infoLabel.Text = ResourceLookup.GetString(48319);
                statusLabel.Text = ResourceLookup.GetString(48290);
                titleLabel.Text = ResourceLookup.GetString(48342);
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(48351);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(48328);
                PumpTestForm.button1.Text = ResourceLookup.GetString(48380);
                // PumpTestForm.label1 takes 48270, the same key userLabel used a few lines above,
                // so both show one string.
                PumpTestForm.label1.Text = ResourceLookup.GetString(48270);
                PumpTestForm.label4.Text = ResourceLookup.GetString(48359);
                PumpTestForm.label6.Text = ResourceLookup.GetString(48361);
                PumpTestForm.label3.Text = ResourceLookup.GetString(48412);
                PumpTestForm.label2.Text = ResourceLookup.GetString(48409);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(48433);
                // label22's key 48443 is used again for InjectorTestForm.label22 in this branch.
                PumpTestForm.label22.Text = ResourceLookup.GetString(48443);
                PumpTestForm.label15.Text = ResourceLookup.GetString(48427);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(48476);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(48459);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(48506);
                InjectorTestForm.label2.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(48534);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(48543);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(48519);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(48526);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(48561);
                // label21's key 48559 is shared with the fifth branch.
                InjectorTestForm.label18.Text = ResourceLookup.GetString(48549);
                InjectorTestForm.label21.Text = ResourceLookup.GetString(48559);
                // The six numbered labels repeat label2's key 48493.
                InjectorTestForm.label15.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(48493);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(48596);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(48593);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(48607);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(48443);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(48577);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(48624);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(48613);
                // The start button reuses 46678 again.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(46678);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(48616);
                // FreeTestForm.tabPage1 is given 48328, the key of PumpTestForm.tabPage2 in this
                // same branch, so those two tabs read the same. The other FreeTestForm and
                // ReportsForm keys here are used only in this branch.
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(48328);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(82436);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(82484);
                FreeTestForm.label2.Text = ResourceLookup.GetString(82465);
                FreeTestForm.label9.Text = ResourceLookup.GetString(82465);
                FreeTestForm.label12.Text = ResourceLookup.GetString(82475);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(82496);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(82550);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(82529);
                // fip and formlimit use the first branch's keys again.
                fip.label1.Text = ResourceLookup.GetString(46813);
                fip.label2.Text = ResourceLookup.GetString(46789);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The fourth branch's ticket_exp_warn key is 82576.
                ticket_exp_warn = ResourceLookup.GetString(82576);
            }
            else if (language == ResourceLookup.GetString(45146))
            {
                // This is the fifth branch, for key 45146's string. Menu_Login reuses 45130, as
                // the first and third branches do.
                Menu_Login.Text = ResourceLookup.GetString(45130);
                Menu_Opzioni.Text = ResourceLookup.GetString(82614);
                Menu_Settaggi.Text = ResourceLookup.GetString(82623);
                dataSubMenuItem.Text = ResourceLookup.GetString(82605);
                optionsSubMenuItem.Text = ResourceLookup.GetString(82642);
                // settingsSubMenuItem and loginSubMenuItem reuse 47416 and 46080, both also used
                // in the third branch.
                settingsSubMenuItem.Text = ResourceLookup.GetString(47416);
                loginSubMenuItem.Text = ResourceLookup.GetString(46080);
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(82651);
                toolsMenuItem.Text = ResourceLookup.GetString(82636);
                CoolingMenu.Text = ResourceLookup.GetString(82681);
                valveLabel.Text = ResourceLookup.GetString(82708);
                // fanLabel shares 48263 with the fourth branch.
                fanLabel.Text = ResourceLookup.GetString(48263);
                userLabel.Text = ResourceLookup.GetString(82694);
                dateLabel.Text = ResourceLookup.GetString(82701);
                infoLabel.Text = ResourceLookup.GetString(82736);
                statusLabel.Text = ResourceLookup.GetString(82746);
                titleLabel.Text = ResourceLookup.GetString(82733);
                // The PumpTestForm captions in this branch use keys that no other branch uses.
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(82773);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(82756);
                PumpTestForm.button1.Text = ResourceLookup.GetString(82760);
                PumpTestForm.label1.Text = ResourceLookup.GetString(82800);
                PumpTestForm.label4.Text = ResourceLookup.GetString(82814);
                PumpTestForm.label6.Text = ResourceLookup.GetString(82784);
                PumpTestForm.label3.Text = ResourceLookup.GetString(82794);
                PumpTestForm.label2.Text = ResourceLookup.GetString(82834);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(82825);
                // 82865 is reused for InjectorTestForm.label22 below, keeping the two label22
                // captions equal.
                PumpTestForm.label22.Text = ResourceLookup.GetString(82865);
                PumpTestForm.label15.Text = ResourceLookup.GetString(82874);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(82848);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(82908);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(82882);
                // label2's key 82932 is repeated for the six numbered labels.
                InjectorTestForm.label2.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(82917);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(82921);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(81936);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(81950);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(81927);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(81934);
                // label21 takes 48559 from the fourth branch rather than a key of its own.
                InjectorTestForm.label21.Text = ResourceLookup.GetString(48559);
                InjectorTestForm.label15.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(82932);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(81975);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(81980);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(81978);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(82865);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(81967);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(82003);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(81990);
                // The start button has its own key, 81993, in this branch.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(81993);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(82033);
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(82019);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(82076);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(82063);
                // FreeTestForm labels 2 and 9 share 82081.
                FreeTestForm.label2.Text = ResourceLookup.GetString(82081);
                FreeTestForm.label9.Text = ResourceLookup.GetString(82081);
                FreeTestForm.label12.Text = ResourceLookup.GetString(82091);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(82116);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(82123);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(82149);
                // fip and formlimit reuse the first branch's keys.
                fip.label1.Text = ResourceLookup.GetString(46813);
                fip.label2.Text = ResourceLookup.GetString(46789);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The fifth branch's ticket_exp_warn key is 82196.
                ticket_exp_warn = ResourceLookup.GetString(82196);
            }
            else if (language == ResourceLookup.GetString(45126))
            {
                // This is the sixth branch, for key 45126's string. Menu_Login and
                // optionsSubMenuItem share key 82186.
                Menu_Login.Text = ResourceLookup.GetString(82186);
                Menu_Opzioni.Text = ResourceLookup.GetString(82227);
                Menu_Settaggi.Text = ResourceLookup.GetString(82212);
                dataSubMenuItem.Text = ResourceLookup.GetString(82217);
                optionsSubMenuItem.Text = ResourceLookup.GetString(82186);
                // settingsSubMenuItem's 48222 and loginSubMenuItem's 48193 are the same keys as in
                // the fourth branch.
                settingsSubMenuItem.Text = ResourceLookup.GetString(48222);
                loginSubMenuItem.Text = ResourceLookup.GetString(48193);
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(82265);
                toolsMenuItem.Text = ResourceLookup.GetString(82254);
                CoolingMenu.Text = ResourceLookup.GetString(82303);
                valveLabel.Text = ResourceLookup.GetString(82281);
                // fanLabel's 48263 and infoLabel's 48319 are both shared with the fourth branch.
                fanLabel.Text = ResourceLookup.GetString(48263);
                // userLabel's key 82329 is used again for PumpTestForm.label1 below, and also for
                // PumpTestForm.label1 in the seventh branch.
                userLabel.Text = ResourceLookup.GetString(82329);
                // dateLabel's 82311 reappears for InjectorTestForm.label18 in this branch, so
                // those two labels always match.
                dateLabel.Text = ResourceLookup.GetString(82311);
                infoLabel.Text = ResourceLookup.GetString(48319);
                statusLabel.Text = ResourceLookup.GetString(82319);
                titleLabel.Text = ResourceLookup.GetString(82365);
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(82337);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(82386);
                PumpTestForm.button1.Text = ResourceLookup.GetString(82374);
                PumpTestForm.label1.Text = ResourceLookup.GetString(82329);
                PumpTestForm.label4.Text = ResourceLookup.GetString(82376);
                PumpTestForm.label6.Text = ResourceLookup.GetString(82419);
                PumpTestForm.label3.Text = ResourceLookup.GetString(82401);
                PumpTestForm.label2.Text = ResourceLookup.GetString(82411);
                // button_last's 83468 and label22's 83467 are shared with the seventh branch.
                // 83467 is also given to InjectorTestForm.label22 in both branches.
                PumpTestForm.button_last.Text = ResourceLookup.GetString(83468);
                PumpTestForm.label22.Text = ResourceLookup.GetString(83467);
                PumpTestForm.label15.Text = ResourceLookup.GetString(83513);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(83490);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(83538);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(83535);
                // label2's key 83570 is repeated for the six numbered labels.
                InjectorTestForm.label2.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(83552);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(83562);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(83607);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(83612);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(83596);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(82311);
                // label21's key 83635 is shared with the seventh branch.
                InjectorTestForm.label21.Text = ResourceLookup.GetString(83635);
                InjectorTestForm.label15.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(83570);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(83570);
                // The add-all key 83643 is shared with the seventh branch, but the remove-all key
                // below differs between the two.
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(83617);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(83630);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(83467);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(83672);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(83657);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(83710);
                // The start button reuses 46678.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(46678);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(83682);
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(83741);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(83720);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(83749);
                // FreeTestForm.label2 and label9 take different keys here (83804 and 83782),
                // unlike most branches. 83804 is reused for both labels in the seventh branch.
                FreeTestForm.label2.Text = ResourceLookup.GetString(83804);
                FreeTestForm.label9.Text = ResourceLookup.GetString(83782);
                FreeTestForm.label12.Text = ResourceLookup.GetString(83784);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(83834);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(83817);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(83844);
                // fip gets keys 83894 and 83896 used only in this branch, while formlimit stays on
                // 46919.
                fip.label1.Text = ResourceLookup.GetString(83894);
                fip.label2.Text = ResourceLookup.GetString(83896);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The sixth branch's ticket_exp_warn key is 82975.
                ticket_exp_warn = ResourceLookup.GetString(82975);
            }
            else if (language == ResourceLookup.GetString(45122))
            {
                // This is the seventh branch, for key 45122's string. Menu_Login and
                // optionsSubMenuItem share key 83001.
                Menu_Login.Text = ResourceLookup.GetString(83001);
                Menu_Opzioni.Text = ResourceLookup.GetString(82977);
                Menu_Settaggi.Text = ResourceLookup.GetString(82986);
                dataSubMenuItem.Text = ResourceLookup.GetString(83033);
                optionsSubMenuItem.Text = ResourceLookup.GetString(83001);
                // settingsSubMenuItem's 48222 is also used in the fourth branch, and
                // loginSubMenuItem's 46080 in the second.
                settingsSubMenuItem.Text = ResourceLookup.GetString(48222);
                loginSubMenuItem.Text = ResourceLookup.GetString(46080);
                CoolingTestMenu.Text = ResourceLookup.GetString(45247);
                fileMenuItem.Text = ResourceLookup.GetString(83019);
                toolsMenuItem.Text = ResourceLookup.GetString(83065);
                CoolingMenu.Text = ResourceLookup.GetString(83092);
                valveLabel.Text = ResourceLookup.GetString(83073);
                // fanLabel again uses 48263.
                fanLabel.Text = ResourceLookup.GetString(48263);
                userLabel.Text = ResourceLookup.GetString(83126);
                dateLabel.Text = ResourceLookup.GetString(83133);
                infoLabel.Text = ResourceLookup.GetString(83104);
                statusLabel.Text = ResourceLookup.GetString(83157);
                titleLabel.Text = ResourceLookup.GetString(83162);
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(83139);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(83197);
                PumpTestForm.button1.Text = ResourceLookup.GetString(83180);
                // PumpTestForm.label1 uses 82329, the sixth branch's userLabel key. This branch's
                // own userLabel uses 83126, so here label1 does not match userLabel.
                PumpTestForm.label1.Text = ResourceLookup.GetString(82329);
                PumpTestForm.label4.Text = ResourceLookup.GetString(83223);
                PumpTestForm.label6.Text = ResourceLookup.GetString(83200);
                PumpTestForm.label3.Text = ResourceLookup.GetString(83211);
                PumpTestForm.label2.Text = ResourceLookup.GetString(83261);
                // button_last's 83468 and label22's 83467 repeat the sixth branch's keys.
                PumpTestForm.button_last.Text = ResourceLookup.GetString(83468);
                PumpTestForm.label22.Text = ResourceLookup.GetString(83467);
                PumpTestForm.label15.Text = ResourceLookup.GetString(83285);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(83294);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(83317);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(83300);
                // label2's key 83311 is repeated for the six numbered labels.
                InjectorTestForm.label2.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(83357);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(83333);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(83341);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(83339);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(83390);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(83372);
                // label21 shares 83635 with the sixth branch.
                InjectorTestForm.label21.Text = ResourceLookup.GetString(83635);
                InjectorTestForm.label15.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(83311);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(83643);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(83413);
                InjectorTestForm.label7.Text = ResourceLookup.GetString(83408);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(83467);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(83417);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(83402);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(83448);
                // The start button has its own key, 83427.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(83427);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(83435);
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(84487);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(84533);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(84518);
                // FreeTestForm labels 2 and 9 both use 83804, taken from the sixth branch's
                // label2. label12 uses 83180, the key given to PumpTestForm.button1 in this
                // branch.
                FreeTestForm.label2.Text = ResourceLookup.GetString(83804);
                FreeTestForm.label9.Text = ResourceLookup.GetString(83804);
                FreeTestForm.label12.Text = ResourceLookup.GetString(83180);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(84573);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(84556);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(84605);
                // fip and formlimit reuse the first branch's keys.
                fip.label1.Text = ResourceLookup.GetString(46813);
                fip.label2.Text = ResourceLookup.GetString(46789);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The seventh branch's ticket_exp_warn key is 84579.
                ticket_exp_warn = ResourceLookup.GetString(84579);
            }
            else if (language == ResourceLookup.GetString(45134))
            {
                // This is the eighth and last branch, for key 45134's string. No else follows it,
                // so a LINGUA matching none of the eight strings changes nothing. Menu_Login and
                // optionsSubMenuItem have separate keys here.
                Menu_Login.Text = ResourceLookup.GetString(84617);
                Menu_Opzioni.Text = ResourceLookup.GetString(84657);
                Menu_Settaggi.Text = ResourceLookup.GetString(84664);
                dataSubMenuItem.Text = ResourceLookup.GetString(84653);
                optionsSubMenuItem.Text = ResourceLookup.GetString(84693);
                settingsSubMenuItem.Text = ResourceLookup.GetString(84673);
                loginSubMenuItem.Text = ResourceLookup.GetString(84733);
                // Only this branch gives CoolingTestMenu a key other than 45247. fanLabel below
                // gets 84862, which no other branch uses.
                CoolingTestMenu.Text = ResourceLookup.GetString(84718);
                fileMenuItem.Text = ResourceLookup.GetString(84766);
                toolsMenuItem.Text = ResourceLookup.GetString(84787);
                CoolingMenu.Text = ResourceLookup.GetString(84822);
                valveLabel.Text = ResourceLookup.GetString(84801);
                fanLabel.Text = ResourceLookup.GetString(84862);
                userLabel.Text = ResourceLookup.GetString(84836);
                // dateLabel's 84834 reappears for InjectorTestForm.label18 below, as the sixth
                // branch does with its own date key.
                dateLabel.Text = ResourceLookup.GetString(84834);
                // infoLabel reuses 45343 from the first branch.
                infoLabel.Text = ResourceLookup.GetString(45343);
                statusLabel.Text = ResourceLookup.GetString(84884);
                titleLabel.Text = ResourceLookup.GetString(84889);
                PumpTestForm.tabPage1.Text = ResourceLookup.GetString(84876);
                PumpTestForm.tabPage2.Text = ResourceLookup.GetString(84913);
                PumpTestForm.button1.Text = ResourceLookup.GetString(84898);
                PumpTestForm.label1.Text = ResourceLookup.GetString(84906);
                PumpTestForm.label4.Text = ResourceLookup.GetString(84944);
                PumpTestForm.label6.Text = ResourceLookup.GetString(84954);
                // Here label2 is assigned before label3, the reverse of the other branches. The
                // assignments are independent, so the order has no effect.
                PumpTestForm.label2.Text = ResourceLookup.GetString(84940);
                PumpTestForm.label3.Text = ResourceLookup.GetString(84984);
                PumpTestForm.button_last.Text = ResourceLookup.GetString(84961);
                // label22's 84971 differs from InjectorTestForm.label22's 84158. This makes the
                // eighth branch, with the second, one of the two where those captions come from
                // different keys.
                PumpTestForm.label22.Text = ResourceLookup.GetString(84971);
                PumpTestForm.label15.Text = ResourceLookup.GetString(83974);
                InjectorTestForm.tabPage1.Text = ResourceLookup.GetString(83983);
                InjectorTestForm.tabPage2.Text = ResourceLookup.GetString(84024);
                InjectorTestForm.tabPage3.Text = ResourceLookup.GetString(84011);
                InjectorTestForm.label2.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label52.Text = ResourceLookup.GetString(84046);
                InjectorTestForm.label50.Text = ResourceLookup.GetString(84083);
                InjectorTestForm.label3.Text = ResourceLookup.GetString(84090);
                InjectorTestForm.label49.Text = ResourceLookup.GetString(84071);
                InjectorTestForm.label5.Text = ResourceLookup.GetString(84119);
                InjectorTestForm.label18.Text = ResourceLookup.GetString(84834);
                InjectorTestForm.label21.Text = ResourceLookup.GetString(84103);
                // The numbered labels repeat label2's 84036.
                InjectorTestForm.label15.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label16.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label17.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label23.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label25.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.label26.Text = ResourceLookup.GetString(84036);
                InjectorTestForm.button_addall1.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_addall2.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_addall3.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_addall4.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_addall5.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_addall6.Text = ResourceLookup.GetString(84099);
                InjectorTestForm.button_removeall1.Text = ResourceLookup.GetString(84111);
                InjectorTestForm.button_removeall2.Text = ResourceLookup.GetString(84111);
                InjectorTestForm.button_removeall3.Text = ResourceLookup.GetString(84111);
                InjectorTestForm.button_removeall4.Text = ResourceLookup.GetString(84111);
                InjectorTestForm.button_removeall5.Text = ResourceLookup.GetString(84111);
                InjectorTestForm.button_removeall6.Text = ResourceLookup.GetString(84111);
                // label7 reuses 46605 from the first branch.
                InjectorTestForm.label7.Text = ResourceLookup.GetString(46605);
                InjectorTestForm.label22.Text = ResourceLookup.GetString(84158);
                InjectorTestForm.label8.Text = ResourceLookup.GetString(84137);
                InjectorTestForm.label13.Text = ResourceLookup.GetString(84191);
                InjectorTestForm.label24.Text = ResourceLookup.GetString(84160);
                // The start button has its own key, 84174.
                InjectorTestForm.button_START_TEST.Text = ResourceLookup.GetString(84174);
                InjectorTestForm.button_last.Text = ResourceLookup.GetString(84215);
                FreeTestForm.tabPage1.Text = ResourceLookup.GetString(84195);
                FreeTestForm.tabPage2.Text = ResourceLookup.GetString(84255);
                FreeTestForm.tabPage3.Text = ResourceLookup.GetString(84279);
                // label2 has its own key, 84256, but label9 reuses 46748 from the first branch, so
                // the two labels differ here.
                FreeTestForm.label2.Text = ResourceLookup.GetString(84256);
                FreeTestForm.label9.Text = ResourceLookup.GetString(46748);
                FreeTestForm.label12.Text = ResourceLookup.GetString(84307);
                FreeTestForm.radio_ricircolo.Text = ResourceLookup.GetString(84300);
                ReportsForm.tabPage_inj.Text = ResourceLookup.GetString(84339);
                ReportsForm.tabPage_pompa.Text = ResourceLookup.GetString(84335);
                // fip gets its own keys, 84383 and 84354, while formlimit keeps 46919.
                fip.label1.Text = ResourceLookup.GetString(84383);
                fip.label2.Text = ResourceLookup.GetString(84354);
                formlimit.labela.Text = ResourceLookup.GetString(46919);
                // The eighth branch's ticket_exp_warn text comes from key 85526. This is the last
                // assignment, and the method ends with no default branch.
                ticket_exp_warn = ResourceLookup.GetString(85526);
            }
        }
    }
}
