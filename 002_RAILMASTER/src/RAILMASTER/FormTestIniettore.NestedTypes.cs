/*
 * Gives three static path fields empty defaults, and declares a helper that measures deviation
 * from an offset plus a byte-backed stage enum.
 */
using System;
namespace RAILMASTER
{
    public partial class FormTestIniettore : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs once before the type is first used, so the three paths start as empty strings
        /// rather than null.
        /// </summary>
        static FormTestIniettore()
        {
            string local0 = "";
            pathTrg  = local0;
            pathCal  = "";
            pathPending  = "";
        }
        private sealed class AverageCapture
        {
            public AverageCapture()
            {
            }
            /// <summary>
            /// Subtracts offset from b, then raises the result to an exponent taken from the table.
            /// </summary>
            internal double Evaluate(double b)
            {
                return Math.Pow(b - offset, Support2.NumberTable.dnd(0));
            }
            public double offset;
        }
        private enum Stage : byte
        {
            Idle,
            Started,
            Loading,
            Parsing,
            Validating,
            Writing,
            Completed
        };
    }
}
