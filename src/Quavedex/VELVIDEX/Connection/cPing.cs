/*
 * Pings a host with the framework Ping class while keeping a Windows Forms UI responsive. Ping
 * starts an asynchronous send, PingCompleted stores the reply status in a static field, and Ping
 * polls that field while pumping messages. The instance members hold a byte command, a reply
 * buffer and a receive callback that signals an event.
 */
namespace Quavedex.VELVIDEX.Connection
{
    using System;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using System.Windows.Forms;

    internal class cPing
    {
        /// <summary>
        /// Shared by every call: Ping resets it to Unknown and polls it, and PingCompleted
        /// overwrites it. It stays Unknown when no reply arrives.
        /// </summary>
        static private IPStatus _pingStatus = IPStatus.Unknown;

        #region Ping

        protected bool IsOpen;
        protected byte LastSequenceNr;
        protected byte[] PingCommand;
        protected byte[] PingResult;
        protected ManualResetEvent ReadComplete;
        protected Socket Socket;

        public void PingBytes()
        {
            PingCommand = new byte[8];

            PingCommand[0] = 0x8;
            PingCommand[1] = 0x0;
            PingCommand[2] = 0x0;
            PingCommand[3] = 0x0;
            PingCommand[4] = 0x1;
            PingCommand[5] = 0x0;
            PingCommand[6] = 0x0;
            PingCommand[7] = 0x0;
            // The result buffer is 1000 bytes larger than the command, 1008 bytes in all.
            PingResult = new byte[PingCommand.Length + 1000];
        }

        protected void CallBack(IAsyncResult result)
        {
            // Nothing is done unless IsOpen. Each step logs its own failure, so ReadComplete is
            // still set when EndReceive throws.
            if (IsOpen)
            {
                try
                {
                    Socket.EndReceive(result);
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", this);
                }
                try
                {
                    ReadComplete.Set();
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", this);
                }
            }
        }

        private static void PingCompleted(object sender, PingCompletedEventArgs e)
        {
            // A completion without a reply leaves the status Unknown, which Ping treats as no
            // answer.
            if (e != null && e.Reply != null)
            {
                _pingStatus = e.Reply.Status;
            }
        }

        internal static bool Ping(string sIP, int iCnt, int iTimeout)
        {
            var isValidIp = false;
            try
            {
                // Each of iCnt attempts uses a new Ping, and the first Success ends the loop. A
                // zero or negative iCnt returns false without sending.
                for (var i = 0; i < iCnt; i++)
                {
                    _pingStatus = IPStatus.Unknown;
                    var oPing = new Ping();
                    oPing.PingCompleted += PingCompleted;
                    oPing.SendAsync(sIP, null);
                    // Waits in 100 ms steps and pumps UI messages so the completion handler can
                    // run. Each attempt waits up to iTimeout: with 50, it waits once (50 becomes
                    // -50).
                    var wait = iTimeout;
                    while (_pingStatus == IPStatus.Unknown && wait > 1)
                    {
                        // The cursor is saved and restored around DoEvents so message handling
                        // does not change it.
                        var tmpCursor = Cursor.Current;
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Cursor.Current = tmpCursor;
                        wait = wait - 100;
                    }
                    oPing.Dispose();

                    if (_pingStatus == IPStatus.Success)
                    {
                        isValidIp = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false.
                Logger.Log(ex, "", "cPing");
            }
            return isValidIp;
        }

        #endregion
    }
}
