/*
 * Packet holds a four-byte header of magic, flags, high and low length bytes, followed by the
 * payload. It can build that header around a payload and serialise it to bytes. It can also turn
 * the payload into a message chosen by the payload's first byte.
 */
using Quavedex.VELVIDEX.Messages;
using System;
using System.Collections.Generic;

// ReSharper disable InconsistentNaming

namespace Quavedex.VELVIDEX
{
	public class Packet
	{
		/// <summary>
		/// Shared by all packets: Magic is 128 plus this value, so 0 gives 0x80.
		/// </summary>
		public static int ProtocolNumber = 0;
		public PacketData PACKET;

		public Packet(PacketData packet)
		{
			PACKET = packet;
		}

		public Packet(byte[] payload, MessageFlags flags)
		{
			// Only the lowest two bytes of the length are kept; on a little-endian machine 300
			// (0x012C) gives LengthLow 0x2C and LengthHigh 0x01.
			var bytes = BitConverter.GetBytes(payload.Length);
			PACKET = new PacketData
				{
					Magic = (byte) (128 + ProtocolNumber),
					Flags = (byte) flags,
					LengthLow = bytes[0],
					LengthHigh = bytes[1],
					Payload = payload
				};
		}

		public IMessage Message
		{
			get
			{
				IMessage communicationMessage = null;

				// Returns null for an empty payload or an unrecognised first byte.
				if (PACKET.Payload.Length > 0)
				{
					switch (PACKET.Payload[0])
					{
						case (byte)VELVIDEX.MESSAGETYPES.COMMAND:
							communicationMessage =
								new CommandMessage(PACKET.Payload, 0);
							break;
						case (byte)VELVIDEX.MESSAGETYPES.RESPONSE:
							communicationMessage =
								new ResponseMessage(PACKET.Payload);
							break;
						case (byte)VELVIDEX.MESSAGETYPES.NOTIFICATION:
							communicationMessage =
								new NotificationMessage(PACKET.Payload);
							break;
						case (byte)VELVIDEX.MESSAGETYPES.STREAM:
							communicationMessage =
								new StreamMessage(PACKET.Payload);
							break;
					}
				}
				return communicationMessage;
			}
		}

		public byte[] GetBytes()
		{
			// The high length byte is written before the low one, so a 300-byte payload gives
			// 0x01, 0x2C.
			var payload = new List<byte>
				{
					PACKET.Magic,
					PACKET.Flags,
					PACKET.LengthHigh,
					PACKET.LengthLow
				};
			// A null payload yields the header alone.
			if (PACKET.Payload != null)
			{
				payload.AddRange(PACKET.Payload);
			}
			return payload.ToArray();
		}
	}
}
