/*
 * Gives the tests one shared data folder whose Config.xml turns logging on, then checks the log
 * manager, the filesystem helpers and the tool's log4net setup. Logging.Start builds that folder
 * on first use and points Filesystem.DataPath at it. It then clears any LogManager instance
 * already made, so the next GetInstance builds one against the new folder. Every test calls Start
 * first, so all of them share the folder and the manager. WaitFor lets an assertion poll until a
 * saved and signed log shows up.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ac.Controls;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LogManager turned on by a Config.xml in a data folder of the test's own, as a program's
    /// first run leaves it. The log manager is one per process, so this is done once.
    /// </summary>
    public static class Logging
    {
        /// <summary>
        /// Lazy runs the factory once, on the first Value, and its default thread-safe mode keeps
        /// it to one run even when test classes start in parallel.
        /// </summary>
        private static readonly Lazy<string> Folder = new Lazy<string>(() =>
        {
            // A random name keeps separate runs from reading each other's logs or invalid folders.
            string folder = Path.Combine(Path.GetTempPath(), "raltarix-" + Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Config"));
            File.WriteAllText(Path.Combine(folder, "Config", "Config.xml"), "<Config><UseLogging>true</UseLogging></Config>");
            // Set before the instance is rebuilt below, so the new manager finds the Config.xml
            // written just above.
            Filesystem.DataPath = folder;
            // A dialog shown earlier in the run may have made the manager with logging off.
            typeof(LogManager).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Builds the fresh instance inside the factory, so it exists before any test asks for
            // it.
            LogManager.GetInstance();
            return folder;
        });

        public static string Start()
        {
            return Folder.Value;
        }

        public static bool WaitFor(Func<bool> condition)
        {
            // Up to 100 tries, 100 ms apart, which is about ten seconds, and it stops early once
            // the condition holds; the condition can run up to 101 times, so it must have no side
            // effects.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            // One last check gives the result: true if the condition held in the end, false after
            // the timeout.
            return condition();
        }
    }

    public class LoggingTests
    {
        [Fact]
        public void LogsAreWrittenSignedValidatedAndReadBack()
        {
            Logging.Start();
            LogManager log = LogManager.GetInstance();
            log.AppendLogEntry("Label loaded", "Printer 1", "Program", true);
            log.AppendLogEntry("Label loaded", "Printer 1", "Program", false);
            // The file names drop the space from "Printer 1", as the Printer1 name passed here
            // expects.
            string xml = LogManager.GetLogPath("Printer1", "xml"), txt = LogManager.GetLogPath("Printer1", "txt");
            // Each write is signed once it is saved.
            Assert.True(Logging.WaitFor(() => File.Exists(txt) && log.ValidateLog(xml)));
            Assert.Contains("> ; Label loaded", log.GetLogEntries("Printer 1", "Program", true));
            Assert.Contains("Label loaded", log.GetLogEntries("Printer 1", "Program"));

            // Editing the saved XML behind the manager's back must make its signature stop
            // matching.
            File.WriteAllText(xml, File.ReadAllText(xml).Replace("Label loaded", "Label changed"));
            Assert.False(log.ValidateLog(xml));
            // The test expects the next append to move the edited log into the invalid folder and
            // start a new one, so only "Printed" is left and the new log validates.
            log.AppendLogEntry("Printed", "Printer 1", "Program", true);
            Assert.True(Logging.WaitFor(() => log.GetLogEntries("Printer 1", "Program").Contains("Printed") && log.ValidateLog(xml)));
            Assert.DoesNotContain("Label", log.GetLogEntries("Printer 1", "Program"));
            // Single also asserts that exactly one file was set aside for this printer.
            Assert.Contains("Label changed", File.ReadAllText(Directory.GetFiles(Path.Combine(log.Path, "invalid"), "*Printer1.xml").Single()));

            // A printer name that starts with a digit still names its element.
            log.AppendLogEntry("Label loaded", "1 Line", "Program", true);
            Assert.True(Logging.WaitFor(() => log.GetLogEntries("1 Line", "Program", false).Contains("Label loaded")));
        }

        [Fact]
        public void FoldersAreFoundCopiedAndMoved()
        {
            string data = Logging.Start();
            // The helper must return the DataPath that Start set.
            Assert.Equal(data, Filesystem.LocalApplicationDataPath());
            string source = Path.Combine(data, "Formats"), copy = Path.Combine(data, "Copy"), moved = Path.Combine(data, "Moved");
            Directory.CreateDirectory(Path.Combine(source, "Sub"));
            File.WriteAllText(Path.Combine(source, "Sub", "a.lab"), "a");
            Filesystem.CopyDirectory(source, copy);
            Assert.Equal("a", File.ReadAllText(Path.Combine(copy, "Sub", "a.lab")));
            // Unlike CopyDirectory, the move must leave no source folder behind.
            Filesystem.MoveDirectory(copy, moved);
            Assert.False(Directory.Exists(copy));
            Assert.Equal("a", File.ReadAllText(Path.Combine(moved, "Sub", "a.lab")));
        }

        [Fact]
        public void TheToolsLog4NetConfigurationTakesBothLoggers()
        {
            // The tool's config file and its log file are both expected next to the test assembly.
            string config = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MLi_FirmwareUpdate.exe.config");
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MLi_FirmwareUpdate.log");
            log4net.Config.XmlConfigurator.Configure(new FileInfo(config));
            try
            {
                // Loggers from two namespaces must both reach the single file this configuration
                // names.
                ac.raltaRix.Logger.Log(new InvalidOperationException("controls failure"), "", this);
                Quavedex.VELVIDEX.Logger.Log(new InvalidOperationException("printer failure"), "", this);
            }
            finally
            {
                // Shutdown flushes and closes the appenders, which the read below needs, and it
                // runs even if a Log call throws.
                log4net.LogManager.Shutdown();
            }
            string text = File.ReadAllText(file);
            Assert.Contains("controls failure", text);
            Assert.Contains("printer failure", text);
        }
    }
}
