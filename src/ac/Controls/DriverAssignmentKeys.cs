namespace ac.Controls
{
    using System;

    /// <summary>
    /// Values are fixed numbers; serialized data stores them, so renumbering or reordering breaks
    /// stored settings.
    /// </summary>
    [Serializable]
    public enum DriverAssignmentKeys
    {
        /// <summary>
        /// Upper-case names and the mixed-case names from AutoPrint onward are separate keys with
        /// distinct values, even where meaning looks alike.
        /// </summary>
        IM_FORWARD_HEAD_SPEED = 0,
        IM_RETRACT_HEAD_SPEED = 1,
        TPH_CONTRAST = 2,
        TPH_RESISTANCE = 3,
        TPH_USERMASK = 4,
        DATETIME_UTC = 5,
        TIMEZONE_OFFSET = 6,
        MACID = 7,
        RIBBON_USE = 8,
        RIBBON_SPOOL_DISTANCE_FULL = 9,
        RIBBON_SPOOL_DISTANCE_PARTIAL = 10,
        RIBBON_SPOOL_NUM_PARTIALS = 11,
        RIBBON_SPOOL_SPEED_FULL = 12,
        RIBBON_SPOOL_SPEED_PARTIAL = 13,
        PRINT_LENGTH = 14,
        AUTO_PRINT = 15,
        /// <summary>
        /// Hex and decimal literals are mixed; the sequence is still contiguous from 0 to 92.
        /// </summary>
        DELAY_AUTO_PRINT = 0x10,
        DELAY_CARRIAGE_MOVE_PRINT = 0x11,
        DELAY_STAGGERED_PRINTHEAD_ACTIVATION = 0x12,
        DELAY_EXTERNAL_PRINT_SIGNAL = 0x13,
        DELAY_CARRIAGE_MOVE_RETURN = 20,
        DELAY_RIBBON_SPOOL_PARTIAL = 0x15,
        DELAY_RIBBON_SPOOL_FULL = 0x16,
        FORMAT_OFFSET_X = 0x17,
        FORMAT_OFFSET_Y = 0x18,
        TPH_FORMAT_OFFSET_X = 0x19,
        TPH_FORMAT_OFFSET_Y = 0x1a,
        RIBBON_SPOOL_DISTANCE_CLEAR = 0x1b,
        NOTIFICATION_PRINTED = 0x1c,
        LOCALE = 0x1d,
        MACHINE_PRINTS = 30,
        MACHINE_PRINTS_TOTAL = 0x1f,
        AUTO_RIBBON_PARAMETERS = 0x20,
        ACCELERATION_OFFSET = 0x21,
        SLOW_DOWN_OFFSET = 0x22,
        TPH_ASSEMBLY_DISTANCE = 0x23,
        FORMAT_FONTNAME = 0x24,
        RIBBON_WARNING_LENGTH = 0x25,
        RIBBON_TOTAL_LENGTH = 0x26,
        RIBBON_WARNING_ENABLED = 0x27,
        RIBBON_SPOOL_SPEED_CLEAR = 40,
        TPH_APPLIED_POWER_FOR_LEVELS = 0x29,
        AUTO_TRIM = 0x2a,
        /// <summary>
        /// AutoPrint (43) is not AUTO_PRINT (15); pick the key matching the consumer.
        /// </summary>
        AutoPrint = 0x2b,
        AutoStart = 0x2c,
        AutoTrim = 0x2d,
        DelayAutoprint = 0x2e,
        DelayCarriageMove = 0x2f,
        DelayExternalPrintSignal = 0x30,
        DelayRibbonSpool = 0x31,
        Density = 50,
        Encryption = 0x33,
        FormatSpecificConfig = 0x34,
        Locale = 0x35,
        LogEnabled = 0x36,
        LogFileMaxFiles = 0x37,
        LogFileMaxFileSize = 0x38,
        LogFileMaxMonths = 0x39,
        LowBufferWarning = 0x3a,
        LowBufferWarningElements = 0x3b,
        NetworkDHCP = 60,
        NetworkEnabled = 0x3d,
        NetworkGateway = 0x3e,
        NetworkIP = 0x3f,
        NetworkPorts = 0x40,
        NetworkSubnetMask = 0x41,
        OffsetX = 0x42,
        OffsetY = 0x43,
        PowerLevels = 0x44,
        PressureMax = 0x45,
        PressureMin = 70,
        PrinterMode = 0x47,
        PrintLength = 0x48,
        RaiseDebug = 0x49,
        RaiseErrors = 0x4a,
        RaiseInfos = 0x4b,
        RaisePrintCycle = 0x4c,
        RaiseUserMessages = 0x4d,
        RaiseWarnings = 0x4e,
        Resistance = 0x4f,
        RibbonAutoSpoolLength = 80,
        RibbonEnabled = 0x51,
        RibbonSpoolSpeed = 0x52,
        RibbonWarning = 0x53,
        RibbonWarningLength = 0x54,
        RS232Baudrate = 0x55,
        RS232Enabled = 0x56,
        SpeedBackward = 0x57,
        SpeedForward = 0x58,
        TemperatureMax = 0x59,
        TemperatureMin = 90,
        TimeServer = 0x5b,
        UseTimeServer = 0x5c
    }
}
