using Quavedex.VELVIDEX;
using Quavedex.VELVIDEX.Messages;
using Xunit;

namespace Tests
{
    public class ConnectionTests
    {
        // Start with nothing listening at the address: the form finds IsConnected false and says
        // "Could not open connection".
        [Fact]
        public void OpenWithNoPrinterAtTheAddressLeavesTheApiDisconnected()
        {
            var api = new VELVIDEX(false);
            Assert.Null(api.Open("tcpip://127.0.0.1:9999", "", "user", "pass"));
            Assert.False(api.IsConnected);
        }

        // A response read from a packet must give back the same payload (HandleMultipleResponses
        // rebuilds it through GetBytes), and its text and error code come from the right fields.
        [Fact]
        public void ResponsePayloadRoundTrips()
        {
            var payload = new byte[] { 0x30, 0x00, 0x01, 0x00, 0x07, 0x10, 0x05, (byte)'#', 0 };
            var response = (ResponseMessage)new Packet(payload, 0).Message;
            Assert.Equal(payload, new ResponseMessage(response.GetBytes()).GetBytes());
            Assert.Equal("#", response.PlainText);
            Assert.Equal(0x1005, response.ErrorID);
            Assert.Equal("ERROR_COMMAND_UNKNOWN_KEY", Errors.ErrorEnumText(response.ErrorID));
        }
    }
}
