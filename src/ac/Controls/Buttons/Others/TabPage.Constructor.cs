/*
 * Parameterless constructor for a tab page implementing password and version-key interfaces.
 */
using System;

namespace ac.Controls.Buttons.Others
{
    public partial class TabPage : System.Windows.Forms.TabPage, IPasswordInterface, IVersionKeyInterface
    {
        public TabPage()
        {
        }
    }
}
