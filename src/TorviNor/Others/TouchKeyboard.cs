/*
 * An on-screen keyboard control that types into the active application by sending keystrokes
 * through SendKeys. Twenty-six character keys are kept in a fixed order and relabelled from the
 * string array of a TouchPadCharSet. A press sends the key's current text, with SendKeys control
 * characters escaped. There are two top-level sets, letters and digits, and each has sub-sets: on
 * the letter set Shift shows capitals (one-shot or held), while on the digit set it pages through
 * a symbol page and pages of code-page-1252 characters. The click handlers share charsetIndex,
 * subsetIndex, isOnShift and isHoldingShift, and the constructor must register the keys and build
 * the sets before anything is displayed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorviNor.Buttons;
using System.Globalization;

namespace TorviNor.Others
{
	/// <summary>
	/// Summary description for TouchKeyboard.
	/// </summary>
	public class TouchKeyboard : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// tableLayoutPanel1 stacks four row panels. tableLayoutPanel2 holds the ten top keys and
		/// tableLayoutPanel3 the nine second-row keys. tableLayoutPanel4 holds Shift, seven keys
		/// and Backspace. tableLayoutPanel5 holds the set switch, space, lookup and arrow keys.
		/// </summary>
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel5;
		/// <summary>
		/// displayCharset(int) overwrites this key's caption with the symbol of the set a press
		/// would switch to.
		/// </summary>
		private FlexButton cmdNextCharSet;
		private TableLayoutPanel tableLayoutPanel4;
		private FlexButton flexButton27;
		private FlexButton flexButton26;
		private FlexButton cmdBack;
		private FlexButton flexButton24;
		private FlexButton flexButton23;
		private FlexButton flexButton22;
		/// <summary>
		/// While the digit set is paged, its image is replaced by text, and cmdNextCharSet_Click
		/// restores the image; IsSelected marks a held shift.
		/// </summary>
		private FlexButton cmdShift;
		private FlexButton flexButton20;
		private FlexButton flexButton19;
		private FlexButton flexButton18;
		private FlexButton flexButton17;
		private FlexButton flexButton16;
		private FlexButton flexButton15;
		private FlexButton flexButton13;
		private FlexButton flexButton11;
		private FlexButton flexButton12;
		private FlexButton flexButton14;
		private FlexButton flexButton10;
		private FlexButton flexButton9;
		private FlexButton flexButton8;
		private FlexButton flexButton7;
		private FlexButton flexButton6;
		private FlexButton flexButton5;
		private FlexButton flexButton4;
		private FlexButton flexButton3;
		private FlexButton flexButton2;
		private FlexButton flexButton1;
		
		//<member variables>
		private IContainer components = null;
		/// <summary>
		/// Holds the 26 character keys in the order registerDisplayableButtons adds them; entry i
		/// of a set's array is shown on buttons[i].
		/// </summary>
		private readonly List<FlexButton> buttons = new List<FlexButton>(26);
		/// <summary>
		/// initCharsets fills this with two top-level sets, letters at index 0 and digits at index
		/// 1; cmdShift_Click and cmdNextCharSet_Click test those indexes directly.
		/// </summary>
		private readonly List<TouchPadCharSet> Charsets = new List<TouchPadCharSet>(10);
		/// <summary>
		/// Index into Charsets of the set on display; it is assigned through CharsetIndex so that
		/// it wraps.
		/// </summary>
		private int charsetIndex;
		/// <summary>
		/// Becomes true on a second Shift press on the letter set, and keeps the capitals after
		/// each character is sent.
		/// </summary>
		private bool isHoldingShift;
		/// <summary>
		/// True while the letter set's capitals are shown; SendKey checks it together with
		/// isHoldingShift to decide whether to return to lower case.
		/// </summary>
		private bool isOnShift;
		/// <summary>
		/// Page of the digit set's SubCharsets that the next Shift press shows; -1 means the base
		/// digit set, and cmdNextCharSet_Click resets it to 0.
		/// </summary>
		private int subsetIndex;
		private FlexButton cmdLeft;
		private FlexButton cmdRight;
		private FlexButton flexButton32;
		private FlexButton cmdUnicode;
		/// <summary>
		/// The space key; its clicks go to spaceKey_Click rather than characterKey_Click.
		/// </summary>
		private FlexButton flexButton28;
		/// <summary>
		/// Static, so the value behind UsePrivateFont is shared by every keyboard instance.
		/// </summary>
		private static bool gb;
		//</member varialbles>

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, so the component container is
			// released only then; the base class runs in both cases.
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel5 = new TableLayoutPanel();
            cmdRight = new FlexButton();
            cmdNextCharSet = new FlexButton();
            cmdLeft = new FlexButton();
            flexButton28 = new FlexButton();
            cmdUnicode = new FlexButton();
            tableLayoutPanel4 = new TableLayoutPanel();
            flexButton27 = new FlexButton();
            flexButton26 = new FlexButton();
            cmdBack = new FlexButton();
            flexButton24 = new FlexButton();
            flexButton23 = new FlexButton();
            flexButton22 = new FlexButton();
            cmdShift = new FlexButton();
            flexButton20 = new FlexButton();
            flexButton19 = new FlexButton();
            tableLayoutPanel3 = new TableLayoutPanel();
            flexButton18 = new FlexButton();
            flexButton17 = new FlexButton();
            flexButton16 = new FlexButton();
            flexButton15 = new FlexButton();
            flexButton13 = new FlexButton();
            flexButton11 = new FlexButton();
            flexButton12 = new FlexButton();
            flexButton14 = new FlexButton();
            flexButton32 = new FlexButton();
            tableLayoutPanel2 = new TableLayoutPanel();
            flexButton10 = new FlexButton();
            flexButton9 = new FlexButton();
            flexButton8 = new FlexButton();
            flexButton7 = new FlexButton();
            flexButton6 = new FlexButton();
            flexButton5 = new FlexButton();
            flexButton4 = new FlexButton();
            flexButton3 = new FlexButton();
            flexButton2 = new FlexButton();
            flexButton1 = new FlexButton();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel5.SuspendLayout();
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel3.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel5, 0, 3);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel4, 0, 2);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 4;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            tableLayoutPanel1.Size = new Size(518, 213);
            tableLayoutPanel1.TabIndex = 0;
            
            tableLayoutPanel5.BackColor = Color.Transparent;
            tableLayoutPanel5.ColumnCount = 5;
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.77853F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 61.30346F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.99796F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.99796F));
            tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 57F));
            tableLayoutPanel5.Controls.Add(cmdRight, 4, 0);
            tableLayoutPanel5.Controls.Add(cmdNextCharSet, 0, 0);
            tableLayoutPanel5.Controls.Add(cmdLeft, 3, 0);
            tableLayoutPanel5.Controls.Add(flexButton28, 1, 0);
            tableLayoutPanel5.Controls.Add(cmdUnicode, 2, 0);
            tableLayoutPanel5.Dock = DockStyle.Fill;
            tableLayoutPanel5.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel5.Location = new Point(3, 162);
            tableLayoutPanel5.Name = "tableLayoutPanel5";
            tableLayoutPanel5.RowCount = 1;
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 48F));
            tableLayoutPanel5.Size = new Size(512, 48);
            tableLayoutPanel5.TabIndex = 3;
            
            cmdRight.AutoSize = true;
            cmdRight.BackColor = Color.Transparent;
            cmdRight.BackImage = ac.Controls.Properties.Resources._001_25;
            cmdRight.ButtonImage = ac.Controls.Properties.Resources._001_25;
            cmdRight.ButtonText = null;
            cmdRight.CanGetFocus = false;
            cmdRight.CenterText = true;
            cmdRight.Color = SystemColors.ActiveCaption;
            cmdRight.Color_Border = SystemColors.ControlDarkDark;
            cmdRight.Color_Disabled = SystemColors.InactiveCaption;
            cmdRight.Color_Glow = SystemColors.InactiveCaption;
            cmdRight.Color_Hover = SystemColors.Highlight;
            cmdRight.Color_Selected = Color.RoyalBlue;
            cmdRight.Color_Selected_Border = Color.Yellow;
            cmdRight.Color_Selected_Glow = Color.Yellow;
            cmdRight.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdRight.ControlText = "";
            cmdRight.Cursor = Cursors.Hand;
            cmdRight.Dock = DockStyle.Fill;
            cmdRight.DriverAssignmentKeys = null;
            cmdRight.FlatAppearance.BorderColor = Color.White;
            cmdRight.FlatAppearance.CheckedBackColor = Color.White;
            cmdRight.FlatAppearance.MouseDownBackColor = Color.White;
            cmdRight.FlatAppearance.MouseOverBackColor = Color.White;
            cmdRight.FlatStyle = FlatStyle.Flat;
            cmdRight.Font = new Font("Tahoma", 14.25F);
            cmdRight.ForeColor = SystemColors.ActiveCaptionText;
            cmdRight.GradientPosition = 0.4F;
            cmdRight.ImageAboveText = false;
            cmdRight.IsAutoSizing = true;
            cmdRight.IsSelectable = false;
            cmdRight.IsSelected = false;
            cmdRight.Location = new Point(457, 3);
            cmdRight.LoggingEnabled = false;
            cmdRight.MirrorImage = false;
            cmdRight.Name = "cmdRight";
            cmdRight.Password_Category = null;
            cmdRight.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdRight.Password_Name = null;
            cmdRight.PrinterGroup_Category = null;
            cmdRight.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdRight.PrinterGroup_Name = null;
            cmdRight.Size = new Size(52, 42);
            cmdRight.SupportedPrinter = null;
            cmdRight.TabIndex = 10;
            cmdRight.TextColor = Color.FromArgb(32, 77, 137);
            cmdRight.TextCorrection = 0;
            cmdRight.UpdateEnabled = true;
            cmdRight.UseMouseOver = true;
            cmdRight.UseVisualStyleBackColor = false;
            cmdRight.Click += cmdRight_Click;
            
            cmdNextCharSet.AutoSize = true;
            cmdNextCharSet.BackColor = Color.Transparent;
            cmdNextCharSet.ButtonImage = null;
            cmdNextCharSet.ButtonText = "...";
            cmdNextCharSet.CanGetFocus = false;
            cmdNextCharSet.CenterText = true;
            cmdNextCharSet.Color = SystemColors.ActiveCaption;
            cmdNextCharSet.Color_Border = SystemColors.ControlDarkDark;
            cmdNextCharSet.Color_Disabled = SystemColors.InactiveCaption;
            cmdNextCharSet.Color_Glow = SystemColors.InactiveCaption;
            cmdNextCharSet.Color_Hover = SystemColors.Highlight;
            cmdNextCharSet.Color_Selected = Color.RoyalBlue;
            cmdNextCharSet.Color_Selected_Border = Color.Yellow;
            cmdNextCharSet.Color_Selected_Glow = Color.Yellow;
            cmdNextCharSet.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdNextCharSet.ControlText = "...";
            cmdNextCharSet.Cursor = Cursors.Hand;
            cmdNextCharSet.Dock = DockStyle.Fill;
            cmdNextCharSet.DriverAssignmentKeys = null;
            cmdNextCharSet.FlatAppearance.BorderColor = Color.White;
            cmdNextCharSet.FlatAppearance.CheckedBackColor = Color.White;
            cmdNextCharSet.FlatAppearance.MouseDownBackColor = Color.White;
            cmdNextCharSet.FlatAppearance.MouseOverBackColor = Color.White;
            cmdNextCharSet.FlatStyle = FlatStyle.Flat;
            cmdNextCharSet.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdNextCharSet.ForeColor = SystemColors.ActiveCaptionText;
            cmdNextCharSet.GradientPosition = 0.4F;
            cmdNextCharSet.ImageAboveText = false;
            cmdNextCharSet.IsAutoSizing = true;
            cmdNextCharSet.IsSelectable = false;
            cmdNextCharSet.IsSelected = false;
            cmdNextCharSet.Location = new Point(3, 3);
            cmdNextCharSet.LoggingEnabled = false;
            cmdNextCharSet.Margin = new Padding(3, 3, 6, 3);
            cmdNextCharSet.MirrorImage = false;
            cmdNextCharSet.Name = "cmdNextCharSet";
            cmdNextCharSet.Password_Category = null;
            cmdNextCharSet.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdNextCharSet.Password_Name = null;
            cmdNextCharSet.PrinterGroup_Category = null;
            cmdNextCharSet.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdNextCharSet.PrinterGroup_Name = null;
            cmdNextCharSet.Size = new Size(67, 42);
            cmdNextCharSet.SupportedPrinter = null;
            cmdNextCharSet.TabIndex = 5;
            cmdNextCharSet.Text = "...";
            cmdNextCharSet.TextColor = Color.FromArgb(255, 192, 128);
            cmdNextCharSet.TextCorrection = 0;
            cmdNextCharSet.UpdateEnabled = true;
            cmdNextCharSet.UseMouseOver = true;
            cmdNextCharSet.UseVisualStyleBackColor = false;
            cmdNextCharSet.Click += cmdNextCharSet_Click;
            
            cmdLeft.AutoSize = true;
            cmdLeft.BackColor = Color.Transparent;
            cmdLeft.BackImage = ac.Controls.Properties.Resources._001_27;
            cmdLeft.ButtonImage = ac.Controls.Properties.Resources._001_27;
            cmdLeft.ButtonText = null;
            cmdLeft.CanGetFocus = false;
            cmdLeft.CenterText = true;
            cmdLeft.Color = SystemColors.ActiveCaption;
            cmdLeft.Color_Border = SystemColors.ControlDarkDark;
            cmdLeft.Color_Disabled = SystemColors.InactiveCaption;
            cmdLeft.Color_Glow = SystemColors.InactiveCaption;
            cmdLeft.Color_Hover = SystemColors.Highlight;
            cmdLeft.Color_Selected = Color.RoyalBlue;
            cmdLeft.Color_Selected_Border = Color.Yellow;
            cmdLeft.Color_Selected_Glow = Color.Yellow;
            cmdLeft.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdLeft.ControlText = "";
            cmdLeft.Cursor = Cursors.Hand;
            cmdLeft.Dock = DockStyle.Fill;
            cmdLeft.DriverAssignmentKeys = null;
            cmdLeft.FlatAppearance.BorderColor = Color.White;
            cmdLeft.FlatAppearance.CheckedBackColor = Color.White;
            cmdLeft.FlatAppearance.MouseDownBackColor = Color.White;
            cmdLeft.FlatAppearance.MouseOverBackColor = Color.White;
            cmdLeft.FlatStyle = FlatStyle.Flat;
            cmdLeft.Font = new Font("Tahoma", 14.25F);
            cmdLeft.ForeColor = SystemColors.ActiveCaptionText;
            cmdLeft.GradientPosition = 0.4F;
            cmdLeft.ImageAboveText = false;
            cmdLeft.IsAutoSizing = true;
            cmdLeft.IsSelectable = false;
            cmdLeft.IsSelected = false;
            cmdLeft.Location = new Point(407, 3);
            cmdLeft.LoggingEnabled = false;
            cmdLeft.MirrorImage = false;
            cmdLeft.Name = "cmdLeft";
            cmdLeft.Password_Category = null;
            cmdLeft.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdLeft.Password_Name = null;
            cmdLeft.PrinterGroup_Category = null;
            cmdLeft.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdLeft.PrinterGroup_Name = null;
            cmdLeft.Size = new Size(44, 42);
            cmdLeft.SupportedPrinter = null;
            cmdLeft.TabIndex = 11;
            cmdLeft.TextColor = Color.FromArgb(32, 77, 137);
            cmdLeft.TextCorrection = 0;
            cmdLeft.UpdateEnabled = true;
            cmdLeft.UseMouseOver = true;
            cmdLeft.UseVisualStyleBackColor = false;
            cmdLeft.Click += cmdLeft_Click;
            
            flexButton28.AutoSize = true;
            flexButton28.BackColor = Color.Transparent;
            flexButton28.ButtonImage = null;
            flexButton28.ButtonText = "";
            flexButton28.CanGetFocus = false;
            flexButton28.CenterText = true;
            flexButton28.Color = SystemColors.ActiveCaption;
            flexButton28.Color_Border = SystemColors.ControlDarkDark;
            flexButton28.Color_Disabled = SystemColors.InactiveCaption;
            flexButton28.Color_Glow = SystemColors.InactiveCaption;
            flexButton28.Color_Hover = SystemColors.Highlight;
            flexButton28.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton28.Color_Selected_Border = Color.Yellow;
            flexButton28.Color_Selected_Glow = Color.Yellow;
            flexButton28.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton28.ControlText = "space";
            flexButton28.Cursor = Cursors.Hand;
            flexButton28.Dock = DockStyle.Fill;
            flexButton28.DriverAssignmentKeys = null;
            flexButton28.FlatAppearance.BorderColor = Color.White;
            flexButton28.FlatAppearance.CheckedBackColor = Color.White;
            flexButton28.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton28.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton28.FlatStyle = FlatStyle.Flat;
            flexButton28.Font = new Font("Tahoma", 14.25F);
            flexButton28.ForeColor = SystemColors.ActiveCaptionText;
            flexButton28.GradientPosition = 0.4F;
            flexButton28.ImageAboveText = false;
            flexButton28.IsAutoSizing = true;
            flexButton28.IsSelectable = true;
            flexButton28.IsSelected = false;
            flexButton28.Location = new Point(77, 1);
            flexButton28.LoggingEnabled = false;
            flexButton28.Margin = new Padding(1);
            flexButton28.MirrorImage = false;
            flexButton28.Name = "flexButton28";
            flexButton28.Password_Category = null;
            flexButton28.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton28.Password_Name = null;
            flexButton28.PrinterGroup_Category = null;
            flexButton28.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton28.PrinterGroup_Name = null;
            flexButton28.Size = new Size(276, 46);
            flexButton28.SupportedPrinter = null;
            flexButton28.TabIndex = 4;
            flexButton28.Text = "space";
            flexButton28.TextColor = Color.CornflowerBlue;
            flexButton28.TextCorrection = 0;
            flexButton28.UpdateEnabled = true;
            flexButton28.UseMouseOver = true;
            flexButton28.UseVisualStyleBackColor = false;
            flexButton28.Click += spaceKey_Click;
            
            cmdUnicode.AutoSize = true;
            cmdUnicode.BackColor = Color.Transparent;
            cmdUnicode.BackImage = ac.Controls.Properties.Resources._001_53;
            cmdUnicode.ButtonImage = ac.Controls.Properties.Resources._001_53;
            cmdUnicode.ButtonText = null;
            cmdUnicode.CanGetFocus = false;
            cmdUnicode.CenterText = true;
            cmdUnicode.Color = SystemColors.ActiveCaption;
            cmdUnicode.Color_Border = SystemColors.ControlDarkDark;
            cmdUnicode.Color_Disabled = SystemColors.InactiveCaption;
            cmdUnicode.Color_Glow = SystemColors.InactiveCaption;
            cmdUnicode.Color_Hover = SystemColors.Highlight;
            cmdUnicode.Color_Selected = Color.RoyalBlue;
            cmdUnicode.Color_Selected_Border = Color.Yellow;
            cmdUnicode.Color_Selected_Glow = Color.Yellow;
            cmdUnicode.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdUnicode.ControlText = "";
            cmdUnicode.Cursor = Cursors.Hand;
            cmdUnicode.Dock = DockStyle.Fill;
            cmdUnicode.DriverAssignmentKeys = null;
            cmdUnicode.FlatAppearance.BorderColor = Color.White;
            cmdUnicode.FlatAppearance.CheckedBackColor = Color.White;
            cmdUnicode.FlatAppearance.MouseDownBackColor = Color.White;
            cmdUnicode.FlatAppearance.MouseOverBackColor = Color.White;
            cmdUnicode.FlatStyle = FlatStyle.Flat;
            cmdUnicode.Font = new Font("Tahoma", 14.25F);
            cmdUnicode.ForeColor = SystemColors.ActiveCaptionText;
            cmdUnicode.GradientPosition = 0.4F;
            cmdUnicode.ImageAboveText = false;
            cmdUnicode.IsAutoSizing = true;
            cmdUnicode.IsSelectable = false;
            cmdUnicode.IsSelected = false;
            cmdUnicode.Location = new Point(357, 3);
            cmdUnicode.LoggingEnabled = false;
            cmdUnicode.MirrorImage = false;
            cmdUnicode.Name = "cmdUnicode";
            cmdUnicode.Password_Category = null;
            cmdUnicode.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdUnicode.Password_Name = null;
            cmdUnicode.PrinterGroup_Category = null;
            cmdUnicode.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdUnicode.PrinterGroup_Name = null;
            cmdUnicode.Size = new Size(44, 42);
            cmdUnicode.SupportedPrinter = null;
            cmdUnicode.TabIndex = 12;
            cmdUnicode.TextColor = Color.FromArgb(32, 77, 137);
            cmdUnicode.TextCorrection = 0;
            cmdUnicode.UpdateEnabled = true;
            cmdUnicode.UseMouseOver = true;
            cmdUnicode.UseVisualStyleBackColor = false;
            cmdUnicode.Click += cmdUnicode_Click;
            
            tableLayoutPanel4.BackColor = Color.Transparent;
            tableLayoutPanel4.ColumnCount = 9;
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutPanel4.Controls.Add(flexButton27, 6, 0);
            tableLayoutPanel4.Controls.Add(flexButton26, 5, 0);
            tableLayoutPanel4.Controls.Add(cmdBack, 8, 0);
            tableLayoutPanel4.Controls.Add(flexButton24, 7, 0);
            tableLayoutPanel4.Controls.Add(flexButton23, 4, 0);
            tableLayoutPanel4.Controls.Add(flexButton22, 1, 0);
            tableLayoutPanel4.Controls.Add(cmdShift, 0, 0);
            tableLayoutPanel4.Controls.Add(flexButton20, 3, 0);
            tableLayoutPanel4.Controls.Add(flexButton19, 2, 0);
            tableLayoutPanel4.Dock = DockStyle.Fill;
            tableLayoutPanel4.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel4.Location = new Point(3, 109);
            tableLayoutPanel4.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel4.Name = "tableLayoutPanel4";
            tableLayoutPanel4.RowCount = 1;
            tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel4.Size = new Size(512, 49);
            tableLayoutPanel4.TabIndex = 2;
            
            flexButton27.AutoSize = true;
            flexButton27.BackColor = Color.Transparent;
            flexButton27.ButtonImage = null;
            flexButton27.ButtonText = null;
            flexButton27.CanGetFocus = false;
            flexButton27.CenterText = true;
            flexButton27.Color = SystemColors.ActiveCaption;
            flexButton27.Color_Border = SystemColors.ControlDarkDark;
            flexButton27.Color_Disabled = SystemColors.InactiveCaption;
            flexButton27.Color_Glow = SystemColors.InactiveCaption;
            flexButton27.Color_Hover = SystemColors.Highlight;
            flexButton27.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton27.Color_Selected_Border = Color.Yellow;
            flexButton27.Color_Selected_Glow = Color.Yellow;
            flexButton27.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton27.ControlText = "";
            flexButton27.Cursor = Cursors.Hand;
            flexButton27.Dock = DockStyle.Fill;
            flexButton27.DriverAssignmentKeys = null;
            flexButton27.FlatAppearance.BorderColor = Color.White;
            flexButton27.FlatAppearance.CheckedBackColor = Color.White;
            flexButton27.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton27.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton27.FlatStyle = FlatStyle.Flat;
            flexButton27.Font = new Font("Tahoma", 14.25F);
            flexButton27.ForeColor = SystemColors.ActiveCaptionText;
            flexButton27.GradientPosition = 0.4F;
            flexButton27.ImageAboveText = false;
            flexButton27.IsAutoSizing = true;
            flexButton27.IsSelectable = true;
            flexButton27.IsSelected = false;
            flexButton27.Location = new Point(332, 1);
            flexButton27.LoggingEnabled = false;
            flexButton27.Margin = new Padding(1);
            flexButton27.MirrorImage = false;
            flexButton27.Name = "flexButton27";
            flexButton27.Password_Category = null;
            flexButton27.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton27.Password_Name = null;
            flexButton27.PrinterGroup_Category = null;
            flexButton27.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton27.PrinterGroup_Name = null;
            flexButton27.Size = new Size(49, 47);
            flexButton27.SupportedPrinter = null;
            flexButton27.TabIndex = 12;
            flexButton27.TextColor = Color.FromArgb(32, 77, 137);
            flexButton27.TextCorrection = 0;
            flexButton27.UpdateEnabled = true;
            flexButton27.UseMouseOver = true;
            flexButton27.UseVisualStyleBackColor = false;
            flexButton27.Click += characterKey_Click;
            
            flexButton26.AutoSize = true;
            flexButton26.BackColor = Color.Transparent;
            flexButton26.ButtonImage = null;
            flexButton26.ButtonText = null;
            flexButton26.CanGetFocus = false;
            flexButton26.CenterText = true;
            flexButton26.Color = SystemColors.ActiveCaption;
            flexButton26.Color_Border = SystemColors.ControlDarkDark;
            flexButton26.Color_Disabled = SystemColors.InactiveCaption;
            flexButton26.Color_Glow = SystemColors.InactiveCaption;
            flexButton26.Color_Hover = SystemColors.Highlight;
            flexButton26.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton26.Color_Selected_Border = Color.Yellow;
            flexButton26.Color_Selected_Glow = Color.Yellow;
            flexButton26.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton26.ControlText = "";
            flexButton26.Cursor = Cursors.Hand;
            flexButton26.Dock = DockStyle.Fill;
            flexButton26.DriverAssignmentKeys = null;
            flexButton26.FlatAppearance.BorderColor = Color.White;
            flexButton26.FlatAppearance.CheckedBackColor = Color.White;
            flexButton26.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton26.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton26.FlatStyle = FlatStyle.Flat;
            flexButton26.Font = new Font("Tahoma", 14.25F);
            flexButton26.ForeColor = SystemColors.ActiveCaptionText;
            flexButton26.GradientPosition = 0.4F;
            flexButton26.ImageAboveText = false;
            flexButton26.IsAutoSizing = true;
            flexButton26.IsSelectable = true;
            flexButton26.IsSelected = false;
            flexButton26.Location = new Point(281, 1);
            flexButton26.LoggingEnabled = false;
            flexButton26.Margin = new Padding(1);
            flexButton26.MirrorImage = false;
            flexButton26.Name = "flexButton26";
            flexButton26.Password_Category = null;
            flexButton26.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton26.Password_Name = null;
            flexButton26.PrinterGroup_Category = null;
            flexButton26.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton26.PrinterGroup_Name = null;
            flexButton26.Size = new Size(49, 47);
            flexButton26.SupportedPrinter = null;
            flexButton26.TabIndex = 11;
            flexButton26.TextColor = Color.FromArgb(32, 77, 137);
            flexButton26.TextCorrection = 0;
            flexButton26.UpdateEnabled = true;
            flexButton26.UseMouseOver = true;
            flexButton26.UseVisualStyleBackColor = false;
            flexButton26.Click += characterKey_Click;
            
            cmdBack.AutoSize = true;
            cmdBack.BackColor = Color.Transparent;
            cmdBack.BackImage = ac.Controls.Properties.Resources._001_23;
            cmdBack.ButtonImage = ac.Controls.Properties.Resources._001_23;
            cmdBack.ButtonText = null;
            cmdBack.CanGetFocus = false;
            cmdBack.CenterText = true;
            cmdBack.Color = SystemColors.ActiveCaption;
            cmdBack.Color_Border = SystemColors.ControlDarkDark;
            cmdBack.Color_Disabled = SystemColors.InactiveCaption;
            cmdBack.Color_Glow = SystemColors.InactiveCaption;
            cmdBack.Color_Hover = SystemColors.Highlight;
            cmdBack.Color_Selected = Color.RoyalBlue;
            cmdBack.Color_Selected_Border = Color.Yellow;
            cmdBack.Color_Selected_Glow = Color.Yellow;
            cmdBack.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdBack.ControlText = "";
            cmdBack.Cursor = Cursors.Hand;
            cmdBack.Dock = DockStyle.Fill;
            cmdBack.DriverAssignmentKeys = null;
            cmdBack.FlatAppearance.BorderColor = Color.White;
            cmdBack.FlatAppearance.CheckedBackColor = Color.White;
            cmdBack.FlatAppearance.MouseDownBackColor = Color.White;
            cmdBack.FlatAppearance.MouseOverBackColor = Color.White;
            cmdBack.FlatStyle = FlatStyle.Flat;
            cmdBack.Font = new Font("Tahoma", 14.25F);
            cmdBack.ForeColor = SystemColors.ActiveCaptionText;
            cmdBack.GradientPosition = 0.4F;
            cmdBack.ImageAboveText = false;
            cmdBack.IsAutoSizing = true;
            cmdBack.IsSelectable = false;
            cmdBack.IsSelected = false;
            cmdBack.Location = new Point(439, 3);
            cmdBack.LoggingEnabled = false;
            cmdBack.Margin = new Padding(6, 3, 3, 3);
            cmdBack.MirrorImage = false;
            cmdBack.Name = "cmdBack";
            cmdBack.Password_Category = null;
            cmdBack.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdBack.Password_Name = null;
            cmdBack.PrinterGroup_Category = null;
            cmdBack.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdBack.PrinterGroup_Name = null;
            cmdBack.Size = new Size(70, 43);
            cmdBack.SupportedPrinter = null;
            cmdBack.TabIndex = 10;
            cmdBack.TextColor = Color.FromArgb(32, 77, 137);
            cmdBack.TextCorrection = 0;
            cmdBack.UpdateEnabled = true;
            cmdBack.UseMouseOver = true;
            cmdBack.UseVisualStyleBackColor = false;
            cmdBack.Click += cmdBack_Click;
            
            flexButton24.AutoSize = true;
            flexButton24.BackColor = Color.Transparent;
            flexButton24.ButtonImage = null;
            flexButton24.ButtonText = null;
            flexButton24.CanGetFocus = false;
            flexButton24.CenterText = true;
            flexButton24.Color = SystemColors.ActiveCaption;
            flexButton24.Color_Border = SystemColors.ControlDarkDark;
            flexButton24.Color_Disabled = SystemColors.InactiveCaption;
            flexButton24.Color_Glow = SystemColors.InactiveCaption;
            flexButton24.Color_Hover = SystemColors.Highlight;
            flexButton24.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton24.Color_Selected_Border = Color.Yellow;
            flexButton24.Color_Selected_Glow = Color.Yellow;
            flexButton24.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton24.ControlText = "";
            flexButton24.Cursor = Cursors.Hand;
            flexButton24.Dock = DockStyle.Fill;
            flexButton24.DriverAssignmentKeys = null;
            flexButton24.FlatAppearance.BorderColor = Color.White;
            flexButton24.FlatAppearance.CheckedBackColor = Color.White;
            flexButton24.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton24.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton24.FlatStyle = FlatStyle.Flat;
            flexButton24.Font = new Font("Tahoma", 14.25F);
            flexButton24.ForeColor = SystemColors.ActiveCaptionText;
            flexButton24.GradientPosition = 0.4F;
            flexButton24.ImageAboveText = false;
            flexButton24.IsAutoSizing = true;
            flexButton24.IsSelectable = true;
            flexButton24.IsSelected = false;
            flexButton24.Location = new Point(383, 1);
            flexButton24.LoggingEnabled = false;
            flexButton24.Margin = new Padding(1);
            flexButton24.MirrorImage = false;
            flexButton24.Name = "flexButton24";
            flexButton24.Password_Category = null;
            flexButton24.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton24.Password_Name = null;
            flexButton24.PrinterGroup_Category = null;
            flexButton24.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton24.PrinterGroup_Name = null;
            flexButton24.Size = new Size(49, 47);
            flexButton24.SupportedPrinter = null;
            flexButton24.TabIndex = 9;
            flexButton24.TextColor = Color.FromArgb(32, 77, 137);
            flexButton24.TextCorrection = 0;
            flexButton24.UpdateEnabled = true;
            flexButton24.UseMouseOver = true;
            flexButton24.UseVisualStyleBackColor = false;
            flexButton24.Click += characterKey_Click;
            
            flexButton23.AutoSize = true;
            flexButton23.BackColor = Color.Transparent;
            flexButton23.ButtonImage = null;
            flexButton23.ButtonText = null;
            flexButton23.CanGetFocus = false;
            flexButton23.CenterText = true;
            flexButton23.Color = SystemColors.ActiveCaption;
            flexButton23.Color_Border = SystemColors.ControlDarkDark;
            flexButton23.Color_Disabled = SystemColors.InactiveCaption;
            flexButton23.Color_Glow = SystemColors.InactiveCaption;
            flexButton23.Color_Hover = SystemColors.Highlight;
            flexButton23.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton23.Color_Selected_Border = Color.Yellow;
            flexButton23.Color_Selected_Glow = Color.Yellow;
            flexButton23.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton23.ControlText = "";
            flexButton23.Cursor = Cursors.Hand;
            flexButton23.Dock = DockStyle.Fill;
            flexButton23.DriverAssignmentKeys = null;
            flexButton23.FlatAppearance.BorderColor = Color.White;
            flexButton23.FlatAppearance.CheckedBackColor = Color.White;
            flexButton23.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton23.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton23.FlatStyle = FlatStyle.Flat;
            flexButton23.Font = new Font("Tahoma", 14.25F);
            flexButton23.ForeColor = SystemColors.ActiveCaptionText;
            flexButton23.GradientPosition = 0.4F;
            flexButton23.ImageAboveText = false;
            flexButton23.IsAutoSizing = true;
            flexButton23.IsSelectable = true;
            flexButton23.IsSelected = false;
            flexButton23.Location = new Point(230, 1);
            flexButton23.LoggingEnabled = false;
            flexButton23.Margin = new Padding(1);
            flexButton23.MirrorImage = false;
            flexButton23.Name = "flexButton23";
            flexButton23.Password_Category = null;
            flexButton23.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton23.Password_Name = null;
            flexButton23.PrinterGroup_Category = null;
            flexButton23.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton23.PrinterGroup_Name = null;
            flexButton23.Size = new Size(49, 47);
            flexButton23.SupportedPrinter = null;
            flexButton23.TabIndex = 8;
            flexButton23.TextColor = Color.FromArgb(32, 77, 137);
            flexButton23.TextCorrection = 0;
            flexButton23.UpdateEnabled = true;
            flexButton23.UseMouseOver = true;
            flexButton23.UseVisualStyleBackColor = false;
            flexButton23.Click += characterKey_Click;
            
            flexButton22.AutoSize = true;
            flexButton22.BackColor = Color.Transparent;
            flexButton22.ButtonImage = null;
            flexButton22.ButtonText = null;
            flexButton22.CanGetFocus = false;
            flexButton22.CenterText = true;
            flexButton22.Color = SystemColors.ActiveCaption;
            flexButton22.Color_Border = SystemColors.ControlDarkDark;
            flexButton22.Color_Disabled = SystemColors.InactiveCaption;
            flexButton22.Color_Glow = SystemColors.InactiveCaption;
            flexButton22.Color_Hover = SystemColors.Highlight;
            flexButton22.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton22.Color_Selected_Border = Color.Yellow;
            flexButton22.Color_Selected_Glow = Color.Yellow;
            flexButton22.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton22.ControlText = "";
            flexButton22.Cursor = Cursors.Hand;
            flexButton22.Dock = DockStyle.Fill;
            flexButton22.DriverAssignmentKeys = null;
            flexButton22.FlatAppearance.BorderColor = Color.White;
            flexButton22.FlatAppearance.CheckedBackColor = Color.White;
            flexButton22.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton22.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton22.FlatStyle = FlatStyle.Flat;
            flexButton22.Font = new Font("Tahoma", 14.25F);
            flexButton22.ForeColor = SystemColors.ActiveCaptionText;
            flexButton22.GradientPosition = 0.4F;
            flexButton22.ImageAboveText = false;
            flexButton22.IsAutoSizing = true;
            flexButton22.IsSelectable = true;
            flexButton22.IsSelected = false;
            flexButton22.Location = new Point(77, 1);
            flexButton22.LoggingEnabled = false;
            flexButton22.Margin = new Padding(1);
            flexButton22.MirrorImage = false;
            flexButton22.Name = "flexButton22";
            flexButton22.Password_Category = null;
            flexButton22.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton22.Password_Name = null;
            flexButton22.PrinterGroup_Category = null;
            flexButton22.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton22.PrinterGroup_Name = null;
            flexButton22.Size = new Size(49, 47);
            flexButton22.SupportedPrinter = null;
            flexButton22.TabIndex = 7;
            flexButton22.TextColor = Color.FromArgb(32, 77, 137);
            flexButton22.TextCorrection = 0;
            flexButton22.UpdateEnabled = true;
            flexButton22.UseMouseOver = true;
            flexButton22.UseVisualStyleBackColor = false;
            flexButton22.Click += characterKey_Click;
            
            cmdShift.BackColor = Color.Transparent;
            cmdShift.BackImage = ac.Controls.Properties.Resources.Shift;
            cmdShift.ButtonImage = ac.Controls.Properties.Resources.Shift;
            cmdShift.ButtonText = null;
            cmdShift.CanGetFocus = false;
            cmdShift.CenterText = true;
            cmdShift.Color = SystemColors.ActiveCaption;
            cmdShift.Color_Border = SystemColors.ControlDarkDark;
            cmdShift.Color_Disabled = SystemColors.InactiveCaption;
            cmdShift.Color_Glow = SystemColors.InactiveCaption;
            cmdShift.Color_Hover = SystemColors.Highlight;
            cmdShift.Color_Selected = Color.FromArgb(255, 192, 128);
            cmdShift.Color_Selected_Border = Color.Yellow;
            cmdShift.Color_Selected_Glow = Color.Yellow;
            cmdShift.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            cmdShift.ControlText = "";
            cmdShift.Cursor = Cursors.Hand;
            cmdShift.Dock = DockStyle.Fill;
            cmdShift.DriverAssignmentKeys = null;
            cmdShift.FlatAppearance.BorderColor = Color.White;
            cmdShift.FlatAppearance.CheckedBackColor = Color.White;
            cmdShift.FlatAppearance.MouseDownBackColor = Color.White;
            cmdShift.FlatAppearance.MouseOverBackColor = Color.White;
            cmdShift.FlatStyle = FlatStyle.Flat;
            cmdShift.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdShift.ForeColor = SystemColors.ActiveCaptionText;
            cmdShift.GradientPosition = 0.4F;
            cmdShift.ImageAboveText = false;
            cmdShift.IsAutoSizing = false;
            cmdShift.IsSelectable = false;
            cmdShift.IsSelected = false;
            cmdShift.Location = new Point(3, 3);
            cmdShift.LoggingEnabled = false;
            cmdShift.Margin = new Padding(3, 3, 6, 3);
            cmdShift.MirrorImage = false;
            cmdShift.Name = "cmdShift";
            cmdShift.Password_Category = null;
            cmdShift.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdShift.Password_Name = null;
            cmdShift.PrinterGroup_Category = null;
            cmdShift.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            cmdShift.PrinterGroup_Name = null;
            cmdShift.Size = new Size(67, 43);
            cmdShift.SupportedPrinter = null;
            cmdShift.TabIndex = 6;
            cmdShift.TextColor = Color.FromArgb(255, 192, 128);
            cmdShift.TextCorrection = 0;
            cmdShift.UpdateEnabled = true;
            cmdShift.UseMouseOver = true;
            cmdShift.UseVisualStyleBackColor = false;
            cmdShift.Click += cmdShift_Click;
            
            flexButton20.AutoSize = true;
            flexButton20.BackColor = Color.Transparent;
            flexButton20.ButtonImage = null;
            flexButton20.ButtonText = null;
            flexButton20.CanGetFocus = false;
            flexButton20.CenterText = true;
            flexButton20.Color = SystemColors.ActiveCaption;
            flexButton20.Color_Border = SystemColors.ControlDarkDark;
            flexButton20.Color_Disabled = SystemColors.InactiveCaption;
            flexButton20.Color_Glow = SystemColors.InactiveCaption;
            flexButton20.Color_Hover = SystemColors.Highlight;
            flexButton20.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton20.Color_Selected_Border = Color.Yellow;
            flexButton20.Color_Selected_Glow = Color.Yellow;
            flexButton20.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton20.ControlText = "";
            flexButton20.Cursor = Cursors.Hand;
            flexButton20.Dock = DockStyle.Fill;
            flexButton20.DriverAssignmentKeys = null;
            flexButton20.FlatAppearance.BorderColor = Color.White;
            flexButton20.FlatAppearance.CheckedBackColor = Color.White;
            flexButton20.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton20.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton20.FlatStyle = FlatStyle.Flat;
            flexButton20.Font = new Font("Tahoma", 14.25F);
            flexButton20.ForeColor = SystemColors.ActiveCaptionText;
            flexButton20.GradientPosition = 0.4F;
            flexButton20.ImageAboveText = false;
            flexButton20.IsAutoSizing = true;
            flexButton20.IsSelectable = true;
            flexButton20.IsSelected = false;
            flexButton20.Location = new Point(179, 1);
            flexButton20.LoggingEnabled = false;
            flexButton20.Margin = new Padding(1);
            flexButton20.MirrorImage = false;
            flexButton20.Name = "flexButton20";
            flexButton20.Password_Category = null;
            flexButton20.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton20.Password_Name = null;
            flexButton20.PrinterGroup_Category = null;
            flexButton20.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton20.PrinterGroup_Name = null;
            flexButton20.Size = new Size(49, 47);
            flexButton20.SupportedPrinter = null;
            flexButton20.TabIndex = 5;
            flexButton20.TextColor = Color.FromArgb(32, 77, 137);
            flexButton20.TextCorrection = 0;
            flexButton20.UpdateEnabled = true;
            flexButton20.UseMouseOver = true;
            flexButton20.UseVisualStyleBackColor = false;
            flexButton20.Click += characterKey_Click;
            
            flexButton19.AutoSize = true;
            flexButton19.BackColor = Color.Transparent;
            flexButton19.ButtonImage = null;
            flexButton19.ButtonText = null;
            flexButton19.CanGetFocus = false;
            flexButton19.CenterText = true;
            flexButton19.Color = SystemColors.ActiveCaption;
            flexButton19.Color_Border = SystemColors.ControlDarkDark;
            flexButton19.Color_Disabled = SystemColors.InactiveCaption;
            flexButton19.Color_Glow = SystemColors.InactiveCaption;
            flexButton19.Color_Hover = SystemColors.Highlight;
            flexButton19.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton19.Color_Selected_Border = Color.Yellow;
            flexButton19.Color_Selected_Glow = Color.Yellow;
            flexButton19.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton19.ControlText = "";
            flexButton19.Cursor = Cursors.Hand;
            flexButton19.Dock = DockStyle.Fill;
            flexButton19.DriverAssignmentKeys = null;
            flexButton19.FlatAppearance.BorderColor = Color.White;
            flexButton19.FlatAppearance.CheckedBackColor = Color.White;
            flexButton19.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton19.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton19.FlatStyle = FlatStyle.Flat;
            flexButton19.Font = new Font("Tahoma", 14.25F);
            flexButton19.ForeColor = SystemColors.ActiveCaptionText;
            flexButton19.GradientPosition = 0.4F;
            flexButton19.ImageAboveText = false;
            flexButton19.IsAutoSizing = true;
            flexButton19.IsSelectable = true;
            flexButton19.IsSelected = false;
            flexButton19.Location = new Point(128, 1);
            flexButton19.LoggingEnabled = false;
            flexButton19.Margin = new Padding(1);
            flexButton19.MirrorImage = false;
            flexButton19.Name = "flexButton19";
            flexButton19.Password_Category = null;
            flexButton19.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton19.Password_Name = null;
            flexButton19.PrinterGroup_Category = null;
            flexButton19.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton19.PrinterGroup_Name = null;
            flexButton19.Size = new Size(49, 47);
            flexButton19.SupportedPrinter = null;
            flexButton19.TabIndex = 4;
            flexButton19.TextColor = Color.FromArgb(32, 77, 137);
            flexButton19.TextCorrection = 0;
            flexButton19.UpdateEnabled = true;
            flexButton19.UseMouseOver = true;
            flexButton19.UseVisualStyleBackColor = false;
            flexButton19.Click += characterKey_Click;
            
            tableLayoutPanel3.BackColor = Color.Transparent;
            tableLayoutPanel3.ColumnCount = 11;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.550051F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.11122F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10.01011F));
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 4.550051F));
            tableLayoutPanel3.Controls.Add(flexButton18, 8, 0);
            tableLayoutPanel3.Controls.Add(flexButton17, 7, 0);
            tableLayoutPanel3.Controls.Add(flexButton16, 6, 0);
            tableLayoutPanel3.Controls.Add(flexButton15, 5, 0);
            tableLayoutPanel3.Controls.Add(flexButton13, 3, 0);
            tableLayoutPanel3.Controls.Add(flexButton11, 1, 0);
            tableLayoutPanel3.Controls.Add(flexButton12, 2, 0);
            tableLayoutPanel3.Controls.Add(flexButton14, 4, 0);
            tableLayoutPanel3.Controls.Add(flexButton32, 9, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel3.Location = new Point(3, 56);
            tableLayoutPanel3.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel3.Size = new Size(512, 49);
            tableLayoutPanel3.TabIndex = 1;
            
            flexButton18.AutoSize = true;
            flexButton18.BackColor = Color.Transparent;
            flexButton18.ButtonImage = null;
            flexButton18.ButtonText = null;
            flexButton18.CanGetFocus = false;
            flexButton18.CenterText = true;
            flexButton18.Color = SystemColors.ActiveCaption;
            flexButton18.Color_Border = SystemColors.ControlDarkDark;
            flexButton18.Color_Disabled = SystemColors.InactiveCaption;
            flexButton18.Color_Glow = SystemColors.InactiveCaption;
            flexButton18.Color_Hover = SystemColors.Highlight;
            flexButton18.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton18.Color_Selected_Border = Color.Yellow;
            flexButton18.Color_Selected_Glow = Color.Yellow;
            flexButton18.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton18.ControlText = "";
            flexButton18.Cursor = Cursors.Hand;
            flexButton18.Dock = DockStyle.Fill;
            flexButton18.DriverAssignmentKeys = null;
            flexButton18.FlatAppearance.BorderColor = Color.White;
            flexButton18.FlatAppearance.CheckedBackColor = Color.White;
            flexButton18.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton18.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton18.FlatStyle = FlatStyle.Flat;
            flexButton18.Font = new Font("Tahoma", 14.25F);
            flexButton18.ForeColor = SystemColors.ActiveCaptionText;
            flexButton18.GradientPosition = 0.4F;
            flexButton18.ImageAboveText = false;
            flexButton18.IsAutoSizing = true;
            flexButton18.IsSelectable = true;
            flexButton18.IsSelected = false;
            flexButton18.Location = new Point(381, 1);
            flexButton18.LoggingEnabled = false;
            flexButton18.Margin = new Padding(1);
            flexButton18.MirrorImage = false;
            flexButton18.Name = "flexButton18";
            flexButton18.Password_Category = null;
            flexButton18.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton18.Password_Name = null;
            flexButton18.PrinterGroup_Category = null;
            flexButton18.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton18.PrinterGroup_Name = null;
            flexButton18.Size = new Size(49, 47);
            flexButton18.SupportedPrinter = null;
            flexButton18.TabIndex = 4;
            flexButton18.TextColor = Color.FromArgb(32, 77, 137);
            flexButton18.TextCorrection = 0;
            flexButton18.UpdateEnabled = true;
            flexButton18.UseMouseOver = true;
            flexButton18.UseVisualStyleBackColor = false;
            flexButton18.Click += characterKey_Click;
            
            flexButton17.AutoSize = true;
            flexButton17.BackColor = Color.Transparent;
            flexButton17.ButtonImage = null;
            flexButton17.ButtonText = null;
            flexButton17.CanGetFocus = false;
            flexButton17.CenterText = true;
            flexButton17.Color = SystemColors.ActiveCaption;
            flexButton17.Color_Border = SystemColors.ControlDarkDark;
            flexButton17.Color_Disabled = SystemColors.InactiveCaption;
            flexButton17.Color_Glow = SystemColors.InactiveCaption;
            flexButton17.Color_Hover = SystemColors.Highlight;
            flexButton17.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton17.Color_Selected_Border = Color.Yellow;
            flexButton17.Color_Selected_Glow = Color.Yellow;
            flexButton17.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton17.ControlText = "";
            flexButton17.Cursor = Cursors.Hand;
            flexButton17.Dock = DockStyle.Fill;
            flexButton17.DriverAssignmentKeys = null;
            flexButton17.FlatAppearance.BorderColor = Color.White;
            flexButton17.FlatAppearance.CheckedBackColor = Color.White;
            flexButton17.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton17.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton17.FlatStyle = FlatStyle.Flat;
            flexButton17.Font = new Font("Tahoma", 14.25F);
            flexButton17.ForeColor = SystemColors.ActiveCaptionText;
            flexButton17.GradientPosition = 0.4F;
            flexButton17.ImageAboveText = false;
            flexButton17.IsAutoSizing = true;
            flexButton17.IsSelectable = true;
            flexButton17.IsSelected = false;
            flexButton17.Location = new Point(330, 1);
            flexButton17.LoggingEnabled = false;
            flexButton17.Margin = new Padding(1);
            flexButton17.MirrorImage = false;
            flexButton17.Name = "flexButton17";
            flexButton17.Password_Category = null;
            flexButton17.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton17.Password_Name = null;
            flexButton17.PrinterGroup_Category = null;
            flexButton17.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton17.PrinterGroup_Name = null;
            flexButton17.Size = new Size(49, 47);
            flexButton17.SupportedPrinter = null;
            flexButton17.TabIndex = 4;
            flexButton17.TextColor = Color.FromArgb(32, 77, 137);
            flexButton17.TextCorrection = 0;
            flexButton17.UpdateEnabled = true;
            flexButton17.UseMouseOver = true;
            flexButton17.UseVisualStyleBackColor = false;
            flexButton17.Click += characterKey_Click;
            
            flexButton16.AutoSize = true;
            flexButton16.BackColor = Color.Transparent;
            flexButton16.ButtonImage = null;
            flexButton16.ButtonText = null;
            flexButton16.CanGetFocus = false;
            flexButton16.CenterText = true;
            flexButton16.Color = SystemColors.ActiveCaption;
            flexButton16.Color_Border = SystemColors.ControlDarkDark;
            flexButton16.Color_Disabled = SystemColors.InactiveCaption;
            flexButton16.Color_Glow = SystemColors.InactiveCaption;
            flexButton16.Color_Hover = SystemColors.Highlight;
            flexButton16.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton16.Color_Selected_Border = Color.Yellow;
            flexButton16.Color_Selected_Glow = Color.Yellow;
            flexButton16.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton16.ControlText = "";
            flexButton16.Cursor = Cursors.Hand;
            flexButton16.Dock = DockStyle.Fill;
            flexButton16.DriverAssignmentKeys = null;
            flexButton16.FlatAppearance.BorderColor = Color.White;
            flexButton16.FlatAppearance.CheckedBackColor = Color.White;
            flexButton16.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton16.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton16.FlatStyle = FlatStyle.Flat;
            flexButton16.Font = new Font("Tahoma", 14.25F);
            flexButton16.ForeColor = SystemColors.ActiveCaptionText;
            flexButton16.GradientPosition = 0.4F;
            flexButton16.ImageAboveText = false;
            flexButton16.IsAutoSizing = true;
            flexButton16.IsSelectable = true;
            flexButton16.IsSelected = false;
            flexButton16.Location = new Point(279, 1);
            flexButton16.LoggingEnabled = false;
            flexButton16.Margin = new Padding(1);
            flexButton16.MirrorImage = false;
            flexButton16.Name = "flexButton16";
            flexButton16.Password_Category = null;
            flexButton16.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton16.Password_Name = null;
            flexButton16.PrinterGroup_Category = null;
            flexButton16.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton16.PrinterGroup_Name = null;
            flexButton16.Size = new Size(49, 47);
            flexButton16.SupportedPrinter = null;
            flexButton16.TabIndex = 4;
            flexButton16.TextColor = Color.FromArgb(32, 77, 137);
            flexButton16.TextCorrection = 0;
            flexButton16.UpdateEnabled = true;
            flexButton16.UseMouseOver = true;
            flexButton16.UseVisualStyleBackColor = false;
            flexButton16.Click += characterKey_Click;
            
            flexButton15.AutoSize = true;
            flexButton15.BackColor = Color.Transparent;
            flexButton15.ButtonImage = null;
            flexButton15.ButtonText = null;
            flexButton15.CanGetFocus = false;
            flexButton15.CenterText = true;
            flexButton15.Color = SystemColors.ActiveCaption;
            flexButton15.Color_Border = SystemColors.ControlDarkDark;
            flexButton15.Color_Disabled = SystemColors.InactiveCaption;
            flexButton15.Color_Glow = SystemColors.InactiveCaption;
            flexButton15.Color_Hover = SystemColors.Highlight;
            flexButton15.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton15.Color_Selected_Border = Color.Yellow;
            flexButton15.Color_Selected_Glow = Color.Yellow;
            flexButton15.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton15.ControlText = "";
            flexButton15.Cursor = Cursors.Hand;
            flexButton15.Dock = DockStyle.Fill;
            flexButton15.DriverAssignmentKeys = null;
            flexButton15.FlatAppearance.BorderColor = Color.White;
            flexButton15.FlatAppearance.CheckedBackColor = Color.White;
            flexButton15.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton15.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton15.FlatStyle = FlatStyle.Flat;
            flexButton15.Font = new Font("Tahoma", 14.25F);
            flexButton15.ForeColor = SystemColors.ActiveCaptionText;
            flexButton15.GradientPosition = 0.4F;
            flexButton15.ImageAboveText = false;
            flexButton15.IsAutoSizing = true;
            flexButton15.IsSelectable = true;
            flexButton15.IsSelected = false;
            flexButton15.Location = new Point(228, 1);
            flexButton15.LoggingEnabled = false;
            flexButton15.Margin = new Padding(1);
            flexButton15.MirrorImage = false;
            flexButton15.Name = "flexButton15";
            flexButton15.Password_Category = null;
            flexButton15.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton15.Password_Name = null;
            flexButton15.PrinterGroup_Category = null;
            flexButton15.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton15.PrinterGroup_Name = null;
            flexButton15.Size = new Size(49, 47);
            flexButton15.SupportedPrinter = null;
            flexButton15.TabIndex = 4;
            flexButton15.TextColor = Color.FromArgb(32, 77, 137);
            flexButton15.TextCorrection = 0;
            flexButton15.UpdateEnabled = true;
            flexButton15.UseMouseOver = true;
            flexButton15.UseVisualStyleBackColor = false;
            flexButton15.Click += characterKey_Click;
            
            flexButton13.AutoSize = true;
            flexButton13.BackColor = Color.Transparent;
            flexButton13.ButtonImage = null;
            flexButton13.ButtonText = null;
            flexButton13.CanGetFocus = false;
            flexButton13.CenterText = true;
            flexButton13.Color = SystemColors.ActiveCaption;
            flexButton13.Color_Border = SystemColors.ControlDarkDark;
            flexButton13.Color_Disabled = SystemColors.InactiveCaption;
            flexButton13.Color_Glow = SystemColors.InactiveCaption;
            flexButton13.Color_Hover = SystemColors.Highlight;
            flexButton13.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton13.Color_Selected_Border = Color.Yellow;
            flexButton13.Color_Selected_Glow = Color.Yellow;
            flexButton13.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton13.ControlText = "";
            flexButton13.Cursor = Cursors.Hand;
            flexButton13.Dock = DockStyle.Fill;
            flexButton13.DriverAssignmentKeys = null;
            flexButton13.FlatAppearance.BorderColor = Color.White;
            flexButton13.FlatAppearance.CheckedBackColor = Color.White;
            flexButton13.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton13.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton13.FlatStyle = FlatStyle.Flat;
            flexButton13.Font = new Font("Tahoma", 14.25F);
            flexButton13.ForeColor = SystemColors.ActiveCaptionText;
            flexButton13.GradientPosition = 0.4F;
            flexButton13.ImageAboveText = false;
            flexButton13.IsAutoSizing = true;
            flexButton13.IsSelectable = true;
            flexButton13.IsSelected = false;
            flexButton13.Location = new Point(126, 1);
            flexButton13.LoggingEnabled = false;
            flexButton13.Margin = new Padding(1);
            flexButton13.MirrorImage = false;
            flexButton13.Name = "flexButton13";
            flexButton13.Password_Category = null;
            flexButton13.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton13.Password_Name = null;
            flexButton13.PrinterGroup_Category = null;
            flexButton13.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton13.PrinterGroup_Name = null;
            flexButton13.Size = new Size(49, 47);
            flexButton13.SupportedPrinter = null;
            flexButton13.TabIndex = 4;
            flexButton13.TextColor = Color.FromArgb(32, 77, 137);
            flexButton13.TextCorrection = 0;
            flexButton13.UpdateEnabled = true;
            flexButton13.UseMouseOver = true;
            flexButton13.UseVisualStyleBackColor = false;
            flexButton13.Click += characterKey_Click;
            
            flexButton11.AutoSize = true;
            flexButton11.BackColor = Color.Transparent;
            flexButton11.ButtonImage = null;
            flexButton11.ButtonText = null;
            flexButton11.CanGetFocus = false;
            flexButton11.CenterText = true;
            flexButton11.Color = SystemColors.ActiveCaption;
            flexButton11.Color_Border = SystemColors.ControlDarkDark;
            flexButton11.Color_Disabled = SystemColors.InactiveCaption;
            flexButton11.Color_Glow = SystemColors.InactiveCaption;
            flexButton11.Color_Hover = SystemColors.Highlight;
            flexButton11.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton11.Color_Selected_Border = Color.Yellow;
            flexButton11.Color_Selected_Glow = Color.Yellow;
            flexButton11.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton11.ControlText = "";
            flexButton11.Cursor = Cursors.Hand;
            flexButton11.Dock = DockStyle.Fill;
            flexButton11.DriverAssignmentKeys = null;
            flexButton11.FlatAppearance.BorderColor = Color.White;
            flexButton11.FlatAppearance.CheckedBackColor = Color.White;
            flexButton11.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton11.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton11.FlatStyle = FlatStyle.Flat;
            flexButton11.Font = new Font("Tahoma", 14.25F);
            flexButton11.ForeColor = SystemColors.ActiveCaptionText;
            flexButton11.GradientPosition = 0.4F;
            flexButton11.ImageAboveText = false;
            flexButton11.IsAutoSizing = true;
            flexButton11.IsSelectable = true;
            flexButton11.IsSelected = false;
            flexButton11.Location = new Point(24, 1);
            flexButton11.LoggingEnabled = false;
            flexButton11.Margin = new Padding(1);
            flexButton11.MirrorImage = false;
            flexButton11.Name = "flexButton11";
            flexButton11.Password_Category = null;
            flexButton11.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton11.Password_Name = null;
            flexButton11.PrinterGroup_Category = null;
            flexButton11.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton11.PrinterGroup_Name = null;
            flexButton11.Size = new Size(49, 47);
            flexButton11.SupportedPrinter = null;
            flexButton11.TabIndex = 3;
            flexButton11.TextColor = Color.FromArgb(32, 77, 137);
            flexButton11.TextCorrection = 0;
            flexButton11.UpdateEnabled = true;
            flexButton11.UseMouseOver = true;
            flexButton11.UseVisualStyleBackColor = false;
            flexButton11.Click += characterKey_Click;
            
            flexButton12.AutoSize = true;
            flexButton12.BackColor = Color.Transparent;
            flexButton12.ButtonImage = null;
            flexButton12.ButtonText = null;
            flexButton12.CanGetFocus = false;
            flexButton12.CenterText = true;
            flexButton12.Color = SystemColors.ActiveCaption;
            flexButton12.Color_Border = SystemColors.ControlDarkDark;
            flexButton12.Color_Disabled = SystemColors.InactiveCaption;
            flexButton12.Color_Glow = SystemColors.InactiveCaption;
            flexButton12.Color_Hover = SystemColors.Highlight;
            flexButton12.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton12.Color_Selected_Border = Color.Yellow;
            flexButton12.Color_Selected_Glow = Color.Yellow;
            flexButton12.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton12.ControlText = "";
            flexButton12.Cursor = Cursors.Hand;
            flexButton12.Dock = DockStyle.Fill;
            flexButton12.DriverAssignmentKeys = null;
            flexButton12.FlatAppearance.BorderColor = Color.White;
            flexButton12.FlatAppearance.CheckedBackColor = Color.White;
            flexButton12.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton12.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton12.FlatStyle = FlatStyle.Flat;
            flexButton12.Font = new Font("Tahoma", 14.25F);
            flexButton12.ForeColor = SystemColors.ActiveCaptionText;
            flexButton12.GradientPosition = 0.4F;
            flexButton12.ImageAboveText = false;
            flexButton12.IsAutoSizing = true;
            flexButton12.IsSelectable = true;
            flexButton12.IsSelected = false;
            flexButton12.Location = new Point(75, 1);
            flexButton12.LoggingEnabled = false;
            flexButton12.Margin = new Padding(1);
            flexButton12.MirrorImage = false;
            flexButton12.Name = "flexButton12";
            flexButton12.Password_Category = null;
            flexButton12.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton12.Password_Name = null;
            flexButton12.PrinterGroup_Category = null;
            flexButton12.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton12.PrinterGroup_Name = null;
            flexButton12.Size = new Size(49, 47);
            flexButton12.SupportedPrinter = null;
            flexButton12.TabIndex = 4;
            flexButton12.TextColor = Color.FromArgb(32, 77, 137);
            flexButton12.TextCorrection = 0;
            flexButton12.UpdateEnabled = true;
            flexButton12.UseMouseOver = true;
            flexButton12.UseVisualStyleBackColor = false;
            flexButton12.Click += characterKey_Click;
            
            flexButton14.AutoSize = true;
            flexButton14.BackColor = Color.Transparent;
            flexButton14.ButtonImage = null;
            flexButton14.ButtonText = null;
            flexButton14.CanGetFocus = false;
            flexButton14.CenterText = true;
            flexButton14.Color = SystemColors.ActiveCaption;
            flexButton14.Color_Border = SystemColors.ControlDarkDark;
            flexButton14.Color_Disabled = SystemColors.InactiveCaption;
            flexButton14.Color_Glow = SystemColors.InactiveCaption;
            flexButton14.Color_Hover = SystemColors.Highlight;
            flexButton14.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton14.Color_Selected_Border = Color.Yellow;
            flexButton14.Color_Selected_Glow = Color.Yellow;
            flexButton14.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton14.ControlText = "";
            flexButton14.Cursor = Cursors.Hand;
            flexButton14.Dock = DockStyle.Fill;
            flexButton14.DriverAssignmentKeys = null;
            flexButton14.FlatAppearance.BorderColor = Color.White;
            flexButton14.FlatAppearance.CheckedBackColor = Color.White;
            flexButton14.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton14.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton14.FlatStyle = FlatStyle.Flat;
            flexButton14.Font = new Font("Tahoma", 14.25F);
            flexButton14.ForeColor = SystemColors.ActiveCaptionText;
            flexButton14.GradientPosition = 0.4F;
            flexButton14.ImageAboveText = false;
            flexButton14.IsAutoSizing = true;
            flexButton14.IsSelectable = true;
            flexButton14.IsSelected = false;
            flexButton14.Location = new Point(177, 1);
            flexButton14.LoggingEnabled = false;
            flexButton14.Margin = new Padding(1);
            flexButton14.MirrorImage = false;
            flexButton14.Name = "flexButton14";
            flexButton14.Password_Category = null;
            flexButton14.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton14.Password_Name = null;
            flexButton14.PrinterGroup_Category = null;
            flexButton14.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton14.PrinterGroup_Name = null;
            flexButton14.Size = new Size(49, 47);
            flexButton14.SupportedPrinter = null;
            flexButton14.TabIndex = 5;
            flexButton14.TextColor = Color.FromArgb(32, 77, 137);
            flexButton14.TextCorrection = 0;
            flexButton14.UpdateEnabled = true;
            flexButton14.UseMouseOver = true;
            flexButton14.UseVisualStyleBackColor = false;
            flexButton14.Click += characterKey_Click;
            
            flexButton32.AutoSize = true;
            flexButton32.BackColor = Color.Transparent;
            flexButton32.ButtonImage = null;
            flexButton32.ButtonText = null;
            flexButton32.CanGetFocus = false;
            flexButton32.CenterText = true;
            flexButton32.Color = SystemColors.ActiveCaption;
            flexButton32.Color_Border = SystemColors.ControlDarkDark;
            flexButton32.Color_Disabled = SystemColors.InactiveCaption;
            flexButton32.Color_Glow = SystemColors.InactiveCaption;
            flexButton32.Color_Hover = SystemColors.Highlight;
            flexButton32.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton32.Color_Selected_Border = Color.Yellow;
            flexButton32.Color_Selected_Glow = Color.Yellow;
            flexButton32.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton32.ControlText = "";
            flexButton32.Cursor = Cursors.Hand;
            flexButton32.Dock = DockStyle.Fill;
            flexButton32.DriverAssignmentKeys = null;
            flexButton32.FlatAppearance.BorderColor = Color.White;
            flexButton32.FlatAppearance.CheckedBackColor = Color.White;
            flexButton32.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton32.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton32.FlatStyle = FlatStyle.Flat;
            flexButton32.Font = new Font("Tahoma", 14.25F);
            flexButton32.ForeColor = SystemColors.ActiveCaptionText;
            flexButton32.GradientPosition = 0.4F;
            flexButton32.ImageAboveText = false;
            flexButton32.IsAutoSizing = true;
            flexButton32.IsSelectable = true;
            flexButton32.IsSelected = false;
            flexButton32.Location = new Point(432, 1);
            flexButton32.LoggingEnabled = false;
            flexButton32.Margin = new Padding(1);
            flexButton32.MirrorImage = false;
            flexButton32.Name = "flexButton32";
            flexButton32.Password_Category = null;
            flexButton32.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton32.Password_Name = null;
            flexButton32.PrinterGroup_Category = null;
            flexButton32.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton32.PrinterGroup_Name = null;
            flexButton32.Size = new Size(49, 47);
            flexButton32.SupportedPrinter = null;
            flexButton32.TabIndex = 6;
            flexButton32.TextColor = Color.FromArgb(32, 77, 137);
            flexButton32.TextCorrection = 0;
            flexButton32.UpdateEnabled = true;
            flexButton32.UseMouseOver = true;
            flexButton32.UseVisualStyleBackColor = false;
            flexButton32.Click += characterKey_Click;
            
            tableLayoutPanel2.ColumnCount = 10;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10F));
            tableLayoutPanel2.Controls.Add(flexButton10, 9, 0);
            tableLayoutPanel2.Controls.Add(flexButton9, 8, 0);
            tableLayoutPanel2.Controls.Add(flexButton8, 7, 0);
            tableLayoutPanel2.Controls.Add(flexButton7, 6, 0);
            tableLayoutPanel2.Controls.Add(flexButton6, 5, 0);
            tableLayoutPanel2.Controls.Add(flexButton5, 4, 0);
            tableLayoutPanel2.Controls.Add(flexButton4, 3, 0);
            tableLayoutPanel2.Controls.Add(flexButton3, 2, 0);
            tableLayoutPanel2.Controls.Add(flexButton2, 1, 0);
            tableLayoutPanel2.Controls.Add(flexButton1, 0, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.ForeColor = SystemColors.ActiveCaptionText;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Margin = new Padding(3, 3, 3, 1);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Size = new Size(512, 49);
            tableLayoutPanel2.TabIndex = 0;
            
            flexButton10.AutoSize = true;
            flexButton10.BackColor = Color.Transparent;
            flexButton10.ButtonImage = null;
            flexButton10.ButtonText = null;
            flexButton10.CanGetFocus = false;
            flexButton10.CenterText = true;
            flexButton10.Color = SystemColors.ActiveCaption;
            flexButton10.Color_Border = SystemColors.ControlDarkDark;
            flexButton10.Color_Disabled = SystemColors.InactiveCaption;
            flexButton10.Color_Glow = SystemColors.InactiveCaption;
            flexButton10.Color_Hover = SystemColors.Highlight;
            flexButton10.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton10.Color_Selected_Border = Color.Yellow;
            flexButton10.Color_Selected_Glow = Color.Yellow;
            flexButton10.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton10.ControlText = "";
            flexButton10.Cursor = Cursors.Hand;
            flexButton10.Dock = DockStyle.Fill;
            flexButton10.DriverAssignmentKeys = null;
            flexButton10.FlatAppearance.BorderColor = Color.White;
            flexButton10.FlatAppearance.CheckedBackColor = Color.White;
            flexButton10.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton10.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton10.FlatStyle = FlatStyle.Flat;
            flexButton10.Font = new Font("Tahoma", 14.25F);
            flexButton10.ForeColor = SystemColors.ActiveCaptionText;
            flexButton10.GradientPosition = 0.4F;
            flexButton10.ImageAboveText = false;
            flexButton10.IsAutoSizing = true;
            flexButton10.IsSelectable = false;
            flexButton10.IsSelected = false;
            flexButton10.Location = new Point(460, 1);
            flexButton10.LoggingEnabled = false;
            flexButton10.Margin = new Padding(1);
            flexButton10.MirrorImage = false;
            flexButton10.Name = "flexButton10";
            flexButton10.Password_Category = null;
            flexButton10.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton10.Password_Name = null;
            flexButton10.PrinterGroup_Category = null;
            flexButton10.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton10.PrinterGroup_Name = null;
            flexButton10.Size = new Size(51, 47);
            flexButton10.SupportedPrinter = null;
            flexButton10.TabIndex = 11;
            flexButton10.TextColor = Color.FromArgb(32, 77, 137);
            flexButton10.TextCorrection = 0;
            flexButton10.UpdateEnabled = true;
            flexButton10.UseMouseOver = true;
            flexButton10.UseVisualStyleBackColor = false;
            flexButton10.Click += characterKey_Click;
            
            flexButton9.AutoSize = true;
            flexButton9.BackColor = Color.Transparent;
            flexButton9.ButtonImage = null;
            flexButton9.ButtonText = null;
            flexButton9.CanGetFocus = false;
            flexButton9.CenterText = true;
            flexButton9.Color = SystemColors.ActiveCaption;
            flexButton9.Color_Border = SystemColors.ControlDarkDark;
            flexButton9.Color_Disabled = SystemColors.InactiveCaption;
            flexButton9.Color_Glow = SystemColors.InactiveCaption;
            flexButton9.Color_Hover = SystemColors.Highlight;
            flexButton9.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton9.Color_Selected_Border = Color.Yellow;
            flexButton9.Color_Selected_Glow = Color.Yellow;
            flexButton9.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton9.ControlText = "";
            flexButton9.Cursor = Cursors.Hand;
            flexButton9.Dock = DockStyle.Fill;
            flexButton9.DriverAssignmentKeys = null;
            flexButton9.FlatAppearance.BorderColor = Color.White;
            flexButton9.FlatAppearance.CheckedBackColor = Color.White;
            flexButton9.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton9.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton9.FlatStyle = FlatStyle.Flat;
            flexButton9.Font = new Font("Tahoma", 14.25F);
            flexButton9.ForeColor = SystemColors.ActiveCaptionText;
            flexButton9.GradientPosition = 0.4F;
            flexButton9.ImageAboveText = false;
            flexButton9.IsAutoSizing = true;
            flexButton9.IsSelectable = false;
            flexButton9.IsSelected = false;
            flexButton9.Location = new Point(409, 1);
            flexButton9.LoggingEnabled = false;
            flexButton9.Margin = new Padding(1);
            flexButton9.MirrorImage = false;
            flexButton9.Name = "flexButton9";
            flexButton9.Password_Category = null;
            flexButton9.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton9.Password_Name = null;
            flexButton9.PrinterGroup_Category = null;
            flexButton9.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton9.PrinterGroup_Name = null;
            flexButton9.Size = new Size(49, 47);
            flexButton9.SupportedPrinter = null;
            flexButton9.TabIndex = 10;
            flexButton9.TextColor = Color.FromArgb(32, 77, 137);
            flexButton9.TextCorrection = 0;
            flexButton9.UpdateEnabled = true;
            flexButton9.UseMouseOver = true;
            flexButton9.UseVisualStyleBackColor = false;
            flexButton9.Click += characterKey_Click;
            
            flexButton8.AutoSize = true;
            flexButton8.BackColor = Color.Transparent;
            flexButton8.ButtonImage = null;
            flexButton8.ButtonText = null;
            flexButton8.CanGetFocus = false;
            flexButton8.CenterText = true;
            flexButton8.Color = SystemColors.ActiveCaption;
            flexButton8.Color_Border = SystemColors.ControlDarkDark;
            flexButton8.Color_Disabled = SystemColors.InactiveCaption;
            flexButton8.Color_Glow = SystemColors.InactiveCaption;
            flexButton8.Color_Hover = SystemColors.Highlight;
            flexButton8.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton8.Color_Selected_Border = Color.Yellow;
            flexButton8.Color_Selected_Glow = Color.Yellow;
            flexButton8.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton8.ControlText = "";
            flexButton8.Cursor = Cursors.Hand;
            flexButton8.Dock = DockStyle.Fill;
            flexButton8.DriverAssignmentKeys = null;
            flexButton8.FlatAppearance.BorderColor = Color.White;
            flexButton8.FlatAppearance.CheckedBackColor = Color.White;
            flexButton8.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton8.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton8.FlatStyle = FlatStyle.Flat;
            flexButton8.Font = new Font("Tahoma", 14.25F);
            flexButton8.ForeColor = SystemColors.ActiveCaptionText;
            flexButton8.GradientPosition = 0.4F;
            flexButton8.ImageAboveText = false;
            flexButton8.IsAutoSizing = true;
            flexButton8.IsSelectable = true;
            flexButton8.IsSelected = false;
            flexButton8.Location = new Point(358, 1);
            flexButton8.LoggingEnabled = false;
            flexButton8.Margin = new Padding(1);
            flexButton8.MirrorImage = false;
            flexButton8.Name = "flexButton8";
            flexButton8.Password_Category = null;
            flexButton8.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton8.Password_Name = null;
            flexButton8.PrinterGroup_Category = null;
            flexButton8.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton8.PrinterGroup_Name = null;
            flexButton8.Size = new Size(49, 47);
            flexButton8.SupportedPrinter = null;
            flexButton8.TabIndex = 9;
            flexButton8.TextColor = Color.FromArgb(32, 77, 137);
            flexButton8.TextCorrection = 0;
            flexButton8.UpdateEnabled = true;
            flexButton8.UseMouseOver = true;
            flexButton8.UseVisualStyleBackColor = false;
            flexButton8.Click += characterKey_Click;
            
            flexButton7.AutoSize = true;
            flexButton7.BackColor = Color.Transparent;
            flexButton7.ButtonImage = null;
            flexButton7.ButtonText = null;
            flexButton7.CanGetFocus = false;
            flexButton7.CenterText = true;
            flexButton7.Color = SystemColors.ActiveCaption;
            flexButton7.Color_Border = SystemColors.ControlDarkDark;
            flexButton7.Color_Disabled = SystemColors.InactiveCaption;
            flexButton7.Color_Glow = SystemColors.InactiveCaption;
            flexButton7.Color_Hover = SystemColors.Highlight;
            flexButton7.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton7.Color_Selected_Border = Color.Yellow;
            flexButton7.Color_Selected_Glow = Color.Yellow;
            flexButton7.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton7.ControlText = "";
            flexButton7.Cursor = Cursors.Hand;
            flexButton7.Dock = DockStyle.Fill;
            flexButton7.DriverAssignmentKeys = null;
            flexButton7.FlatAppearance.BorderColor = Color.White;
            flexButton7.FlatAppearance.CheckedBackColor = Color.White;
            flexButton7.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton7.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton7.FlatStyle = FlatStyle.Flat;
            flexButton7.Font = new Font("Tahoma", 14.25F);
            flexButton7.ForeColor = SystemColors.ActiveCaptionText;
            flexButton7.GradientPosition = 0.4F;
            flexButton7.ImageAboveText = false;
            flexButton7.IsAutoSizing = true;
            flexButton7.IsSelectable = true;
            flexButton7.IsSelected = false;
            flexButton7.Location = new Point(307, 1);
            flexButton7.LoggingEnabled = false;
            flexButton7.Margin = new Padding(1);
            flexButton7.MirrorImage = false;
            flexButton7.Name = "flexButton7";
            flexButton7.Password_Category = null;
            flexButton7.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton7.Password_Name = null;
            flexButton7.PrinterGroup_Category = null;
            flexButton7.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton7.PrinterGroup_Name = null;
            flexButton7.Size = new Size(49, 47);
            flexButton7.SupportedPrinter = null;
            flexButton7.TabIndex = 8;
            flexButton7.TextColor = Color.FromArgb(32, 77, 137);
            flexButton7.TextCorrection = 0;
            flexButton7.UpdateEnabled = true;
            flexButton7.UseMouseOver = true;
            flexButton7.UseVisualStyleBackColor = false;
            flexButton7.Click += characterKey_Click;
            
            flexButton6.AutoSize = true;
            flexButton6.BackColor = Color.Transparent;
            flexButton6.ButtonImage = null;
            flexButton6.ButtonText = null;
            flexButton6.CanGetFocus = false;
            flexButton6.CenterText = true;
            flexButton6.Color = SystemColors.ActiveCaption;
            flexButton6.Color_Border = SystemColors.ControlDarkDark;
            flexButton6.Color_Disabled = SystemColors.InactiveCaption;
            flexButton6.Color_Glow = SystemColors.InactiveCaption;
            flexButton6.Color_Hover = SystemColors.Highlight;
            flexButton6.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton6.Color_Selected_Border = Color.Yellow;
            flexButton6.Color_Selected_Glow = Color.Yellow;
            flexButton6.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton6.ControlText = "";
            flexButton6.Cursor = Cursors.Hand;
            flexButton6.Dock = DockStyle.Fill;
            flexButton6.DriverAssignmentKeys = null;
            flexButton6.FlatAppearance.BorderColor = Color.White;
            flexButton6.FlatAppearance.CheckedBackColor = Color.White;
            flexButton6.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton6.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton6.FlatStyle = FlatStyle.Flat;
            flexButton6.Font = new Font("Tahoma", 14.25F);
            flexButton6.ForeColor = SystemColors.ActiveCaptionText;
            flexButton6.GradientPosition = 0.4F;
            flexButton6.ImageAboveText = false;
            flexButton6.IsAutoSizing = true;
            flexButton6.IsSelectable = true;
            flexButton6.IsSelected = false;
            flexButton6.Location = new Point(256, 1);
            flexButton6.LoggingEnabled = false;
            flexButton6.Margin = new Padding(1);
            flexButton6.MirrorImage = false;
            flexButton6.Name = "flexButton6";
            flexButton6.Password_Category = null;
            flexButton6.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton6.Password_Name = null;
            flexButton6.PrinterGroup_Category = null;
            flexButton6.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton6.PrinterGroup_Name = null;
            flexButton6.Size = new Size(49, 47);
            flexButton6.SupportedPrinter = null;
            flexButton6.TabIndex = 7;
            flexButton6.TextColor = Color.FromArgb(32, 77, 137);
            flexButton6.TextCorrection = 0;
            flexButton6.UpdateEnabled = true;
            flexButton6.UseMouseOver = true;
            flexButton6.UseVisualStyleBackColor = false;
            flexButton6.Click += characterKey_Click;
            
            flexButton5.AutoSize = true;
            flexButton5.BackColor = Color.Transparent;
            flexButton5.ButtonImage = null;
            flexButton5.ButtonText = null;
            flexButton5.CanGetFocus = false;
            flexButton5.CenterText = true;
            flexButton5.Color = SystemColors.ActiveCaption;
            flexButton5.Color_Border = SystemColors.ControlDarkDark;
            flexButton5.Color_Disabled = SystemColors.InactiveCaption;
            flexButton5.Color_Glow = SystemColors.InactiveCaption;
            flexButton5.Color_Hover = SystemColors.Highlight;
            flexButton5.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton5.Color_Selected_Border = Color.Yellow;
            flexButton5.Color_Selected_Glow = Color.Yellow;
            flexButton5.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton5.ControlText = "";
            flexButton5.Cursor = Cursors.Hand;
            flexButton5.Dock = DockStyle.Fill;
            flexButton5.DriverAssignmentKeys = null;
            flexButton5.FlatAppearance.BorderColor = Color.White;
            flexButton5.FlatAppearance.CheckedBackColor = Color.White;
            flexButton5.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton5.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton5.FlatStyle = FlatStyle.Flat;
            flexButton5.Font = new Font("Tahoma", 14.25F);
            flexButton5.ForeColor = SystemColors.ActiveCaptionText;
            flexButton5.GradientPosition = 0.4F;
            flexButton5.ImageAboveText = false;
            flexButton5.IsAutoSizing = true;
            flexButton5.IsSelectable = true;
            flexButton5.IsSelected = false;
            flexButton5.Location = new Point(205, 1);
            flexButton5.LoggingEnabled = false;
            flexButton5.Margin = new Padding(1);
            flexButton5.MirrorImage = false;
            flexButton5.Name = "flexButton5";
            flexButton5.Password_Category = null;
            flexButton5.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton5.Password_Name = null;
            flexButton5.PrinterGroup_Category = null;
            flexButton5.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton5.PrinterGroup_Name = null;
            flexButton5.Size = new Size(49, 47);
            flexButton5.SupportedPrinter = null;
            flexButton5.TabIndex = 6;
            flexButton5.TextColor = Color.FromArgb(32, 77, 137);
            flexButton5.TextCorrection = 0;
            flexButton5.UpdateEnabled = true;
            flexButton5.UseMouseOver = true;
            flexButton5.UseVisualStyleBackColor = false;
            flexButton5.Click += characterKey_Click;
            
            flexButton4.AutoSize = true;
            flexButton4.BackColor = Color.Transparent;
            flexButton4.ButtonImage = null;
            flexButton4.ButtonText = null;
            flexButton4.CanGetFocus = false;
            flexButton4.CenterText = true;
            flexButton4.Color = SystemColors.ActiveCaption;
            flexButton4.Color_Border = SystemColors.ControlDarkDark;
            flexButton4.Color_Disabled = SystemColors.InactiveCaption;
            flexButton4.Color_Glow = SystemColors.InactiveCaption;
            flexButton4.Color_Hover = SystemColors.Highlight;
            flexButton4.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton4.Color_Selected_Border = Color.Yellow;
            flexButton4.Color_Selected_Glow = Color.Yellow;
            flexButton4.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton4.ControlText = "";
            flexButton4.Cursor = Cursors.Hand;
            flexButton4.Dock = DockStyle.Fill;
            flexButton4.DriverAssignmentKeys = null;
            flexButton4.FlatAppearance.BorderColor = Color.White;
            flexButton4.FlatAppearance.CheckedBackColor = Color.White;
            flexButton4.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton4.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton4.FlatStyle = FlatStyle.Flat;
            flexButton4.Font = new Font("Tahoma", 14.25F);
            flexButton4.ForeColor = SystemColors.ActiveCaptionText;
            flexButton4.GradientPosition = 0.4F;
            flexButton4.ImageAboveText = false;
            flexButton4.IsAutoSizing = true;
            flexButton4.IsSelectable = true;
            flexButton4.IsSelected = false;
            flexButton4.Location = new Point(154, 1);
            flexButton4.LoggingEnabled = false;
            flexButton4.Margin = new Padding(1);
            flexButton4.MirrorImage = false;
            flexButton4.Name = "flexButton4";
            flexButton4.Password_Category = null;
            flexButton4.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton4.Password_Name = null;
            flexButton4.PrinterGroup_Category = null;
            flexButton4.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton4.PrinterGroup_Name = null;
            flexButton4.Size = new Size(49, 47);
            flexButton4.SupportedPrinter = null;
            flexButton4.TabIndex = 5;
            flexButton4.TextColor = Color.FromArgb(32, 77, 137);
            flexButton4.TextCorrection = 0;
            flexButton4.UpdateEnabled = true;
            flexButton4.UseMouseOver = true;
            flexButton4.UseVisualStyleBackColor = false;
            flexButton4.Click += characterKey_Click;
            
            flexButton3.AutoSize = true;
            flexButton3.BackColor = Color.Transparent;
            flexButton3.ButtonImage = null;
            flexButton3.ButtonText = null;
            flexButton3.CanGetFocus = false;
            flexButton3.CenterText = true;
            flexButton3.Color = SystemColors.ActiveCaption;
            flexButton3.Color_Border = SystemColors.ControlDarkDark;
            flexButton3.Color_Disabled = SystemColors.InactiveCaption;
            flexButton3.Color_Glow = SystemColors.InactiveCaption;
            flexButton3.Color_Hover = SystemColors.Highlight;
            flexButton3.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton3.Color_Selected_Border = Color.Yellow;
            flexButton3.Color_Selected_Glow = Color.Yellow;
            flexButton3.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton3.ControlText = "";
            flexButton3.Cursor = Cursors.Hand;
            flexButton3.Dock = DockStyle.Fill;
            flexButton3.DriverAssignmentKeys = null;
            flexButton3.FlatAppearance.BorderColor = Color.White;
            flexButton3.FlatAppearance.CheckedBackColor = Color.White;
            flexButton3.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton3.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton3.FlatStyle = FlatStyle.Flat;
            flexButton3.Font = new Font("Tahoma", 14.25F);
            flexButton3.ForeColor = SystemColors.ActiveCaptionText;
            flexButton3.GradientPosition = 0.4F;
            flexButton3.ImageAboveText = false;
            flexButton3.IsAutoSizing = true;
            flexButton3.IsSelectable = true;
            flexButton3.IsSelected = false;
            flexButton3.Location = new Point(103, 1);
            flexButton3.LoggingEnabled = false;
            flexButton3.Margin = new Padding(1);
            flexButton3.MirrorImage = false;
            flexButton3.Name = "flexButton3";
            flexButton3.Password_Category = null;
            flexButton3.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton3.Password_Name = null;
            flexButton3.PrinterGroup_Category = null;
            flexButton3.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton3.PrinterGroup_Name = null;
            flexButton3.Size = new Size(49, 47);
            flexButton3.SupportedPrinter = null;
            flexButton3.TabIndex = 4;
            flexButton3.TextColor = Color.FromArgb(32, 77, 137);
            flexButton3.TextCorrection = 0;
            flexButton3.UpdateEnabled = true;
            flexButton3.UseMouseOver = true;
            flexButton3.UseVisualStyleBackColor = false;
            flexButton3.Click += characterKey_Click;
            
            flexButton2.AutoSize = true;
            flexButton2.BackColor = Color.Transparent;
            flexButton2.ButtonImage = null;
            flexButton2.ButtonText = null;
            flexButton2.CanGetFocus = false;
            flexButton2.CenterText = true;
            flexButton2.Color = SystemColors.ActiveCaption;
            flexButton2.Color_Border = SystemColors.ControlDarkDark;
            flexButton2.Color_Disabled = SystemColors.InactiveCaption;
            flexButton2.Color_Glow = SystemColors.InactiveCaption;
            flexButton2.Color_Hover = SystemColors.Highlight;
            flexButton2.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton2.Color_Selected_Border = Color.Yellow;
            flexButton2.Color_Selected_Glow = Color.Yellow;
            flexButton2.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton2.ControlText = "";
            flexButton2.Cursor = Cursors.Hand;
            flexButton2.Dock = DockStyle.Fill;
            flexButton2.DriverAssignmentKeys = null;
            flexButton2.FlatAppearance.BorderColor = Color.White;
            flexButton2.FlatAppearance.CheckedBackColor = Color.White;
            flexButton2.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton2.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton2.FlatStyle = FlatStyle.Flat;
            flexButton2.Font = new Font("Tahoma", 14.25F);
            flexButton2.ForeColor = SystemColors.ActiveCaptionText;
            flexButton2.GradientPosition = 0.4F;
            flexButton2.ImageAboveText = false;
            flexButton2.IsAutoSizing = true;
            flexButton2.IsSelectable = true;
            flexButton2.IsSelected = false;
            flexButton2.Location = new Point(52, 1);
            flexButton2.LoggingEnabled = false;
            flexButton2.Margin = new Padding(1);
            flexButton2.MirrorImage = false;
            flexButton2.Name = "flexButton2";
            flexButton2.Password_Category = null;
            flexButton2.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton2.Password_Name = null;
            flexButton2.PrinterGroup_Category = null;
            flexButton2.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton2.PrinterGroup_Name = null;
            flexButton2.Size = new Size(49, 47);
            flexButton2.SupportedPrinter = null;
            flexButton2.TabIndex = 3;
            flexButton2.TextColor = Color.FromArgb(32, 77, 137);
            flexButton2.TextCorrection = 0;
            flexButton2.UpdateEnabled = true;
            flexButton2.UseMouseOver = true;
            flexButton2.UseVisualStyleBackColor = false;
            flexButton2.Click += characterKey_Click;
            
            flexButton1.AutoSize = true;
            flexButton1.BackColor = Color.Transparent;
            flexButton1.ButtonImage = null;
            flexButton1.ButtonText = null;
            flexButton1.CanGetFocus = false;
            flexButton1.CenterText = true;
            flexButton1.Color = SystemColors.ActiveCaption;
            flexButton1.Color_Border = SystemColors.ControlDarkDark;
            flexButton1.Color_Disabled = SystemColors.InactiveCaption;
            flexButton1.Color_Glow = SystemColors.InactiveCaption;
            flexButton1.Color_Hover = SystemColors.Highlight;
            flexButton1.Color_Selected = Color.FromArgb(255, 171, 63);
            flexButton1.Color_Selected_Border = Color.Yellow;
            flexButton1.Color_Selected_Glow = Color.Yellow;
            flexButton1.Color_Selected_Hover = Color.FromArgb(255, 215, 103);
            flexButton1.ControlText = "";
            flexButton1.Cursor = Cursors.Hand;
            flexButton1.Dock = DockStyle.Fill;
            flexButton1.DriverAssignmentKeys = null;
            flexButton1.FlatAppearance.BorderColor = Color.White;
            flexButton1.FlatAppearance.CheckedBackColor = Color.White;
            flexButton1.FlatAppearance.MouseDownBackColor = Color.White;
            flexButton1.FlatAppearance.MouseOverBackColor = Color.White;
            flexButton1.FlatStyle = FlatStyle.Flat;
            flexButton1.Font = new Font("Tahoma", 14.25F);
            flexButton1.ForeColor = SystemColors.ActiveCaptionText;
            flexButton1.GradientPosition = 0.4F;
            flexButton1.ImageAboveText = false;
            flexButton1.IsAutoSizing = true;
            flexButton1.IsSelectable = true;
            flexButton1.IsSelected = false;
            flexButton1.Location = new Point(1, 1);
            flexButton1.LoggingEnabled = false;
            flexButton1.Margin = new Padding(1);
            flexButton1.MirrorImage = false;
            flexButton1.Name = "flexButton1";
            flexButton1.Password_Category = null;
            flexButton1.Password_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton1.Password_Name = null;
            flexButton1.PrinterGroup_Category = null;
            flexButton1.PrinterGroup_ID = new Guid("00000000-0000-0000-0000-000000000000");
            flexButton1.PrinterGroup_Name = null;
            flexButton1.Size = new Size(49, 47);
            flexButton1.SupportedPrinter = null;
            flexButton1.TabIndex = 2;
            flexButton1.TextColor = Color.FromArgb(32, 77, 137);
            flexButton1.TextCorrection = 0;
            flexButton1.UpdateEnabled = true;
            flexButton1.UseMouseOver = true;
            flexButton1.UseVisualStyleBackColor = false;
            flexButton1.Click += characterKey_Click;
            
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDark;
            Controls.Add(tableLayoutPanel1);
            Name = "TouchKeyboard";
            Size = new Size(518, 213);
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel5.ResumeLayout(false);
            tableLayoutPanel5.PerformLayout();
            tableLayoutPanel4.ResumeLayout(false);
            tableLayoutPanel4.PerformLayout();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ResumeLayout(false);
}
		
		#endregion 
		#region SubRoutines

		#region public

		public TouchKeyboard()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent(); 
			// The order matters: buttons must be registered and charsets built before the first
			// set is displayed.
			registerDisplayableButtons();
			initCharsets();
			// CharsetIndex is still 0 here, so the letter set appears first; SetColor then matches
			// the keys to the ControlDark background set in InitializeComponent.
			displayCharset(CharsetIndex);
			this.SetColor();
		}

		/// <summary>
		/// Assigning this property does not redraw the keys; only the handlers in this class call
		/// displayCharset after changing it.
		/// </summary>
		public int CharsetIndex
		{
			get
			{
				return this.charsetIndex;
			}
			set
			{
				this.charsetIndex = value;
				// Any index past the last charset becomes 0, so incrementing never runs off the
				// end.
				if (charsetIndex >= Charsets.Count)
				{
					charsetIndex = 0;
				}
			}
		}

		/// <summary>
		/// Reads and writes the static gb field; nothing else in this class reads it.
		/// </summary>
		public static bool UsePrivateFont
		{
			get
			{
				return gb;
			}
			set
			{
				gb = value;
			}
		}

		/// <summary>
		/// Copies the control's current BackColor onto every key; only the constructor calls it
		/// here, so a later BackColor change needs another call.
		/// </summary>
		public void SetColor()
		{
			// Covers the character keys and the seven command keys so every key blends into the
			// keyboard background.
			List<FlexButton> allButtons = new List<FlexButton>(26);
			foreach (var button in buttons)
			{
				allButtons.Add(button);
			}
			allButtons.Add(cmdRight);
			allButtons.Add(flexButton28);
			allButtons.Add(cmdLeft);
			allButtons.Add(cmdNextCharSet);
			allButtons.Add(cmdBack);
			allButtons.Add(cmdShift);
			allButtons.Add(cmdUnicode);
			foreach (var button in allButtons)
			{
				button.BackColor = this.BackColor;
				// A transparent background cannot be used for the flat border and press colours,
				// so ControlDark is used in its place.
				if (this.BackColor != System.Drawing.Color.Transparent)
				{
					button.FlatAppearance.BorderColor = this.BackColor;
					button.FlatAppearance.CheckedBackColor = this.BackColor;
					button.FlatAppearance.MouseDownBackColor = this.BackColor;
					button.FlatAppearance.MouseOverBackColor = this.BackColor;
				}
				else
				{
					button.FlatAppearance.BorderColor = SystemColors.ControlDark;
					button.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
					button.FlatAppearance.MouseDownBackColor = SystemColors.ControlDark;
					button.FlatAppearance.MouseOverBackColor = SystemColors.ControlDark;
				}
			}
		}

		#endregion public

		#region private

		/// <summary>
		/// Must run once before any displayCharset call, since the keys are labelled by their
		/// position in buttons; a second call would add every key twice.
		/// </summary>
		private void registerDisplayableButtons()
		{
			this.buttons.Add(this.flexButton1);
			this.buttons.Add(this.flexButton2);
			this.buttons.Add(this.flexButton3);
			this.buttons.Add(this.flexButton4);
			this.buttons.Add(this.flexButton5);
			this.buttons.Add(this.flexButton6);
			this.buttons.Add(this.flexButton7);
			this.buttons.Add(this.flexButton8);
			this.buttons.Add(this.flexButton9);
			this.buttons.Add(this.flexButton10);
			this.buttons.Add(this.flexButton11);
			this.buttons.Add(this.flexButton12);
			this.buttons.Add(this.flexButton13);
			this.buttons.Add(this.flexButton14);
			this.buttons.Add(this.flexButton15);
			this.buttons.Add(this.flexButton16);
			this.buttons.Add(this.flexButton17);
			this.buttons.Add(this.flexButton18);
			// Registration order decides which key shows which character index: row one, then row
			// two (ending with flexButton32), then row three in this order. It must match the
			// order of the character arrays in initCharsets.
			this.buttons.Add(this.flexButton32);
			this.buttons.Add(this.flexButton22);
			this.buttons.Add(this.flexButton19);
			this.buttons.Add(this.flexButton20);
			this.buttons.Add(this.flexButton23);
			this.buttons.Add(this.flexButton26);
			this.buttons.Add(this.flexButton27);
			this.buttons.Add(this.flexButton24);
		}

		/// <summary>
		/// p must be a valid index into Charsets. With the two sets, p = 0 labels cmdNextCharSet
		/// with the digit set's symbol, and p = 1 wraps to the letter set's symbol.
		/// </summary>
		private void displayCharset(int p)
		{
			// Hidden while every key is relabelled so the keys are not redrawn one by one, then
			// shown again.
			this.Visible = false;
			int i = 0;
			this.clearButtons();
			// Stops at whichever is shorter, the character list or the 26 keys, so a short set
			// leaves the rest blank and a long set is cut off.
			for (; i < Charsets[p].CharacterSets.Length && i < this.buttons.Count; i++)
			{
				this.buttons[i].ControlText = Charsets[p].CharacterSets[i];
			}
			// The "next set" key shows the symbol of the set that follows, wrapping to the first
			// after the last.
			if (p + 1 >= Charsets.Count)
			{
				this.cmdNextCharSet.ControlText = Charsets[0].Symbol;
			}
			else
			{
				this.cmdNextCharSet.ControlText = Charsets[p + 1].Symbol;
			}
			this.Visible = true;
		}

		/// <summary>
		/// Relabels the keys from any set or sub-set without touching cmdNextCharSet or visibility;
		/// cmdShift_Click uses it for the capitals and the digit pages and hides the control
		/// itself.
		/// </summary>
		private void displayCharset(TouchPadCharSet charset)
		{
			int i = 0;
			this.clearButtons();
			for (; i < charset.CharacterSets.Length && i < this.buttons.Count; i++)
			{
				this.buttons[i].ControlText = charset.CharacterSets[i];
			}
		}

		/// <summary>
		/// Blanks every key first so that keys beyond a short set's length show nothing from the
		/// previous set.
		/// </summary>
		private void clearButtons()
		{
			for (int i = 0; i < this.buttons.Count; i++)
			{
				this.buttons[i].ControlText = "";
			}
		}

		/// <summary>
		/// The letter arrays follow the key layout: entries 0–9 fill the top row, 10–18 the second
		/// row and 19–25 the third row.
		/// </summary>
		private void initCharsets()
		{
			List<string> list = new List<string>(26);
			string[] characterSets;
			Charsets.Add(new TouchPadCharSet("a-z", characterSets = new string[]{"q",
																				 "w",
																				 "e",
																				 "r",
																				 "t",
																				 "z",
																				 "u",
																				 "i",
																				 "o",
																				 "p",
																				 "a",
																				 "s",
																				 "d",
																				 "f",
																				 "g",
																				 "h",
																				 "j",
																				 "k",
																				 "l",
																				 "y",
																				 "x",
																				 "c",
																				 "v",
																				 "b",
																				 "n",
																				 "m"}));
			Charsets[Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("A-Z", characterSets = new string[]{"Q",
																												"W",
																												"E",
																												"R",
																												"T",
																												"Z",
																												"U",
																												"I",
																												"O",
																												"P",
																												"A",
																												"S",
																												"D",
																												"F",
																												"G",
																												"H",
																												"J",
																												"K",
																												"L",
																												"Y",
																												"X",
																												"C",
																												"V",
																												"B",
																												"N",
																												"M"}));
			// Digits 0-9 plus the following ASCII range, then a few common punctuation marks, fill
			// the first numeric page.
			list.AddRange(getCharsetFromASCIIRange(48, 64));
			list.Add("+");
			list.Add("-");
			list.Add(")");
			list.Add("(");
			list.Add("~");
			list.Add("!");
			list.Add(".");
			list.Add(",");
			list.Add("/");
			// Range 48–64 yields 17 strings and nine marks are added, giving 26, exactly one per
			// key.
			this.Charsets.Add(new TouchPadCharSet("0123!?.", list.ToArray()));
			list.Clear();
			list.AddRange(getCharsetFromASCIIRange(33, 47));
			list.AddRange(getCharsetFromASCIIRange(60, 63));
			list.AddRange(getCharsetFromASCIIRange(91, 96));
			list.AddRange(getCharsetFromASCIIRange(123, 124));
			// The four ranges give 15 + 4 + 5 + 2 = 26 entries; the range 91–96 has six values but
			// loses the excluded "^".
			this.Charsets[this.Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("Symbols", list.ToArray()));
			list.Clear();
			list.AddRange(getCharsetFromASCIIRange(125, 127));
			list.AddRange(getCharsetFromASCIIRange(128, 128));
			list.AddRange(getCharsetFromASCIIRange(130, 140));
			list.AddRange(getCharsetFromASCIIRange(142, 142));
			list.AddRange(getCharsetFromASCIIRange(145, 156));
			list.AddRange(getCharsetFromASCIIRange(158, 172));
			list.AddRange(getCharsetFromASCIIRange(174, 191));
			list.AddRange(getCharsetFromASCIIRange(192, 223));
			list.AddRange(getCharsetFromASCIIRange(224, 239));
			list.AddRange(getCharsetFromASCIIRange(240, 255));
			// setNumber numbers the pages from 1, count is the number of characters on the current
			// page, and position is its next free slot.
			int setNumber = 1;
			int count = 0;
			int position = 0;
			string[] subset = new string[26];
			// Packs the extended characters into pages of 26, one per button; whitespace-only
			// entries are skipped so they never take a key. On the 27th character the full page is
			// stored as a sub-charset and a new one is started.
			using (List<string>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string character = enumerator.Current;
					if (character.Trim() != "")
					{
						count++;
						// Example: with 30 non-blank characters, the 27th stores "Spez. 1" with 26
						// entries. Characters 27–30 then land in positions 0–3 of the next page,
						// which is added after the loop as "Spez. 2".
						if (count > 26)
						{
							this.Charsets[this.Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("Spez. " + setNumber.ToString(), subset));
							setNumber++;
							// The character that overflowed the page is the first of the next one.
							subset = new string[26];
							position = 0;
							count = 1;
						}
						subset[position] = character;
						position++;
					}
				}
			}
			// The final, usually partial page is added after the loop; its unused slots stay null
			// and clearButtons leaves those keys blank.
			this.Charsets[this.Charsets.Count - 1].SubCharsets.Add(new TouchPadCharSet("Spez. " + setNumber.ToString(), subset));
		}

		/// <summary>
		/// Decodes every value from `from` through `to` inclusive as a one-byte string, in
		/// ascending order; if from is greater than to, the result is empty.
		/// </summary>
		private string[] getCharsetFromASCIIRange(int from, int to)
		{
			// Code page 1252 maps each single byte to a Western character; bytes it leaves
			// undefined come back as whitespace or replacement text and are filtered out by the
			// paging loop only if they trim to empty.
			System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1252);
			int i = from;
			List<string> list = new List<string>();
			while (i < to + 1)
			{
				byte[] bytes = new byte[]{
					128
				};
				// The initial 128 is always overwritten here; (byte)i keeps only the low eight
				// bits, so callers pass values in 0–255.
				bytes[0] = (byte)i;
				string character = encoding.GetString(bytes);
				// "^" is left out of every range because SendKeys reads it as the Ctrl modifier.
				if (character != "^")
				{
					list.Add(character);
				}
				i++;
			}
			return list.ToArray();
		}

		private void cmdShift_Click(object sender, System.EventArgs e)
		{
			this.Visible = false;
			// On the letter set, Shift cycles lower → one-shot upper (else branch) → held upper
			// (second branch) → lower (this branch).
			if (isOnShift && charsetIndex == 0 && isHoldingShift)
			{
				isOnShift = isHoldingShift = false;
				cmdShift.IsSelected = false;
				displayCharset(charsetIndex);
			}
			else if (isOnShift && charsetIndex == 0)
			{
				isHoldingShift = true;
				cmdShift.IsSelected = true;
			}
			else if (charsetIndex == 1)
			{
				// Example with sub-sets Symbols, Spez. 1, …, Spez. N: from subsetIndex 0 a press
				// shows Symbols and captions Shift "Spez. 1". On the last page the caption becomes
				// the digit set's own symbol and subsetIndex turns to -1, so the next press shows
				// the base digits.
				cmdShift.ButtonImage = null;
				if (subsetIndex + 1 >= this.Charsets[charsetIndex].SubCharsets.Count)
				{
					cmdShift.ControlText = Charsets[charsetIndex].Symbol;
				}
				else
				{
					cmdShift.ControlText = Charsets[charsetIndex].SubCharsets[subsetIndex + 1].Symbol;
				}
				if (subsetIndex == -1)
				{
					displayCharset(Charsets[charsetIndex]);
				}
				else
				{
					displayCharset(Charsets[charsetIndex].SubCharsets[subsetIndex]);
				}
				// Wraps to -1 after the last page so the following press returns to the base set.
				subsetIndex++;
				if (subsetIndex >= this.Charsets[charsetIndex].SubCharsets.Count)
				{
					subsetIndex = -1;
				}
			}
			else
			{
				// Reached on the letter set with no shift active: SubCharsets[0], the capitals, is
				// shown as a one-shot shift, and Shift stays unselected so that only the held
				// state is highlighted.
				cmdShift.IsSelected = false;
				if (CharsetIndex <= Charsets.Count)
				{
					this.isOnShift = true;
					this.displayCharset(Charsets[charsetIndex].SubCharsets[0]);
				}
				cmdShift.IsSelectable = false;
				cmdShift.IsSelected = false;
			}
			this.Visible = true;
		}
	#region <send functions>
	/// <summary>
	/// The text sent is whatever displayCharset last put on the key, so the output of the same key
	/// changes with the set shown.
	/// </summary>
	private void characterKey_Click(object sender, System.EventArgs e)
	{
		// Character keys with no text skip sending and are only unselected.
		if (sender != null && ((FlexButton)sender).ControlText != null)
		{
			// Parentheses are wrapped in braces because SendKeys treats bare ( and ) as grouping
			// marks, not as literal text.
			this.SendKey(sender, ((FlexButton)sender).ControlText.Replace("(", "{(}").Replace(")", "{)}"));
			return;
		}
		FlexButton flexButton = (FlexButton)sender;
		flexButton.UnSelect();
	}

	private void spaceKey_Click(object sender, EventArgs e)
	{
            SendKey(sender, " ");
        }

        /// <summary>
        /// sender must be a FlexButton, because it is cast and unselected after the send even when
        /// sending failed.
        /// </summary>
        private void SendKey(Object sender, String sSend)
        {
            try {
                // +, ~, %, { and } are SendKeys control characters and must be escaped or sent as
                // named keys; "+" goes out as the keypad ADD key.
                if (sSend == "+") {
                    System.Windows.Forms.SendKeys.Send("{ADD}");
                } else if (sSend == "~") {
                    System.Windows.Forms.SendKeys.Send("{~}");
                } else if (sSend == "}") {
                    System.Windows.Forms.SendKeys.Send("{}}");
                } else if (sSend == "{") {
                    System.Windows.Forms.SendKeys.Send("{{}");
                } else if (sSend == "%") {
                    System.Windows.Forms.SendKeys.Send("{%}");
                } else {
                    System.Windows.Forms.SendKeys.Send(sSend);
                }

                // A one-shot shift falls back to the base set after a single character; a held
                // shift (isHoldingShift) stays until Shift is pressed again.
                if (isOnShift && (!isHoldingShift)) {
                    displayCharset(CharsetIndex);
                    isOnShift = cmdShift.IsSelected = false;
                    cmdShift.IsSelectable = false;
                    cmdShift.IsSelected = false;
                }
            } catch(Exception ex) {
                // Any exception from SendKeys or the redisplay is logged and swallowed, so the key
                // below is still unselected.
                ac.raltaRix.Logger.Log(ex, "", this);
            }
                FlexButton button = (FlexButton)sender;
                button.UnSelect();
            }
	#endregion <send functions>

	private void cmdNextCharSet_Click(object sender, System.EventArgs e)
	{
		// The CharsetIndex setter wraps to 0 once it passes the last set, so this cycles through
		// the sets.
		this.CharsetIndex++;
		subsetIndex = 0;
		// Shift's caption is replaced by text while paging the digit set; switching sets puts the
		// Shift image back.
		if (cmdShift.ButtonImage == null)
		{
			cmdShift.ControlText = String.Empty;
			cmdShift.ButtonImage = ac.Controls.Properties.Resources.Shift;
		}
			if (CharsetIndex == 1)
			{
			    // Entering the digit set clears any one-shot or held shift, because Shift pages
			    // the sub-sets there instead.
			    cmdShift.IsSelected = isOnShift = isHoldingShift = false;
			}
			this.displayCharset(CharsetIndex);
	}

	private void cmdBack_Click(object sender, System.EventArgs e)
	{
		// "{BS}" is the SendKeys code for Backspace; no shift state is changed.
		SendKeys.Send("{BS}");
	}

	private void cmdLeft_Click(object sender, System.EventArgs e)
	{
		// The arrow keys send caret moves only and leave the displayed set and shift state as they
		// are.
		SendKeys.Send("{LEFT}");
	}

	private void cmdRight_Click(object sender, System.EventArgs e)
	{
		SendKeys.Send("{RIGHT}");
	}

	private void cmdUnicode_Click(object sender, System.EventArgs e)
	{
		// The dialog is shown modally with the parent as owner and disposed by the using block;
		// SelectedChar is sent after it closes, whatever the dialog returned.
		using (ac.Controls.Buttons.Others.CharacterLookupForm frm = new ac.Controls.Buttons.Others.CharacterLookupForm())
		{
			frm.ShowDialog(this.Parent);
			// Sends RIGHT before the chosen character, then the character itself in braces so
			// SendKeys treats it literally.
			SendKeys.Send("{RIGHT}{" + frm.SelectedChar.ToString(CultureInfo.InvariantCulture) + "}");
		}
	}
		#endregion private

		#endregion SubRoutines
	}
}
