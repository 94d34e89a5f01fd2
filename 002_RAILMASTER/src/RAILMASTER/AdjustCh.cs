/*
 * Holds six float adjustment values, one per channel, as plain read-write properties with no
 * checks. FormAdjust fills an instance from its spin boxes and serializes it to a file named
 * Adjust in the application base directory. It reads the file back on load and hands out single
 * values by channel number.
 */
namespace RAILMASTER
{
    public class AdjustCh
    {
        /// <summary>
        /// Backing fields default to 0, so a new instance with nothing set already reads as an
        /// all-zero adjustment.
        /// </summary>
        private float adj_ch1_temp;
        private float adj_ch2_temp;
        private float adj_ch3_temp;
        private float adj_ch4_temp;
        private float adj_ch5_temp;
        private float adj_ch6_temp;

        /// <summary>
        /// Any float is accepted here; the 0 to 12 range exists only in the FormAdjust spin boxes
        /// that write these values.
        /// </summary>
        public float Channel1Adjust
        {
            get
            {
                return this.adj_ch1_temp;
            }
            set
            {
                this.adj_ch1_temp = value;
            }
        }

        public float Channel2Adjust
        {
            get
            {
                return this.adj_ch2_temp;
            }
            set
            {
                this.adj_ch2_temp = value;
            }
        }

        public float Channel3Adjust
        {
            get
            {
                return this.adj_ch3_temp;
            }
            set
            {
                this.adj_ch3_temp = value;
            }
        }

        public float Channel4Adjust
        {
            get
            {
                return this.adj_ch4_temp;
            }
            set
            {
                this.adj_ch4_temp = value;
            }
        }

        public float Channel5Adjust
        {
            get
            {
                return this.adj_ch5_temp;
            }
            set
            {
                this.adj_ch5_temp = value;
            }
        }

        public float Channel6Adjust
        {
            get
            {
                return this.adj_ch6_temp;
            }
            set
            {
                this.adj_ch6_temp = value;
            }
        }
    }
}
