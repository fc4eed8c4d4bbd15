using System;
using System.Windows.Forms;

namespace MLi_FirmwareUpdate
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmUpdateFirmware());
        }
    }
}
