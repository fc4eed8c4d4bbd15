/*
 * Checks the firmware tool's everyday jobs in two ways: by calling the Api directly, and by
 * running the form's button handlers as a click does. Each test then inspects the Printer state
 * that the StandInTest base class exposes. Field reaches the form's private controls through
 * reflection, so a test can fill them in first. Click then runs a private handler while a timer
 * answers each message box and records its text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MLi_FirmwareUpdate;
using Quavedex.VELVIDEX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The tool's everyday jobs: the calls each button's handler makes, against the stand-in.
    /// </summary>
    public class ToolJobsTests : StandInTest
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own form and connection
        /// string.
        /// </summary>
        private readonly frmUpdateFirmware _form = new frmUpdateFirmware();

        public ToolJobsTests()
        {
            Field<TextBox>("txtConnectionString").Text = ConnectionString;
        }

        /// <summary>
        /// A wrong name makes GetField return null and the call throw, and a wrong T fails the
        /// cast.
        /// </summary>
        private T Field<T>(string name)
        {
            return (T)typeof(frmUpdateFirmware).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_form);
        }

        /// <summary>
        /// Runs a button's handler on the form's own link, as a click does, answers each message
        /// box with Yes and gives back what the boxes said. The boxes install no Windows Forms
        /// context meanwhile, for the reason StandInTest.NoFormsContext gives: the form's next
        /// Open pings, and the ping's completion would go to a thread nothing pumps.
        /// </summary>
        private List<string> Click(string handler)
        {
            // Closes the test's own link first, so the handler opens the form's link as a real
            // click would.
            Api.CloseDevice(true);
            NoFormsContext();
            // Stops a Windows Forms context from being installed while the message boxes are made;
            // it is turned back on after the handler returns.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            var said = new List<string>();
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks through the message loop that a modal box runs, so it
            // fires while the handler is blocked showing a box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // answered.Add in the filter makes sure each box is read only once even if it
                    // is still open on the next tick. ToList takes a copy because closing a box
                    // changes OpenForms. Boxes are matched by type name and read through their
                    // private msgbox_text field.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.Visible && form.GetType().Name == "MessageBoxForm" && answered.Add(form)).ToList())
                    {
                        said.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        // Setting DialogResult on a modal form closes it, and the handler's Show
                        // call then returns Yes.
                        box.DialogResult = DialogResult.Yes;
                    }
                };
                timer.Start();
                // An exception in the handler comes out wrapped in a TargetInvocationException.
                typeof(frmUpdateFirmware).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, new object[] { _form, EventArgs.Empty });
            }
            WindowsFormsSynchronizationContext.AutoInstall = true;
            return said;
        }

        [Fact]
        public void ShowVersionGivesThePackageVersion()
        {
            Assert.Equal("2.10", Api.Methods.GET_VERSION_INFORMATION(true));
        }

        [Fact]
        public void FsEchoAnswersTheHash()
        {
            Assert.Equal("#", Api.Commands.ECHO("#", 0, 4000).PlainText);
        }

        [Fact]
        public void SetVersionIsReadBack()
        {
            Assert.True(Api.Methods.SET_VERSION_INFORMATION("2.11"));
            Assert.Equal("2.11", Api.Methods.GET_VERSION_INFORMATION(true));

            // Set through the form with a package chosen: the version only, no update after it.
            Field<TextBox>("txtFirmwareFile").Text = Packages.Build(Packages.Full());
            Field<CheckBox>("ckVersion").Checked = true;
            Field<TextBox>("txtVersion").Text = "2.12";
            // The texts come in the order the boxes were shown: first the question, then the
            // result.
            Assert.Equal(new[] { "set version to 2.12?", "version set to: 2.12" }, Click("btnStart_Click"));
            Assert.Equal("2.12", Printer.Version.Last());
            // No soft reboot reached the printer, which shows that no update ran after the version
            // was set.
            Assert.DoesNotContain(VELVIDEX.COMMANDID.SOFT_REBOOT, Printer.Received);
        }

        [Fact]
        public void FormatEmptiesTheCard()
        {
            Printer.Card["Label1.lab"] = new byte[] { 1 };
            Assert.True(Api.Methods.FILE_STORAGE_FREE());
            Assert.Empty(Printer.Card);
        }

        [Fact]
        public void NetworkSettingsAreReadThroughConfiguration()
        {
            Assert.Equal(new byte[] { 0x00, 0x06, 0xB3, 0x01, 0x00, 0x01 }, Api.Methods.CONFIG_GET(VELVIDEX.CONFIGKEY.NETWORK_MAC_ID));
            Assert.Equal("9100", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.NETWORK_PORT));
            Assert.Equal("off", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.NETWORK_DHCP_ENABLED));
            // Changing the printer's value shows up on the next read, so the earlier read was not
            // cached.
            Printer.Config["NETWORK_DHCP_ENABLED"].Value = new byte[] { 1 };
            Assert.Equal("on", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.NETWORK_DHCP_ENABLED));
        }

        [Fact]
        public void DefaultsComeFromTheValueType()
        {
            // Changing the current IP first shows that the default below comes from the value
            // type, not from the stored value.
            Printer.Config["NETWORK_IP"].Value = new byte[] { 10, 0, 0, 5 };
            var port = Api.Methods.CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY.NETWORK_PORT);
            Assert.Equal(new byte[] { 0x23, 0x8C }, port.DEFAULT_VALUE);
            Assert.Equal(new byte[] { 192, 168, 1, 100 }, Api.Methods.CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY.NETWORK_IP).DEFAULT_VALUE);
        }

        [Fact]
        public void SetWritesTheAddressesAndSkipsMalformedOnes()
        {
            Assert.True(frmUpdateFirmware.IsMAC("00:06:B3:01:02:03"));
            // Lowercase hex digits are refused.
            Assert.False(frmUpdateFirmware.IsMAC("00:06:b3:01:02:03"));
            // An octet above 255 is refused.
            Assert.False(frmUpdateFirmware.IsIP("10.0.0.256"));
            Api.Methods.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_MAC_ID, frmUpdateFirmware.HexStringToByteArray("0006B3010203"));
            Api.Methods.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_GATEWAY, new byte[] { 10, 0, 0, 1 });
            Assert.Equal(new byte[] { 0x00, 0x06, 0xB3, 0x01, 0x02, 0x03 }, Printer.Config["NETWORK_MAC_ID"].Value);
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, Api.Methods.CONFIG_GET(VELVIDEX.CONFIGKEY.NETWORK_GATEWAY));
        }

        [Fact]
        public void TheFormSetsEachNetworkSetting()
        {
            // The form accepts dashes in the MAC, and the message shows the address without them.
            Field<TextBox>("txtMACID").Text = "00-06-B3-01-02-03";
            Field<TextBox>("txtIP").Text = "10.0.0.5";
            Field<CheckBox>("ckDHCP").Checked = true;
            // All the settings are reported in a single box, so Single also asserts that only one
            // was shown.
            Assert.StartsWith("MACID set to: 0006B3010203" + Environment.NewLine + "IP set to: 10.0.0.5", Click("btnSetNetwork_Click").Single());
            Assert.Equal(new byte[] { 10, 0, 0, 5 }, Printer.Config["NETWORK_IP"].Value);
            Assert.Equal(new byte[] { 1 }, Printer.Config["NETWORK_DHCP_ENABLED"].Value);
        }

        [Fact]
        public void AMissingKeyThrowsAndARefusedValueSetsLastError()
        {
            // An unknown key throws, while a refused value (an IP of three bytes) does not throw
            // and only records LastError.
            Assert.Throws<APCException>(() => Api.Commands.CONFIG_GET("NO_SUCH_KEY"));
            Api.Commands.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_IP, new byte[] { 10, 0, 0 });
            Assert.Equal("1000", Api.Commands.LastError.ErrorId);
            Assert.Equal("ERROR_COMMAND_INVALIDPAYLOAD", Api.Commands.LastError.ErrorText);
        }
    }
}
