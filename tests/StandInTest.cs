using System;
using System.Threading;
using PrinterStandIn;
using Quavedex.VELVIDEX;
using Xunit;

// The API keeps static link state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A printer stand-in on a free port of 127.0.0.1 and an API opened on it, as the tool opens it.
    /// </summary>
    public abstract class StandInTest : IDisposable
    {
        protected readonly Printer Printer = new Printer(0);
        protected readonly VELVIDEX Api = new VELVIDEX(false);

        static StandInTest()
        {
            // Each open link keeps a pool thread listening; the runner's own pool use must not
            // delay a new link's listener, or the bootloader's ACKs arrive late.
            ThreadPool.SetMinThreads(16, 16);
        }

        protected StandInTest()
        {
            NoFormsContext();
            Printer.Start();
            Api.Open(ConnectionString, "", "user", "pass");
            Assert.True(Api.IsConnected);
        }

        /// <summary>
        /// Open pings first, and the ping's completion goes to the calling thread's context. A
        /// control made in an earlier test leaves a Windows Forms context there that may belong to
        /// another thread, which nothing pumps while this one waits.
        /// </summary>
        public static void NoFormsContext()
        {
            SynchronizationContext.SetSynchronizationContext(null);
        }

        protected string ConnectionString
        {
            get { return "tcpip://127.0.0.1:" + Printer.Port; }
        }

        public void Dispose()
        {
            Api.CloseDevice(true);
            Printer.Stop();
        }
    }
}
