/*
 * User control showing nine public step buttons laid out as a cross around a central zero button.
 */
using System.Windows.Forms;

namespace ac.Controls.Buttons.Others
{
    public partial class PlusMinusPanel : UserControl
    {
        public PlusMinusPanel()
        {
            // The button fields stay null until this designer call creates and places them.
            InitializeComponent();
        }
    }
}
