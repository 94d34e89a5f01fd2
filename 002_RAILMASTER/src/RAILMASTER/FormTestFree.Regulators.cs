using RAILMASTER;
using System;
using System.Globalization;
using System.Windows.Forms;

namespace RAILMASTER
{
    public partial class FormTestFree : Form
    {

        #region codice disegnato

        /// <summary>
        /// Metodo che imposta i regolatori nelle modalità di pilotaggio pompa.
        /// </summary>
        public void impostaregolatori()
        {
            String codcmd = ExtractAlternateCharacters(Form1.datidrv.NominalCurrent.ToString());
            switch (Form1.datipompa.RegulatorType)
            {

                case "Direct":
                    switch (Form1.datipompa.PumpEquipment)
                    {
                        case "Pump A with prefolding":
                            {
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.SwitchingCurrent;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.SwitchingCurrent, Form1.CultureNumberFormat));
                                }

                                break;
                            }

                        case "Pump A with prefolding, typeL":
                            {
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.SwitchingCurrent;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.SwitchingCurrent, Form1.CultureNumberFormat));
                                }

                                break;
                            }

                        case "Pump A with prefolding, typeXL":
                            {

                                float Y11;
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {

                                    Y11 = ((Form1.datipompa.MaximumRegulatorCurrent - Form1.datipompa.MinimumRegulatorCurrent) / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value) + Form1.datipompa.MinimumRegulatorCurrent);

                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                    {
                                        if (rpo1_set != null)
                                        {
                                            NumberFormatInfo nfi = new NumberFormatInfo();
                                            nfi.NumberDecimalSeparator = ".";
                                            Y11 = Convert.ToSingle(rpo1_set.Replace(',', '.'), nfi);
                                            Form1.PrintLog("RPO1 ALLA VALVOLA FISSA secondo MATRICE [SWIRLER]:" + Y11.ToString());
                                        }

                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + FormatCalibratedValue(Y11));
                                    }
                                    label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    Y11 = (Form1.datipompa.MaximumRegulatorCurrent / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                    Y11 = (Form1.datipompa.MaximumRegulatorCurrent / (122F / (float)gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));

                                }

                                break;
                            }
                    }
                    break;

                case "Closed Loop":
                    switch (Form1.datipompa.PumpEquipment)
                    {
                        case "Pump A with prefolding":
                            {
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.SwitchingCurrent;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.SwitchingCurrent, Form1.CultureNumberFormat));
                                }
                                break;
                            }

                        case "Pump A with prefolding, typeL":
                            {
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.SwitchingCurrent;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.SwitchingCurrent, Form1.CultureNumberFormat));
                                }
                                break;
                            }

                        case "Pump A with prefolding, typeXL":
                            {
                                float Y11;
                                //RPO1 MAX
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value > 74F)
                                {
                                    Y11 = ((Form1.datipompa.MaximumRegulatorCurrent - Form1.datipompa.MinimumRegulatorCurrent) / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value) + Form1.datipompa.MinimumRegulatorCurrent);
                                    Y11 = Form1.datipompa.MaximumRegulatorCurrent - Y11;
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                    {
                                        if (rpo1_set != null)
                                        {
                                            NumberFormatInfo nfi = new NumberFormatInfo();
                                            nfi.NumberDecimalSeparator = ".";
                                            Y11 = Convert.ToSingle(rpo1_set.Replace(',', '.'), nfi);
                                            Form1.PrintLog("RPO1 ALLA VALVOLA FISSA secondo MATRICE [SWIRLER]:" + Y11.ToString());
                                        }
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + FormatCalibratedValue(Y11));
                                    }
                                    label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                }
                                //RPO1 MIN
                                if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value < 49F)
                                {
                                    Y11 = (Form1.datipompa.MaximumRegulatorCurrent / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Y11 = Form1.datipompa.MaximumRegulatorCurrent - Y11;
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                    Y11 = (Form1.datipompa.MaximumRegulatorCurrent / (122F / (float)gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Y11 = Form1.datipompa.MaximumRegulatorCurrent - Y11;
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    if (Form1.TESTINCORSO_FREEPUMP)
                                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                }

                                break;
                            }
                    }
                    break;
            }
            //Fase 2, carattere basso la pompa va comandata al minimo su entrambi i regolatori
            if (Form1.TESTINCORSO_FREEINJ)
            {
                switch (Form1.datipompa.RegulatorType)
                {
                    case "Direct":
                        switch (Form1.datipompa.PumpEquipment)
                        {
                            case "Pump A with prefolding":
                                {
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                }
                                break;

                            case "Pump A with prefolding, typeL":
                                {
                                    float Y11 = ((Form1.datipompa.MaximumRegulatorCurrent - Form1.datipompa.MinimumRegulatorCurrent) / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value) + Form1.datipompa.MinimumRegulatorCurrent);
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                }
                                break;

                            case "Pump A with prefolding, typeXL":
                                {
                                    float Y11 = (Form1.datipompa.I_RegulatorCurrentForInjTests / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    float Y12 = (Form1.datipompa.II_RegulatorCurrentForInjTests / (122F / (float)gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y12, Form1.CultureNumberFormat));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y12;
                                }
                                break;
                        }

                        break;

                    case "Closed Loop":
                        switch (Form1.datipompa.PumpEquipment)
                        {
                            case "Pump A with prefolding":
                                {
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Form1.datipompa.I_RegulatorCurrentForInjTests, Form1.CultureNumberFormat));
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                                }
                                break;

                            case "Pump A with prefolding, typeL":
                                {
                                    float Y11 = ((Form1.datipompa.MaximumRegulatorCurrent - Form1.datipompa.MinimumRegulatorCurrent) / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value) + Form1.datipompa.MinimumRegulatorCurrent);
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                }
                                break;

                            case "Pump A with prefolding, typeXL":
                                {
                                    float Y11 = (Form1.datipompa.I_RegulatorCurrentForInjTests / (122F / (float)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Y11 = Form1.datipompa.I_RegulatorCurrentForInjTests - Y11;
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO1A.NumericIndicators["ValueIndicator"].Value = Y11;
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));
                                    float Y12 = (Form1.datipompa.II_RegulatorCurrentForInjTests / (122F / (float)gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value));
                                    Y12 = Form1.datipompa.II_RegulatorCurrentForInjTests - Y12;
                                    if (Form1.datipompa.estensione == "EXT")
                                        label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y12;
                                    Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y12, Form1.CultureNumberFormat));
                                }
                                break;
                        }
                        break;
                }
            }


            if (Form1.datipompa.PressureControl == Constants.DELIVERY_VALVE)
                Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + codcmd);

            if (Form1.datipompa.RegulatorType == Constants.PTL)
            {
                float Y11;
                if (Convert.ToBoolean(!PILOTAGGIO_DENSO))
                {
                    if (gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value == 20.0F)

                        Y11 = Form1.datipompa.I_RegulatorCurrentForInjTests;
                    else
                        Y11 = RAILMASTER.Constants.MAX_PUMP_DPCR_CURRENT;

                    if (Form1.TESTINCORSO_FREEINJ || Form1.TESTINCORSO_FREEPUMP)
                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_DRVP + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));


                    if (gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value == 20.0F)
                        Y11 = Form1.datipompa.II_RegulatorCurrentForInjTests;
                    else
                        Y11 = RAILMASTER.Constants.MAX_PUMP_DPCR_CURRENT;

                    if (Form1.TESTINCORSO_FREEINJ || Form1.TESTINCORSO_FREEPUMP)
                        Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_CORRENTE_RPO + ";" + Convert.ToString(Y11, Form1.CultureNumberFormat));

                    switch (Form1.datipompa.RegSwitchX)
                    {
                        case "B":
                            label_RPO1A.NumericIndicators["ValueIndicator"].Value = Form1.datipompa.I_RegulatorCurrentForInjTests;
                            label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y11;
                            break;
                        case "A":
                            label_RPO1A.NumericIndicators["ValueIndicator"].Value = RAILMASTER.Constants.MAX_PUMP_DPCR_CURRENT;
                            label_RPO2A.NumericIndicators["ValueIndicator"].Value = Y11;
                            break;
                    }
                }
            }
        }

        #endregion

        private void SetInjectorConfig()
        {
            Form1.INJCNF = 1;
            switch (INIETTORE_DA_TESTARE)
            {
                case 0:
                    {
                        Form1.INJCNF = 2;
                        break;
                    }
                case 1:
                    {
                        Form1.INJCNF = 4;
                        break;
                    }

                case 2:
                    {
                        Form1.INJCNF = 7;
                        break;
                    }

                case 3:
                    {
                        Form1.INJCNF = 0;
                        break;
                    }

                case 4:
                    {
                        Form1.INJCNF = 18;
                        break;
                    }

                case 5:
                    {
                        Form1.INJCNF = 3;
                        break;
                    }
            }

            if (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType == "DI(R) ODIN DIESEL")
            {

                switch (INIETTORE_DA_TESTARE)
                {
                    case 0:
                        {
                            Form1.INJCNF = Form1.INJCNF + 128;
                            break;
                        }
                    case 1:
                        {
                            Form1.INJCNF = Form1.INJCNF + 163;
                            break;
                        }

                    case 2:
                        {
                            Form1.INJCNF = Form1.INJCNF + 191;
                            break;
                        }

                    case 3:
                        {
                            Form1.INJCNF = Form1.INJCNF + 680;
                            break;
                        }

                    case 4:
                        {
                            Form1.INJCNF = Form1.INJCNF + 681;
                            break;
                        }

                    case 5:
                        {
                            Form1.INJCNF = Form1.INJCNF + 504;
                            break;
                        }
                }
            }
        }
        private void SendInjectionCommands(int nshot, float newinliloffset_1, float newinliloffset_2)
        {
            //IMPOSTA POSIZIONE INIETTORE E TIPO
            if (INIETTORE_DA_TESTARE > Constants.INJ6_6)
                Form1.aggiungicomando_oneshot(Form1.comando.SET_PONTE2 + Form1.STRINGA_DI_PILOTAGGIO[INIETTORE_DA_TESTARE]);
            else
                Form1.aggiungicomando_oneshot(Form1.comando.SET_PONTE1 + Form1.STRINGA_DI_PILOTAGGIO[INIETTORE_DA_TESTARE]);

            SetInjectorConfig();
            //'SET TIPO DI PILOTAGGIO E COFNIGURAZIONE
            string stringa_cmd00 = Form1.comando.SET_INJECTION_RATE + ";" + INIETTORE_DA_TESTARE.ToString() + ";" + nshot.ToString();
            Form1.aggiungicomando_oneshot(stringa_cmd00);

            string stringa_cmd01 = Form1.comando.SET_POSIZIONE_E_TIPO_INJ + ";" + INIETTORE_DA_TESTARE.ToString() + ";" + Form1.INJCNF.ToString();
            Form1.aggiungicomando_oneshot(stringa_cmd01);



            //SET IMPULSO
            ConfigureInjectionChart(newinliloffset_1, newinliloffset_2);

            Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.SET_LS2_ON);
            Form1.aggiungicomando_oneshot(RAILMASTER.Form1.comando.ELIMINA_MISURE);

            Form1.svuota_filtri = false;
            if (nshot != 0)
                Form1.svuota_filtri = true;

            //AVVIO INIEZIONE IN PRESENZA DI STATUS ON
            if (injction_status)
                Form1.aggiungicomando_oneshot(Form1.comando.SET_ATTIVA_PILOTAGGIO);
        }

        private void ConfigureInjectionChart(float theimpulse, float offb)
        {

            if (chart2 != null)
            {

                chart2.Visible = false;
                chart2.Series.Clear();

                chart2.Series.Add("series_1");
                chart2.Series["series_1"].ChartType = "Line";

                offset_axisx = 1;

                switch (Form1.datiiniettore[INIETTORE_DA_TESTARE].InjectorType)
                {
                    case "DI(D)ODIN (CRD3.1)":

                        float offt; float secondhold;
                        if (theimpulse >= Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tinrush2)
                        {
                            offt = Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].tinrush2;
                            secondhold = System.Convert.ToInt32(theimpulse - offt);
                        }
                        else
                        {
                            offt = (int)theimpulse;
                            secondhold = RAILMASTER.Constants.NULL_NUMERIC;
                        }

                        if (INIETTORE_DA_TESTARE <= Constants.INJ6_6)
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.OFFSETT10 + ";" + Convert.ToString(offt, Form1.CultureNumberFormat));
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.EL14_SPARE + ";" + Convert.ToString(secondhold, Form1.CultureNumberFormat));
                        }
                        else
                        {
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.EL8_PINSH2 + ";" + offt.ToString());
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.EL9_PINSH3 + ";" + secondhold.ToString());
                        }
                        break;

                    case "GDI(D) (MVM)":
                        if (gaugepilot.CircularGauges["Knob"].Knobs["Knob1"].Value <= 20)
                        {
                            int yoff = (int)(gaugepilot.CircularGauges["Knob"].Knobs["Knob1"].Value * (Form1.pilotaggio_inj[INIETTORE_DA_TESTARE].ytime / 20.0)) - 10000;
                            offb += yoff;
                        }


                        if (INIETTORE_DA_TESTARE <= Constants.INJ6_6)
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.EL13_TEST + ";" + offb.ToString());
                        else
                            Form1.aggiungicomando_oneshot(Form1.comando.SET_SCRIVI_FPGA + ";" + Constants.EL3_OFFSET + ";" + offb.ToString());
                        break;
                }
            }
        }
        private void UpdateRpmIndicator(Object send, MouseEventArgs e)
        {
            if (Form1.TESTINCORSO_FREEPUMP)
            {
                label_rpm.NumericIndicators["ValueIndicator"].Value = gaugerpm.CircularGauges["Speed"].Knobs["Knob1"].Value;
                SetSpeedSetpoint((int)gaugerpm.CircularGauges["Speed"].Knobs["Knob1"].Value);
            }
        }

        private void UpdateRailBarIndicator(Object send, MouseEventArgs e)
        {
            label_bar.NumericIndicators["ValueIndicator"].Value = gaugerailbar.CircularGauges["RailPressure"].Knobs["Knob1"].Value;
            SetPressureSetpoint((int)gaugerailbar.CircularGauges["RailPressure"].Knobs["Knob1"].Value);
        }

        private void SyncRpo1Indicator(Object send, MouseEventArgs e)
        {
            label_rpo1.NumericIndicators["ValueIndicator"].Value = gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value;
            UpdatePump1Indicator((int)gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value);

            if (Form1.datipompa.PumpType == Constants.TIPO_DI_POMPA_C6SW4929250)
            {
                if (radio_mod_denso.Checked == true)
                {
                    gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value = gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value;
                }
            }

        }

        private void SyncRpo2Indicator(Object send, MouseEventArgs e)
        {

            label_rpo2.NumericIndicators["ValueIndicator"].Value = gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value;
            UpdatePump2Indicator((int)gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value);

            if (Form1.datipompa.PumpType == Constants.TIPO_DI_POMPA_CP1_CP3_3G)
            {
                if (radio_mod_denso.Checked == true)
                {
                    gaugerpo1.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value = gaugerpo2.CircularGauges["Regulator"].Knobs["PumpRegLevel"].Value;
                }
            }

        }
        private void UpdateRpm2Indicator(Object send, MouseEventArgs e)
        {
            if (Form1.TESTINCORSO_FREEINJ)
            {
                label_rpm2.NumericIndicators["ValueIndicator"].Value = gaugerpm2.CircularGauges["Speed"].Knobs["Knob1"].Value;
                SetSpeedSetpoint((int)gaugerpm2.CircularGauges["Speed"].Knobs["Knob1"].Value);
            }
        }
        private void UpdateBar2Indicator(Object send, MouseEventArgs e)
        {
            if (Form1.TESTINCORSO_FREEINJ)
            {
                label_bar2.NumericIndicators["ValueIndicator"].Value = gaugerailbar2.CircularGauges["RailPressure"].Knobs["Knob1"].Value;
                SetPressureSetpoint((int)gaugerailbar2.CircularGauges["RailPressure"].Knobs["Knob1"].Value);
            }
        }
    }
}
