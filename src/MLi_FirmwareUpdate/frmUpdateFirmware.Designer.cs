namespace MLi_FirmwareUpdate
{
    partial class frmUpdateFirmware
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtFirmwareFile;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button nPath;
        private System.Windows.Forms.Panel pnlProgress;
        internal System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.RadioButton rbMLi;
        private System.Windows.Forms.RadioButton rbNG;
        private System.Windows.Forms.CheckBox ckFormat;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btnSetMACID;
        private System.Windows.Forms.Label labMessage;
        private System.Windows.Forms.Panel pnlMACID;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblMACID;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.TextBox txtMACID;
        private System.Windows.Forms.Button btnSetMACID1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtGateway;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSubnetMask;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.CheckBox ckVersion;
        private System.Windows.Forms.Button btnEcho;
        private System.Windows.Forms.Panel pnlExpert;
        private System.Windows.Forms.CheckedListBox ckFWContent;
        private System.Windows.Forms.Button btnBack2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox ckFSMR;
        private System.Windows.Forms.Button cmdExt;
        private System.Windows.Forms.RadioButton rbXLU;
        private System.Windows.Forms.PictureBox pbQuavedex;
        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.CheckBox ckDHCP;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.Button btnNetworkDefaults;
        private System.Windows.Forms.Button btnReloadIPSettings;
       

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdateFirmware));
            this.txtFirmwareFile = new System.Windows.Forms.TextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nPath = new System.Windows.Forms.Button();
            this.pnlProgress = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labMessage = new System.Windows.Forms.Label();
            this.rbMLi = new System.Windows.Forms.RadioButton();
            this.rbNG = new System.Windows.Forms.RadioButton();
            this.ckFormat = new System.Windows.Forms.CheckBox();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnSetMACID = new System.Windows.Forms.Button();
            this.pnlMACID = new System.Windows.Forms.Panel();
            this.btnNetworkDefaults = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.ckDHCP = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtGateway = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubnetMask = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.txtMACID = new System.Windows.Forms.TextBox();
            this.btnSetMACID1 = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblMACID = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.ckVersion = new System.Windows.Forms.CheckBox();
            this.btnEcho = new System.Windows.Forms.Button();
            this.pnlExpert = new System.Windows.Forms.Panel();
            this.ckFSMR = new System.Windows.Forms.CheckBox();
            this.ckFWContent = new System.Windows.Forms.CheckedListBox();
            this.btnBack2 = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cmdExt = new System.Windows.Forms.Button();
            this.rbXLU = new System.Windows.Forms.RadioButton();
            this.pbQuavedex = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReloadIPSettings = new System.Windows.Forms.Button();
            this.pnlProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlMACID.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlExpert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuavedex)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtFirmwareFile
            // 
            this.txtFirmwareFile.Location = new System.Drawing.Point(28, 38);
            this.txtFirmwareFile.Name = "txtFirmwareFile";
            this.txtFirmwareFile.Size = new System.Drawing.Size(407, 20);
            this.txtFirmwareFile.TabIndex = 0;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(368, 136);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(112, 33);
            this.btnStart.TabIndex = 1;
            this.btnStart.Text = "Start update";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Please select firmware file";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new System.Drawing.Point(147, 77);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(289, 20);
            this.txtConnectionString.TabIndex = 3;
            this.txtConnectionString.Text = "rs232://COM1:115200,8,N,1,None";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Connection string:";
            // 
            // nPath
            // 
            this.nPath.Location = new System.Drawing.Point(441, 37);
            this.nPath.Name = "nPath";
            this.nPath.Size = new System.Drawing.Size(38, 20);
            this.nPath.TabIndex = 5;
            this.nPath.Text = "..";
            this.nPath.UseVisualStyleBackColor = true;
            this.nPath.Click += new System.EventHandler(this.nPath_Click);
            // 
            // pnlProgress
            // 
            this.pnlProgress.BackColor = System.Drawing.Color.Transparent;
            this.pnlProgress.Controls.Add(this.pictureBox1);
            this.pnlProgress.Controls.Add(this.progressBar);
            this.pnlProgress.Controls.Add(this.labMessage);
            this.pnlProgress.Location = new System.Drawing.Point(2, 191);
            this.pnlProgress.Name = "pnlProgress";
            this.pnlProgress.Size = new System.Drawing.Size(509, 179);
            this.pnlProgress.TabIndex = 6;
            this.pnlProgress.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.ErrorImage")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(28, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(46, 49);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(18, 139);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(451, 21);
            this.progressBar.TabIndex = 2;
            this.progressBar.Visible = false;
            // 
            // labMessage
            // 
            this.labMessage.BackColor = System.Drawing.Color.Transparent;
            this.labMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labMessage.Location = new System.Drawing.Point(55, 5);
            this.labMessage.Name = "labMessage";
            this.labMessage.Size = new System.Drawing.Size(401, 172);
            this.labMessage.TabIndex = 1;
            this.labMessage.Text = "label1";
            this.labMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbMLi
            // 
            this.rbMLi.AutoSize = true;
            this.rbMLi.Checked = true;
            this.rbMLi.Location = new System.Drawing.Point(175, 3);
            this.rbMLi.Name = "rbMLi";
            this.rbMLi.Size = new System.Drawing.Size(42, 17);
            this.rbMLi.TabIndex = 7;
            this.rbMLi.TabStop = true;
            this.rbMLi.Text = "MLi";
            this.rbMLi.UseVisualStyleBackColor = true;
            this.rbMLi.CheckedChanged += new System.EventHandler(this.rbMLi_CheckedChanged);
            // 
            // rbNG
            // 
            this.rbNG.AutoSize = true;
            this.rbNG.Location = new System.Drawing.Point(238, 3);
            this.rbNG.Name = "rbNG";
            this.rbNG.Size = new System.Drawing.Size(48, 17);
            this.rbNG.TabIndex = 8;
            this.rbNG.Text = "NGT";
            this.rbNG.UseVisualStyleBackColor = true;
            this.rbNG.CheckedChanged += new System.EventHandler(this.rbNG_CheckedChanged);
            // 
            // ckFormat
            // 
            this.ckFormat.AutoSize = true;
            this.ckFormat.Location = new System.Drawing.Point(28, 62);
            this.ckFormat.Name = "ckFormat";
            this.ckFormat.Size = new System.Drawing.Size(180, 17);
            this.ckFormat.TabIndex = 9;
            this.ckFormat.Text = "Format internal SD card in printer";
            this.ckFormat.UseVisualStyleBackColor = true;
            this.ckFormat.CheckedChanged += new System.EventHandler(this.ckFormat_CheckedChanged);
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new System.Drawing.Point(251, 136);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(112, 33);
            this.btnCheck.TabIndex = 11;
            this.btnCheck.Text = "Show version";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnSetMACID
            // 
            this.btnSetMACID.Location = new System.Drawing.Point(28, 136);
            this.btnSetMACID.Name = "btnSetMACID";
            this.btnSetMACID.Size = new System.Drawing.Size(112, 33);
            this.btnSetMACID.TabIndex = 11;
            this.btnSetMACID.Text = "Network settings";
            this.btnSetMACID.UseVisualStyleBackColor = true;
            this.btnSetMACID.Click += new System.EventHandler(this.btnGetNetworksettings_Click);
            // 
            // pnlMACID
            // 
            this.pnlMACID.BackColor = System.Drawing.Color.Transparent;
            this.pnlMACID.Controls.Add(this.btnReloadIPSettings);
            this.pnlMACID.Controls.Add(this.btnNetworkDefaults);
            this.pnlMACID.Controls.Add(this.label7);
            this.pnlMACID.Controls.Add(this.txtPort);
            this.pnlMACID.Controls.Add(this.ckDHCP);
            this.pnlMACID.Controls.Add(this.label6);
            this.pnlMACID.Controls.Add(this.txtGateway);
            this.pnlMACID.Controls.Add(this.label5);
            this.pnlMACID.Controls.Add(this.txtSubnetMask);
            this.pnlMACID.Controls.Add(this.label4);
            this.pnlMACID.Controls.Add(this.txtIP);
            this.pnlMACID.Controls.Add(this.label3);
            this.pnlMACID.Controls.Add(this.btnBack);
            this.pnlMACID.Controls.Add(this.txtMACID);
            this.pnlMACID.Controls.Add(this.btnSetMACID1);
            this.pnlMACID.Controls.Add(this.pictureBox2);
            this.pnlMACID.Controls.Add(this.lblMACID);
            this.pnlMACID.Location = new System.Drawing.Point(2, 371);
            this.pnlMACID.Name = "pnlMACID";
            this.pnlMACID.Size = new System.Drawing.Size(509, 190);
            this.pnlMACID.TabIndex = 7;
            this.pnlMACID.Visible = false;
            // 
            // btnNetworkDefaults
            // 
            this.btnNetworkDefaults.Location = new System.Drawing.Point(174, 137);
            this.btnNetworkDefaults.Name = "btnNetworkDefaults";
            this.btnNetworkDefaults.Size = new System.Drawing.Size(70, 33);
            this.btnNetworkDefaults.TabIndex = 23;
            this.btnNetworkDefaults.Text = "Defaults";
            this.btnNetworkDefaults.UseVisualStyleBackColor = true;
            this.btnNetworkDefaults.Click += new System.EventHandler(this.btnNetworkDefaults_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(29, 80);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 22;
            this.label7.Text = "Port:";
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(101, 77);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(123, 20);
            this.txtPort.TabIndex = 21;
            // 
            // ckDHCP
            // 
            this.ckDHCP.AutoSize = true;
            this.ckDHCP.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ckDHCP.Location = new System.Drawing.Point(421, 34);
            this.ckDHCP.Name = "ckDHCP";
            this.ckDHCP.Size = new System.Drawing.Size(56, 17);
            this.ckDHCP.TabIndex = 20;
            this.ckDHCP.Text = "DHCP";
            this.ckDHCP.UseVisualStyleBackColor = true;
            this.ckDHCP.CheckedChanged += new System.EventHandler(this.ckDHCP_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(285, 106);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "Gateway:";
            // 
            // txtGateway
            // 
            this.txtGateway.Location = new System.Drawing.Point(344, 103);
            this.txtGateway.Name = "txtGateway";
            this.txtGateway.Size = new System.Drawing.Size(135, 20);
            this.txtGateway.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(264, 83);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Subnet Mask:";
            // 
            // txtSubnetMask
            // 
            this.txtSubnetMask.Location = new System.Drawing.Point(343, 80);
            this.txtSubnetMask.Name = "txtSubnetMask";
            this.txtSubnetMask.Size = new System.Drawing.Size(135, 20);
            this.txtSubnetMask.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(318, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "IP:";
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(344, 57);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(135, 20);
            this.txtIP.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "MAC-ID:";
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(28, 137);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(112, 33);
            this.btnBack.TabIndex = 12;
            this.btnBack.Text = "<<";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // txtMACID
            // 
            this.txtMACID.Location = new System.Drawing.Point(101, 103);
            this.txtMACID.Name = "txtMACID";
            this.txtMACID.Size = new System.Drawing.Size(123, 20);
            this.txtMACID.TabIndex = 4;
            // 
            // btnSetMACID1
            // 
            this.btnSetMACID1.Location = new System.Drawing.Point(312, 137);
            this.btnSetMACID1.Name = "btnSetMACID1";
            this.btnSetMACID1.Size = new System.Drawing.Size(167, 33);
            this.btnSetMACID1.TabIndex = 2;
            this.btnSetMACID1.Text = "Update Network Settings";
            this.btnSetMACID1.UseVisualStyleBackColor = true;
            this.btnSetMACID1.Click += new System.EventHandler(this.btnSetNetwork_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.ErrorImage")));
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(28, 5);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(46, 49);
            this.pictureBox2.TabIndex = 0;
            this.pictureBox2.TabStop = false;
            // 
            // lblMACID
            // 
            this.lblMACID.BackColor = System.Drawing.Color.Transparent;
            this.lblMACID.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMACID.Location = new System.Drawing.Point(55, 5);
            this.lblMACID.Name = "lblMACID";
            this.lblMACID.Size = new System.Drawing.Size(401, 42);
            this.lblMACID.TabIndex = 1;
            this.lblMACID.Text = "Network settings";
            this.lblMACID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(95, 107);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new System.Drawing.Size(110, 20);
            this.txtVersion.TabIndex = 13;
            // 
            // ckVersion
            // 
            this.ckVersion.AutoSize = true;
            this.ckVersion.Location = new System.Drawing.Point(28, 108);
            this.ckVersion.Name = "ckVersion";
            this.ckVersion.Size = new System.Drawing.Size(61, 17);
            this.ckVersion.TabIndex = 14;
            this.ckVersion.Text = "Version";
            this.ckVersion.UseVisualStyleBackColor = true;
            this.ckVersion.CheckedChanged += new System.EventHandler(this.ckVersion_CheckedChanged);
            // 
            // btnEcho
            // 
            this.btnEcho.Location = new System.Drawing.Point(442, 76);
            this.btnEcho.Name = "btnEcho";
            this.btnEcho.Size = new System.Drawing.Size(38, 20);
            this.btnEcho.TabIndex = 15;
            this.btnEcho.Text = "=";
            this.btnEcho.UseVisualStyleBackColor = true;
            this.btnEcho.Click += new System.EventHandler(this.btnEcho_Click);
            // 
            // pnlExpert
            // 
            this.pnlExpert.BackColor = System.Drawing.Color.Transparent;
            this.pnlExpert.Controls.Add(this.txtVersion);
            this.pnlExpert.Controls.Add(this.ckFSMR);
            this.pnlExpert.Controls.Add(this.ckFWContent);
            this.pnlExpert.Controls.Add(this.btnBack2);
            this.pnlExpert.Controls.Add(this.pictureBox3);
            this.pnlExpert.Controls.Add(this.label11);
            this.pnlExpert.Controls.Add(this.ckVersion);
            this.pnlExpert.Controls.Add(this.ckFormat);
            this.pnlExpert.Location = new System.Drawing.Point(3, 567);
            this.pnlExpert.Name = "pnlExpert";
            this.pnlExpert.Size = new System.Drawing.Size(508, 179);
            this.pnlExpert.TabIndex = 20;
            this.pnlExpert.Visible = false;
            // 
            // ckFSMR
            // 
            this.ckFSMR.AutoSize = true;
            this.ckFSMR.Location = new System.Drawing.Point(27, 85);
            this.ckFSMR.Name = "ckFSMR";
            this.ckFSMR.Size = new System.Drawing.Size(56, 17);
            this.ckFSMR.TabIndex = 15;
            this.ckFSMR.Text = "FSMR";
            this.ckFSMR.UseVisualStyleBackColor = true;
            this.ckFSMR.CheckedChanged += new System.EventHandler(this.ckFSMR_CheckedChanged);
            // 
            // ckFWContent
            // 
            this.ckFWContent.FormattingEnabled = true;
            this.ckFWContent.Location = new System.Drawing.Point(220, 50);
            this.ckFWContent.Name = "ckFWContent";
            this.ckFWContent.Size = new System.Drawing.Size(259, 109);
            this.ckFWContent.TabIndex = 13;
            // 
            // btnBack2
            // 
            this.btnBack2.Location = new System.Drawing.Point(28, 135);
            this.btnBack2.Name = "btnBack2";
            this.btnBack2.Size = new System.Drawing.Size(112, 33);
            this.btnBack2.TabIndex = 12;
            this.btnBack2.Text = "<<";
            this.btnBack2.UseVisualStyleBackColor = true;
            this.btnBack2.Click += new System.EventHandler(this.btnBack2_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBox3.ErrorImage")));
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(28, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(46, 49);
            this.pictureBox3.TabIndex = 0;
            this.pictureBox3.TabStop = false;
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(55, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(401, 42);
            this.label11.TabIndex = 1;
            this.label11.Text = "Expert";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmdExt
            // 
            this.cmdExt.Location = new System.Drawing.Point(147, 136);
            this.cmdExt.Name = "cmdExt";
            this.cmdExt.Size = new System.Drawing.Size(98, 33);
            this.cmdExt.TabIndex = 21;
            this.cmdExt.Text = "Expert";
            this.cmdExt.UseVisualStyleBackColor = true;
            this.cmdExt.Click += new System.EventHandler(this.cmdExt_Click);
            // 
            // rbXLU
            // 
            this.rbXLU.AutoSize = true;
            this.rbXLU.Location = new System.Drawing.Point(303, 3);
            this.rbXLU.Name = "rbXLU";
            this.rbXLU.Size = new System.Drawing.Size(46, 17);
            this.rbXLU.TabIndex = 22;
            this.rbXLU.Text = "XLU";
            this.rbXLU.UseVisualStyleBackColor = true;
            this.rbXLU.CheckedChanged += new System.EventHandler(this.rbXLU_CheckedChanged);
            // 
            // pbQuavedex
            // 
            this.pbQuavedex.Image = global::MLi_FirmwareUpdate.Properties.Resources.Quavedex;
            this.pbQuavedex.Location = new System.Drawing.Point(12, 15);
            this.pbQuavedex.Name = "pbQuavedex";
            this.pbQuavedex.Size = new System.Drawing.Size(146, 155);
            this.pbQuavedex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbQuavedex.TabIndex = 23;
            this.pbQuavedex.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlMACID);
            this.panel1.Controls.Add(this.rbXLU);
            this.panel1.Controls.Add(this.pnlExpert);
            this.panel1.Controls.Add(this.pnlProgress);
            this.panel1.Controls.Add(this.btnSetMACID);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.rbNG);
            this.panel1.Controls.Add(this.rbMLi);
            this.panel1.Controls.Add(this.nPath);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txtConnectionString);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtFirmwareFile);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.btnEcho);
            this.panel1.Controls.Add(this.cmdExt);
            this.panel1.Location = new System.Drawing.Point(157, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(522, 765);
            this.panel1.TabIndex = 24;
            // 
            // btnReloadIPSettings
            // 
            this.btnReloadIPSettings.Location = new System.Drawing.Point(250, 137);
            this.btnReloadIPSettings.Name = "btnReloadIPSettings";
            this.btnReloadIPSettings.Size = new System.Drawing.Size(56, 33);
            this.btnReloadIPSettings.TabIndex = 24;
            this.btnReloadIPSettings.Text = "Reload";
            this.btnReloadIPSettings.UseVisualStyleBackColor = true;
            this.btnReloadIPSettings.Click += new System.EventHandler(this.btnReloadIPSettings_Click);
            // 
            // frmUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 770);
            this.Controls.Add(this.pbQuavedex);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateFirmware";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Update Firmware";
            this.pnlProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlMACID.ResumeLayout(false);
            this.pnlMACID.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlExpert.ResumeLayout(false);
            this.pnlExpert.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuavedex)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
