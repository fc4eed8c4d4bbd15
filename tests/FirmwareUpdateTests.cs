using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ac.raltaRix.MessageBoxes;
using PIC_CRC;
using Quavedex.VELVIDEX;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Start update with an MLi package: the calls the form makes, against the stand-in.
    /// </summary>
    public class FirmwareUpdateTests : StandInTest
    {
        private static IEnumerable<byte[]> Records(byte[] hex)
        {
            // Splits the hex text into lines, keeps those holding a colon and decodes each with
            // PicCrc.Decode, giving the records the PIC should receive.
            return Encoding.ASCII.GetString(hex).Split('\n').Where(l => l.Contains(":")).Select(PicCrc.Decode);
        }

        [Fact]
        public void FullUpdateSendsEveryPartAndKeepsTheConfiguration()
        {
            var parts = Packages.Full();
            // Non-default configuration is seeded so that the asserts at the end show the update
            // keeps it.
            Printer.Config["NETWORK_IP"].Value = new byte[] { 10, 1, 2, 3 };
            Printer.Config["AUTO_START"].Value = new byte[] { 1 };

            Assert.True(Api.UpdatePrinterFirmware(Packages.Build(parts), true, VELVIDEX.Action.NONE, true));

            // Fs receives fs_main.bin without its first 16384 bytes; the other parts arrive whole.
            Assert.Equal(parts["fs_main.bin"].Skip(16384), Printer.Fs);
            Assert.Equal(parts["re_main.bin"], Printer.Mr);
            Assert.Equal(parts["fpga_main.bin"], Printer.Fpga);
            Assert.Equal(parts["font_main.ttf"], Printer.FontSlots[1]);
            Assert.Equal(parts["font2_main.ttf"], Printer.FontSlots[2]);
            Assert.Equal(Records(parts["pic_main.hex"]), Printer.Pic);
            Assert.Equal("2.20", Printer.Version.Last());
            Assert.Equal(new byte[] { 10, 1, 2, 3 }, Printer.Config["NETWORK_IP"].Value);
            Assert.Equal(new byte[] { 1 }, Printer.Config["AUTO_START"].Value);
        }

        [Fact]
        public void ExpertSelectionSendsOnlyTheTickedParts()
        {
            var parts = Packages.Full();
            // Without the font parts the form lists FSMR, FPGA and PIC.
            parts.Remove("font_main.ttf");
            parts.Remove("font2_main.ttf");
            string package = Packages.Build(parts);
            var form = new MLi_FirmwareUpdate.frmUpdateFirmware();
            Func<string, object> field = name => form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Func<string, object[], object> call = (name, args) => form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
            ((TextBox)field("txtFirmwareFile")).Text = package;
            var list = (CheckedListBox)field("ckFWContent");

            // The handlers are called directly with the form as sender; Getnewpath then builds a
            // package of the ticked entries, here FPGA only.
            call("cmdExt_Click", new object[] { form, EventArgs.Empty });
            Assert.Equal(new[] { "FSMR", "FPGA", "PIC" }, list.Items.Cast<string>());
            list.SetItemChecked(0, false);
            list.SetItemChecked(2, false);
            call("btnBack2_Click", new object[] { form, EventArgs.Empty });
            var rebuilt = (string)call("Getnewpath", new object[] { package });

            Assert.True(Api.UpdatePrinterFirmware(rebuilt, true, VELVIDEX.Action.NONE, true));
            Assert.Equal(parts["fpga_main.bin"], Printer.Fpga);
            Assert.Empty(Printer.Fs);
            Assert.Empty(Printer.Pic);
            Assert.DoesNotContain(VELVIDEX.COMMANDID.SOFT_REBOOT, Printer.Received);
        }

        [Fact]
        public void XluTakesTheFsmrOnlyPath()
        {
            var form = new MLi_FirmwareUpdate.frmUpdateFirmware();
            var fsmrOnly = form.GetType().GetMethod("FSMR_only", BindingFlags.NonPublic | BindingFlags.Instance);
            // FSMR_only is false by default and true once the XLU radio button is checked.
            Assert.False((bool)fsmrOnly.Invoke(form, null));
            ((RadioButton)form.GetType().GetField("rbXLU", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
            Assert.True((bool)fsmrOnly.Invoke(form, null));
        }

        [Fact]
        public void FsmrOnlySendsNothingButFsAndMr()
        {
            var parts = Packages.Full();
            parts.Remove("font_main.ttf");
            parts.Remove("font2_main.ttf");
            // STOP(false) runs before the update; Action.FSMR then sends only the Fs and Mr parts,
            // with no reboot and no version write.
            Api.Methods.STOP(false);

            Assert.True(Api.UpdatePrinterFirmware(Packages.Build(parts), true, VELVIDEX.Action.FSMR, false));

            Assert.Equal(parts["re_main.bin"], Printer.Mr);
            Assert.Empty(Printer.Fpga);
            Assert.DoesNotContain(VELVIDEX.COMMANDID.SOFT_REBOOT, Printer.Received);
            Assert.DoesNotContain(VELVIDEX.COMMANDID.SET_VERSION_INFORMATION, Printer.Received);
        }

        [Fact]
        public void AnUpdateWithoutRebootFlashesTheControllersAndGoesOn()
        {
            var parts = Packages.Full();
            parts.Remove("font_main.ttf");
            parts.Remove("font2_main.ttf");
            parts.Remove("pic_main.hex");

            // With false as the second argument the controllers are still flashed and the update
            // succeeds.
            Assert.True(Api.UpdatePrinterFirmware(Packages.Build(parts), false, VELVIDEX.Action.NONE, true));

            Assert.Equal(parts["re_main.bin"], Printer.Mr);
            Assert.Equal(parts["fpga_main.bin"], Printer.Fpga);
        }

        [Fact]
        public void ARequiredVersionAboveTheInstalledOneIsRefused()
        {
            var ex = Assert.Throws<APCException>(() => Api.UpdatePrinterFirmware(Packages.Build(Packages.Full("2.20", "9.00")), true, VELVIDEX.Action.NONE, true));
            Assert.Equal("Minimum firmware version for this update: 9.00 (installed: 2.10)", ex.Message);
        }

        [Fact]
        public void A512KPackageIsRefusedOnA1024KPrinter()
        {
            // With an installed version ending in -1024K the package is refused, and the message
            // asks for a 512K firmware package.
            Printer.Version[Printer.Version.Count - 1] = "2.10-1024K";
            var ex = Assert.Throws<APCException>(() => Api.UpdatePrinterFirmware(Packages.Build(Packages.Full()), true, VELVIDEX.Action.NONE, true));
            Assert.Equal("Minimum firmware version for this update: 512K firmware package is required", ex.Message);
        }

        [Fact]
        public void ARefusedStepAsksToRetryAndNoFailsTheUpdate()
        {
            Printer.Refuse.Add(VELVIDEX.COMMANDID.FPGA_UPDATE);
            var parts = new Dictionary<string, byte[]> { { "version.txt", Encoding.UTF8.GetBytes("2.20") }, { "fpga_main.bin", Packages.Bytes(100, 3) } };
            string question = null;
            // The thread checks every 100 ms for a visible YesNoMessage, records its text and
            // answers No through BeginInvoke on the box's own thread; IsBackground keeps it from
            // holding the process open.
            var answer = new Thread(() =>
            {
                while (question == null)
                {
                    Thread.Sleep(100);
                    var box = Application.OpenForms.OfType<YesNoMessage>().FirstOrDefault(form => form.Visible);
                    if (box != null)
                    {
                        question = box.Controls.Find("labMessage", true)[0].Text;
                        box.BeginInvoke(new Action(() => box.DialogResult = DialogResult.No));
                    }
                }
            }) { IsBackground = true };
            answer.Start();

            // Answering No makes the update return false, and the version list still ends in 2.20.
            Assert.False(Api.UpdatePrinterFirmware(Packages.Build(parts), true, VELVIDEX.Action.NONE, true));
            Assert.StartsWith("Firmware update error", question);
            Assert.Equal("2.20", Printer.Version.Last());
        }

        [Fact]
        public void TheApiUpdatesSinglePartsOnRequest()
        {
            var parts = Packages.Full("2.30");
            // Action.VERSION writes only the version: 2.30 is set and the FPGA gets nothing.
            Assert.True(Api.UpdatePrinterFirmware(Packages.Build(parts), true, VELVIDEX.Action.VERSION, true));
            Assert.Equal("2.30", Printer.Version.Last());
            Assert.Empty(Printer.Fpga);

            int progress = 0;
            // The progress value ends equal to the total passed in, 5000.
            Assert.True(Api.UpdateFPGA(parts["fpga_main.bin"], ref progress, 5000));
            Assert.Equal(parts["fpga_main.bin"], Printer.Fpga);
            Assert.Equal(5000, progress);
            // A single font update stores the file as Labelfont.ttf and fills no font slot.
            Assert.True(Api.UpdateFont(new byte[] { 1, 2, 3 }, ref progress, 5003, "LABELFONT"));
            Assert.Equal(new byte[] { 1, 2, 3 }, Printer.Fonts["Labelfont.ttf"]);
            Assert.Empty(Printer.FontSlots);
        }
    }
}
