using System;

namespace Quavedex.VELVIDEX.Connection
{
    /// <summary>
    /// Provides data for the AC_Connection.IConnection.OutOfBandErrorEvent event.
    /// </summary>
    public class OutOfBandErrorEventArgs : EventArgs
    {
        /// <summary>
        /// ErrorState is set once here and is read-only after that. The serial connection passes a
        /// SerialError value.
        /// </summary>
        public OutOfBandErrorEventArgs(object errorState)
        {
            ErrorState = errorState;
        }

        /// <summary>
        /// Indicates the cause of the out-of-band event.
        /// </summary>
        public object ErrorState { get; private set; }
    }
}
