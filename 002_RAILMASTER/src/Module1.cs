class Module1
{
    /// <summary>
    /// Entry point: runs the main window.
    /// </summary>
    [System.STAThread]
    static void Main()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.Run(new RAILMASTER.Form1());
    }
}
