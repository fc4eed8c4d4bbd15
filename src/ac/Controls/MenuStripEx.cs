/*
 * A menu strip that, while ClickThrough is on (the default), turns the activate-and-eat reply to
 * WM_MOUSEACTIVATE into plain activate, so the click that focuses an inactive window also reaches
 * the menu.
 */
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

        private bool _clickThrough;

        public bool ClickThrough
        {
            get { return _clickThrough; }
            set { _clickThrough = value; }
        }
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // The base handler runs first so that m.Result holds its answer before it is checked
            // and overridden.
            base.WndProc(ref m);
            if (ClickThrough && m.Msg == NativeConstants.WM_MOUSEACTIVATE && m.Result == (IntPtr)NativeConstants.MA_ACTIVATEANDEAT)
            {
                m.Result = (IntPtr)NativeConstants.MA_ACTIVATE;
            }
        }
    }

}
