/*
 * Tests the raltaRix XML binding. Connector loads documents from a file, a string or bytes, shows
 * elements as typed collections, and saves them back. Enumerated attributes switch between schema
 * strings and EnumValues. The first test runs the built LibraryExample under mono in a copied
 * folder. It then checks the configuration the example saved against the seed copy it started
 * from.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using ac.raltaRix.XML;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The raltaRix XML binding, and the library example that seeds, edits and saves a configuration.
    /// </summary>
    public class XmlBindingTests
    {
        private const string Command = "<raltaRix><Printer id='1'><CMD name='Logo' action='LoadImage'><Image filetype='png'/></CMD></Printer></raltaRix>";

        [Fact]
        public void TheExampleSeedsTheConfigurationOnItsFirstRunThenEditsAndSavesIt()
        {
            string program = Path.Combine(Path.GetTempPath(), "library-example-" + Path.GetRandomFileName());
            // Four levels up from the test output, then into the example's Debug net48 build,
            // which must be built before the test runs.
            string built = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "examples", "LibraryExample", "bin", "Debug", "net48");
            ac.Controls.Filesystem.CopyDirectory(built, program);
            // The copy starts with no Config folder, so whatever the example saves there is its
            // own first-run seeding.
            Assert.False(Directory.Exists(Path.Combine(program, "Config")));
            var start = new ProcessStartInfo("mono", "LibraryExample.exe") { WorkingDirectory = program, UseShellExecute = false, RedirectStandardOutput = true };
            using (Process example = Process.Start(start))
            {
                string line;
                // Reads until a line starting with "Saved", or until the output ends and ReadLine
                // returns null.
                do
                    line = example.StandardOutput.ReadLine();
                while (line != null && !line.StartsWith("Saved"));
                // Only the output up to the "Saved" line matters, so a process still running is
                // stopped.
                if (!example.HasExited)
                    example.Kill();
                Assert.EndsWith("PRINT_LENGTH 1200", line);
            }

            Connector saved = Connector.LoadFromFile(Path.Combine(program, "Config", "raltarix.xml"));
            PrinterType printer = saved.raltaRix.First.Printer.First;
            Assert.Equal(3, printer.CMD.Count);
            Assert.Equal("Print", printer.CMD.Last.name.Value);
            Assert.Equal(actionType.EnumValues.eSendFormat, printer.CMD.Last.action.EnumerationValue);
            Assert.Equal("1200", printer.CMD[0].Parameters.First.Parameter.First.value2.Value);
            // The seed in XMLConfig still holds 1000 while the saved copy holds 1200, so the edits
            // went only to the Config copy.
            Assert.Equal("1000", Connector.LoadFromFile(Path.Combine(program, "XMLConfig", "raltarix.xml")).raltaRix.First.Printer.First.CMD[0].Parameters.First.Parameter.First.value2.Value);
        }

        [Fact]
        public void EnumerationAttributesReadAndWriteTheirSchemaValues()
        {
            CMDType command = Connector.LoadFromString(Command).raltaRix.First.Printer.First.CMD.First;
            Assert.Equal(actionType.EnumValues.eLoadImage, command.action.EnumerationValue);
            Assert.Equal(filetypeType.EnumValues.epng, command.Image.First.filetype.EnumerationValue);
            command.Image.First.filetype.EnumerationValue = filetypeType.EnumValues.ejpg;
            Assert.Equal("jpg", command.Image.First.filetype.Value);
            command.action.Value = "Reboot";
            // A string outside the schema reads as Invalid, but the text itself is kept.
            Assert.Equal(actionType.EnumValues.Invalid, command.action.EnumerationValue);
            // A value past the enumeration's table throws, and the attribute keeps its old text,
            // as the next assertion shows.
            Assert.Throws<IndexOutOfRangeException>(() => command.action.EnumerationValue = (actionType.EnumValues)10);
            Assert.Equal("Reboot", command.action.Value);
            command.action.Remove();
            Assert.False(command.action.Exists());
        }

        [Fact]
        public void ANewDocumentCarriesItsTypeAndSchemaOnTheRootAndLoadsBack()
        {
            Connector document = Connector.CreateDocument();
            raltaRixType root = document.raltaRix.Append();
            root.Printer.Append().name.Value = "MLi 1";
            root.Printer.Append().name.Value = "MLi 2";
            // Removing index 0 drops "MLi 1", so only "MLi 2" is left to load back.
            root.Printer.RemoveAt(0);
            document.SetXsiType();
            document.SetSchemaLocation("raltarix.xsd");
            XmlElement element = ((XmlDocument)document.Node).DocumentElement;
            // Both attributes live in the standard XML Schema instance namespace.
            Assert.Equal("raltaRix_XML", element.GetAttribute("type", "http://www.w3.org/2001/XMLSchema-instance"));
            Assert.Equal("raltarix.xsd", element.GetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance"));

            Connector loaded = Connector.LoadFromBinary(document.SaveToBinary(true));
            Assert.Equal(1, loaded.raltaRix.First.Printer.Count);
            Assert.Equal("MLi 2", loaded.raltaRix.First.Printer.First.name.Value);
            // Saving, loading and saving again must give the same text.
            Assert.Equal(document.SaveToString(false), Connector.LoadFromString(document.SaveToString(false)).SaveToString(false));
        }

        [Fact]
        public void AMalformedFileIsRefused()
        {
            string file = Path.GetTempFileName();
            // The Printer element is never closed, so the parser throws while the file loads.
            File.WriteAllText(file, "<raltaRix><Printer id='1'></raltaRix>");
            Assert.Throws<XmlException>(() => Connector.LoadFromFile(file));
        }
    }
}
