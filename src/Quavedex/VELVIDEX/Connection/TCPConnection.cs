using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Collections;
using System.Threading;
using System.IO;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Quavedex.VELVIDEX.Connection
{
    /// <summary>
    /// TCP implementation of IConnection. The TcpClient is static, so all instances share one link.
    /// </summary>
    public class TCPConnection : IConnection
    {
        /// <summary>
        /// Static, so concurrent Ping calls overwrite each other's result.
        /// </summary>
        private static IPStatus _pingStatus = IPStatus.Unknown;

        #region public Properties

        public IPAddress RemoteAddress { get; set; }

        public int RemotePort { get; set; }

        public int ConnectionTimeout { get; set; }

        public int SendTimeout { get;  set; }

        public Socket Socket { get; set; }

        #endregion

        #region IConnection Members

        /// <summary>
        /// Indicates whether or not connection is opened.
        /// </summary>
        public bool IsConnected
        {
            // Returns true while the socket is connected, as of its last send or receive.
            get { return (Socket != null && Socket.Connected); }
        }

        /// <summary>
        /// Issues an IP connection to the specified remote ip address (without port number)
        ///     using the specified connection string.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool Open(string connectionString)
        {
            // Param validation
            if (connectionString == null)
                throw new ArgumentNullException(); 

            Regex rx = new Regex(CONNECTIONSTRING_EXPR_TCP);
            Match mc = rx.Match(connectionString);
            if (!mc.Success)
                throw new APCException("Malformed connection string: " + connectionString);

            // The regex groups each octet to 0 through 255, so byte.Parse cannot overflow.
            if (mc.Groups["ip"].Success)
            {
                string[] parts = mc.Groups["ip"].Value.Split('.');
                byte[] addr = new byte[4];
                addr[0] = byte.Parse(parts[0]);
                addr[1] = byte.Parse(parts[1]);
                addr[2] = byte.Parse(parts[2]);
                addr[3] = byte.Parse(parts[3]);
                RemoteAddress = new IPAddress(addr);
            }
            else if (mc.Groups["hostname"].Success)
            {
                // Takes the first address DNS returns. If there are none, the index throws out of
                // Open.
                RemoteAddress = Dns.GetHostAddresses(mc.Groups["hostname"].Value)[0];
            }
            
            RemotePort = int.Parse(mc.Groups["port"].Value);

            // The regex allows four or five digits, so values 1000 to 1023 and 65536 to 99999 have
            // to be checked here.
            if (RemotePort < 1024)
                throw new APCException("The smallest valid port number is 1024. Malformed connection string: " + connectionString);

            if (RemotePort > 65535)
                throw new APCException("The largest valid port number is 65535. Malformed connection string: " + connectionString);

            if (Socket != null)
            {
                // Close existing socket before opening a new one; its Listener then ends
                Close();
            }
			// The device must answer a ping before any connection attempt. If it does not, Open
			// returns false and no exception is thrown.
			if (! Ping(RemoteAddress, 1, 500))
				return false;

            // Returns null on any connect failure, so Open then returns false.
            Socket = ConnectSocket(RemoteAddress, RemotePort);

            // if the socket was created ok, launch the listener
            if (Socket != null)
                ThreadPool.QueueUserWorkItem(Listener);

            // Has the socket been created at all?
            return (Socket != null);
        }

        /// <summary>
        /// Event Callback for an ping request 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PingCompleted(object sender, PingCompletedEventArgs e)
        {
			// The status is stored only when a reply exists. If there is none, it stays Unknown.
			if ((e != null) && (e.Reply != null))
			{
				_pingStatus = e.Reply.Status;
			}
        }

        /// <summary>
        /// Sends ping request to an specific IP-Address
        /// </summary>
        /// <param name="ipAddress">The IP-Address to ping</param>
        /// <param name="iCnt">Number of ping attempts</param>
        /// <param name="iTimeout">ms to timeout if no reply was sent</param>
        /// <returns></returns>
        public static bool Ping(IPAddress ipAddress, int iCnt, int iTimeout)
        {
            bool retVal = false;

            try
            {
                for(int i = 0; i < iCnt; i++)
                {
                    // The status is reset before each send so a result from the previous attempt
                    // is not reused.
                    _pingStatus = IPStatus.Unknown;

                    //Ping-Process is ASYNC
                    Ping ping = new Ping();
					ping.PingCompleted += new PingCompletedEventHandler(PingCompleted);
					ping.SendAsync(ipAddress, null);

                    // Each attempt waits for a status at most iTimeout ms, so a reply that never
                    // comes ends the attempt.
                    int wait = iTimeout;
                    while ((_pingStatus == IPStatus.Unknown) && (wait > 1))
                    {
						Thread.Sleep(100);
						wait -= 100;
                        // Pumps Windows messages while waiting so the calling UI thread stays
                        // responsive.
                        Application.DoEvents();
                    }
                    ping.Dispose();

                    if (_pingStatus == IPStatus.Success)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and Ping returns false.
                Logger.Log(ex, "", "cPing");
            }
             
            return retVal;
        }

        /// <summary>
        /// Runs on a pool thread and polls every millisecond. It reconnects when the socket drops
        /// and moves arriving bytes into _receivedBytes. It stops once Socket or TcpClient is null,
        /// for example after Close.
        /// </summary>
        private void Listener(object o)
        {
            // Receive routine.
            try
            {
                while (Socket != null && TCPConnection.TcpClient != null)
                {
                    if (Socket != null && !Socket.Connected)
                    {
                        Socket = ConnectSocket(RemoteAddress, RemotePort);
                    }

                    if (Socket != null && Socket.Connected && TCPConnection.TcpClient != null)
                    {

                        NetworkStream ns = TCPConnection.TcpClient.GetStream();
                        StreamReader reader = new StreamReader(ns);
                        if (ns.CanRead)
                        {
                            // Reads one byte at a time, only while the socket reports data
                            // available, so ReadByte does not block.
                            while (TCPConnection.TcpClient.Client.Available > 0)
                            {
                                lock (_receivedBytes)
                                    _receivedBytes.Add((byte)reader.BaseStream.ReadByte());
                            }

                            // The event fires on every pass while unread bytes remain queued, not
                            // only when new bytes arrive.
                            if (DataReceived != null && _receivedBytes.Count > 0)
                                DataReceived(this, null);

                        }
                    }
                    Thread.Sleep(1);
                }
            }
            catch (Exception ex)
            {
                // A failure while the link is still open ends the Listener, and the owner hears
                // of it; one after Close does not count.
                if (Socket != null && OutOfBandErrorEvent != null)
                    OutOfBandErrorEvent(this, new OutOfBandErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// This is shared across every TCPConnection instance, and Listener reads from it.
        /// </summary>
        public static TcpClient TcpClient { get; set; }

        /// <summary>
        /// Issues an IP connection to the specified remote ip address using the specified port.
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        private static Socket ConnectSocket(IPAddress server, Int32 port)
        {
            Socket socket = null;

            try
            {
                // Any earlier client is closed before it is replaced.
                if (TCPConnection.TcpClient != null)
                    TCPConnection.TcpClient.Close();
                TCPConnection.TcpClient = null;
                TCPConnection.TcpClient = new TcpClient(server.ToString(), port);

                if (TCPConnection.TcpClient.Client != null)
                {
                    // Keep-alive lets a dead peer be detected on a long idle link.
                    TCPConnection.TcpClient.Client.SetSocketOption(SocketOptionLevel.Socket,
                                                 SocketOptionName.KeepAlive,
                                                 true);
                    if (!TCPConnection.TcpClient.Client.Connected)
                    {
                        return null;
                    }
                    else
                    {
                        return TCPConnection.TcpClient.Client;
                    }

                }
            }
            catch (Exception)
            {
            }

            // Reached only when connecting throws or no Client exists. It returns null.
            return socket;
        }

        /// <summary>
        /// Close the underlying socket (Issues a close on the TCP stream beginning the normal TCP close protocol)
        /// </summary>
        public void Close()
        {
            // Clearing Socket first ends the Listener loop, so it does not reconnect the link
            // while it is being closed.
            Socket socket = Socket;
            Socket = null;

            // Nothing to do if connection was not opened successfully
            try
            {
                if (socket != null)
                    socket.Shutdown(SocketShutdown.Both);
                if (socket != null)
                    socket.Close();
                // Throws if no client exists. The catch swallows it.
                TcpClient.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Send the whole buffer to the connected Socket
        /// </summary>
        /// <param name="buffer"></param>
        public void Send(byte[] buffer)
        {
            if (buffer == null)
                throw new ArgumentNullException("buffer");

            Send(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Sends an array of bytes on the tcp socket
        /// </summary>
        /// <param name="buffer">bytearray located in memory</param>
        /// <param name="offset">is the location where the array is starting from</param>
        /// <param name="count">indicates the number of bytes that shall be sent</param>
        public void Send(byte[] buffer, int offset, int count)
        {
            // Param validation
            if (buffer == null)
                throw new System.ArgumentNullException("buffer");
            if (buffer.Length < 1)
                throw new System.ArgumentException("buffer must not be empty.", "buffer");
            if (offset < 0)
                throw new System.ArgumentOutOfRangeException("offset", "offset < 0");
            if (offset > buffer.Length - 1)
                throw new System.ArgumentOutOfRangeException("offset", "offset > buffer.Length - 1");
            if (count < 1)
                throw new System.ArgumentOutOfRangeException("count", "count < 1");
            if (offset + count > buffer.Length)
                throw new System.ArgumentException("offset + count > buffer.Length");

            // With no socket, the data is dropped silently and no exception is thrown.
            if (Socket == null)
                return;

            byte[] subbuffer = new byte[count];
            Buffer.BlockCopy(buffer, offset, subbuffer, 0, count);
            // The slice is copied so it can be sent from offset zero.
            Socket.Send(subbuffer, count, SocketFlags.None);
        }

        /// <summary>
        /// Reads the available serial data at the time this function is called.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public int Read(ref byte[] buffer, int offset)
        {
            // Param validation
            if (buffer == null)
                throw new System.ArgumentNullException("buffer must not be null.");
            if (buffer.Length < 1)
                throw new System.ArgumentException("buffer must not be empty.");
            if (offset < 0)
                throw new System.ArgumentOutOfRangeException("offset < 0");
            if (offset > buffer.Length - 1)
                throw new System.ArgumentOutOfRangeException("offset > buffer.Length - 1");


            lock (_receivedBytes)
            {
                // Takes only as many queued bytes as fit after offset.
                int count = Math.Min(_receivedBytes.Count, buffer.Length - offset);
                if (count < 1)
                    return 0;

                _receivedBytes.CopyTo(0, buffer, offset, count);

                // Bytes that were handed out are removed from the queue, and the rest stay for
                // the next call. The Listener thread adds to this list under the same lock.
                _receivedBytes.RemoveRange( 0, count );

                return count;
            }
        }

        /// <summary>
        /// Invoked when a communication error occurs. In the case of TCP, that is a failure that ends the Listener.
        /// </summary>
        public event EventHandler<OutOfBandErrorEventArgs> OutOfBandErrorEvent;

        /// <summary>
        /// Invoked when underlying data is available.
        /// </summary>
        public event EventHandler DataReceived;

        /// <summary>
        /// Returns the number of bytes already obtained from underlying transport but not yet received from the connection.
        /// </summary>
        public int AvailableBytes
        {
            // Counts bytes the Listener has queued that Read has not yet taken.
            get { return _receivedBytes.Count; }
        }

        /// <summary>
        /// Bytes in this Queue were read by the Listener from the Network stream and will 
        /// later be collected by Read()
        /// </summary>
        private volatile List<byte> _receivedBytes = new List<byte>();
       
        #endregion

        #region Public Constants for ConString

        /// <summary>
        /// Regular expression to parse TCP Connections string.
        ///  
        ///  e.g.: tcpip://203.0.113.30:6343 (without port-number it will not work)
        /// </summary>
        public const string CONNECTIONSTRING_EXPR_TCP =
        @"^tcpip://((?<ip>(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?))|(?<hostname>[a-zA-Z][-a-zA-Z0-9.]*)):(?<port>\d{4,5})$";

        #endregion

        /// <summary>
        /// Regular expression to parse RS232 Connections string.
        /// 
        ///  e.g.: rs232://COM15:4800,8,N,1,RTS or rs232://COM15:4800,8,N,1 or rs232://COM15:4800,8,N,1.5
        /// </summary>
        public const string CONNECTIONSTRING_EXPR_RS232 =
            @"^rs232://COM" +                              //prefix
            @"(?<portNr>\d\d?)" +                          //port
            @":(?<baudRate>\d{3,6})" +                     //baudrate
            @",(?<dataBits>[56789])" +                     //databits
            @",(?<parity>[NOEMS])" +                       //parity
            @",(?<stopBits>[N12]|1\.5)" +                  //stopbits
            @",?(?<handshake>None|XOnXOff|RTS|RTSXOnXOff)?" + //optional handshake 
            @"$";

    }
}
