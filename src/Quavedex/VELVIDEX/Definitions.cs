using System;

namespace Quavedex.VELVIDEX
{
    /// <summary>
    /// Define the kinds of printer connection.
    /// </summary>
    public enum PrinterCommSettingsEnum
    {
        RS232,
        Ethernet,
        USB
    }

    public enum PrinterBaudRateEnum
    {
        /// <summary>
        /// Each value equals its baud rate, so (int)_9600 is 9600; the underscore is needed because
        /// names cannot start with a digit.
        /// </summary>
        _9600 = 9600,
        _19200 = 19200,
        _38400 = 38400,
        _57600 = 57600,
        _115200 = 115200
    }

    internal static class DefineConstants
    {
        /// <summary>
        /// Most bases step by 256, for example 4096 is 0x1000 and 4352 is 0x1100, but APC to NVRAM
        /// steps by 512.
        /// </summary>
        public const int ERROR_BASE_CMD = 4096;
        public const int ERROR_BASE_FPGA = 4352;
        public const int ERROR_BASE_FPGA_FIRMWARE = 4608;
        public const int ERROR_BASE_MACHINE = 4864;
        public const int ERROR_BASE_HYST = 5120;
        public const int ERROR_BASE_FONT_RENDER = 5376;
        public const int ERROR_BASE_SERIAL_FLASH = 5632;
        public const int ERROR_BASE_LABEL = 5888;
        public const int ERROR_BASE_APC = 6144;
        public const int ERROR_BASE_NVRAM = 6656;
        public const int ERROR_BASE_FONT = 6912;
        public const int ERROR_BASE_IIC = 7168;
        public const int ERROR_BASE_BARCODE = 7424;
        public const int ERROR_BASE_CONFIG = 7680;
        public const int ERROR_BASE_STEPDRV = 7936;
        public const int ERROR_BASE_INTERRUPT = 8176;
    }

    /// <summary>
    /// Flags define whether message is a notification or response, whether they
    /// are flow controlled, checksummed, and compressed.
    /// </summary>
    [Flags]
    public enum MessageFlags
    {
        Compressed = 0,
        Checksummed = 1,
        Notification = 2,
        Response = 4,
        Reserved4 = 8,
        Reserved5 = 16,
        FlowControlEscape = 32,
        Reserved7 = 64
    }

    /// <summary>
    /// Packet describes the structure of all packet data.
    /// </summary>
    public struct PacketData
    {
        /// <summary>
        /// MessageFlags values are stored in this one byte; every defined bit fits below 128.
        /// </summary>
        public byte Flags;
        public byte Magic;
        /// <summary>
        /// The length is split across two bytes, high first; for example 300 gives LengthHigh 1 and
        /// LengthLow 44.
        /// </summary>
        public byte LengthHigh;
        public byte LengthLow;
        public byte[] Payload;
    }
}
