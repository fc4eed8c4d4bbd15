namespace TorviNor.Bars
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ac.Controls.Properties;

    /// <summary>
    /// Breadcrumb bar that renders Steps as a row of clickable labels over the gradient, left to
    /// right.
    /// </summary>
    public class GradientNavigationBar : GradientTitleBar
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ImageList imageList;
        private const string rootName = "Start";

        public GradientNavigationBar()
        {
            // Capacity 5 is only an initial size; the list grows past it.
            Steps = new List<string>(5);
            clearAllItems();
        }

        /// <summary>
        /// index is the clicked label's position; difference is how many labels follow it, e.g. 4
        /// labels, click index 1 gives 2.
        /// </summary>
        public delegate void del_OnSubItemClick(int index, int difference);

        public List<string> Steps { get; set; }

        public event del_OnSubItemClick OnSubItemClick;

        /// <summary>
        /// A "Start" root is prepended when the list is empty, so the first visible crumb is always
        /// the root unless the item itself is "Start".
        /// </summary>
        public void addItem(string item)
        {
            if (Steps.Count == 0 && item != rootName)
            {
                Steps.Add(rootName);
            }
            Steps.Add(item);
            refreshUI();
        }

        public void clearAllItems()
        {
            Steps.Clear();
        }

        /// <summary>
        /// Does nothing to an empty list, but still repaints.
        /// </summary>
        public void removeLastItem()
        {
            if (!(Steps.Count < 1))
            {
                Steps.RemoveAt(Steps.Count - 1);
            }
            refreshUI();
        }

        /// <summary>
        /// Rebuilds every label from Steps; labels stay hidden until widths are final so no
        /// intermediate layout is shown.
        /// </summary>
        public void refreshUI()
        {
            Label label2 = null;
            Label label = null;
            Image image = Resources.control_play_blue;
            this.Controls.Clear();
            int num = 0;
            bool flag = false;
            // A "T" anywhere in Steps switches the bar to the single Support crumb.
            foreach (string str in Steps)
            {
                if (str == "T")
                {
                    flag = true;
                }
            }
            foreach (string str3 in Steps)
            {
                // "T" is a marker, never shown as its own label.
                if (str3 != "T")
                {
                    label2 = new Label();
                    label2.Text = str3;
                    label2.AutoSize = true;
                    label2.Font = this.Font;
                    label2.ForeColor = this.ForeColor;
                    label2.Cursor = Cursors.Hand;
                    label2.BackColor = Color.Transparent;
                    label2.Click += tempLabel_Click;
                    if (label == null)
                    {
                        label2.Left = 0;
                    }
                    else
                    {
                        label2.Left = label.Left + label.Width;
                    }
                    // Label height here is the AutoSize result for the current font.
                    label2.Top = (this.Height / 2) - (label2.Height / 2);
                    if (num > 0)
                    {
                        label2.Image = image;
                        // Leading spaces leave room for the left-aligned icon so text does not
                        // overlap it.
                        label2.Text = "    " + label2.Text;
                        label2.ImageAlign = ContentAlignment.MiddleLeft;
                    }
                    else
                    {
                        if (flag)
                        {
                            label2.Image = Resources.teamviewer;
                            label2.Text = "    Support";
                        }
                        else
                        {
                            label2.Image = Resources.house;
                            label2.Text = "    " + label2.Text;
                        }
                        label2.ImageAlign = ContentAlignment.MiddleLeft;
                    }
                    label = label2;
                    label2.Visible = false;
                    this.Controls.Add(label2);
                    num++;
                    if (flag)
                    {
                        // In Support mode only the first label is built.
                        break;
                    }
                }
            }
            // While the last label overflows the width, earlier labels are collapsed to their icon
            // one at a time from the left and the row is re-packed; stops when it fits or
            // everything is collapsed.
            for (int i = 0; (i < this.Controls.Count) && 
            ( (this.Controls.Count > 1) && 
            (this.Controls[this.Controls.Count - 1].Right > this.Width) ); i++)
            {
                this.Controls[i].Text = "  ";
                for (int k = 1; k < this.Controls.Count; k++)
                {
                    this.Controls[k].Left = this.Controls[k - 1].Right;
                }
            }
            foreach (Control control in this.Controls)
            {
                control.Visible = true;
            }
        }

        private void tempLabel_Click(object sender, EventArgs e)
        {
            // Child index matches the Steps position of shown labels only when no "T" entry
            // precedes them.
            int childIndex = this.Controls.GetChildIndex(sender as Control);
            if (this.OnSubItemClick != null)
            {
                this.OnSubItemClick(childIndex, (this.Controls.Count - childIndex) - 1);
            }
        }

        #region Vom Designer reingemacht

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GradientNavigationBar));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "control_play_blue.png");
            this.ResumeLayout(false);
        }

        #endregion
    }
}
