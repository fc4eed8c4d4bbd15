using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Quavedex.VELVIDEX.Messages;
using Quavedex.VELVIDEX.Variables;

namespace Quavedex.VELVIDEX
{
    /// <summary>
    ///     APC command reference.
    ///     METHODS SYNTAX GUIDE
    ///     a part of a message MESSAGE_TYPE (0x10) + COMMAND_ID (2 bytes)
    ///     sequenceID: arbitrary number, returned in the response,
    ///     data = the command specific part of the command
    ///     timeoutMs: waiting time for the response. Default value: 4000.
    /// </summary>
    public class Commands
    {
        private const int MAX_NOTIFICATIONS_COUNT = 100;
        private readonly VELVIDEX _api;
        private readonly Dictionary<string, IMessage> _cache = new Dictionary<string, IMessage>();
        private readonly ManualResetEvent _sendWaitEvent = new ManualResetEvent(false);


        public List<string> ConfigurationKeys = new List<string>();
        public List<string> DeviceInfoKeys = new List<string>();
        internal LabelLoadInfo CurrentApiLabel;
        internal FontLoadInfo CurrentApiFont;
        private decimal _mainFirmwareVersion;
        private List<IMessage> _notificationsList = new List<IMessage>();

        /// <summary>
        ///     Creates a new instance of the Commands class.
        /// </summary>
        public Commands()
        {
            _api = new VELVIDEX(false);
        }

        /// <summary>
        ///     Creates a new instance of the Commands class with an APC-API instance.
        /// </summary>
        /// <param name="api">An instance of the VELVIDEX class.</param>
        public Commands(VELVIDEX api)
        {
            _api = api;
        }

        /// <summary>
        ///     Handles communication errors. See <see cref="Errors.ACPError" />
        /// </summary>
        public Errors.ACPError LastError { get; private set; }

        /// <summary>
        /// Serialises all commands through _api.Idle. A second caller that finds the link busy
        /// waits up to 400000 ms on _sendWaitEvent, which is set once the running send is done. If
        /// the link is still busy after that, Idle is forced back to true and this call throws, so
        /// the next caller is not blocked by a stuck send.
        /// </summary>
        private IMessage Send(IMessage command, int timeoutMs = 0, bool awaitingResponse = true)
        {
            if (!_api.IsConnected)
            {
                throw new APCException("Message send error: not connected");
            }
            if (!_api.Idle)
            {
                _sendWaitEvent.WaitOne(VELVIDEX.TIMEOUT_MS_WAIT_IDLE);
            }
            if (!_api.Idle)
            {
                _api.Idle = true;
                throw new APCException("Message send error: previous message not sent after " + VELVIDEX.TIMEOUT_MS_WAIT_IDLE + "ms");
            }
            if (_api != null)
            {
                // Idle is cleared before the send and set again once it is done, also when
                // _api.Send throws. The event stays reset meanwhile, so a waiter is released only
                // then.
                _sendWaitEvent.Reset();
                _api.Idle = false;
                _api.RaiseLogEvent(Logger.Log(command, Logger.FileLogMode.OUT));

                Exception lastexception = null;
                IMessage resp = null;

                // Runs exactly once, so a failed send is never retried; the caught exception is
                // only held, then rethrown after the 200 ms pause.
                for (var index = 0; index < 1; index++)
                {
                    try
                    {
                        resp = _api.Send(command, timeoutMs, awaitingResponse);
                        lastexception = null;
                    }
                    catch (Exception e)
                    {
                        lastexception = e;
                        Thread.Sleep(200);
                        continue;
                    }
                    break;
                }
                if (lastexception != null)
                {
                    _api.Idle = true;
                    _sendWaitEvent.Set();
                    throw lastexception;
                }

                // The cast assumes every message passed in is a CommandMessage; any other IMessage
                // throws InvalidCastException here, after the send has already gone out.
                string command_s = ((CommandMessage)command).Command.PLAIN;

                // With awaitingResponse false the response can be null; LastError then keeps the
                // value from the previous command.
                if (resp != null)
                {
                    resp.Error = Errors.CheckResponseForError(command_s, resp);
                    LastError = resp.Error;
                }

                _api.Idle = true;
                _sendWaitEvent.Set();
                return resp;
            }
            _api.Idle = true;
            _sendWaitEvent.Set();
            throw new APCException("command can not be sent: " + command.Messagetype);
        }

        /// <summary>
        /// The setter replaces the list and then trims only one entry, so a list assigned with more
        /// than MAX_NOTIFICATIONS_COUNT + 1 items stays above the limit. The lock is taken on the
        /// old list object, not the new one.
        /// </summary>
        public List<IMessage> NOTIFICATIONS_LIST
        {
            get
            {
                return _notificationsList;
            }
            set
            {
                lock(_notificationsList)
                {
                    _notificationsList = value;
                    if (_notificationsList.Count > MAX_NOTIFICATIONS_COUNT)
                      _notificationsList.RemoveAt(0);

                }
            }
        }

        /// <summary>
        /// Locks the current list instance; a concurrent setter that swaps the list can leave this
        /// clearing the old instance.
        /// </summary>
        public void RESET_NOTIFICATIONS_LIST()
        {
            lock (_notificationsList)
            {
                _notificationsList.Clear();

            }
        }



        #region ECHO

        /// <summary>
        ///     The device sends back the data provided in the request.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage ECHO(string data, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_ECHO)
        {
            return ECHO(Encoding.UTF8.GetBytes(data), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     ECHO The device sends back the data provided in the request.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage ECHO(byte[] data, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_ECHO)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.ECHO, COMMAND_SEQUENCE_ID = sequenceID, DATA = data }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region GET_VERSION_INFORMATION

        /// <summary>
        ///     Get firmware version.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage GET_VERSION_INFORMATION(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.GET_VERSION_INFORMATION, COMMAND_SEQUENCE_ID = sequenceID, DATA = null }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region SET_VERSION_INFORMATION

        /// <summary>
        ///     Sets firmware version to something custom.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage SET_VERSION_INFORMATION(string firmwareVersion, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            _mainFirmwareVersion = 0;
            // The version string is sent NUL-terminated. Clearing _mainFirmwareVersion forces
            // MainFirmwareVersion to query the device again on its next read.
            var data = Encoding.UTF8.GetBytes(firmwareVersion + "\0");
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.SET_VERSION_INFORMATION, COMMAND_SEQUENCE_ID = sequenceID, DATA = data }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region SOFT_REBOOT

