/*
 * Maps numeric error codes reported by the device to symbolic names. Most enums own one block of
 * values sharing a high byte, e.g. label errors run 0x1700 to 0x170E, while the two notification
 * enums number from 1. CheckResponseForError turns a response carrying a nonzero ErrorID into an
 * ACPError record, using ErrorEnumText for its name. APCRes_ErrorDetail uses that same name to
 * build a localized-string key. Each lookup falls back to "ERROR_" plus the code in four hex
 * digits when no member matches.
 */
using System;
using System.Linq;

namespace Quavedex.VELVIDEX
{
  public static class Errors
  {
    /// <summary>
    /// Command-level codes occupy 0x1000 to 0x1008; ErrorEnumText searches this enum.
    /// </summary>
    public enum COMMAND_ERROR_ID
    {
      ERROR_COMMAND_INVALIDPAYLOAD = 0x1000,
      ERROR_COMMAND_NOT_READY = 0x1001,
      ERROR_COMMAND_REFUSED = 0x1002,
      ERROR_COMMAND_NOT_IDLE = 0x1003,
      ERROR_COMMAND_INVALID_KEY = 0x1004,
      ERROR_COMMAND_UNKNOWN_KEY = 0x1005,
      ERROR_COMMAND_VALUE_OUT_OF_RANGE = 0x1006,
      ERROR_COMMAND_PIC_UPDATE = 0x1007,
      ERROR_COMMAND_SERIALDATABUFFER = 0x1008,
    }

    public enum ERROR_APC
    {
      ERROR_APC_UNHANDLED_COMMAND = 0x1800,
    }

    /// <summary>
    /// ErrorEnumText does not search this enum, so a code such as 0x1D00 comes back in the generic
    /// form "ERROR_1D00".
    /// </summary>
    public enum ERROR_BARCODE
    {
      ERROR_BARCODE_RSS = 0x1D00,
      ERROR_BARCODE_EAN = 0x1D01,
      ERROR_BARCODE_ITF14 = 0x1D02,
      ERROR_BARCODE_CODE = 0x1D03,
      ERROR_BARCODE_DATAMATRIX = 0x1D04,
      ERROR_BARCODE_QR = 0x1D05,
      ERROR_BARCODE_HANXIN = 0x1D06,
    }

    public enum ERROR_CONFIG
    {
      ERROR_CONFIG_LOCALE = 0x1E00,
    }

    public enum ERROR_FONT
    {
      ERROR_FONT_OK_INCOMPLETE = 0x1B00,
      ERROR_FONT_LONG = 0x1B01,
      ERROR_FONT_NOT_CONTIGUOUS = 0x1B02,
      ERROR_FONT_OOM = 0x1B03,
      ERROR_FONT_CRC_MISMATCH = 0x1B04,
      ERROR_FONT_SAVE = 0x1B05,
      ERROR_FONT_NULL = 0x1B06,
      ERROR_FONT_USER = 0x1B07,
      ERROR_FONT_TOO_BIG = 0x1B08,
      ERROR_FONT_FONTNUMBER = 0x1B09,
    }

    /// <summary>
    /// These sit in the 0x15 block, apart from ERROR_FONT's 0x1B block, so members with similar
    /// names never share a value.
    /// </summary>
    public enum ERROR_FONT_RENDER
    {
      ERROR_FONT_CRC = 0x1500,
      ERROR_FONT_ALLOC = 0x1501,
      ERROR_FONT_FONTFUSION = 0x1502,
      ERROR_FONT_SIZE = 0x1503,
    }

    public enum ERROR_FPGA
    {
      ERROR_FPGA_RANGE_LOW = 0x1100,
      ERROR_FPGA_RANGE_HIGH = 0x1101,
    }

    public enum ERROR_FPGA_FIRMWARE
    {
      ERROR_FPGA_FIRMWARE_OK_INCOMPLETE = 0x1200,
      ERROR_FPGA_FIRMWARE_LONG = 0x1201,
      ERROR_FPGA_FIRMWARE_OOM = 0x1202,
      ERROR_FPGA_FIRMWARE_NOT_CONTIGUOUS = 0x1203,
      ERROR_FPGA_FIRMWARE_SIZE = 0x1204,
      ERROR_FPGA_FIRMWARE_CRC_MISMATCH = 0x1205,
      ERROR_FPGA_FIRMWARE_SAVE = 0x1206,
      ERROR_FPGA_FIRMWARE_LOAD_FAILED = 0x1207,
      ERROR_FPGA_FIRMWARE_NULL = 0x1208,
    }

