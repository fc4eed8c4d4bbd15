using System;
using System.Windows.Forms;

namespace MLi_FirmwareUpdate
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The loggers of the libraries write through log4net, set up in App.config.
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmUpdateFirmware());
        }
    }
}
