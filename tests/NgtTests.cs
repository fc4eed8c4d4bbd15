using System.IO;
using System.Reflection;
using System.Threading;
using MLi_FirmwareUpdate;
using Xunit;

namespace Tests
{
    /// <summary>
    /// NGT printers: the form's raw upload and status read, against the stand-in.
    /// </summary>
    public class NgtTests : StandInTest
    {
        private readonly frmUpdateFirmware _form = new frmUpdateFirmware();

        [Fact]
        public void UploadStoresTheFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(path);
            path = Path.Combine(path, "ttng.exe");
            File.WriteAllBytes(path, Packages.Bytes(25000, 7));

            Assert.True(_form.UpdateNGTFirmware(Api, path));
            // The upload gets no reply, so the test waits for the stand-in to take it.
            for (int i = 0; i < 50 && !Printer.Card.ContainsKey("ttng.exe"); i++)
                Thread.Sleep(100);
            Assert.Equal(File.ReadAllBytes(path), Printer.Card["ttng.exe"]);
        }

        [Fact]
        public void ShowVersionReadsTheStatus()
        {
            var status = typeof(frmUpdateFirmware).GetMethod("GetNGTFirmwareFromStatus", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal("3.4", status.Invoke(_form, new object[] { Api }));
        }
    }
}
