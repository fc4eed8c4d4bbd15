/*
 * Runs a printer maintenance window over one shared VELVIDEX API object: firmware update, version
 * setting, SD card formatting, version and echo checks, and network configuration. Handlers that
 * talk to the printer close and reopen the link from the connection-string box before acting, and
 * usually close it again afterwards. For a package update, CheckAll reads the zip's parts into fw,
 * the expert panel lets the user untick parts (btnBack2_Click nulls them in fw), and
 * btnStart_Click then either sends the file as an FSMR-only update or packs the kept parts into a
 * temporary zip through Getnewpath and SelectedContentContains. NGT printers skip the package
 * path: the executable is framed and streamed raw by SendRawData. Progress from both the API and
 * the raw sender is drawn by Api_OnProgress on the UI thread.
 */
using Quavedex.VELVIDEX;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Globalization;
using Ionic.Zip;


namespace MLi_FirmwareUpdate
{
    public partial class frmUpdateFirmware : Form
    {
        /// <summary>
        /// Window title with the program version appended, kept so that each update can show
        /// "caption -- file name" without stacking names from earlier runs.
        /// </summary>
        string _caption;

        /// <summary>
        /// One API instance serves every handler; each handler closes and reopens its link rather
        /// than keeping a session between clicks.
        /// </summary>
        readonly Quavedex.VELVIDEX.VELVIDEX _api = new Quavedex.VELVIDEX.VELVIDEX(false);
        /// <summary>
        /// Parts of the current firmware package. CheckAll fills it, btnBack2_Click nulls the parts
        /// the user unticked, and FSMR_only and SelectedContentContains read it to decide what is
        /// sent.
        /// </summary>
        Quavedex.VELVIDEX.VELVIDEX.FirmwareBytes fw;

        /// <summary>
        /// Escape character (27), used as the command prefix in CreateSequence and
        /// UpdateNGTFirmware; cFf (255) ends the file name in the NGT upload header.
        /// </summary>
        internal readonly char cEsc = Convert.ToChar(27);
        internal readonly char cFf = Convert.ToChar(255);


        public frmUpdateFirmware()
        {
            InitializeComponent();
            // Cuts the window off just above the progress panel: 191 (panel Y inside panel1) + 30
            // gives a height of 221, enough for the button row ending at Y 169. The progress,
            // network and expert panels further down are only seen when docked to Fill over
            // panel1.
            Height = pnlProgress.Location.Y + 30;

            Text += " -- Version: " + Application.ProductVersion;
            _caption = Text;
        }
       

        /// <summary>
        /// Runs a full start: optional automatic part selection, UI lock, reconnect, then one of
        /// version setting, SD formatting, NGT upload or package update, and finally cleanup and UI
        /// restore. All printer work runs on the UI thread, kept responsive only through DoEvents
        /// calls.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            // With no expert selection made, all parts in the file are loaded and selected first.
            // An NGT file is no package, so it is left out, as in cmdExt_Click.
            if ((ckFWContent.Items.Count == 0) & (!ckVersion.Checked & !ckFormat.Checked) & !rbNG.Checked)
            {
                // CheckAll reads the package into fw and ticks every part, so the temp package
                // built by Getnewpath keeps all parts. If the list already has items, the user's
                // expert choice in fw is kept instead.
                CheckAll();
            }

            // Locks the buttons and type choice for the whole run; EnableButtons also tests
            // rbMLi.Enabled, so clearing it first would matter for later calls within this run.
            EnableButtons(false);
            rbMLi.Enabled = false;
            rbNG.Enabled = false;
            rbXLU.Enabled = false;
            rbXLU.Visible = false;

            bool ok = false;

            Cursor.Current = Cursors.WaitCursor;
            // Total 100 with progress 0 makes the progress panel visible with the wait message
            // before any slow call starts.
            Api_OnProgress(this, "Please wait...", 100, 0);
            Application.DoEvents();

            //connect progress event listener
            _api.OnProgress -= Api_OnProgress;
            // Removing before adding keeps a single subscription, so repeated Start clicks do not
            // report each progress event several times.
            _api.OnProgress += Api_OnProgress;

            _api.CloseDevice(true);
            Application.DoEvents();

            Cursor.Current = Cursors.WaitCursor;

            // Filling panel1 makes the progress panel cover the main controls for the duration of
            // the run; it is undocked again near the end.
            pnlProgress.Dock = DockStyle.Fill;