    public enum ERROR_HYST
    {
      ERROR_HYST_GENERIC = 0x1400,
      ERROR_HYST_CRCCMD = 0x1401,
      ERROR_HYST_ERRCNT = 0x1402,
      ERROR_HYST_SYSTEM = 0x1403,
      ERROR_HYST_CONFIGDATA = 0x1404,
      ERROR_HYST_VERSION = 0x1405,
      ERROR_HYST_NO_HC = 0x1406,
      ERROR_HYST_NO_UNIT = 0x1407,
      ERROR_HYST_DATARANGE = 0x1408,
      ERROR_HYST_CMD_INVALID = 0x1409,
      ERROR_HYST_CRCFLASH = 0x140A,
      ERROR_HYST_DEFAULTS_SET = 0x140B,
      ERROR_HYST_NO_APPLICATION = 0x140C,
      ERROR_HYST_NEWVALUE = 0x140D,
      ERROR_HYST_AUTOCORRECTION = 0x140E,
    }

    public enum ERROR_IIC
    {
      ERROR_IIC = 0x1C00,
    }

    /// <summary>
    /// These share the 0x1F high byte with ERROR_STEPDRV but start at 0x1FF0, above the stepper
    /// values 0x1F00 to 0x1F09, so the two sets do not collide.
    /// </summary>
    public enum ERROR_INTERRUPT
    {
      ERROR_INTERRUPT_ILLEGAL_CODE = 0x1FF0,
      ERROR_INTERRUPT_ILLEGAL_SLOT = 0x1FF1,
      ERROR_INTERRUPT_CPU_ADDRESS = 0x1FF2,
      ERROR_INTERRUPT_BANK_OVERFLOW = 0x1FF3,
      ERROR_INTERRUPT_BANK_UNDERFLOW = 0x1FF4,
      ERROR_INTERRUPT_DIVIDE_BY_ZERO = 0x1FF5,
      ERROR_INTERRUPT_DIVIDE_OVERFLOW = 0x1FF6,
      ERROR_INTERRUPT_MEMORY_ALLOCATION = 0x1FF7,
    }

    public enum ERROR_LABEL
    {
      ERROR_LABEL_OK_INCOMPLETE = 0x1700,
      ERROR_LABEL_SHORT = 0x1701,
      ERROR_LABEL_OOM = 0x1702,
      ERROR_LABEL_LONG = 0x1703,
      ERROR_LABEL_NOT_CONTIGUOUS = 0x1704,
      ERROR_LABEL_PARSE = 0x1705,
      ERROR_LABEL_PARSER_UNKNOWN = 0x1706,
      ERROR_LABEL_NOT_LOADED = 0x1707,
      ERROR_LABEL_NOT_READY = 0x1708,
      ERROR_LABEL_BOOT = 0x1709,
      ERROR_LABEL_EXISTS = 0x170A,
      ERROR_LABEL_NULL = 0x170B,
      ERROR_LABEL_SERIALIZATION = 0x170C,
      ERROR_LABEL_OFFSET = 0x170D,
      ERROR_LABEL_FONT = 0x170E,
    }

    public enum ERROR_MACHINE
    {
      ERROR_MACHINE_RANGE_LOW = 0x1300,
      ERROR_MACHINE_RANGE_HIGH = 0x1301,
      ERROR_MACHINE_INVALIDTRANSITION = 0x1302,
      ERROR_MACHINE_CARRIAGE_LOST = 0x1303,
      ERROR_MACHINE_CASE_SENSOR = 0x1304,
      ERROR_MACHINE_RIBBON_SENSOR = 0x1305,
      ERROR_MACHINE_CARRIAGE_END = 0x1306,
      ERROR_MACHINE_PRINTSPEED = 0x1307,
      ERROR_MACHINE_DENSITY = 0x1308,
      ERROR_MACHINE_PRINTLENGTH = 0x1309,
      ERROR_MACHINE_PRESSURE_SENSOR = 0x130A,
      ERROR_MACHINE_PRINTCYCLE_LOST = 0x130B,
      ERROR_MACHINE_RIBBON_SPOOL = 0x130C,
      ERROR_MACHINE_DEFAULTS_APPLIED = 0x130D,
    }

    public enum ERROR_NVRAM
    {
      ERROR_NVRAM_VERSION_MISMATCH = 0x1A00,
      ERROR_NVRAM_CRC_MISMATCH = 0x1A01,
    }

