/*
 * Declares data records as public structs nested in Form1, so outside code names them as
 * Form1.DATIPOMPA and so on, plus three private delegate types and a small ramp struct. None of
 * the structs has a constructor, property or method, so a default instance holds null in every
 * string, zero in every number, false in every bool and DateTime.MinValue in a DateTime. Being
 * structs, they are copied whole on assignment, when passed as an argument and when read through a
 * property or a List indexer, so changing such a copy leaves the source unchanged.
 */
using System;
using System.Windows.Forms;
using Connections;
using log4net;

namespace RAILMASTER
{
	public partial class Form1 : System.Windows.Forms.Form,CommunicationMember
	{
    #region STRUCT

        /// <summary>
        /// Mostly strings, including the code and type fields; only NominalClass, ResponseTime,
        /// MaxRequiredPressure, CheckSum_M, NumberOfCodeChars, K_Coefficient, Points and the floats
        /// from SlopeUp to MaxInRushTime are numeric.
        /// </summary>
        public struct DATIINIETTORE 

		{
			public string PulseFileName;

			public string NewPulseFileName;

			public string Serial;

			public string Release;

			public string Manufacturer;

			public string InjectorCode;

			public string G3P_Kit;

			public string InjectorType;

			public string CharsMap;

			/// <summary>
			/// A byte keeps the value within 0 to 255, and it starts at 0 in a default instance;
			/// Points below has the same range.
			/// </summary>
			public byte NominalClass;

			public string Model;

			public string estensione_parametro;

			public string Calibration_Id;

			public string QR_SubscriptionNeeded;

			public string CODICE;

			public string OLD_CODICE;

			public string SN;

			public int ResponseTime;

			public string TestForResponseTime;

			/// <summary>
			/// A short limits the value to -32768 to 32767; DATIPOMPA declares its own
			/// MaxRequiredPressure with the same type.
			/// </summary>
			public short MaxRequiredPressure;

			/// <summary>
			/// Fifteen separate string fields in one declaration, all null until assigned; being
			/// fields rather than an array, they cannot be looped over by index.
			/// </summary>
			public string N1, N2, N3, N4, N5, N6, N7, N8, N9, N10, IsaL, IsaV, IsaVLP, IsaVMP, IsaVNP;

			public string CodingWithoutInitialCode, CodeType;

			public int CheckSum_M;

			public int NumberOfCodeChars;

			public string ImageFileName;

			public int K_Coefficient;

			public byte Points;

			public float SlopeUp;

			public float SlopeDown;

			public float InRushLevel;

			public float HoldLevel;

			public float HighVoltage;

			public float OnTime;

			public float OffTime;

			public float TotalPulseTime;

			public float MaxInRushTime;

            public string family;
		}

		/// <summary>
		/// Identifiers, file and table names are strings, while pressures, temperature, volume and
		/// the current and SCV settings are short or float; SCV_SlopeMultiplier is a string
		/// although its SCV neighbours are float.
		/// </summary>
		public struct DATIPOMPA 
		{
            public string estensione;
            public string PulseFileName;
            public string Serial;
            public string Model;
            public string CalibrationTests;
            public string PressureLostTest;
            public string Release;
            public string N1, N2, N3, N4, N5, N6, N7, N8, N9, N10;
            /// <summary>
            /// The date is held as text, so ordering or comparing dates needs a parse first, which
            /// fails on null or empty text.
            /// </summary>
            public string date;
            public string Manufacturer;
            public short MaxRequiredPressure;
            public string PumpCode;
            public string PumpType;
            public string PumpEquipment;
            public string PressureControl;
            public string DRV_FileName;
            public string RegulatorType;
            public string PumpDirection;
            public short WorkingTemperature;
            public float I_RegulatorCurrent;
            public float II_RegulatorCurrent;
            public short InnerVolume;
            public float I_RegulatorCurrentForInjTests;
            public float II_RegulatorCurrentForInjTests;
            public string RPO_Table;

            public float SwitchingCurrent;
            public float MaximumRegulatorCurrent;
            public float MinimumRegulatorCurrent;
            public float SCV_HighVoltage;
            public float SCV_CurrentLevel;
            public float SCV_SlopeUp;
            public string SCV_SlopeMultiplier;

            public string VacuumPressure;
            public string RegSwitchX;
            public float NominalCurrent;
            
		}

		/// <summary>
		/// The in-struct comments split the fields into groups for all tests, common values and
		/// named test kinds, yet each instance carries every group, and unset fields keep their
		/// default of zero or null.
		/// </summary>
		public struct DATITEST
		{
			//--------------- dati per tutti i test-------------------//
			public string Name;

			public string Info;

