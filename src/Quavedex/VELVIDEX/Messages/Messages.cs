namespace Quavedex.VELVIDEX.Messages
{
    /// <summary>
    /// Command class for packets built from COMMAND messages.
    /// </summary>
    public struct COMMAND
    {
        public byte MESSAGE_TYPE;
        /// <summary>
        /// Unlike NOTIFICATION, a COMMAND carries a sequence id next to its id, which lets replies
        /// be matched.
        /// </summary>
        public ushort COMMAND_ID;
        public ushort COMMAND_SEQUENCE_ID;
        public byte[] DATA;
        public string PLAIN;
    }

    /// <summary>
    /// Notifiaction class for packets built from NOTIFICATION messages.
    /// </summary>
    public struct NOTIFICATION
    {
        public byte MESSAGE_TYPE;
        public ushort NOTIFICATION_ID;
        public byte[] DATA;
        public string PLAIN;
    }

    /// <summary>
    /// Response class for packets built from RESPONSE messages. COMMAND_ERROR is 0 when the
    /// command succeeded, else an error code of Errors.
    /// </summary>
    public struct RESPONSE
    {
        public byte MESSAGE_TYPE;
        public ushort COMMAND_ID;
        public ushort COMMAND_SEQUENCE_ID;
        public ushort COMMAND_ERROR;
        public byte[] DATA;
        public string PLAIN;
    }
}
