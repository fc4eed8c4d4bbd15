namespace Quavedex.VELVIDEX.Connection {
    using System;
    using System.IO;

    /// <summary>
    ///     This class satisfies the IConnection interface, generalizing file communications.
    /// </summary>
    public class FileConnection : IConnection {
        private byte[] _buffer;
        public FileInfo FileInfo { get; set; }

        #region IConnection Members

        /// <summary>
        ///     Open a connection.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns>True if the file exists and was opened</returns>
        public bool Open(string connectionString) {
            // Cleared first so a failed open leaves the connection marked closed. A missing file
            // throws instead of returning false, so a normal return is always true.
            IsConnected = false;
            if (connectionString == null) {
                throw new ArgumentNullException();
            }
            if (File.Exists(connectionString)) {
                FileInfo = new FileInfo(connectionString);
                IsConnected = true;
            }
            else {
                throw new APCException("Error opening file " + connectionString);
            }
            return IsConnected;
        }

        /// <summary>
        ///     The connection state
        /// </summary>
        public bool IsConnected { get; private set; }

        #region Delegates and Events

        // These are all the events that the user can subscribe to, supporting the IConnection interface

        /// <summary>
        ///     Any received data that is out of band.
        /// </summary>
        public event EventHandler<OutOfBandErrorEventArgs> OutOfBandErrorEvent;

        /// <summary>
        ///     Data that has been received.
        /// </summary>
        public event EventHandler DataReceived;

        #endregion

        /// <summary>
        ///     Close an existing connection.
        /// </summary>
        public void Close() {
            // Only the flag is cleared. FileInfo and the loaded data stay as they were.
            IsConnected = false;
        }

        /// <summary>
        ///     Send data.
        /// </summary>
        /// <param name="buffer"></param>
        public void Send(byte[] buffer) {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            Send(buffer, 0, buffer.Length);
        }

        /// <summary>
        ///     Send data.
        /// </summary>
        /// <param name="buffer">The data buffer to send</param>
        /// <param name="offset">The starting index within the buffer</param>
        /// <param name="count">The number of bytes to send</param>
        public void Send(byte[] buffer, int offset, int count) {
            if (buffer == null) {
                throw new ArgumentNullException("buffer");
            }
            // The rules are: a non-empty buffer, 0 <= offset <= Length - 1, count >= 1 and offset
            // + count <= Length. With Length 10 and offset 8, count may be 1 or 2.
            if (buffer.Length < 1) {
                throw new ArgumentException("buffer must not be empty.", "buffer");
            }
            if (offset < 0) {
                throw new ArgumentOutOfRangeException("offset", "offset < 0");
            }
            if (offset > buffer.Length - 1) {
                throw new ArgumentOutOfRangeException("offset", "offset > buffer.Length - 1");
            }
            if (count < 1) {
                throw new ArgumentOutOfRangeException("count", "count < 1");
            }
            if (offset + count > buffer.Length) {
                throw new ArgumentException("offset + count > buffer.Length");
            }
            // The bytes passed in are not written anywhere. The file is reloaded instead, so
            // AvailableBytes reports its size, or 0 if it no longer exists. Open must have set
            // FileInfo first.
            _buffer = new byte[0];
            if (File.Exists(FileInfo.FullName)) {
                _buffer = File.ReadAllBytes(FileInfo.FullName);
            }
            // The reloaded file is the reply. Raised synchronously with null arguments, so
            // handlers must not read the event args.
            if (DataReceived != null) {
                DataReceived(this, null);
            }
        }

        /// <summary>
        ///     Read any available incoming data.
        /// </summary>
        /// <param name="buffer">The buffer where data will be placed</param>
        /// <param name="offset">Starting index within the buffer where data will be placed</param>
        /// <returns>The number of bytes read</returns>
        public int Read(ref byte[] buffer, int offset) {
            if (buffer == null) {
                throw new ArgumentNullException("buffer must not be null.");
            }
            if (buffer.Length < 1) {
                throw new ArgumentException("buffer must not be empty.");
            }
            if (offset < 0) {
                throw new ArgumentOutOfRangeException("offset < 0");
            }
            if (offset > buffer.Length - 1) {
                throw new ArgumentOutOfRangeException("offset > buffer.Length - 1");
            }
            // The caller's buffer is replaced by the whole file, or an empty array if the file is
            // gone. The offset checks above apply to the old buffer, not to this one.
            buffer = new byte[0];
            if (File.Exists(FileInfo.FullName)) {
                buffer = File.ReadAllBytes(FileInfo.FullName);
            }
            // Bytes from offset onward are kept and their count is returned. A 100-byte file read
            // at offset 10 returns 90 and the buffer holds all 100 bytes. An offset beyond the
            // file size returns 0.
            int len = Math.Max(0, buffer.Length - offset);
            _buffer = new byte[len];
            Buffer.BlockCopy(buffer, Math.Min(offset, buffer.Length), _buffer, 0, len);
            int numRead = buffer.Length;
            if (numRead < 0) {
                return 0;
            }
            return _buffer.Length;
        }

        /// <summary>
        ///     The number of bytes available to read on the connection.
        /// </summary>
        public int AvailableBytes {
            get {
                // 0 before any Send or Read. After that it is the length of the data last loaded.
                if (_buffer == null) {
                    return 0;
                }
                return _buffer.Length;
            }
        }

        #endregion
    }
}