			public string Measurement;
			//--------------------------------------------------------//
			//-------------------- comuni --------------------------//
			public int AdjustingTime;

			public int MeasurementTime;

			public float FlowDivisor;

			public float NominalFlow;

			/// <summary>
			/// FlowRange is float here but int in the TEST_ structs below, so moving a value there
			/// needs an explicit cast that drops the fraction, turning 2.7 into 2.
			/// </summary>
			public float FlowRange;
			
			public float DirectNominalFlow;

			public float DirectFlowRange;

			public int MotorSpeed;

			public int SettedPressure;

			public int InjectionRate;

			public float InRushTime;

			public float HoldTime;

			public float TotalPulseTime;

			public int priorita;

			public float CodingFlowRange;

			public int MaxCorrection;

			public string CodeField;
			//------------------------------------------------------//
			//------------------- Air Cleaning ---------------------//
			public int TestTime;

			//------------------------------------------------------//
			//------------------- Reset Residual Code --------------------------//
			public int Position;

			public float Resolution;

            public int Pulser_HV;

            public int TestPressure;

		}

		/// <summary>
		/// Index starts at 0 in a default instance, so a default INCT cannot be told apart by Index
		/// from one deliberately given index 0.
		/// </summary>
		public struct INCT
		{
			public int Index;
			public string Manufacturer;
            public string Model;
        }

		/// <summary>
		/// The int fields form three parallel runs with the same eight suffixes (slopeup, inrush1,
		/// boost, inrush2, slopedw, hold, slopeend, stop), prefixed r, t and rcnf; a suffix added
		/// to one run has no partner in the others unless added there too.
		/// </summary>
		public struct PILOTAGGIO_INJ
        {
            public string Name;

            public string Release;

            public string N1, N2, N3, N4, N5;

            public int rslopeup;

            public int rinrush1;

            public int rboost;

            public int rinrush2;

            public int rslopedw;

            public int rhold;

            public int rslopeend;

            public int rstop;

            public int tslopeup;

            public int tinrush1;

            public int tboost;

            public int tinrush2;

            public int tslopedw;

            public int thold;

            public int tslopeend;

            public int tstop;

            public int rcnfslopeup;

            public int rcnfinrush1;

            public int rcnfboost;

            public int rcnfinrush2;

            public int rcnfslopedw;

            public int rcnfhold;

            public int rcnfslopeend;

            public int rcnfstop;

            /// <summary>
            /// Six separate ints rather than an array, so each must be named and none can be
            /// reached by a loop index.
            /// </summary>
            public int cam1;
            public int cam2;
            public int cam3;
            public int cam4;
            public int cam5;
            public int cam6;

            public int densoscv;

            public int scv_maxonangle;

            public int HighVoltage;

            /// <summary>
            /// These three are strings even though every numeric-looking field above them is an
            /// int.
            /// </summary>
            public string resistenza;

            public string impedenza;

            public string capacita;

            public int ytime;

        }

		/// <summary>
		/// Every field except scadenza_pagamento is a string, including new_license_date;
		/// scadenza_pagamento is a DateTime, which in a default POLICIES equals DateTime.MinValue
		/// and so compares earlier than any other DateTime.
		/// </summary>
		public struct POLICIES
		{
            public string id;

            public string block_license;

            public string block_tele;

            public string new_license_date;

            public string block_lorrorex;

            public string block_denso_coding;

            public string block_delphi_coding;

            public string self_destruction;

			public DateTime scadenza_pagamento;
		}

		/// <summary>
		/// Text fields come in pairs (t1 with t1d through t4 with t4d, ad1H with ad1L through ad4H
		/// with ad4L) beside four float fields temp1 to temp4, four single-byte fields and one
		/// double.
		/// </summary>
		public struct SCHEDA_SENSORI 
		{
            public string stato;

            public string stato_ingressi;

            public string stato_uscite;

            public string stato_switch;

            public string t1, t1d, t2, t2d, t3, t3d, t4, t4d;

            public float temp1, temp2, temp3, temp4;

            public string ad1H, ad1L, ad2H, ad2L, ad3H, ad3L, ad4H, ad4L;

            public byte POLLING;

            /// <summary>
            /// STATO (byte) and stato (string, above) differ only in letter case; C# keeps them
            /// distinct, and because their types differ, using the wrong one usually fails to
            /// compile instead of silently mixing them.
            /// </summary>
            public byte STATO;

            public byte ATTIVA_USCITE;

            public byte SET_SENSORE;

            public string risposta;

            public double CURRENT_INJ_BACK_TEMP;
        }

		public struct SOGLIOLE
		{
			public string test;

			public int trigger;

			public int offset;

            public int pressione;
		}

