/*
 * Turns payloads into typed messages and back. Each constructor reads its header fields at fixed
 * offsets through ReadUInt16 and keeps the bytes after them as DATA. GetBytes rebuilds the same
 * layout through Build. Clone depends on that round trip: it parses GetBytes() again, then copies
 * the settable properties. Created comes from the local clock when a message is built, so a clone
 * gets a new time.
 */
using System;
using System.Linq;
using System.Text;

namespace Quavedex.VELVIDEX.Messages
{
    using static Quavedex.VELVIDEX.Errors;

    /// <summary>
    /// What the four message types share. A payload is the message type byte, then the big-endian
    /// header fields of its type, then DATA.
    /// </summary>
    public abstract class MessageBase : IMessage
    {
        protected MessageBase(VELVIDEX.MESSAGETYPES messagetype)
        {
            Messagetype = messagetype;
            Created = DateTime.Now;
        }

        public VELVIDEX.MESSAGETYPES Messagetype { get; private set; }

        /// <summary>
        /// DATA as text; trailing NULs are cut, inner NULs kept.
        /// </summary>
        public string PlainText
        {
            // GetData's null fallback gives an empty string. Example: bytes 41 00 42 00 00 give
            // "A\0B", with the inner NUL kept and the two trailing ones cut.
            get { return Encoding.UTF8.GetString(GetData() ?? new byte[0]).TrimEnd('\0'); }
        }

        public ACPError Error { get; set; }
        public ushort SequenceID { get; set; }
        public IMessage BaseMessage { get; set; }
        public DateTime Created { get; private set; }

        /// <summary>
        /// The fields are read when the message is built, so there is nothing left to do.
        /// </summary>
        public bool ProcessMessage()
        {
            return true;
        }

        public abstract byte[] GetBytes();
        public abstract byte[] GetData();

        public string Plain()
        {
            return PlainText;
        }

        public virtual bool HasMultipleResponse()
        {
            return false;
        }

        public abstract IMessage Clone();

        /// <summary>
        /// Returns 0 instead of throwing when fewer than two bytes remain at index, so a short
        /// payload gives zero fields. Example: {type, 0x12, 0x34} at index 1 gives 0x1234 = 4660,
        /// and at index 2 gives 0.
        /// </summary>
        protected static ushort ReadUInt16(byte[] payload, int index)
        {
            return payload.Length > index + 1 ? (ushort)((payload[index] << 8) | payload[index + 1]) : (ushort)0;
        }

        /// <summary>
        /// Writes each header field high byte first, the order ReadUInt16 reads back, and writes
        /// null data as no bytes. Example: data {0xAA} with fields 0x0102 and 0x0005 gives [type,
        /// 01, 02, 00, 05, AA].
        /// </summary>
        protected static byte[] Build(VELVIDEX.MESSAGETYPES messagetype, byte[] data, params ushort[] header)
        {
            var bytes = new[] { (byte)messagetype }.ToList();
            foreach (var field in header)
            {
                bytes.Add((byte)(field >> 8));
                bytes.Add((byte)field);
            }
            bytes.AddRange(data ?? new byte[0]);
            return bytes.ToArray();
        }
    }

    public class CommandMessage : MessageBase
    {
        public COMMAND Command;

        /// <summary>
        /// SequenceID is a copy taken here, so later changes to Command.COMMAND_SEQUENCE_ID do not
        /// reach it.
        /// </summary>
        public CommandMessage(COMMAND command, int timeoutMs) : base(VELVIDEX.MESSAGETYPES.COMMAND)
        {
            Command = command;
            Command.MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND;
            Command.PLAIN = VELVIDEX.GetCommandName(command.COMMAND_ID);
            SequenceID = command.COMMAND_SEQUENCE_ID;
        }

        /// <summary>
        /// Bytes 1-2 give COMMAND_ID, 3-4 the sequence, and DATA starts at 5. Byte 0 is skipped and
        /// not compared with COMMAND. A payload shorter than 5 bytes gives zero ids and empty DATA.
        /// </summary>
        public CommandMessage(byte[] payload, int timeoutMs)
            : this(new COMMAND { COMMAND_ID = ReadUInt16(payload, 1), COMMAND_SEQUENCE_ID = ReadUInt16(payload, 3), DATA = payload.Skip(5).ToArray() }, timeoutMs)
        {
        }