            try
            {
                _api.CloseDevice(true);
                // A failed open is swallowed here; IsConnected alone decides which branch runs
                // next.
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            // Path of the trimmed package built by Getnewpath; stays empty for FSMR-only and NGT
            // runs and is deleted at the end when it exists.
            string tempPath = "";

            if (_api.IsConnected)
            {
                string firmwareFile = txtFirmwareFile.Text;

                // Version setting runs only for the MLi type. The read-back below checks the
                // result even if the user answered No. The firmware file is then dropped, so no
                // update follows.
                if ((ckVersion.Checked) && !String.IsNullOrEmpty(txtVersion.Text) && !rbNG.Checked && !rbXLU.Checked)
                {
                    try
                    {
                        if (MessageBox.Show("set version to " + txtVersion.Text + "?", "Set Version", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            _api.Methods.SET_VERSION_INFORMATION(txtVersion.Text);    
                        }

                        if (_api.Methods.GET_VERSION_INFORMATION(true) != txtVersion.Text)
                            MessageBox.Show("Error setting version");
                        else
                            MessageBox.Show("version set to: " + txtVersion.Text);

                        txtFirmwareFile.Text = firmwareFile = "";
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Error setting version");
                    }
                }

                // Formatting takes precedence over any update for the MLi type: when it is ticked,
                // no firmware is sent. For NGT or XLU the format box is ignored and the update
                // branch is tried. ok is set only here and read after the connection block.
                if (ckFormat.Checked && !rbNG.Checked && !rbXLU.Checked)
                {
                    if (MessageBox.Show("format internal SD card in printer?", "Erase SD card", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ok = _api.Methods.FILE_STORAGE_FREE();
                    }
                }
                else if (File.Exists(firmwareFile))
                {
                    FileInfo fi = new FileInfo(firmwareFile);
                    // Shows the chosen file name in the title while it is being sent.
                    Text = _caption + " -- " + fi.Name;

                    try
                    {
                        if (rbNG.Checked)
                        {
                            // NGT takes the whole selected executable as one raw upload, with no
                            // part selection.
                            if (!UpdateNGTFirmware(_api, firmwareFile))
                                MessageBox.Show("Update failed!");
                        }
                        else
                        {
                            // A failed stop command is ignored; the update below still runs.
                            try
                            {
                                //if only FSMR is to be updated, then put printer on hold
                                if (FSMR_only() && rbMLi.Checked)
                                {
                                    _api.Methods.STOP(false);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            try
                            {
                                bool done;
                                // FSMR-only sends the original file with Action.FSMR. Any other
                                // selection first writes a zip holding only the selected parts
                                // plus version and required entries, and sends that with
                                // Action.NONE.
                                if (FSMR_only())
                                {
                                    done = _api.UpdatePrinterFirmware(firmwareFile, true, Quavedex.VELVIDEX.VELVIDEX.Action.FSMR, false);
                                }
                                else
                                {
                                    tempPath = Getnewpath(firmwareFile);
                                    done = _api.UpdatePrinterFirmware(tempPath, true, Quavedex.VELVIDEX.VELVIDEX.Action.NONE, true);
                                }

                                // After an FSMR-only update the printer is not rebooted by this
                                // tool, so the user is told to restart it by hand.
                                if (FSMR_only())
                                {
                                    MessageBox.Show(done ? "Update successful" : "Update failed!");
                                    MessageBox.Show("Please restart the printer.");
                                }
                                else
                                {
                                    //restart printer if not only FSMR is updated
                                    _api.Methods.SOFT_REBOOT();

                                    //wait for 15 seconds
                                    Thread.Sleep(15 * 1000);
                                    // The soft reboot and 15 second sleep run on the UI thread, so
                                    // the window does not respond until this result box appears.
                                    MessageBox.Show(done ? "Update successful" : "Update failed!");
                                }
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message);
                            }
                        }

                        // Hidden here already so the panel does not stay up behind later message
                        // boxes; the same reset is repeated at the end for every path.
                        pnlProgress.Visible = false;
                        btnStart.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error: " + ex.Message);
                    }
                    
                }
                else
                {
                    // No "not found" message when format or version was requested, since those
                    // paths bypass or clear the firmware file on purpose.
                    if (!ckFormat.Checked && !ckVersion.Checked)
                        MessageBox.Show("Firmware file not found");
                }
            }
            else
            {
                MessageBox.Show("Could not open connection");
            }


            // ok stays false unless FILE_STORAGE_FREE returned true, so this message follows any
            // format request that did not end in a successful erase.
            if (ckFormat.Checked && !ok)
                MessageBox.Show("Error formatting SD-card");


            // For NGT the link is left open after the upload; other types close it here.
            if (!rbNG.Checked)
            {
                if (_api.IsConnected)
                    _api.CloseDevice(true);
            }

            // Removes the temporary package written by Getnewpath so repeated runs do not leave
            // files in the temp folder.
            if (File.Exists(tempPath))
            {
                try
                {
                    File.Delete(tempPath);
                }
                catch (Exception)
                {
                    throw;

                }
            }

            // Returns the progress panel to its place below the visible window height.
            pnlProgress.Dock = DockStyle.None;

            rbMLi.Enabled = true;
            rbNG.Enabled = true;
            rbXLU.Enabled = true;
            rbXLU.Visible = true;
            // Restores the per-type state: MLi gets every button back, NGT and XLU only Start (and
            // Show version for NGT, through the rule inside EnableButtons).
            EnableButtons(rbMLi.Checked);

            // Clearing the version text means a later Start skips version setting until a value is
            // typed again, since that step needs non-empty text.
            txtVersion.Text = "";

            pnlProgress.Visible = false;
            btnStart.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Central switch for the action buttons. Every button except Start also needs
        /// rbMLi.Enabled, which btnStart_Click clears during a run, so they stay off until the run
        /// ends. Example: NGT selected and enable false with rbMLi enabled gives Show version on
        /// and all others off, including Start, which rbNG_CheckedChanged then turns back on.
        /// </summary>
        private void EnableButtons(bool enable)
        {
            btnBack.Enabled = enable && rbMLi.Enabled;
            btnBack2.Enabled = enable && rbMLi.Enabled;
            cmdExt.Enabled = enable && rbMLi.Enabled;
            // Show version reads an NGT printer's status too, so it stays on for NGT.
            btnCheck.Enabled = (enable || rbNG.Checked) && rbMLi.Enabled;
            btnEcho.Enabled = enable && rbMLi.Enabled;
            btnSetMACID.Enabled = enable && rbMLi.Enabled;
            btnSetMACID1.Enabled = enable && rbMLi.Enabled;
            btnStart.Enabled = enable;
        }
        
        /// <summary>
        /// Reads the zip package and routes each entry, by its lower-cased name prefix, into one
        /// stream per part, then copies the streams into byte arrays on the returned value.
        /// Prefixes are tested at the start of the entry's full path, and "font_" and "font2_" or
        /// "pic_" and "picr_" cannot match the same name. A missing file returns a new empty value
        /// with no arrays assigned.
        /// </summary>
        private Quavedex.VELVIDEX.VELVIDEX.FirmwareBytes FillFirmwareBytes(string firmwareFile)
        {
            Quavedex.VELVIDEX.VELVIDEX.FirmwareBytes ret = new Quavedex.VELVIDEX.VELVIDEX.FirmwareBytes();

            if (File.Exists(firmwareFile))
            {
                MemoryStream stream_version = new MemoryStream();
                MemoryStream stream_required = new MemoryStream();

                MemoryStream stream_re = new MemoryStream();
                MemoryStream stream_fpga = new MemoryStream();
                MemoryStream stream_fs = new MemoryStream();
                MemoryStream stream_pic = new MemoryStream();
                MemoryStream stream_picr = new MemoryStream();
                MemoryStream stream_font = new MemoryStream();
                MemoryStream stream_font2 = new MemoryStream();

                //open zipped file
                if (File.Exists(firmwareFile))
                {
                    try
                    {
                        using (ZipFile zip = ZipFile.Read(firmwareFile))
                        {
                            foreach (ZipEntry entry in zip.Entries)
                            {
                                {
                                    if (entry.FileName.ToLower().StartsWith("required", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_required);
                                        stream_required.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("version", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_version);
                                        stream_version.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("re_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_re);
                                        stream_re.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("pic_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_pic);
                                        stream_pic.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("picr_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_picr);
                                        stream_picr.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("fpga_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_fpga);
                                        stream_fpga.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("fs_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_fs);
                                        stream_fs.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("font_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_font);
                                        stream_font.Position = 0;
                                    }

                                    if (entry.FileName.ToLower().StartsWith("font2_", StringComparison.Ordinal))
                                    {
                                        entry.Extract(stream_font2);
                                        stream_font2.Position = 0;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any read or extract error is logged and replaced by an APCException
                        // naming the file, which CheckAll passes on to its caller.
                        Logger.Log(ex, "", this);
                        throw new APCException("Invalid FirmwareFile " + firmwareFile);
                    }
                }

                // A part with no matching entry gives a zero-length array, not null, so CheckAll
                // can test Length on each part without null checks.
                byte[] bREQUIRED = new byte[stream_required.Length];
                stream_required.Read(bREQUIRED, 0, (int)stream_required.Length);

                byte[] bVERSION = new byte[stream_version.Length];
                stream_version.Read(bVERSION, 0, (int)stream_version.Length);

                byte[] bFS = new byte[stream_fs.Length];
                stream_fs.Read(bFS, 0, (int)stream_fs.Length);

                byte[] bMR = new byte[stream_re.Length];
                stream_re.Read(bMR, 0, bMR.Length);

                byte[] bFPGA = new byte[stream_fpga.Length];
                stream_fpga.Read(bFPGA, 0, bFPGA.Length);

                byte[] bPIC = new byte[stream_pic.Length];
                stream_pic.Read(bPIC, 0, (int)stream_pic.Length);

                byte[] bPICR = new byte[stream_picr.Length];
                stream_picr.Read(bPICR, 0, (int)stream_picr.Length);

                byte[] bFONT = new byte[stream_font.Length];
                stream_font.Read(bFONT, 0, (int)stream_font.Length);

                byte[] bFONT2 = new byte[stream_font2.Length];
                stream_font2.Read(bFONT2, 0, (int)stream_font2.Length);

                // REQUIRED is left out of the total. Example: FS 1000, MR 2000 and VERSION 10
                // bytes with no other parts gives 3010.
                ret.TotalBytes = bFS.Length + bMR.Length + bFPGA.Length + bPIC.Length + bPICR.Length + bFONT.Length + bFONT2.Length + bVERSION.Length;
                ret.FS = bFS;
                ret.MR = bMR;
                ret.FPGA = bFPGA;
                ret.PIC = bPIC;
                ret.PICROHM = bPICR;
                ret.FONT = bFONT;
                ret.FONT2 = bFONT2;
                ret.VERSION = bVERSION;
                ret.REQUIRED = bREQUIRED;
            }

            return ret;
        }

        /// <summary>
        /// Open dialog for selecting firmware file to use
        /// </summary>
        private void nPath_Click(object sender, EventArgs e)
        {
            // Package types use .fwa files; NGT uses an .exe, which ShowOpenFileDialog limits to
            // the name ttng.exe.
            string sExt = "fwa";
            if (rbNG.Checked)
                sExt = "exe";
            string path = ShowOpenFileDialog(sExt);

            if (File.Exists(path))
            {
                txtFirmwareFile.Text = path;
                // Clearing the part list makes the next Start or Expert call reload parts from the
                // new file, because btnStart_Click only runs CheckAll on an empty list.
                ckFWContent.Items.Clear();
                btnStart.Enabled = true;
            }
        }

        /// <summary>
        /// Open file dialog and look for firmware-file
        /// </summary>
        /// <param name="sExt">Indicates which type of exension is to be used in the filter</param>
        /// <returns></returns>
        private string ShowOpenFileDialog(string sExt)
        {
            // Returns the chosen path, or "" on cancel or on any dialog error; callers check the
            // result with File.Exists.
            try
            {

                var ofd = new OpenFileDialog { AddExtension = true, FileName = "", DefaultExt = sExt };

                if (sExt == "exe")
                    ofd.Filter = "NGT Firmware (ttng." + sExt + ")|ttng." + sExt;
                else
                    ofd.Filter = "Firmware (*." + sExt + ")|*." + sExt;

                if ((ofd.ShowDialog() == DialogResult.OK) && (ofd.FileName.Length > 0))
                {
                    return ofd.FileName;
                }

                return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        #region Events --- UI related
        /// <summary>
        /// Catch progress event and update progress bar
        /// </summary>
        private void Api_OnProgress(object sender, string caption, int total, int progress)
        {
            // The API may put the token CYCLE_POWER in a caption; it is replaced by an instruction
            // the user can follow.
            caption = caption.Replace("CYCLE_POWER", "Please turn the printer off, then on again.");

            pnlProgress.Visible = true;

            //progress bar
            labMessage.Text = caption;

            progressBar.Maximum = total;
            progressBar.Minimum = 0;

            // A progress value above total is not applied, so Value never exceeds Maximum, which
            // the ProgressBar would reject with an exception.
            if (progress <= total)
                progressBar.Value = progress;
            progressBar.Refresh();
            progressBar.Visible = true;

            // Lets the window repaint between progress reports, since the calls that raise them
            // run on the UI thread.
            Application.DoEvents();
        }

        private void rbNG_CheckedChanged(object sender, EventArgs e)
        {
            // NGT has no expert, network or echo actions, so all buttons go off and Start alone is
            // turned back on.
            EnableButtons(false);
            btnStart.Enabled = true;
        }

        private void rbMLi_CheckedChanged(object sender, EventArgs e)
        {
            // Clears the FSMR-only mode that choosing XLU forces on.
            ckFSMR.Checked = false;
            EnableButtons(true);
        }

        private void rbXLU_CheckedChanged(object sender, EventArgs e)
        {
            EnableButtons(false);
            // Setting ckFSMR runs ckFSMR_CheckedChanged, which leaves only the FSMR part ticked;
            // FSMR_only also returns true for XLU on its own.
            ckFSMR.Checked = true;
            btnStart.Enabled = true;
        }
        #endregion

        #region UI Event functions
        /// <summary>
        /// Reads the installed version over a fresh link: NGT through the raw status request, other
        /// types through the API. With the version box ticked, the value read is copied into
        /// txtVersion as a starting point for editing.
        /// </summary>
        private void btnCheck_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                _api.CloseDevice(true);
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            if (_api.IsConnected)
            {
                try
                {
                    string version = "";
                    if (rbNG.Checked)
                        version = GetNGTFirmwareFromStatus(_api);
                    else
                        version = _api.Methods.GET_VERSION_INFORMATION(true);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Installed firmware version: " + version);
                    if (ckVersion.Checked)
                        txtVersion.Text = version;
                }
                catch (Exception)
                {
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Could not get Version information");
                }
            }
            else
            {
                MessageBox.Show("Could not open connection");
            }

            if (_api.IsConnected)
                _api.CloseDevice(true);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows the network panel, then fills it from the printer's stored settings. The boxes are
        /// cleared first so values from an earlier printer do not remain when reading fails. For
        /// NGT nothing is read and the panel stays with empty fields.
        /// </summary>
        private void btnGetNetworksettings_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            pnlMACID.Visible = true;
            pnlMACID.Dock = DockStyle.Fill;
            try
            {
                _api.CloseDevice(true);
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            txtMACID.Text = "";
            txtIP.Text = "";
            txtGateway.Text = "";
            txtSubnetMask.Text = "";
            txtPort.Text = "";
            ckDHCP.Checked = false;

            if (_api.IsConnected)
            {
                if (!rbNG.Checked)
                {
                    try
                    {
                        // A one-byte echo must return data before any configuration key is read.
                        if (_api.Methods.ECHO(new byte[]{1}).Length > 0)
                        {
                            string macid = GetMACIDString();
                            txtMACID.Text = macid;
                            txtIP.Text = GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_IP);
                            txtGateway.Text = GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_GATEWAY);
                            txtSubnetMask.Text = GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_SUBNET_MASK);
                            string dhcp = _api.Methods.CONFIG_GET_STRING(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_DHCP_ENABLED).ToLower();
                            // DHCP comes back as text and is compared in lower case, so "On" and
                            // "ON" also tick the box.
                            ckDHCP.Checked = dhcp == "on";
                            string port = _api.Methods.CONFIG_GET_STRING(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_PORT);
                            txtPort.Text = port;


                            pnlMACID.Visible = true;
                        }
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        pnlMACID.Visible = false;
                        MessageBox.Show("Could not get current MACID");
                    }
                }
            }
            else
            {
                Cursor.Current = Cursors.Default;
                pnlMACID.Visible = false;
                MessageBox.Show("Could not open connection");
            }

            if (_api.IsConnected)
                _api.CloseDevice(true);

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills the boxes with the printer's default values taken from each key's type
        /// information; nothing is written to the printer until Update Network Settings is clicked.
        /// </summary>
        private void btnNetworkDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                _api.CloseDevice(true);
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            try
            {
                Quavedex.VELVIDEX.VELVIDEX.CONFIG_TYPE tp = _api.Methods.CONFIG_VALUETYPE(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_PORT);
                // The two default bytes are swapped before conversion, so on a little-endian host
                // they are read high byte first. Example: {0x1F, 0x90} becomes {0x90, 0x1F}, and
                // ToUInt16 gives 0x1F90, shown as 8080.
                ushort reversePort = BitConverter.ToUInt16(new byte[] {tp.DEFAULT_VALUE[1],tp.DEFAULT_VALUE[0]}, 0);
                txtPort.Text = reversePort.ToString();

                Quavedex.VELVIDEX.VELVIDEX.CONFIG_TYPE tpIP = _api.Methods.CONFIG_VALUETYPE(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_IP);
                txtIP.Text = GetIPString(tpIP.DEFAULT_VALUE);

                Quavedex.VELVIDEX.VELVIDEX.CONFIG_TYPE tpGW = _api.Methods.CONFIG_VALUETYPE(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_GATEWAY);
                txtGateway.Text = GetIPString(tpGW.DEFAULT_VALUE);

                Quavedex.VELVIDEX.VELVIDEX.CONFIG_TYPE tpMASK = _api.Methods.CONFIG_VALUETYPE(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_SUBNET_MASK);
                txtSubnetMask.Text = GetIPString(tpMASK.DEFAULT_VALUE);

                ckDHCP.Checked = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Could not get network defaults" + Environment.NewLine + ex.Message);
            }

            if (_api.IsConnected)
                _api.CloseDevice(true);

            Cursor.Current = Cursors.Default;
        }

        #region Network Config - Utility functions

        /// <summary>
        /// Reads a key's raw bytes from the connected printer and formats them with the byte
        /// overload below.
        /// </summary>
        private string GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY key)
        {
            byte[] tp = _api.Methods.CONFIG_GET(key);
            return GetIPString(tp);
        }

        private string GetIPString(byte[] valueBytes)
        {
            string sIP = "";

            for (int i = 0; i < valueBytes.Length / 4; i++)
            {
                sIP = valueBytes[i * 4] + "." + valueBytes[i * 4 + 1] + "." + valueBytes[i * 4 + 2] + "." + valueBytes[i * 4 + 3];
            }

            // An all-zero address shows as an empty box, and btnSetNetwork_Click skips empty
            // boxes, so such a value is not written back.
            if (sIP == "0.0.0.0")
                sIP = "";

            return sIP;
        }

        /// <summary>
        /// Formats the MAC bytes as two-digit hex joined with ':' and upper-cased. Example: {0, 26,
        /// 43, 60, 77, 94} gives "00:1A:2B:3C:4D:5E". The loop puts ':' before every byte and
        /// Substring(1) removes the first one; no bytes give "".
        /// </summary>
        private string GetMACIDString()
        {
            string retStr = "";
            foreach (byte bb in _api.Methods.CONFIG_GET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_MAC_ID))
            {
                retStr += ":" + Convert.ToString(bb, 16).PadLeft(2, "0".ToCharArray()[0]);
            }

            if (retStr.Length > 1)
                retStr = retStr.Substring(1).ToUpper();

            return retStr;
        }

        #endregion

        private void btnBack_Click(object sender, EventArgs e)
        {
            pnlMACID.Visible = false;
        }

        /// <summary>
        /// Writes MAC, IP, subnet mask, gateway and DHCP in that order, checking each of the first
        /// four by reading it back. On success it lists what was set and reloads the panel from the
        /// printer.
        /// </summary>
        private void btnSetNetwork_Click(object sender, EventArgs e)
        {
            string sRet = "";

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                _api.CloseDevice(true);
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            if (_api.IsConnected)
            {
                // IsMAC accepts only upper-case hex digits, so a lower-case MAC does not pass this
                // test and is not written.
                string str = txtMACID.Text;
                // The MAC is written first. Any failed step below closes the link and returns at
                // once, so later settings are not written and the final summary and reload are
                // skipped.
                if ((str.Length > 0) && (IsMAC(str)) && (str.Length == 17))
                {
                    try
                    {
                        // Example: "00-1A-2B-3C-4D-5E" becomes "001A2B3C4D5E", which
                        // HexStringToByteArray turns into six bytes.
                        str = str.Replace("-", "").Replace(":", "");
                        byte[] macid = HexStringToByteArray(str);
                        _api.Methods.CONFIG_SET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_MAC_ID, macid);

                        // Verifies by reading the value back and comparing text against the box,
                        // whose '-' separators read back as ':'.
                        if (txtMACID.Text.Replace("-", ":") == GetMACIDString())
                        {
                            // str no longer has separators here, so the summary shows the MAC as
                            // twelve hex digits.
                            sRet += "MACID set to: " + str + Environment.NewLine;
                        }
                        else
                        {
                            _api.CloseDevice(true);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Could not set MACID");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        _api.CloseDevice(true);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Could not set MACID" + Environment.NewLine + ex.Message);
                        return;
                    }
                }

                str = txtIP.Text;
                // IsIP limits each part to 0-255 and exactly four parts are required, so the four
                // Convert.ToByte calls below stay in range.
                string[] ipb = str.Split(".".ToCharArray()[0]);
                if ((str.Length > 0) && (IsIP(str)) && (ipb.Length == 4))
                {
                    try
                    {
                        byte[] ip = new byte[] { Convert.ToByte(ipb[0]), Convert.ToByte(ipb[1]), Convert.ToByte(ipb[2]), Convert.ToByte(ipb[3]) };
                        _api.Methods.CONFIG_SET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_IP, ip);

                        // The read-back is compared as text with the box, so the box must hold the
                        // same dotted-decimal form that GetIPString produces.
                        if (txtIP.Text == GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_IP))
                        {
                            sRet += "IP set to: " + str + Environment.NewLine;
                        }
                        else
                        {
                            _api.CloseDevice(true);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Could not set IP");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        _api.CloseDevice(true);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Could not set IP" + Environment.NewLine + ex.Message);
                        return;
                    }
                }

                str = txtSubnetMask.Text;
                ipb = str.Split(".".ToCharArray()[0]);
                // Same validate, write and text read-back sequence as for the IP address.
                if ((str.Length > 0) && (IsIP(str)) && (ipb.Length == 4))
                {
                    try
                    {
                        byte[] ip = new byte[] { Convert.ToByte(ipb[0]), Convert.ToByte(ipb[1]), Convert.ToByte(ipb[2]), Convert.ToByte(ipb[3]) };
                        _api.Methods.CONFIG_SET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_SUBNET_MASK, ip);

                        if (txtSubnetMask.Text == GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_SUBNET_MASK))
                        {
                            sRet += "Subnet Mask set to: " + str + Environment.NewLine;
                        }
                        else
                        {
                            _api.CloseDevice(true);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Could not set Subnet Mask");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        _api.CloseDevice(true);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Could not set Subnet Mask" + Environment.NewLine + ex.Message);
                        return;
                    }
                }

                str = txtGateway.Text;
                ipb = str.Split(".".ToCharArray()[0]);
                // Same validate, write and text read-back sequence as for the IP address.
                if ((str.Length > 0) && (IsIP(str)) && (ipb.Length == 4))
                {
                    try
                    {
                        byte[] ip = new byte[] { Convert.ToByte(ipb[0]), Convert.ToByte(ipb[1]), Convert.ToByte(ipb[2]), Convert.ToByte(ipb[3]) };
                        _api.Methods.CONFIG_SET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_GATEWAY, ip);

                        if (txtGateway.Text == GetIPString(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_GATEWAY))
                        {
                            sRet += "Gateway set to: " + str + Environment.NewLine;
                        }
                        else
                        {
                            _api.CloseDevice(true);
                            Cursor.Current = Cursors.Default;
                            MessageBox.Show("Could not set Gateway");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        _api.CloseDevice(true);
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show("Could not set Gateway" + Environment.NewLine + ex.Message);
                        return;
                    }
                }

                try
                {
                    // DHCP is always written, as one byte, 1 for ticked and 0 for not, even when
                    // no other field was set.
                    _api.Methods.CONFIG_SET(Quavedex.VELVIDEX.VELVIDEX.CONFIGKEY.NETWORK_DHCP_ENABLED, new byte[] { Convert.ToByte(ckDHCP.Checked) });
                    sRet += "DHCP set to: " + (ckDHCP.Checked ? "on" : "off") + Environment.NewLine;
                }
                catch (Exception ex)
                {
                    _api.CloseDevice(true);
                    Cursor.Current = Cursors.Default;
                    MessageBox.Show("Could not set DHCP" + Environment.NewLine + ex.Message);
                    return;
                }
            }

            if (_api.IsConnected)
                _api.CloseDevice(true);

            if (sRet.Length > 0)
                MessageBox.Show(sRet);

            // Reopens and reads the panel's values again so the boxes show what the printer
            // actually stored.
            btnGetNetworksettings_Click(this, null);
        }

        public static bool IsMAC(String mac)
        {
            // Six upper-case hex pairs with ':' or '-' after each of the first five; separators
            // may be mixed, so "00:1A-2B:3C-4D:5E" also matches.
            return Regex.IsMatch(mac, "^([0-9A-F]{2}[:-]){5}([0-9A-F]{2})$");
        }

        public static bool IsIP(String ip)
        {
            // Tests that the text ends in four dot-separated values of 0-255, leading zeros
            // allowed; callers also require exactly four parts after splitting on '.'.
            return Regex.IsMatch(ip, @"\b((25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)$\b");
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            // Converts each pair starting at an even offset. Example: "001A2B" gives {0x00, 0x1A,
            // 0x2B}. An odd-length string makes the last Substring throw
            // ArgumentOutOfRangeException.
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
            .ToArray();
        }

        #region NGT spesific methods

        /// <summary>
        /// Frames an NGT command as "~", a flag digit (1 when reciptWanted is true, else 0), a
        /// six-digit length that counts the escape character, the escape character, then the
        /// command. Example: "ZRS" gives "~1000004" + ESC + "ZRS". On an error it logs and returns
        /// "".
        /// </summary>
        internal string CreateSequence(string sSequence, bool reciptWanted = true)
        {
            try
            {
                if (reciptWanted)
                {
                    sSequence = "~1" + (sSequence.Length + 1).ToString("000000") + cEsc + sSequence;
                }
                else
                {
                    sSequence = "~0" + (sSequence.Length + 1).ToString("000000") + cEsc + sSequence;
                }
                return sSequence;

            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            return "";
        }

        private string GetNGTFirmwareFromStatus(Quavedex.VELVIDEX.VELVIDEX api)
        {
            // Sends the framed "ZRS" request, then reads the whole reply into data. Reply text
            // from index 11 on is taken as the version. The API is detached from its link
            // meanwhile, so its own DataReceived leaves the reply to this read.
            var connection = api.Connection;
            api.Connection = null;
            connection.Send(Encoding.GetEncoding(1252).GetBytes(CreateSequence("ZRS", true)));
            // Waits a fixed 500 ms and then reads whatever has arrived; Math.Max keeps the buffer
            // at least one byte long when nothing is waiting.
            Thread.Sleep(500);
            byte[] data = new byte[Math.Max(1, connection.AvailableBytes)];
            connection.Read(ref data, 0);
            api.Connection = connection;

            string firmwareVersion = Encoding.ASCII.GetString(data);
            decimal retD = 0;
            try
            {
                double dVer = 0;

                // The character at index 11 must be a digit. Example tails: "1.234" splits into
                // two parts and gives "1.2"; "1.2.34" splits into three and gives "1.234". A tail
                // without a dot throws on arr[1], which is logged, and the method returns 0.
                if ((firmwareVersion.Length > 11) && (Double.TryParse(firmwareVersion.Substring(11, 1), out dVer)) && (firmwareVersion.Length > 10))
                {
                    string[] arr = firmwareVersion.Substring(11).Split(".".ToCharArray());

                    string fwVersion;
                    if (arr.Length == 2)
                        fwVersion = arr[0] + "." + arr[1].Substring(0, 1);
                    else
                        fwVersion = arr[0] + "." + arr[1] + arr[2].Substring(0, 2);

                    NumberFormatInfo numberFormat = new NumberFormatInfo();
                    numberFormat.NumberDecimalSeparator = ".";
                    retD = Convert.ToDecimal(fwVersion, numberFormat);
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            // decimal.ToString uses the current culture, so the separator shown may be a comma.
            return "" + retD.ToString();
        }

        /// <summary>
        /// Builds the NGT upload: ESC, "UFF", the file name, byte 255, the file length, the
        /// checksum, the file bytes and a trailing NUL, all in code page 1252. Returns false when
        /// the file is missing or sending fails.
        /// </summary>
        public bool UpdateNGTFirmware(Quavedex.VELVIDEX.VELVIDEX api, string sFileName)
        {
            bool ret = false;

            if (File.Exists(sFileName))
            {
                byte[] fileData = File.ReadAllBytes(sFileName);

                // Checksum is the sum of all file bytes as Int32. Example: a file of {1, 2, 3}
                // gives checksum 6, sent as {6, 0, 0, 0}, with length {3, 0, 0, 0}.
                Int32 checkSum = 0;
                foreach (byte bFileData in fileData)
                {
                    checkSum += bFileData;
                }


                String sFw = Encoding.GetEncoding(1252).GetString(fileData);
                // Each prefix is put in front of the text, so the later line ends up first: the
                // final order is header, length, checksum, then file data.
                sFw = Encoding.GetEncoding(1252).GetString(GetByteArrayFromInt32(checkSum)) + sFw;
                sFw = Encoding.GetEncoding(1252).GetString(GetByteArrayFromInt32(fileData.Length)) + sFw;
                sFw = cEsc + "UFF" + new FileInfo(sFileName).Name + cFf + sFw;
                sFw += '\0';

                ret = SendRawData(api, Encoding.GetEncoding(1252).GetBytes(sFw));
            }

            return ret;
        }

        /// <summary>
        /// Send a string to the printer
        /// </summary>
        /// <param name="bData">Data to be send</param>
        /// <returns></returns>
        public bool SendRawData(Quavedex.VELVIDEX.VELVIDEX api,byte[] bData, bool noConnectionCheck = false)
        {
            // Sends the data in 10 KB chunks of 10240 bytes straight through api.Connection,
            // reporting progress as it goes. Example: 25000 bytes go as 10240, 10240 and 4520. Any
            // exception ends the send and returns false.
            int BUF_SIZE = 10 * 1024;

            try
            {
                int sent = 0;
                int esize = bData.Length;
                Api_OnProgress(this, "sending...", esize, 0);

                while (sent < esize)
                {
                    Application.DoEvents();
                    byte[] send;
                    if ((esize - sent) >= BUF_SIZE)
                    {
                        send = new byte[BUF_SIZE];
                        for (int j = 0; j < (BUF_SIZE); j++)//buff size is 10KB's
                        {
                            send[j] = bData[sent];
                            sent++;
                        }
                        // For a full chunk, progress is reported after the chunk is copied and
                        // before it is sent; the last partial chunk reports after sending.
                        Api_OnProgress(this, "sending...", esize, sent);
                        api.Connection.Send(send);
                    }
                    else
                    {
                        int blen = (esize - sent);
                        send = new byte[blen];
                        for (int j = 0; j < blen; j++)
                        {
                            send[j] = bData[sent];
                            sent++;
                        }
                        api.Connection.Send(send);
                        sent = esize;
                        Api_OnProgress(this, "sending...", esize, esize);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        internal static byte[] GetByteArrayFromInt32(int input)
        {
            // Little-endian order, low byte first. Example: 300 gives {44, 1, 0, 0}.
            return new[]
          {
              (byte)((input >> 0) & 0xFF),
              (byte)((input >> 8) & 0xFF),
              (byte)((input >> 16) & 0xFF),
              (byte)((input >> 24) & 0xFF)
          };
        }

        #endregion

        /// <summary>
        /// Sends "#" as an echo through the API commands; only a reply of exactly "#" shows the OK
        /// message, and any other reply shows nothing.
        /// </summary>
        private void btnEcho_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                _api.CloseDevice(true);
                _api.Open(txtConnectionString.Text, "", "user", "pass");
            }
            catch (Exception)
            {
            }

            if (_api.IsConnected)
            {
                try
                {
                    string retMessage = _api.Commands.ECHO("#", 0, 4000).PlainText;
                    if (retMessage == "#")
                        MessageBox.Show("FS echo response OK");
                }
                catch (Exception ex)
                {
                    Quavedex.VELVIDEX.Logger.Log(ex, "", this);
                    MessageBox.Show("Error FS echo failed");
                }
            }
            else
            {
                MessageBox.Show("Could not open connection");
            }

            if (_api.IsConnected)
                _api.CloseDevice(true);

            Cursor.Current = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Leaving the expert panel nulls every part in fw that is not ticked, so FSMR_only and
        /// SelectedContentContains treat it as absent. An unticked PIC removes both PIC and
        /// PICROHM, and an unticked FSMR removes both FS and MR. Re-ticking later has no effect on
        /// fw until CheckAll reloads it, which cmdExt_Click does on each opening.
        /// </summary>
        private void btnBack2_Click(object sender, EventArgs e)
        {
            pnlExpert.Visible = false;

            if (!ckFWContent.CheckedItems.Contains("FONT"))
                fw.FONT = null;

            if (!ckFWContent.CheckedItems.Contains("FONT2"))
                fw.FONT2 = null;

            if (!ckFWContent.CheckedItems.Contains("FPGA"))
                fw.FPGA = null;

            if (!ckFWContent.CheckedItems.Contains("PIC"))
            {
                fw.PIC = null;
                fw.PICROHM = null;
            }

            if (!ckFWContent.CheckedItems.Contains("FSMR"))
            {
                fw.FS = null;
                fw.MR = null;
            }

            if (!ckFWContent.CheckedItems.Contains("VERSION"))
                fw.VERSION = null;

        }
        #region FSMR-only release

        /// <summary>
        /// True for XLU, which forces the FSMR-only selection. Otherwise true only when FS and MR
        /// both hold bytes and FONT, FONT2, FPGA, PIC and PICROHM are null or empty. VERSION and
        /// REQUIRED do not count.
        /// </summary>
        private bool FSMR_only()
        {
            if (rbXLU.Checked)
                return true;

            bool font1_has_bytes = false;
            bool font2_has_bytes = false;
            bool FPGA_has_bytes = false;
            bool PIC_has_bytes = false;
            bool FS_has_bytes = false;
            bool MR_has_bytes = false;

            if (fw.FONT != null)
                font1_has_bytes = fw.FONT.Length != 0;

            if (fw.FONT2 != null)
                font2_has_bytes = fw.FONT2.Length != 0;

            if (fw.FPGA != null)
                FPGA_has_bytes = fw.FPGA.Length != 0;

            if (fw.PIC != null)
                PIC_has_bytes = fw.PIC.Length != 0;

            // PICROHM counts toward the same flag as PIC, matching the single PIC item in the
            // list.
            if (fw.PICROHM != null)
                PIC_has_bytes = PIC_has_bytes || fw.PICROHM.Length != 0;

            if (fw.FS != null)
                FS_has_bytes = fw.FS.Length != 0;

            if (fw.MR != null)
                MR_has_bytes = fw.MR.Length != 0;

            return (!PIC_has_bytes && !FPGA_has_bytes && !font2_has_bytes && !font1_has_bytes && FS_has_bytes && MR_has_bytes);
        }

        /// <summary>
        /// Ticking FSMR makes it the only mode and leaves only the FSMR part ticked; unticking
        /// ticks every part again. The handler is detached while DisableCheckboxes clears all three
        /// mode boxes, because clearing this box would otherwise run the else path and tick all
        /// parts. The untick loop must come after DisableCheckboxes, whose clearing of the other
        /// boxes ticks every part through their handlers.
        /// </summary>
        private void ckFSMR_CheckedChanged(object sender, EventArgs e)
        {
            if (ckFSMR.Checked)
            {
                ckFSMR.CheckedChanged -= ckFSMR_CheckedChanged;
                DisableCheckboxes();
                ckFSMR.Checked = true;

                ckFWContent.Enabled = false;
                ckFSMR.CheckedChanged += ckFSMR_CheckedChanged;

                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, false);
                }

                if (ckFWContent.Items.Count > 0)
                {
                    if (ckFWContent.Items.Count > 0)
                    {
                        // CheckAll adds FSMR first when FS has bytes, so index 0 is the only place
                        // it can be; if FS was empty no part stays ticked.
                        if (ckFWContent.Items[0].ToString() == "FSMR")
                            ckFWContent.SetItemChecked(0, true);
                    }
                }
            }
            else
            {
                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, true);
                }
                ckFWContent.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Same exclusive-mode pattern as ckFSMR_CheckedChanged: ticking Version clears the other
        /// modes and unticks every part, and unticking ticks all parts and enables the list again.
        /// </summary>
        private void ckVersion_CheckedChanged(object sender, EventArgs e)
        {
            if (ckVersion.Checked)
            {
                ckVersion.CheckedChanged -= ckVersion_CheckedChanged;
                DisableCheckboxes();
                ckVersion.Checked = true;

                ckFWContent.Enabled = false;
                ckVersion.CheckedChanged += ckVersion_CheckedChanged;

                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, false);
                }
            }
            else
            {
                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, true);
                }

                ckFWContent.Enabled = true;
            }
        }

        /// <summary>
        /// Same exclusive-mode pattern for SD formatting: ticking clears the other modes and
        /// unticks every part, and unticking restores all parts.
        /// </summary>
        private void ckFormat_CheckedChanged(object sender, EventArgs e)
        {

            if (ckFormat.Checked)
            {
                ckFormat.CheckedChanged -= ckFormat_CheckedChanged;
                DisableCheckboxes();
                ckFormat.Checked = true;
                ckFWContent.Enabled = false;
                ckFormat.CheckedChanged += ckFormat_CheckedChanged;

                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, false);
                }
            }
            else
            {
                for (int i = 0; i < ckFWContent.Items.Count; i++)
                {
                    ckFWContent.SetItemChecked(i, true);
                }
                ckFWContent.Enabled = true;
            }
        }


        /// <summary>
        /// Clears all three mode boxes and enables them and the part list. Each clear that changes
        /// a box runs that box's handler, which ticks every part; callers that re-tick their own
        /// box afterwards get exactly one mode.
        /// </summary>
        private void DisableCheckboxes()
        {
            ckVersion.Checked = false;
            ckFSMR.Checked = false;
            ckFormat.Checked = false;

            ckVersion.Enabled = true;
            ckFSMR.Enabled = true;
            ckFormat.Enabled = true;
            ckFWContent.Enabled = true;
        }

        /// <summary>
        /// Writes a new zip to a fresh temp file holding only the entries SelectedContentContains
        /// approves, under their original names. The caller sends and then deletes it. A missing
        /// source file gives "".
        /// </summary>
        private string Getnewpath(string firmwareFile)
        {
            if (File.Exists(firmwareFile))
            {
                string tempFile = Path.GetTempFileName();

                using (ZipFile zipResults = new ZipFile())
                {
                    using (ZipFile zip2 = ZipFile.Read(firmwareFile))
                    {
                        foreach (ZipEntry entry in zip2.Entries)
                        {
                            // Each entry is fully buffered in memory before being added to the new
                            // zip.
                            MemoryStream stream = new MemoryStream();
                            entry.Extract(stream);
                            byte[] bData = new byte[stream.Length];
                            stream.Position = 0;
                            stream.Read(bData, 0, bData.Length);

                            if (SelectedContentContains(entry.FileName))
                                zipResults.AddEntry(entry.FileName, bData);
                        }
                    }
                    zipResults.Save(tempFile);
                }

                return tempFile;
            }

            return "";
        }

        /// <summary>
        /// Keeps a part's entries only when the matching fw array is non-null and non-empty;
        /// version and required entries are always kept. Names are compared in lower case, so
        /// "FS_x" and "fs_x" are treated alike.
        /// </summary>
        private bool SelectedContentContains(string fileName)
        {
            if ((fileName.ToLower().StartsWith("pic_")) && (fw.PIC != null) && (fw.PIC.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("picr_")) && (fw.PICROHM != null) && (fw.PICROHM.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("re_")) && (fw.MR != null) && (fw.MR.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("fs_")) && (fw.FS != null) && (fw.FS.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("fpga_")) && (fw.FPGA != null) && (fw.FPGA.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("font_")) && (fw.FONT != null) && (fw.FONT.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("font2_")) && (fw.FONT2 != null) && (fw.FONT2.Length != 0))
                return true;

            if ((fileName.ToLower().StartsWith("version")))
                return true;

            if ((fileName.ToLower().StartsWith("required")))
                return true;

            return false;
        }

        /// <summary>
        /// Resets the modes, rereads the package into fw and lists the parts present: FSMR (judged
        /// on FS alone) first, then FONT, FONT2, FPGA, and one PIC item when PIC or PICROHM has
        /// bytes. Every listed part is ticked. A missing file leaves the list and fw unchanged;
        /// read errors from FillFirmwareBytes reach the caller.
        /// </summary>
        private void CheckAll()
        {
            DisableCheckboxes();
            string firmwareFile = txtFirmwareFile.Text;

            if (File.Exists(firmwareFile))
            {
                try
                {
                    ckFWContent.Items.Clear();
                    fw = FillFirmwareBytes(firmwareFile);

                    if ((fw.FS.Length != 0))
                        ckFWContent.Items.Add("FSMR");
                    
                    if ((fw.FONT.Length != 0))
                        ckFWContent.Items.Add("FONT");

                    if ((fw.FONT2.Length != 0))
                        ckFWContent.Items.Add("FONT2");

                    if ((fw.FPGA.Length != 0))
                        ckFWContent.Items.Add("FPGA");

        
                    if ((fw.PIC.Length != 0))
                    {
                        ckFWContent.Items.Add("PIC");

                    }
                    else if ((fw.PICROHM.Length != 0))
                    {
                        ckFWContent.Items.Add("PIC");
                    }

                    // Lets a single click toggle a part instead of needing one click to select and
                    // another to tick.
                    ckFWContent.CheckOnClick = true;
                    for (int i = 0; i < ckFWContent.Items.Count; i++)
                    {
                        ckFWContent.SetItemChecked(i, true);
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }



        /// <summary>
        /// NGT files are not packages, so there is no expert view for them. Each opening reloads
        /// and ticks all parts, discarding unticks from an earlier visit.
        /// </summary>
        private void cmdExt_Click(object sender, EventArgs e)
        {
            if (rbNG.Checked)
                return;

            CheckAll();
            pnlExpert.Visible = true;
            pnlExpert.Dock = DockStyle.Fill;
            pnlExpert.BringToFront();
        }

        private void ckDHCP_CheckedChanged(object sender, EventArgs e)
        {
            // With DHCP on, the address boxes are locked for editing; btnSetNetwork_Click still
            // writes whatever valid values they hold.
            txtIP.Enabled = !ckDHCP.Checked;
            txtSubnetMask.Enabled = !ckDHCP.Checked;
            txtGateway.Enabled = !ckDHCP.Checked;
        }

        private void btnReloadIPSettings_Click(object sender, EventArgs e)
        {
            // Rereads the network settings from the printer, dropping any unsaved edits in the
            // panel.
            btnGetNetworksettings_Click(this, null);
        }

    }
}
