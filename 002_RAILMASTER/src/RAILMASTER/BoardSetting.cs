namespace RAILMASTER
{
    /// <summary>
    /// Board and pulser settings, saved as XML in impostazioni_boards.config
    /// (FormTaraturaScheda.GetBoardSetting/SaveBoardSetting). The four RT arrays hold one value per
    /// board; they start empty, so FormTaraturaScheda refills them from the Form1 defaults.
    /// </summary>
    public class BoardSetting
    {
        public bool pulser;
        public string comPort;
        public byte RT_threshold;
        public float Kobolt_tollerance;
        public byte piezo_channel;
        public int offset_rt;
        public float adj_tension;
        public string ip_addr;
        public int port;
        public int[] RT_1400 = new int[0];
        public int[] RT_1600 = new int[0];
        public int[] RT_1800 = new int[0];
        public int[] RT_offset = new int[0];
    }
}