        public override byte[] GetBytes()
        {
            // Fields go in the order the byte-array constructor reads them; reordering them breaks
            // Clone's round trip.
            return Build(Messagetype, Command.DATA, Command.COMMAND_ID, Command.COMMAND_SEQUENCE_ID);
        }

        public override byte[] GetData()
        {
            return Command.DATA ?? new byte[0];
        }

        public override bool HasMultipleResponse()
        {
            return VELVIDEX.MultipleResponseMessages().Contains(Command.COMMAND_ID);
        }

        public override IMessage Clone()
        {
            // SequenceID is not copied but read again from bytes 3-4 of GetBytes().
            return new CommandMessage(GetBytes(), 0) { Error = Error, BaseMessage = BaseMessage };
        }
    }

    public class ResponseMessage : MessageBase
    {
        public RESPONSE Response;

        /// <summary>
        /// Bytes 1-2 give COMMAND_ID, 3-4 the sequence, 5-6 COMMAND_ERROR, and DATA starts at 7.
        /// </summary>
        public ResponseMessage(byte[] payload) : base(VELVIDEX.MESSAGETYPES.RESPONSE)
        {
            Response = new RESPONSE
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.RESPONSE,
                COMMAND_ID = ReadUInt16(payload, 1),
                COMMAND_SEQUENCE_ID = ReadUInt16(payload, 3),
                COMMAND_ERROR = ReadUInt16(payload, 5),
                DATA = payload.Skip(7).ToArray()
            };
            Response.PLAIN = VELVIDEX.GetCommandName(Response.COMMAND_ID);
            SequenceID = Response.COMMAND_SEQUENCE_ID;
        }

        /// <summary>
        /// COMMAND_ERROR: 0 when the command succeeded.
        /// </summary>
        public int ErrorID
        {
            get { return Response.COMMAND_ERROR; }
        }

        public override byte[] GetBytes()
        {
            // Same field order as the constructor's offsets, with COMMAND_ERROR last before DATA.
            return Build(Messagetype, Response.DATA, Response.COMMAND_ID, Response.COMMAND_SEQUENCE_ID, Response.COMMAND_ERROR);
        }

        public override byte[] GetData()
        {
            return Response.DATA ?? new byte[0];
        }

        public override bool HasMultipleResponse()
        {
            return VELVIDEX.MultipleResponseMessages().Contains(Response.COMMAND_ID);
        }

        public override IMessage Clone()
        {
            return new ResponseMessage(GetBytes()) { Error = Error, BaseMessage = BaseMessage };
        }
    }

    public class NotificationMessage : MessageBase
    {
        public NOTIFICATION Notification;

        /// <summary>
        /// Bytes 1-2 give NOTIFICATION_ID and DATA starts at 3. There is no sequence field, so
        /// SequenceID stays 0 unless set, and Clone copies it by hand.
        /// </summary>
        public NotificationMessage(byte[] payload) : base(VELVIDEX.MESSAGETYPES.NOTIFICATION)
        {
            Notification = new NOTIFICATION
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.NOTIFICATION,
                NOTIFICATION_ID = ReadUInt16(payload, 1),
                DATA = payload.Skip(3).ToArray()
            };
            Notification.PLAIN = VELVIDEX.GetNotificationName(Notification.NOTIFICATION_ID);
        }

        public override byte[] GetBytes()
        {
            return Build(Messagetype, Notification.DATA, Notification.NOTIFICATION_ID);
        }

        public override byte[] GetData()
        {
            return Notification.DATA ?? new byte[0];
        }

        public override IMessage Clone()
        {
            return new NotificationMessage(GetBytes()) { Error = Error, SequenceID = SequenceID, BaseMessage = BaseMessage };
        }
    }

    public class StreamMessage : MessageBase
    {
        private readonly byte[] _data;

        /// <summary>
        /// Only the type byte is dropped; GetBytes puts it back in front of _data.
        /// </summary>
        public StreamMessage(byte[] payload) : base(VELVIDEX.MESSAGETYPES.STREAM)
        {
            _data = payload.Skip(1).ToArray();
        }

        public override byte[] GetBytes()
        {
            return Build(Messagetype, _data);
        }

        public override byte[] GetData()
        {
            // Returns the stored array itself, so a caller that writes into it changes this
            // message.
            return _data;
        }

        public override IMessage Clone()
        {
            return new StreamMessage(GetBytes()) { Error = Error, SequenceID = SequenceID, BaseMessage = BaseMessage };
        }
    }
}
