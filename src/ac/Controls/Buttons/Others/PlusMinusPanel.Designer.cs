namespace ac.Controls.Buttons.Others
{
    partial class PlusMinusPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdNull = new TorviNor.Buttons.FlexButton();
            this.cmdXMinus10 = new TorviNor.Buttons.FlexButton();
            this.cmdXPlus10 = new TorviNor.Buttons.FlexButton();
            this.cmdYPlus10 = new TorviNor.Buttons.FlexButton();
            this.cmdXMinus1 = new TorviNor.Buttons.FlexButton();
            this.cmdXPlus1 = new TorviNor.Buttons.FlexButton();
            this.cmdYPlus1 = new TorviNor.Buttons.FlexButton();
            this.cmdYMinus1 = new TorviNor.Buttons.FlexButton();
            this.cmdYMinus10 = new TorviNor.Buttons.FlexButton();
            this.SuspendLayout();
            // 
            // cmdNull
            // 
            this.cmdNull.BackColor = System.Drawing.Color.Transparent;
            this.cmdNull.ButtonImage = null;
            this.cmdNull.ButtonText = "0";
            this.cmdNull.CanGetFocus = true;
            this.cmdNull.CenterText = true;
            this.cmdNull.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdNull.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdNull.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdNull.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdNull.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdNull.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdNull.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdNull.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdNull.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdNull.ControlText = "0";
            this.cmdNull.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdNull.DriverAssignmentKeys = null;
            this.cmdNull.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdNull.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdNull.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdNull.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdNull.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdNull.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdNull.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdNull.GradientPosition = 0.4F;
            this.cmdNull.ImageAboveText = false;
            this.cmdNull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdNull.IsAutoSizing = false;
            this.cmdNull.IsSelectable = false;
            this.cmdNull.IsSelected = false;
            this.cmdNull.Location = new System.Drawing.Point(223, 103);
            this.cmdNull.LoggingEnabled = true;
            this.cmdNull.MirrorImage = false;
            this.cmdNull.Name = "cmdNull";
            this.cmdNull.Password_Category = null;
            this.cmdNull.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdNull.Password_Name = null;
            this.cmdNull.PrinterGroup_Category = null;
            this.cmdNull.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdNull.PrinterGroup_Name = null;
            this.cmdNull.Size = new System.Drawing.Size(101, 44);
            this.cmdNull.SupportedPrinter = null;
            this.cmdNull.TabIndex = 23;
            this.cmdNull.Text = "0";
            this.cmdNull.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdNull.TextCorrection = 0;
            this.cmdNull.UpdateEnabled = true;
            this.cmdNull.UseMouseOver = false;
            this.cmdNull.UseVisualStyleBackColor = false;
            // 
            // cmdXMinus10
            // 
            this.cmdXMinus10.BackColor = System.Drawing.Color.Transparent;
            this.cmdXMinus10.ButtonImage = null;
            this.cmdXMinus10.ButtonText = "-10";
            this.cmdXMinus10.CanGetFocus = true;
            this.cmdXMinus10.CenterText = true;
            this.cmdXMinus10.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdXMinus10.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdXMinus10.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXMinus10.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXMinus10.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdXMinus10.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdXMinus10.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdXMinus10.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdXMinus10.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdXMinus10.ControlText = "-10";
            this.cmdXMinus10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdXMinus10.DriverAssignmentKeys = null;
            this.cmdXMinus10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdXMinus10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdXMinus10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdXMinus10.GradientPosition = 0.4F;
            this.cmdXMinus10.ImageAboveText = false;
            this.cmdXMinus10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdXMinus10.IsAutoSizing = false;
            this.cmdXMinus10.IsSelectable = false;
            this.cmdXMinus10.IsSelected = false;
            this.cmdXMinus10.Location = new System.Drawing.Point(9, 103);
            this.cmdXMinus10.LoggingEnabled = true;
            this.cmdXMinus10.MirrorImage = false;
            this.cmdXMinus10.Name = "cmdXMinus10";
            this.cmdXMinus10.Password_Category = null;
            this.cmdXMinus10.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXMinus10.Password_Name = null;
            this.cmdXMinus10.PrinterGroup_Category = null;
            this.cmdXMinus10.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXMinus10.PrinterGroup_Name = null;
            this.cmdXMinus10.Size = new System.Drawing.Size(101, 44);
            this.cmdXMinus10.SupportedPrinter = null;
            this.cmdXMinus10.TabIndex = 22;
            this.cmdXMinus10.Text = "-10";
            this.cmdXMinus10.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdXMinus10.TextCorrection = 0;
            this.cmdXMinus10.UpdateEnabled = true;
            this.cmdXMinus10.UseMouseOver = false;
            this.cmdXMinus10.UseVisualStyleBackColor = false;
            // 
            // cmdXPlus10
            // 
            this.cmdXPlus10.BackColor = System.Drawing.Color.Transparent;
            this.cmdXPlus10.ButtonImage = null;
            this.cmdXPlus10.ButtonText = "+10";
            this.cmdXPlus10.CanGetFocus = true;
            this.cmdXPlus10.CenterText = true;
            this.cmdXPlus10.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdXPlus10.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdXPlus10.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXPlus10.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXPlus10.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdXPlus10.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdXPlus10.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdXPlus10.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdXPlus10.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdXPlus10.ControlText = "+10";
            this.cmdXPlus10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdXPlus10.DriverAssignmentKeys = null;
            this.cmdXPlus10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdXPlus10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdXPlus10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdXPlus10.GradientPosition = 0.4F;
            this.cmdXPlus10.ImageAboveText = false;
            this.cmdXPlus10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdXPlus10.IsAutoSizing = false;
            this.cmdXPlus10.IsSelectable = false;
            this.cmdXPlus10.IsSelected = false;
            this.cmdXPlus10.Location = new System.Drawing.Point(437, 103);
            this.cmdXPlus10.LoggingEnabled = true;
            this.cmdXPlus10.MirrorImage = false;
            this.cmdXPlus10.Name = "cmdXPlus10";
            this.cmdXPlus10.Password_Category = null;
            this.cmdXPlus10.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXPlus10.Password_Name = null;
            this.cmdXPlus10.PrinterGroup_Category = null;
            this.cmdXPlus10.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXPlus10.PrinterGroup_Name = null;
            this.cmdXPlus10.Size = new System.Drawing.Size(101, 44);
            this.cmdXPlus10.SupportedPrinter = null;
            this.cmdXPlus10.TabIndex = 25;
            this.cmdXPlus10.Text = "+10";
            this.cmdXPlus10.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdXPlus10.TextCorrection = 0;
            this.cmdXPlus10.UpdateEnabled = true;
            this.cmdXPlus10.UseMouseOver = false;
            this.cmdXPlus10.UseVisualStyleBackColor = false;
            // 
            // cmdYPlus10
            // 
            this.cmdYPlus10.BackColor = System.Drawing.Color.Transparent;
            this.cmdYPlus10.ButtonImage = null;
            this.cmdYPlus10.ButtonText = "+5";
            this.cmdYPlus10.CanGetFocus = true;
            this.cmdYPlus10.CenterText = true;
            this.cmdYPlus10.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdYPlus10.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdYPlus10.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYPlus10.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYPlus10.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdYPlus10.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdYPlus10.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdYPlus10.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdYPlus10.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdYPlus10.ControlText = "+5";
            this.cmdYPlus10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdYPlus10.DriverAssignmentKeys = null;
            this.cmdYPlus10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdYPlus10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdYPlus10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdYPlus10.GradientPosition = 0.4F;
            this.cmdYPlus10.ImageAboveText = false;
            this.cmdYPlus10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdYPlus10.IsAutoSizing = false;
            this.cmdYPlus10.IsSelectable = false;
            this.cmdYPlus10.IsSelected = false;
            this.cmdYPlus10.Location = new System.Drawing.Point(223, 3);
            this.cmdYPlus10.LoggingEnabled = true;
            this.cmdYPlus10.MirrorImage = false;
            this.cmdYPlus10.Name = "cmdYPlus10";
            this.cmdYPlus10.Password_Category = null;
            this.cmdYPlus10.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYPlus10.Password_Name = null;
            this.cmdYPlus10.PrinterGroup_Category = null;
            this.cmdYPlus10.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYPlus10.PrinterGroup_Name = null;
            this.cmdYPlus10.Size = new System.Drawing.Size(101, 44);
            this.cmdYPlus10.SupportedPrinter = null;
            this.cmdYPlus10.TabIndex = 24;
            this.cmdYPlus10.Text = "+5";
            this.cmdYPlus10.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdYPlus10.TextCorrection = 0;
            this.cmdYPlus10.UpdateEnabled = true;
            this.cmdYPlus10.UseMouseOver = false;
            this.cmdYPlus10.UseVisualStyleBackColor = false;
            // 
            // cmdXMinus1
            // 
            this.cmdXMinus1.BackColor = System.Drawing.Color.Transparent;
            this.cmdXMinus1.ButtonImage = null;
            this.cmdXMinus1.ButtonText = "-1";
            this.cmdXMinus1.CanGetFocus = true;
            this.cmdXMinus1.CenterText = true;
            this.cmdXMinus1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdXMinus1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdXMinus1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXMinus1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXMinus1.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdXMinus1.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdXMinus1.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdXMinus1.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdXMinus1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdXMinus1.ControlText = "-1";
            this.cmdXMinus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdXMinus1.DriverAssignmentKeys = null;
            this.cmdXMinus1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXMinus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdXMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdXMinus1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdXMinus1.GradientPosition = 0.4F;
            this.cmdXMinus1.ImageAboveText = false;
            this.cmdXMinus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdXMinus1.IsAutoSizing = false;
            this.cmdXMinus1.IsSelectable = false;
            this.cmdXMinus1.IsSelected = false;
            this.cmdXMinus1.Location = new System.Drawing.Point(116, 103);
            this.cmdXMinus1.LoggingEnabled = true;
            this.cmdXMinus1.MirrorImage = false;
            this.cmdXMinus1.Name = "cmdXMinus1";
            this.cmdXMinus1.Password_Category = null;
            this.cmdXMinus1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXMinus1.Password_Name = null;
            this.cmdXMinus1.PrinterGroup_Category = null;
            this.cmdXMinus1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXMinus1.PrinterGroup_Name = null;
            this.cmdXMinus1.Size = new System.Drawing.Size(101, 44);
            this.cmdXMinus1.SupportedPrinter = null;
            this.cmdXMinus1.TabIndex = 21;
            this.cmdXMinus1.Text = "-1";
            this.cmdXMinus1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdXMinus1.TextCorrection = 0;
            this.cmdXMinus1.UpdateEnabled = true;
            this.cmdXMinus1.UseMouseOver = false;
            this.cmdXMinus1.UseVisualStyleBackColor = false;
            // 
            // cmdXPlus1
            // 
            this.cmdXPlus1.BackColor = System.Drawing.Color.Transparent;
            this.cmdXPlus1.ButtonImage = null;
            this.cmdXPlus1.ButtonText = "+1";
            this.cmdXPlus1.CanGetFocus = true;
            this.cmdXPlus1.CenterText = true;
            this.cmdXPlus1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdXPlus1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdXPlus1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXPlus1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdXPlus1.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdXPlus1.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdXPlus1.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdXPlus1.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdXPlus1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdXPlus1.ControlText = "+1";
            this.cmdXPlus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdXPlus1.DriverAssignmentKeys = null;
            this.cmdXPlus1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdXPlus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdXPlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdXPlus1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdXPlus1.GradientPosition = 0.4F;
            this.cmdXPlus1.ImageAboveText = false;
            this.cmdXPlus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdXPlus1.IsAutoSizing = false;
            this.cmdXPlus1.IsSelectable = false;
            this.cmdXPlus1.IsSelected = false;
            this.cmdXPlus1.Location = new System.Drawing.Point(330, 103);
            this.cmdXPlus1.LoggingEnabled = true;
            this.cmdXPlus1.MirrorImage = false;
            this.cmdXPlus1.Name = "cmdXPlus1";
            this.cmdXPlus1.Password_Category = null;
            this.cmdXPlus1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXPlus1.Password_Name = null;
            this.cmdXPlus1.PrinterGroup_Category = null;
            this.cmdXPlus1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdXPlus1.PrinterGroup_Name = null;
            this.cmdXPlus1.Size = new System.Drawing.Size(101, 44);
            this.cmdXPlus1.SupportedPrinter = null;
            this.cmdXPlus1.TabIndex = 19;
            this.cmdXPlus1.Text = "+1";
            this.cmdXPlus1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdXPlus1.TextCorrection = 0;
            this.cmdXPlus1.UpdateEnabled = true;
            this.cmdXPlus1.UseMouseOver = false;
            this.cmdXPlus1.UseVisualStyleBackColor = false;
            // 
            // cmdYPlus1
            // 
            this.cmdYPlus1.BackColor = System.Drawing.Color.Transparent;
            this.cmdYPlus1.ButtonImage = null;
            this.cmdYPlus1.ButtonText = "+0.5";
            this.cmdYPlus1.CanGetFocus = true;
            this.cmdYPlus1.CenterText = true;
            this.cmdYPlus1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdYPlus1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdYPlus1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYPlus1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYPlus1.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdYPlus1.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdYPlus1.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdYPlus1.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdYPlus1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdYPlus1.ControlText = "+0.5";
            this.cmdYPlus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdYPlus1.DriverAssignmentKeys = null;
            this.cmdYPlus1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYPlus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdYPlus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdYPlus1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdYPlus1.GradientPosition = 0.4F;
            this.cmdYPlus1.ImageAboveText = false;
            this.cmdYPlus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdYPlus1.IsAutoSizing = false;
            this.cmdYPlus1.IsSelectable = false;
            this.cmdYPlus1.IsSelected = false;
            this.cmdYPlus1.Location = new System.Drawing.Point(223, 53);
            this.cmdYPlus1.LoggingEnabled = true;
            this.cmdYPlus1.MirrorImage = false;
            this.cmdYPlus1.Name = "cmdYPlus1";
            this.cmdYPlus1.Password_Category = null;
            this.cmdYPlus1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYPlus1.Password_Name = null;
            this.cmdYPlus1.PrinterGroup_Category = null;
            this.cmdYPlus1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYPlus1.PrinterGroup_Name = null;
            this.cmdYPlus1.Size = new System.Drawing.Size(101, 44);
            this.cmdYPlus1.SupportedPrinter = null;
            this.cmdYPlus1.TabIndex = 20;
            this.cmdYPlus1.Text = "+0.5";
            this.cmdYPlus1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdYPlus1.TextCorrection = 0;
            this.cmdYPlus1.UpdateEnabled = true;
            this.cmdYPlus1.UseMouseOver = false;
            this.cmdYPlus1.UseVisualStyleBackColor = false;
            // 
            // cmdYMinus1
            // 
            this.cmdYMinus1.BackColor = System.Drawing.Color.Transparent;
            this.cmdYMinus1.ButtonImage = null;
            this.cmdYMinus1.ButtonText = "-0.5";
            this.cmdYMinus1.CanGetFocus = true;
            this.cmdYMinus1.CenterText = true;
            this.cmdYMinus1.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdYMinus1.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdYMinus1.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYMinus1.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYMinus1.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdYMinus1.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdYMinus1.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdYMinus1.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdYMinus1.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdYMinus1.ControlText = "-0.5";
            this.cmdYMinus1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdYMinus1.DriverAssignmentKeys = null;
            this.cmdYMinus1.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus1.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdYMinus1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdYMinus1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdYMinus1.GradientPosition = 0.4F;
            this.cmdYMinus1.ImageAboveText = false;
            this.cmdYMinus1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdYMinus1.IsAutoSizing = false;
            this.cmdYMinus1.IsSelectable = false;
            this.cmdYMinus1.IsSelected = false;
            this.cmdYMinus1.Location = new System.Drawing.Point(223, 153);
            this.cmdYMinus1.LoggingEnabled = true;
            this.cmdYMinus1.MirrorImage = false;
            this.cmdYMinus1.Name = "cmdYMinus1";
            this.cmdYMinus1.Password_Category = null;
            this.cmdYMinus1.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYMinus1.Password_Name = null;
            this.cmdYMinus1.PrinterGroup_Category = null;
            this.cmdYMinus1.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYMinus1.PrinterGroup_Name = null;
            this.cmdYMinus1.Size = new System.Drawing.Size(101, 44);
            this.cmdYMinus1.SupportedPrinter = null;
            this.cmdYMinus1.TabIndex = 18;
            this.cmdYMinus1.Text = "-0.5";
            this.cmdYMinus1.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdYMinus1.TextCorrection = 0;
            this.cmdYMinus1.UpdateEnabled = true;
            this.cmdYMinus1.UseMouseOver = false;
            this.cmdYMinus1.UseVisualStyleBackColor = false;
            // 
            // cmdYMinus10
            // 
            this.cmdYMinus10.BackColor = System.Drawing.Color.Transparent;
            this.cmdYMinus10.ButtonImage = null;
            this.cmdYMinus10.ButtonText = "-5";
            this.cmdYMinus10.CanGetFocus = true;
            this.cmdYMinus10.CenterText = true;
            this.cmdYMinus10.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdYMinus10.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdYMinus10.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYMinus10.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdYMinus10.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdYMinus10.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdYMinus10.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdYMinus10.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdYMinus10.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdYMinus10.ControlText = "-5";
            this.cmdYMinus10.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdYMinus10.DriverAssignmentKeys = null;
            this.cmdYMinus10.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus10.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus10.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus10.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(141)))), ((int)(((byte)(164)))));
            this.cmdYMinus10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdYMinus10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F);
            this.cmdYMinus10.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdYMinus10.GradientPosition = 0.4F;
            this.cmdYMinus10.ImageAboveText = false;
            this.cmdYMinus10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdYMinus10.IsAutoSizing = false;
            this.cmdYMinus10.IsSelectable = false;
            this.cmdYMinus10.IsSelected = false;
            this.cmdYMinus10.Location = new System.Drawing.Point(223, 203);
            this.cmdYMinus10.LoggingEnabled = true;
            this.cmdYMinus10.MirrorImage = false;
            this.cmdYMinus10.Name = "cmdYMinus10";
            this.cmdYMinus10.Password_Category = null;
            this.cmdYMinus10.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYMinus10.Password_Name = null;
            this.cmdYMinus10.PrinterGroup_Category = null;
            this.cmdYMinus10.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdYMinus10.PrinterGroup_Name = null;
            this.cmdYMinus10.Size = new System.Drawing.Size(101, 44);
            this.cmdYMinus10.SupportedPrinter = null;
            this.cmdYMinus10.TabIndex = 17;
            this.cmdYMinus10.Text = "-5";
            this.cmdYMinus10.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(77)))), ((int)(((byte)(137)))));
            this.cmdYMinus10.TextCorrection = 0;
            this.cmdYMinus10.UpdateEnabled = true;
            this.cmdYMinus10.UseMouseOver = false;
            this.cmdYMinus10.UseVisualStyleBackColor = false;
            // 
            // PlusMinusPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.cmdNull);
            this.Controls.Add(this.cmdXMinus10);
            this.Controls.Add(this.cmdXPlus10);
            this.Controls.Add(this.cmdYPlus10);
            this.Controls.Add(this.cmdXMinus1);
            this.Controls.Add(this.cmdXPlus1);
            this.Controls.Add(this.cmdYPlus1);
            this.Controls.Add(this.cmdYMinus1);
            this.Controls.Add(this.cmdYMinus10);
            this.MaximumSize = new System.Drawing.Size(541, 250);
            this.Name = "PlusMinusPanel";
            this.Size = new System.Drawing.Size(541, 250);
            this.ResumeLayout(false);

        }

        #endregion

        public TorviNor.Buttons.FlexButton cmdNull;
        public TorviNor.Buttons.FlexButton cmdXMinus10;
        public TorviNor.Buttons.FlexButton cmdXPlus10;
        public TorviNor.Buttons.FlexButton cmdYPlus10;
        public TorviNor.Buttons.FlexButton cmdXMinus1;
        public TorviNor.Buttons.FlexButton cmdXPlus1;
        public TorviNor.Buttons.FlexButton cmdYPlus1;
        public TorviNor.Buttons.FlexButton cmdYMinus1;
        public TorviNor.Buttons.FlexButton cmdYMinus10;
    }
}