        /// <summary>
        ///     Stop and soft reboot.Expects no response.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage SOFT_REBOOT(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Stops printing first, with unload false, so the device is idle before the reboot.
            // That STOP also clears the cache and sleeps 1 s.
            STOP(false, 0, VELVIDEX.TIMEOUT_MS_DEFAULT);
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.SOFT_REBOOT, COMMAND_SEQUENCE_ID = sequenceID, DATA = null }, timeoutMs);
            // The device reboots without replying, so the response is not awaited and the result
            // may be null.
            return Send(command, timeoutMs, false);
        }

        #endregion

        #region RETRIEVE_DIAGNOSTIC

        /// <summary>
        ///     Retrieve Device diagnostics
        /// </summary>
        /// <returns>Response</returns>
        public IMessage RETRIEVE_DIAGNOSTIC_LOG(VELVIDEX.MCU_IDENTIFIER identifier, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(
                new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RETRIEVE_DIAGNOSTIC_LOG,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = BitConverter.GetBytes((char)identifier)
                }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region GET_DEVICE_STATUS

        /// <summary>
        ///     Retrieve Device status word
        /// </summary>
        /// <returns>Response</returns>
        public IMessage GET_DEVICE_STATUS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.GET_DEVICE_STATUS, COMMAND_SEQUENCE_ID = sequenceID, DATA = null }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region GET_PENDING_ERRORS

        /// <summary>
        ///     Retrieve Device error flags
        /// </summary>
        /// <returns>Response</returns>
        public IMessage GET_PENDING_ERRORS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.GET_PENDING_ERRORS, COMMAND_SEQUENCE_ID = sequenceID, DATA = null }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region GET_PRINT_INFO

        /// <summary>
        ///     Retrieve PrintHead Information
        /// </summary>
        /// <returns>Response</returns>
        public IMessage GET_PRINT_INFO(byte printHeadNumber = 0, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.GET_PRINT_INFO,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = new[] { printHeadNumber }
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region RAISE_NOTIFICATION

        /// <summary>
        ///     Send a notification from a host to the device.
        /// </summary>
        /// <returns>True if successfull</returns>
        public bool RAISE_NOTIFICATION(NotificationMessage notification, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Uses the notification's own sequence ID rather than a caller-supplied one.
            return RAISE_NOTIFICATION(
                (VELVIDEX.NOTIFICATIONID)notification.Notification.NOTIFICATION_ID, notification.GetData(), notification.SequenceID, timeoutMs);
        }

        /// <summary>
        ///     Same as above, but with separate parameters
        /// </summary>
        public bool RAISE_NOTIFICATION(VELVIDEX.NOTIFICATIONID notification, byte[] bytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var intdata = new List<byte>();
            // The notification ID goes first as two little-endian bytes, followed by the payload
            // unchanged. A null bytes array throws here.
            intdata.AddRange(BitConverter.GetBytes((ushort)notification));
            intdata.AddRange(bytes);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RAISENOTIFICATION,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            // Bypasses the Send wrapper above, so the Idle serialisation, logging and error check
            // are skipped. Returns true without awaiting any reply.
            _api.Send(command, timeoutMs, false);
            return true;
        }

        #endregion

        #region DEVICE_INFO_GET

        /// <summary>
        /// Loads the key list only once, while DeviceInfoKeys is empty. Any failure, including a
        /// failed list request, is swallowed and reported as a missing key.
        /// </summary>
        public bool CheckDeviceInfoKey(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            try
            {
                if (DeviceInfoKeys.Count == 0)
                    DeviceInfoKeys = DEVICE_INFO_LISTKEYS(sequenceID, timeoutMs).PlainText.Split("\0".ToCharArray()[0]).ToList();
                if (DeviceInfoKeys.Contains(key))
                    return true;
            }
            catch (Exception)
            {
            }
            return false;
        }


        /// <summary>
        /// </summary>
        /// <param name="key">enum <see cref="VELVIDEX.DEVICEINFOKEY" /></param>
        /// <returns>string value</returns>
        public IMessage DEVICE_INFO_GET(VELVIDEX.DEVICEINFOKEY key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return DEVICE_INFO_GET(key.ToString(), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Get string value for device information keys, like part number, serial number or production date.
        /// </summary>
        /// <param name="key">the keyname</param>
        /// <returns>string value</returns>
        public IMessage DEVICE_INFO_GET(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Throws before sending when the key is not on the device's list.
            if (!CheckDeviceInfoKey(key))
                throw new APCException("Missing key for DEVICE_INFO_GET: " + key);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.DEVICE_INFO_GET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(key + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region DEVICE_INFO_LISTKEYS

        /// <summary>
        ///     Get a list of device information keys
        /// </summary>
        /// <returns>Respone.Data();</returns>
        public IMessage DEVICE_INFO_LISTKEYS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Cached replies are handed out as clones, so callers cannot alter the stored copy.
            // Dictionary.Add would throw on a second add, but the ContainsKey check above prevents
            // that.
            if (_api.UseCaching && _cache.ContainsKey("DEVICE_INFO_LISTKEYS"))
                return _cache["DEVICE_INFO_LISTKEYS"].Clone();
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.DEVICE_INFO_LISTKEYS, COMMAND_SEQUENCE_ID = sequenceID, DATA = null },
                                             timeoutMs);
            var result = Send(command, timeoutMs);
            if (_api.UseCaching)
                _cache.Add("DEVICE_INFO_LISTKEYS", result);
            return result;
        }

        #endregion

        #region DEVICE_INFO_VALUETYPE

        /// <summary>
        ///     Get request for available device information type
        /// </summary>
        /// <returns>Response</returns>
        public IMessage DEVICE_INFO_VALUETYPE(VELVIDEX.DEVICEINFOKEY key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return DEVICE_INFO_VALUETYPE(key.ToString(), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Get request for Device Information key type
        /// </summary>
        /// <param name="key">key from <see cref="VELVIDEX.DEVICEINFOKEY" /></param>
        /// <returns>Response</returns>
        public IMessage DEVICE_INFO_VALUETYPE(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // The cache is checked before key validation, so a cached key is answered even if
            // DeviceInfoKeys was never loaded.
            if (_api.UseCaching && _cache.ContainsKey("DEVICE_INFO_VALUETYPE_" + key))
                return _cache["DEVICE_INFO_VALUETYPE_" + key].Clone();
            if (!CheckDeviceInfoKey(key))
                throw new APCException("Missing key for DEVICE_INFO_VALUETYPE: " + key);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.DEVICE_INFO_VALUETYPE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(key + "\0")
            }, timeoutMs);
            var result = Send(command, timeoutMs);
            if (_api.UseCaching)
                _cache.Add("DEVICE_INFO_VALUETYPE_" + key, result);
            return result;
        }

        #endregion

        #region RESET_ERRORS

        /// <summary>
        ///     Command to the APC to reset all error flags to OK
        /// </summary>
        /// <returns>Response</returns>
        public IMessage RESET_ERRORS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RESET_ERRORS, COMMAND_SEQUENCE_ID = sequenceID }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region RIBBON_CLEAR

        /// <summary>
        ///     Clear ribbon-used field
        /// </summary>
        /// <returns>Response</returns>
        public IMessage RIBBON_CLEAR(ushort mm12, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var intdata = new List<byte>();
            // Machine byte order, which is little-endian on Windows, unlike the reversed
            // big-endian fields used by the load and storage commands.
            intdata.AddRange(BitConverter.GetBytes(mm12));
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RIBBON_CLEAR,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region RESET_RIBBON_COUNTER

        /// <summary>
        ///     Reset ribbon counter which is used to calculate ribbon-used. The field ribbon-used is also cleared.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage RESET_RIBBON_COUNTER(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RESET_RIBBON_COUNTER, COMMAND_SEQUENCE_ID = sequenceID, DATA = null },
                                             timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region RESET_SERIALIZATION

        /// <summary>
        ///     Reset serializer counter which is used to fill serializations. The field serializations is also cleared.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage RESET_SERIALIZATION(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RESET_SERIALIZATION, COMMAND_SEQUENCE_ID = sequenceID, DATA = null },
                                             timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region GET_FREE_MEMORY

        /// <summary>
        ///     Return free memory on all media
        /// </summary>
        /// <returns>Response</returns>
        public IMessage GET_FREE_MEMORY(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.GET_FREE_MEMORY, COMMAND_SEQUENCE_ID = sequenceID }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region PRINT_TRIGGER

        /// <summary>
        ///     Fire trigger signal<br />
        ///     Only allowed in triggermode 'serial'. Use to trigger prints from host e.g. for testing purposes. The result is the
        ///     same as the hardware trigger. For every trigger a label is printed.<br />
        ///     When this command is not acknowledged (response timeout or socket error), re-send or retry labelprint start
        ///     procedure.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage PRINT_TRIGGER(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.PRINT_TRIGGER,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = null
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region STOP

        /// <summary>
        ///     Stop printing, when printing.<br />
        ///     Unload label content from memory if it exists.
        /// </summary>
        /// <param name="unload">true:content will be unloaded </param>
        /// <returns>Response</returns>
        public IMessage STOP(bool unload = false, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            COMMAND command;
            // Both branches send command 0x90. unload=true sends no data byte, while unload=false
            // sends 0x01; the payload byte alone tells the device which mode is meant.
            if (unload)
            {
                command = new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.STOP,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = null
                };
            }
            else
            {
                command = new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.STOP,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = new byte[] { 0x01 }
                };
            }
            var commandMessage = new CommandMessage(command, timeoutMs);

            var result = Send(commandMessage, timeoutMs);
            // Every cached reply is dropped after a stop, including the key lists, so they are
            // fetched again afterwards.
            _cache.Clear();
            // Fixed 1 s pause after each stop. It also lengthens SOFT_REBOOT and every LABEL_LOAD.
            Thread.Sleep(1000);
            return result;
        }

        #endregion

        #region LABEL_LOAD

        /// <summary>
        ///     this structure contains the complete info needed in order to process APC_API command like load label
        ///     <seealso cref="LABEL_LOAD(VELVIDEX.LABELINFO, VELVIDEX.LABELCONTENTTYPE, ushort, int)" />
        /// </summary>
        public struct LabelLoadInfo
        {
            public VELVIDEX.LABELINFO Labelinfo;
            public VELVIDEX.LABELCONTENTTYPE Parser;

            public byte[] LabelContent;
        }

        /// <summary>
        ///     this structure contains the complete info need in order to process APC_API command like load font
        ///     <seealso cref="FONT_LOAD(VELVIDEX.FONTINFO, byte[], ushort, int)" />
        /// </summary>
        public struct FontLoadInfo
        {
            public VELVIDEX.FONTINFO Fontinfo;

            public byte[] FontContent;
        }

        /// <summary>
        ///     Same as LABEL_LOAD above, but with separate parameters.
        ///     No need to make your own labelcontent if filename ends in '.mli'<br />
        ///     When trying to load a MLI file, this methods detect it and uses it by its own.
        /// </summary>
        /// <param name="labelinfo">
        ///     label info structure containing at least label name and prints to perform, file existing in
        ///     label storage
        /// </param>
        /// <param name="parser">1 in most cases</param>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        public IMessage LABEL_LOAD(VELVIDEX.LABELINFO labelinfo, VELVIDEX.LABELCONTENTTYPE parser = VELVIDEX.LABELCONTENTTYPE.MLI01, ushort sequenceID = 0,
                                   int timeoutMs = 60000)
        {
            // Chooses the parser from the file extension: names ending .MLI keep the given parser
            // and always get 60000 ms, while anything else is sent as RAW. Neither path sends
            // label content, only the label name.
            if (labelinfo.LABEL_NAME.ToUpper().EndsWith(".MLI", StringComparison.Ordinal))
            {
                return LABEL_LOAD(labelinfo, parser, null, sequenceID, 60000);
            }
            return LABEL_LOAD(labelinfo, VELVIDEX.LABELCONTENTTYPE.RAW, null, sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Same as above, but with separate parameters. Use to load a MLI label from memory.<br />
        ///     LABELINFO is optional for custom parsers to ready label down to any prints count using LABEL_READY.
        /// </summary>
        public IMessage LABEL_LOAD(VELVIDEX.LABELINFO labelinfo, VELVIDEX.LABELCONTENTTYPE parser, byte[] labelContent,
                                   ushort sequenceID = 0, int timeoutMs = 60000)
        {
            //stop & reset commands. set auto ready and autoinit
            try
            {
                STOP();
                RESET_ERRORS();
                RESET_SERIALIZATION();
                var key = VELVIDEX.CONFIGKEY.AUTO_INIT;
                if (CheckConfigKey(key.ToString()))
                    CONFIG_SET(VELVIDEX.CONFIGKEY.AUTO_INIT, new byte[] { 1 });
                key = VELVIDEX.CONFIGKEY.AUTO_READY;
                if (CheckConfigKey(key.ToString()))
                    CONFIG_SET(VELVIDEX.CONFIGKEY.AUTO_READY, new byte[] { 1 });

            }
            catch (Exception)
            {
            }
            #region MLI 
            // Recorded before sending, so CurrentApiLabel reflects this request even if the send
            // fails.
            CurrentApiLabel.Labelinfo = labelinfo;
            CurrentApiLabel.Parser = parser;
            CurrentApiLabel.LabelContent = labelContent;

            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.LABEL_LOAD,
                COMMAND_SEQUENCE_ID = sequenceID,
            };
            
            var first = new List<byte>();
            Shared.CheckFileNameLenght(labelinfo.LABEL_NAME);
            first.AddRange(Encoding.UTF8.GetBytes(labelinfo.LABEL_NAME + "\0"));
            // PRINTS_TO_PERFORM is written big-endian by reversing the little-endian bytes.
            first.AddRange(BitConverter.GetBytes(labelinfo.PRINTS_TO_PERFORM).Reverse());
            // With no content, only the name and print count are sent, to ready a label already on
            // the device.
            if (labelContent == null)  
            { 
                //labelinformation only, no labelcontent allocated
                command.DATA = first.ToArray();
                var commandMessage = new CommandMessage(command, timeoutMs);
                return Send(commandMessage, timeoutMs);
            }
 
            first.Add((byte) parser);

            // Splits the content into 4096-byte groups in order. A 10000-byte label gives chunks
            // of 4096, 4096 and 1808 at positions 0, 4096 and 8192.
            var chunks = Enumerable.Range(0, labelContent.Length).GroupBy(index => index / 4096,
                                                                          index => labelContent[index]);
         
            
            IMessage result = null;
            int position = 0;
            foreach (var chunk in chunks)
            {
                // Each packet repeats the header, then the big-endian total length and the
                // big-endian offset, then the chunk.
                var datalist = first.ToList();
                datalist.AddRange(BitConverter.GetBytes((uint)labelContent.Length).Reverse());
                datalist.AddRange(BitConverter.GetBytes((uint)position).Reverse());
                datalist.AddRange(chunk);
                command.DATA = datalist.ToArray();
                // Timeout 0 is used for intermediate packets. Only the final packet, where
                // position + chunk size reaches the total length, waits 180000 ms.
                var commandMessage = new CommandMessage(command, 0);
                
                if(position + chunk.Count() < labelContent.Length)
                    result = Send(commandMessage, 0);
                else
                    result = Send(commandMessage,180000); //only wait (3min) on last packet receive
  
                // A non-empty reply ends the transfer early and is returned as the result. Empty
                // content produces no chunks at all, so null is returned.
                if (result.GetData().Length != 0)
                {
                    break;
                }
                position += chunk.ToArray().Length;
            }
            return result;
                
            #endregion
        }

        #region LABEL_POSTVIEW

        /// <summary>
        ///     Return latest label printed as bitmap 600x150
        /// </summary>
        /// <returns>Response</returns>
        public IMessage LABEL_POSTVIEW(byte printhead = 0, byte imageFormat = 0, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_LABEL_POSTVIEW)
        //default 12 seconds
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.LABEL_POSTVIEW,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = new[] { printhead, imageFormat }
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #endregion

        #region CONFIG_SET

        /// <summary>
        ///     Send text as a table key/value pair.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage CONFIG_SET(VELVIDEX.CONFIGKEY key, string value, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return CONFIG_SET(key.ToString(), Encoding.UTF8.GetBytes(value), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Send bytearray as a table key/value pair.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage CONFIG_SET(VELVIDEX.CONFIGKEY key, byte[] value, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return CONFIG_SET(key.ToString(), value, sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Send bytearray as a table key/value pair.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage CONFIG_SET(string key, byte[] value, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // The cached value is dropped before validation, so even a rejected set forces a fresh
            // CONFIG_GET later.
            if (_api.UseCaching && _cache.ContainsKey("CONFIG_" + key))
                _cache.Remove("CONFIG_" + key);
            if (!CheckConfigKey(key, sequenceID))
                throw new APCException("Missing key for CONFIG_SET: " + key);
            var intdata = new List<byte>();
            intdata.AddRange(Encoding.ASCII.GetBytes(key + "\0"));
            intdata.AddRange(value);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.CONFIG_SET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region CONFIG_GET

        /// <summary>
        /// Unlike CheckDeviceInfoKey, failures are not caught here, so a failed list request
        /// propagates to the caller.
        /// </summary>
        public bool CheckConfigKey(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            if (ConfigurationKeys.Count == 0)
                ConfigurationKeys = CONFIG_LISTKEYS(sequenceID, timeoutMs).PlainText.Split("\0".ToCharArray()[0]).ToList();
            return ConfigurationKeys.Contains(key);
        }


        /// <summary>
        /// </summary>
        /// <param name="key">enum <see cref="VELVIDEX.CONFIGKEY" /></param>
        /// <returns>string value</returns>
        public IMessage CONFIG_GET(VELVIDEX.CONFIGKEY key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return CONFIG_GET(key.ToString(), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Send the name of a key to the device in order to retrieve it's value. If you already have the APC in front of you
        ///     please use web interface. This is much faster.
        /// </summary>
        /// <param name="key">the keyname</param>
        /// <returns>string value</returns>
        public IMessage CONFIG_GET(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Keys listed in ConfigurationKeysNonCachable are always read from the device, but
            // their replies are still stored in the cache below.
            if (!VELVIDEX.ConfigurationKeysNonCachable.Contains(key) && _api.UseCaching && _cache.ContainsKey("CONFIG_" + key))
                return _cache["CONFIG_" + key].Clone();
            if (!CheckConfigKey(key, sequenceID))
                throw new APCException("Missing key for CONFIG_GET: " + key);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.CONFIG_GET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(key + "\0")
            }, timeoutMs);
            var result = Send(command, timeoutMs);
            if (_api.UseCaching)
            {
                if (_cache.ContainsKey("CONFIG_" + key))
                    _cache.Remove("CONFIG_" + key);
                _cache.Add("CONFIG_" + key, result);
            }
            return result;
        }

        #endregion

        #region CONFIG_LISTKEYS

        /// <summary>
        ///     Request a list of all configuration keys, separated by a null terminator.
        /// </summary>
        /// <returns>Respone.Data();</returns>
        public IMessage CONFIG_LISTKEYS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            if (_api.UseCaching && _cache.ContainsKey("CONFIG_LISTKEYS"))
                return _cache["CONFIG_LISTKEYS"].Clone();
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.CONFIG_LISTKEYS, COMMAND_SEQUENCE_ID = sequenceID, DATA = null },
                                             timeoutMs);
            var result = Send(command, timeoutMs);
            if (_api.UseCaching)
                _cache.Add("CONFIG_LISTKEYS", result);
            return result;
        }

        #endregion

        #region CONFIG_VALUETYPE

        /// <summary>
        /// </summary>
        /// <param name="key">enum <see cref="VELVIDEX.CONFIGKEY" /></param>
        /// <returns>Response</returns>
        public IMessage CONFIG_VALUETYPE(VELVIDEX.CONFIGKEY key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return CONFIG_VALUETYPE(key.ToString(), sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Get request for Configuration key type
        /// </summary>
        /// <param name="key">key from <see cref="VELVIDEX.CONFIGKEY" /></param>
        /// <returns>Response</returns>
        public IMessage CONFIG_VALUETYPE(string key, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            if (_api.UseCaching && _cache.ContainsKey("CONFIG_VALUETYPE_" + key))
                return _cache["CONFIG_VALUETYPE_" + key].Clone();
            if (!CheckConfigKey(key, sequenceID))
                throw new APCException("Missing key for CONFIG_VALUETYPE: " + key);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.CONFIG_VALUETYPE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(key + "\0")
            }, timeoutMs);
            var result = Send(command, timeoutMs);
            if (_api.UseCaching)
                _cache.Add("CONFIG_VALUETYPE_" + key, result);
            return result;
        }

        #endregion

        #region FILE_STORAGE_PUT

        /// <summary>
        ///     Store a file using preffered chunksize of 4096 bytes
        /// </summary>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        public IMessage FILE_STORAGE_PUT(string fileName, byte[] bytes, bool overwrite = true, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FILE_STORAGE_PUT)
        {
            IMessage result = null;
            // Sent in 4096-byte pieces, each carrying the total size and its offset. An empty
            // array sends nothing and returns null.
            var chunks = Enumerable.Range(0, bytes.Length).GroupBy(index => index / 4096,
                                                                   index => bytes[index]);
            var offset = 0;
            Shared.CheckFileNameLenght(fileName);
            foreach (var chunk in chunks)
            {
                result = FILE_STORAGE_PUT(fileName, (uint)bytes.Length, (uint)offset, chunk.ToArray(), overwrite, sequenceID,
                                          timeoutMs);
                offset += chunk.ToArray().Length;
            }
            return result;
        }

        /// <summary>
        ///     Same as above, but with separate parameters.
        /// </summary>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        private IMessage FILE_STORAGE_PUT(string fileName, uint totalBytes, uint offset, byte[] bytes, bool overwrite = true, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FILE_STORAGE_PUT)
        {
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FILE_STORAGE_PUT,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            Shared.CheckFileNameLenght(fileName);

            var intdata = new List<byte>();
            intdata.AddRange(Encoding.ASCII.GetBytes(fileName + "\0"));
            // Total size and offset are sent big-endian. The overwrite flag is one byte, 1 or 0.
            intdata.AddRange(BitConverter.GetBytes(totalBytes).Reverse());
            intdata.AddRange(BitConverter.GetBytes(offset).Reverse());
            intdata.Add(overwrite ? (byte)1 : (byte)0);
            intdata.AddRange(bytes.ToArray());

            command.DATA = intdata.ToArray();

            var commandMessage = new CommandMessage(command, timeoutMs);

            var response = Send(commandMessage, timeoutMs);
            // Any non-zero device error ID aborts the upload by throwing, so the remaining chunks
            // are not sent.
            if(response is ResponseMessage)
                if(((ResponseMessage)response).ErrorID>0)
                    throw new APCException("File error: " + response.Error.ErrorText);

            return response; 

        }

        #endregion

        #region FILE_STORAGE_DELETE

        /// <summary>
        ///     Delete labelfile
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FILE_STORAGE_DELETE(string fileName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FILE_STORAGE_DELETE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fileName + "\0")
            }, timeoutMs);
            var result = Send(command, timeoutMs);
            /*Bootloader has a 500ms delay to retab new files and to writing out
     existing files.  The file put command returns immediately if the
     write has been scheduled. After the response of the file put
     command the file may not be present yeat. APC-C Web waits 500ms
     before attempting to retrieve new file directory*/
            Thread.Sleep(2000);
            return result;
        }

        #endregion

        #region FILE_STORAGE_LIST

        /// <summary>
        ///     List files on storage.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FILE_STORAGE_LIST(string fileType = "*", string directory = "LABELS", VELVIDEX.FILEMODE mode = VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Maps the mode enum to the single-letter code the device expects.
            // FS_DIR_MODE_FILENAME keeps the default "f".
            var newMode = "f";
            switch (mode)
            {
                case VELVIDEX.FILEMODE.MFS_ATTR_ANY:
                    newMode = "*";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_READ_ONLY:
                    newMode = "r";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_SYSTEM_FILE:
                    newMode = "s";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_HIDDEN_FILE:
                    newMode = "h";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_DIR_NAME:
                    newMode = "d";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_VOLUME_NAME:
                    newMode = "v";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_ARCHIVE:
                    newMode = "a";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_UNIX:
                    newMode = "u";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_MSDOS:
                    newMode = "m";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME:
                    return FILE_STORAGE_LIST(fileType, directory, newMode, sequenceID, timeoutMs);
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
            return FILE_STORAGE_LIST(fileType, directory, newMode, sequenceID, timeoutMs);
        }

        public IMessage FILE_STORAGE_LIST(string fileType = "*", string directory = "LABELS", string mode = "f", ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            IMessage result = null;
            // Tries up to 5 times, stopping as soon as the listing is not just a newline, which is
            // what an empty reply turns into. The fifth result is returned even if it is still
            // empty.
            for (var i = 0; i < 5; i++)
            {
                var command = new CommandMessage(new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FILE_STORAGE_LIST,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = Encoding.ASCII.GetBytes(fileType + "\0" + mode + directory + "\0")
                }, timeoutMs);
                result = Send(command, timeoutMs);
                var data = new List<byte>();
                // Rebuilds the reply so that NUL-separated names become lines. A newline goes
                // after every segment, so for "a\0b\0" the output is "a" + newline, "b" +
                // newline, then the trailing empty segment + newline, then a terminating 0.
                foreach (var s in Encoding.UTF8.GetString(result.GetData()).Split('\0'))
                {
                    data.AddRange(Encoding.UTF8.GetBytes(s));
                    data.AddRange(Encoding.UTF8.GetBytes("\r\n"));
                }
                data.Add(0);
                ((ResponseMessage)result).Response.DATA = data.ToArray();


                if (result.PlainText != "\r\n")
                    break;
            }
            return result;
        }

        #endregion

        #region FILE_STORAGE_FREE

        /// <summary>
        ///     Retrieve the amount of free memory available for labels.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FILE_STORAGE_FREE(string fileType = "*", ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FILE_STORAGE_FREE)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FILE_STORAGE_FREE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fileType + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region FILE_STORAGE_GET

        /// <summary>
        ///     Retrieve a file from storage.
        /// </summary>
        /// <param name="fileName">Name of the file</param>
        /// <returns>Response</returns>
        public IMessage FILE_STORAGE_GET(string fileName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FILE_STORAGE_GET)
        {
            Shared.CheckFileNameLenght(fileName);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FILE_STORAGE_GET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fileName + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region LIST_LABELS

        /// <summary>
        ///     List loadable labels
        /// </summary>
        /// <returns>Response</returns>
        public IMessage LIST_LABELS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.LIST_LABELS, COMMAND_SEQUENCE_ID = sequenceID }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region LABEL_EXISTS

        /// <summary>
        ///     Check if a label exist on flash
        /// </summary>
        /// <returns>Response</returns>
        public IMessage LABEL_EXISTS(string fileName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.LABEL_EXISTS,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fileName + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region VARIABLE_SET

        /// <summary>
        ///     INTERFACE: Store a variable
        /// </summary>
        /// <returns>Response</returns>
        public IMessage VARIABLE_SET(IVariable variable, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            return VARIABLE_SET((byte)variable.VariableInfo.VARIABLE_TYPE, variable.VariableInfo.VARIABLE_NAME, variable.VariableInfo.VARIABLE_VALUEBYTES, sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Set a key/value set as a byte[]
        /// </summary>
        /// <param name="type">  <see cref="VELVIDEX.VARIABLETYPES" /></param>
        /// <param name="name">variable name</param>
        /// <param name="value">variable value</param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_SET(byte type, string name, byte[] value, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Layout: type byte, NUL-terminated UTF-8 name, raw value, then a closing NUL.
            var intdata = new List<byte>() { type };
            intdata.AddRange(Encoding.UTF8.GetBytes(name + "\0"));
            intdata.AddRange(value);
            intdata.Add(0);
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_SET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        /// <summary>
        ///     Set a key/value set as a string[]
        /// </summary>
        /// <param name="type">  <see cref="VELVIDEX.VARIABLETYPES" /></param>
        /// <param name="name">variable name</param>
        /// <param name="values">variable values in a string [], each value separated by \0 </param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_SET(byte type, string name, string[] values, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Each value gets its own NUL, so for two values the data ends "x\0y\0".
            var intdata = new List<byte>() { type };
            intdata.AddRange(Encoding.UTF8.GetBytes(name + "\0"));
            foreach (var value in values)
            {
                intdata.AddRange(Encoding.UTF8.GetBytes(value + "\0"));
            }
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_SET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        /// <summary>
        ///     Set a key/value set as a string
        /// </summary>
        /// <param name="type">  <see cref="VELVIDEX.VARIABLETYPES" /></param>
        /// <param name="name">variable name</param>
        /// <param name="value">variable values</param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_SET(byte type, string name, string value, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var intdata = new List<byte>() { type };
            intdata.AddRange(Encoding.UTF8.GetBytes(name + "\0"));
            intdata.AddRange(Encoding.UTF8.GetBytes(value + "\0"));
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_SET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region VARIABLE_GET

        /// <summary>
        ///     Get the value of a key in the variable map.
        /// </summary>
        /// <param name="name">variable name</param>
        /// <param name="sequenceID"></param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_GET(string name, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_GET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(name + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region VARIABLE_DELETE

        /// <summary>
        ///     Delete a value in the variable map. Variable will be removed from the database.
        /// </summary>
        /// <param name="labelname"></param>
        /// <param name="sequenceID"></param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_DELETE(string labelname, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_DELETE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(labelname + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region VARIABLE_LISTKEYS

        /// <summary>
        ///     List all variables
        /// </summary>
        /// <param name="mode">0 for NameList, 1 ValueList</param>
        /// <returns>Response</returns>
        public IMessage VARIABLE_LISTKEYS(byte mode = 0, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.VARIABLE_LISTKEYS,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = new[] { mode }
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region FONT_STORAGE_PUT

        /// <summary>
        ///     Store a file
        /// </summary>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        public IMessage FONT_STORAGE_PUT(string fontName, byte[] bytes, bool overwrite = true, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            IMessage result = null;
            var chunks = Enumerable.Range(0, bytes.Length).GroupBy(index => index / 4096,
                                                                   index => bytes[index]);
            var offset = 0;
            // Normalises the name to title-case stem plus lowercase extension, so "MERGEFONT.TTF"
            // becomes "Mergefont.ttf". The culture-dependent ToTitleCase can change the result on
            // other locales. A name with no dot has no extension, so the whole name is the stem.
            var extension = fontName.Contains('.') ? "." + fontName.Split('.').Last().ToLower() : "";
            var n = fontName.Substring(0, fontName.Length - extension.Length);
            n = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(n.ToLower());
            fontName = n + extension.ToLower();
            // The length check uses the normalised name, which keeps the same length as the input.
            if (fontName.Length > VELVIDEX.FONT_NAME_MAXLEN)
                throw new APCException("fontname length error (" + fontName.Length + ", max." + VELVIDEX.FONT_NAME_MAXLEN + ")");
            foreach (var chunk in chunks)
            {
                result = FONT_STORAGE_PUT(fontName, (uint)bytes.Length, (uint)offset, chunk.ToArray(), overwrite, sequenceID,
                                          timeoutMs);
                offset += chunk.ToArray().Length;
                // MAX_NOTIFICATIONS_COUNT is used only as a 100 ms pause between chunks here.
                Thread.Sleep(MAX_NOTIFICATIONS_COUNT);
            }
            return result;
        }

        /// <summary>
        ///     Same as above, but with separate parameters.
        /// </summary>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        private IMessage FONT_STORAGE_PUT(string fontName, uint totalBytes, uint offset, byte[] bytes, bool overwrite = true, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_STORAGE_PUT,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            // Repeats the normalisation so that the private overload is consistent on its own.
            var extension = fontName.Contains('.') ? "." + fontName.Split('.').Last().ToLower() : "";
            var n = fontName.Substring(0, fontName.Length - extension.Length);
            n = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(n.ToLower());
            fontName = n + extension.ToLower();
            var intdata = new List<byte>();
            intdata.AddRange(Encoding.ASCII.GetBytes(fontName + "\0"));
            intdata.AddRange(BitConverter.GetBytes(totalBytes).Reverse());
            intdata.AddRange(BitConverter.GetBytes(offset).Reverse());
            intdata.Add(overwrite ? (byte)1 : (byte)0);
            intdata.AddRange(bytes.ToArray());

            command.DATA = intdata.ToArray();
            var commandMessage = new CommandMessage(command, timeoutMs);

            var response = Send(commandMessage, timeoutMs);
            if (response is ResponseMessage)
                if (((ResponseMessage)response).ErrorID > 0)
                    throw new APCException("File error: " + response.Error.ErrorText);
            return response;
        }

        #endregion

        #region FONT_STORAGE_DELETE

        /// <summary>
        ///     Delete font from storage
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FONT_STORAGE_DELETE(string fontName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            // Only length is checked here. The name is sent as given, without the title-case
            // normalisation used by upload.
            if (fontName.Length > VELVIDEX.FONT_NAME_MAXLEN)
                throw new APCException("fontname length error (" + fontName.Length + ", max." + VELVIDEX.FONT_NAME_MAXLEN + ")");
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_STORAGE_DELETE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fontName + "\0")
            }, timeoutMs);
            var result = Send(command, timeoutMs);
            /*Bootloader has a 500ms delay to retab new files and to writing out
     existing files.  The file put command returns immediately if the
     write has been scheduled. After the response of the file put
     command the file may not be present yeat. APC-C Web waits 500ms
     before attempting to retrieve new file directory*/
            Thread.Sleep(2000);
            return result;
        }

        #endregion

        #region FONT_STORAGE_LIST

        public IMessage FONT_STORAGE_LIST(string fontType = "*", string directory = "FONTS", VELVIDEX.FILEMODE mode = VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var newMode = "f";
            switch (mode)
            {
                case VELVIDEX.FILEMODE.MFS_ATTR_ANY:
                    newMode = "*";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_READ_ONLY:
                    newMode = "r";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_SYSTEM_FILE:
                    newMode = "s";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_HIDDEN_FILE:
                    newMode = "h";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_DIR_NAME:
                    newMode = "d";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_VOLUME_NAME:
                    newMode = "v";
                    break;
                case VELVIDEX.FILEMODE.MFS_ATTR_ARCHIVE:
                    newMode = "a";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_UNIX:
                    newMode = "u";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_MSDOS:
                    newMode = "m";
                    break;
                case VELVIDEX.FILEMODE.FS_DIR_MODE_FILENAME:
                    return FONT_STORAGE_LIST(fontType, directory, newMode, sequenceID, timeoutMs);
                default:
                    throw new ArgumentOutOfRangeException("mode");
            }
            return FONT_STORAGE_LIST(fontType, directory, newMode, sequenceID, timeoutMs);
        }


        /// <summary>
        ///     List files on storage.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FONT_STORAGE_LIST(string fontType = "*", string directory = "FONTS", string mode = "f", ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            IMessage result = null;
            for (var i = 0; i < 5; i++)
            {

                var command = new CommandMessage(new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_STORAGE_LIST,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = Encoding.ASCII.GetBytes(fontType + "\0" + mode + directory + "\0")
                }, timeoutMs);

                result = Send(command, timeoutMs);
                var data = new List<byte>();
                foreach (var s in Encoding.UTF8.GetString(result.GetData()).Split('\0'))
                {
                    data.AddRange(Encoding.UTF8.GetBytes(s));
                    data.AddRange(Encoding.UTF8.GetBytes("\r\n"));
                }
                data.Add(0);
                ((ResponseMessage)result).Response.DATA = data.ToArray();


                if (result.PlainText != "\r\n")
                    break;
            }
            return result;
                
        }

        #endregion

        #region FONT_STORAGE_GET

        /// <summary>
        ///     Retrieve a file from storage.
        /// </summary>
        /// <param name="fontName">Name of the file</param>
        /// <returns>Response</returns>
        public IMessage FONT_STORAGE_GET(string fontName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FONT_STORAGE_GET)
        {
            if (fontName.Length > VELVIDEX.FONT_NAME_MAXLEN)
                throw new APCException("fontname length error (" + fontName.Length + ", max." + VELVIDEX.FONT_NAME_MAXLEN + ")");
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_STORAGE_GET,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fontName + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region LIST_FONTS

        /// <summary>
        ///     List font filenames
        /// </summary>
        /// <returns>Response</returns>
        public IMessage LIST_FONTS(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.LIST_FONTS, COMMAND_SEQUENCE_ID = sequenceID }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region FONT_EXISTS

        /// <summary>
        ///     Check if a font exist on flash
        /// </summary>
        /// <returns>Response</returns>
        public IMessage FONT_EXISTS(string fontName, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            if (fontName.Length > VELVIDEX.FONT_NAME_MAXLEN)
                throw new APCException("fontname length error (" + fontName.Length + ", max." + VELVIDEX.FONT_NAME_MAXLEN + ")");
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_EXISTS,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(fontName + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region FONT_UPDATE

        public IMessage FONT_UPDATE(uint crc, byte[] bytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FONT_UPDATE)
        {
            IMessage result = null;
            // Chunked by VELVIDEX.DefaultPacketSize rather than 4096, with a 50 ms pause after each
            // packet.
            var chunks = Enumerable.Range(0, bytes.Length).GroupBy(index => index / VELVIDEX.DefaultPacketSize,
                                                                   index => bytes[index]);
            var offset = 0;
            foreach (var chunk in chunks)
            {
                result = FONT_UPDATE(crc, (uint)bytes.Length, (uint)offset, chunk.ToArray(), sequenceID, timeoutMs);
                Thread.Sleep(50);
                offset += chunk.ToArray().Length;
            }
            return result;
        }

        public IMessage FONT_UPDATE(uint crc, uint totalBytes, uint offset, byte[] bytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FONT_UPDATE)
        {
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_UPDATE,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            var intdata = new List<byte>();
            // CRC, total length and offset are each four bytes big-endian ahead of the data.
            intdata.AddRange(BitConverter.GetBytes(crc).Reverse());
            intdata.AddRange(BitConverter.GetBytes(totalBytes).Reverse());
            intdata.AddRange(BitConverter.GetBytes(offset).Reverse());
            intdata.AddRange(bytes.ToArray());

            command.DATA = intdata.ToArray();
            var commandMessage = new CommandMessage(command, timeoutMs);
            return Send(commandMessage, timeoutMs);
        }

        #endregion

        #region FONT_LOAD

        /// <summary>
        ///     This method should be use in follow case:<br /> Loading a font from storage.ttf by fontname and connection to the
        ///     APC-API.
        /// </summary>
        /// <param name="fontName">the font name, for example:MergeFont.ttf</param>
        /// <returns>Response</returns>
        /// <exception cref="APCException"></exception>
        public IMessage FONT_LOAD(string fontName, ushort sequenceID = 0, int timeoutMs = 180000)
        {
            var font = new VELVIDEX.FONTINFO();
            // Only .TTF names get the error and type set; every name is passed on.
            font.FONT_NAME = fontName;
            if (fontName.ToUpper().EndsWith(".TTF", StringComparison.Ordinal))
            {
                font.ERROR = new Errors.ACPError();
                font.FONT_TYPE = VELVIDEX.FONTCONTENTTYPE.TTF;
            }
            font.FONT_STORE_MODE = VELVIDEX.FONTSTOREMODE.MEMORY;
            return FONT_LOAD(font, null, sequenceID, timeoutMs);
        }

        /// <summary>
        ///     Same as above, but with separate parameters. Use to load a Font from memory.<br />
        /// </summary>
        public IMessage FONT_LOAD(VELVIDEX.FONTINFO fontinfo, byte[] fontContent, ushort sequenceID = 0, int timeoutMs = 180000)
        {
            CurrentApiFont.Fontinfo = fontinfo;
            CurrentApiFont.FontContent = fontContent;

            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_LOAD,
                COMMAND_SEQUENCE_ID = sequenceID,
            };
            var first = new List<byte>();
            // The name is normalised only when it has a dot. fontinfo is a copy at this point, so
            // CurrentApiFont keeps the caller's original spelling.
            if (fontinfo.FONT_NAME.Contains('.'))
            {
                var extension = "." + fontinfo.FONT_NAME.Split('.').Last().ToLower();
                var n = fontinfo.FONT_NAME.Substring(0, fontinfo.FONT_NAME.Length - extension.Length);
                n = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(n.ToLower());
                fontinfo.FONT_NAME = n + extension.ToLower();
            }
            first.AddRange(Encoding.UTF8.GetBytes(fontinfo.FONT_NAME + "\0"));
            first.Add((byte)fontinfo.FONT_STORE_MODE);
            
            if (fontContent == null)
            {
                //only fontinfo allocated
                command.DATA = first.ToArray();
                var commandMessage = new CommandMessage(command, timeoutMs);
                return Send(commandMessage, timeoutMs);
            }

            first.Add((byte)fontinfo.FONT_TYPE);

            // Same transfer scheme as LABEL_LOAD: 4096-byte chunks, intermediate packets sent with
            // timeout 0, a 180000 ms wait on the last packet, and an early stop on any non-empty
            // reply.
            var chunkSize = 4096;
            var chunks = Enumerable.Range(0, fontContent.Length).GroupBy(index => index / chunkSize,
                                                                          index => fontContent[index]);

           
            IMessage result = null;
            int position = 0;
            foreach (var chunk in chunks)
            {
                var datalist = first.ToList();
                datalist.AddRange(BitConverter.GetBytes((uint)fontContent.Length).Reverse());
                datalist.AddRange(BitConverter.GetBytes((uint)position).Reverse());
                datalist.AddRange(chunk);
                command.DATA = datalist.ToArray();
                var commandMessage = new CommandMessage(command, 0);

                if (position + chunk.Count() < fontContent.Length)
                    result = Send(commandMessage, 0);
                else
                    result = Send(commandMessage, 180000); //only wait (3min) on last packet receive

                if (result.GetData().Length != 0)
                {
                    break;
                }
                position += chunk.ToArray().Length;
            }
            return result;
        }

        #endregion

        #region FONT_UPDATE_SELECTSLOT

        public IMessage FONT_UPDATE_SELECTSLOT(uint slot, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FONT_UPDATE)
        {
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FONT_UPDATE_SELECTSLOT,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            // Only the low byte of slot is sent; slot 256 becomes 0.
            var intdata = new List<byte> { (byte)slot };
            command.DATA = intdata.ToArray();
            var commandMessage = new CommandMessage(command, timeoutMs);
            return Send(commandMessage, timeoutMs);
        }

        #endregion

        #region PIC_UPDATESTART

        /// <summary>
        ///     Prepares the update of the PIC display controllers.
        ///     When the response is received the device is ready for PIC_UPDATEPKT and PIC_UPDATEFINALIZE commands.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage PIC_UPDATESTART(ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_PIC)
        {
            var command = new CommandMessage(new COMMAND { MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND, COMMAND_ID = (ushort)VELVIDEX.COMMANDID.PIC_UPDATESTART, COMMAND_SEQUENCE_ID = sequenceID }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region PIC_UPDATEPKT

        /// <summary>
        ///     This command is sent when the device replies it is ready for the packets. Then the host will send this command
        ///     containing only one packet.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage PIC_UPDATEPKT(ushort packetLength, byte[] packetBytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var intdata = new List<byte>();
            // The packet length goes first as two bytes in machine order. Any failure is logged
            // and reported as null rather than thrown.
            intdata.AddRange(BitConverter.GetBytes(packetLength));
            intdata.AddRange(packetBytes);
            try
            {
                var command = new CommandMessage(new COMMAND
                {
                    MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                    COMMAND_ID = (ushort)VELVIDEX.COMMANDID.PIC_UPDATEPKT,
                    COMMAND_SEQUENCE_ID = sequenceID,
                    DATA = intdata.ToArray()
                }, timeoutMs);
                var result = Send(command, timeoutMs);
                Thread.Sleep(MAX_NOTIFICATIONS_COUNT);
                return result;
            }
            catch (Exception e)
            {
                Logger.Log(e, "", this);
            }
            return null;
        }

        #endregion

        #region PIC_UPDATEFINALIZE

        /// <summary>
        ///     When all packets have been sent by PIC_UPDATEPKT, send the number of bytes transferred and crc. The device then
        ///     checks the validity of the PIC firmware. If it is OK, it performs an update on the PIC display controllers.
        /// </summary>
        /// <returns>Response</returns>
        public IMessage PIC_UPDATEFINALIZE(uint startAddress, uint len, ushort crc, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_PIC)
        {
            var intdata = new List<byte>();
            // All three values are in machine byte order, little-endian on Windows, while
            // FPGA_UPDATE uses big-endian.
            intdata.AddRange(BitConverter.GetBytes(startAddress));
            intdata.AddRange(BitConverter.GetBytes(len));
            intdata.AddRange(BitConverter.GetBytes(crc));
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.PIC_UPDATEFINALIZE,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = intdata.ToArray()
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region FPGA_UPDATE

        public IMessage FPGA_UPDATE(uint crc, byte[] bytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FPGA)
        {
            IMessage result = null;
            var chunks = Enumerable.Range(0, bytes.Length).GroupBy(index => index / VELVIDEX.DefaultPacketSize,
                                                                   index => bytes[index]);
            var offset = 0;
            foreach (var chunk in chunks)
            {
                result = FPGA_UPDATE(crc, (uint)bytes.Length, (uint)offset, chunk.ToArray(), sequenceID, timeoutMs);
                offset += chunk.ToArray().Length;
            }
            return result;
        }

        public IMessage FPGA_UPDATE(uint crc, uint totalBytes, uint offset, byte[] bytes, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_FPGA)
        {
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.FPGA_UPDATE,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            var intdata = new List<byte>();
            intdata.AddRange(BitConverter.GetBytes(crc).Reverse());
            intdata.AddRange(BitConverter.GetBytes(totalBytes).Reverse());
            intdata.AddRange(BitConverter.GetBytes(offset).Reverse());
            intdata.AddRange(bytes.ToArray());

            command.DATA = intdata.ToArray();
            var commandMessage = new CommandMessage(command, timeoutMs);
            var result = Send(commandMessage, timeoutMs);
            Thread.Sleep(50);
            return result;
        }

        #endregion

        #region DIAGNOSTICS

        /// <summary>
        ///     Diagnostics command providing access to MCU REGISTERS: Column board, Display board, PIC Inputs, FPGA REGISTERS
        ///     read/write, Firmware-functions etc.<br />
        ///     Minimal Firmware Version 0.43. You need to activate Diagnostics command mode first.
        /// </summary>
        public IMessage DIAGNOSTICS(uint DIAGNOSTICS_COMMAND, uint DIAGNOSTICS_COMMAND_DATA, byte[] DIAGNOSTICS_DATA_BYTES, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DIAGNOSTICS)
        {
            Thread.Sleep(50);
            // Versions below 0.43 are refused before anything is sent. A version that does not
            // parse is read as 0, so it is refused too.
            if (MainFirmwareVersion < 0.43m)
            {
                throw new APCException("Not supported. Minimal Firmware Version: 0.43");
            }
            var command = new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.DIAGNOSTICS,
                COMMAND_SEQUENCE_ID = sequenceID
            };
            // Only the low byte of DIAGNOSTICS_COMMAND is sent; the data word follows as four
            // big-endian bytes.
            var intdata = new List<byte> { (byte)DIAGNOSTICS_COMMAND };
            intdata.AddRange(BitConverter.GetBytes(DIAGNOSTICS_COMMAND_DATA).Reverse());
            if (DIAGNOSTICS_DATA_BYTES != null)
                intdata.AddRange(DIAGNOSTICS_DATA_BYTES.ToArray());

            command.DATA = intdata.ToArray();
            var commandMessage = new CommandMessage(command, timeoutMs);
            var result = Send(commandMessage, timeoutMs);
            Thread.Sleep(50);
            return result;
        }

        #endregion

        #region RESET_DEFAULTS

        /// <summary>
        ///     Resets one variable on device to factory default.
        ///     For example used to clear the loglevel of message routes in APC-Web.
        /// </summary>
        /// <param name="CONFIGURATION_KEY">
        ///     SYSLOG.CORE.CATEGORY.BASE.LEVEL SYSLOG.CORE.DEVICE.CAN.LEVEL
        ///     SYSLOG.CORE.DEVICE.WIRELESS.LEVEL SYSLOG.CORE.GRAPHICS.FONT.LEVEL
        ///     SYSLOG.CORE.ROLE.GSV.BASE.LEVEL SYSLOG.CORE.ROLE.GSV.COMMUNICATION.LEVEL
        ///     SYSLOG.CORE.ROLE.GSV.RTE.BACKENDINTERFACE.LEVEL SYSLOG.CORE.ROLE.TEMPLATE.BASE.LEVEL
        ///     SYSLOG.CORE.ROLE.TEMPLATE.COMMUNICATION.LEVEL SYSLOG.CORE.ROLE.TEMPLATE.LABELHANDLER.LEVEL
        ///     SYSLOG.CORE.ROLE.TEMPLATE.RTE.BACKENDINTERFACE.LEVEL SYSLOG.CORE.STORAGE.INFO.LEVEL
        /// </param>
        /// <returns>Response</returns>
        public IMessage RESET_DEFAULTS(string CONFIGURATION_KEY, ushort sequenceID = 0, int timeoutMs = VELVIDEX.TIMEOUT_MS_DEFAULT)
        {
            var command = new CommandMessage(new COMMAND
            {
                MESSAGE_TYPE = (byte)VELVIDEX.MESSAGETYPES.COMMAND,
                COMMAND_ID = (ushort)VELVIDEX.COMMANDID.RESET_DEFAULTS,
                COMMAND_SEQUENCE_ID = sequenceID,
                DATA = Encoding.ASCII.GetBytes(CONFIGURATION_KEY + "\0")
            }, timeoutMs);
            return Send(command, timeoutMs);
        }

        #endregion

        #region MainFirmwareVersion

        /// <summary>
        /// Lazily read as the part before the first '-' of the version text, with '.' as the
        /// decimal separator. A version that does not parse gives 0, which is not cached, so it is
        /// read again on every access; a failed read throws.
        /// </summary>
        private decimal MainFirmwareVersion
        {
            get
            {
                if (_mainFirmwareVersion != 0)
                    return _mainFirmwareVersion;
                try
                {
                    string version = _api.Methods.GET_VERSION_INFORMATION(true).Split('-')[0];
                    _mainFirmwareVersion = Convert.ToDecimal(version, CultureInfo.InvariantCulture);
                    return _mainFirmwareVersion;
                }
                catch (FormatException)
                {
                    return 0;
                }
            }
        }

        #endregion
    }
}
