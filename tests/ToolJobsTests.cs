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
            Printer.Config["NETWORK_DHCP_ENABLED"].Value = new byte[] { 1 };
            Assert.Equal("on", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.NETWORK_DHCP_ENABLED));
        }

        [Fact]
        public void DefaultsComeFromTheValueType()
        {
            Printer.Config["NETWORK_IP"].Value = new byte[] { 10, 0, 0, 5 };
            var port = Api.Methods.CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY.NETWORK_PORT);
            Assert.Equal(new byte[] { 0x23, 0x8C }, port.DEFAULT_VALUE);
            Assert.Equal(new byte[] { 192, 168, 1, 100 }, Api.Methods.CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY.NETWORK_IP).DEFAULT_VALUE);
        }

        [Fact]
        public void SetWritesTheAddressesAndSkipsMalformedOnes()
        {
            Assert.True(frmUpdateFirmware.IsMAC("00:06:B3:01:02:03"));
            Assert.False(frmUpdateFirmware.IsMAC("00:06:b3:01:02:03"));
            Assert.False(frmUpdateFirmware.IsIP("10.0.0.256"));
            Api.Methods.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_MAC_ID, frmUpdateFirmware.HexStringToByteArray("0006B3010203"));
            Api.Methods.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_GATEWAY, new byte[] { 10, 0, 0, 1 });
            Assert.Equal(new byte[] { 0x00, 0x06, 0xB3, 0x01, 0x02, 0x03 }, Printer.Config["NETWORK_MAC_ID"].Value);
            Assert.Equal(new byte[] { 10, 0, 0, 1 }, Api.Methods.CONFIG_GET(VELVIDEX.CONFIGKEY.NETWORK_GATEWAY));
        }

        [Fact]
        public void AMissingKeyThrowsAndARefusedValueSetsLastError()
        {
            Assert.Throws<APCException>(() => Api.Commands.CONFIG_GET("NO_SUCH_KEY"));
            Api.Commands.CONFIG_SET(VELVIDEX.CONFIGKEY.NETWORK_IP, new byte[] { 10, 0, 0 });
            Assert.Equal("1000", Api.Commands.LastError.ErrorId);
            Assert.Equal("ERROR_COMMAND_INVALIDPAYLOAD", Api.Commands.LastError.ErrorText);
        }
    }
}
