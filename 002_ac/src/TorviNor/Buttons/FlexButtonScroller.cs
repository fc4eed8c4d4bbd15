using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace TorviNor.Buttons
{
    public class FlexButtonScroller : UserControl
    {
        private long _blinkCount = 0;
        private bool _isOnErrorStatus;
        public volatile bool _clicking;

        private FlexButton cmdPrinterName;
        private PictureBox picControls;
        private Timer timerBlink;
        private IContainer components = null;

        public ac.Controls.Global.ErrorType ErrType { get; set; }

        public bool IsOnErrorStatus
        {
            get { return _isOnErrorStatus; }
            set
            {
                _isOnErrorStatus = value;
                timerBlink.Enabled = value;

                // Unhook before swapping timers, so only the timer created below raises Tick and a
                // repeated true does not add a second blink handler.
                timerBlink.Tick -= timerBlink_Tick;
                ResetBlinkButton();
                if (value)
                {
                    // blink
                    timerBlink = new Timer { Interval = 600 };
                    timerBlink.Tick += timerBlink_Tick;
                    timerBlink.Start();
                }
                else
                {
                    timerBlink.Stop();
                }
            }
        }

        public List<FlexButton> ChildControls { get; set; }

        public delegate void del_OnUserClickedEntry(String menuKey);

        public event del_OnUserClickedEntry OnUserClickedEntry;

        public FlexButtonScroller()
        {
            ChildControls = new List<FlexButton>();
            InitializeComponent();
        }

        public void AddButton(FlexButton newEntry)
        {
            // Flat-style highlight colours are set to the scroller's background, so hovering or
            // pressing a button shows no system highlight.
            newEntry.FlatAppearance.BorderColor = BackColor;
            newEntry.FlatAppearance.MouseDownBackColor = BackColor;
            newEntry.FlatAppearance.MouseOverBackColor = BackColor;
            newEntry.FlatAppearance.CheckedBackColor = BackColor;
            ChildControls.Add(newEntry);
            RefreshControls();
        }

        public void ClearControls()
        {
            ChildControls.Clear();
            picControls.Controls.Clear();
        }

        public void RemoveButton(FlexButton newEntry)
        {
            newEntry.Click -= ButtonClick;
            ChildControls.Remove(newEntry);
            RefreshControls();
        }

        public void RemoveButtonAt(int index)
        {
            ChildControls[index].Click -= ButtonClick;
            ChildControls.RemoveAt(index);
            RefreshControls();
        }

        public List<FlexButton> Buttons()
        {
            // The exact type match excludes classes derived from FlexButton.
            return ChildControls.Cast<object>().Where(button => button.GetType() == typeof(FlexButton)).Cast<FlexButton>().ToList();
        }

        public void ClearSelection()
        {
            for (int i = 0; i < ChildControls.Count; i++)
            {
                ChildControls[i].IsSelected = false;
            }
        }

        public void RefreshControls()
        {
            try
            {
                // Unhook every button first so that repeated refreshes never stack Click handlers.
                for (int i = 0; i < ChildControls.Count; i++)
                {
                    ChildControls[i].Click -= ButtonClick;
                }

                // The panel is split into eight fixed slots. For example, a height of 106 gives 13
                // px per button, and a ninth visible button starts at 104 and is mostly cut off.
                int buttonheight = picControls.Height / 8;
                // stack the items vertically inside the panel
                int iTop = 0;

                // loop through the controls on the screen
                foreach (FlexButton button in ChildControls)
                {
                    FlexButton thisButton = button;

                    // make sure there is a control there before attempting to show it
                    if (thisButton != null && thisButton.Visible)
                    {
                        thisButton.Width = picControls.Width;
                        thisButton.Height = buttonheight;
                        thisButton.Top = iTop;
                        picControls.Controls.Add(thisButton);
                        // move the next button down
                        iTop += buttonheight;
                    }

                    if (thisButton == null) continue;
                    thisButton.Click -= ButtonClick;
                    thisButton.Click += ButtonClick;
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void RedrawControls()
        {
            try
            {
                foreach (FlexButton child in ChildControls)
                {
                    if (child == null) continue;
                    child.Invalidate();
                    child.Refresh();
                }

            }
            catch (Exception ex)
            {
            }
        }

        public void UnselectControls()
        {
            foreach (FlexButton child in ChildControls)
            {
                if (child != null) child.IsSelected = false;
            }
        }

        public void ButtonClick(object sender, EventArgs e)
        {
            // A guard against re-entry, because the event handler or the redraw can pump messages
            // and raise another Click before this one finishes.
            if (_clicking) return;

            _clicking = true;
            try
            {
                FlexButton inputButton = sender as FlexButton;
                // Buttons without a Tag carry no menu key, so they are ignored and the guard is
                // released.
                if (inputButton == null || inputButton.Tag == null)
                {
                    _clicking = false;
                    return;
                }

                // remove the button click handler
                inputButton.Click -= ButtonClick;

                // make sure all the rest of the colors get updated when we click the first button, 
                // and temporarily turn off updating enabled on all the other buttons
                // to avoid flickering
                SetUpdateableState(false);

                UnselectControls();

                inputButton.IsSelected = true;

                // put back, and update, the button to enabled if we need to
                SetUpdateableState(true);

                RedrawControls();

                // The handler may deselect the button. If it does, SuppressSelect is set so the
                // button does not reselect itself.
                if (inputButton.Tag != null)
                {
                    if (OnUserClickedEntry != null)
                    {
                        OnUserClickedEntry(inputButton.Tag.ToString());
                    }

                    if (!inputButton.IsSelected)
                        inputButton.SuppressSelect = true;
                }

                // put the button back
                inputButton.Click -= ButtonClick;
                // Remove and then add, so the button ends with exactly one handler whether or not
                // it was removed above.
                inputButton.Click += ButtonClick;
            }
            catch (Exception ex)
            {
            }
            _clicking = false;
        }

        public void SetPrinterName(string sName)
        {
            cmdPrinterName.ControlText = sName;
        }

        private void SetUpdateableState(bool p)
        {
            foreach (FlexButton child in ChildControls)
            {
                FlexButton senderButton = child;
                if (senderButton != null) senderButton.UpdateEnabled = p;
            }
        }

        private void FlexButtonScroller_Resize(object sender, EventArgs e)
        {
            // Button sizes depend on the panel size, so every resize re-lays them out.
            RefreshControls();
        }

        private void cmdPrinterName_Click(object sender, EventArgs e)
        {
            try
            {
                if (OnUserClickedEntry != null)
                {
                    // clear out the printer status message
                    if (_isOnErrorStatus && timerBlink.Enabled)
                    {
                        OnUserClickedEntry(cmdPrinterName.Tag.ToString());
                    }
                    else
                    {
                        OnUserClickedEntry("Printer");
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        public delegate void delResetBlinkButton();

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_isOnErrorStatus && timerBlink.Enabled)
                {
                    // Even counts paint the alert colours and odd counts restore the defaults. The
                    // counter is never reset, so a new error status may start on either phase.
                    if (_blinkCount % 2 == 0)
                    {
                        // Only Warning blinks amber; every other ErrType value blinks red.
                        if (ErrType == ac.Controls.Global.ErrorType.Warning)
                        {
                            cmdPrinterName.Color_Hover = Color.Goldenrod;
                            cmdPrinterName.Color_Selected_Hover = new FlexButton().Color_Selected_Hover;
                            cmdPrinterName.Color_Selected = Color.PaleGoldenrod;
                            cmdPrinterName.Color = Color.Goldenrod;
                            cmdPrinterName.Color_Glow = Color.Orange;
                            cmdPrinterName.Color_Selected_Glow = new FlexButton().Color_Selected_Glow;
                            cmdPrinterName.ForeColor = Color.White;
                        }
                        else
                        {
                            cmdPrinterName.Color_Hover = Color.IndianRed;
                            cmdPrinterName.Color_Selected_Hover = new FlexButton().Color_Selected_Hover;
                            cmdPrinterName.Color_Selected = Color.DarkRed;
                            cmdPrinterName.Color = Color.Maroon;
                            cmdPrinterName.Color_Glow = Color.Red;
                            cmdPrinterName.Color_Selected_Glow = new FlexButton().Color_Selected_Glow;
                            cmdPrinterName.ForeColor = Color.White;
                        }
                        cmdPrinterName.Refresh();
                    }
                    else
                    {
                        ResetBlinkButton();
                    }
                    _blinkCount++;
                }
                else
                {
                    ResetBlinkButton();
                }
            }
            catch (Exception ex)
            {
            }
        }

        public void ResetBlinkButton()
        {
            // The status setter may be reached off the UI thread. In that case this re-posts
            // itself to the button's thread without waiting.
            if (cmdPrinterName.InvokeRequired)
            {
                cmdPrinterName.BeginInvoke(new delResetBlinkButton(ResetBlinkButton));
            }
            else
            {
                // A fresh FlexButton supplies the default colours, so this follows whatever the
                // FlexButton defaults are.
                FlexButton flex = new FlexButton();
                cmdPrinterName.Color_Hover = flex.Color_Hover;
                cmdPrinterName.Color_Selected_Hover = flex.Color_Selected_Hover;
                cmdPrinterName.Color_Selected = flex.Color_Selected;
                cmdPrinterName.Color = flex.Color;
                cmdPrinterName.Color_Glow = flex.Color_Glow;
                cmdPrinterName.Color_Selected_Glow = flex.Color_Selected_Glow;
                cmdPrinterName.Refresh();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            picControls = new PictureBox();
            timerBlink = new Timer(components);
            cmdPrinterName = new FlexButton();
            ((ISupportInitialize)picControls).BeginInit();
            SuspendLayout();
            // 
            // picControls
            // 
            picControls.BackColor = Color.Transparent;
            picControls.Dock = DockStyle.Fill;
            picControls.Location = new Point(0, 44);
            picControls.Name = "picControls";
            picControls.Size = new Size(150, 106);
            picControls.TabIndex = 2;
            picControls.TabStop = false;
            // 
            // timerBlink
            // 
            timerBlink.Interval = 600;
            // 
            // cmdPrinterName
            // 
            cmdPrinterName.BackColor = Color.Transparent;
            cmdPrinterName.ButtonImage = null;
            cmdPrinterName.ButtonText = "Printer one";
            cmdPrinterName.CanGetFocus = true;
            cmdPrinterName.CenterText = true;
            cmdPrinterName.Color = SystemColors.ActiveCaption;
            cmdPrinterName.Color_Border = SystemColors.ControlDarkDark;
            cmdPrinterName.Color_Disabled = SystemColors.InactiveCaption;
            cmdPrinterName.Color_Glow = SystemColors.InactiveCaption;
            cmdPrinterName.Color_Hover = SystemColors.Highlight;
            cmdPrinterName.Color_Selected = Color.FromArgb(255, 171, 63);
            cmdPrinterName.Color_Selected_Border = Color.Yellow;
            cmdPrinterName.Color_Selected_Glow = Color.Yellow;
            cmdPrinterName.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdPrinterName.ControlText = "Printer one";
            cmdPrinterName.Cursor = Cursors.Hand;
            cmdPrinterName.Dock = DockStyle.Top;
            cmdPrinterName.DriverAssignmentKeys = null;
            cmdPrinterName.FlatAppearance.BorderColor = SystemColors.InactiveCaption;
            cmdPrinterName.FlatAppearance.MouseDownBackColor = SystemColors.InactiveCaption;
            cmdPrinterName.FlatAppearance.MouseOverBackColor = SystemColors.InactiveCaption;
            cmdPrinterName.FlatStyle = FlatStyle.Flat;
            cmdPrinterName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdPrinterName.ForeColor = SystemColors.ActiveCaptionText;
            cmdPrinterName.GradientPosition = 0.4F;
            cmdPrinterName.ImageAboveText = false;
            cmdPrinterName.IsAutoSizing = false;
            cmdPrinterName.IsSelectable = false;
            cmdPrinterName.IsSelected = false;
            cmdPrinterName.Location = new Point(0, 0);
            cmdPrinterName.LoggingEnabled = true;
            cmdPrinterName.MirrorImage = false;
            cmdPrinterName.Name = "cmdPrinterName";
            cmdPrinterName.Password_Category = null;
            cmdPrinterName.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdPrinterName.Password_Name = null;
            cmdPrinterName.PrinterGroup_Category = null;
            cmdPrinterName.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdPrinterName.PrinterGroup_Name = null;
            cmdPrinterName.Size = new Size(150, 44);
            cmdPrinterName.SupportedPrinter = null;
            cmdPrinterName.TabIndex = 0;
            cmdPrinterName.Tag = "InfoRoot";
            cmdPrinterName.Text = "Printer one";
            cmdPrinterName.TextColor = SystemColors.ActiveCaptionText;
            cmdPrinterName.TextCorrection = 0;
            cmdPrinterName.UpdateEnabled = true;
            cmdPrinterName.UseMouseOver = false;
            cmdPrinterName.UseVisualStyleBackColor = false;
            cmdPrinterName.VersionKey = null;
            cmdPrinterName.Click += cmdPrinterName_Click;
            // 
            // FlexButtonScroller
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.InactiveCaption;
            Controls.Add(picControls);
            Controls.Add(cmdPrinterName);
            Name = "FlexButtonScroller";
            Resize += FlexButtonScroller_Resize;
            ((ISupportInitialize)picControls).EndInit();
            ResumeLayout(false);
        }
    }
}
