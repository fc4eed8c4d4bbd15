/*
 * Hosts a vertical stack of FlexButtons under a fixed printer-name button, laying each button out
 * as a row one-eighth as tall as a picture box that fills the rest of the control. AddButton,
 * RemoveButton and RemoveButtonAt change ChildControls and then call RefreshControls, which also
 * runs on every resize. Clicking a stacked button makes it the only selected one and raises
 * OnUserClickedEntry with its Tag; the printer-name button raises the same event. Setting
 * IsOnErrorStatus starts or stops a 600 ms timer whose ticks switch the printer-name button
 * between alert colours and its default colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ac.Controls.Global;
using System.Threading;

namespace TorviNor.Buttons
{
    public partial class FlexButtonScroller : UserControl
    {
        /// <summary>
        /// The handler gets the Tag of the clicked button as a string, or a fixed text from the
        /// printer-name button.
        /// </summary>
        public delegate void del_OnUserClickedEntry(string ControlTag);
        public event del_OnUserClickedEntry OnUserClickedEntry;

        /// <summary>
        /// Lets ResetBlinkButton queue itself onto the UI thread through BeginInvoke.
        /// </summary>
        public delegate void delResetBlinkButton();

        #region LocalVariables
        /// <summary>
        /// Counts blink ticks; even counts paint the alert colours and odd counts restore the
        /// defaults. IsOnErrorStatus never resets it, so a new error period continues from the
        /// phase where the last one stopped.
        /// </summary>
        private long _blinkCount;
        private bool _isOnErrorStatus;
        #endregion
        #region Framework
         /// <summary>
         /// ChildControls is created before InitializeComponent, because InitializeComponent wires
         /// Resize to RefreshControls, which reads the list.
         /// </summary>
         public FlexButtonScroller()
            : base()
        {
            ChildControls = new ArrayList(15);
            InitializeComponent();
        }
        #endregion
        #region Properties

         /// <summary>
         /// Warning selects the gold palette in timerBlink_Tick, and every other value selects the
         /// red palette.
         /// </summary>
         public ErrorType ErrType { get; set; }

         /// <summary>
         /// Each assignment restores the default button colours first, so turning the status off
         /// leaves no alert colour behind.
         /// </summary>
         public bool IsOnErrorStatus
         {
             get { return _isOnErrorStatus; }
             set 
             {
                 _isOnErrorStatus = value;
                 timerBlink.Enabled = value;
                 timerBlink.Tick -= timerBlink_Tick;
                 ResetBlinkButton();

                 if (value)
                 {
                     // A new timer replaces the designer one on each enable, so the old instance's
                     // Tick handler is detached first and the old timer disposed; otherwise
                     // repeated true assignments could stack handlers or running timers.
                     timerBlink.Dispose();
                     timerBlink = new System.Windows.Forms.Timer { Interval = 600 };
                     timerBlink.Tick += timerBlink_Tick;
                     timerBlink.Start();
                 }
                 else
                     timerBlink.Stop();
             }
         }

         /// <summary>
         /// Several loops cast each entry straight to FlexButton or Control, so in practice the
         /// list must hold only FlexButtons.
         /// </summary>
         public ArrayList ChildControls { get; set; }
        #endregion
        #region public Methodes
        /// <summary>
        /// The flat border, press, hover and checked backgrounds take the scroller's BackColor, so
        /// these states blend into the panel behind the buttons.
        /// </summary>
        public void AddButton(FlexButton newEntry)
         {
             newEntry.FlatAppearance.BorderColor = BackColor;
             newEntry.FlatAppearance.MouseDownBackColor = BackColor;
             newEntry.FlatAppearance.MouseOverBackColor = BackColor;
             newEntry.FlatAppearance.CheckedBackColor = BackColor;
             this.ChildControls.Add(newEntry);
             this.RefreshControls();
         }
         /// <summary>
         /// Buttons are taken out of the list and the picture box, but their Click subscriptions
         /// stay attached.
         /// </summary>
         public void ClearControls()
         {
             ChildControls.Clear();
             picControls.Controls.Clear();
         }
         public void RemoveButton(FlexButton newEntry)
         {
             newEntry.Click -= tmpObj_Click;
             picControls.Controls.Remove(newEntry);
             this.ChildControls.Remove(newEntry);
             this.RefreshControls();
         }
         /// <summary>
         /// An index outside the list makes the ArrayList indexer throw ArgumentOutOfRangeException
         /// before anything is removed.
         /// </summary>
         public void RemoveButtonAt(int index)
         {
             ((FlexButton)ChildControls[index]).Click -= tmpObj_Click;
             picControls.Controls.Remove((FlexButton)ChildControls[index]);
             this.ChildControls.RemoveAt(index);
             this.RefreshControls();
         }
         /// <summary>
         /// The type must match exactly, so instances of FlexButton subclasses are left out. The
         /// method returns a new list, so changing it does not change ChildControls.
         /// </summary>
         public List<FlexButton> Buttons()
         {
             return ChildControls.Cast<object>()
                       .Where(button => button.GetType() == typeof(FlexButton))
                       .Cast<FlexButton>()
                       .ToList();
             }
         public void ClearSelection()
         {
             for (int i = 0; i < ChildControls.Count; i++)
                 ((FlexButton)ChildControls[i]).IsSelected = false;
         }
        #endregion
        #region Private Methodes
        /// <summary>
        /// Every Click handler is detached first and attached again in the loop, so repeated
        /// refreshes leave each button with exactly one subscription.
        /// </summary>
        public void RefreshControls()
        {
            for (int i = 0; i < ChildControls.Count; i++)
                ((FlexButton)ChildControls[i]).Click -= tmpObj_Click;
            // Rows are one-eighth of the picture-box height. At the designer height of 106 px each
            // row is 13 px, with tops at 0, 13, 26 and so on.
            int tmpControlHeight = this.picControls.Height / 8;
            int tmpTop = 0;
            foreach (var item in ChildControls)
            {
                FlexButton tmpObj = item as FlexButton;
                if (tmpObj != null)
                {
                    tmpObj.Width =this.picControls.Width;
                    tmpObj.Height = tmpControlHeight;
                    tmpObj.Top = tmpTop;
                    this.picControls.Controls.Add(tmpObj);
                }
                // The row position moves on even for an entry that is not a FlexButton, so that
                // entry leaves an empty row.
                tmpTop += tmpControlHeight;

                if (tmpObj != null)
                    tmpObj.Click += tmpObj_Click;
            }
        }
        private void RedrawControls()
        {
            foreach (Control crtl in ChildControls)
            {
                crtl.Invalidate();
                crtl.Refresh();
            }
        }
        private void UnselectControls()
        {
            foreach (var ctrl in ChildControls)
            {
                FlexButton tmpObj = ctrl as FlexButton;
                if (tmpObj != null)
                    tmpObj.IsSelected = false;
            }
        }

        /// <summary>
        /// Updates are turned off on all buttons while the selection flags change and turned back
        /// on before one forced repaint of every child.
        /// </summary>
        private void tmpObj_Click(object sender, EventArgs e)
        {
            FlexButton tmpObj = sender as FlexButton;
            SetUpdateableState(false);
            UnselectControls();
            if (tmpObj != null)
                tmpObj.IsSelected = true;
            SetUpdateableState(true);
            RedrawControls();

            // A Tag that is not a string makes the cast throw. Any exception from the cast or the
            // event call is logged and not passed on.
            if (tmpObj != null && tmpObj.Tag != null)
            {
                try
                {
                    OnUserClickedEntry((string) (tmpObj.Tag));
                }
                catch (Exception exce)
                {
                    ac.raltaRix.Logger.Log(exce,"",this);
                }
            }
        }
        public void SetPrinterName(string sName)
        {
            cmdPrinterName.ControlText = sName;
        }
        /// <summary>
        /// Both a null entry and a non-FlexButton entry are skipped here by the as-cast.
        /// </summary>
        private void SetUpdateableState(bool p)
        {
            foreach (var ctrl in ChildControls)
            {
                FlexButton tmpButton = ctrl as FlexButton;
                if (tmpButton != null)
                    tmpButton.UpdateEnabled = p;
            }
        }

        #endregion


        private void FlexButtonScroller_Resize(object sender, EventArgs e)
        {
            this.RefreshControls();
        }

        private void cmdPrinterName_Click(object sender, EventArgs e)
        {
            // While an error is blinking the event carries this button's Tag, which the designer
            // sets to "InfoRoot". Otherwise it carries "Printer".
            if (OnUserClickedEntry != null)
            {
                if (_isOnErrorStatus && timerBlink.Enabled)
                    OnUserClickedEntry((string) cmdPrinterName.Tag);
                else
                    OnUserClickedEntry("Printer");
            }
        }


        /// <summary>
        /// With the 600 ms interval, ticks 0, 2, 4… paint the alert colours and ticks 1, 3, 5…
        /// restore the defaults, so one full blink takes 1.2 s.
        /// </summary>
        private void timerBlink_Tick(object sender, EventArgs e)
        {
            if (_isOnErrorStatus && timerBlink.Enabled)
            {
                if (_blinkCount % 2 == 0)
                {
                    if (ErrType == ErrorType.Warning)
                    {
                        cmdPrinterName.Color_Hover = Color.Goldenrod;
                        // The selected-hover and selected-glow colours come from a fresh
                        // FlexButton, so only the unselected colours show the alert.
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
                ResetBlinkButton();
        }
        /// <summary>
        /// Default colours are copied from a newly built FlexButton. ForeColor is not part of the
        /// reset, so the white text set during blinking stays.
        /// </summary>
        public void ResetBlinkButton()
        {
            if (cmdPrinterName.InvokeRequired)
                cmdPrinterName.BeginInvoke(new delResetBlinkButton(ResetBlinkButton));
            else
            {
                FlexButton contDef = new FlexButton();
                cmdPrinterName.Color_Hover = contDef.Color_Hover;
                cmdPrinterName.Color_Selected_Hover = contDef.Color_Selected_Hover;
                cmdPrinterName.Color_Selected = contDef.Color_Selected;
                cmdPrinterName.Color = contDef.Color;
                cmdPrinterName.Color_Glow = contDef.Color_Glow;
                cmdPrinterName.Color_Selected_Glow = contDef.Color_Selected_Glow;
                cmdPrinterName.Refresh();
            }
        }
    }
}
