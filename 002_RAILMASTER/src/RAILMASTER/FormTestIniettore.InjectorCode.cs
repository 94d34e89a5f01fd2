/*
 * Computes new injector trim codes for three coding schemes and publishes each one the same way:
 * into Form1.datiiniettore[b].CODICE and label_newcode, followed by CountCodesByBrand.
 * UpdateInjectorCode reads an old code from a text box into a LorroRex coder. It turns the form's
 * ixdalin_* fields into field values and writes them back, with range checks. ApplyResponseTiming
 * clamps a response time and passes it with the correzione row to Form1.delphicoding.
 * GenerateDensoCode passes that row to Form1.densocoding. All three share the per-injector
 * CODING_IMPOSSIBLE flag, so a mark set by one path turns the output of the others into ERR or NO
 * INFO. The base-32 helpers are plain number formatters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using log4net;

namespace RAILMASTER
{
 public partial class FormTestIniettore : System.Windows.Forms.Form
    {
        
 /// <summary>
 /// Rebuilds the trim code of injector b from the ixdalin_* values and stores it in
 /// datiiniettore[b].CODICE and label_newcode. Only b from 5 to 10 loads an old code from a text
 /// box. For any other b, no code is loaded and flag stays false.
 /// </summary>
 private void UpdateInjectorCode(int b)
        {
            // e is always taken from NEW_IMA[b] at the end, so it holds either ERR or the code
            // read back from the coder.
            string e = "";

            // codice_ixdalin is replaced on each call with the instance returned for this
            // injector's CodeType and K_Coefficient. Every later SetCode, GetData, SetData, limit
            // and GetCode call in this method goes through it.
            this.codice_ixdalin = LorroRex.LorroRex.CreateInstance(Form1.datiiniettore[b].CodeType, Form1.datiiniettore[b].K_Coefficient);

            // flag picks between difference mode and scale-only mode, and only the switch below
            // can set it to true.
            bool flag = false;

            Form1.PrintLog("BPB:elaboro ex testboard " + b.ToString());

            // Offsetting by 5 maps b from 5 to 10 onto cases 0 to 5. Each case pairs one text box
            // and one label with an OLD_IMA slot. The slots run 5, 7, 9, 10, 11, 12, so b = 6
            // stores textBox2 in OLD_IMA[7].
            switch (b - 5)
            {
                case 0:
                    this.OLD_IMA[5] = this.textBox1.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[5]);

                    // A label naming EV14 sends the injector down the else path below, where the
                    // ixdalin_* fields are only scaled. All others become a difference from the
                    // values read out of the old code.
                    if (this.label_inj1.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
                case 1:
                    this.OLD_IMA[7] = this.textBox2.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[7]);

                    if (this.label_inj2.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
                case 2:
                    this.OLD_IMA[9] = this.textBox3.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[9]);

                    if (this.label_inj3.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
                case 3:
                    this.OLD_IMA[10] = this.textBox4.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[10]);

                    if (this.label_inj4.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
                case 4:
                    this.OLD_IMA[11] = this.textBox5.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[11]);

                    if (this.label_inj5.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
                case 5:
                    this.OLD_IMA[12] = this.textBox6.Text;
                    this.codice_ixdalin.SetCode(this.OLD_IMA[12]);

                    if (this.label_inj6.Text.Contains("EV14"))
                        flag = false;
                    else
                        flag = true;
                    break;
            }
          
            float QUANTIZZAZIONE = 8;
            // Every ixdalin_* value is divided by this step. A zero step makes the float division
            // yield infinity or NaN.
            QUANTIZZAZIONE = (float)this.codice_ixdalin.Quantisation;

          
            // In difference mode each field becomes old-code value minus current field value, in
            // quantisation steps. The ixdalin_* fields are overwritten in place, so they must hold
            // fresh input before each call.
            if (flag)
            {
                // -1 is kept for any field whose read does not run.
                int V_MINIMO = -1;
                int V_EM = -1;
                int V_LL = -1;
                int V_VE = -1;
                int V_VE2 = -1;

                // One try covers all five reads. If one GetData throws, the reads after it are
                // skipped and keep -1, which then enters the subtraction. With ixdalin_VE 24 and
                // step 8, that gives (-1 - 24) / 8 = -3.125.
                try
                {
                    V_MINIMO = this.codice_ixdalin.GetData("VL");
                    V_LL = this.codice_ixdalin.GetData("LL");
                    V_EM = this.codice_ixdalin.GetData("EM");
                    V_VE = this.codice_ixdalin.GetData("VE");
                    V_VE2 = this.codice_ixdalin.GetData("VE2");
                }
                catch
                {
                }

             
                // Example: old-code VL 40, ixdalin_VL 24 and step 8 give (40 - 24) / 8 = 2.0. On
                // this path the TP fields are not read from the code and are only rounded as they
                // stand.
                this.ixdalin_VL = (float)(V_MINIMO - this.ixdalin_VL) / QUANTIZZAZIONE;
                this.ixdalin_VE = (float)(V_VE - this.ixdalin_VE) / QUANTIZZAZIONE;
                this.ixdalin_LL = (float)(V_LL - this.ixdalin_LL) / QUANTIZZAZIONE;
                this.ixdalin_EM = (float)(V_EM - this.ixdalin_EM) / QUANTIZZAZIONE;
                this.ixdalin_VE2 = (float)(V_VE2 - this.ixdalin_VE2) / QUANTIZZAZIONE;
            
            }
            else
            {
            
                // Here every ixdalin_* field, TP2 to TP7 included, is only scaled by the step. With
                // step 8, a stored 20 becomes 2.5.
                this.ixdalin_VL = this.ixdalin_VL / QUANTIZZAZIONE;
                this.ixdalin_VE = this.ixdalin_VE / QUANTIZZAZIONE;
                this.ixdalin_LL = this.ixdalin_LL / QUANTIZZAZIONE;
                this.ixdalin_EM = this.ixdalin_EM / QUANTIZZAZIONE;
                this.ixdalin_VE2 = this.ixdalin_VE2 / QUANTIZZAZIONE;
                this.ixdalin_TP2 = this.ixdalin_TP2 / QUANTIZZAZIONE;
                this.ixdalin_TP4 = this.ixdalin_TP4 / QUANTIZZAZIONE;
                this.ixdalin_TP6 = this.ixdalin_TP6 / QUANTIZZAZIONE;
                this.ixdalin_TP7 = this.ixdalin_TP7 / QUANTIZZAZIONE;

            }


            // Rounding to two places comes before the int casts used for range checks and SetData.
            // Those casts truncate toward zero, so 2.99 becomes 2 and -3.13 becomes -3.
            this.ixdalin_VL = (float)System.Math.Round((double)this.ixdalin_VL, 2);
            this.ixdalin_VE = (float)System.Math.Round((double)this.ixdalin_VE, 2);
            this.ixdalin_LL = (float)System.Math.Round((double)this.ixdalin_LL, 2);
            this.ixdalin_EM = (float)System.Math.Round((double)this.ixdalin_EM, 2);
            this.ixdalin_VE2 = (float)System.Math.Round((double)this.ixdalin_VE2, 2);
            this.ixdalin_TP2 = (float)System.Math.Round((double)this.ixdalin_TP2, 2);
            this.ixdalin_TP4 = (float)System.Math.Round((double)this.ixdalin_TP4, 2);
            this.ixdalin_TP6 = (float)System.Math.Round((double)this.ixdalin_TP6, 2);
            this.ixdalin_TP7 = (float)System.Math.Round((double)this.ixdalin_TP7, 2);


            // Values are logged before any range check, so an out-of-range value still shows up in
            // the reserved log.
            Form1.PrintLogReserved("VL: " + this.ixdalin_VL.ToString());
            Form1.PrintLogReserved("VE: " + this.ixdalin_VE.ToString());
            Form1.PrintLogReserved("LL: " + this.ixdalin_LL.ToString());
            Form1.PrintLogReserved("EM: " + this.ixdalin_EM.ToString());
            Form1.PrintLogReserved("VE2: " + this.ixdalin_VE2.ToString());
            Form1.PrintLogReserved("TP2: " + this.ixdalin_TP2.ToString());
            Form1.PrintLogReserved("TP4: " + this.ixdalin_TP4.ToString());
            Form1.PrintLogReserved("TP6: " + this.ixdalin_TP6.ToString());
            Form1.PrintLogReserved("TP7: " + this.ixdalin_TP7.ToString());

            
            // A CODING_IMPOSSIBLE mark already set for b skips all encoding and yields ERR. That
            // mark can come from ApplyResponseTiming or from an earlier call of this method.
            if (this.CODING_IMPOSSIBLE[b])
            {
                this.NEW_IMA[b] = "ERR";
                Form1.PrintLog("Impossibile calcolare il nuovo codice");
            }
            else
            {
                // All nine checks share one try. An exception from any limit or SetData call is
                // only logged, and the fields after it are left unwritten. CODING_IMPOSSIBLE is
                // not changed by the catch, so GetCode is still called below.
                try
                {
                    // Each enabled field is compared, as ints, with the coder's inclusive limits.
                    // With limits -8 to 7, a value of 7.6 casts to 7 and is written, while 8.2
                    // casts to 8 and marks the injector. A failing field does not stop the checks
                    // of the later fields, so every out-of-range limit gets logged. A disabled
                    // field is not written here and keeps what SetCode loaded.
                    if (this.ixdalin_VL_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("VL") <= (int)this.ixdalin_VL && (int)this.codice_ixdalin.GetMaxValue("VL") >= (int)this.ixdalin_VL)
                        {
                            this.codice_ixdalin.SetData("VL", (int)this.ixdalin_VL);
                        }
                        else
                        {
                            // The mark stays in CODING_IMPOSSIBLE[b] after the method returns, and
                            // this method never clears it.
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("VE Min-Max: " + this.codice_ixdalin.GetMinValue("VL").ToString() + " - " + this.codice_ixdalin.GetMaxValue("VL").ToString());

                        }
                    }

                    if (this.ixdalin_EM_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("EM") <= (int)this.ixdalin_EM && (int)this.codice_ixdalin.GetMaxValue("EM") >= (int)this.ixdalin_EM)
                        {
                            this.codice_ixdalin.SetData("EM", (int)this.ixdalin_EM);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("EM Min-Max: " + this.codice_ixdalin.GetMinValue("EM").ToString() + " - " + this.codice_ixdalin.GetMaxValue("EM").ToString());
                        }
                    }

                   
                    if (this.ixdalin_LL_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("LL") <= (int)this.ixdalin_LL && (int)this.codice_ixdalin.GetMaxValue("LL") >= (int)this.ixdalin_LL)
                        {
                            this.codice_ixdalin.SetData("LL", (int)this.ixdalin_LL);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("LL Min-Max: " + this.codice_ixdalin.GetMinValue("LL").ToString() + " - " + this.codice_ixdalin.GetMaxValue("LL").ToString());
                        }
                    }

                 
                    if (this.ixdalin_VE_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("VE") <= (int)this.ixdalin_VE && (int)this.codice_ixdalin.GetMaxValue("VE") >= (int)this.ixdalin_VE)
                        {
                            this.codice_ixdalin.SetData("VE", (int)this.ixdalin_VE);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("VE Min-Max: " + this.codice_ixdalin.GetMinValue("VE").ToString() + " - " + this.codice_ixdalin.GetMaxValue("VE").ToString());
                        }
                    }

                  
                    if (this.ixdalin_VE2_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("VE2") <= (int)this.ixdalin_VE2 && (int)this.codice_ixdalin.GetMaxValue("VE2") >= (int)this.ixdalin_VE2)
                        {
                            this.codice_ixdalin.SetData("VE2", (int)this.ixdalin_VE2);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("VE2 Min-Max: " + this.codice_ixdalin.GetMinValue("VE2").ToString() + " - " + this.codice_ixdalin.GetMaxValue("VE2").ToString());
                        }
                    }

                  
                    if (this.ixdalin_TP2_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("TP2") <= (int)this.ixdalin_TP2 && (int)this.codice_ixdalin.GetMaxValue("TP2") >= (int)this.ixdalin_TP2)
                        {
                            this.codice_ixdalin.SetData("TP2", (int)this.ixdalin_TP2);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("TP2 Min-Max: " + this.codice_ixdalin.GetMinValue("TP2").ToString() + " - " + this.codice_ixdalin.GetMaxValue("TP2").ToString());
                        }
                    }

                    
                    if (this.ixdalin_TP4_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("TP4") <= (int)this.ixdalin_TP4 && (int)this.codice_ixdalin.GetMaxValue("TP4") >= (int)this.ixdalin_TP4)
                        {
                            this.codice_ixdalin.SetData("TP4", (int)this.ixdalin_TP4);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("TP4 Min-Max: " + this.codice_ixdalin.GetMinValue("TP4").ToString() + " - " + this.codice_ixdalin.GetMaxValue("TP4").ToString());
                        }
                    }

                  
                    if (this.ixdalin_TP6_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("TP6") <= (int)this.ixdalin_TP6 && (int)this.codice_ixdalin.GetMaxValue("TP6") >= (int)this.ixdalin_TP6)
                        {
                            this.codice_ixdalin.SetData("TP6", (int)this.ixdalin_TP6);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("TP6 Min-Max: " + this.codice_ixdalin.GetMinValue("TP6").ToString() + " - " + this.codice_ixdalin.GetMaxValue("TP6").ToString());
                        }
                    }

                    
                    if (this.ixdalin_TP7_enabled)
                    {
                        if ((int)this.codice_ixdalin.GetMinValue("TP7") <= (int)this.ixdalin_TP7 && (int)this.codice_ixdalin.GetMaxValue("TP7") >= (int)this.ixdalin_TP7)
                        {
                            this.codice_ixdalin.SetData("TP7", (int)this.ixdalin_TP7);
                        }
                        else
                        {
                            this.CODING_IMPOSSIBLE[b] = true;
                            this.NEW_IMA[b] = "ERR";
                            Form1.PrintLog("TP7 Min-Max: " + this.codice_ixdalin.GetMinValue("TP7").ToString() + " - " + this.codice_ixdalin.GetMaxValue("TP7").ToString());
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    Form1.PrintLog("Errore impostazione codice " + ex.Message);
                }

              
                // The coder's code is read only when no field failed; otherwise NEW_IMA[b] keeps
                // the ERR set above.
                if (!this.CODING_IMPOSSIBLE[b])
                {
                    this.NEW_IMA[b] = this.codice_ixdalin.GetCode();
                }
            }
              
            e = this.NEW_IMA[b];
         
            Form1.datiiniettore[b].CODICE = e;
         
            this.label_newcode.Text = e;

            // The count runs after CODICE has been updated, so it sees this injector's new code.
            this.CountCodesByBrand();
            
        }

        
 /// <summary>
 /// Clamps the measured response time into the c3i_tim range, shows the deviation for the injector
 /// under test, and builds the code for injector b through delphicoding.EncodeEntryFromValues. ILLEGAL_RT is reset on
 /// each call; CODING_IMPOSSIBLE is only ever set here, never cleared.
 /// </summary>
 private void ApplyResponseTiming(int b, int corrente)
        {
            for (int i = 0; i < 22; i += 2)
            {
                if (this.correzione[b, i] == 0)
                {
                    this.correzione[b, i] = this.correzione[b, i] + 0;
                }
            }
       
            // ILLEGAL_RT[b] reflects only the clamping done in this call. The OFF PARAM choice
            // further down depends on that reset.
            this.ILLEGAL_RT[b] = false;

            
            // Out-of-range times are clamped rather than rejected, and the clamped value is still
            // passed to the encoder. The limit is truncated toward zero by the int cast. With
            // c3i_tim_negativo -20.7, a time of -25 becomes -20, and both marks are set.
            if ((float)corrente < this.c3i_tim_negativo)
            {
                corrente = (int)this.c3i_tim_negativo;
                this.CODING_IMPOSSIBLE[b] = true;
                this.ILLEGAL_RT[b] = true;
            }

            
            if ((float)corrente > this.c3i_tim_positivo)
            {
                corrente = (int)this.c3i_tim_positivo;
                this.CODING_IMPOSSIBLE[b] = true;
                this.ILLEGAL_RT[b] = true;
            }

            
            // The time is expressed as a percentage of 50, so 60 gives 120, 50 gives 100 and -10
            // gives -20. Convert.ToInt16 throws OverflowException for results outside the Int16
            // range.
            this.TEMPO_RISPOSTA_PERCENTUALE[b] = System.Convert.ToInt16((100f * corrente) / 50f);

            
            // The display uses INIETTORE_DA_TESTARE, not b, and reads the
            // TEMPO_RISPOSTA_PERCENTUALE slots 5, 7, 9, 10, 11, 12. The text is the whole
            // percentage with a sign, not the difference from 100: 120 shows as +120, 80 as -80,
            // -20 as -20 and 100 as 0.
            int iIniettoreDaTestare = this.INIETTORE_DA_TESTARE;
            switch (iIniettoreDaTestare - 5)
            {
                case 0:
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[5] > 100)
                    {
                        this.label_p1.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[5].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[5] < 100)
                    {
                        this.label_p1.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[5]).ToString();
                    }
                    else
                    {
                        this.label_p1.Text = "0";
                    }
                    break;
                case 1:
                    
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[7] > 100)
                    {
                        this.label_p2.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[7].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[7] < 100)
                    {
                        this.label_p2.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[7]).ToString();
                    }
                    else
                    {
                        this.label_p2.Text = "0";
                    }
                    break;
                case 2:
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[9] > 100)
                    {
                        this.label_p3.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[9].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[9] < 100)
                    {
                        this.label_p3.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[9]).ToString();
                    }
                    else
                    {
                        this.label_p3.Text = "0";
                    }
                    break;
                case 3:
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[10] > 100)
                    {
                        this.label_p4.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[10].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[10] < 100)
                    {
                        this.label_p4.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[10]).ToString();
                    }
                    else
                    {
                        this.label_p4.Text = "0";
                    }
                    break;
                case 4:
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[11] > 100)
                    {
                        this.label_p5.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[11].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[11] < 100)
                    {
                        this.label_p5.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[11]).ToString();
                    }
                    else
                    {
                        this.label_p5.Text = "0";
                    }
                    break;
                case 5:
                    if (this.TEMPO_RISPOSTA_PERCENTUALE[12] > 100)
                    {
                        this.label_p6.Text = "+" + this.TEMPO_RISPOSTA_PERCENTUALE[12].ToString();
                    }
                    else if (this.TEMPO_RISPOSTA_PERCENTUALE[12] < 100)
                    {
                        this.label_p6.Text = "-" + System.Math.Abs(this.TEMPO_RISPOSTA_PERCENTUALE[12]).ToString();
                    }
                    else
                    {
                        this.label_p6.Text = "0";
                    }
                    break;
            }
            // When the text box for b holds fewer than 36 characters, the Delphi entry is zeroed
            // and its Form is taken from CheckSum_M before encoding. At 36 or more, the entry
            // keeps whatever components it already held.
            switch (b - 5)
            {
                case 0:
                    if (this.textBox1.Text.Length < 36)
                    {
                       
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
                case 1:
                    if (this.textBox2.Text.Length < 36)
                    {
                       
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
                case 2:
                    if (this.textBox3.Text.Length < 36)
                    {
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
                case 3:
                    if (this.textBox4.Text.Length < 36)
                    {
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
                case 4:
                    if (this.textBox5.Text.Length < 36)
                    {
                       
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
                case 5:
                    if (this.textBox6.Text.Length < 36)
                    {
                        Form1.delphicoding.Entries[b].ComponentA = 0;
                        Form1.delphicoding.Entries[b].Form = Form1.datiiniettore[b].CheckSum_M;
                        Form1.delphicoding.Entries[b].ComponentB = 0;
                        Form1.delphicoding.Entries[b].ComponentC = 0;
                        Form1.delphicoding.Entries[b].ComponentD = 0;
                        Form1.delphicoding.Entries[b].ComponentE = 0;
                        Form1.delphicoding.Entries[b].ComponentF = 0;
                        Form1.delphicoding.Entries[b].ComponentG = 0;
                        Form1.delphicoding.Entries[b].ComponentH = 0;
                        Form1.delphicoding.Entries[b].ComponentI = 0;
                    }
                    break;
            }
          
            // The encoder receives the clamped time and columns 6, 7, 8 and 10 to 14 of b's
            // correzione row. Column 9 is not passed.
            string str = Form1.delphicoding.EncodeEntryFromValues(b, corrente, this.correzione[b, 6], this.correzione[b, 7], this.correzione[b, 8], this.correzione[b, 10], this.correzione[b, 11], this.correzione[b, 12], this.correzione[b, 13], this.correzione[b, 14]);

          
            // For a marked injector the encoded string is discarded. OFF PARAM means this call
            // clamped the time. NO INFO means the mark came from elsewhere, such as an earlier
            // call or UpdateInjectorCode.
            if (this.CODING_IMPOSSIBLE[b])
            {
                str = "NO INFO";
                if (this.ILLEGAL_RT[b])
                {
                    str = "OFF PARAM";
                }
            }

        
            this.label_newcode.Text = str;
            Form1.datiiniettore[b].CODICE = str;
        
            // Real codes and OFF PARAM reach the per-injector label, while NO INFO does not, so
            // that label keeps its previous text.
            if (!(str == "NO INFO"))
            {
               
                switch (b - 5)
                {
                    case 0:
                        this.label_c1.Text = str;
                        break;
                    case 1:
                        this.label_c2.Text = str;
                        break;
                    case 2:
                        this.label_c3.Text = str;
                        break;
                    case 3:
                        this.label_c4.Text = str;
                        break;
                    case 4:
                        this.label_c5.Text = str;
                        break;
                    case 5:
                        this.label_c6.Text = str;
                        break;
                }
            }
         
            this.CountCodesByBrand();
        }

       
 /// <summary>
 /// Builds the code through densocoding.BuildCode from CodeType, PUNTI_DENSO, Calibration_Id and the
 /// injector's corrections, or gives NO INFO when the injector is marked.
 /// </summary>
 private void GenerateDensoCode(int b)
        {
            // Only the even slots 0, 2 up to 14 are filled from correzione; the odd slots stay 0.
            // So array[2] holds correzione[b, 2] and array[3] holds 0.
            int[] array = new int[16];

            string str;
            // A marked injector gets NO INFO, and that text is stored in CODICE as well as shown.
            if (this.CODING_IMPOSSIBLE[b])
            {
                str = "NO INFO";
            }
            else
            {
                for (int i = 0; i < 16; i += 2)
                {
                    array[i] = this.correzione[b, i];
                }
            
                str = Form1.densocoding.BuildCode(Form1.datiiniettore[b].CodeType, this.PUNTI_DENSO, Form1.datiiniettore[b].Calibration_Id, array);
            
                Form1.datiiniettore[b].CODICE = str;
            }

            this.label_newcode.Text = str;
            
            Form1.datiiniettore[b].CODICE = str;
         
            this.CountCodesByBrand();
        }
        
 /// <summary>
 /// Negative inputs are offset by 128, so -3 becomes 125 and is written as 3t without padding.
 /// Non-negative inputs with exactly three digits are padded to four, so 1024 gives 0100. Shorter
 /// results stay as they are, so 31 gives v. An input below -128 still reaches ToBase32 as a
 /// negative number.
 /// </summary>
 private string EncodeBase32Code(int x)
        {
            string text = "";
            int num = x;
        
            int num2 = 0;
         
            if (num < num2)
            {
                text = ToBase32((int)(128 + x));
            }
            else
            {
                text = ToBase32(x);
         
                if (text.Length == 3)
                    text = "0" + text;
            }
        
            return text;
        }

 /// <summary>
 /// Uses lowercase digits and builds the string most significant digit first, by repeated remainder
 /// and division. For example, 1000 = 31 * 32 + 8, giving v8.
 /// </summary>
 private string ToBase32(int value)
        {
            const string digits = "0123456789abcdefghijklmnopqrstuv";
            if (value == 0)
                return "0";
            // The uint cast makes negative input wrap around: -2 becomes 4294967294 and is written
            // as 3vvvvvu.
            uint v = (uint)value;
            string s = "";
            while (v != 0)
            {
                s = digits[(int)(v % 32)] + s;
                v /= 32;
            }
            return s;
        }
    
    }
    
}
