using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Quavedex.VELVIDEX.Messages;
using Quavedex.VELVIDEX.Variables;

namespace Quavedex.VELVIDEX
{
    /// <summary>
    /// Container for API-commands (API Legacy)
    /// </summary>
    public class Methods
    {
        /// <summary>
        /// Access to main API class
        /// </summary>
        private readonly VELVIDEX _api;

        /// <summary>
        /// Each map holds chunk buffers keyed by name while an upload is in progress. They belong
        /// to this instance and are not synchronised.
        /// </summary>
        private readonly Dictionary<string, List<byte>> fontBytes = new Dictionary<string, List<byte>>();
        private readonly Dictionary<string, List<byte>> labelBytes = new Dictionary<string, List<byte>>();

        /// <summary>
        /// Construct with default api 
        /// </summary>
        public Methods()
        {
            _api = new VELVIDEX(false);
        }

        /// <summary>
        /// Constructor with api connection mode
        /// </summary>
        /// <param name="api"></param>
        public Methods(VELVIDEX api)
        {
            _api = api;
        }

        [Serializable]
        public class NotificationsList : IEnumerable
        {
            public List<byte[]> Notifications = new List<byte[]>();

            public IEnumerator GetEnumerator()
            {
                return Notifications.GetEnumerator();
            }
        }

        public NotificationsList GET_NOTIFICATIONS_LIST()
        {
            NotificationsList ret = new NotificationsList();

            foreach (IMessage message in _api.Commands.NOTIFICATIONS_LIST)
            {
                ret.Notifications.Add(message.GetData());
            }
            return ret;
        }

        /// <summary>
        /// Clear all notifications
        /// </summary>
        public bool RESET_NOTIFICATIONS_LIST()
        {
            _api.Commands.RESET_NOTIFICATIONS_LIST();
            return true;
        }

        /// <summary>
        /// Gets current error
        /// </summary>
        public Errors.ACPError GET_LAST_ERROR()
        {
            return _api.Commands.LastError;
        }

        /// <summary>
        /// Test connection by echo
        /// </summary>
        public byte[] ECHO(byte[] data)
        {
            return _api.Commands.ECHO(data).GetData();
        }

        /// <summary>
        /// Gets the version information for mcu 1 and 2
        /// </summary>
        public string GET_VERSION_INFORMATION(bool packageVersion = false)
        {
            string versionInformation = _api.Commands.GET_VERSION_INFORMATION().PlainText
                .Replace("\0", Environment.NewLine);
            if (packageVersion)
            {
                // The package version is taken to be the last NUL-separated field.
                return versionInformation.Split(new[] {Environment.NewLine}, StringSplitOptions.None).Last();
            }
            return versionInformation;
        }