		/// <summary>
		/// Five readings appear twice, plain and with an old_ prefix (tempuscitapompa, tempolio,
		/// presrail, fluxinj, fluxpompa), and each pair shares a type, so one can take the other's
		/// value without a cast; old_pressione_ingresso has no plain partner here.
		/// </summary>
		public struct STORAGE
		{
            public double tempuscitapompa;

            public double old_tempuscitapompa;

			public double tempolio;

            public double old_tempolio;

            public double tempIN;

            public double tempOUT;

			public double presrail;

            public double old_presrail;

            public double mAflussimetro;

            /// <summary>
            /// Eight bool flags run from pressostato to termostato, and a default STORAGE reports
            /// every one as false.
            /// </summary>
            public bool pressostato;

            public bool Emergenza;

            public bool max_oil;

            public bool alarm1_inverter;

            public bool min_oil;

            public bool alarm2_inverter;

            public bool cover;

			public bool termostato;


			public float efficiency;

			public float fluxpompa;

			public float fluxinj;

			public float old_fluxinj;

			public float old_fluxpompa;

            public double TimePeriod;

            public double SemiPeriod;

            public double old_pressione_ingresso;
		}

		/// <summary>
		/// Every value is a string, including the address parts IP_1 to IP_4 and MAC_1 to MAC_6 and
		/// the K and PID fields, so any numeric use needs a parse that throws on null or empty
		/// text.
		/// </summary>
		public struct TARATURA_SCHEDA 
		{
            public string matricola_scheda, IP, Port, Mac, IP_1, IP_2, IP_3, IP_4, MAC_1, MAC_2, MAC_3, MAC_4, MAC_5, MAC_6;

            public string PID_Kp, PID_Ti, PID_Td;

            public string Kv1, Kv2, KRef, Kimp, Kpc, Kph;

            public string DRV1_K1, DRV1_K2;

            public string DRV2_K1, DRV2_K2;

            public string DRV3_K1, DRV3_K2;
        }

		/// <summary>
		/// The current is a float while both times are whole ints.
		/// </summary>
		public struct TESTDRV_CONTINUITY 
		{
			public string test;

			public float DRV_Current;

			public int WaitingTime;
			
			public int MeasurementTime;
		}

		/// <summary>
		/// Matches TESTDRV_FUNCTIONALITYUP except that InitialPressure stands where MaxPressure
		/// does there; the two are distinct types with no conversion, so values move between them
		/// only field by field.
		/// </summary>
		public struct TESTDRV_FUNCTIONALITYDOWN 
		{
			public string test;

			public int MotorSpeed;

			public int InitialPressure;

			public string ReferenceGraph;
		}

		public struct TESTDRV_FUNCTIONALITYUP 
		{
			public string test;

			public int MotorSpeed;

			public int MaxPressure;

			public string ReferenceGraph;
		}

		/// <summary>
		/// Vacuum is a string here, as in every TEST_ struct in this file, while the two regulator
		/// currents are float.
		/// </summary>
		public struct TEST_AIRCLEANING
		{
			public string Test;

			public string Vacuum;

			public int TestTime;
           
            public int MotorSpeed;

			public int SettedPressure;

			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;
		}

		/// <summary>
		/// Besides the general AdjustingTime it has AdjustingTime_I1 and AdjustingTime_I2 alongside
		/// I1 and I2, and its limits come as float Min/Max pairs for flow, Is and back flow, with
		/// Is_Offset standing alone.
		/// </summary>
		public struct TEST_CALIBRATION
		{
			public string Test;

			public string Vacuum;

			public int AdjustingTime;

			public int AdjustingTime_I1;

			public int AdjustingTime_I2;

			public int TestTime;

			public int MotorSpeed;

			public int SettedPressure;

			public float MinFlow;

			public float MaxFlow;

			public float Min_Is;

			public float Max_Is;		

			public float I1;

			public float I2;	

			public float Is_Offset;	

			public float MinBackFlow;

			public float MaxBackFlow;	
		}

		/// <summary>
		/// Has the same fields as TEST_EFFICIENCY except that it has no MinBackFlow or MaxBackFlow.
		/// </summary>
		public struct TEST_DENSOEXT
		{       
			public string Test;

			public string Vacuum;

			public int AdjustingTime;

			public int TestTime;

			public int SlopeTime;

			public int MeasurementTime;

			public int MotorSpeed;

			public int SettedPressure;

            public int MinPressure;

            public float MinFlow;

			public float MaxFlow;		

			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;

            public bool SCV1_Enable;

            public bool SCV2_Enable;

			public float SCV_HighVoltage;

			public float SCV_CurrentLevel;

			public float SCV_SlopeUp;

			public int SCV_DutyCycle;

			public float NominalFlow;

