using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Quavedex.VELVIDEX;
using Quavedex.VELVIDEX.Connection;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The links other than TCP: a file of replies, the serial connection string, and finding
    /// printers on a network.
    /// </summary>
    public class LinkTests
    {
        [Fact]
        public void AFileOfRepliesAnswersTheCommand()
        {
            string path = Path.GetTempFileName();
            // Two stray bytes come ahead of the framed reply.
            File.WriteAllBytes(path, new byte[] { 0x55, 0x00, 0x80, 0, 0, 13, 0x30, 0, 0x10, 0, 0, 0, 0, (byte)'M', 0, (byte)'2', (byte)'.', (byte)'1', (byte)'0' });
            var api = new VELVIDEX(false);
            Assert.IsType<FileConnection>(api.Open(path));
            Assert.Equal("2.10", api.Methods.GET_VERSION_INFORMATION(true));
            api.CloseDevice(true);
            // Closed, the link says so and a command fails at once.
            Assert.False(api.IsConnected);
            Assert.Throws<APCException>(() => api.Commands.ECHO("#"));
        }

        [Theory]
        [InlineData("rs232://COM1:9600,8,N")]
        [InlineData("rs232://COM1:9600,5,N,1")]
        [InlineData("rs232://COM1:9600,8,N,N")]
        public void ASerialStringOutsideTheRulesDoesNotOpen(string connectionString)
        {
            Assert.False(new SerialConnection().Open(connectionString));
        }

        private static void Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
                process.WaitForExit();
        }

        // A test host in a network namespace, joined by a veth pair; its far end carries an
        // MLi-prefix MAC. stubs/arp stands in for Windows' arp.
        [Fact]
        public void FindMatchesTheMliMacPrefix()
        {
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "arp"));
            Environment.SetEnvironmentVariable("PATH", stubs + ":" + Environment.GetEnvironmentVariable("PATH"));
            Run("ip", "netns add mlitest");
            try
            {
                Run("ip", "link add mlitest0 type veth peer name mlitest1");
                Run("ip", "link set mlitest1 netns mlitest address 00:06:b3:01:aa:bb");
                Run("ip", "addr add 10.213.7.1/24 dev mlitest0");
                Run("ip", "link set mlitest0 up");
                Run("ip", "netns exec mlitest ip addr add 10.213.7.2/24 dev mlitest1");
                Run("ip", "netns exec mlitest ip link set mlitest1 up");
                Run("ip", "netns exec mlitest ip link set lo up");

                Assert.Equal(new List<string> { "10.213.7.2" }, FindPrinters.Find(Printertype.MLi, "10.213.7.*", false));
                Assert.Equal("00-06-B3-01-AA-BB", FindPrinters.GetMacID("10.213.7.2"));
            }
            finally
            {
                Run("ip", "link del mlitest0");
                Run("ip", "netns del mlitest");
            }
        }
    }
}
