using System;
using System.Windows.Forms;

namespace ac.Controls.Buttons.Others
{
    /// <summary>
    /// Character picker for the touch keyboard: one button per character beyond the keyboard's
    /// pages (Latin-1 and Latin Extended-A); a click closes the form with that SelectedChar.
    /// </summary>
    public class CharacterLookupForm : Form
    {
        public char SelectedChar { get; private set; }

        public CharacterLookupForm()
        {
            Text = "Characters";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(16 * 32, 12 * 32);
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            for (char c = '\u00A1'; c <= '\u017F'; c++)
            {
                var button = new Button { Text = c.ToString(), Width = 30, Height = 30, Margin = new Padding(1), Tag = c };
                button.Click += Character_Click;
                panel.Controls.Add(button);
            }
            Controls.Add(panel);
        }

        private void Character_Click(object sender, EventArgs e)
        {
            SelectedChar = (char)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
