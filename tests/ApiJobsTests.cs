using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using PrinterStandIn;
using Quavedex.VELVIDEX;
using Quavedex.VELVIDEX.Variables;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The printer API's jobs for a caller, one group a test, against the stand-in.
    /// </summary>
    public class ApiJobsTests : StandInTest
    {
        /// <summary>
        /// Ten thousand bytes, each i * 7 truncated to a byte, so the pattern repeats every 256
        /// bytes; it is larger than the 4096-byte cut used further down.
        /// </summary>
        private static readonly byte[] Content = Enumerable.Range(0, 10000).Select(i => (byte)(i * 7)).ToArray();

        private void LoadLabel(string name, ushort prints)
        {
            Printer.Label = new VELVIDEX.LABELINFO { LABEL_NAME = name, PRINTS_TO_PERFORM = prints };
        }

        [Fact]
        public void DeviceStatusAndInformation()
        {
            Assert.Equal(VELVIDEX.DEVICE_STATUS.IDLE, Api.Methods.GET_DEVICE_STATUS());
            Printer.Card["A.MLI"] = new byte[100];
            // Free memory is the card size less the bytes of stored files, so one 100-byte file
            // leaves CardSize - 100.
            Assert.Equal(Printer.CardSize - 100, Api.Methods.GET_FREE_MEMORY());
            LoadLabel("A.MLI", 5);
            Assert.Equal(VELVIDEX.DEVICE_STATUS.READY, Api.Methods.GET_DEVICE_STATUS());
            VELVIDEX.PRINT_INFO info = Api.Methods.GET_PRINT_INFO(0);
            Assert.Equal("A.MLI", info.LABELINFO.LABEL_NAME);
            Assert.Equal(5, info.LABELINFO.PRINTS_TO_PERFORM);
            // The diagnostic log comes back as bytes; decoded as UTF-8 it begins with the name of
            // the MCU asked for.
            Assert.StartsWith("RoutingMCU:", System.Text.Encoding.UTF8.GetString(Api.Methods.RETRIEVE_DIAGNOSTIC_LOG(VELVIDEX.MCU_IDENTIFIER.RoutingMCU)));

            Assert.Equal(12, Api.Methods.DEVICE_INFO_LISTKEYS().Length);
            // TPH_TYPE is a single byte, and its value type describes the allowed range as text.
            Assert.Equal(new byte[] { 1 }, Api.Methods.DEVICE_INFO_GET(VELVIDEX.DEVICEINFOKEY.TPH_TYPE));
            Assert.Equal("UINT8 0-2", Api.Methods.DEVICE_INFO_VALUETYPE(VELVIDEX.DEVICEINFOKEY.TPH_TYPE).TYPE_RANGE);
            // The value is two bytes read high byte first: 1 * 256 + 2 = 258.
            Printer.DeviceInfo["MACHINE_PRINTS_TOTAL"].Value = new byte[] { 1, 2 };
            Assert.Equal("258", Api.Methods.DEVICE_INFO_GET_STRING(VELVIDEX.DEVICEINFOKEY.MACHINE_PRINTS_TOTAL));
        }

        [Fact]
        public void ADeviceInfoKeyThePrinterLacksThrowsBeforeSending()
        {
            Printer.DeviceInfo.Remove("TEMPERATURE");
            Assert.False(Api.Commands.CheckDeviceInfoKey("TEMPERATURE"));
            Assert.Throws<APCException>(() => Api.Methods.DEVICE_INFO_GET(VELVIDEX.DEVICEINFOKEY.TEMPERATURE));
            Assert.DoesNotContain(VELVIDEX.COMMANDID.DEVICE_INFO_GET, Printer.Received);
        }

        [Fact]
        public void AnErrorReplyIsNamedAndStaysPendingUntilReset()
        {
            VELVIDEX.LABELINFO result = Api.Methods.LABEL_LOAD(new VELVIDEX.LABELINFO { LABEL_NAME = "MISSING.MLI" });
            Assert.Equal("170B", result.ERROR.ErrorId);
            Assert.Equal("ERROR_LABEL_NULL", Api.Commands.LastError.ErrorText);
            Printer.PendingErrors.Add(new Printer.PendingError
            {
                Module = VELVIDEX.MODULE_ID.FreescaleUserApplication,
                Code = (ushort)Errors.NOTIFICATION_FREESCALE_ERROR_ID.APC_ERROR_SD_INIT,
                Text = "(Renesas warning)",
                Details = "card"
            });

            VELVIDEX.PENDING_ERRORS[] pending = Api.Methods.GET_PENDING_ERRORS();
            // The label error comes first, reported by the Renesas module with the failing command
            // as its details; the added entry follows as a warning named by its code.
            Assert.Equal(2, pending.Length);
            Assert.Equal(VELVIDEX.MODULE_ID.RenesasUserApplication, pending[0].MODULE);
            Assert.Equal("ERROR_LABEL_NULL", pending[0].ERROR_CODE_TEXT);
            Assert.Equal("LABEL_LOAD", pending[0].ERROR_DETAILS);
            Assert.Equal(VELVIDEX.ERRORTYPE.Error, pending[0].ERROR_TYPE);
            Assert.Equal(VELVIDEX.MODULE_ID.FreescaleUserApplication, pending[1].MODULE);
            Assert.Equal("APC_ERROR_SD_INIT", pending[1].ERROR_CODE_TEXT);
            Assert.Equal(VELVIDEX.ERRORTYPE.Warning, pending[1].ERROR_TYPE);

            // RESET_ERRORS empties the queue, so a second read returns nothing.
            Assert.True(Api.Methods.RESET_ERRORS());
            Assert.Empty(Api.Methods.GET_PENDING_ERRORS());
        }

        [Fact]
        public void ConfigurationBeyondTheToolsKeys()
        {
            // With that key removed CONFIG_EXISTS is false for it, while LOCALE is still present.
            Printer.Config.Remove("FORMAT_SPECIFIC_CONFIG");
            Assert.True(Api.Methods.CONFIG_EXISTS(VELVIDEX.CONFIGKEY.LOCALE));
            Assert.False(Api.Methods.CONFIG_EXISTS(VELVIDEX.CONFIGKEY.FORMAT_SPECIFIC_CONFIG));
            Api.Commands.CONFIG_SET(VELVIDEX.CONFIGKEY.LOCALE, "de-DE");
            Assert.Equal("de-DE", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.LOCALE));
            // Raw bytes, high byte first: 0x07 * 256 + 0xD0 = 1792 + 208 = 2000.
            Api.Commands.CONFIG_SET("PRINT_LENGTH", new byte[] { 0x07, 0xD0 });
            Assert.Equal("2000", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.PRINT_LENGTH));
            // Resetting one key restores only that key's default; an unknown key gets an error
            // reply that lands in LastError, not an exception.
            Api.Commands.RESET_DEFAULTS("PRINT_LENGTH");
            Assert.Equal("1000", Api.Methods.CONFIG_GET_STRING(VELVIDEX.CONFIGKEY.PRINT_LENGTH));
            Api.Commands.RESET_DEFAULTS("NO_SUCH_KEY");
            Assert.Equal("ERROR_COMMAND_UNKNOWN_KEY", Api.Commands.LastError.ErrorText);
        }

        [Fact]
        public void FilesArePutListedFetchedInPartsAndDeleted()
        {
            Printer.Card["Other.lab"] = new byte[1];
            // The put stores the content under the upper-case name while the listing shows
            // Label1.mli; the get below finds it under yet another casing.
            Assert.True(Api.Methods.FILE_STORAGE_PUT("Label1.mli", Content));
            Assert.Equal(Content, Printer.Card["LABEL1.MLI"]);
            Assert.Equal(new[] { "Other.lab", "Label1.mli" }, Api.Methods.FILE_STORAGE_LIST().FILE_NAMES);
            Assert.Equal(new[] { "Label1.mli" }, Api.Methods.FILE_STORAGE_LIST("MLI").FILE_NAMES);
            Assert.Equal(Content, Api.Methods.FILE_STORAGE_GET("label1.MLI"));
            // After the delete only the file seeded at the start is left on the card.
            Assert.True(Api.Methods.FILE_STORAGE_DELETE("Label1.mli"));
            Assert.Equal(new[] { "Other.lab" }, Printer.Card.Keys);
            // A name without an extension is measured whole.
            Assert.True(Api.Methods.FILE_STORAGE_PUT("Notes", Content));
            Assert.Equal(Content, Printer.Card["Notes"]);
        }

        [Fact]
        public void AReplyInPartsThatIsCutShortTimesOutAndTheLinkRecovers()
        {
            Printer.Card["Label1.mli"] = Content;
            Printer.CutAfter = 4096;
            Assert.Throws<APCException>(() => Api.Commands.FILE_STORAGE_GET("Label1.mli", 0, 1000));
            Printer.CutAfter = int.MaxValue;
            Assert.Equal(Content, Api.Methods.FILE_STORAGE_GET("Label1.mli"));
        }

        [Fact]
        public void LabelsAreListedLoadedReloadedAndPreviewed()
        {
            Printer.Card["A.MLI"] = Content;
            Assert.Equal(new[] { "A.MLI" }, Api.Methods.LIST_LABELS());
            // LABEL_EXISTS matches the seeded name in any case.
            Assert.True(Api.Methods.LABEL_EXISTS("a.mli"));
            Assert.False(Api.Methods.LABEL_EXISTS("B.MLI"));
            Assert.Null(Api.Methods.LABEL_LOAD(new VELVIDEX.LABELINFO { LABEL_NAME = "A.MLI", PRINTS_TO_PERFORM = 3 }).ERROR.ErrorId);
            Assert.Equal(Content, Printer.LabelContent);
            // Content passed with the load is sent in place of the card file, here the first 5000
            // bytes.
            Api.Methods.LABEL_LOAD(new VELVIDEX.LABELINFO { LABEL_NAME = "B.MLI" }, VELVIDEX.LABELCONTENTTYPE.MLI01, Content.Take(5000).ToArray());
            Assert.Equal(Content.Take(5000), Printer.LabelContent);
            // Loaded in portions, of which the first already holds the whole label.
            Api.Methods.LABEL_LOAD(new VELVIDEX.LABELINFO { LABEL_NAME = "C.MLI" }, VELVIDEX.LABELCONTENTTYPE.MLI01, Content.Take(100).ToArray(), 0, 100);
            Assert.Equal(Content.Take(100), Printer.LabelContent);
            // B.MLI is loaded again so that LABEL_RELOAD below finds it as the current label.
            Api.Methods.LABEL_LOAD(new VELVIDEX.LABELINFO { LABEL_NAME = "B.MLI" }, VELVIDEX.LABELCONTENTTYPE.MLI01, Content.Take(5000).ToArray());

            Printer.Variables["Name"] = new Printer.Variable { Type = VELVIDEX.VARIABLE_TYPE.VARIABLE_TEXT, Value = "abc" };
            Printer.Variables["Count"] = new Printer.Variable { Type = VELVIDEX.VARIABLE_TYPE.VARIABLE_COUNTER, Value = "0 1 999 1 5 0 3" };
            Assert.Equal(new[] { "Name", "Count" }, new Label(Api).LabelObjects().Select(variable => variable.VariableInfo.VARIABLE_NAME));
            Assert.Equal("B.MLI", Api.Methods.LABEL_RELOAD().LABEL_NAME);
            Assert.Equal("B.MLI", Printer.Label.LABEL_NAME);

            // The postview of print 0 is a PNG 672 pixels wide, cropped to between 10 and 90 rows,
            // with at least one dark pixel on its middle row.
            using (var image = new Bitmap(new MemoryStream(Api.Methods.LABEL_POSTVIEW(0, VELVIDEX.IMAGEFORMAT.PNG, false))))
            {
                Assert.Equal(672, image.Width);
                Assert.InRange(image.Height, 10, 90);
                Assert.Contains(Enumerable.Range(0, image.Width), x => image.GetPixel(x, image.Height / 2).GetBrightness() < 0.5);
            }
            // A blank print result has nothing to crop, and comes back whole.
            LoadLabel("", 1);
            using (var image = new Bitmap(new MemoryStream(Api.Methods.LABEL_POSTVIEW(0, VELVIDEX.IMAGEFORMAT.PNG, false))))
                Assert.Equal(96, image.Height);
        }

        [Fact]
        public void FontsAreStoredListedLoadedAndDeleted()
        {
            // The font data is the first 5000 bytes of Content.
            byte[] font = Content.Take(5000).ToArray();
            Assert.True(Api.Methods.FONT_STORAGE_PUT("DEJAVU.TTF", font));
            Printer.Fonts["Serif.ttf"] = font;
            // Stored as DEJAVU.TTF, it is listed as Dejavu.ttf: font names come back with only the
            // first letter capital, as Other.ttf below shows too.
            Assert.Equal(new[] { "Dejavu.ttf", "Serif.ttf" }, Api.Methods.FONT_STORAGE_LIST().FILE_NAMES);
            Assert.Equal(new[] { "Dejavu.ttf", "Serif.ttf" }, Api.Methods.LIST_FONTS());
            Assert.True(Api.Methods.FONT_EXISTS("Dejavu.ttf"));
            Assert.Equal(font, Api.Methods.FONT_STORAGE_GET("Dejavu.ttf"));
            // A font too large for one reply is refused, and the link stays in step.
            Printer.Fonts["Big.ttf"] = new byte[70000];
            // The oversized get returns an empty array and puts the error text in LastError
            // instead of throwing.
            Assert.Empty(Api.Methods.FONT_STORAGE_GET("Big.ttf"));
            Assert.Equal("ERROR_FONT_TOO_BIG", Api.Commands.LastError.ErrorText);
            // The ECHO gets its own text back, so nothing of the refused font reply is left
            // unread.
            Assert.Equal("#", Api.Commands.ECHO("#").PlainText);
            Assert.Null(Api.Methods.FONT_LOAD_VOLATILE("Dejavu.ttf").ErrorId);
            Assert.Equal("Dejavu.ttf", Printer.LoadedFont);
            // A missing font gives the same error id with or without an extension.
            Assert.Equal("1B06", Api.Methods.FONT_LOAD_VOLATILE("Missing.ttf").ErrorId);
            Assert.Equal("1B06", Api.Methods.FONT_LOAD_VOLATILE("Missing").ErrorId);

            var info = new VELVIDEX.FONTINFO { FONT_NAME = "other.ttf", FONT_STORE_MODE = VELVIDEX.FONTSTOREMODE.SERIALFLASH, FONT_TYPE = VELVIDEX.FONTCONTENTTYPE.TTF };
            // FONT_LOAD with content stores the bytes under the name Other.ttf.
            Assert.Null(Api.Methods.FONT_LOAD(info, Content).ERROR.ErrorId);
            Assert.Equal(Content, Printer.Fonts["Other.ttf"]);
            Api.Methods.FONT_STORAGE_DELETE("Dejavu.ttf");
            Assert.False(Api.Methods.FONT_EXISTS("Dejavu.ttf"));
        }

        [Fact]
        public void VariablesOfEachType()
        {
            // The casts below show that types 1, 2 and 3 come back as text, counter and date
            // objects; the counter's fields are space-separated, and the date takes the date plus
            // an offset string.
            Api.Commands.VARIABLE_SET(1, "Name", "abc");
            Api.Commands.VARIABLE_SET(2, "Count", "0 1 999 1 5 0 3");
            Api.Commands.VARIABLE_SET(3, "Date", new[] { "2026-12-14", "0 7 0 0" });
            Assert.Equal(new[] { "Name", "Count", "Date" }, Api.Methods.VARIABLE_LISTKEYS(VELVIDEX.VARIABLELISTMODE.ALLVARIABLES));

            Assert.Equal("abc", ((VariableObject)Api.Methods.VARIABLE_GET("Name")).Value);
            // From "0 1 999 1 5 0 3" the counter reads its value from the fifth field (5) and its
            // end from the third (999).
            var counter = (CounterObject)Api.Methods.VARIABLE_GET("Count");
            Assert.Equal(5, counter.Value);
            // Update sends the changed value; a fresh read shows 6, and after VARIABLE_CONFIRMALL
            // the stored string's fifth field is 6 as well.
            counter.Value = 6;
            Assert.Null(counter.Update(Api).ErrorId);
            counter = (CounterObject)Api.Methods.VARIABLE_GET("Count");
            Assert.Equal(6, counter.Value);
            Assert.Equal(999, counter.End);
            var date = (DateObject)Api.Methods.VARIABLE_GET("Date");
            Assert.Equal("2026-12-14", date.Value);
            // OffsetDays comes from the second field of "0 7 0 0".
            Assert.Equal(7, date.OffsetDays);

            Assert.Null(Api.Methods.VARIABLE_CONFIRMALL().ErrorId);
            Assert.Equal("0 1 999 1 6 0 3", Printer.Variables["Count"].Value);
            Assert.True(Api.Methods.VARIABLE_DELETE("Name"));
            Assert.False(Printer.Variables.ContainsKey("Name"));
        }

        [Fact]
        public void PrintingCountsAndStops()
        {
            LoadLabel("A.MLI", 3);
            // One trigger performs one of the three prints asked for; STOP reports the same count,
            // and the serialization counter stands at 1.
            VELVIDEX.PRINTTRIGGER printed = Api.Methods.PRINT_TRIGGER();
            Assert.Equal(1, printed.PRINTS_PERFORMED);
            Assert.Equal(3, printed.PRINTS_TO_PERFORM);
            Assert.Equal(1, Api.Methods.STOP().PRINTS_PERFORMED);
            Assert.Equal(1, Printer.Serialization);
            Assert.Null(Api.Methods.RIBBON_CLEAR(12).ErrorId);
            // RIBBON_USED is two bytes, high byte first, so { 0, 13 } is 13.
            Assert.Equal(new byte[] { 0, 13 }, Printer.DeviceInfo["RIBBON_USED"].Value);
            Assert.True(Api.Methods.RESET_RIBBON_COUNTER());
            Assert.True(Api.Methods.RESET_SERIALIZATION());
            Assert.Equal(new byte[] { 0, 0 }, Printer.DeviceInfo["RIBBON_USED"].Value);
            Assert.Equal(0, Printer.Serialization);

            // After STOP(true) a further trigger gets an error reply instead of printing.
            Api.Methods.STOP(true);
            Assert.Equal("1707", Api.Methods.PRINT_TRIGGER().ERROR.ErrorId);
        }

        [Fact]
        public void ACommandFromASecondThreadWaitsForTheOneBeingSent()
        {
            // The second thread is started from inside OnCommandSend while ECHO("1") is being
            // sent; the null check stops the second thread's own send from starting a third.
            Thread second = null;
            string echoed = null;
            System.Exception failed = null;
            Api.OnCommandSend += (sender, message) =>
            {
                if (second != null)
                    return;
                second = new Thread(() =>
                {
                    try { echoed = Api.Commands.ECHO("2").PlainText; }
                    catch (System.Exception ex) { failed = ex; }
                });
                second.Start();
                // Waiting up to 300 ms here holds up the first send while the second ECHO tries to
                // send; both must still come back with their own text.
                second.Join(300);
            };
            Assert.Equal("1", Api.Commands.ECHO("1").PlainText);
            // failed collects any exception from the second thread, since an assert failing there
            // would not fail the test.
            second.Join(4000);
            Assert.Null(failed);
            Assert.Equal("2", echoed);
        }

        [Fact]
        public void ARaisedNotificationComesBack()
        {
            var raised = new List<byte[]>();
            var done = new ManualResetEvent(false);
            // The data handed to OnNotification is the info code followed by its data: 5, then 1
            // and 2.
            Api.OnNotification += (sender, id, data, state) => raised.Add(data);
            // Raised on the same thread once the notification is in the list.
            Api.OnNotificationRecieved += (sender, message) => done.Set();
            Assert.True(Api.Methods.RAISE_NOTIFICATION(new VELVIDEX.NOTIFICATION_TYPE { INFO_CODE = 5, INFO_DATA = new byte[] { 1, 2 } }));
            // The wait ensures the list is filled before it is read; the list read back from the
            // printer holds the same bytes.
            Assert.True(done.WaitOne(4000));
            Assert.Equal(new byte[] { 5, 1, 2 }, raised.Single());
            Assert.Equal(new byte[] { 5, 1, 2 }, Api.Methods.GET_NOTIFICATIONS_LIST().Notifications.Single());
            // A closing ECHO shows the notification left no unread reply behind.
            Assert.Equal("#", Api.Commands.ECHO("#").PlainText);
        }

        [Fact]
        public void DiagnosticsSetAndReadTheGpioOutputs()
        {
            // A GPIO command sent before ENTER_DIAGNOSTICS_MODE gets an error reply.
            Assert.Equal("1002", Api.Methods.DIAGNOSTICS(new VELVIDEX.DIAGNOSTICS { DIAGNOSTICS_COMMAND = VELVIDEX.DIAGNOSTICS_COMMAND.GPIO_OUT_ALL }).ERROR.ErrorId);
            Api.Methods.DIAGNOSTICS(new VELVIDEX.DIAGNOSTICS { DIAGNOSTICS_COMMAND = VELVIDEX.DIAGNOSTICS_COMMAND.ENTER_DIAGNOSTICS_MODE });
            var printed = new VELVIDEX.DIAGNOSTICS { DIAGNOSTICS_COMMAND = VELVIDEX.DIAGNOSTICS_COMMAND.GPIO_OUT_EXTERN_PRINTED, DIAGNOSTICS_DATA = new byte[] { 1 } };
            // Setting the printed output returns the GPIO state 4, which is bit 2 and matches the
            // third of the eight outputs read back.
            Assert.Equal(4, Api.Methods.DIAGNOSTICS(printed).GPIO_STATE);
            Assert.Equal(new[] { 0, 0, 1, 0, 0, 0, 0, 0 }, Api.Methods.DIAGNOSTICS_GPIO_OUT());
        }

        [Fact]
        public void TheProtocolLogHoldsTheMessagesOutAndIn()
        {
            // A unique folder under the temp path keeps this test's log apart from others.
            string folder = Path.Combine(Path.GetTempPath(), "velvidex-log-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            VELVIDEX.CommandLogPath = folder;
            try
            {
                Api.Commands.ECHO("#");
                // The INOUT log holds the outgoing ECHO with its text as hex ('#' is 0x23) and the
                // response to it.
                string log = File.ReadAllText(Logger.LogPath(Logger.FileLogMode.INOUT));
                Assert.Contains("COMMAND: ECHO 23", log);
                Assert.Contains("RESPONSE", log);
            }
            finally
            {
                // CommandLogPath is static, so it is restored in finally even when an assert
                // fails.
                VELVIDEX.CommandLogPath = "";
            }
        }
    }
}
