/*
 * Renders a breadcrumb trail. addItem and removeLastItem edit the Steps list and call refreshUI,
 * which disposes the old labels and lays out one autosized label per entry from left to right. The
 * first label gets a house image and the rest an arrow. A "T" entry anywhere replaces the trail
 * with a single support label, and clicking a label raises OnSubItemClick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorviNor.Bars
{
    public partial class GradientNavigationBar : GradientTitleBar
    {
        const string rootName = "Start";
        public delegate void del_OnSubItemClick(int index,int difference);

        public event del_OnSubItemClick OnSubItemClick;

        List<string> step;
        public List<string> Steps
        {
            get { return step; }
            set { step = value; }
        }

        public GradientNavigationBar() : base()
        {
            Steps = new List<string>(5);
            clearAllItems();
        }

        public void addItem(string item)
        {
            // Prepends "Start" on the first add so the trail begins at the root. Example:
            // addItem("Print") on an empty list gives Start, Print.
            if (Steps.Count==0 && item!=rootName)
                Steps.Add(rootName);
            Steps.Add(item);
            refreshUI();
        }

        public void clearAllItems()
        {
            Steps.Clear();
        }

        public void removeLastItem()
        {
            if (Steps.Count > 0)
                Steps.RemoveAt(Steps.Count - 1);
            refreshUI();
        }

        public void refreshUI()
        {
            Label prev = null;
            Label tempLabel = null;
            Image arrow = ac.Controls.Properties.Resources.control_play_blue;
            // The labels of the last rebuild go with their images.
            foreach (Label label in Controls.OfType<Label>().ToArray())
            {
                if (label.Image != null)
                    label.Image.Dispose();
                label.Dispose();
            }
            Controls.Clear();
            int labelCount = 0;
            // Any "T" entry, wherever it sits, turns on support mode, and "T" entries never get a
            // label of their own.
            bool toSupport=false;
            foreach (string s in Steps)
                if (s == "T")
                    toSupport = true;
            foreach (string s in Steps)
            {
                if (s != "T")
                {
                    tempLabel = new Label();
                    tempLabel.Text = s;
                    tempLabel.AutoSize = true;
                    tempLabel.Font = Font;
                    tempLabel.ForeColor = ForeColor;
                    tempLabel.Cursor = Cursors.Hand;
                    tempLabel.BackColor = Color.Transparent;
                    tempLabel.Click += new EventHandler(tempLabel_Click);

                    if (prev == null)
                        tempLabel.Left = 0;
                    else
                        tempLabel.Left = prev.Left + prev.Width;
                    tempLabel.Top = (Height / 2 - tempLabel.Height / 2);
                    if (labelCount > 0)
                    {
                        tempLabel.Image = arrow;
                        // The leading spaces leave room for the left-aligned image.
                        tempLabel.Text = "    " + tempLabel.Text;
                        tempLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        if (toSupport)
                        {
                            tempLabel.Image = ac.Controls.Properties.Resources.teamviewer;
                            tempLabel.Text = "    Support";
                        }
                        else
                        {
                            tempLabel.Image = ac.Controls.Properties.Resources.house;
                            tempLabel.Text = "    " + tempLabel.Text;
                        }
                        tempLabel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    }
                    prev = tempLabel;
                    // Labels stay hidden until their widths are settled by the loop below.
                    tempLabel.Visible = false;
                    Controls.Add(tempLabel);
                    labelCount++;
                    // In support mode the loop stops after the first label.
                    if (toSupport)
                        break;
                }
            }
            // While the last label runs past the right edge and more than one label exists, labels
            // are collapsed from the left to two spaces, keeping only their image, and the labels
            // after them are shifted to abut. Example: with four labels too wide, label 0 becomes
            // an icon, then label 1 if it is still too wide.
            for (int i = 0; i < Controls.Count && Controls.Count>1 && Controls[Controls.Count-1].Right > Width; i++)
            {
                Controls[i].Text = "  ";
                for (int j = 1; j < Controls.Count; j++)
                    Controls[j].Left = Controls[j - 1].Right;
            }
            foreach (Control c in Controls)
                c.Visible = true;
        }

        void tempLabel_Click(object sender, EventArgs e)
        {
            // The arguments are the label's child index and the count of labels after it. Example:
            // with four labels, clicking the second gives (1, 2).
            int index = Controls.GetChildIndex(sender as Control);
            if (OnSubItemClick != null)
                OnSubItemClick.Invoke(index, Controls.Count - index - 1);
        }
    }
}
