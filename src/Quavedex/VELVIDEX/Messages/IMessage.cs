using System;
using Quavedex.VELVIDEX.Messages;

namespace Quavedex.VELVIDEX.Messages
{
    using static Quavedex.VELVIDEX.Errors;
    using System;

    /// <summary>
    /// Define the interface commands, notifcations, errors must
    /// implement.
    /// </summary>
    public interface IMessage
    {
        /// <summary>
        /// Returns the VELVIDEX message type
        /// </summary>
        VELVIDEX.MESSAGETYPES Messagetype
        {
            // No setter, so the message type cannot be changed through this interface once the
            // message exists.
            get;
        }

        /// <summary>
        /// Returns a string description of the message.
        /// </summary>
        string PlainText
        {
            get;
        }

        /// <summary>
        /// Gets or sets the error of this message.
        /// </summary>
        ACPError Error
        {
            get;
            // Settable so an error can be attached to a message after it has been built.
            set;
        }

        /// <summary>
        /// Gets or sets the sequence id of messages which are
        /// correlated among themselves.
        /// </summary>
        ushort SequenceID
        {
            // A ushort, so values range from 0 to 65535; correlated messages share one value.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the base command of this errors. This is
        /// only necessary in correlated error messages.
        /// </summary>
        IMessage BaseMessage
        {
            get;
            // Settable after construction, so a correlated error can be linked to its message
            // later.
            set;
        }

        /// <summary>
        /// Returns the timestamp when the message was created
        /// </summary>
        DateTime Created
        {
            // No setter here, so callers can read the creation time but cannot change it through
            // IMessage.
            get;
        }

        /// <summary>
        /// Builds all necessary MemoryArrays from the
        /// MessageData
        /// </summary>
        bool ProcessMessage();

        /// <summary>
        /// Calls all nedded data converters to convert the
        /// MemoryArrays into an byte array.
        /// </summary>
        byte[] GetBytes();

        /// <summary>
        /// Calls all nedded data converters to convert the
        /// MemoryArrays into an byte array.
        /// </summary>
        byte[] GetData();

        /// <summary>
        /// Returns the message data as plain text.
        /// </summary>
        string Plain();

        /// <summary>
        /// Returns if the message should be send again, if
        /// there is no response.
        /// </summary>
        bool HasMultipleResponse();

        /// <summary>
        /// Returns an copy object of this instance
        /// </summary>
        IMessage Clone();
    }
}