        /// <summary>
        /// Sets version information (TID)
        /// </summary>
        public bool SET_VERSION_INFORMATION(string version)
        {
            if (((ResponseMessage) _api.Commands.SET_VERSION_INFORMATION(version)).Response.COMMAND_ERROR == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Soft reboot APC unit
        /// </summary>
        public bool SOFT_REBOOT()
        {
            _api.Commands.SOFT_REBOOT();
            return true;
        }

        /// <summary>
        /// Retrieves the diagnostic log of the specified mcu
        /// </summary>
        public byte[] RETRIEVE_DIAGNOSTIC_LOG(VELVIDEX.MCU_IDENTIFIER identifier)
        {
            return _api.Commands.RETRIEVE_DIAGNOSTIC_LOG(identifier).GetData();
        }

	    /// <summary>
	    /// Retrieves various device information
	    /// </summary>
        public VELVIDEX.DEVICE_STATUS GET_DEVICE_STATUS()
        {
            IMessage message = _api.Commands.GET_DEVICE_STATUS();
            // Without any status byte, the device is reported as uninitialised.
            if (((ResponseMessage) message).Response.DATA.Length != 0)
            {
                return (VELVIDEX.DEVICE_STATUS) ((ResponseMessage) message).Response.DATA[0];
            }
            return VELVIDEX.DEVICE_STATUS.UNINITINALIZED;
        }

        /// <summary>
        /// Gets pending errors
        /// </summary>
        public VELVIDEX.PENDING_ERRORS[] GET_PENDING_ERRORS()
        {
            List<VELVIDEX.PENDING_ERRORS> ret = new List<VELVIDEX.PENDING_ERRORS>();

            byte[] data = ((ResponseMessage) _api.Commands.GET_PENDING_ERRORS()).GetData();
            int pos = 0;
            VELVIDEX.PENDING_ERRORS error = new VELVIDEX.PENDING_ERRORS()
            {
                MODULE = VELVIDEX.MODULE_ID.NotDefined
            };

            foreach (var b in data)
            {
                try
                {
                    if (error.MODULE == VELVIDEX.MODULE_ID.NotDefined)
                    {
                        error = new VELVIDEX.PENDING_ERRORS()
                        {
                            MODULE = (VELVIDEX.MODULE_ID) data[pos],
                            ERROR_CODE_TEXT = null,
                            ERROR_CODE = 0xFFFF,
                            ERROR_TEXT = null
                        };
                    }
                    else if (error.ERROR_CODE == 0xFFFF)
                    {
                        // The code is sent high byte first, so the two bytes are swapped for
                        // little-endian BitConverter. pos++ skips the second byte. As a result,
                        // the foreach visits it as a no-op step only if the next state uses pos.
                        // It actually processes one more loop turn, which moves on to the text
                        // state.
                        error.ERROR_CODE = BitConverter.ToUInt16(new[] {data[pos + 1], data[pos]}, 0);
                        pos++;
                    }
                    else if (error.ERROR_CODE != 0xFFFF && error.ERROR_TEXT == null)
                    {
                        // Splits the remaining bytes at NUL and takes the text up to the first
                        // terminator. pos then moves past the text, and the shared pos++ skips the
                        // NUL.
                        byte[][] errorText = data.Skip(pos).ToArray().Separate(new byte[] {0}).ToArray();
                        error.ERROR_TEXT = Encoding.UTF8.GetString(errorText[0]);
                        pos += errorText[0].Length;

                        error.ERROR_DETAILS = null;
                    }
                    else if (error.ERROR_TEXT != null && error.ERROR_DETAILS == null)
                    {
                        byte[][] errorDetails = data.Skip(pos).ToArray().Separate(new byte[] {0}).ToArray();
                        error.ERROR_DETAILS = Encoding.UTF8.GetString(errorDetails[0]);
                        pos += errorDetails[0].Length;

                        var errorType = VELVIDEX.ERRORTYPE.Error;
                        // Only this exact text marks the entry as a warning. Every other entry is
                        // an Error.
                        if (error.ERROR_TEXT == "(Renesas warning)")
                        {
                            errorType = VELVIDEX.ERRORTYPE.Warning;
                        }
                        error.ERROR_TYPE = errorType;

                        // Freescale user-application codes use their own text table. All other
                        // modules share one table.
                        string code = error.MODULE == VELVIDEX.MODULE_ID.FreescaleUserApplication
                            ? Quavedex.VELVIDEX.Errors.FSErrorEnumText(error.ERROR_CODE)
                            : Quavedex.VELVIDEX.Errors.ErrorEnumText(error.ERROR_CODE);

                        string detail = Errors.APCRes_ErrorDetail(error.ERROR_CODE, Thread.CurrentThread.CurrentUICulture);
                        // A resource name returned unchanged means no localised detail exists, so
                        // the detail is left out of ERROR_CODE_TEXT.
                        if (detail.StartsWith("ErrorDetail_", StringComparison.Ordinal))
                        {
                            detail = "";
                        }

                        error.ERROR_CODE_TEXT = (code + " " + detail).Trim();

                        // An entry is added only after its detail text has been parsed. Records
                        // cut short at the end of the data are not returned.
                        ret.Add(error);

		                // Done parsing error
                        error = new VELVIDEX.PENDING_ERRORS()
                        {
                            MODULE = VELVIDEX.MODULE_ID.NotDefined,
                            ERROR_CODE_TEXT = null,
                            ERROR_CODE = 0xFFFF,
                            ERROR_TEXT = null
                        };
                    }

                    pos++;
                }
                catch (Exception)
                {
                    break;
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Gets information about the currently loaded label and also triggers the emulator to move forward 
        /// (0 or 1 = first printhead, 2 = second printhead)
        /// </summary>
        public VELVIDEX.PRINT_INFO GET_PRINT_INFO(byte printHeadNumber, int timeoutMs = 0)
        {
            VELVIDEX.PRINT_INFO ret = new VELVIDEX.PRINT_INFO();
            IMessage message = _api.Commands.GET_PRINT_INFO(printHeadNumber, 0, timeoutMs);
            if (message != null)
            {
                if (!string.IsNullOrEmpty(message.Error.ErrorId)) ret.ERROR = message.Error;
                else
                {
                    byte[] data = message.GetData();
                    // A valid reply holds 4 count bytes, at least one name byte and a trailing
                    // terminator. The last byte is left out of the name. Both counts are read
                    // little-endian, which differs from the big-endian error codes and config
                    // values.
                    if (data.Length > 5)
                    {
                        ret.HEAD_NUMBER = printHeadNumber;
                        ret.LABELINFO = new VELVIDEX.LABELINFO
                        {
                            PRINTS_PERFORMED = BitConverter.ToUInt16(new[] {data[0], data[1]}, 0),
                            PRINTS_TO_PERFORM = BitConverter.ToUInt16(new[] {data[2], data[3]}, 0),
                            LABEL_NAME = Encoding.UTF8.GetString(data.Skip(4).Take(data.Length - 5).ToArray())
                        };
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Raise a notification
        /// </summary>
        public bool RAISE_NOTIFICATION(VELVIDEX.NOTIFICATION_TYPE notification)
        {
            List<byte> data = new List<byte>
                {(byte) notification.INFO_CODE};
            data.AddRange(notification.INFO_DATA);

            return _api.Commands.RAISE_NOTIFICATION(VELVIDEX.NOTIFICATIONID.NOTIFY_INFO, data.ToArray());
        }

        /// <summary>
        /// Returns the information string associated with the specified key. 
        /// </summary>
        /// <returns>TXT</returns>
        public byte[] DEVICE_INFO_GET(VELVIDEX.DEVICEINFOKEY key)
        {
            return _api.Commands.DEVICE_INFO_GET(key).GetData();
        }

        /// <summary>
        /// Returns the information string associated with the specified key as a string. 
        /// </summary>
        /// <returns>TXT</returns>
        public string DEVICE_INFO_GET_STRING(VELVIDEX.DEVICEINFOKEY key)
        {
            IMessage message = _api.Commands.DEVICE_INFO_GET(key);
            Configuration.strucColumnInfo info = _api.Configuration.GetColumnInfo(key);
            return _api.Configuration.GetStringFromBytes(info, message.GetData());
        }

        /// <summary>
        /// Lists all information keys supported by the device. 
        /// </summary>
        public VELVIDEX.DEVICEINFOKEY[] DEVICE_INFO_LISTKEYS()
        {
            List<VELVIDEX.DEVICEINFOKEY> ret = new List<VELVIDEX.DEVICEINFOKEY>();
            IEnumerable<VELVIDEX.DEVICEINFOKEY> list = Enum.GetValues(typeof(VELVIDEX.DEVICEINFOKEY)).Cast<VELVIDEX.DEVICEINFOKEY>();

            // Keys the device reports that are not in the enum are left out. Matching is by the
            // exact enum name, including case.
            foreach (byte[] bytekey in _api.Commands.DEVICE_INFO_LISTKEYS().GetData().Separate(new byte[] {0}))
            {
                foreach (VELVIDEX.DEVICEINFOKEY key in list)
                {
                    if (Encoding.UTF8.GetString(bytekey) == key.ToString())
                    {
                        ret.Add(key);
                        break;
                    }
                }
            }
            return ret.ToArray();
        }

        /// <summary>
        /// Returns type information (idle only, debug, unit and range) for the specified information key.
        /// </summary>
        public VELVIDEX.DEVICE_INFO_TYPE DEVICE_INFO_VALUETYPE(VELVIDEX.DEVICEINFOKEY deviceinfokey)
        {
            byte[] data = _api.Commands.DEVICE_INFO_VALUETYPE(deviceinfokey).GetData();
            // The first 3 bytes are flags. After them come NUL-separated strings: unit, type
            // range, then the default value. Any further pieces are joined back with NUL, so a
            // default that itself holds NULs stays intact.
            var strings = data.Skip(3).ToArray().Separate(new byte[] {0});
            List<byte> defaultValue = new List<byte>();
            for (int i = 2; i < strings.Count(); i++)
            {
                if (i > 2)
                {
                    defaultValue.Add(0);
                }
                defaultValue.AddRange(strings.ToArray()[i]);
            }
            return new VELVIDEX.DEVICE_INFO_TYPE
            {
                IDLE_ONLY = data[0] != 0,
                DEBUG = data[1] != 0,
                UNIT = Encoding.UTF8.GetString(strings.ToArray()[0]),
                TYPE_RANGE = Encoding.UTF8.GetString(strings.ToArray()[1]),
            };
        }

        /// <summary>
        /// Reset errors on both mcu's. All pending errors that can be reset will get reset.
        /// </summary>
        public bool RESET_ERRORS()
        {
            return _api.Commands.RESET_ERRORS().GetData().Length == 0;
        }

        /// <summary>
        /// Clears specified amount of ribbon from ribbon motor (newer ribbon driver)
        /// </summary>
        public Errors.ACPError RIBBON_CLEAR(ushort mm12)
        {
            return _api.Commands.RIBBON_CLEAR(mm12).Error;
        }

        /// <summary>
        /// Returns the amount of free SRAM available on firmware level. 
        /// </summary>
        public uint GET_FREE_MEMORY()
        {
            byte[] data = _api.Commands.GET_FREE_MEMORY().GetData();
            return BitConverter.ToUInt32(new[] {data[0], data[1], data[2], data[3]}, 0);
        }

        /// <summary>
        /// Reset serialization (if enabled) to zero in firmware. 
        /// </summary>
        public bool RESET_SERIALIZATION()
        {
            return _api.Commands.RESET_SERIALIZATION().GetData().Length == 0;
        }

        /// <summary>
        /// Triggers a print (IN emulation). 
        /// </summary>
        public VELVIDEX.PRINTTRIGGER PRINT_TRIGGER()
        {
            IMessage message = _api.Commands.PRINT_TRIGGER();
            var ret = new VELVIDEX.PRINTTRIGGER();
            if (!string.IsNullOrEmpty(message.Error.ErrorId)) ret.ERROR = message.Error;
            else
            {
                byte[] data = message.GetData();
                // Both counts are read little-endian. If the reply has 3 bytes or fewer, the
                // fields keep their defaults.
                if (data.Length > 3)
                {
                    ret.PRINTS_PERFORMED = BitConverter.ToUInt16(new[] {data[0], data[1]}, 0);
                    ret.PRINTS_TO_PERFORM = BitConverter.ToUInt16(new[] {data[2], data[3]}, 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// Stops printing on one printhead. The other one keeps going strong
        /// </summary>
        public VELVIDEX.STOPRESPONSE STOP(bool unload = false)
        {
            IMessage message = _api.Commands.STOP(unload);

            var ret = new VELVIDEX.STOPRESPONSE();
            if (!string.IsNullOrEmpty(message.Error.ErrorId)) ret.ERROR = message.Error;

            else
            {
                byte[] data = message.GetData();
                // Reads two bytes whenever the data is not empty. A 1-byte reply throws here.
                if (data.Length != 0)
                {
                    ret.PRINTS_PERFORMED = BitConverter.ToUInt16(new[] {data[0], data[1]}, 0);
                }
            }

            return ret;
        }

        /// <summary>
        /// Reload the current loaded labeltask
        /// </summary>
        public VELVIDEX.LABELINFO LABEL_RELOAD()
        {
            // Without a cached label name, asks print head 0 for its current label and caches that
            // as the label to reload. The cache is overwritten even when the query returned an
            // error, so a later call will ask again.
            if (_api.Commands.CurrentApiLabel.Labelinfo.LABEL_NAME == null)
            {
                VELVIDEX.PRINT_INFO print_info = new VELVIDEX.PRINT_INFO();
                IMessage message = _api.Commands.GET_PRINT_INFO(0);
                if (message != null)
                {
                    if (!string.IsNullOrEmpty(message.Error.ErrorId))
                    {
                        print_info.ERROR = message.Error;
                    }
                    else
                    {
                        byte[] data = message.GetData();
                        if (data.Length > 5)
                        {
                            print_info.LABELINFO = new VELVIDEX.LABELINFO
                            {
                                PRINTS_PERFORMED = BitConverter.ToUInt16(new[] {data[0], data[1]}, 0),
                                PRINTS_TO_PERFORM = BitConverter.ToUInt16(new[] {data[2], data[3]}, 0),
                                LABEL_NAME = Encoding.UTF8.GetString(data.Skip(4).Take(data.Length - 5).ToArray())
                            };
                        }
                    }
                    _api.Commands.CurrentApiLabel.Labelinfo = print_info.LABELINFO;
                    _api.Commands.CurrentApiLabel.Labelinfo.ERROR = print_info.ERROR;
                }
            }

            // Variables are confirmed before the reload, so the reloaded label picks up the
            // refreshed values. The error from this step is not returned.
            VARIABLE_CONFIRMALL();

            // If no label name could be found, nothing is loaded and the cached info is returned
            // as it is.
            if (_api.Commands.CurrentApiLabel.Labelinfo.LABEL_NAME != null)
            {
                VELVIDEX.LABELINFO result = LABEL_LOAD(_api.Commands.CurrentApiLabel.Labelinfo,
                    _api.Commands.CurrentApiLabel.Parser, _api.Commands.CurrentApiLabel.LabelContent);
                if (!string.IsNullOrEmpty(result.ERROR.ErrorId))
                {
                    _api.Commands.CurrentApiLabel.Labelinfo.ERROR = result.ERROR;
                }
            }

            return _api.Commands.CurrentApiLabel.Labelinfo;
        }

        /// <summary>
        /// Set all variables to their current value. This will trigger a variable update for variables that needs to be refreshed
        /// </summary>
        public Errors.ACPError VARIABLE_CONFIRMALL()
        {
            Errors.ACPError error = new Errors.ACPError();
            // Only format variables are re-sent. The loop stops at the first failing set and
            // returns that error. It returns an empty error when every set succeeded or when there
            // were no keys.
            foreach (string key in _api.Methods.VARIABLE_LISTKEYS(VELVIDEX.VARIABLELISTMODE.FORMATVARIABLES))
            {
                VELVIDEX.VARIABLEINFO varinfo = _api.Methods.VARIABLE_GET(key).VariableInfo;

                error = _api.Methods.VARIABLE_SET(varinfo);
                if (!string.IsNullOrEmpty(error.ErrorId))
                    break; // jump out
            }
            return error;
        }

        /// <summary>
        /// Loads a label. The data can have different formats (the last parameter). This overload will assume that the label is in MLI01 format and that the label is in full already 
        /// </summary>
        /// <param name="labelInfo"></param>
        /// <returns></returns>
        public VELVIDEX.LABELINFO LABEL_LOAD(VELVIDEX.LABELINFO labelInfo)
        {
            IMessage message = _api.Commands.LABEL_LOAD(labelInfo, VELVIDEX.LABELCONTENTTYPE.MLI01);
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
            {
                labelInfo.ERROR = message.Error;
            }

            return labelInfo;
        }

        /// <summary>
        /// Loads a label in portions. The data can have different formats (the last parameter)
        /// </summary>
        /// <param name="labelInfo"></param>
        /// <param name="labelContentType"></param>
        /// <param name="labelContent"></param>
        /// <param name="offset"></param>
        /// <param name="totalLength"></param>
        /// <returns></returns>
        public VELVIDEX.LABELINFO LABEL_LOAD(VELVIDEX.LABELINFO labelInfo, VELVIDEX.LABELCONTENTTYPE labelContentType, byte[] labelContent, uint offset, uint totalLength)
        {
            // Offset 0 starts a new buffer for this label name and drops any partial upload with
            // that name. Any other offset appends in the order of the calls. The offset value
            // itself is not used for positioning, so chunks must arrive in sequence. A non-zero
            // offset with no earlier offset-0 chunk throws KeyNotFoundException.
            if (offset == 0)
            {
                if (labelBytes.ContainsKey(labelInfo.LABEL_NAME))
                {
                    labelBytes.Remove(labelInfo.LABEL_NAME);
                }

                var tmp = new List<byte>();
                tmp.AddRange(labelContent);

                labelBytes.Add(labelInfo.LABEL_NAME, tmp);
            }
            else
            {
                var tmp = labelBytes[labelInfo.LABEL_NAME];
                tmp.AddRange(labelContent);
                labelBytes.Remove(labelInfo.LABEL_NAME);
                labelBytes.Add(labelInfo.LABEL_NAME, tmp);
            }

            // Once the buffer reaches totalLength, it is sent as one load and then removed. A
            // label that fits in the offset-0 chunk is sent at once.
            if (labelBytes[labelInfo.LABEL_NAME].ToArray().Length >= totalLength)
            {
                var data = labelBytes[labelInfo.LABEL_NAME].ToArray();
                labelBytes.Remove(labelInfo.LABEL_NAME);
                return LABEL_LOAD(labelInfo, labelContentType, data);
            }
            // Until the last chunk arrives, labelInfo is returned unchanged with no ERROR set.
            return labelInfo;
        }

        /// <summary>
        /// Loads a label. The data can have different formats (the last parameter)
        /// </summary>
        public VELVIDEX.LABELINFO LABEL_LOAD(VELVIDEX.LABELINFO labelInfo, VELVIDEX.LABELCONTENTTYPE labelContentType, byte[] labelContent)
        {
            IMessage message = _api.Commands.LABEL_LOAD(labelInfo, labelContentType, labelContent);
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
            {
                labelInfo.ERROR = message.Error;
            }

            return labelInfo;
        }

        /// <summary>
        /// Renders the print result image of the given printhead in the requested format.
        /// </summary>
        public unsafe byte[] LABEL_POSTVIEW(byte printhead, VELVIDEX.IMAGEFORMAT imageformat, bool showOffsets = true)
        {
            byte[] bytes = _api.Commands.LABEL_POSTVIEW(printhead).GetData();
            Bitmap image = null;

            // Removes a 10-byte header from the response. A reply of 10 bytes or fewer is kept
            // whole, so it will then not match printLength.
            if (bytes.Length > 10)
            {
                bytes = bytes.Skip(10).ToArray();
            }
            // Defaults to the 672-dot head when the device does not report TPH_TYPE or reports a
            // value other than 1 or 2.
            int PrintHeadWidth = 672;
            if (_api.Commands.CheckDeviceInfoKey(VELVIDEX.DEVICEINFOKEY.TPH_TYPE.ToString()))
            {
                byte result = _api.Commands.DEVICE_INFO_GET(VELVIDEX.DEVICEINFOKEY.TPH_TYPE).GetData()[0];
                if (result == 1) PrintHeadWidth = 672; //105mm x 134mm
                else if (result == 2) PrintHeadWidth = 640; //101.6mm x 127mm format
            }
            uint printLength = _api.MultiplePackageLength;

            // Each byte of print data packs 8 horizontal dots, so one row takes PrintHeadWidth / 8
            // bytes and the row count is printLength * 8 / PrintHeadWidth. Example: 672 dots wide
            // and 84000 bytes gives 84000 / 672 * 8 = 1000 rows. The integer division runs first,
            // so any remainder of printLength below PrintHeadWidth bytes is dropped.
            var height = printLength / PrintHeadWidth * 8;
            image = new Bitmap(PrintHeadWidth, (int) height, PixelFormat.Format24bppRgb);
            // The bitmap is filled only when the payload length equals the expected multi-package
            // length. On any mismatch a blank, uninitialised bitmap of the computed size is still
            // passed on to the offset lines and the encoder.
            if (printLength == bytes.Length)
            {
                // BINARY returns the raw packed bits before any rendering, offset lines or
                // cropping.
                if (imageformat == VELVIDEX.IMAGEFORMAT.BINARY)
                {
                    image.Dispose();
                    return bytes;
                }

                int j = 0;
                int i = 0;
                int b = 0;
                int width = image.Width*3;
                int rowCount = image.Height;

                using (Graphics graphics = Graphics.FromImage(image))
                    graphics.FillRectangle(System.Drawing.Brushes.White, new Rectangle(0, 0, width, rowCount));
                BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, width/3, rowCount), ImageLockMode.ReadWrite, image.PixelFormat);
                str_PixelData* pixel;
                try
                {
                    IntPtr scan = bitmapData.Scan0;
                    byte* pixels = (byte*) scan.ToPointer();
                    // Bits are read most significant first. The mask starts at 0x80 and is halved
                    // until it reaches zero, and each bit fills one 3-byte pixel moving left to
                    // right. A set bit gives a black pixel and a clear bit gives a white one.
                    for (long byteCount = bytes.Length; b < byteCount; b++)
                    {
                        byte bits = bytes[b];
                        int mask = 0x80;
                        while (mask > 0.5)
                        {
                            // Comparing against the mask and then subtracting it reads the bits
                            // from high to low without shifting. Example: 0xA0 = 160 is at least
                            // 128, so the first dot is black and 32 remains. 32 is below 64, so
                            // the second dot is white, and 32 is at least 32, so the third dot is
                            // black.
                            if (bits >= mask)
                            {
                                // i is a byte offset that steps by 3 per pixel, and j * width uses
                                // width = Width * 3 as the row length. This assumes the stride
                                // equals Width * 3. At 672 or 640 pixels wide both give a multiple
                                // of 4, so the stride adds no padding.
                                pixel = (str_PixelData*) (pixels + (i + (j*width)));
                                (*pixel).Blue = 0;
                                (*pixel).Red = 0;
                                (*pixel).Green = 0;
                                bits = (byte) (bits - mask);
                            }
                            else
                            {
                                pixel = (str_PixelData*) (pixels + (i + (j*width)));
                                (*pixel).Blue = 0xff;
                                (*pixel).Red = 0xff;
                                (*pixel).Green = 0xff;
                            }
                            mask = mask/2;
                            i += 3;
                        }
                        // The row wraps only after a whole byte, so each row must hold a whole
                        // number of 8-dot bytes. 672 and 640 are both divisible by 8.
                        if (i >= width)
                        {
                            i = 0;
                            j++;
                        }
                    }
                }

                catch (Exception ex)
                {
                    Logger.Log(ex, "", this);
                }
                image.UnlockBits(bitmapData);
            }
            // Config values arrive most significant byte first and are reversed for the
            // little-endian BitConverter. Example: bytes {0x03, 0xE8} become 1000.
            ushort printLengthDots = BitConverter.ToUInt16(CONFIG_GET(VELVIDEX.CONFIGKEY.PRINT_LENGTH).Reverse().ToArray(), 0);
            ushort accelerationOffset = BitConverter.ToUInt16(CONFIG_GET(VELVIDEX.CONFIGKEY.ACCELERATION_OFFSET).Reverse().ToArray(), 0);
            ushort slowDownOffset = BitConverter.ToUInt16(CONFIG_GET(VELVIDEX.CONFIGKEY.SLOW_DOWN_OFFSET).Reverse().ToArray(), 0);

            float imageHeight = image.Height;
            // Scales print-length dots to image rows so the offsets land at the right height.
            // Example: a 1000-row image with PRINT_LENGTH 2000 gives 0.5, so an acceleration
            // offset of 200 dots is drawn at row 100. When PRINT_LENGTH is 0, this becomes a float
            // division by zero and the result is Infinity or NaN.
            float modifier = imageHeight / printLengthDots;

            int accelerationRow = (int)(accelerationOffset * modifier);
            // The slow-down offset is measured up from the bottom of the image, whereas the
            // acceleration offset is measured down from the top.
            float slowDownRow = imageHeight - (slowDownOffset * modifier);

            if (showOffsets)
            {
                using (Pen pen = new Pen(Color.Red, 1))
                using (Graphics face = Graphics.FromImage(image))
                {
                    face.DrawLine(pen, 0, accelerationRow, image.Width, accelerationRow); //Accellerate offset
                    face.DrawLine(pen, 0, slowDownRow, image.Width, slowDownRow); //slow down offset
                }
            }
            else
            {
                int yStart = 0;
                // Without offset lines the image is trimmed to the rows that hold any non-white
                // pixel. CropImage returns null when every pixel is white, and the image is then
                // kept whole.
                var cropped = (Bitmap)CropImage(image, ref yStart);
                if (cropped != null)
                {
                    image.Dispose();
                    image = cropped;
                }
            }

            using (image)
            using (var filestream = new MemoryStream())
            {
                if (imageformat == VELVIDEX.IMAGEFORMAT.PNG)
                {
                    image.Save(filestream, System.Drawing.Imaging.ImageFormat.Png);
                }
                else if (imageformat == VELVIDEX.IMAGEFORMAT.BMP)
                {
                    image.Save(filestream, ImageFormat.Bmp);
                }
                // ToArray copies the whole buffer whatever the Position is. For a format other
                // than PNG or BMP nothing is written, so the result is an empty array.
                filestream.Position = 0;
                return filestream.ToArray();
            }
        }

        /// <summary>
		/// Unsafe cropping of image
		/// </summary>
		/// <param name="bmp"></param>
		/// <returns></returns>
		private static unsafe Image CropImage(Bitmap bmp, ref int yStart)
        {
            //black or white
            Color crop = Color.White;
            int yBottom = 0;
            int xMin = bmp.Width, xMax = 0;
            int yTop = bmp.Height;
            int bytesPerPixel = Image.GetPixelFormatSize(bmp.PixelFormat) / 8;
            BitmapData imgData = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, bmp.PixelFormat);
            byte* scanLine = (byte*)imgData.Scan0;
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    try
                    {
                        byte* data = scanLine + (x * bytesPerPixel);
                        byte B = *(data + 0);
                        byte G = *(data + 1);
                        byte R = *(data + 2);
                        byte A = bytesPerPixel >= 4 ? *(data + 3) : (byte)255;
                        // With an opaque crop colour, any pixel whose B, G, R or A differs counts
                        // as content. With a transparent crop colour, only pixels with alpha not
                        // zero count. For 24bpp the alpha is taken as 255.
                        if ((crop.A > 0 && (B != crop.B || G != crop.G || R != crop.R || A != crop.A)) || (crop.A == 0 && A != 0))
                        {
                            if (y < yTop)
                                yTop = y;
                            // yBottom is exclusive, one past the last row with content, so yBottom
                            // - yTop is the height of the clone.
                            if (y >= yBottom)
                                yBottom = y + 1;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // Advances by Stride rather than Width * bytesPerPixel so that any row padding is
                // skipped.
                scanLine += imgData.Stride;
            }
            bmp.UnlockBits(imgData);
            yStart = yTop;
            // make sure we actually found a crop
            if (yTop < yBottom)
                return bmp.Clone(new Rectangle(0, yTop, bmp.Width, yBottom - yTop), bmp.PixelFormat);
            else
                return null;
        }


        /// <summary>
        /// Copies the given rectangle of the source, at pixel scale, into a new bitmap the size of
        /// that section.
        /// </summary>
        private Bitmap CropImage(Bitmap source, Rectangle section)
        {
            Bitmap bitmap = new Bitmap(section.Width, section.Height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.DrawImage(source, 0, 0, section,
                    GraphicsUnit.Pixel);
            }
            return bitmap;
        }

        /// <summary>
        /// Resets the usage counter for ribbon
        /// </summary>
        public bool RESET_RIBBON_COUNTER()
        {
            return _api.Commands.RESET_RIBBON_COUNTER().GetData().Length == 0;
        }

        /// <summary>
        /// Sets (preliminarily) the value for the specified configuration key. 
        /// </summary>
        /// <returns>Current config value</returns>
        public byte[] CONFIG_SET(VELVIDEX.CONFIGKEY key, byte[] value)
        {
            return _api.Commands.CONFIG_SET(key, value).GetData();
        }

        /// <summary>
        /// Returns the information string associated with the specified key. 
        /// </summary>
        /// <returns>Current config value</returns>
        public byte[] CONFIG_GET(VELVIDEX.CONFIGKEY key)
        {
            return _api.Commands.CONFIG_GET(key).GetData();
        }

        /// <summary>
        /// Returns the information string associated with the specified key as a string. 
        /// </summary>
        /// <returns>Current config value as text</returns>
        public string CONFIG_GET_STRING(VELVIDEX.CONFIGKEY key)
        {
            IMessage message = _api.Commands.CONFIG_GET(key);
            Configuration.strucColumnInfo info = _api.Configuration.GetColumnInfo(key);
            return _api.Configuration.GetStringFromBytes(info, message.GetData());
        }

        /// <summary>
        /// Lists all configuration keys supported by the device
        /// </summary>
        /// <returns></returns>
        public VELVIDEX.CONFIGKEY[] CONFIG_LISTKEYS()
        {
            List<VELVIDEX.CONFIGKEY> ret = new List<VELVIDEX.CONFIGKEY>();
            IEnumerable<VELVIDEX.CONFIGKEY> list = Enum.GetValues(typeof(VELVIDEX.CONFIGKEY)).Cast<VELVIDEX.CONFIGKEY>();

            foreach (byte[] bytekey in _api.Commands.CONFIG_LISTKEYS().GetData().Separate(new byte[] {0}))
            {
                foreach (VELVIDEX.CONFIGKEY key in list)
                {
                    if (Encoding.UTF8.GetString(bytekey) == key.ToString())
                    {
                        ret.Add(key);
                        break;
                    }
                }
            }

            return ret.ToArray();
        }

        /// <summary>
        /// Check if configkey is in the supported range (this could be version dependent)
        /// </summary>
        public bool CONFIG_EXISTS(VELVIDEX.CONFIGKEY configkey)
        {
            IEnumerable<VELVIDEX.CONFIGKEY> list = new List<VELVIDEX.CONFIGKEY>();
            list = Enum.GetValues(typeof(VELVIDEX.CONFIGKEY)).Cast<VELVIDEX.CONFIGKEY>();

            // True only if the device reports this key and the enum also defines it under the same
            // name.
            foreach (byte[] bytekey in _api.Commands.CONFIG_LISTKEYS().GetData().Separate(new byte[] {0}))
            {
                foreach (VELVIDEX.CONFIGKEY key in list)
                {
                    string stringkey = Encoding.UTF8.GetString(bytekey);
                    if (stringkey == key.ToString() && stringkey == configkey.ToString())
                    {
                        return true; // found it
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Returns a list of information for all supported configuration keys.
        /// </summary>
        public VELVIDEX.CONFIG_TYPE CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY configkey)
        {
            byte[] data = _api.Commands.CONFIG_VALUETYPE(configkey).GetData();
            // Same layout as DEVICE_INFO_VALUETYPE: 3 flag bytes, then the unit, the range and a
            // default value that may contain NULs. Here all three flags are used.
            var strings = data.Skip(3).ToArray().Separate(new byte[] {0});
            List<byte> defaultValue = new List<byte>();
            for (int i = 2; i < strings.Count(); i++)
            {
                if (i > 2)
                    defaultValue.Add(0);
                defaultValue.AddRange(strings.ToArray()[i]);
            }
            return new VELVIDEX.CONFIG_TYPE
            {
                IDLE_ONLY = data[0] != 0,
                RESTART_NEEDED = data[1] != 0,
                DEBUG = data[2] != 0,
                UNIT = Encoding.UTF8.GetString(strings.ToArray()[0]),
                TYPE_RANGE = Encoding.UTF8.GetString(strings.ToArray()[1]),
                DEFAULT_VALUE = defaultValue.ToArray()
            };
        }

        /// <summary>
        /// Overwrite or create a file -- specifying a filetype will enforce MPA-files to be real MPA formatted.
        /// Max file size is limited to 100KB. This file will reside in NON-VOLATILE memory and will not be cleared
        /// </summary>
        public bool FILE_STORAGE_PUT(string fileName, byte[] bytes)
        {
            return _api.Commands.FILE_STORAGE_PUT(fileName, bytes).GetData().Length == 0;
        }

        /// <summary>
        /// Delete a file - Part of file storage
        /// </summary>
        public bool FILE_STORAGE_DELETE(string file)
        {
            return _api.Commands.FILE_STORAGE_DELETE(file).GetData().Length == 0;
        }

        /// <summary>
        /// Lists all specific file types (only MPA, LAB or * - wildcard as parameters) by their file name. 
        /// A directory name must be provided as input. All files will be mapped with a directory. 
        /// </summary>
        public VELVIDEX.FILEINFO FILE_STORAGE_LIST(string fileType = "*", string directory = "LABELS", VELVIDEX.FILEMODE filemode = VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME)
        {
            IMessage message = _api.Commands.FILE_STORAGE_LIST(fileType, directory, filemode);

            var ret = new VELVIDEX.FILEINFO();
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
                ret.ERROR = message.Error;
            else
            {
                List<string> result = new List<string>();
                // Splits on '\r' only. The '\n' left in each piece is removed next, so both CRLF
                // and CR line ends work. Pieces that are only a NUL or are empty are dropped.
                var strings = Encoding.UTF8.GetString(message.GetData()).Split("\r\n".ToCharArray()[0]);
                foreach (string str in strings)
                {
                    string resultsString = str.Replace("\n", "");
                    if (resultsString != "\0" && resultsString.Length > 0)
                    {
                        result.Add(resultsString);
                    }
                }
                ret.FILE_NAMES = result.ToArray();
            }

            return ret;
        }

        /// <summary>
        /// Lists available memory for file storage
        /// </summary>
        public bool FILE_STORAGE_FREE()
        {
            return ((ResponseMessage) _api.Commands.FILE_STORAGE_FREE()).Response.COMMAND_ERROR == 0;
        }

        /// <summary>
        /// Retrieves a file
        /// </summary>
        public byte[] FILE_STORAGE_GET(string fileName)
        {
            // The first 10 bytes of the reply are a header and are not part of the file content.
            return _api.Commands.FILE_STORAGE_GET(fileName).GetData().ToList().Skip(10).ToArray();
        }

        /// <summary>
        /// Lists all labels in file storage 
        /// </summary>
        /// <returns>List of labels</returns>
        public string[] LIST_LABELS()
        {
            List<string> result = new List<string>();
            byte[] data =_api.Commands.LIST_LABELS().GetData();

            var strings = Encoding.UTF8.GetString(data).Split("\r\n".ToCharArray()[0]);
            foreach (string str in strings)
            {
                string rString = str.Replace("\n", "");
                if (rString != "\0" && rString.Length > 0)
                {
                    result.Add(rString);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Checks for existens of some certain label
        /// </summary>
        public bool LABEL_EXISTS(string filename)
        {
            return string.IsNullOrEmpty(_api.Commands.LABEL_EXISTS(filename).Error.ErrorId);
        }

        /// <summary>
        /// Overwrite a value for a specific variable
        /// </summary>
        public Errors.ACPError VARIABLE_SET(VELVIDEX.VARIABLEINFO variableinfo, int timeoutMs)
        {
            IMessage message = _api.Commands.VARIABLE_SET((byte)variableinfo.VARIABLE_TYPE, variableinfo.VARIABLE_NAME, variableinfo.VARIABLE_VALUEBYTES, 0, timeoutMs);
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
            {
                return message.Error;
            }
            return new Errors.ACPError();
        }

        /// <summary>
        /// Overwrite a value for a specific variable 
        /// </summary>
        public Errors.ACPError VARIABLE_SET(VELVIDEX.VARIABLEINFO variableinfo)
        {
            IMessage message = _api.Commands.VARIABLE_SET((byte)variableinfo.VARIABLE_TYPE, variableinfo.VARIABLE_NAME, variableinfo.VARIABLE_VALUEBYTES);
                return !string.IsNullOrEmpty(message.Error.ErrorId) ? message.Error : new Errors.ACPError();
        }

        /// <summary>
        /// Gets information about a variable
        /// </summary>
        /// <param name="key">Name of variable</param>
        public IVariable VARIABLE_GET(string key)
        {
            IMessage message = _api.Commands.VARIABLE_GET(key);

            // The first byte is the variable type. Types other than these three return null, and
            // an empty reply throws.
            switch (message.GetData()[0])
            {
                case (byte) VELVIDEX.VARIABLETYPE.VARIABLE_ALL:
                    return new VariableObject(message);
                case (byte) VELVIDEX.VARIABLETYPE.VARIABLE_DATE:
                    return new DateObject(message);
                case (byte) VELVIDEX.VARIABLETYPE.VARIABLE_COUNTER:
                    return new CounterObject(message);
            }

            return null;
        }

        /// <summary>
        /// Gets all variable names relevant for current label
        /// </summary>
        public string[] VARIABLE_LISTKEYS(VELVIDEX.VARIABLELISTMODE mode)
        {
            byte[] data = _api.Commands.VARIABLE_LISTKEYS((byte) mode).GetData();
            List<string> result = new List<string>();
            // The reply alternates between entries: each non-empty piece is skipped and the piece
            // after it is taken as the key. The index step inside the loop does this. A non-empty
            // last piece with nothing after it throws IndexOutOfRangeException.
            for (int i = 0; i < Encoding.UTF8.GetString(data).Split("\0".ToCharArray()[0]).Length; i++)
            {
                if (Encoding.UTF8.GetString(data).Split("\0".ToCharArray()[0])[i] != "")
                {
                    string key = Encoding.UTF8.GetString(data).Split("\0".ToCharArray()[0])[i = i + 1];
                    result.Add(key);
                }
            }

            // Empty names are removed after collection.
            return result.ToArray().Where(var => var != "").ToArray();
        }

        public bool VARIABLE_DELETE(string labelname)
        {
            return _api.Commands.VARIABLE_DELETE(labelname).GetData().Length == 0;
        }

        #region Fonts
        // Fonts

        /// <summary>
        /// Overwrite or create a file -- specifying a filetype will enforce MPA-files to be real MPA formatted.
        /// Max file size is limited to 100KB. This file will reside in NON-VOLATILE memory and will not be cleared
        /// </summary>
        public bool FONT_STORAGE_PUT(string fontName, byte[] bytes)
        {
            return _api.Commands.FONT_STORAGE_PUT(fontName, bytes).GetData().Length == 0;
        }

        /// <summary>
        /// Delete a font - Part of file storage
        /// </summary>
        public bool FONT_STORAGE_DELETE(string font)
        {
            return _api.Commands.FONT_STORAGE_DELETE(font).GetData().Length == 0;
        }

        /// <summary>
        /// Lists all specific font types (only ACF, or * - wildcard as parameters) by their font name. 
        /// A directory name must be provided as input. All fonts will be mapped with a directory. 
        /// </summary>
        public VELVIDEX.FILEINFO FONT_STORAGE_LIST(string fontType = "*", string directory = "FONTS", VELVIDEX.FILEMODE filemode = VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME)
        {
            IMessage message = _api.Commands.FONT_STORAGE_LIST(fontType, directory, filemode);

            var ret = new VELVIDEX.FILEINFO();
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
                ret.ERROR = message.Error;
            else
            {
                List<string> result = new List<string>();
                var strings = Encoding.UTF8.GetString(message.GetData()).Split("\r\n".ToCharArray()[0]);
                foreach (string str in strings)
                {
                    string resultsString = str.Replace("\n", "");
                    if (resultsString != "\0" && resultsString.Length > 0)
                    {
                        result.Add(resultsString);
                    }
                }
                ret.FILE_NAMES = result.ToArray();
            }

            return ret;
        }

        /// <summary>
        /// Retrieves a font
        /// </summary>
        public byte[] FONT_STORAGE_GET(string fontName)
        {
            return _api.Commands.FONT_STORAGE_GET(fontName).GetData().ToList().Skip(10).ToArray();
        }

        /// <summary>
        /// Lists all available fonts in the system 
        /// </summary>
        public string[] LIST_FONTS()
        {
            List<string> result = new List<string>();
            byte[] data = _api.Commands.LIST_FONTS().GetData();

            // The font list is comma-separated, unlike the line-based file list. NULs and newlines
            // are removed from every name.
            var strings = Encoding.UTF8.GetString(data).Split(",".ToCharArray()[0]);
            foreach (string str in strings)
            {
                string rString = str.Replace("\n", "").Replace("\0", "");
                if (rString.Length > 0)
                {
                    result.Add(rString);
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Detect if a font already exists in filestorage
        /// </summary>
        public bool FONT_EXISTS(string fontname)
        {
            return string.IsNullOrEmpty(_api.Commands.FONT_EXISTS(fontname).Error.ErrorId);
        }

        /// <summary>
        /// Loads a font as volatile (not available after restart).
        /// Notice that it will take time to load the font
        /// </summary>
        public Errors.ACPError FONT_LOAD_VOLATILE(string fontname)
        {
            Errors.ACPError error = new Errors.ACPError();

            // Font loading can take a long time, so the timeout is 180000 ms (3 minutes).
            IMessage message = _api.Commands.FONT_LOAD(fontname, 0, 180000);
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
            {
                error = message.Error;
            }

            return error;
        }

        /// <summary>
        /// Loads a font in portions.
        /// </summary>
        /// <param name="fontInfo"></param>
        /// <param name="fontContent"></param>
        /// <returns></returns>
        public VELVIDEX.FONTINFO FONT_LOAD(VELVIDEX.FONTINFO fontInfo, byte[] fontContent)
        {
            IMessage message = _api.Commands.FONT_LOAD(fontInfo, fontContent);
            if (!string.IsNullOrEmpty(message.Error.ErrorId))
            {
                fontInfo.ERROR = message.Error;
            }

            return fontInfo;
        }

        #endregion Fonts

        /// <summary>
        /// Diagnostics functions
        /// </summary>
        /// <param name="diagnostics">Diagnostics</param>
        public VELVIDEX.DIAGNOSTICSINFO DIAGNOSTICS(VELVIDEX.DIAGNOSTICS diagnostics, int timeout = 40000)
        {
            uint length = 0;
            if (diagnostics.DIAGNOSTICS_DATA != null)
            {
                length = (uint) diagnostics.DIAGNOSTICS_DATA.Length;
            }
            IMessage message = _api.Commands.DIAGNOSTICS((uint) diagnostics.DIAGNOSTICS_COMMAND, length,
                diagnostics.DIAGNOSTICS_DATA,0,timeout);

            // The first data byte holds the GPIO bits. With no data, the state is 0, meaning all
            // pins low.
            var GPIOSTATE = (byte) 0;
            if (message.GetData().Length != 0)
            {
                GPIOSTATE = message.GetData()[0];
            }
            return new VELVIDEX.DIAGNOSTICSINFO
            {
                ERROR = message.Error,
                GPIO_STATE = GPIOSTATE
            };
        }

        /// <summary>
        /// Returns the current state of the GPIO output signals as int.
        /// </summary>
        /// <returns>State of gpio pins, 0=Low, 1=High</returns>
        public int[] DIAGNOSTICS_GPIO_OUT(VELVIDEX.DIAGNOSTICS_COMMAND cmd = VELVIDEX.DIAGNOSTICS_COMMAND.GPIO_OUT_ALL)
        {
            var gpios = DIAGNOSTICS(new VELVIDEX.DIAGNOSTICS
            {
                DIAGNOSTICS_COMMAND = cmd
            }).GPIO_STATE;

            // BitArray lists the bits from least significant first, so the result has 8 entries
            // and index 0 is bit 0. Example: 0x05 gives 1,0,1,0,0,0,0,0.
            BitArray bitarray = new BitArray(new[] { gpios });

            return bitarray.Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();
        }
        public int[] DIAGNOSTICS_GPIO_OUT(VELVIDEX.DIAGNOSTICS_COMMAND cmd, int timeout)
        {
            VELVIDEX.DIAGNOSTICS dia = new VELVIDEX.DIAGNOSTICS
            {
                DIAGNOSTICS_COMMAND = cmd
            };

            var gpios = DIAGNOSTICS(dia, timeout).GPIO_STATE;

            BitArray bitarray = new BitArray(new[] { gpios });

            return bitarray.Cast<bool>().Select(bit => bit ? 1 : 0).ToArray();
        }

        /// <summary>
        /// The field order Blue, Green, Red matches the byte order of a Format24bppRgb pixel in
        /// memory.
        /// </summary>
        private struct str_PixelData
        {
            internal byte Blue;
            internal byte Green;
            internal byte Red;
        }
    }
}
