/*
 * Keeps one pulser connection in a static field and wraps it in static calls, so the rest of the
 * application can drive the board without holding the object. ConnectBoard has to run first: it
 * creates the PulserInterfacing instance, attaches the caller's two handlers, and every later call
 * goes through that instance. LoadCurrProfile loads the pulse data that SetPulseTime and
 * SetHighVoltage's setpoint path read. SetInjtype decides which timing routine SetPulseTime uses.
 * Most wrappers catch errors and log them instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace RAILMASTER
{
    public static class PulserBoard
    {
        /// <summary>
        /// SOLENOIDE and PIEZOELECTRIC are the free test's names for COIL and PIEZO. SingleShot
        /// and MultiShot (the injector test's modes) are types of their own, for which
        /// SetPulseTime sends nothing.
        /// </summary>
        public enum InjType { COIL = 0x01, PIEZO = 0x02, SOLENOIDE = COIL, PIEZOELECTRIC = PIEZO, SingleShot, MultiShot };
        
        /// <summary>
        /// Its default of 0 matches neither COIL nor PIEZO, so SetPulseTime sends nothing until
        /// SetInjtype has been called.
        /// </summary>
        public static byte inj_type;
        /// <summary>
        /// Stays null until ConnectBoard succeeds, so a wrapper called before then fails inside its
        /// try block and is only logged.
        /// </summary>
        static PulserInterfacing CurrentPulser;
        static string Bpulse_file_name;
        public static string pulse_file_name { get { return Bpulse_file_name; } set { Bpulse_file_name = value; } }

        /******************************************/
        public static void SetInjtype(InjType type)
        {
            inj_type = (byte)type;
        }

        /*****************************************/
        public static bool ConnectBoard(string port_name, PulserInterfacing.StatusChangedEventHandler pulse_handler, PulserInterfacing.ResponseTimeReadyEventHandler rt_handler)
        {
            bool ret = true;
            try
            {
                // If the constructor throws, the assignment never happens: any earlier connection
                // stays in place, no handlers are attached, and the method returns false.
                CurrentPulser = new PulserInterfacing(port_name);
                CurrentPulser.CurrentPulser_StatusChanged += pulse_handler;
                CurrentPulser.ResponseTimeReady += rt_handler;
            }
            catch (Exception ex)
            {
                ret = false;
                Form1.PrintLogError("Pulser connection error: " + ex.Message);
            }

            return ret;
        }
        public static void CurrentPulser_StatusChanged(object Sender, PulserEventArgs e)
        {
            ConnectionStatusPulser status = e.NewStatus;

            switch (status)
            {
                case ConnectionStatusPulser.Connected:

                    break;
                case ConnectionStatusPulser.DataReceived:

                    break;
                case ConnectionStatusPulser.Timeout:

                    break;
            }

        }
        /*****************************************/
        public static void DisconnectBoard()
        {
            try
            {
                CurrentPulser.CloseConnection();
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser connection error: " + ex.Message);
            }
        }

        /*****************************************/
        public static bool LoadCurrProfile(string filename)
        {
            bool ret = true;
            try
            {
                // LoadFile clears the stored pulse data before it reads the file, so a failed load
                // returns false and leaves no profile behind.
                CurrentPulser.LoadFile(filename);
            }
            catch (Exception ex)
            {
                ret = false;
                Form1.PrintLogError("Pulser profile load error: " + ex.Message);
            }
            return ret;
        }

        /*****************************************/
        public static void StartInjection()
        {
            try
            {
                // StartInjection sends 0x01 and StopInjection sends 0x00 as the single data byte
                // of the same command.
                CurrentPulser.StartStop(0x01);
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser start inj error: " + ex.Message);
            }
        }

        /*****************************************/
        public static void StopInjection()
        {
            try
            {
                CurrentPulser.StartStop(0x00);
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser stop inj error: " + ex.Message);
            }
        }

        /*****************************************/
        public static void SetInjRate(ushort value)
        {
            try
            {
                CurrentPulser.SetInjectionRate(value);
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser SetInjRate error: " + ex.Message);
            }
        }

        /*****************************************/
        public static void SetPulseTime(uint value)
        {
            try
            {
                // The aliases SOLENOIDE and PIEZOELECTRIC share these values, so they take the
                // same branches.
                switch (inj_type)
                {
                    case (byte)InjType.COIL:
                        CurrentPulser.SetCoilTime(value);
                        break;
                    case (byte)InjType.PIEZO:
                        CurrentPulser.SetPiezoTime(value);
                        break;
                }
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser SetInjRate error: " + ex.Message);
            }
        }

        /*****************************************/
        public static byte SetHighVoltage(int value, bool apply_setpoint = true, bool apply_divisor = true)
        {
            // Returns the byte that was actually sent. It stays 0 if anything throws before the
            // send, for example when no profile is loaded for CalcVoltageSetPoint.
            byte volt = 0;
            try
            {
                if (apply_setpoint)
                {
                    // The computed float is scaled by adj_tension unless apply_divisor is false,
                    // then cast to a byte, which drops the fraction; 30.8, for example, is sent as
                    // 30.
                    float sp = CurrentPulser.CalcVoltageSetPoint(value);
                    if (apply_divisor)
                        sp *= FormTaraturaScheda.current_boardSetting.adj_tension;
                    Form1.PrintLogReserved("0x33 value: " + sp.ToString());
                    CurrentPulser.SetHighVoltage((byte)sp); volt = (byte)sp;
                }
                else
                {
                    // Without a setpoint the int is cast straight to a byte, and apply_divisor has
                    // no effect.
                    Form1.PrintLogReserved("0x33 value: " + value.ToString());
                    CurrentPulser.SetHighVoltage((byte)value); volt = (byte)value;
                
                }
                
            }
            catch (Exception ex)
            {
                Form1.PrintLogError("Pulser SetHighVoltage error: " + ex.Message);
            }
            return volt;
        }

        /*****************************************/
        public static void SetRTThreshold(ushort value)
        {
            // Unlike the other wrappers this has no try block, so any exception, including the one
            // from a null CurrentPulser, reaches the caller.
            CurrentPulser.SetTriggerThreshold(value);
        }

    }
}
