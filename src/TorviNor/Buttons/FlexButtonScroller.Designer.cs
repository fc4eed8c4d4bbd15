namespace TorviNor.Buttons
{
    partial class FlexButtonScroller
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picControls = new System.Windows.Forms.PictureBox();
            this.timerBlink = new System.Windows.Forms.Timer(this.components);
            this.cmdPrinterName = new TorviNor.Buttons.FlexButton();
            ((System.ComponentModel.ISupportInitialize)(this.picControls)).BeginInit();
            this.SuspendLayout();
            // 
            // picControls
            // 
            this.picControls.BackColor = System.Drawing.Color.Transparent;
            this.picControls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picControls.Location = new System.Drawing.Point(0, 44);
            this.picControls.Name = "picControls";
            this.picControls.Size = new System.Drawing.Size(150, 106);
            this.picControls.TabIndex = 2;
            this.picControls.TabStop = false;
            // 
            // timerBlink
            // 
            this.timerBlink.Interval = 600;
            // 
            // cmdPrinterName
            // 
            this.cmdPrinterName.BackColor = System.Drawing.Color.Transparent;
            this.cmdPrinterName.ButtonImage = null;
            this.cmdPrinterName.ButtonText = "Printer one";
            this.cmdPrinterName.CanGetFocus = true;
            this.cmdPrinterName.CenterText = true;
            this.cmdPrinterName.Color = System.Drawing.SystemColors.ActiveCaption;
            this.cmdPrinterName.Color_Border = System.Drawing.SystemColors.ControlDarkDark;
            this.cmdPrinterName.Color_Disabled = System.Drawing.SystemColors.InactiveCaption;
            this.cmdPrinterName.Color_Glow = System.Drawing.SystemColors.InactiveCaption;
            this.cmdPrinterName.Color_Hover = System.Drawing.SystemColors.Highlight;
            this.cmdPrinterName.Color_Selected = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(171)))), ((int)(((byte)(63)))));
            this.cmdPrinterName.Color_Selected_Border = System.Drawing.Color.Yellow;
            this.cmdPrinterName.Color_Selected_Glow = System.Drawing.Color.Yellow;
            this.cmdPrinterName.Color_Selected_Hover = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(215)))), ((int)(((byte)(103)))));
            this.cmdPrinterName.ControlText = "Printer one";
            this.cmdPrinterName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cmdPrinterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.cmdPrinterName.FlatAppearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmdPrinterName.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmdPrinterName.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.InactiveCaption;
            this.cmdPrinterName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdPrinterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdPrinterName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdPrinterName.GradientPosition = 0.4F;
            this.cmdPrinterName.ImageAboveText = false;
            this.cmdPrinterName.IsAutoSizing = false;
            this.cmdPrinterName.IsSelectable = false;
            this.cmdPrinterName.IsSelected = false;
            this.cmdPrinterName.Location = new System.Drawing.Point(0, 0);
            this.cmdPrinterName.LoggingEnabled = true;
            this.cmdPrinterName.MirrorImage = false;
            this.cmdPrinterName.Name = "cmdPrinterName";
            this.cmdPrinterName.Password_Category = null;
            this.cmdPrinterName.Password_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdPrinterName.Password_Name = null;
            this.cmdPrinterName.PrinterGroup_Category = null;
            this.cmdPrinterName.PrinterGroup_ID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdPrinterName.PrinterGroup_Name = null;
            this.cmdPrinterName.Size = new System.Drawing.Size(150, 44);
            this.cmdPrinterName.SupportedPrinter = null;
            this.cmdPrinterName.TabIndex = 0;
            this.cmdPrinterName.Tag = "InfoRoot";
            this.cmdPrinterName.Text = "Printer one";
            this.cmdPrinterName.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmdPrinterName.TextCorrection = ((short)(0));
            this.cmdPrinterName.UpdateEnabled = true;
            this.cmdPrinterName.UseMouseOver = false;
            this.cmdPrinterName.UseVisualStyleBackColor = false;
            this.cmdPrinterName.Click += new System.EventHandler(this.cmdPrinterName_Click);
            // 
            // FlexButtonScroller
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.Controls.Add(this.picControls);
            this.Controls.Add(this.cmdPrinterName);
            this.Name = "FlexButtonScroller";
            this.Resize += new System.EventHandler(this.FlexButtonScroller_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.picControls)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private FlexButton cmdPrinterName;
        private System.Windows.Forms.PictureBox picControls;
        private System.Windows.Forms.Timer timerBlink;

    }
}
