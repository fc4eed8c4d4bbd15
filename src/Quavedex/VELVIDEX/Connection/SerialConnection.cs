using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.IO;

namespace Quavedex.VELVIDEX.Connection
{
    /// <summary>
    /// Serial implementation of IConnection. The port lives in a static field, so every instance
    /// shares one port and only one can be open at a time in the process.
    /// </summary>
    public class SerialConnection : IConnection
    {
        /// <summary>
        /// Use this to define the time in ms to elapse before a read time out occurs on the serial port.
        /// </summary>
        public int TimeOutMs = 4000;

        /// <summary>
        /// Use this to define the time in ms to elapse before a write time out occurs on the serial port.
        /// </summary>
        public int WriteTimeOutMs = 2000;

        public SerialConnection() {}

        #region IConnection Members

        /// <summary>
        /// The SerialPort object internally uses the port and therefore the SerialConnection object can not share it. 
        /// </summary>
        public static System.IO.Ports.SerialPort SerialPort;

        /// <summary>
        /// Returns the number of bytes already obtained from underlying transport but not yet received from the connection.
        /// </summary>
        public int AvailableBytes
        {
            // Counts bytes the driver has buffered. Throws if the port was never opened, because
            // the static field is then null.
            get { return SerialPort.BytesToRead; }
        }

        private void SerialPort_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Passes the SerialError kind through as the ErrorState of the out-of-band event.
            if (OutOfBandErrorEvent != null)
                OutOfBandErrorEvent(this, new OutOfBandErrorEventArgs(e.EventType));
        }

        /// <summary>
        /// Indicates whether or not connection is opened.
        /// </summary>
        public bool IsConnected
        {
            // Close sets the static field back to null, so after Close or a failed Open this reads
            // false.
            get { return SerialPort != null && SerialPort.IsOpen; }
        }

        /// <summary>
        /// The constring string is in the form: rs232://COM15:4800,8,N,1,RTS. Implementation of IConnectionws can invent their own strings.
        /// </summary>
        /// <param name="connectionString"></param>
        /// <returns></returns>
        public bool Open(string connectionString)
        {
            // Already open?
            if (SerialPort != null)
                throw new System.InvalidOperationException("Port already open.");

            // Any failure below, whether bad string, bad value or Open throwing, is caught, the
            // port is torn down and false is returned. Callers never see why it failed.
            try
            {
                SerialPort = new System.IO.Ports.SerialPort
                {
                    ReadTimeout = TimeOutMs,
                    WriteTimeout = WriteTimeOutMs,
                };
                // The pattern allows only one or two digits after COM, so ports 1 to 99, and 3 to
                // 6 baud digits.
                Regex rx = new Regex(CONNECTIONSTRING_EXPR_RS232);
                Match mc = rx.Match(connectionString);
                if (!mc.Success)
                    throw new Exception("Malformed connection string: " + connectionString);

                // The regex allows "00" and "0", which parse to 0, so this check catches that
                // case.
                int portNr = int.Parse(mc.Groups["portNr"].Value);
                if (portNr < 1)
                    throw new Exception("Negative port number in connectionstring " + connectionString);

                SerialPort.PortName = "COM" + portNr;

                SerialPort.BaudRate = int.Parse(mc.Groups["baudRate"].Value);

                // The regex allows three digits, so a value such as 100 would otherwise get
                // through.
                if (SerialPort.BaudRate < 300) // Magic number
                    throw new Exception("Baudrate < 300 in connectionstring" + connectionString);


                SerialPort.DataBits = int.Parse(mc.Groups["dataBits"].Value);

                // The regex already limits data bits to 5 through 9. With this check, 5 is turned
                // away and only 6 to 9 reach the port.
                if (SerialPort.DataBits < 6 || SerialPort.DataBits > 10) // Magic number
                    throw new Exception("Data bits must be between 6 and 10");


                switch (mc.Groups["parity"].Value)
                {
                    case "N":
                        SerialPort.Parity = System.IO.Ports.Parity.None;
                        break;
                    case "O":
                        SerialPort.Parity = System.IO.Ports.Parity.Odd;
                        break;
                    case "E":
                        SerialPort.Parity = System.IO.Ports.Parity.Even;
                        break;
                    case "M":
                        SerialPort.Parity = System.IO.Ports.Parity.Mark;
                        break;
                    case "S":
                        SerialPort.Parity = System.IO.Ports.Parity.Space;
                        break;
                    default:
                        throw new Exception("Unknown parity type");
                }

                // "N" maps to StopBits.None. SerialPort rejects that value, so the catch turns it
                // into a failed Open.
                switch (mc.Groups["stopBits"].Value)
                {
                    case "1":
                        SerialPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "2":
                        SerialPort.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    case "1.5":
                        SerialPort.StopBits = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "N":
                        SerialPort.StopBits = System.IO.Ports.StopBits.None;
                        break;
                    default:
                        throw new Exception("Unknown stopbits type");
                }
                if (mc.Groups["handshake"].Success)
                {
                    switch (mc.Groups["handshake"].Value)
                    {
                        case "None":
                            SerialPort.Handshake = System.IO.Ports.Handshake.None;
                            break;
                        case "XOnXOff":
                            SerialPort.Handshake = System.IO.Ports.Handshake.XOnXOff;
                            break;
                        case "RTS":
                            SerialPort.Handshake = System.IO.Ports.Handshake.RequestToSend;
                            break;
                        case "RTSXOnXOff":
                            SerialPort.Handshake = System.IO.Ports.Handshake.RequestToSendXOnXOff;
                            break;
                        default:
                            throw new Exception("Unknown handshake type");
                    }
                }
                else
					SerialPort.Handshake = System.IO.Ports.Handshake.RequestToSend; // If no handshake is specified, default to CTS/RTS handshake

                // The handlers are hooked before Open so no event raised right after opening is
                // missed.
                SerialPort.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(SerialPort_ErrorReceived);
                // With a threshold of 1, DataReceived fires as soon as a single byte arrives.
                SerialPort.ReceivedBytesThreshold = 1; /// M: IMPORTANT otherwise the whole Mli would be uninteresting!
                SerialPort.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                SerialPort.Open();
                return true;
            }
            catch (Exception)
            {
                // Close also nulls the static field, so a later Open on any instance is not
                // blocked by this failed one.
                Close();
            }

            return false;
        }

