using System;
using System.Windows.Forms;
namespace ac.Controls
{
    public class MenuStripEx : MenuStrip
    {
        public MenuStripEx()
        {
            ClickThrough = true;
        }

        private bool _ct;

        public bool ClickThrough
        {
            get { return _ct; }
            set { _ct = value; }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            // Checked after the base handler, so only its answer is changed. With ClickThrough
            // off, the default result stays.
            if (ClickThrough && m.Msg == 33 && m.Result == (IntPtr)2)
            {
                m.Result = (IntPtr)1;
            }
        }
    }

}
