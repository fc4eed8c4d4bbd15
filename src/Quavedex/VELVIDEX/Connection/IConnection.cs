/*
 * Declares the contract for a byte transport: it is opened from a connection string, sends whole
 * or partial buffers, reads into a caller's buffer, and raises events when data arrives or an
 * out-of-band error occurs.
 */
using System;

namespace Quavedex.VELVIDEX.Connection
{
    public interface IConnection
    {
        bool Open(string connectionstring);
        void Send(byte[] buffer);
        void Send(byte[] buffer, int offset, int count);
        int Read(ref byte[] buffer, int offset);

        int AvailableBytes { get; }
        bool IsConnected { get; }

        void Close();

        event EventHandler<OutOfBandErrorEventArgs> OutOfBandErrorEvent;

        event EventHandler DataReceived;
    }

    public enum Printertype { XLU = 0, MLi = 1, XPORT = 2 };
}
