namespace Quavedex.VELVIDEX.DemoServer.TCPLib {
    using System;
    using System.Net.Sockets;

    /// <summary>
    /// Holds a socket and the server it belongs to. A null server marks the state as closed, so
    /// once Close has run every accessor and a second Close throw TcpLibException.
    /// </summary>
    public class ConnectionState {
        protected Socket connection;
        protected TcpServer server;

        public ConnectionState(Socket connection, TcpServer server) {
            this.connection = connection;
            this.server = server;
        }

        // Get this ConnectionState's TcpServer
        public TcpServer Server {
            get {
                if (server == null) {
                    throw new TcpLibException("Connection is closed.");
                }
                return server;
            }
        }

        // Get this ConnectionState's underlying Socket
        public Socket Connection {
            get {
                if (server == null) {
                    throw new TcpLibException("Connection is closed.");
                }
                return connection;
            }
        }

        // Shut down and Close this ConnectionState.
        public void Close() {
            if (server == null) {
                throw new TcpLibException("Connection already is closed.");
            }
            // Shutdown comes before Close so both directions are ended before the socket is
            // released; a peer that is already gone makes Shutdown throw, and the socket is
            // released all the same. Both fields are then cleared, which is what the closed
            // checks test.
            try {
                connection.Shutdown(SocketShutdown.Both);
            } catch (SocketException) {
            }
            connection.Close();
            connection = null;
            server = null;
        }
    }

    public class TcpServerEventArgs : EventArgs {
        protected ConnectionState connectionState;

        public TcpServerEventArgs(ConnectionState cs) {
            connectionState = cs;
        }

        // Get the ConnectionState associated with this TcpServerEventArgs
        public ConnectionState ConnectionState {  
            get { 
                return connectionState; 
            }
        }
    }

    public class TcpLibApplicationExceptionEventArgs : EventArgs {
        protected Exception e;

        public TcpLibApplicationExceptionEventArgs(Exception e) {
            this.e = e;
        }

        // Get the Exception associated with this TcpLibApplicationExceptionEventArgs
        public Exception Exception {  
            get { 
                return e;
            }
        }
    }

    public class TcpLibException : ApplicationException {
        public TcpLibException(string msg) : base(msg) {
        }
    }
}
