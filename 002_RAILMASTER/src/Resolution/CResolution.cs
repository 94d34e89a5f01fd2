using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Support2;


namespace Resolution
{
    /// <summary>
    /// All work happens in the constructor; nothing is returned, and failures show only as message
    /// boxes.
    /// </summary>
    public class CResolution
    {
        public CResolution(int width, int height)
        {
            Screen SysPS = Screen.PrimaryScreen;

            DEVMODE1 dm = new DEVMODE1();
            dm.dmDeviceName = new string(new char[NumberTable.dcn(3)]);
            dm.dmFormName = new string(new char[NumberTable.dcn(3)]);
            // Windows reads dmSize to learn the structure layout, so it must be set before either
            // call.
            dm.dmSize = (short)Marshal.SizeOf(dm);

            // Mode -1 asks for the current settings of the current display device, so every field
            // but width and height keeps its present value. A zero return skips the change with no
            // message.
            if (0 != DisplayNative.EnumDisplaySettings(null, -1, ref dm))
            {
                dm.dmPelsWidth = width;
                dm.dmPelsHeight = height;

                int iRet = DisplayNative.ChangeDisplaySettings(ref dm, NumberTable.dcn(4));
                if (iRet == -1)
                {
                    MessageBox.Show("Error change resolution！");
                    MessageBox.Show("Work Area may be changed！\nRestart PC to make it effect on work area", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    iRet = DisplayNative.ChangeDisplaySettings(ref dm, NumberTable.dcn(2));
                    if(iRet==DisplayNative.DispChangeSuccessful)
                    {
                        return;
                    }
                    else if (iRet == NumberTable.dcn(2))
                    {
                        MessageBox.Show(ResourceLookup.GetString(17099), "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else 
                    { 
                        MessageBox.Show("Not Is in portrait modeo！", "注意", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                } 
            }
        }
    }
}