    public enum ERROR_SERIAL_FLASH
    {
      ERROR_SERIAL_FLASH_GENERIC = 0x1600,
    }

    public enum ERROR_STEPDRV
    {
      ERROR_STEPDRV_RAMP_STEPS = 0x1F00,
      ERROR_STEPDRV_RAMP_SPEEDMIN = 0x1F01,
      ERROR_STEPDRV_RAMP_SPEEDMAX = 0x1F02,
      ERROR_STEPDRV_RAMP_SPEEDRANGE = 0x1F03,
      ERROR_STEPDRV_RAMP_RAMPUP = 0x1F04,
      ERROR_STEPDRV_RAMP_RAMPDOWN = 0x1F05,
      ERROR_STEPDRV_RAMP_RAMPUPDATA = 0x1F06,
      ERROR_STEPDRV_RAMP_RAMPDOWNDATA = 0x1F07,
      ERROR_STEPDRV_GO_STOP = 0x1F08,
      ERROR_STEPDRV_GO_STATE = 0x1F09,
    }

    /// <summary>
    /// These ids number from 1 and overlap the values of NOTIFICATION_RENESAS_ERROR_ID, so a number
    /// alone does not say which list it belongs to. FSErrorEnumText searches only this enum.
    /// </summary>
    public enum NOTIFICATION_FREESCALE_ERROR_ID
    {
      APC_ERROR_OPENING_GPIO = 1,
      APC_ERROR_SD_INIT = 2,
      APC_ERROR_SD_PROTECTED = 3,
      APC_ERROR_SD_MFS_INIT = 4,
      /// <summary>
      /// From here each member is the previous one plus one, so the chain runs 5 through 17 and
      /// APC_ERROR_SD_DELETING_FILE is 17. Inserting a member shifts every value after it.
      /// </summary>
      APC_ERROR_SD_MFS_OPEN = APC_ERROR_SD_MFS_INIT + 1,
      APC_ERROR_SD_MFS_COMPATIBLE = APC_ERROR_SD_MFS_OPEN + 1,
      APC_ERROR_SD_NOT_INSTALLED = APC_ERROR_SD_MFS_COMPATIBLE + 1,
      APC_ERROR_SD_MFS_FORMAT_DIR = APC_ERROR_SD_NOT_INSTALLED + 1,
      APC_ERROR_SD_UNINSTALLING_MFS = APC_ERROR_SD_MFS_FORMAT_DIR + 1,
      APC_ERROR_SD_FORMAT = APC_ERROR_SD_UNINSTALLING_MFS + 1,
      APC_ERROR_SD_CREATE_DIR = APC_ERROR_SD_FORMAT + 1,
      APC_ERROR_SD_CHANGE_DIR = APC_ERROR_SD_CREATE_DIR + 1,
      APC_ERROR_SD_ASSIGNING_MEMORY = APC_ERROR_SD_CHANGE_DIR + 1,
      APC_ERROR_SD_PATH = APC_ERROR_SD_ASSIGNING_MEMORY + 1,
      APC_ERROR_SD_FILE_IO = APC_ERROR_SD_PATH + 1,
      APC_ERROR_SD_CANOT_OPEN_FILE = APC_ERROR_SD_FILE_IO + 1,
      APC_ERROR_SD_DELETING_FILE = APC_ERROR_SD_CANOT_OPEN_FILE + 1,
    }

    /// <summary>
    /// These are numbered 1 to 6, in the same range as the first members of the Freescale list.
    /// </summary>
    public enum NOTIFICATION_RENESAS_ERROR_ID
    {
      APC_ERROR_CARRIAGE_LOST = 1,
      APC_ERROR_CASE_SENSOR = 2,
      APC_ERROR_RIBBON_SENSOR = 3,
      APC_ERROR_HC_INIT_FAILED = 4,
      APC_ERROR_HC_CONFIG_FAILED = 5,
      APC_ERROR_NVRAM_RESET_OCCURED = 6,
    }

    /// <summary>
    /// This is the result of CheckResponseForError. All three fields stay null when the response
    /// carries no error, so a null ErrorId means no error was reported.
    /// </summary>
    public struct ACPError
    {
      public string CommandText;
      public string ErrorId;
      public string ErrorText;
    }

