using System.Resources;
using System.Windows;
using System.Windows.Forms;
using ac.raltaRix.Language;


namespace ac.Controls
{
}
