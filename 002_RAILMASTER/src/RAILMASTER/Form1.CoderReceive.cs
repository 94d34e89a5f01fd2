/*
 * Handles the coder serial port and several main-form menu handlers. OnSerialDataReceived routes
 * each data event by connection flag: C3I, QR-code and answer coders go to ProcessReceivedFrame,
 * and IIC coder frames are parsed inline. ProcessReceivedFrame reads the pending frame, switches
 * on the type byte at offset 4, and updates shared state on Conn_C3I and the form: license status,
 * fase_coder and vialibera_coder. Large data frames are gathered into
 * Conn_C3I.manage_dll_response_message until enough have arrived. SaveReceiveBuffer then writes
 * them, followed by qrcode.qrch, to a request file under STAMP. The other handlers toggle flags,
 * open login dialogs and move panels between their own forms and panel_main.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.Linq;
using System.Linq;
using System.IO;
using System.Management;
using log4net;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using Microsoft.Win32;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Windows.Forms.VisualStyles;
using Connections;
using System.IO.Compression;
using System.Xml.Linq;




namespace RAILMASTER
{
    public partial class Form1 : CommunicationMember
    {

        /// <summary>
        /// Sets the access level to Utente and raises cambiauser. Nothing here reads either value,
        /// so the effect depends on whatever code polls cambiauser.
        /// </summary>
        private void UserLoginClick(object sender, EventArgs e)
        {

            LOGIN = service1.AccessLevel.Utente;
            cambiauser = true;

        }

        /// <summary>
        /// Opens FormLogin modally with Tecnico preselected. ShowDialog blocks until the dialog
        /// closes, and its result is not read here.
        /// </summary>
        private void ShowLoginDialogPrimary(object sender, EventArgs e)
        {
            FormLogin frm = new FormLogin();
            frm.selezione = service1.AccessLevel.Tecnico;
            frm.ShowDialog();
        }

        /// <summary>
        /// Same as ShowLoginDialogPrimary, but with Assemblatore preselected.
        /// </summary>
        private void ShowLoginDialogSecondary(object sender, EventArgs e)
        {
            FormLogin frm = new FormLogin();
            frm.selezione = service1.AccessLevel.Assemblatore;
            frm.ShowDialog();
        }

        /// <summary>
        /// Follows the report menu item's check state: checked hosts fboard.panel1 inside
        /// panel_main, unchecked returns it to fboard. BringToFront keeps the panel above other
        /// controls already in panel_main.
        /// </summary>
        private void SwitchBoardPanelParent(object sender, EventArgs e)
        {
            bool enable = reportSubMenuItem.Checked;

            if (enable)
            {
                fboard.panel1.Parent = panel_main;
                fboard.panel1.BringToFront();
            }
            else
                fboard.panel1.Parent = fboard;
        }

        /// <summary>
        /// Simulator mode follows the menu check, and blocking alarms are its inverse: checked
        /// gives SIMULATORE true and ALLARMI_BLOCCANTI false.
        /// </summary>
        private void SimulatorCheckChanged(object sender, EventArgs e)
        {
            SIMULATORE = CoolingTestMenu.Checked;
            ALLARMI_BLOCCANTI = SIMULATORE == false;
        }

        /// <summary>
        /// In simulator mode, copies the nominal flow for the injector and test selected in
        /// InjectorTestForm into FLUSSO_INJ_CILINDRO. Any exception, such as indices outside
        /// datitest, is swallowed and the flow keeps its previous value.
        /// </summary>
        private void ApplySimulatedInjectorFlow(object sender, EventArgs e)
        {
            try
            {
                if (SIMULATORE)
                {
                    FLUSSO_INJ_CILINDRO = datitest[InjectorTestForm.INIETTORE_DA_TESTARE, InjectorTestForm.TEST_DA_ESEGUIRE].NominalFlow;
                }
            }
            catch { }
        }

        /// <summary>
        /// The sensor flag simply mirrors the tools menu item's check state.
        /// </summary>
        private void CoditecSensorCheckChanged(object sender, EventArgs e)
        {
            CODITEC_SENSOR = ToolsMenuItem.Checked;
        }

        /// <summary>
        /// Unlike the board panel, this toggles on the panel's current parent: while it still sits
        /// in fnews it moves to panel_main, otherwise it goes back to fnews.
        /// </summary>
        private void SwitchNewsPanelParent(object sender, EventArgs e)
        {
            Control ucnews = fnews.panel1.Parent;

            if (ucnews == fnews)
            {
                fnews.panel1.Parent = panel_main;
                fnews.panel1.BringToFront();
            }
            else
                fnews.panel1.Parent = fnews;
        }

        /// <summary>
        /// Runs on the serial port's event thread. The C3I/QR/answer flags are tested first, so if
        /// one of them and the IIC flag are both set, the frame goes to ProcessReceivedFrame. With
        /// no flag set, the buffered bytes are still drained and logged, so they do not pile up.
        /// </summary>
        private void OnSerialDataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (Conn_C3I.C3I_CONNESSO || QRCODER_CONNESSO || ANSWER_CONNESSO)
            {
                ProcessReceivedFrame();
                return;
            }

            if (IICCODER_CONNESSO)
            {
                try
                {
                    // Reads only what is buffered at this moment, assuming the whole IIC frame
                    // arrived in one event. A shorter read makes the index accesses below throw,
                    // which the catch logs.
                    byte[] iic = new byte[CoderPort.BytesToRead];
                    CoderPort.Read(iic, 0, CoderPort.BytesToRead);

                    // Byte 4 carries the frame type, the same layout ProcessReceivedFrame uses.
                    byte iicid = iic[4];

                    if (iicid == ICC_CODER_LICENSE)
                    {
                        IIC_CODER_VERSION = System.Convert.ToString(iic[6]);

                        // The serial number comes from two 7-bit bytes, high first. For example,
                        // 0x02 and 0x05 give 2*128+5 = 261.
                        int seriale = (iic[7]) * 128 + iic[8];
                        IIC_SERIAL_NUMBER = System.Convert.ToString(seriale);

                        // If SN_LIC_IIC_CODER does not convert to Int16, the exception goes to the
                        // catch below and LICENZA_IIC_OK and WAIT_IIC_RELEASE are left untouched.
                        if (seriale == System.Convert.ToInt16(SN_LIC_IIC_CODER))
                        {
                            // The license counts as valid while its expiry date is on or after
                            // Realdatetime, including the expiry moment itself.
                            if (DATA_LICENZA_IIC >= Realdatetime)
                            {
                                LICENZA_IIC_OK = true;
                            }
                            else
                            {
                                LICENZA_IIC_OK = false;
                                PrintLog("IIC CODER LICENSE EXPIRED  " + DATA_LICENZA_IIC.ToString());
                                MessageBox.Show("Licenza Iic Coder Versione: " + IIC_CODER_VERSION + " SN: " + IIC_SERIAL_NUMBER + " Scaduta", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            LICENZA_IIC_OK = false;
                            PrintLog("IIC CODER LICENSE SERIAL NUMBER ERROR:" + seriale.ToString());
                            MessageBox.Show("Serial number IIC Coder errato: \nYour License SN= " + seriale.ToString() + "\nValid License SN= " + SN_LIC_IIC_CODER, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Set in all three license outcomes (valid, expired, wrong serial), so
                        // anything waiting for the license answer resumes whatever the result.
                        WAIT_IIC_RELEASE = true;
                    }
                    else if (iicid == ICC_CODER_TICKET)
                    {
                        // Byte 6 zero means the ticket was accepted. Both branches store the
                        // checksum byte and set result_iic; a nonzero byte also warns the operator
                        // that the machine is busy.
                        if (iic[6] == 0)
                        {
                            cks_iic = iic[7];
                            result_iic = true;
                        }
                        else
                        {
                            cks_iic = iic[7];
                            result_iic = true;
                            PrintLog("IIC CODER TICKET PRINTING NOP");
                            MessageBox.Show("Macchina occupata \nRichiedere il foglio di stampa più tardi", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }

                    // Every IIC frame, including unrecognised types, is logged in hex after
                    // parsing; for example, bytes 10 and 255 print as "0A FF".
                    string iicHex = string.Join(" ", iic.Select(c => String.Format("{0:X2}", c)).ToArray());
                    PrintLogReserved("IIC_CODER < " + iicHex);
                }
                catch (Exception ex)
                {
                    PrintLogError("IIC CODER ERROR" + ex.Message);
                }
                return;
            }

            // Reached when no coder flag is set: the data is consumed and logged as an error under
            // the C3I tag.
            byte[] packet_An = new byte[CoderPort.BytesToRead];
            CoderPort.Read(packet_An, 0, packet_An.Length);
            string packetHex = string.Join(" ", packet_An.Select(c => String.Format("{0:X2}", c)).ToArray());
            PrintLogError("C3I_CODER < " + packetHex);
        }

        /// <summary>
        /// Returns without reading anything until at least bytes_attesi bytes are buffered, so a
        /// frame split across events is consumed on a later event. After that it reads everything
        /// pending and dispatches on byte 4. Each case first requires an exact read length; a frame
        /// of the wrong length is dropped silently, because its bytes were already consumed. Most
        /// cases finish by setting vialibera_coder, and the catch sets it too after showing the
        /// error.
        /// </summary>
        private void ProcessReceivedFrame()
        {
            try
            {
                if (CoderPort.BytesToRead < bytes_attesi)
                    return;

                int nn = CoderPort.BytesToRead;
                // Fewer than 8 buffered bytes are left in the port for a later event.
                int tt = 8;

                if (nn >= tt)
                {
                    int N = CoderPort.BytesToRead;
                    byte[] buffer_rx = new byte[CoderPort.BytesToRead];

                    // result is the number of bytes actually read, and every case checks its
                    // expected frame length against it.
                    int result = CoderPort.Read(buffer_rx, 0, N);

                    byte type = buffer_rx[4];

                    switch (type)
                    {
                        case ANSWERBACK:
                            if (result != 11)
                            {
                                break;
                            }

                            // The status byte is turned into a decimal string with a dash after
                            // the second character; for example, 123 becomes "12-3".
                            int stato_coder = buffer_rx[6];

                            Conn_C3I.stato_seriale = System.Convert.ToString(stato_coder);
                            Conn_C3I.stato_seriale = Conn_C3I.stato_seriale.Insert(2, "-");

                            // Same 7-bit high/low pair as the IIC serial: bytes 1 and 3 give 131.
                            int serial_coderNumber = (buffer_rx[7]) * 128 + buffer_rx[8];

                            Conn_C3I.SN = System.Convert.ToString(serial_coderNumber);

                            // A plain coder is checked against LICENZA_CODER, and a QR coder
                            // against LICENZA_QRCODER below. An answer coder without the QR flag
                            // skips both checks and only records SN and status.
                            if (!(ANSWER_CONNESSO || QRCODER_CONNESSO))
                            {
                                // "0000", an empty string or "-1" all mean no license is
                                // configured.
                                if ((LICENZA_CODER == "0000") || (LICENZA_CODER == "") || (LICENZA_CODER == "-1"))
                                {
                                    Conn_C3I.AN_STATUS = "Not Verified";
                                    fase_coder = "";
                                    CODER_LICENZA_ERRATA = true;
                                }
                                else
                                {
                                    // The comparison is numeric, so a license "0261" matches a
                                    // serial of 261. A license that does not parse throws into the
                                    // outer catch.
                                    if (System.Convert.ToInt32(Conn_C3I.SN) != System.Convert.ToInt32(LICENZA_CODER))
                                    {
                                        Conn_C3I.AN_STATUS = "Not Verified";
                                        fase_coder = "";
                                        CODER_LICENZA_ERRATA = true;
                                    }
                                    else
                                    {
                                        // Byte 9 carries the verification result: zero leaves the
                                        // coder unverified in FASE0, anything else marks it Passed
                                        // in FASE3.
                                        if (buffer_rx[9] == 0)
                                        {
                                            Conn_C3I.AN_STATUS = "Not Verified";
                                            fase_coder = "FASE0";
                                        }
                                        else
                                        {
                                            Conn_C3I.AN_STATUS = "Passed";
                                            fase_coder = "FASE3";
                                        }


                                        // UpdateTitle is marshalled with Invoke because this code
                                        // runs on the serial thread. Before the form's handle
                                        // exists, the title update is skipped.
                                        FanIlluminationCallback op = new FanIlluminationCallback(UpdateTitle);
                                        // Run the method on the thread that owns the control
                                        if (this.IsHandleCreated)
                                            this.Invoke(op);
                                    }
                                }
                            }
                            // Same checks as the plain coder, with null also rejected; a passed QR
                            // coder enters FASE3_QRCODER.
                            if (QRCODER_CONNESSO)
                            {
                                if ((LICENZA_QRCODER == "0000") || (LICENZA_QRCODER == "") || (LICENZA_QRCODER == "-1") || (LICENZA_QRCODER == null))
                                {
                                    Conn_C3I.AN_STATUS = "Not Verified";
                                    fase_coder = "";
                                    CODER_LICENZA_ERRATA = true;
                                }
                                else
                                {
                                    if (System.Convert.ToInt32(Conn_C3I.SN) != System.Convert.ToInt32(LICENZA_QRCODER))
                                    {
                                        Conn_C3I.AN_STATUS = "Not Verified";
                                        fase_coder = "";
                                        CODER_LICENZA_ERRATA = true;
                                    }
                                    else
                                    {
                                        if (buffer_rx[9] == 0)
                                        {
                                            Conn_C3I.AN_STATUS = "Not Verified";
                                            fase_coder = "FASE0";
                                        }
                                        else
                                        {
                                            Conn_C3I.AN_STATUS = "Passed";
                                            fase_coder = "FASE3_QRCODER";
                                        }

                                        FanIlluminationCallback op = new FanIlluminationCallback(UpdateTitle);
                                        // Run the method on the thread that owns the control
                                        if (this.IsHandleCreated)
                                            this.Invoke(op);
                                    }
                                }
                            }

                            // Reached for every 11-byte answer frame, whatever the license
                            // outcome.
                            vialibera_coder = true;
                            break;

                        case ANSWER_HMI_AN:

                            if (result != 51)
                            {
                                break;
                            }

                            // Copies the even offsets 6 to 46 into buffer_rx_HMI at the same
                            // relative positions 0 to 40, leaving its odd slots untouched.
                            for (int hhh = 6; hhh < 47; hhh += 2)
                                Conn_C3I.buffer_rx_HMI[hhh - 6] = buffer_rx[hhh];

                            // Each of the nine values is built from four bytes. The first byte is
                            // assigned, the second is ORed unshifted, the third shifted by 8 and
                            // the fourth by 16. For example, bytes 01 02 03 04 give 3, then 0x303,
                            // then 0x40303.
                            Conn_C3I.INDEX_AVANZA_AN = buffer_rx[6];
                            Conn_C3I.INDEX_AVANZA_AN |= buffer_rx[7] << 0;
                            Conn_C3I.INDEX_AVANZA_AN |= buffer_rx[8] << 8;
                            Conn_C3I.INDEX_AVANZA_AN |= buffer_rx[9] << 16;

                            Conn_C3I.INDEX_AVANZA_C1 = buffer_rx[10];
                            Conn_C3I.INDEX_AVANZA_C1 |= buffer_rx[11] << 0;
                            Conn_C3I.INDEX_AVANZA_C1 |= buffer_rx[12] << 8;
                            Conn_C3I.INDEX_AVANZA_C1 |= buffer_rx[13] << 16;

                            Conn_C3I.INDEX_AVANZA_C2 = buffer_rx[14];
                            Conn_C3I.INDEX_AVANZA_C2 |= buffer_rx[15] << 0;
                            Conn_C3I.INDEX_AVANZA_C2 |= buffer_rx[16] << 8;
                            Conn_C3I.INDEX_AVANZA_C2 |= buffer_rx[17] << 16;

                            Conn_C3I.INDEX_AVANZA_C3 = buffer_rx[18];
                            Conn_C3I.INDEX_AVANZA_C3 |= buffer_rx[19] << 0;
                            Conn_C3I.INDEX_AVANZA_C3 |= buffer_rx[20] << 8;
                            Conn_C3I.INDEX_AVANZA_C3 |= buffer_rx[21] << 16;

                            Conn_C3I.INDEX_AVANZA_C4 = buffer_rx[22];
                            Conn_C3I.INDEX_AVANZA_C4 |= buffer_rx[23] << 0;
                            Conn_C3I.INDEX_AVANZA_C4 |= buffer_rx[24] << 8;
                            Conn_C3I.INDEX_AVANZA_C4 |= buffer_rx[25] << 16;

                            Conn_C3I.INDEX_AVANZA_C5 = buffer_rx[26];
                            Conn_C3I.INDEX_AVANZA_C5 |= buffer_rx[27] << 0;
                            Conn_C3I.INDEX_AVANZA_C5 |= buffer_rx[28] << 8;
                            Conn_C3I.INDEX_AVANZA_C5 |= buffer_rx[29] << 16;

                            Conn_C3I.INDEX_AVANZA_C6 = buffer_rx[30];
                            Conn_C3I.INDEX_AVANZA_C6 |= buffer_rx[31] << 0;
                            Conn_C3I.INDEX_AVANZA_C6 |= buffer_rx[32] << 8;
                            Conn_C3I.INDEX_AVANZA_C6 |= buffer_rx[33] << 16;

                            Conn_C3I.INDEX_AVANZA_C7 = buffer_rx[34];
                            Conn_C3I.INDEX_AVANZA_C7 |= buffer_rx[35] << 0;
                            Conn_C3I.INDEX_AVANZA_C7 |= buffer_rx[36] << 8;
                            Conn_C3I.INDEX_AVANZA_C7 |= buffer_rx[37] << 16;

                            Conn_C3I.INDEX_AVANZA_C8 = buffer_rx[38];
                            Conn_C3I.INDEX_AVANZA_C8 |= buffer_rx[39] << 0;
                            Conn_C3I.INDEX_AVANZA_C8 |= buffer_rx[40] << 8;
                            Conn_C3I.INDEX_AVANZA_C8 |= buffer_rx[41] << 16;

                            // The mixing order matters: AN and C1 to C3 use the original C8, C7,
                            // C6 and C5, but C4, C5, C6 and C7 use values already updated on
                            // earlier lines (new C3, C4, C2 and C3). Reordering these lines
                            // changes every result after the reordered one.
                            Conn_C3I.INDEX_AVANZA_AN = Conn_C3I.INDEX_AVANZA_AN ^ Conn_C3I.INDEX_AVANZA_C8;
                            Conn_C3I.INDEX_AVANZA_C1 = (Conn_C3I.INDEX_AVANZA_C1 ^ Conn_C3I.INDEX_AVANZA_C7) + 2;
                            Conn_C3I.INDEX_AVANZA_C2 = (Conn_C3I.INDEX_AVANZA_C2 ^ Conn_C3I.INDEX_AVANZA_C6) + 40;
                            Conn_C3I.INDEX_AVANZA_C3 = (Conn_C3I.INDEX_AVANZA_C3 ^ Conn_C3I.INDEX_AVANZA_C5) + 56;
                            Conn_C3I.INDEX_AVANZA_C4 = Conn_C3I.INDEX_AVANZA_C4 ^ Conn_C3I.INDEX_AVANZA_C3;
                            Conn_C3I.INDEX_AVANZA_C5 = Conn_C3I.INDEX_AVANZA_C5 ^ Conn_C3I.INDEX_AVANZA_C4;
                            Conn_C3I.INDEX_AVANZA_C6 = (Conn_C3I.INDEX_AVANZA_C6 ^ Conn_C3I.INDEX_AVANZA_C2) + 25;
                            Conn_C3I.INDEX_AVANZA_C7 = (Conn_C3I.INDEX_AVANZA_C7 ^ Conn_C3I.INDEX_AVANZA_C3) + 11;

                            // Written back in the same four-slot layout: the first two slots both
                            // get bits 0 to 7, the third bits 8 to 15, the fourth bits 16 to 23.
                            // For example, 0x40303 becomes 03 03 03 04.
                            Conn_C3I.packet_C3I_AN.packet[6] = (byte)(Conn_C3I.INDEX_AVANZA_AN);
                            Conn_C3I.packet_C3I_AN.packet[7] = (byte)(Conn_C3I.INDEX_AVANZA_AN >> 0);
                            Conn_C3I.packet_C3I_AN.packet[8] = (byte)(Conn_C3I.INDEX_AVANZA_AN >> 8);
                            Conn_C3I.packet_C3I_AN.packet[9] = (byte)(Conn_C3I.INDEX_AVANZA_AN >> 16);

                            Conn_C3I.packet_C3I_AN.packet[10] = (byte)(Conn_C3I.INDEX_AVANZA_C1);
                            Conn_C3I.packet_C3I_AN.packet[11] = (byte)(Conn_C3I.INDEX_AVANZA_C1 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[12] = (byte)(Conn_C3I.INDEX_AVANZA_C1 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[13] = (byte)(Conn_C3I.INDEX_AVANZA_C1 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[14] = (byte)(Conn_C3I.INDEX_AVANZA_C2);
                            Conn_C3I.packet_C3I_AN.packet[15] = (byte)(Conn_C3I.INDEX_AVANZA_C2 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[16] = (byte)(Conn_C3I.INDEX_AVANZA_C2 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[17] = (byte)(Conn_C3I.INDEX_AVANZA_C2 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[18] = (byte)(Conn_C3I.INDEX_AVANZA_C3);
                            Conn_C3I.packet_C3I_AN.packet[19] = (byte)(Conn_C3I.INDEX_AVANZA_C3 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[20] = (byte)(Conn_C3I.INDEX_AVANZA_C3 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[21] = (byte)(Conn_C3I.INDEX_AVANZA_C3 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[22] = (byte)(Conn_C3I.INDEX_AVANZA_C4);
                            Conn_C3I.packet_C3I_AN.packet[23] = (byte)(Conn_C3I.INDEX_AVANZA_C4 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[24] = (byte)(Conn_C3I.INDEX_AVANZA_C4 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[25] = (byte)(Conn_C3I.INDEX_AVANZA_C4 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[26] = (byte)(Conn_C3I.INDEX_AVANZA_C5);
                            Conn_C3I.packet_C3I_AN.packet[27] = (byte)(Conn_C3I.INDEX_AVANZA_C5 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[28] = (byte)(Conn_C3I.INDEX_AVANZA_C5 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[29] = (byte)(Conn_C3I.INDEX_AVANZA_C5 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[30] = (byte)(Conn_C3I.INDEX_AVANZA_C6);
                            Conn_C3I.packet_C3I_AN.packet[31] = (byte)(Conn_C3I.INDEX_AVANZA_C6 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[32] = (byte)(Conn_C3I.INDEX_AVANZA_C6 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[33] = (byte)(Conn_C3I.INDEX_AVANZA_C6 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[34] = (byte)(Conn_C3I.INDEX_AVANZA_C7);
                            Conn_C3I.packet_C3I_AN.packet[35] = (byte)(Conn_C3I.INDEX_AVANZA_C7 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[36] = (byte)(Conn_C3I.INDEX_AVANZA_C7 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[37] = (byte)(Conn_C3I.INDEX_AVANZA_C7 >> 16);

                            Conn_C3I.packet_C3I_AN.packet[38] = (byte)(Conn_C3I.INDEX_AVANZA_C8);
                            Conn_C3I.packet_C3I_AN.packet[39] = (byte)(Conn_C3I.INDEX_AVANZA_C8 >> 0);
                            Conn_C3I.packet_C3I_AN.packet[40] = (byte)(Conn_C3I.INDEX_AVANZA_C8 >> 8);
                            Conn_C3I.packet_C3I_AN.packet[41] = (byte)(Conn_C3I.INDEX_AVANZA_C8 >> 16);


                            Conn_C3I.packet_C3I_AN.packet[5] = (byte)0x01;

                            // The checksum starts at 1 and XORs the odd offsets 1 to 49 of the
                            // outgoing packet. It is stored at the even offset 42, which lies
                            // outside the XORed range.
                            byte cks = 0x01;
                            for (int hhh = 1; hhh < 51; hhh += 2)
                                cks ^= Conn_C3I.packet_C3I_AN.packet[hhh];

                            Conn_C3I.packet_C3I_AN.packet[42] = cks;

                            // Nothing is sent here; the answer stays prepared in packet_C3I_AN and
                            // the phase moves to FASE2.
                            fase_coder = "FASE2";

                            vialibera_coder = true;
                            break;


                        case ANSWER_AUTH:

                            if (result != 33)
                            {
                                break;
                            }

                            string ss = string.Join(" ", buffer_rx.Select(c => String.Format("{0:X2}", c)).ToArray());
                            PrintLog("AUTH RIRCEVUTA < " + ss);

                            // Takes the 23 ASCII characters at offsets 6 to 28 of the 33-byte
                            // frame as the received authorisation string.
                            Conn_C3I.auth_string_recv = System.Text.Encoding.ASCII.GetString(buffer_rx, 6, 23);

                            PrintLog("AUTH STRING < " + ss);

                            if (Conn_C3I.auth_string_recv.Length == 23)
                            {
                                // check_auth runs only when the file at C3I_AUTH_DIR exists;
                                // otherwise the missing file is only logged.
                                if (System.IO.File.Exists(Conn_C3I.C3I_AUTH_DIR))
                                {
                                    Conn_C3I.check_auth();
                                }
                                else
                                    PrintLog("FILE C3I_AUTH NON PRESENTE \n");
                            }
                            else
                            {
                                PrintLog("AUTH STRING C3I < LEN ERRATA: " + Conn_C3I.auth_string_recv.Length.ToString());
                            }


                            // Set whether or not the authorisation check ran.
                            memorizza_codice_c3i = true;

                            vialibera_coder = true;

                            break;

                        // Only 1029-byte frames are processed as data chunks; any other length
                        // only releases vialibera_coder.
                        case RX_CALL_DLL:
                            if (result == 1029)
                            {
                                // The payload is 680 bytes starting at offset 6, so its checksum
                                // byte sits at offset 686.
                                int lunghezza_messaggio_ricevuto = 680;

                                byte cks_rx_dll = buffer_rx[6 + lunghezza_messaggio_ricevuto];

                                // The running checksum starts at 1 and XORs the odd offsets below
                                // 1029.
                                byte tot_rx = 1;
                                for (int xx = 1; xx < result; xx += 2)
                                    if (xx != (6 + lunghezza_messaggio_ricevuto))
                                        tot_rx ^= buffer_rx[xx];

                                // From now on ProcessReceivedFrame waits until a full 1029-byte
                                // chunk is buffered before reading.
                                bytes_attesi = 1029;

                                // A matching checksum accepts the chunk. A mismatch sends Ack and
                                // clears the phase, so the chunk is not stored.
                                if (cks_rx_dll == tot_rx)
                                    fase_coder = "BUSY_RS232";
                                else
                                {
                                    SendSerialBytes(Conn_C3I.packet_C3I_AN.Ack, 0, Conn_C3I.packet_C3I_AN.Ack.Length);
                                    fase_coder = "";
                                }

                                if (fase_coder == "BUSY_RS232")
                                {
                                    try
                                    {
                                        // Copies the even offsets 6 to 684 (340 bytes) into the
                                        // shared buffer, advancing index_print by 2 each time, so
                                        // each chunk moves it 680 slots. For example, starting
                                        // from 1, it reaches 681 and then 1361. An out-of-range
                                        // write is shown in a message box and copying stops.
                                        for (int j = 6; j < 6 + lunghezza_messaggio_ricevuto; j += 2)
                                        {
                                            Conn_C3I.manage_dll_response_message[Conn_C3I.index_print] = buffer_rx[j];
                                            Conn_C3I.index_print += 2;
                                        }
                                        bytes_letti_dll = Conn_C3I.index_print.ToString() + " BYTES";
                                    }
                                    catch (Exception m)
                                    {
                                        MessageBox.Show(m.ToString());
                                    }

                                    // Once index_print passes 1031 (the second chunk in the
                                    // example above), the expected size drops back to 1 and the
                                    // assembled buffer is saved.
                                    if (Conn_C3I.index_print > 1031)
                                    {
                                        bytes_attesi = 1;

                                        SaveReceiveBuffer();
                                    }

                                    // After an accepted chunk, leftover input and pending output
                                    // are discarded so the next read starts on a fresh frame.
                                    CoderPort.DiscardInBuffer();
                                    CoderPort.DiscardOutBuffer();
                                }

                                // Busy is sent after every 1029-byte frame, including one already
                                // answered with Ack for a bad checksum.
                                SendSerialBytes(Conn_C3I.packet_C3I_AN.Busy, 0, Conn_C3I.packet_C3I_AN.Busy.Length);
                                fase_coder = "";
                            }

                            vialibera_coder = true;

                            break;

                        // A 9-byte changeover alarm: 0x02 resets the coder to unverified FASE0,
                        // 0x04 marks it passed in FASE3, and any other value only releases
                        // vialibera_coder.
                        case CHANGEOVER_ALARM:
                            if (result != 9)
                                break;

                            if (buffer_rx[6] == 0x02)
                            {
                                Conn_C3I.AN_STATUS = "Not Verified";
                                fase_coder = "FASE0";
                            }

                            if (buffer_rx[6] == 0x04)
                            {
                                Conn_C3I.AN_STATUS = "PASSED CHANGEOVER";
                                fase_coder = "FASE3";
                            }

                            vialibera_coder = true;

                            break;

                        default:
                            // Types 84 and 91 are matched by number here. Any other unknown type
                            // leaves vialibera_coder unchanged.
                            if (type == 84)
                            {
                                vialibera_coder = true;
                            }
                            else if (type == 91)
                            {
                                if (result == 10)
                                {
                                    // A 10-byte type-91 frame carries a 7-bit high/low pair, for
                                    // example 1 and 16 giving 144, which is then divided by KDIV.
                                    TEMPERATURA_RICIRCOLO_QRCODER = buffer_rx[6] * 128 + buffer_rx[7];
                                    TEMPERATURA_RICIRCOLO_QRCODER /= KDIV;
                                }

                                // With simula_cooling set, the temperature is forced to the upper
                                // cooling threshold, even when the frame length was wrong.
                                if (simula_cooling)
                                    TEMPERATURA_RICIRCOLO_QRCODER = SOGLIA_RAFFREDDAMENTO_HI;

                                vialibera_coder = true;
                            }

                            break;
                    }
                }
            }
            catch (Exception m)
            {
                // Shows the expected byte count against what is still buffered, then releases
                // vialibera_coder so it is not left unset after a failure.
                MessageBox.Show("Error RX: " + "\nBytes attesi=" + bytes_attesi.ToString() + "\nBytes rx=" + CoderPort.BytesToRead.ToString() + "\nError= " + m.ToString());
                vialibera_coder = true;
            }
        }

        /// <summary>
        /// Logs the function byte at offset 4 before writing, so request must hold at least five
        /// bytes. Write errors are only logged, and the caller carries on as if the bytes were
        /// sent.
        /// </summary>
        void SendSerialBytes(byte[] request, int offset, int count)
        {
            PrintLog("Func Before Tx: " + request[4].ToString());
            try
            {
                CoderPort.Write(request, offset, count);
            }
            catch (Exception m)
            {
                PrintLogError("Func Tx: " + m.Message);
            }
        }

        /// <summary>
        /// Creates or overwrites printer_request.ReqQC with 1797 bytes of the assembled buffer,
        /// starting at index 1, and then appends the whole of qrcode.qrch. The request file must be
        /// closed before update_printer_request reads it. request_print and rimuove_ACK are raised
        /// afterwards.
        /// </summary>
        void SaveReceiveBuffer()
        {
            BinaryWriter bary = new BinaryWriter(new FileStream(Application.StartupPath + "//STAMP//printer_request.ReqQC", FileMode.Create));

            bary.Write(Conn_C3I.manage_dll_response_message, 1, 1797);

            FileStream fsss = new FileStream(Application.StartupPath + "//STAMP//qrcode.qrch", FileMode.Open);
            BinaryReader bacc = new BinaryReader(fsss);
            byte[] bytec = bacc.ReadBytes(Convert.ToInt32(fsss.Length));
            fsss.Close();

            bary.Write(bytec, 0, bytec.Length);

            bary.Flush();

            bary.Close();

            if (System.IO.File.Exists(Application.StartupPath + "//STAMP//printer_request.ReqQC"))
            {
                Conn_C3I.update_printer_request();
            }

            Conn_C3I.request_print = true;

            rimuove_ACK = true;
        }

        /// <summary>
        /// Resets slots 1 to BUFFER_TR_MAX to -1, the slots the response-time average reads
        /// (Form1.BoardMessages); index 0 is untouched.
        /// </summary>
        public static void svuota_buffer_tempo_di_risposta()
        {
            for (int x = 1; x < BUFFER_TR_MAX + 1; x++)
                buffer_tempo_risposta[x] = -1;
        }

        /// <summary>
        /// Shows the last stored serial answer text in a message box.
        /// </summary>
        void ShowSerialResponse()
        {
            MessageBox.Show(risposta_seriale);
        }

        /// <summary>
        /// Clears the attributes first, because File.Delete refuses read-only files. Any failure is
        /// swallowed, so the caller cannot tell whether the answer files were removed.
        /// </summary>
        void ResetLicenseFileAttributes()
        {
            try
            {
                if (System.IO.File.Exists(Application.StartupPath + "//STAMP//printer_answer.ReqQC"))
                {
                    FileInfo fn1 = new FileInfo(Application.StartupPath + "//STAMP//printer_answer.ReqQC");
                    fn1.Attributes = FileAttributes.Normal;

                    System.IO.File.Delete(Application.StartupPath + "//STAMP//printer_answer.ReqQC");
                }

                if (System.IO.File.Exists(Application.StartupPath + "//STAMP//printer_answer.PrinQC"))
                {
                    FileInfo fn2 = new FileInfo(Application.StartupPath + "//STAMP//printer_answer.PrinQC");
                    fn2.Attributes = FileAttributes.Normal;
                    System.IO.File.Delete(Application.StartupPath + "//STAMP//printer_answer.PrinQC");
                }
            }
            catch
            {
            }

            return;
        }

        /// <summary>
        /// Unlike SendSerialBytes, ACK_XDATA is written directly with no logging or catch, so a
        /// port error reaches the event caller.
        /// </summary>
        void SaveAndSendAck(object sender, EventArgs e)
        {
            SaveReceiveBuffer();
            CoderPort.Write(Conn_C3I.packet_C3I_AN.ACK_XDATA, 0, Conn_C3I.packet_C3I_AN.ACK_XDATA.Length);

            return;
        }

        /// <summary>
        /// Toggles like the news panel; when moved into panel_main, the panel is also refreshed.
        /// </summary>
        void SwitchCtPanelParent(object sender, EventArgs e)
        {
            Control ucctt = formct.panel1.Parent;

            if (ucctt == formct)
            {
                formct.panel1.Parent = panel_main;

                formct.panel1.BringToFront();

                formct.refresh();
            }
            else
                formct.panel1.Parent = formct;

            return;
        }

        /// <summary>
        /// Shifts the label 96 pixels left on row 492. Above X 306 that is all. At or below 306 the
        /// shifted X is below 1032, so the label wraps to 1033. For example, 400 goes to 304, and
        /// then 304 goes to 208 and jumps to 1033.
        /// </summary>
        void AdjustLabelPosition()
        {
            Point aaa = StatusLabel.Location;

            if (aaa.X > 306)
            {
                Point p = StatusLabel.Location;
                StatusLabel.Location = new System.Drawing.Point(p.X - 96, 492);
                return;
            }

            Point q = StatusLabel.Location;
            StatusLabel.Location = new System.Drawing.Point(q.X - 96, 492);

            q = StatusLabel.Location;

            if (q.X < 1032)
                StatusLabel.Location = new System.Drawing.Point(1033, 492);
        }

        /// <summary>
        /// Uppercasing makes the machine match case-insensitive. F3000, FC5 and FC5-400 all run the
        /// pump combo handler with null arguments. The gauge reset is then requested, the form
        /// maximised and both timers started.
        /// </summary>
        private void ApplyMachineSpecificLayout(object sender, EventArgs eventArgs)
        {
            if (MACHINE.ToUpper() == "F3000")
                PumpTestForm.comboBox2_SelectedIndexChanged(null, null);

            if (MACHINE.ToUpper() == "FC5")
                PumpTestForm.comboBox2_SelectedIndexChanged(null, null);
            else if (MACHINE.ToUpper() == "FC5-400")
                PumpTestForm.comboBox2_SelectedIndexChanged(null, null);

            azzera_gauge = true;

            this.WindowState = FormWindowState.Maximized;
            this.ShowInTaskbar = true;
            this.AutoRefreshTimer.Enabled = true;
            this.timer1sec.Enabled = true;
        }
    }
}