			/// <summary>
			/// An int, while NominalFlow above is float, so a fractional range cannot be stored;
			/// the same pairing recurs in each TEST_ struct that follows.
			/// </summary>
			public int FlowRange;
		}

		/// <summary>
		/// TEST_REGULATOR declares exactly the same fields in the same order and types, and
		/// TEST_LOWSPEED has the same set with AdjustingTime placed after the regulator currents;
		/// the three stay distinct types, so copying between them has to go field by field.
		/// </summary>
		public struct TEST_EFFICIENCY
		{       
			public string Test;

			public string Vacuum;

			public int AdjustingTime;

			public int TestTime;

			public int SlopeTime;

			public int MeasurementTime;

			public int MotorSpeed;

			public int SettedPressure;

			public int MinPressure;

			public float MinFlow;

			public float MaxFlow;

			public float MinBackFlow;

			public float MaxBackFlow;
			
			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;

            /// <summary>
            /// Both SCV flags are bool and start false, so a default instance has them disabled
            /// until set.
            /// </summary>
            public bool SCV1_Enable;

            public bool SCV2_Enable;

            public float SCV_HighVoltage;

			public float SCV_CurrentLevel;

			public float SCV_SlopeUp;

			/// <summary>
			/// SCV_DutyCycle is the only int among the SCV settings; the other three are float.
			/// </summary>
			public int SCV_DutyCycle;

			public float NominalFlow;

			public int FlowRange;
		}

		public struct TEST_LOWSPEED
		{       
			public string Test;

			public string Vacuum;

			public int TestTime;

			public int SlopeTime;

			public int MeasurementTime;

			public int MotorSpeed;

			public int SettedPressure;

			public int MinPressure;

			public float MinFlow;

			public float MaxFlow;

			public float MinBackFlow;

			public float MaxBackFlow;
			
			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;

			public int AdjustingTime;

            public bool SCV1_Enable;

            public bool SCV2_Enable;

            public float SCV_HighVoltage;

			public float SCV_CurrentLevel;

			public float SCV_SlopeUp;

			public int SCV_DutyCycle;

			public float NominalFlow;

			public int FlowRange;
		}

		/// <summary>
		/// Unlike the other TEST_ structs with SCV fields, it has no AdjustingTime, SettedPressure
		/// or back-flow limits, and it carries WarningPressure alongside MinPressure.
		/// </summary>
		public struct TEST_PRESSURELOST
		{
			public string Test;

			public string Vacuum;

			public int TestTime;

			public int SlopeTime;

			public int MeasurementTime;

			public int MotorSpeed;

			public int WarningPressure;

			public int MinPressure;			

			public float MinFlow;

			public float MaxFlow;		

			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;

            public bool SCV1_Enable;

            public bool SCV2_Enable;

            public float SCV_HighVoltage;

			public float SCV_CurrentLevel;

			public float SCV_SlopeUp;

			public int SCV_DutyCycle;

			public float NominalFlow;

			public int FlowRange;
		}

		public struct TEST_REGULATOR
		{
			public string Test;

			public string Vacuum;

			public int AdjustingTime;

			public int TestTime;

			public int SlopeTime;

			public int MeasurementTime;

			public int MotorSpeed;

			public int SettedPressure;

			public int MinPressure;

			public float MinFlow;

			public float MaxFlow;		

			public float MinBackFlow;

			public float MaxBackFlow;
			
			public float I_RegulatorCurrent;

			public float II_RegulatorCurrent;

            public bool SCV1_Enable;

            public bool SCV2_Enable;

            public float SCV_HighVoltage;

			public float SCV_CurrentLevel;

			public float SCV_SlopeUp;

			public int SCV_DutyCycle;

			public float NominalFlow;

			public int FlowRange;
		}

        #endregion

        #region DELEGATES
        /// <summary>
        /// The three delegate types share one signature, with no arguments and no result; any void
        /// parameterless method fits each of them, but being separate types, an instance of one
        /// cannot be assigned to a variable of another.
        /// </summary>
        private delegate void RefreshHandler();

        private delegate void FanIlluminationCallback();

        private delegate void ResetHandler();

        #endregion

        #region VARIABILI_GRAFICO_PRESSIONE 
        /// <summary>
        /// All three pressures are ints and start at 0 in a default instance, so a fresh ramp has
        /// start, intermediate and destination pressures all equal at zero.
        /// </summary>
        public struct str_PressureRamp
        {
            public int dest_pressure;
            public int start_pressure;
            public int intermediate_pressure;
            /// <summary>
            /// A byte, so state runs from 0 to 255 and is 0 in a default instance.
            /// </summary>
            public byte state;
        }
        #endregion
    }
}