        /// <summary>
        /// Disconnect the Serial Port
        /// </summary>
        public void Close()
        {
            // Errors on close or dispose are swallowed. The finally block always clears the field,
            // so Close can be called again safely.
            try
            {
                if (SerialPort != null)
                {
                    if (SerialPort.IsOpen)
                    {
                        SerialPort.Close();
                    }
                    SerialPort.Dispose();
                }
            }
            catch
            {
            }
            finally
            {
                SerialPort = null;
            }
        }

        /// <summary>
        /// Sends an array of bytes on the serial port
        /// </summary>
        /// <param name="buffer">Public string buffer to send (should be in byte array format).</param>

        public void Send(byte[] buffer)
        {
            // The null check comes first and short-circuits, so IsOpen is never read on a null
            // port.
            if (SerialPort == null || ((SerialPort != null) && !SerialPort.IsOpen))
                throw new System.InvalidOperationException("Port not open.");
            if (buffer == null)
                throw new System.ArgumentNullException("buffer");

            // An empty array is rejected by the overload this calls.
            Send(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// Sends an array of bytes on the serial port
        /// </summary>
        /// <param name="buffer">Buffer must not be null or empty.</param>
        /// <param name="offset">Offset in buffer where sending should start from.</param>
        /// <param name="count">Number of bytes to send.</param>
        public void Send(byte[] buffer, int offset, int count)
        {
            if (SerialPort == null || ((SerialPort != null) && !SerialPort.IsOpen))
                throw new System.InvalidOperationException("Port not open.");
            if (buffer == null)
                throw new System.ArgumentNullException("buffer");
            // Zero-length sends are rejected outright, not treated as a no-op.
            if (buffer.Length < 1)
                throw new System.ArgumentException("buffer must not be empty.", "buffer");
            if (offset < 0)
                throw new System.ArgumentOutOfRangeException("offset", "offset < 0");
            if (offset > buffer.Length - 1)
                throw new System.ArgumentOutOfRangeException("offset", "offset > buffer.Length - 1");
            if (count < 1)
                throw new System.ArgumentOutOfRangeException("count", "count < 1");
            // Example: buffer length 10, offset 8, count 3 gives 11, which is greater than 10, so
            // it is rejected.
            if (offset + count > buffer.Length)
                throw new System.ArgumentException("offset + count > buffer.Length");

            try
            {
                    // The log below is written only after a successful write, so a failed write is
                    // not logged.
                    SerialPort.Write(buffer, offset, count);

                    // debug; a log that cannot be written does not fail the write that went out
                    if (VELVIDEX.CommandLogPath != "")
                    {
                        try
                        {
                            // When a log path is set, each send is appended to mli_out.log in
                            // that directory.
                            using( var stream =
                                new FileStream( VELVIDEX.CommandLogPath + @"\mli_out.log", FileMode.Append, FileAccess.Write ))
                            {
                                using( var writer = new BinaryWriter( stream ))
                                {
                                  // Only the offset and count slice that was sent is logged.
                                  writer.Write( buffer, offset, count );
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Log(ex, "", this);
                        }
                    }
            }
            catch (Exception)
            {
                // Any write failure, including a write timeout after WriteTimeOutMs, comes out as
                // this single exception and loses the original cause.
                throw new System.InvalidOperationException("Port write error.");
            }
        }

        /// <summary>
        /// Reads the available serial data at the time this function is called.
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public int Read(ref byte[] buffer, int offset)
        {
            if (SerialPort == null || ((SerialPort != null) && !SerialPort.IsOpen))
                throw new System.InvalidOperationException("port not open.");
            if (buffer == null)
                throw new System.ArgumentNullException("buffer must not be null.");
            if (buffer.Length < 1)
                throw new System.ArgumentException("buffer must not be empty.");
            if (offset < 0)
                throw new System.ArgumentOutOfRangeException("offset < 0");
            if (offset > buffer.Length - 1)
                throw new System.ArgumentOutOfRangeException("offset > buffer.Length - 1");

            // Reads only what is already buffered, so this never blocks waiting for data.
            int availableBytes = SerialPort.BytesToRead;

            // Returns 0 when nothing is waiting.
            if (availableBytes < 1)
                return availableBytes;
            try
            {
                // Reads no more than fits. Example: length 16, offset 10, 20 bytes waiting, so 6
                // bytes are read.
                return SerialPort.Read(buffer, offset, (availableBytes > (buffer.Length - offset))
                                            ? (buffer.Length - offset)
                                            : availableBytes);
            }
            catch (Exception)
            {
                throw new System.InvalidOperationException("Port read error");
            }
        }

        /// <summary>
        /// Invoked when a SerialPort.ErrorReceived event is received.
        /// </summary>
        public event EventHandler<OutOfBandErrorEventArgs> OutOfBandErrorEvent;

        /// <summary>
        /// Invoked when underlying data is available.
        /// </summary>
        public event EventHandler DataReceived;

        /// <summary>
        /// The event carries no data. Handlers call Read to get the bytes.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (DataReceived != null)
                DataReceived(this, null);
        }

        #endregion

        #region Public Constants for ConString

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
        #endregion
    }
}
