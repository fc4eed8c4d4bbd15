namespace Quavedex.VELVIDEX.DemoServer.TCPLib {
    using System;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;

    /// <summary>
    /// Listens on an address and port and accepts connections. Each connection gets a
    /// ConnectionState, handed out through Connected, DataReceived (whenever bytes wait on its
    /// socket) and Disconnected. An exception thrown by a handler is reported through
    /// ApplicationException and ends only that connection.
    /// </summary>
    public class TcpServer {
        private readonly TcpListener listener;
        private volatile bool running;

        public event EventHandler<TcpServerEventArgs> Connected;
        public event EventHandler<TcpServerEventArgs> DataReceived;
        public event EventHandler<TcpServerEventArgs> Disconnected;
        public event EventHandler<TcpLibApplicationExceptionEventArgs> ApplicationException;

        public TcpServer(IPAddress address, int port) {
            listener = new TcpListener(address, port);
        }

        // The port listened on; with port 0 the one the system chose.
        public int Port {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start() {
            listener.Start();
            running = true;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop() {
            running = false;
            listener.Stop();
        }

        private void Accept() {
            while (running) {
                Socket socket;
                try {
                    socket = listener.AcceptSocket();
                }
                catch (SocketException) {
                    return;
                }
                catch (ObjectDisposedException) {
                    return;
                }
                var state = new ConnectionState(socket, this);
                new Thread(() => Serve(state, socket)) { IsBackground = true }.Start();
            }
        }

        private void Serve(ConnectionState state, Socket socket) {
            var args = new TcpServerEventArgs(state);
            try {
                Raise(Connected, args);
                // A readable socket with nothing to read has been closed by the peer.
                while (running && socket.Connected) {
                    if (!socket.Poll(100000, SelectMode.SelectRead)) {
                        continue;
                    }
                    if (socket.Available == 0) {
                        break;
                    }
                    Raise(DataReceived, args);
                }
            }
            catch (Exception e) {
                if (ApplicationException != null) {
                    ApplicationException(this, new TcpLibApplicationExceptionEventArgs(e));
                }
            }
            try {
                Raise(Disconnected, args);
                state.Close();
            }
            catch (Exception) {
                // The handler may have closed the connection already.
            }
        }

        private void Raise(EventHandler<TcpServerEventArgs> handler, TcpServerEventArgs args) {
            if (handler != null) {
                handler(this, args);
            }
        }
    }
}
