/*
 * Draws an on-screen numeric keypad as a user control. It has a full-width delete key on top, a
 * 3-by-3 grid of digits laid out 7-8-9, 4-5-6 and 1-2-3, and a bottom row with a wide zero key and
 * an optional dot or minus key. Digit and dot/minus presses pass the key's ControlText to
 * OnTouchPadEnter subscribers. The delete key instead sends a Backspace keystroke to whichever
 * control has focus. The constructor builds the controls, fills the shared button list and then
 * recolours every key from it, while ShowDot and ShowMinus resize and relabel the same
 * bottom-right column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ac.Controls.Properties;

namespace TorviNor.Buttons
{
    public class TouchNumPad : UserControl
    {
        #region Fields

#region Designer-Elements

private TableLayoutPanel mainPanel1;
private TableLayoutPanel numbersPanel;
private FlexButton cmdNum0;
private FlexButton flexButton8;
private FlexButton flexButton7;
private FlexButton flexButton6;
private FlexButton flexButton5;
private FlexButton flexButton4;
private FlexButton flexButton3;
private FlexButton flexButton2;
private FlexButton flexButton1;
private TableLayoutPanel panelDot;
private FlexButton flexButton9;
public FlexButton cmdDot;
public FlexButton cmdDelete;

#endregion

private IContainer components = null;

#region other-Elements

/// <summary>
/// Holds twelve keys: the ten digits plus cmdDot and cmdDelete. The capacity of 11 is only a
/// starting size, so the list grows on the twelfth add.
/// </summary>
private readonly List<FlexButton> buttons = new List<FlexButton>(11);

#endregion

#region ShowDot

/// <summary>
/// The field initializer skips the setter, so the first layout is whatever InitializeComponent
/// builds: cmdDot visible, showing ".", in a 33.33 percent column.
/// </summary>
private bool showDot = true;

/// <summary>
/// ShowDot and ShowMinus both drive the same cmdDot key and column. Whichever setter runs last
/// decides whether the key shows "." or "-", and setting either one to false hides the key.
/// </summary>
public bool ShowDot
{
    get { return showDot; }
    set
    {
        showDot = value;
        if (value == false)
        { hideDot(); }
        else
        { setDotVisible(); }
    }
}

#endregion

#region ShowMinus

private bool showMinus = false;

/// <summary>
/// The getters return the last value assigned, not what the key shows. After ShowMinus = true and
/// then ShowDot = true, ShowMinus still reads true while the key shows ".".
/// </summary>
public bool ShowMinus
{
    get { return showMinus; }
    set
    {
        showMinus = value;
        if (value == false)
        { hideMinus(); }
        else
        { setMinusVisible(); }
    }
}
#endregion
#endregion

#region Construktor

public TouchNumPad()
{
    InitializeComponent();
    registerDisplayableButtons();
    // Must run after registerDisplayableButtons, or the list is still empty and no button gets
    // recoloured.
    SetColor();
}

#endregion

#region Properties...

#region Event

/// <summary>
/// Backing delegate for OnTouchPadEnter. The explicit add and remove accessors just combine
/// handlers into it, and ButtonClick invokes it.
/// </summary>
private del_OnTouchPadEnter fq;

public event del_OnTouchPadEnter OnTouchPadEnter
{
    add { fq += value; }
    remove { fq -= value; }
}

/// <summary>
/// output is the pressed key's ControlText. For example, cmdNum0 sends "7" and flexButton9 sends
/// "0".
/// </summary>
public delegate void del_OnTouchPadEnter(string output);
#endregion
#endregion

#region Method: Dispose
/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
protected override void Dispose(bool disposing)
{
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    // Control.Dispose also disposes the child controls, so the panels and keys need no separate
    // cleanup here.
    base.Dispose(disposing);
}
#endregion

#region Method: DotVisibility
private void setDotVisible()
{
    cmdDot.Visible = true;
    // With the digit column at 66.67 percent, 35 percent gives this key about 34 percent of the
    // row, roughly 87 px of 255.
    panelDot.ColumnStyles[1].SizeType = SizeType.Percent;
    panelDot.ColumnStyles[1].Width = 35;
    cmdDot.ControlText = ".";
    // Forces panelDot to recompute its column widths now, so the new size shows without waiting
    // for the next layout pass.
    panelDot.PerformLayout();
}

private void hideDot()
{
    cmdDot.Visible = false;
    // An absolute width of 0 lets the zero key fill the whole bottom row.
    panelDot.ColumnStyles[1].SizeType = SizeType.Absolute;
    panelDot.ColumnStyles[1].Width = 0;
    panelDot.PerformLayout();
}

#endregion
#region Method: MinusVisibility
/// <summary>
/// Uses the same column size as setDotVisible, but labels the key "-" so that a click sends "-".
/// </summary>
private void setMinusVisible()
{
    cmdDot.Visible = true;
    panelDot.ColumnStyles[1].SizeType = SizeType.Percent;
    panelDot.ColumnStyles[1].Width = 35;
    cmdDot.ControlText = "-";
    panelDot.PerformLayout();
}

private void hideMinus()
{
    cmdDot.Visible = false;
    panelDot.ColumnStyles[1].SizeType = SizeType.Absolute;
    panelDot.ColumnStyles[1].Width = 0;
    cmdDot.Text = ".";
    panelDot.PerformLayout();
}
#endregion

#region Method: registerDisplayableButtons
/// <summary>
/// Every button that SetColor should recolour has to be in this list. The field names don't match
/// the digits: flexButton1 shows "8" and cmdNum0 shows "7".
/// </summary>
private void registerDisplayableButtons()
{
    buttons.Add(flexButton1);
    buttons.Add(flexButton2);
    buttons.Add(flexButton3);
    buttons.Add(flexButton4);
    buttons.Add(flexButton5);
    buttons.Add(flexButton6);
    buttons.Add(flexButton7);
    buttons.Add(flexButton8);
    buttons.Add(flexButton9);
    buttons.Add(cmdNum0);
    buttons.Add(cmdDot);
    buttons.Add(cmdDelete);
}
#endregion
#region Method: SetColor
/// <summary>
/// Nothing in this class calls this again when BackColor changes, so callers have to call it
/// themselves after changing the background.
/// </summary>
public void SetColor()
{
    // Runs over whatever registerDisplayableButtons added, which here is every key, cmdDelete
    // included.
    foreach (FlexButton b in buttons)
    {
        // the buttons are borderless, so their background and flat colors
        // are matched to the panel behind them to keep touches from showing
        b.BackColor = (this.BackColor);
        // FlatAppearance.BorderColor rejects Color.Transparent, so a transparent background falls
        // back to ControlDark.
        if (this.BackColor != Color.Transparent)
        {
            b.FlatAppearance.BorderColor = BackColor;
            b.FlatAppearance.CheckedBackColor = BackColor;
            b.FlatAppearance.MouseDownBackColor = BackColor;
            b.FlatAppearance.MouseOverBackColor = BackColor;
        }
        else
        {
            b.FlatAppearance.BorderColor = SystemColors.ControlDark;
            b.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
            b.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
            b.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
        }
    }
}
#endregion


#region Event: UIEvents
/// <summary>
/// The digit keys and cmdDot all raise this handler. cmdDelete is wired to cmdDelete_Click instead,
/// so it never reaches subscribers.
/// </summary>
private void ButtonClick(object sender, EventArgs e)
{
    // Subscribers receive the key's ControlText, so ControlText decides what gets sent. fq stays
    // null until someone subscribes.
    if (fq != null)
    { fq(((FlexButton) sender).ControlText); }

    //this fixes the bug when a button stays selected after clicking it
    FlexButton button = (FlexButton) sender;
    // Clearing IsSelectable on every click stops the key from staying in its selected colour.
    button.IsSelectable = false;
    button.IsSelected = false;
}

private void cmdDelete_Click(object sender, EventArgs e)
{
    // SendKeys goes to the focused control. The keys are set with CanGetFocus false, so focus can
    // stay in the host's input field.
    SendKeys.Send("{BACKSPACE}");
}

#endregion
#region Designer-generated 
/// <summary>
/// The three rows take 14.3, 66.6 and 19.1 percent of 288 px. That gives the delete key 41 px, the
/// digit grid 191 px and the zero/dot row the remaining 56 px. The digit grid fills its 3-by-3
/// cells row by row with 7-8-9, then 4-5-6, then 1-2-3.
/// </summary>
private void InitializeComponent()
{

    this.mainPanel1 = new System.Windows.Forms.TableLayoutPanel();
    this.panelDot = new System.Windows.Forms.TableLayoutPanel();
    this.cmdDot = new TorviNor.Buttons.FlexButton();
    this.flexButton9 = new TorviNor.Buttons.FlexButton();
    this.numbersPanel = new System.Windows.Forms.TableLayoutPanel();
    this.flexButton8 = new TorviNor.Buttons.FlexButton();
    this.flexButton7 = new TorviNor.Buttons.FlexButton();
    this.flexButton6 = new TorviNor.Buttons.FlexButton();
    this.flexButton5 = new TorviNor.Buttons.FlexButton();
    this.flexButton4 = new TorviNor.Buttons.FlexButton();
    this.flexButton3 = new TorviNor.Buttons.FlexButton();
    this.flexButton2 = new TorviNor.Buttons.FlexButton();
    this.flexButton1 = new TorviNor.Buttons.FlexButton();
    this.cmdNum0 = new TorviNor.Buttons.FlexButton();
    this.cmdDelete = new TorviNor.Buttons.FlexButton();
    this.mainPanel1.SuspendLayout();
    this.panelDot.SuspendLayout();
    this.numbersPanel.SuspendLayout();
    this.SuspendLayout();
    // 
    // mainPanel1
    // 
    this.mainPanel1.ColumnCount = 1;
    this.mainPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.mainPanel1.Controls.Add(this.panelDot, 0, 2);
    this.mainPanel1.Controls.Add(this.numbersPanel, 0, 1);
    this.mainPanel1.Controls.Add(this.cmdDelete, 0, 0);
    this.mainPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.mainPanel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.mainPanel1.Location = new System.Drawing.Point(0, 0);
    this.mainPanel1.Name = "mainPanel1";
    this.mainPanel1.RowCount = 3;
    this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.30356F));
    this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.62502F));
    this.mainPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.07141F));
    this.mainPanel1.Size = new System.Drawing.Size(255, 288);
    this.mainPanel1.TabIndex = 0;
    // 
    // panelDot
    // 
    this.panelDot.ColumnCount = 2;
    this.panelDot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
    this.panelDot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.panelDot.Controls.Add(this.cmdDot, 1, 0);
    this.panelDot.Controls.Add(this.flexButton9, 0, 0);
    this.panelDot.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelDot.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.panelDot.Location = new System.Drawing.Point(0, 232);
    this.panelDot.Margin = new System.Windows.Forms.Padding(0);
    this.panelDot.Name = "panelDot";
    this.panelDot.RowCount = 1;
    this.panelDot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
    this.panelDot.Size = new System.Drawing.Size(255, 56);
    this.panelDot.TabIndex = 1;
    // 
    // cmdDot
    // 
    this.cmdDot.AutoSize = true;
    this.cmdDot.BackColor = System.Drawing.Color.Transparent;
    this.cmdDot.ButtonImage = null;
    this.cmdDot.ButtonText = ".";
    this.cmdDot.CanGetFocus = false;
    this.cmdDot.CenterText = true;
    this.cmdDot.Color = System.Drawing.SystemColors.ActiveCaption;
    this.cmdDot.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.cmdDot.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.cmdDot.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.cmdDot.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.cmdDot.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.cmdDot.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.cmdDot.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.cmdDot.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.cmdDot.ControlText = ".";
    this.cmdDot.Cursor = System.Windows.Forms.Cursors.Hand;
    this.cmdDot.Dock = System.Windows.Forms.DockStyle.Fill;
    this.cmdDot.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.cmdDot.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.cmdDot.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.cmdDot.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.cmdDot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.cmdDot.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.cmdDot.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.cmdDot.GradientPosition = 0.4F;
    this.cmdDot.ImageAboveText = false;
    this.cmdDot.IsAutoSizing = true;
    this.cmdDot.IsSelectable = true;
    this.cmdDot.IsSelected = false;
    this.cmdDot.Location = new System.Drawing.Point(173, 3);
    this.cmdDot.LoggingEnabled = false;
    this.cmdDot.MirrorImage = false;
    this.cmdDot.Name = "cmdDot";
    this.cmdDot.Password_Category = null;
    this.cmdDot.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdDot.Password_Name = null;
    this.cmdDot.PrinterGroup_Category = null;
    this.cmdDot.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdDot.PrinterGroup_Name = null;
    this.cmdDot.Size = new System.Drawing.Size(79, 50);
    this.cmdDot.SupportedPrinter = null;
    this.cmdDot.TabIndex = 3;
    this.cmdDot.Text = ".";
    this.cmdDot.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.cmdDot.TextCorrection = 0;
    this.cmdDot.UpdateEnabled = true;
    this.cmdDot.UseMouseOver = false;
    this.cmdDot.UseVisualStyleBackColor = false;
    this.cmdDot.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton9
    // 
    this.flexButton9.AutoSize = true;
    this.flexButton9.BackColor = System.Drawing.Color.Transparent;
    this.flexButton9.ButtonImage = null;
    this.flexButton9.ButtonText = "0";
    this.flexButton9.CanGetFocus = false;
    this.flexButton9.CenterText = true;
    this.flexButton9.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton9.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton9.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton9.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton9.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton9.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton9.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton9.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton9.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton9.ControlText = "0";
    this.flexButton9.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton9.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton9.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton9.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton9.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton9.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton9.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton9.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton9.GradientPosition = 0.4F;
    this.flexButton9.ImageAboveText = false;
    this.flexButton9.IsAutoSizing = true;
    this.flexButton9.IsSelectable = true;
    this.flexButton9.IsSelected = false;
    this.flexButton9.Location = new System.Drawing.Point(3, 3);
    this.flexButton9.LoggingEnabled = false;
    this.flexButton9.MirrorImage = false;
    this.flexButton9.Name = "flexButton9";
    this.flexButton9.Password_Category = null;
    this.flexButton9.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton9.Password_Name = null;
    this.flexButton9.PrinterGroup_Category = null;
    this.flexButton9.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton9.PrinterGroup_Name = null;
    this.flexButton9.Size = new System.Drawing.Size(164, 50);
    this.flexButton9.SupportedPrinter = null;
    this.flexButton9.TabIndex = 2;
    this.flexButton9.Text = "0";
    this.flexButton9.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton9.TextCorrection = 0;
    this.flexButton9.UpdateEnabled = true;
    this.flexButton9.UseMouseOver = false;
    this.flexButton9.UseVisualStyleBackColor = false;
    this.flexButton9.Click += new System.EventHandler(this.ButtonClick);
    // 
    // numbersPanel
    // 
    this.numbersPanel.ColumnCount = 3;
    this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.Controls.Add(this.flexButton8, 2, 2);
    this.numbersPanel.Controls.Add(this.flexButton7, 1, 2);
    this.numbersPanel.Controls.Add(this.flexButton6, 0, 2);
    this.numbersPanel.Controls.Add(this.flexButton5, 2, 1);
    this.numbersPanel.Controls.Add(this.flexButton4, 1, 1);
    this.numbersPanel.Controls.Add(this.flexButton3, 0, 1);
    this.numbersPanel.Controls.Add(this.flexButton2, 2, 0);
    this.numbersPanel.Controls.Add(this.flexButton1, 1, 0);
    this.numbersPanel.Controls.Add(this.cmdNum0, 0, 0);
    this.numbersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
    this.numbersPanel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.numbersPanel.Location = new System.Drawing.Point(0, 41);
    this.numbersPanel.Margin = new System.Windows.Forms.Padding(0);
    this.numbersPanel.Name = "numbersPanel";
    this.numbersPanel.RowCount = 3;
    this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
    this.numbersPanel.Size = new System.Drawing.Size(255, 191);
    this.numbersPanel.TabIndex = 0;
    // 
    // flexButton8
    // 
    this.flexButton8.AutoSize = true;
    this.flexButton8.BackColor = System.Drawing.Color.Transparent;
    this.flexButton8.ButtonImage = null;
    this.flexButton8.ButtonText = "3";
    this.flexButton8.CanGetFocus = false;
    this.flexButton8.CenterText = true;
    this.flexButton8.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton8.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton8.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton8.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton8.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton8.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton8.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton8.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton8.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton8.ControlText = "3";
    this.flexButton8.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton8.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton8.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton8.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton8.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton8.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton8.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton8.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton8.GradientPosition = 0.4F;
    this.flexButton8.ImageAboveText = false;
    this.flexButton8.IsAutoSizing = true;
    this.flexButton8.IsSelectable = true;
    this.flexButton8.IsSelected = false;
    this.flexButton8.Location = new System.Drawing.Point(173, 129);
    this.flexButton8.LoggingEnabled = false;
    this.flexButton8.MirrorImage = false;
    this.flexButton8.Name = "flexButton8";
    this.flexButton8.Password_Category = null;
    this.flexButton8.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton8.Password_Name = null;
    this.flexButton8.PrinterGroup_Category = null;
    this.flexButton8.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton8.PrinterGroup_Name = null;
    this.flexButton8.Size = new System.Drawing.Size(79, 59);
    this.flexButton8.SupportedPrinter = null;
    this.flexButton8.TabIndex = 8;
    this.flexButton8.Text = "3";
    this.flexButton8.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton8.TextCorrection = 0;
    this.flexButton8.UpdateEnabled = true;
    this.flexButton8.UseMouseOver = false;
    this.flexButton8.UseVisualStyleBackColor = false;
    this.flexButton8.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton7
    // 
    this.flexButton7.AutoSize = true;
    this.flexButton7.BackColor = System.Drawing.Color.Transparent;
    this.flexButton7.ButtonImage = null;
    this.flexButton7.ButtonText = "2";
    this.flexButton7.CanGetFocus = false;
    this.flexButton7.CenterText = true;
    this.flexButton7.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton7.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton7.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton7.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton7.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton7.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton7.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton7.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton7.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton7.ControlText = "2";
    this.flexButton7.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton7.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton7.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton7.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton7.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton7.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton7.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton7.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton7.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton7.GradientPosition = 0.4F;
    this.flexButton7.ImageAboveText = false;
    this.flexButton7.IsAutoSizing = true;
    this.flexButton7.IsSelectable = true;
    this.flexButton7.IsSelected = false;
    this.flexButton7.Location = new System.Drawing.Point(88, 129);
    this.flexButton7.LoggingEnabled = false;
    this.flexButton7.MirrorImage = false;
    this.flexButton7.Name = "flexButton7";
    this.flexButton7.Password_Category = null;
    this.flexButton7.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton7.Password_Name = null;
    this.flexButton7.PrinterGroup_Category = null;
    this.flexButton7.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton7.PrinterGroup_Name = null;
    this.flexButton7.Size = new System.Drawing.Size(79, 59);
    this.flexButton7.SupportedPrinter = null;
    this.flexButton7.TabIndex = 7;
    this.flexButton7.Text = "2";
    this.flexButton7.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton7.TextCorrection = 0;
    this.flexButton7.UpdateEnabled = true;
    this.flexButton7.UseMouseOver = false;
    this.flexButton7.UseVisualStyleBackColor = false;
    this.flexButton7.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton6
    // 
    this.flexButton6.AutoSize = true;
    this.flexButton6.BackColor = System.Drawing.Color.Transparent;
    this.flexButton6.ButtonImage = null;
    this.flexButton6.ButtonText = "1";
    this.flexButton6.CanGetFocus = false;
    this.flexButton6.CenterText = true;
    this.flexButton6.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton6.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton6.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton6.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton6.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton6.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton6.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton6.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton6.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton6.ControlText = "1";
    this.flexButton6.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton6.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton6.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton6.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton6.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton6.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton6.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton6.GradientPosition = 0.4F;
    this.flexButton6.ImageAboveText = false;
    this.flexButton6.IsAutoSizing = true;
    this.flexButton6.IsSelectable = true;
    this.flexButton6.IsSelected = false;
    this.flexButton6.Location = new System.Drawing.Point(3, 129);
    this.flexButton6.LoggingEnabled = false;
    this.flexButton6.MirrorImage = false;
    this.flexButton6.Name = "flexButton6";
    this.flexButton6.Password_Category = null;
    this.flexButton6.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton6.Password_Name = null;
    this.flexButton6.PrinterGroup_Category = null;
    this.flexButton6.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton6.PrinterGroup_Name = null;
    this.flexButton6.Size = new System.Drawing.Size(79, 59);
    this.flexButton6.SupportedPrinter = null;
    this.flexButton6.TabIndex = 6;
    this.flexButton6.Text = "1";
    this.flexButton6.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton6.TextCorrection = 0;
    this.flexButton6.UpdateEnabled = true;
    this.flexButton6.UseMouseOver = false;
    this.flexButton6.UseVisualStyleBackColor = false;
    this.flexButton6.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton5
    // 
    this.flexButton5.AutoSize = true;
    this.flexButton5.BackColor = System.Drawing.Color.Transparent;
    this.flexButton5.ButtonImage = null;
    this.flexButton5.ButtonText = "6";
    this.flexButton5.CanGetFocus = false;
    this.flexButton5.CenterText = true;
    this.flexButton5.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton5.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton5.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton5.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton5.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton5.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton5.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton5.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton5.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton5.ControlText = "6";
    this.flexButton5.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton5.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton5.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton5.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton5.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton5.GradientPosition = 0.4F;
    this.flexButton5.ImageAboveText = false;
    this.flexButton5.IsAutoSizing = true;
    this.flexButton5.IsSelectable = true;
    this.flexButton5.IsSelected = false;
    this.flexButton5.Location = new System.Drawing.Point(173, 66);
    this.flexButton5.LoggingEnabled = false;
    this.flexButton5.MirrorImage = false;
    this.flexButton5.Name = "flexButton5";
    this.flexButton5.Password_Category = null;
    this.flexButton5.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton5.Password_Name = null;
    this.flexButton5.PrinterGroup_Category = null;
    this.flexButton5.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton5.PrinterGroup_Name = null;
    this.flexButton5.Size = new System.Drawing.Size(79, 57);
    this.flexButton5.SupportedPrinter = null;
    this.flexButton5.TabIndex = 5;
    this.flexButton5.Text = "6";
    this.flexButton5.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton5.TextCorrection = 0;
    this.flexButton5.UpdateEnabled = true;
    this.flexButton5.UseMouseOver = false;
    this.flexButton5.UseVisualStyleBackColor = false;
    this.flexButton5.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton4
    // 
    this.flexButton4.AutoSize = true;
    this.flexButton4.BackColor = System.Drawing.Color.Transparent;
    this.flexButton4.ButtonImage = null;
    this.flexButton4.ButtonText = "5";
    this.flexButton4.CanGetFocus = false;
    this.flexButton4.CenterText = true;
    this.flexButton4.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton4.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton4.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton4.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton4.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton4.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton4.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton4.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton4.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton4.ControlText = "5";
    this.flexButton4.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton4.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton4.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton4.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton4.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton4.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton4.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton4.GradientPosition = 0.4F;
    this.flexButton4.ImageAboveText = false;
    this.flexButton4.IsAutoSizing = true;
    this.flexButton4.IsSelectable = true;
    this.flexButton4.IsSelected = false;
    this.flexButton4.Location = new System.Drawing.Point(88, 66);
    this.flexButton4.LoggingEnabled = false;
    this.flexButton4.MirrorImage = false;
    this.flexButton4.Name = "flexButton4";
    this.flexButton4.Password_Category = null;
    this.flexButton4.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton4.Password_Name = null;
    this.flexButton4.PrinterGroup_Category = null;
    this.flexButton4.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton4.PrinterGroup_Name = null;
    this.flexButton4.Size = new System.Drawing.Size(79, 57);
    this.flexButton4.SupportedPrinter = null;
    this.flexButton4.TabIndex = 4;
    this.flexButton4.Text = "5";
    this.flexButton4.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton4.TextCorrection = 0;
    this.flexButton4.UpdateEnabled = true;
    this.flexButton4.UseMouseOver = false;
    this.flexButton4.UseVisualStyleBackColor = false;
    this.flexButton4.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton3
    // 
    this.flexButton3.AutoSize = true;
    this.flexButton3.BackColor = System.Drawing.Color.Transparent;
    this.flexButton3.ButtonImage = null;
    this.flexButton3.ButtonText = "4";
    this.flexButton3.CanGetFocus = false;
    this.flexButton3.CenterText = true;
    this.flexButton3.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton3.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton3.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton3.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton3.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton3.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton3.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton3.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton3.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton3.ControlText = "4";
    this.flexButton3.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton3.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton3.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton3.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton3.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton3.GradientPosition = 0.4F;
    this.flexButton3.ImageAboveText = false;
    this.flexButton3.IsAutoSizing = true;
    this.flexButton3.IsSelectable = true;
    this.flexButton3.IsSelected = false;
    this.flexButton3.Location = new System.Drawing.Point(3, 66);
    this.flexButton3.LoggingEnabled = false;
    this.flexButton3.MirrorImage = false;
    this.flexButton3.Name = "flexButton3";
    this.flexButton3.Password_Category = null;
    this.flexButton3.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton3.Password_Name = null;
    this.flexButton3.PrinterGroup_Category = null;
    this.flexButton3.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton3.PrinterGroup_Name = null;
    this.flexButton3.Size = new System.Drawing.Size(79, 57);
    this.flexButton3.SupportedPrinter = null;
    this.flexButton3.TabIndex = 3;
    this.flexButton3.Text = "4";
    this.flexButton3.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton3.TextCorrection = 0;
    this.flexButton3.UpdateEnabled = true;
    this.flexButton3.UseMouseOver = false;
    this.flexButton3.UseVisualStyleBackColor = false;
    this.flexButton3.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton2
    // 
    this.flexButton2.AutoSize = true;
    this.flexButton2.BackColor = System.Drawing.Color.Transparent;
    this.flexButton2.ButtonImage = null;
    this.flexButton2.ButtonText = "9";
    this.flexButton2.CanGetFocus = false;
    this.flexButton2.CenterText = true;
    this.flexButton2.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton2.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton2.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton2.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton2.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton2.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton2.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton2.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton2.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton2.ControlText = "9";
    this.flexButton2.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton2.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton2.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton2.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton2.GradientPosition = 0.4F;
    this.flexButton2.ImageAboveText = false;
    this.flexButton2.IsAutoSizing = true;
    this.flexButton2.IsSelectable = true;
    this.flexButton2.IsSelected = false;
    this.flexButton2.Location = new System.Drawing.Point(173, 3);
    this.flexButton2.LoggingEnabled = false;
    this.flexButton2.MirrorImage = false;
    this.flexButton2.Name = "flexButton2";
    this.flexButton2.Password_Category = null;
    this.flexButton2.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton2.Password_Name = null;
    this.flexButton2.PrinterGroup_Category = null;
    this.flexButton2.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton2.PrinterGroup_Name = null;
    this.flexButton2.Size = new System.Drawing.Size(79, 57);
    this.flexButton2.SupportedPrinter = null;
    this.flexButton2.TabIndex = 2;
    this.flexButton2.Text = "9";
    this.flexButton2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton2.TextCorrection = 0;
    this.flexButton2.UpdateEnabled = true;
    this.flexButton2.UseMouseOver = false;
    this.flexButton2.UseVisualStyleBackColor = false;
    this.flexButton2.Click += new System.EventHandler(this.ButtonClick);
    // 
    // flexButton1
    // 
    this.flexButton1.AutoSize = true;
    this.flexButton1.BackColor = System.Drawing.Color.Transparent;
    this.flexButton1.ButtonImage = null;
    this.flexButton1.ButtonText = "8";
    this.flexButton1.CanGetFocus = false;
    this.flexButton1.CenterText = true;
    this.flexButton1.Color = System.Drawing.SystemColors.ActiveCaption;
    this.flexButton1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.flexButton1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.flexButton1.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.flexButton1.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.flexButton1.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.flexButton1.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.flexButton1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.flexButton1.ControlText = "8";
    this.flexButton1.Cursor = System.Windows.Forms.Cursors.Hand;
    this.flexButton1.Dock = System.Windows.Forms.DockStyle.Fill;
    this.flexButton1.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.flexButton1.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.flexButton1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.flexButton1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.flexButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.flexButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.flexButton1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.flexButton1.GradientPosition = 0.4F;
    this.flexButton1.ImageAboveText = false;
    this.flexButton1.IsAutoSizing = true;
    this.flexButton1.IsSelectable = true;
    this.flexButton1.IsSelected = false;
    this.flexButton1.Location = new System.Drawing.Point(88, 3);
    this.flexButton1.LoggingEnabled = false;
    this.flexButton1.MirrorImage = false;
    this.flexButton1.Name = "flexButton1";
    this.flexButton1.Password_Category = null;
    this.flexButton1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton1.Password_Name = null;
    this.flexButton1.PrinterGroup_Category = null;
    this.flexButton1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.flexButton1.PrinterGroup_Name = null;
    this.flexButton1.Size = new System.Drawing.Size(79, 57);
    this.flexButton1.SupportedPrinter = null;
    this.flexButton1.TabIndex = 1;
    this.flexButton1.Text = "8";
    this.flexButton1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.flexButton1.TextCorrection = 0;
    this.flexButton1.UpdateEnabled = true;
    this.flexButton1.UseMouseOver = false;
    this.flexButton1.UseVisualStyleBackColor = false;
    this.flexButton1.Click += new System.EventHandler(this.ButtonClick);
    // 
    // cmdNum0
    // 
    this.cmdNum0.AutoSize = true;
    this.cmdNum0.BackColor = System.Drawing.Color.Transparent;
    this.cmdNum0.ButtonImage = null;
    this.cmdNum0.ButtonText = "7";
    this.cmdNum0.CanGetFocus = false;
    this.cmdNum0.CenterText = true;
    this.cmdNum0.Color = System.Drawing.SystemColors.ActiveCaption;
    this.cmdNum0.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.cmdNum0.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.cmdNum0.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.cmdNum0.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.cmdNum0.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.cmdNum0.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.cmdNum0.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.cmdNum0.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.cmdNum0.ControlText = "7";
    this.cmdNum0.Cursor = System.Windows.Forms.Cursors.Hand;
    this.cmdNum0.Dock = System.Windows.Forms.DockStyle.Fill;
    this.cmdNum0.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.cmdNum0.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.cmdNum0.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.cmdNum0.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.cmdNum0.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.cmdNum0.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    this.cmdNum0.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.cmdNum0.GradientPosition = 0.4F;
    this.cmdNum0.ImageAboveText = false;
    this.cmdNum0.IsAutoSizing = true;
    this.cmdNum0.IsSelectable = true;
    this.cmdNum0.IsSelected = false;
    this.cmdNum0.Location = new System.Drawing.Point(3, 3);
    this.cmdNum0.LoggingEnabled = false;
    this.cmdNum0.MirrorImage = false;
    this.cmdNum0.Name = "cmdNum0";
    this.cmdNum0.Password_Category = null;
    this.cmdNum0.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdNum0.Password_Name = null;
    this.cmdNum0.PrinterGroup_Category = null;
    this.cmdNum0.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdNum0.PrinterGroup_Name = null;
    this.cmdNum0.Size = new System.Drawing.Size(79, 57);
    this.cmdNum0.SupportedPrinter = null;
    this.cmdNum0.TabIndex = 0;
    this.cmdNum0.Text = "7";
    this.cmdNum0.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.cmdNum0.TextCorrection = 0;
    this.cmdNum0.UpdateEnabled = true;
    this.cmdNum0.UseMouseOver = false;
    this.cmdNum0.UseVisualStyleBackColor = false;
    this.cmdNum0.Click += new System.EventHandler(this.ButtonClick);
    // 
    // cmdDelete
    // 
    this.cmdDelete.AutoSize = true;
    this.cmdDelete.BackColor = System.Drawing.Color.Transparent;
    this.cmdDelete.BackImage = ac.Controls.Properties.Resources._001_23;
    this.cmdDelete.ButtonImage = ac.Controls.Properties.Resources._001_23;
    this.cmdDelete.ButtonText = null;
    this.cmdDelete.CanGetFocus = false;
    this.cmdDelete.CenterText = true;
    this.cmdDelete.Color = System.Drawing.SystemColors.ActiveCaption;
    this.cmdDelete.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
    this.cmdDelete.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
    this.cmdDelete.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
    this.cmdDelete.Color_Hover = System.Drawing.SystemColors.Highlight;
    this.cmdDelete.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
    this.cmdDelete.Color_Selected_Border = System.Drawing.Color.Yellow;
    this.cmdDelete.Color_Selected_Glow = System.Drawing.Color.Yellow;
    this.cmdDelete.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
    this.cmdDelete.ControlText = "";
    this.cmdDelete.Cursor = System.Windows.Forms.Cursors.Hand;
    this.cmdDelete.Dock = System.Windows.Forms.DockStyle.Fill;
    this.cmdDelete.FlatAppearance.BorderColor = System.Drawing.Color.White;
    this.cmdDelete.FlatAppearance.CheckedBackColor = System.Drawing.Color.White;
    this.cmdDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
    this.cmdDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
    this.cmdDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    this.cmdDelete.Font = new System.Drawing.Font("Tahoma", 14.25F);
    this.cmdDelete.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
    this.cmdDelete.GradientPosition = 0.4F;
    this.cmdDelete.ImageAboveText = false;
    this.cmdDelete.IsAutoSizing = true;
    this.cmdDelete.IsSelectable = false;
    this.cmdDelete.IsSelected = false;
    this.cmdDelete.Location = new System.Drawing.Point(0, 0);
    this.cmdDelete.LoggingEnabled = false;
    this.cmdDelete.Margin = new System.Windows.Forms.Padding(0);
    this.cmdDelete.MirrorImage = false;
    this.cmdDelete.Name = "cmdDelete";
    this.cmdDelete.Password_Category = null;
    this.cmdDelete.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdDelete.Password_Name = null;
    this.cmdDelete.PrinterGroup_Category = null;
    this.cmdDelete.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
    this.cmdDelete.PrinterGroup_Name = null;
    this.cmdDelete.Size = new System.Drawing.Size(255, 41);
    this.cmdDelete.SupportedPrinter = null;
    this.cmdDelete.TabIndex = 2;
    this.cmdDelete.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
    this.cmdDelete.TextCorrection = 0;
    this.cmdDelete.UpdateEnabled = true;
    this.cmdDelete.UseMouseOver = false;
    this.cmdDelete.UseVisualStyleBackColor = false;
    this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
    // 
    // TouchNumPad
    // 
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.AutoSize = true;
    this.BackColor = System.Drawing.SystemColors.ControlDark;
    this.Controls.Add(this.mainPanel1);
    this.Name = "TouchNumPad";
    this.Size = new System.Drawing.Size(255, 288);
    this.mainPanel1.ResumeLayout(false);
    this.mainPanel1.PerformLayout();
    this.panelDot.ResumeLayout(false);
    this.panelDot.PerformLayout();
    this.numbersPanel.ResumeLayout(false);
    this.numbersPanel.PerformLayout();
    this.ResumeLayout(false);

}
#endregion
    }
}
