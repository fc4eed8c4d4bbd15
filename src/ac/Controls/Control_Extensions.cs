using System.Resources;
using System.Windows;
using System.Windows.Forms;


namespace ac.Controls
{
}