    /// <summary>
    /// Only a ResponseMessage with ErrorID above zero fills the record; any other message type, or
    /// an ErrorID of zero, returns the empty default. ErrorId becomes uppercase hex padded to four
    /// digits, e.g. 0x1701 gives "1701" with ErrorText "ERROR_LABEL_SHORT".
    /// </summary>
    internal static ACPError CheckResponseForError(string commandText, Messages.IMessage ret)
    {
      ACPError acpError = new ACPError();
      if (ret is Messages.ResponseMessage && ((Messages.ResponseMessage) ret).ErrorID > 0)
      {
        acpError.ErrorId = ((Messages.ResponseMessage) ret).ErrorID.ToString("X4");
        acpError.ErrorText = ErrorEnumText(((Messages.ResponseMessage) ret).ErrorID);
        acpError.CommandText = commandText;
      }
      return acpError;
    }

    /// <summary>
    ///   Is used to translate the error code returned in RES response to a human readable error string.
    ///   Should there be no mapping, a generic error is returned.
    /// </summary>
    public static string APCRes_ErrorDetail(int errorId, System.Globalization.CultureInfo culture)
    {
      // The resource key is "ErrorDetail_" plus the symbolic name, e.g.
      // "ErrorDetail_ERROR_MACHINE_CARRIAGE_LOST" for 0x1303. An unmatched code yields a key such
      // as "ErrorDetail_ERROR_9999".
      return VELVIDEX.GetString("ErrorDetail_" + ErrorEnumText(errorId), culture);
    }

    /// <summary>
    /// Looks the id up in NOTIFICATION_FREESCALE_ERROR_ID only; an id with no member, such as 18,
    /// returns "ERROR_0012".
    /// </summary>
    static public String FSErrorEnumText(int errorId)
    {
      try
      {
        var values = Enum.GetValues(typeof (NOTIFICATION_FREESCALE_ERROR_ID)).Cast<NOTIFICATION_FREESCALE_ERROR_ID>();
        // Any confirms that a member matches before the loop fetches it; the loop then returns
        // that member's name.
        if (values.Any(en=>errorId == (int)en))
        {
          foreach (NOTIFICATION_FREESCALE_ERROR_ID s in values)
          {
            if ((int) s == errorId)
            {
              return s.ToString();
            }
          }
        }
      }
      catch (Exception)
      {
      }
      // This is reached when no member matches or the lookup throws. X4 pads to at least four
      // uppercase hex digits.
      return "ERROR_" + errorId.ToString("X4");
    }

    /// <summary>
    /// Tries each enum block in turn and returns the first member whose value equals errorCode. The
    /// searched blocks use distinct value ranges, so the order of the blocks does not change the
    /// answer.
    /// </summary>
    static public String ErrorEnumText(int errorCode)
    {
      try
      {
        {
          // Every block repeats one pattern: cast the enum's values, test with Any, then loop to
          // return the matching member's name.
          var mitems = Enum.GetValues(typeof (ERROR_MACHINE)).Cast<ERROR_MACHINE>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_MACHINE mitem in mitems)
            {
              if ((int) mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof (ERROR_LABEL)).Cast<ERROR_LABEL>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_LABEL mitem in mitems)
            {
              if ((int) mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(COMMAND_ERROR_ID)).Cast<COMMAND_ERROR_ID>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (COMMAND_ERROR_ID mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_APC)).Cast<ERROR_APC>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_APC mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_LABEL)).Cast<ERROR_LABEL>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_LABEL mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_SERIAL_FLASH)).Cast<ERROR_SERIAL_FLASH>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_SERIAL_FLASH mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_FONT_RENDER)).Cast<ERROR_FONT_RENDER>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_FONT_RENDER mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_HYST)).Cast<ERROR_HYST>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_HYST mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_MACHINE)).Cast<ERROR_MACHINE>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_MACHINE mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_FPGA_FIRMWARE)).Cast<ERROR_FPGA_FIRMWARE>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_FPGA_FIRMWARE mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_NVRAM)).Cast<ERROR_NVRAM>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_NVRAM mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_FPGA)).Cast<ERROR_FPGA>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_FPGA mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
        {
          var mitems = Enum.GetValues(typeof(ERROR_FONT)).Cast<ERROR_FONT>();
          if (mitems.Any(en => errorCode == (int)en))
          {
            foreach (ERROR_FONT mitem in mitems)
            {
              if ((int)mitem == errorCode)
                return mitem.ToString();
            }
          }
        }
      }
      catch (Exception)
      {
      }
      // For example, 0x1304 returns "ERROR_MACHINE_CASE_SENSOR" earlier, while 0x1D00 matches none
      // of the searched enums and arrives here as "ERROR_1D00". An exception during the search
      // also lands here.
      return "ERROR_" + errorCode.ToString("X4");
    }
  }
}
