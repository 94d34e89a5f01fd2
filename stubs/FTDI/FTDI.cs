// Stand-in for the FTDI D2XX .NET wrapper (FTD2XX_NET.FTDI), the vendor's library over the native ftd2xx driver, which
// no registry serves. It is the device side: it reports the FTDI devices this machine has, which are none, so the
// coder port scan (Form1.ScanCoderPorts) finds no coder.
namespace FTD2XX_NET
{
    public class FTDI
    {
        public enum FT_STATUS { FT_OK, FT_INVALID_HANDLE, FT_DEVICE_NOT_FOUND }

        public class FT_DEVICE_INFO_NODE
        {
            public string Description;
        }

        /// <summary>Fills the list with the attached devices: none here, so every entry stays null.</summary>
        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist) => FT_STATUS.FT_OK;

        public FT_STATUS OpenByIndex(uint index) => FT_STATUS.FT_DEVICE_NOT_FOUND;

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = "";
            return FT_STATUS.FT_INVALID_HANDLE;   // no device can have been opened
        }

        public FT_STATUS Close() => FT_STATUS.FT_OK;
    }
}
