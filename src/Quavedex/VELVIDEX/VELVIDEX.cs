/*
 * Connects to the printer over TCP, a file or a serial port, frames outgoing messages into packets
 * and rebuilds incoming bytes into messages. DataReceived queues raw bytes in _staging; Parse
 * takes packets from that queue, updates State from notifications, raises events and hands
 * responses to the blocking Send, after HandleMultipleResponses has joined any split responses.
 * Open must run before Send, and Initialize puts the shared parse flags back to their start state
 * after errors. The firmware part unpacks a zip package and runs UpdateFirmware as a chain of
 * steps; for the controller images it switches the packet parser off and talks to the bootloader
 * byte by byte through WaitForAck.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Quavedex.VELVIDEX.Connection;
using static Quavedex.VELVIDEX.Errors;
using Quavedex.VELVIDEX.Messages;
using Quavedex.VELVIDEX.Variables;
using ac.raltaRix.MessageBoxes;

namespace Quavedex.VELVIDEX
{
	// --- Class Description VELVIDEX ----------------------

	/// <summary>
	///     API for APC
	/// </summary>
	public class VELVIDEX
	{
		//· Constants
		private readonly List<byte> _multiplePacketsData = new List<byte>();
		/// <summary>
		/// Bytes read from the connection wait here until Parse frames them, or until WaitForAck
		/// takes a single reply byte while the parser is disabled. Open replaces the queue;
		/// Initialize, CloseDevice and a failed DataReceived clear it.
		/// </summary>
		private volatile ConcurrentQueue<byte> _staging = new ConcurrentQueue<byte>();
		/// <summary>
		/// True while Parse is looking for the magic byte; false once a header has been taken and
		/// the payload of _payloadLength bytes is still awaited.
		/// </summary>
		private bool _waitMagic = true;

		/// <summary>
		/// A packet header is four bytes: the magic byte, a flags byte and the payload length as
		/// high and low byte, in the order Parse reads them.
		/// </summary>
		public const int HEADER_LENGHT = 4; // bytes
		/// <summary>
		/// Number of attempts per line in UpdatePIC before the transfer is given up.
		/// </summary>
		public const int PIC_TRANSFER_RETRIES = 5;

		/// <summary>
		/// Selects where UpdateFirmware starts in its chain of update steps; NONE makes
		/// UpdatePrinterFirmware run the whole chain from FSMR.
		/// </summary>
		public enum Action
		{
			NONE,
			FSMR,
			VERSION,
			CONFIGURATION,
			FPGA,
			FONT,
			FONT2,
			PIC,
			PICROHM
		}

		/// <summary>
		/// Command ids as sent on the wire; GetCommandName maps an id back to its member name.
		/// </summary>
		public enum COMMANDID
		{
			ECHO = 0x0001,
			GET_VERSION_INFORMATION = 0x0010,
			SET_VERSION_INFORMATION = 0x0011,
			SOFT_REBOOT = 0xABBA,
			RETRIEVE_DIAGNOSTIC_LOG = 0x0020,
			GET_DEVICE_STATUS = 0x0030,
			GET_FREE_MEMORY = 0x0031,
			DEVICE_INFO_GET = 0x0032,
			DEVICE_INFO_LISTKEYS = 0x0033,
			DEVICE_INFO_VALUETYPE = 0x0034,
			GET_PRINTHEAD_STATUS = 0x0035,
			GET_PENDING_ERRORS = 0x0040,
			RESET_ERRORS = 0x0041,
			RIBBON_CLEAR = 0x0045,
			RESET_RIBBON_COUNTER = 0x0046,
			RESET_SERIALIZATION = 0x0047,
			GET_PRINT_INFO = 0x0050,

			FILE_STORAGE_PUT = 0x0070,
			FILE_STORAGE_DELETE = 0x0071,
			FILE_STORAGE_LIST = 0x0072,
			FILE_STORAGE_FREE = 0x0073,
			FILE_STORAGE_GET = 0x0074,
			LIST_LABELS = 0x0075,
			LABEL_EXISTS = 0x0076,
			PRINT_TRIGGER = 0x0080,
			STOP = 0x0090,
			LABEL_LOAD = 0x00A0,
			LABEL_POSTVIEW = 0x0202,
			CONFIG_SET = 0x00B0,
			CONFIG_GET = 0x00B1,
			CONFIG_LISTKEYS = 0x00B2,
			CONFIG_VALUETYPE = 0x00B3,
			CONFIG_SET_MACHINEINFO = 0x00B4,
			CONFIG_GET_MACHINEINFO = 0x00B5,
			VARIABLE_SET = 0x00C0,
			VARIABLE_GET = 0x00C1,
			VARIABLE_LISTKEYS = 0x00C2,
			VARIABLE_DELETE = 0x00C3,

			FONT_STORAGE_PUT = 0x0088,
			FONT_STORAGE_DELETE = 0x0081,
			FONT_STORAGE_LIST = 0x0082,
			FONT_STORAGE_GET = 0x0084,
			LIST_FONTS = 0x0085,
			FONT_EXISTS = 0x0086,
			FONT_LOAD = 0x0087,
			FONT_UPDATE = 0x00FA,
			FONT_UPDATE_SELECTSLOT = 0x00FB,
			PIC_UPDATESTART = 0x00F0,
			PIC_UPDATEPKT = 0x00F1,
			PIC_UPDATEFINALIZE = 0x00F2,
			DIAGNOSTICS = 0x00F4,
			FPGA_UPDATE = 0x00F3,
			RESET_DEFAULTS = 0x00FF,
			RAISENOTIFICATION = 0x1000
		}

		/// <summary>
		/// Configuration key numbers used with CONFIG_GET and CONFIG_SET; UpdatePrinterFirmware
		/// reads every listed key before an update so the CONFIGURATION step can write them back.
		/// </summary>
		public enum CONFIGKEY
		{
			IM_FORWARD_HEAD_SPEED = 0,
			IM_RETRACT_HEAD_SPEED = 1,
			TPH_CONTRAST = 2,
			TPH_RESISTANCE = 3,
			TPH_USERMASK = 4,
			HYSTERESISBEHAVIOR = 5,
			TPH_HYSTERESISPARAMETER_A = 6,
			TPH_HYSTERESISPARAMETER_B = 7,
			TPH_HYSTERESISPARAMETER_C = 8,
			TPH_TEMPERATURE_HIGH = 9,
			TPH_TEMPERATURE_LOW = 10,
			TPH_PRINTTIMEOUT = 11,
			DATETIME_UTC = 12,
			TIMEZONE_OFFSET = 13,
			RIBBON_USE = 14,
			RIBBON_SPOOL_DISTANCE_FULL = 15,
			RIBBON_SPOOL_DISTANCE_PARTIAL = 16,
			RIBBON_SPOOL_NUM_PARTIALS = 17,
			RIBBON_SPOOL_SPEED_FULL = 18,
			RIBBON_SPOOL_SPEED_PARTIAL = 19,
			PRINT_LENGTH = 20,
			AUTO_INIT = 21,
			AUTO_READY = 22,
			AUTO_START = 23,
			AUTO_PRINT = 24,
			AUTO_LENGTH = 25,
			DELAY_AUTO_PRINT = 26,
			DELAY_CARRIAGE_MOVE_PRINT = 27,
			DELAY_STAGGERED_PRINTHEAD_ACTIVATION = 28,
			DELAY_EXTERNAL_PRINT_SIGNAL = 29,
			DELAY_CARRIAGE_MOVE_RETURN = 30,
			DELAY_RIBBON_SPOOL_PARTIAL = 31,
			DELAY_RIBBON_SPOOL_FULL = 32,
			FORMAT_OFFSET_X = 33,
			FORMAT_OFFSET_Y = 34,
			TPH_FORMAT_OFFSET_X = 35,
			TPH_FORMAT_OFFSET_Y = 36,
			NETWORK_MAC_ID = 37,
			NETWORK_IP = 38,
			NETWORK_SUBNET_MASK = 39,
			NETWORK_GATEWAY = 40,
			NETWORK_PORT = 41,
			NETWORK_DHCP_ENABLED = 42,
			BAUDRATE = 43,
			MACHINE_PRINTS = 44,
			LOCALE = 45,
			NOTIFICATION_PRINTED = 46,
			RIBBON_SPOOL_DISTANCE_CLEAR = 47,
			ACCELERATION_OFFSET = 48,
			SLOW_DOWN_OFFSET = 49,
			TPH_ASSEMBLY_DISTANCE = 50,
			AUTO_RIBBON_PARAMETERS = 51,
			FORMAT_FONTNAME = 52,
			RIBBON_WARNING_LENGTH = 53,
			RIBBON_TOTAL_LENGTH = 54,
			RIBBON_WARNING_ENABLED = 55,
			RIBBON_SPOOL_SPEED_CLEAR = 56,
			TPH_APPLIED_POWER_FOR_LEVELS = 57,
			AUTO_TRIM = 58,
			LOW_BUFFER_WARNING_ELEMENTS = 59,
			DELAY_PRINTSTROKE_BREAK = 60,
			FORMAT_SPECIFIC_CONFIG = 61
		}

		public struct CONFIG_TYPE
		{
			public bool DEBUG;
			public byte[] DEFAULT_VALUE;
			public bool IDLE_ONLY;
			public bool RESTART_NEEDED;
			public string TYPE_RANGE;
			public string UNIT;
			public string NAME;
		}

		public enum ControllerEnum
		{
			MF,
			MR
		}

		public enum DEVICEINFOKEY
		{
			TPH_UNITS,
			TEMPERATURE,
			TINRANGE,
			MAINLOOPCNT,
			HYSTERESISBEHAVIOR,
			MEASURED_CARRIAGE_DISTANCE,
			TPH_TYPE,
			MACHINE_PRINTS_TOTAL,
			CURRENT_PRESSURE,
			RIBBON_USED,
			TPH_CURRENT_PRINT_DURATION,
			AVAILABLE_SERIALIZATION_ELEMENTS
		}

		public struct DEVICE_INFO_TYPE
		{
			public bool DEBUG;
			public bool IDLE_ONLY;
			public string TYPE_RANGE;
			public string UNIT;
		}

		/// <summary>
		/// Apart from UNINITINALIZED, each value is a distinct single bit.
		/// </summary>
		public enum DEVICE_STATUS
		{
			UNINITINALIZED = 0,
			INITIALIZED = 1,
			IDLE = 2,
			READY = 4,
			PRINTING = 8
		}

		public struct DIAGNOSTICS
		{
			public DIAGNOSTICS_COMMAND DIAGNOSTICS_COMMAND;
			public byte[] DIAGNOSTICS_DATA;
		}

		public struct DIAGNOSTICSINFO
		{
			public ACPError ERROR;
			public byte GPIO_STATE;
		}

		public enum DIAGNOSTICS_COMMAND
		{
			LEAVE_DIAGNOSTICS_MODE = 0,
			ENTER_DIAGNOSTICS_MODE = 1,
			RIBBON_MOTOR_ON = 2,
			RIBBON_MOTOR_OFF = 3,
			PERFORM_CARRIAGE_ON = 4,
			PERFORM_CARRIAGE_OFF = 5,
			PRESTROKE_DOWN = 6,
			PRESTROKE_UP = 7,
			PRINTSTROKE_DOWN = 8,
			PRINTSTROKE_UP = 9,
			GPIO_IN_RIBBON_RIGHT = 10,
			GPIO_IN_RIBBON_LEFT = 11,
			GPIO_IN_MACHINE_COVER = 12,
			GPIO_IN_HOME = 13,
			GPIO_IN_CARRIAGE_END = 14,
			GPIO_OUT_ALL = 15,
			GPIO_OUT_EXTERN_ERROR = 16,
			GPIO_OUT_EXTERN_READYTOPRINT = 17,
			GPIO_OUT_EXTERN_PRINTED = 18,
			GPIO_OUT_EXTERN_WARNING = 19,
			GPIO_OUT_EXTERN_INVERTED_PRINTED = 20,
			GPIO_OUT_TPH_POWER_STBY = 21,
			GPIO_OUT_ONBOARD_LED = 22
		}

		public enum ERRORTYPE
		{
			Warning = 0,
			Error = 1
		}

		public struct FILEINFO
		{
			public ACPError ERROR;
			public string[] FILE_NAMES;
		}

		public enum FILEMODE
		{
			MFS_ATTR_ANY = 0,
			MFS_ATTR_READ_ONLY = 1,
			MFS_ATTR_SYSTEM_FILE = 2,
			MFS_ATTR_HIDDEN_FILE = 3,
			MFS_ATTR_DIR_NAME = 4,
			MFS_ATTR_VOLUME_NAME = 5,
			MFS_ATTR_ARCHIVE = 6,
			FS_DIR_MODE_UNIX = 7,
			FS_DIR_MODE_MSDOS = 8,
			FS_DIR_MODE_FILENAME = 9
		}

		public enum FONTCONTENTTYPE
		{
			NOT_SPECIFIED = 0,
			TTF = 1
		}

		public struct FONTINFO
		{
			public ACPError ERROR;
			public string FONT_NAME;
			public FONTSTOREMODE FONT_STORE_MODE;
			public FONTCONTENTTYPE FONT_TYPE;
		}

		public enum FONTSTOREMODE
		{
			MEMORY = 0,
			SERIALFLASH = 1
		}

		/// <summary>
		/// Contents of a firmware zip package, one array per entry kind as sorted by
		/// FillFirmwareBytes; a zero-length array means the package has no such entry, and
		/// UpdateFirmware skips that step.
		/// </summary>
		public struct FirmwareBytes
		{
			public byte[] FONT;
			public byte[] FONT2;
			public byte[] FPGA;
			public byte[] FS;
			public byte[] MR;
			public byte[] PIC;
			public byte[] PICROHM;
			public byte[] REQUIRED;
			/// <summary>
			/// Sum of all image lengths except REQUIRED; used as the total in progress events.
			/// </summary>
			public int TotalBytes;
			public byte[] VERSION;
			/// <summary>
			/// Left null by FillFirmwareBytes; UpdatePrinterFirmware fills it with the
			/// configuration read from the printer before a full update.
			/// </summary>
			public Dictionary<CONFIGKEY, byte[]> Configuration;
		}

		public enum FontSlotSF
		{
			// SETFONTSLOT for setting the target slot
			NONE = 0,
			SLOT1 = 1,
			SLOT2 = 2
		}

		public enum IMAGEFORMAT
		{
			RAW = 0,
			PNG = 1,
			BMP = 2,
			BINARY = 3
		}

		public enum LABELCONTENTTYPE
		{
			RAW = 0,
			MLI01 = 1,
			MLI01_NOVARIABLECONFIRM = 2
		}

		public struct LABELINFO
		{
			public ACPError ERROR;
			public string LABEL_NAME;
			public ushort PRINTS_TO_PERFORM;
			public ushort PRINTS_PERFORMED;
		}

		//· Properties and commands

		/// <summary>
		///     Commands object for ACP commands
		/// </summary>
		private Commands _commands;

		/// <summary>
		/// Created on first access with this instance as owner and then reused; Configuration,
		/// Methods and Label below work the same way.
		/// </summary>
		public Commands Commands
		{
			get { return _commands ?? (_commands = new Commands(this)); }
		}

		/// <summary>
		///     Configuration object for configuration methods
		/// </summary>
		private Configuration _configuration;

		public Configuration Configuration
		{
			get { return _configuration ?? (_configuration = new Configuration(this)); }
		}

		/// <summary>
		///     Methods for further functionality, eg raw data printing
		/// </summary>
		private Methods _methods;

		public Methods Methods
		{
			get { return _methods ?? (_methods = new Methods(this)); }
		}

		/// <summary>
		///     Label method object for label print jobs
		/// </summary>
		private Label _label;

		public Label Label
		{
			get { return _label ?? (_label = new Label(this)); }
		}

		/// <summary>
		/// Set while Parse runs, so DataReceived and the wait loop in Send never start a second
		/// parse over the same queue.
		/// </summary>
		private bool _isParsing;
		/// <summary>
		/// Set for the whole of Send(IMessage). While it is set, DataReceived only queues bytes and
		/// the response wait loop in Send does the parsing.
		/// </summary>
		private bool _isSending;
		/// <summary>
		/// Set by Parse on NOTIFY_BOOTCOMPLETE; UpdateFSMR resets it before rebooting the printer
		/// and then waits up to 50 s for it.
		/// </summary>
		private readonly ManualResetEvent _bootCompleteWaitEvent = new ManualResetEvent(false);
		/// <summary>
		/// Signalled by DataReceived after every read that delivered bytes; WaitForAck waits on it
		/// during the bootloader exchange.
		/// </summary>
		private readonly ManualResetEvent _incomingBytes = new ManualResetEvent(false);
		/// <summary>
		/// Signalled by Parse when a response has been stored in _message. It is reset before every
		/// send so that a response to an earlier command cannot end the next wait.
		/// </summary>
		private readonly ManualResetEvent _responseWaitEvent = new ManualResetEvent(false);
		/// <summary>
		/// The last response Parse released; Send copies its bytes into the ResponseMessage it
		/// returns.
		/// </summary>
		private IMessage _message;
		public byte MaxSerializationElements = 100;
		/// <summary>
		/// Set by UpdateFSMR while the bootloader uses its own byte protocol, so no parse removes
		/// the single ACK bytes that WaitForAck looks for.
		/// </summary>
		private bool _parserDisabled;
		/// <summary>
		/// Payload byte count taken from the header found by Parse; it only means something while
		/// _readPayload is true.
		/// </summary>
		private int _payloadLength;
		private bool _readPayload;
		/// <summary>
		/// True while HandleMultipleResponses is gathering the parts of a split response, so Parse
		/// does not pass a partial reply to a waiting Send.
		/// </summary>
		private bool _suppressResponse;
		private string _webservicePass;
		private string _webserviceUser;
		public IConnection Connection;
		/// <summary>
		/// Total length announced by the first part of a split response.
		/// </summary>
		public uint MultiplePackageLength;
		/// <summary>
		/// The single byte that WaitForAck expects at the head of _staging as a positive bootloader
		/// reply.
		/// </summary>
		private const int ACK = 0x06;
		private const int NAK = 0x15;

		/// <summary>
		/// Block size, in bytes, used by SendFirmware when writing controller images through the
		/// bootloader.
		/// </summary>
		private const int FW_BLOCKSIZE = 4096;

		private Webservice.Webservice _webservice;

		public bool UseCaching { get; set; }

		/// <summary>
		/// Set to true by Open, Initialize and a successful Send, and to false by CloseDevice.
		/// </summary>
		public bool Idle { get; set; }
		public string WebserviceUrl { get; set; }

		public string ConnectionString { get; private set; }

		public bool IsConnected { get; set; }

		/// <summary>
		/// Updated by Parse from the HELLO, BOOTCOMPLETE, READY and IDLE notifications; Open resets
		/// it to Undefined.
		/// </summary>
		public PrinterState State { get; private set; }

		public CultureInfo Culture
		{
			// Reading the culture also copies the application culture onto the current thread as a
			// side effect.
			get
			{
				System.Threading.Thread.CurrentThread.CurrentUICulture = System.Windows.Forms.Application.CurrentCulture;
				System.Threading.Thread.CurrentThread.CurrentCulture = System.Windows.Forms.Application.CurrentCulture;
				return System.Windows.Forms.Application.CurrentCulture;
			}
			set
			{
				System.Windows.Forms.Application.CurrentCulture = value;
				System.Threading.Thread.CurrentThread.CurrentUICulture = value;
				System.Threading.Thread.CurrentThread.CurrentCulture = value;
			}
		}

		public delegate void LogEvent(object sender, string eventData);

		public event LogEvent OnLog;

		public delegate void PrinterEvent(object sender, IMessage eventData);

		public delegate void PrinterNotification(object sender, NOTIFICATIONID id, byte[] data, PrinterState previousState);

		/// <summary>
		/// Handlers receive caption, total and progress in that order; RaiseOnProgress reorders its
		/// own arguments to match.
		/// </summary>
		public delegate void PrinterProgress(object sender, string caption, int total, int progress);

		public event PrinterNotification OnNotification;
		public event PrinterEvent OnPacketRecieved;
		public event PrinterEvent OnNotificationRecieved;
		public event PrinterEvent OnStreamRecieved;
		public event PrinterEvent OnStreamEnd;
		public event PrinterEvent OnResponseRecieved;
		public event PrinterEvent OnCommandSend;
		public event PrinterEvent OnClosing;
		public event PrinterProgress OnProgress;

		/// <summary>
		/// Base folder for file logs; CheckFileLogPaths creates it together with its Responses
		/// subfolder.
		/// </summary>
		public static string FileLogPath = "";
		public static string CommandLogPath = "";

		public static List<string> UsedCommands = new List<string>();
		/// <summary>
		/// Chunk size, in bytes, for FPGA and font image transfers.
		/// </summary>
		public static int DefaultPacketSize = 4096;
		/// <summary>
		/// Upper limit for Commands.NOTIFICATIONS_LIST; Parse drops the oldest entry once the list
		/// grows past it.
		/// </summary>
		public static int MAX_NOTIFICATION_LIST_SIZE = 100;
		public static int LABEL_NAME_MAXLEN = 17;
		public static int FONT_NAME_MAXLEN = 28;

		/// <summary>
		/// Timeouts in milliseconds; 400000, for example, is 400 s. Send measures them from the
		/// last packet received, not from the moment the command was sent.
		/// </summary>
		public const int TIMEOUT_MS_ECHO = 4000;
		public const int TIMEOUT_MS_DEFAULT = 4000;
		public const int TIMEOUT_MS_LABEL_POSTVIEW = 12000;
		public const int TIMEOUT_MS_FILE_STORAGE_GET = 12000;
		public const int TIMEOUT_MS_FILE_STORAGE_PUT = 12000;
		public const int TIMEOUT_MS_FONT_STORAGE_GET = 12000;
		public const int TIMEOUT_MS_FPGA = 40000;
		public const int TIMEOUT_MS_DIAGNOSTICS = 40000;
		public const int TIMEOUT_MS_PIC = 30000;
		public const int TIMEOUT_MS_FONT_UPDATE = 100000;
		public const int TIMEOUT_MS_LABEL_LOAD = 180000;
		public const int TIMEOUT_MS_LABEL_LOAD_INTERNAL = 60000;
		public const int TIMEOUT_MS_FONT_LOAD = 180000;
		public const int TIMEOUT_MS_FONT_LOAD_INTERNAL = 180000;
		public const int TIMEOUT_MS_FILE_STORAGE_FREE = 300000;
		public const int TIMEOUT_MS_WAIT_IDLE = 400000;
		public const int TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK = 20000;

		public const int COMMAND_SEND_RETRIES = 1;

		/// <summary>
		///     API constructor
		/// </summary>
		public VELVIDEX(bool useCaching = false)
		{
			UseCaching = useCaching;
		}


		/// <summary>
		///     Open connection
		/// </summary>
		/// <param name="connectionstring">Connection string</param>
		/// <param name="webserviceUrl">if empty Webservice will not be used</param>
		/// <param name="webserviceUser">webservice user or default: "user"</param>
		/// <param name="webservicePassword">webservice password or default: "pass"</param>
		/// <returns></returns>
		public IConnection Open(string connectionstring, string webserviceUrl = "", string webserviceUser = "user", string webservicePassword = "pass")
		{
			// Connection and state flags are cleared first, so a failed open leaves IsConnected
			// false.
			IsConnected = false;
			State = PrinterState.Undefined;

			if (Connection != null)
			{
				Logger.Log("Attempt to re-open with non-null connection will most likely fail.");
			}
			Logger.Log("Open: " + connectionstring);
			// Transport choice: a string that starts with tcpip in any letter case gives TCP, a
			// path to an existing file gives the file connection, and anything else is treated as
			// a serial port.
			if (connectionstring.ToLower().StartsWith("tcpip", StringComparison.Ordinal))
			{
				Connection = new TCPConnection();
			}
			else if (File.Exists(connectionstring))
			{
				Connection = new FileConnection();
			}
			else
			{
				Connection = new SerialConnection();
			}

			// A fresh queue drops any bytes left from a previous connection before the receive
			// handler is attached.
			_staging = new ConcurrentQueue<byte>();
			ConnectionString = connectionstring;
			Connection.OutOfBandErrorEvent += OnOutOfBandError;
			Connection.DataReceived += DataReceived;

			// If the transport cannot open, null is returned; Connection stays set with its
			// handlers attached until CloseDevice clears it.
			if (!Connection.Open(connectionstring))
				return null;

			// Resets the parser and wait state so the first Send starts from a clean header
			// search.
			Initialize();

			// An empty URL keeps any WebserviceUrl from an earlier call, so ResetConnection, which
			// passes only the connection string, reuses it. The web service object is created only
			// once per instance.
			if (webserviceUrl != "")
			{
				WebserviceUrl = webserviceUrl;
			}
			if (!string.IsNullOrEmpty(WebserviceUrl) && _webservice == null)
			{
				_webserviceUser = webserviceUser;
				_webservicePass = webservicePassword;
				_webservice = new Webservice.Webservice();
				_webservice.InitWebService(this, WebserviceUrl, webserviceUser, webservicePassword);
			}

			IsConnected = Connection.IsConnected;
			Idle = true;

			return Connection;
		}



		/// <summary>
		///     Close connection
		/// </summary>
		public void CloseDevice(bool raiseOnClosingEvent = true)
		{
			// OnClosing is raised while Connection is still set, before the transport is closed.
			if (_webservice != null)
			{
				_webservice.CloseWebService();
			}
			_staging.Clear();
			if (raiseOnClosingEvent && OnClosing != null)
			{
				OnClosing(this, null);
			}
			// Failures while closing are only logged, and the instance is still marked as closed
			// below.
			try
			{
				Logger.Log("Close.");
				if (Connection != null)
				{
					Connection.Close();
				}
			}
			catch (Exception ex)
			{
				Logger.Log(ex, "", this);
			}
			Connection = null;
			IsConnected = false;
			Idle = false;
		}

		/// <summary>
		/// Resets the parser state, then closes and reopens the same connection string under a lock
		/// on the old connection. Every failure is swallowed, so callers must check IsConnected
		/// afterwards; Send calls this after a response timeout.
		/// </summary>
		public void ResetConnection()
		{
			Initialize();
			if (Connection != null)
			{
				lock (Connection)
				{
					try
					{
						CloseDevice(false);
					}
					catch (Exception)
					{
					}
					try
					{
						Open(ConnectionString);
					}
					catch (Exception)
					{
					}
				}
			}
		}

		/// <summary>
		/// Creates the log folder and its Responses subfolder when they are missing; any error is
		/// ignored.
		/// </summary>
		public static void CheckFileLogPaths()
		{
			try
			{
				if (!Directory.Exists(FileLogPath))
				{
					Directory.CreateDirectory(FileLogPath);
				}

				if (!Directory.Exists(FileLogPath + "\\Responses"))
				{
					Directory.CreateDirectory(FileLogPath + "\\Responses");
				}
			}
			catch (Exception)
			{
			}
		}

		private string FileLog(IMessage message)
		{
			return "";
		}

		/// <summary>
		///     Sends an ACP message using a timeout
		/// </summary>
		/// <param name="message">IMessage object</param>
		/// <param name="timeoutMs">timeout in milliseconds. Use 0 for default timeout of 4000 ms</param>
		/// <param name="awaitingResponse">Whether to wait for a response or not</param>
		/// <returns>Response message</returns>
		internal IMessage Send(IMessage message, int timeoutMs = 0, bool awaitingResponse = true)
		{
			// Waits for an earlier Send to clear _isSending. Each inner round lasts up to
			// timeoutMs, after which the outer loop checks the flag again.
			while (_isSending) //lock sending until done
			{
				var waitStopwatch = new Stopwatch();
				waitStopwatch.Start();
				while (waitStopwatch.Elapsed < TimeSpan.FromMilliseconds(timeoutMs))
				{
					Thread.Sleep(1);
					if (!_isSending)
					{
						break;
					}
				}
			}
			_isSending = true;
			try
			{
				if (OnCommandSend != null)
				{
					OnCommandSend(this, message);
				}

				EmptyMsgQueue();
				// The packet is written before the timeout gets its default, so with
				// awaitingResponse false the command goes out and null is returned at once.
				Send(message.GetBytes(), FileLog(message));


				if (!awaitingResponse)
				{
					_isSending = false;
					return null;
				}


				// A timeout of 0 means TIMEOUT_MS_DEFAULT, which is 4000 ms.
				if (timeoutMs == 0)
				{
					timeoutMs = TIMEOUT_MS_DEFAULT;
				}

				if (!IsConnected)
				{
					throw new APCException("Message send error: no connection");
				}
				// Polls every millisecond for a released response. It parses here itself because
				// DataReceived skips parsing while _isSending is set.
				var timer = new Stopwatch();
				timer.Start();
				while (timer.ElapsedMilliseconds < timeoutMs)
				{
					Thread.Sleep(1);
					if (_responseWaitEvent.WaitOne(1, false))
					{
						Idle = true;
						timer.Stop();
						_isSending = false;
						// A new ResponseMessage is built from the stored bytes for the caller.
						return new ResponseMessage(_message.GetBytes());
					}

					if (!_parserDisabled && !_isParsing)
					{
						// Any complete packet restarts the timer, so timeoutMs limits the silence
						// between packets rather than the whole exchange; a split response with
						// many parts may take longer than timeoutMs in total.
						if (Parse())
						{
							timer.Reset();
							timer.Start();
						}
					}
				}
				_isSending = false;
				timer.Stop();
			}
			catch (Exception ex)
			{
				_isSending = false;
				Logger.Log(ex, "", this);
				Initialize(); //reset internal comunication parameter
				throw new APCException("Message send error: " + ex.Message, ex);
			}
			_isSending = false;
			// Reaching this point means the timer ran out with no response: the connection is
			// reopened and an APCException naming the command is thrown.
			var cmdName = "";
			if (message.GetType() == typeof(CommandMessage))
			{
				cmdName = ((CommandMessage)message).Command.PLAIN;
			}

			ResetConnection();

			throw new APCException("No response received in " + timeoutMs + "ms " + cmdName);
		}

		private void EmptyMsgQueue()
		{
		}

		/// <summary>
		/// Returns the receive side to its start state: header search, empty queue, no payload
		/// pending, no split response being gathered, and the response event cleared.
		/// </summary>
		internal void Initialize()
		{
			lock (_staging)
			{
				Idle = true;
				_parserDisabled = false;
				_incomingBytes.Reset();
				_staging.Clear();
				_readPayload = false;
				_isSending = false;
				_isParsing = false;
				_waitMagic = true;
				_suppressResponse = false;
				_responseWaitEvent.Reset();
			}
		}

		/// <summary>
		/// Wraps a raw payload into a packet with the magic byte, zero flags and the payload
		/// length, and writes it to the connection.
		/// </summary>
		internal void Send(byte[] payLoad, string fileName = "")
		{
			// BitConverter uses host byte order; on a little-endian machine a 300-byte payload
			// gives low 0x2C and high 0x01. Only these two bytes go into the header, so the length
			// field holds at most 65535.
			var lengthBytes = BitConverter.GetBytes(payLoad.Length);
			var pd = new PacketData
			{
				Magic = (byte)(0x80 + Packet.ProtocolNumber),
				Flags = 0,
				LengthLow = lengthBytes[0],
				LengthHigh = lengthBytes[1],
				Payload = payLoad
			};
			var packet = new Packet(pd);
			var packetBytes = packet.GetBytes();
			// Clearing the response event before writing keeps an earlier, unconsumed response
			// from satisfying the wait that follows.
			if (_responseWaitEvent != null)
			{
				_responseWaitEvent.Reset();
			}
			// With no connection the packet is dropped without notice.
			if (Connection != null)
			{
				Connection.Send(packetBytes);
			}
		}

		/// <summary>
		/// Runs on the connection's receive event. It moves all available bytes into _staging and
		/// signals _incomingBytes, then parses unless a parse is running, a Send is waiting or the
		/// parser is disabled.
		/// </summary>
		private void DataReceived(object sender, EventArgs e)
		{
			if (Connection == null)
				return;
			try
			{
				var len = Connection.AvailableBytes;
				// It also parses with nothing new to read when at least a header's worth of bytes
				// is already queued, so a packet left over from an earlier call can still
				// complete.
				if (len > 0 || _staging.Count >= HEADER_LENGHT)
				{
					if (len > 0)
					{
						var readBuf = new byte[len];
						Connection.Read(ref readBuf, 0);

						if (readBuf.Length >= 0)
						{
							foreach (var b in readBuf)
							{
								_staging.Enqueue(b);
							}
							_incomingBytes.Set();
						}
					}

					if (!_parserDisabled && !_isParsing && !_isSending)
					{
						Parse();
					}
				}
			}
			catch (Exception ex)
			{
				_staging.Clear();
				Logger.Log(ex, "", this);
			}
		}

		/// <summary>
		/// Takes at most one packet from _staging per call, in two phases kept across calls by
		/// _waitMagic and _readPayload: first find the magic byte and read the header, then wait
		/// until the whole payload is queued. Returns true when a packet was taken, which Send uses
		/// to restart its timer.
		/// </summary>
		private bool Parse()
		{
			var hasPacket = false;
			_isParsing = true;

			var bytesAvailable = _staging.Count >= HEADER_LENGHT;

			// read buffer until magic found
			PacketData pd;
			pd = new PacketData();
			if (_waitMagic && bytesAvailable)
			{
				pd = new PacketData();
				var i = 0;
				// Scans a snapshot of the queue; bytes that arrive during the scan are seen on the
				// next call.
				var bytes = _staging.ToList();
				foreach (var d in bytes)
				{
					if (d == 0x80 + Packet.ProtocolNumber && _waitMagic && !_readPayload && bytes.Count >= HEADER_LENGHT)
					{
						pd.Magic = (byte)(0x80 + Packet.ProtocolNumber);
						// The header is taken only when all four header bytes behind the magic
						// byte are present. Otherwise the search is retried on the next call.
						// Stray bytes ahead of the magic byte are dropped, so the packet starts
						// the queue.
						if (bytes.Count > i + HEADER_LENGHT - 1)
						{
							pd.Flags = bytes[i + 1];
							pd.LengthHigh = bytes[i + 2];
							pd.LengthLow = bytes[i + 3];

							// Big-endian length: header bytes 0x01 and 0x2C give 256 + 44 = 300,
							// so 304 bytes must be queued before the payload phase completes.
							_payloadLength = (pd.LengthHigh * 256) + pd.LengthLow;

							_waitMagic = false;
							_readPayload = true;
							// Drops the i bytes ahead of the magic byte; the header itself stays
							// at the head of the queue for the payload phase.
							while (i-- > 0)
							{
								_staging.Dequeue();
							}
							break;
						}
					}
					i++;
				}
			}

			// read buffer until magic packet found
			if (!_waitMagic && _readPayload)
			{
				var packetStageBytes = _staging.ToList();
				// Waits for header plus payload; until both are queued the call returns false and
				// leaves the queue alone.
				if (packetStageBytes.Count >= HEADER_LENGHT + _payloadLength)
				{
					// The payload is the bytes after the four header bytes; header and payload are
					// then dequeued together.
					pd.Payload = _staging.ToArray().Skip(HEADER_LENGHT).Take(_payloadLength).ToArray();

					var packet = new Packet(pd);
					for (var deqCount = 0; deqCount < HEADER_LENGHT + _payloadLength; deqCount++)
					{
						_staging.Dequeue();
					}

					var message = packet.Message;
					// A packet that yields no message is still removed from the queue, and parsing
					// restarts with a header search.
					if (message != null) // PACKAGE FOUND!
					{
						hasPacket = true;

						// Every message is processed and reported to OnPacketRecieved and the log
						// before any handling that depends on its type.
						message.ProcessMessage();

						if (OnPacketRecieved != null)
						{
							OnPacketRecieved(this, message);
						}

						RaiseLogEvent(Logger.Log(message, Logger.FileLogMode.IN));

						if (message.Messagetype == MESSAGETYPES.NOTIFICATION)
						{
							var currentNotification = (NOTIFICATIONID)((NotificationMessage)message).Notification.NOTIFICATION_ID;

							switch (currentNotification)
							{
								case NOTIFICATIONID.NOTIFY_HELLO:
									State = PrinterState.Hello;
									break;
								// The 2 s pause runs inside Parse, before UpdateFSMR's wait is
								// released and before State changes.
								case NOTIFICATIONID.NOTIFY_BOOTCOMPLETE:
									{
										Thread.Sleep(2000);
										_bootCompleteWaitEvent.Set();
										State = PrinterState.BootComplete;
										break;
									}
								case NOTIFICATIONID.NOTIFY_READY:
									State = PrinterState.Ready;
									break;
								case NOTIFICATIONID.NOTIFY_IDLE:
									State = PrinterState.Idle;
									break;

								default:
									break;
							}

							// State has already been updated for this notification when it is
							// passed as the last argument.
							if (OnNotification != null)
							{
								OnNotification(this,
									(NOTIFICATIONID)((NotificationMessage)message).Notification.NOTIFICATION_ID,
									((NotificationMessage)message).Notification.DATA, State);
							}

							// The notification history keeps at most MAX_NOTIFICATION_LIST_SIZE
							// entries; with a limit of 100, the 101st add removes the first entry.
							Commands.NOTIFICATIONS_LIST.Add(message);
							lock (Commands.NOTIFICATIONS_LIST)
							{
								if (Commands.NOTIFICATIONS_LIST.Count > MAX_NOTIFICATION_LIST_SIZE)
								{
									Commands.NOTIFICATIONS_LIST.RemoveAt(0);
								}
							}

							if (OnNotificationRecieved != null)
							{
								OnNotificationRecieved(this, message);
							}
						}

						if (OnStreamRecieved != null && message.Messagetype == MESSAGETYPES.STREAM)
						{
							OnStreamRecieved(this, message);
						}
						// A stream packet with data also raises OnStreamEnd, after
						// OnStreamRecieved.
						if (OnStreamEnd != null && message.Messagetype == MESSAGETYPES.STREAM && ((StreamMessage)message).GetData().Length != 0)
						{
							OnStreamEnd(this, message);
						}

						if (message.Messagetype == MESSAGETYPES.RESPONSE)
						{
							// May replace message with the assembled reply of a split response, or
							// set _suppressResponse so that a partial reply is held back.
							HandleMultipleResponses(ref message);
							if (!_suppressResponse)
							{
								// Storing the message and setting the event releases the wait loop
								// in Send.
								_message = message;
								_responseWaitEvent.Set();
								if (OnResponseRecieved != null)
								{
									OnResponseRecieved(this, message);
								}
							}
						}
					}
					// Back to header search for the next packet.
					_readPayload = false;
					_waitMagic = true;
				}
			}
			_isParsing = false;

			return hasPacket;
		}

		/// <summary>
		/// Assembles a split response. Each part's data starts with a 2-byte packet number, a
		/// 4-byte total length and a 4-byte offset, each read high byte first on a little-endian
		/// host because of the Reverse calls, and the content follows from byte 10. Parts are
		/// gathered in _multiplePacketsData while _suppressResponse keeps them from Send, and once
		/// the gathered content reaches the total, a single response is built to replace them.
		/// </summary>
		private void HandleMultipleResponses(ref IMessage message)
		{
			if (message.HasMultipleResponse())
			{
				_suppressResponse = true;
				var sm = new ResponseMessage(message.GetBytes());
				var data = sm.GetData();
				// Data shorter than 4 bytes, or of 4 to 9 bytes, cannot carry the part header and
				// passes through as a plain response.
				if (data.Length >= 4)
				{
					if (data.Length > 9)
					{
						var packetNoBytes = new[]
						{
							data[0], data[1]
						};
						var totalLengthBytes = new[]
						{
							data[2], data[3], data[4], data[5]
						};
						var offsetBytes = new[]
						{
							data[6], data[7], data[8], data[9]
						};

						var packetNo = BitConverter.ToUInt16(packetNoBytes.Reverse().ToArray(), 0);
						var totalLength = BitConverter.ToUInt32(totalLengthBytes.Reverse().ToArray(), 0);
						var offset = BitConverter.ToUInt32(offsetBytes.Reverse().ToArray(), 0);

						// A nonzero packet number stops the gathering and lets this reply through
						// unchanged.
						if (packetNo > 0)
						{
							_suppressResponse = false;
							_multiplePacketsData.Clear();
							return;
						}
						// An offset of 0 starts a new assembly and records the announced total.
						if (offset == 0)
						{
							// first packet
							_multiplePacketsData.Clear();
							MultiplePackageLength = totalLength;
						}

						if (sm.Response.COMMAND_ID == ((ResponseMessage)message).Response.COMMAND_ID)
						{
							_multiplePacketsData.AddRange(data.Skip(10));
							if (OnStreamRecieved != null)
							{
								OnStreamRecieved(this, message);
							}
							// Clearing the event keeps Send waiting for the remaining parts; Parse
							// still reports each part as a packet, and that restarts Send's timer.
							_responseWaitEvent.Reset();

							// Example: a total of 10000 sent as parts of 4000, 4000 and 2000 bytes
							// completes on the third part, when 10000 bytes have been gathered.
							if (_multiplePacketsData.ToArray().Length >= totalLength)
							{
								_suppressResponse = false;
								// The assembled reply keeps the part layout: packet number 0, the
								// gathered length high byte first, offset 0, then all the content.
								// For 10000 bytes the length bytes are 00 00 27 10 on a
								// little-endian host.
								var recdata = new List<byte>();
								recdata.AddRange(BitConverter.GetBytes(Convert.ToUInt16(0)));
								recdata.AddRange(BitConverter.GetBytes(Convert.ToUInt32(_multiplePacketsData.ToArray().Length)).Reverse());
								recdata.AddRange(BitConverter.GetBytes(Convert.ToUInt32(0)));
								recdata.AddRange(_multiplePacketsData.ToArray());
								sm.Response.DATA = recdata.ToArray();

								message = sm;

								//last packet
								if (OnStreamEnd != null)
								{
									OnStreamEnd(this, message);
								}
								_multiplePacketsData.Clear();
							}
						}
						else
						{
							_suppressResponse = false;
							_multiplePacketsData.Clear();
						}
					}
					else
					{
						_suppressResponse = false;
						_multiplePacketsData.Clear();
					}
				}
				else
				{
					_suppressResponse = false;
					_multiplePacketsData.Clear();
				}
			}
			else
			{
				_multiplePacketsData.Clear();
			}
		}

		public event EventHandler<OutOfBandErrorEventArgs> OutOfBandErrorOccured;

		/// <summary>
		/// Logs a transport error raised outside any request and forwards it to
		/// OutOfBandErrorOccured.
		/// </summary>
		private void OnOutOfBandError(object sender, OutOfBandErrorEventArgs eventArgs)
		{
			Logger.Log(eventArgs.ErrorState as Exception, "Out of band error. API state invalid", this);
			if (OutOfBandErrorOccured != null)
				OutOfBandErrorOccured(this, eventArgs);
		}

		/// <summary>
		/// Looks up a localized resource string; a missing, empty or failing lookup returns the key
		/// itself.
		/// </summary>
		public static string GetString(string key, CultureInfo culture)
		{
			string value = key;
			try
			{
				value = Quavedex.VELVIDEX.APCResources.APCRes.ResourceManager.GetString(key, culture);
			}
			catch (Exception)
			{
			}
			if (string.IsNullOrEmpty(value))
			{
				value = key;
			}
			return value;
		}
		/// <summary>
		/// An empty string from Logger.Log means the entry is not for logging, and no OnLog event
		/// is raised.
		/// </summary>
		public void RaiseLogEvent(string log)
		{
			if (log != "")  //empty filename -> not for logging
			{
				if (OnLog != null)
				{
					OnLog(this, log);
				}
			}
		}
		#region firmware

		/// <summary>
		///     Updates the given firmware package
		/// </summary>
		/// <param name="firmwareFile">firmware file</param>
		/// <param name="action">update action</param>
		/// <returns></returns>
		public bool UpdatePrinterFirmware(string firmwareFile, bool reboot = true, Action action = Action.NONE, bool reset = true)
		{
			// Reads the zip package. Unless only the FSMR step is requested, the package's
			// required version is checked first, and a mismatch ends the update with an
			// APCException.
			var firmware = FillFirmwareBytes(firmwareFile);
			if (action != Action.FSMR)
			{
				var minFirmware = CheckInstalledFirmware(firmware);
				if (minFirmware != "")
				{
					throw new APCException("Minimum firmware version for this update: " + minFirmware);
				}

				// With reboot set and both controller images present, the current configuration is
				// read key by key into the package, so the CONFIGURATION step can write it back
				// after the controllers are reflashed. Keys that fail to read are skipped, and any
				// other failure here is ignored.
				if (reboot)
				{
					try
					{
						if (firmware.FS.Length != 0 && firmware.MR.Length != 0)
						{
							var savedConfiguration = new Dictionary<CONFIGKEY, byte[]>();

							foreach (var tmpKey in Methods.CONFIG_LISTKEYS())
							{
								try
								{
									savedConfiguration.Add(tmpKey, Commands.CONFIG_GET(tmpKey).GetData());
								}
								catch (Exception)
								{
								}
							}
							firmware.Configuration = savedConfiguration;
							// disable auto updates 
							if (Commands.CheckConfigKey(CONFIGKEY.AUTO_READY.ToString()))
							{
								// Writing a single zero byte switches each automatic mode off, and
								// only for keys the printer reports as known.
								Commands.CONFIG_SET(CONFIGKEY.AUTO_READY, new byte[1]);
							}
							if (Commands.CheckConfigKey(CONFIGKEY.AUTO_START.ToString()))
							{
								Commands.CONFIG_SET(CONFIGKEY.AUTO_START, new byte[1]);
							}
							if (Commands.CheckConfigKey(CONFIGKEY.AUTO_PRINT.ToString()))
							{
								Commands.CONFIG_SET(CONFIGKEY.AUTO_PRINT, new byte[1]);
							}
							if (Commands.CheckConfigKey(CONFIGKEY.AUTO_INIT.ToString()))
							{
								Commands.CONFIG_SET(CONFIGKEY.AUTO_INIT, new byte[1]);
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}

			// NONE runs the full chain from FSMR with quit false. Any other action starts at that
			// step with quit true, which stops the chain only after FSMR, VERSION or
			// CONFIGURATION; FPGA and the steps after it always run to the end, so FPGA also runs
			// FONT, FONT2 and the PIC steps.
			var progress = 0;
			return action != Action.NONE
				? UpdateFirmware(firmware, ref progress, action, true, reset)
				: UpdateFirmware(firmware, ref progress, Action.FSMR, false);
		}

		/// <summary>
		/// Returns an empty string when the update may proceed, otherwise a text explaining the
		/// unmet requirement. The installed version is the last line of the version information;
		/// its part before the first '-' is compared, and a "-1024K" suffix must match the
		/// package's. An installed "MLI" skips the check.
		/// </summary>
		private string CheckInstalledFirmware(FirmwareBytes firmware)
		{
			try
			{
				var is1024 = false;
				// is1024 is true when the second '-' part of the package version is 1024K, as in
				// 3.1-1024K.
				if (Encoding.UTF8.GetString(firmware.VERSION).Split('-').Length > 1)
				{
					is1024 = Encoding.UTF8.GetString(firmware.VERSION).Split('-')[1] == "1024K";
				}
				// A package without a required entry gives an empty string here, and the whole
				// check is skipped.
				var requiredVersion = Encoding.UTF8.GetString(firmware.REQUIRED).Split('-')[0];
				if (!string.IsNullOrEmpty(requiredVersion))
				{
					// The installed version is the last line of the version text returned by the
					// printer.
					var installedVers = Methods.GET_VERSION_INFORMATION().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Last();
					if (installedVers == "MLI")
					{
						// printer not initialized -> skip check
						return "";
					}
					if (is1024 && installedVers.Split('-').Length > 1 && installedVers.Split('-')[1] != "1024K")
					{
						return "no 1024K firmware found in printer";
					}
					if (!is1024 && installedVers.Split('-').Length > 1 && installedVers.Split('-')[1] == "1024K")
					{
						return "512K firmware package is required";
					}

					// Versions are compared as numbers with float.Parse, '.' being the separator.
					// Required "2.5" against installed "2.40" is 2.5 > 2.4, so the update is
					// refused. A parse failure surfaces as "Error getting installed versions".
					if (float.Parse(requiredVersion.Split('-')[0], CultureInfo.InvariantCulture) > float.Parse(installedVers.Split('-')[0], CultureInfo.InvariantCulture))
					{
						return requiredVersion + " (installed: " + installedVers + ")";
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Log(ex, "", this);
				throw new APCException("Error getting installed versions");
			}

			return "";
		}

		/// <summary>
		/// Unpacks the zip into one buffer per image kind, chosen by the lower-case start of each
		/// entry name: required, version, re_, pic_, picr_, fpga_, fs_, font_ and font2_. No prefix
		/// is the start of another, so picr_ entries never land in PIC. If the file does not exist
		/// every array stays null; a zip that cannot be read raises APCException.
		/// </summary>
		private FirmwareBytes FillFirmwareBytes(string firmwareFile)
		{
			var fwBytes = new FirmwareBytes();
			if (File.Exists(firmwareFile))
			{
				var msVersion = new MemoryStream();
				var msRequired = new MemoryStream();
				var msFreescale = new MemoryStream();
				var msFpga = new MemoryStream();
				var msFs = new MemoryStream();
				var msPic = new MemoryStream();
				var msPicRohm = new MemoryStream();
				var msFont = new MemoryStream();
				var msFont2 = new MemoryStream();

				if (File.Exists(firmwareFile))
				{
					try
					{
						using (var rtZip = Ionic.Zip.ZipFile.Read(firmwareFile))
						{
							foreach (var rtEntry in rtZip.Entries)
							{
								if (rtEntry.FileName.ToLower().StartsWith("required", StringComparison.Ordinal))
								{
									rtEntry.Extract(msRequired);
									msRequired.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("version", StringComparison.Ordinal))
								{
									rtEntry.Extract(msVersion);
									msVersion.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("re_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msFreescale);
									msFreescale.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("pic_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msPic);
									msPic.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("picr_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msPicRohm);
									msPicRohm.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("fpga_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msFpga);
									msFpga.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("fs_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msFs);
									msFs.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("font_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msFont);
									msFont.Position = 0;
								}
								if (rtEntry.FileName.ToLower().StartsWith("font2_", StringComparison.Ordinal))
								{
									rtEntry.Extract(msFont2);
									msFont2.Position = 0;
								}
							}
						}
					}
					catch (Exception ex)
					{
						Logger.Log(ex, "", this);
						throw new APCException("Invalid FirmwareFile " + firmwareFile);
					}
				}


				// Entries missing from the zip give zero-length arrays here, which later steps
				// treat as absent.
				var requiredBytes = new byte[msRequired.Length];
				msRequired.Read(requiredBytes, 0, (int)msRequired.Length);
				var versionBytes = new byte[msVersion.Length];
				msVersion.Read(versionBytes, 0, (int)msVersion.Length);
				var fsBytes = new byte[msFs.Length];
				msFs.Read(fsBytes, 0, (int)msFs.Length);
				var mrBytes = new byte[msFreescale.Length];
				msFreescale.Read(mrBytes, 0, mrBytes.Length);
				var fpgaBytes = new byte[msFpga.Length];
				msFpga.Read(fpgaBytes, 0, fpgaBytes.Length);
				var picBytes = new byte[msPic.Length];
				msPic.Read(picBytes, 0, (int)msPic.Length);
				var picRohmBytes = new byte[msPicRohm.Length];
				msPicRohm.Read(picRohmBytes, 0, (int)msPicRohm.Length);
				var fontBytes = new byte[msFont.Length];
				msFont.Read(fontBytes, 0, (int)msFont.Length);
				var font2Bytes = new byte[msFont2.Length];
				msFont2.Read(font2Bytes, 0, (int)msFont2.Length);
				fwBytes.TotalBytes = fsBytes.Length + mrBytes.Length + fpgaBytes.Length + picBytes.Length + picRohmBytes.Length + fontBytes.Length
					+ font2Bytes.Length + versionBytes.Length; //totalbytes for all firmware packages
				fwBytes.FS = fsBytes;
				fwBytes.MR = mrBytes;
				fwBytes.FPGA = fpgaBytes;
				fwBytes.PIC = picBytes;
				fwBytes.PICROHM = picRohmBytes;
				fwBytes.FONT = fontBytes;
				fwBytes.FONT2 = font2Bytes;
				fwBytes.VERSION = versionBytes;
				fwBytes.REQUIRED = requiredBytes;
			}
			return fwBytes;
		}

		/// <summary>
		/// Runs one update step and, through recursion, the steps after it. The full order is FSMR,
		/// VERSION, then CONFIGURATION when both controller images are present or else straight to
		/// FPGA, then FONT, FONT2, PICROHM and finally PIC unless the head type is TPH_NE3002.
		/// Every step other than FSMR first sends STOP. A failing image step offers a retry dialog;
		/// if the user declines it reports false, but the chain still goes on.
		/// </summary>
		private bool UpdateFirmware(FirmwareBytes firmware, ref int progress, Action action = Action.FSMR, bool quit = false, bool reset = true)
		{
			var ret = true;
			if (action != Action.FSMR)
			{
				Commands.STOP(true);
			}

			switch (action)
			{
				case Action.FSMR:
					// Flashing the controllers needs both images; with either one missing this
					// step sends nothing and passes on to VERSION.
					if (firmware.FS.Length != 0 && firmware.MR.Length != 0)
					{
						ret = UpdateFSMR(firmware.FS, firmware.MR, ref progress, firmware.TotalBytes, reset);
					}

					if (!quit)
					{
						ret &= UpdateFirmware(firmware, ref progress, Action.VERSION, quit, true);
					}
					break;
				case Action.VERSION:
					if (firmware.VERSION.Length != 0)
					{
						ret &= UpdateFirmwareString(Encoding.UTF8.GetString(firmware.VERSION), ref progress, firmware.TotalBytes);
					}

					if (!quit)
					{
						ret &= firmware.FS.Length != 0 && firmware.MR.Length != 0
							? UpdateFirmware(firmware, ref progress, Action.CONFIGURATION, false, true)
							: UpdateFirmware(firmware, ref progress, Action.FPGA, false, true);
					}
					break;
				case Action.CONFIGURATION:
					if (firmware.Configuration != null && firmware.Configuration.Count > 0)
					{
						ret &= UpdateConfiguration(firmware.Configuration, ref progress, firmware.TotalBytes);
					}

					if (!quit)
					{
						ret &= UpdateFirmware(firmware, ref progress, Action.FPGA, false, true);
					}
					break;
				case Action.FPGA:
					if (firmware.FPGA.Length != 0)
					{
						var retry = true;
						// Each attempt restarts from the progress value saved before the first
						// one, so retries do not count bytes twice. The message of a thrown error
						// is shown in the dialog, and answering No ends the retries with false.
						var savedProgress = progress;
						while (retry)
						{
							var error = "";
							progress = savedProgress;
							try
							{
								ret = UpdateFPGA(firmware.FPGA, ref progress, firmware.TotalBytes);
							}
							catch (Exception ex)
							{
								error = ex.Message;
								ret = false;
							}
							if (!ret)
							{
								var emsg = new YesNoMessage(APCResources.APCRes.FirmwareUpdateError + " (" + error + ")"
									+ Environment.NewLine + APCResources.APCRes.Retry);
								if (emsg.ShowDialog() == System.Windows.Forms.DialogResult.No)
								{
									retry = false;
									ret = false;
								}
							}
							else
							{
								retry = false;
							}
						}
					}
					ret &= UpdateFirmware(firmware, ref progress, Action.FONT, false, true);
					break;
				case Action.FONT:
					if (firmware.FONT.Length != 0)
					{
						var retry = true;
						var savedProgress = progress;
						while (retry)
						{
							progress = savedProgress;
							var error = "";
							try
							{
								ret = UpdateFont(firmware.FONT, ref progress, firmware.TotalBytes, "", FontSlotSF.SLOT1);
							}
							catch (Exception ex)
							{
								error = ex.Message;
								ret = false;
							}
							if (!ret)
							{
								var emsg = new YesNoMessage(APCResources.APCRes.FirmwareUpdateError + " (" + error + ")"
									+ Environment.NewLine + APCResources.APCRes.Retry);
								if (emsg.ShowDialog() == System.Windows.Forms.DialogResult.No)
								{
									retry = false;
									ret = false;
								}
							}
							else
							{
								retry = false;
							}
						}
					}
					ret &= UpdateFirmware(firmware, ref progress, Action.FONT2, false, true);
					break;
				case Action.FONT2:
					if (firmware.FONT2.Length != 0)
					{
						var retry = true;
						var savedProgress = progress;
						while (retry)
						{
							var error = "";
							progress = savedProgress;
							try
							{
								ret = UpdateFont(firmware.FONT2, ref progress, firmware.TotalBytes, "", FontSlotSF.SLOT2);
							}
							catch (Exception ex)
							{
								error = ex.Message;
								ret = false;
							}
							if (!ret)
							{
								var emsg = new YesNoMessage(APCResources.APCRes.FirmwareUpdateError + " (" + error + ")"
									+ Environment.NewLine + APCResources.APCRes.Retry);
								if (emsg.ShowDialog() == System.Windows.Forms.DialogResult.No)
								{
									retry = false;
									ret = false;
								}
							}
							else
							{
								retry = false;
							}
						}
					}
					ret &= UpdateFirmware(firmware, ref progress, Action.PICROHM, false, true);
					break;
				case Action.PICROHM:
					// The PICROHM image is sent only when the first byte of the TPH_TYPE device
					// info is TPH_NE3002. For any other head type the PIC step runs instead; for
					// TPH_NE3002 the chain ends here.
					var isRohm = false;
					CheckPrinterConnection();
					var data = Methods.DEVICE_INFO_GET(DEVICEINFOKEY.TPH_TYPE);
					if (data.Length > 0)
					{
						if (data[0] == (int)TPH_TYPE.TPH_NE3002)
						{
							isRohm = true;
						}
					}
					if (firmware.PICROHM.Length != 0 && isRohm)
					{
						var retry = true;
						var savedProgress = progress;
						while (retry)
						{
							progress = savedProgress;
							var error = "";
							try
							{
								ret = UpdatePIC(firmware.PICROHM, ref progress, firmware.TotalBytes, true);
							}
							catch (Exception ex)
							{
								error = ex.Message;
								ret = false;
							}
							if (!ret)
							{
								var emsg = new YesNoMessage(APCResources.APCRes.FirmwareUpdateError + " (" + error + ")"
									+ Environment.NewLine + APCResources.APCRes.Retry);
								if (emsg.ShowDialog() == System.Windows.Forms.DialogResult.No)
								{
									retry = false;
									ret = false;
								}
							}
							else
							{
								retry = false;
							}
						}
					}
					if (!isRohm)
					{
						ret &= UpdateFirmware(firmware, ref progress, Action.PIC, false, true);
					}
					break;
				case Action.PIC:
					if (firmware.PIC.Length != 0)
					{
						var retry = true;
						var savedProgress = progress;
						while (retry)
						{
							progress = savedProgress;
							var error = "";
							try
							{
								ret = UpdatePIC(firmware.PIC, ref progress, firmware.TotalBytes);
							}
							catch (Exception ex)
							{
								error = ex.Message;
								ret = false;
							}
							if (!ret)
							{
								var emsg = new YesNoMessage(APCResources.APCRes.FirmwareUpdateError + " (" + error + ")"
									+ Environment.NewLine + APCResources.APCRes.Retry);
								if (emsg.ShowDialog() == System.Windows.Forms.DialogResult.No)
								{
									retry = false;
									ret = false;
								}
							}
							else
							{
								retry = false;
							}
						}
					}
					// The last step reports total of total so a progress display reaches its end,
					// then pauses 200 ms after the event.
					if (OnProgress != null)
					{
						try
						{
							OnProgress(this, "", firmware.TotalBytes, firmware.TotalBytes);
							Thread.Sleep(200);
						}
						catch (Exception ex)
						{
							Logger.Log(ex, "", this);
						}
					}
					break;
				default:
					throw new ArgumentOutOfRangeException("firmware action not defined");
			}
			return ret;
		}

		/// <summary>
		/// Writes each saved key back, with 100 ms between writes. A key that fails to write is
		/// skipped, so the method returns true even when some settings were not restored.
		/// </summary>
		private bool UpdateConfiguration(Dictionary<CONFIGKEY, byte[]> configuration, ref int progress, int totalBytes)
		{
			CheckPrinterConnection();
			try
			{
				foreach (var config in configuration)
				{
					try
					{
						RaiseOnProgress("Firmware update" + Environment.NewLine + "Settings...", progress, totalBytes);
						Commands.CONFIG_SET(config.Key, config.Value);
						Thread.Sleep(100);
					}
					catch (Exception)
					{
					} // eat exception, because setting might not exists after a firmware downgrade
				}
				return true;
			}
			catch (Exception ex)
			{
				throw new APCException("SendFirmware configuration failed " + Environment.NewLine + ex.Message);
			}
		}

		/// <summary>
		/// Writes the version text and reads it back. A write or comparison failure inside is
		/// swallowed, so only an empty version or a failed connection check makes this throw.
		/// </summary>
		private bool UpdateFirmwareString(string version, ref int progress, int total)
		{
			CheckPrinterConnection();
			try
			{
				RaiseOnProgress("Firmware update" + Environment.NewLine + "Version: " + version, progress, total);
				if (string.IsNullOrEmpty(version))
				{
					throw new ArgumentNullException("no version information");
				}
				try
				{
					if (!Methods.SET_VERSION_INFORMATION(version))
					{
						throw new APCException("Version update failed");
					}

					var chk = Methods.GET_VERSION_INFORMATION(true);
					if (version != chk)
					{
						throw new APCException("Version update check failed");
					}
				}
				catch (Exception)
				{
				}
				return true;
			}
			catch (Exception ex)
			{
				throw new APCException("SendFirmware " + version + " failed " + Environment.NewLine + ex.Message);
			}
		}

		/// <summary>
		///     Updates the FPGA of the printer
		/// </summary>
		/// <param name="fpgaBytes"></param>
		/// <param name="progress"> </param>
		/// <param name="totalBytes"> </param>
		/// <returns>true if successful/false if not successful</returns>
		public bool UpdateFPGA(byte[] fpgaBytes, ref int progress, int totalBytes)
		{
			try
			{
				if (fpgaBytes == null)
				{
					throw new ArgumentNullException("FPGA bytes");
				}
				if (fpgaBytes.Length < 1)
				{
					throw new ArgumentException("FPGA data buffer was empty", "fpgaBytes");
				}

				// One CRC over the whole image is sent with every chunk, together with the total
				// length and the offset of that chunk.
				var crc = new CRC();
				var checksum = crc.Get(fpgaBytes);

				// Groups bytes by index / DefaultPacketSize; a 10000-byte image gives chunks of
				// 4096, 4096 and 1808 bytes at offsets 0, 4096 and 8192.
				var chunksOfBytes = Enumerable.Range(0, fpgaBytes.Length)
					.GroupBy(index => index / DefaultPacketSize, index => fpgaBytes[index]);

				var cummulativeLength = 0;

				foreach (var chunkOfBytes in chunksOfBytes)
				{
					RaiseOnProgress("Firmware update" + Environment.NewLine + "FPGA... ", progress, totalBytes);
					var responseMessage = Commands.FPGA_UPDATE(checksum,
						(uint)fpgaBytes.Length,
						(uint)cummulativeLength,
						chunkOfBytes.ToArray(),
						timeoutMs: TIMEOUT_MS_FPGA);
					// A response carrying any error id stops the transfer, and the outer catch
					// rewraps the error as Send FPGA failed.
					if (!string.IsNullOrEmpty(responseMessage.Error.ErrorId))
					{
						throw new APCException("FPGA_UPDATE not received (" + responseMessage.Error.ErrorText + ")");
					}

					cummulativeLength += chunkOfBytes.Count();
					progress = progress + chunkOfBytes.Count();
				}

				return true;
			}
			catch (Exception ex)
			{
				throw new APCException("Send FPGA failed " + Environment.NewLine + ex.Message);
			}
		}

		/// <summary>
		///     Updates the glyph fonts of the printer
		/// </summary>
		public bool UpdateFont(byte[] fontBytes, ref int progress, int totalBytes, string fontNamePrinter = "", FontSlotSF slot = FontSlotSF.NONE)
		{
			try
			{
				if (fontBytes == null)
				{
					throw new ArgumentNullException("fontBytes");
				}
				if (fontBytes.Length < 1)
				{
					throw new ArgumentException("fontBytes data buffer was empty", "fontBytes");
				}

				// The bytes go to a temporary file so that PrivateFontCollection can read the
				// family name when no printer name is given.
				var tempPath = Path.GetTempFileName();
				File.WriteAllBytes(tempPath, fontBytes);
				if (File.Exists(tempPath))
				{
					var fontName = fontNamePrinter;
					if (fontName == "")
					{
						using (var pfc = new System.Drawing.Text.PrivateFontCollection())
						{
							pfc.AddFontFile(tempPath);
							fontName = pfc.Families[0].Name;
						}
					}

					var fontNameOnPrinter = fontName;
					// The stored name always ends in .ttf; a family named Sample Bold is stored as
					// Sample Bold.ttf.
					if (!fontName.ToLower().EndsWith(".ttf", StringComparison.Ordinal))
					{
						fontNameOnPrinter += ".ttf";
					}

					// An existing font with the same name is deleted before the upload, and a
					// failed delete stops the update.
					if (Methods.FONT_EXISTS(fontNameOnPrinter))
					{
						if (!Methods.FONT_STORAGE_DELETE(fontNameOnPrinter))
						{
							throw new APCException("FONT_STORAGE_DELETE faild for font " + fontNameOnPrinter);
						}
					}

					var res = Methods.FONT_STORAGE_PUT(fontNameOnPrinter, fontBytes);
					// Without a slot, storing the file is the whole job and its result is
					// returned; with a slot, the same bytes are also written into the slot below.
					if (slot == FontSlotSF.NONE)
					{
						File.Delete(tempPath);
						return res;
					}
				}
				// Selecting the slot must succeed before any chunk is sent; the chunks then follow
				// the same scheme as in UpdateFPGA.
				var response = Commands.FONT_UPDATE_SELECTSLOT((uint)slot, 0, TIMEOUT_MS_FONT_UPDATE);
				if (!string.IsNullOrEmpty(response.Error.ErrorId))
				{
					throw new APCException("FONT_UPDATE_SELECTSLOT failed (" + response.Error.ErrorText + ")");
				}
				var chunksOfBytes = Enumerable.Range(0, fontBytes.Length)
					.GroupBy(index => index / DefaultPacketSize, index => fontBytes[index]);

				var crc = new CRC();
				var checksum = crc.Get(fontBytes);

				var cummulativeLength = 0;

				foreach (var chunkOfBytes in chunksOfBytes)
				{
					RaiseOnProgress("Firmware update" + Environment.NewLine + "Fonts... ", progress, totalBytes);
					var responseMessage = Commands.FONT_UPDATE(checksum,
						(uint)fontBytes.Length,
						(uint)cummulativeLength,
						chunkOfBytes.ToArray(),
						timeoutMs: TIMEOUT_MS_FONT_UPDATE);
					if (!string.IsNullOrEmpty(responseMessage.Error.ErrorId))
					{
						throw new APCException("FONT_UPDATE not received (" + responseMessage.Error.ErrorText + ")");
					}

					cummulativeLength += chunkOfBytes.Count();
					progress = progress + chunkOfBytes.Count();
				}
				try
				{
					// Waits 300 ms before removing the temporary file; failures while removing it
					// are ignored.
					Thread.Sleep(300);
					if (File.Exists(tempPath))
					{
						File.Delete(tempPath);
					}
				}
				catch (Exception)
				{ }
				return true;
			}
			catch (Exception ex)
			{
				throw new APCException("SendFont failed " + Environment.NewLine + ex.Message);
			}
		}

		/// <summary>
		///     Updates a PIC controller
		/// </summary>
		/// <param name="firmware">pic .hex firmware file used for update</param>
		/// <param name="progress"> </param>
		/// <param name="total"> </param>
		/// <param name="isRohm"> </param>
		/// <returns></returns>
		private bool UpdatePIC(byte[] firmware, ref int progress, int total, bool isRohm = false)
		{
			// Starts the transfer with PIC_UPDATESTART, sends the image text line by line and
			// finishes with PIC_UPDATEFINALIZE, which carries the start address, length and CRC
			// from CRC.CalculateChecksum. If that checksum step returns false, no finalize is sent
			// and the method returns false.
			CheckPrinterConnection();
			var ret = false;
			if (firmware == null)
			{
				throw new ArgumentNullException("picFirmwareBytes");
			}
			if (firmware.Length < 1)
			{
				throw new ArgumentException("firmware data buffer was empty", "picFirmwareBytes");
			}
			var response = Commands.PIC_UPDATESTART(0, TIMEOUT_MS_PIC);
			if (!string.IsNullOrEmpty(response.Error.ErrorId))
			{
				throw new APCException("PIC Update failed - AWAITING not received (" + response.Error.ErrorText + ")");
			}
			Thread.Sleep(100);
			var ms = new MemoryStream();
			ms.Write(firmware, 0, firmware.Length);
			ms.Position = 0;
			try
			{
				var srcProgress = 0;
				using (var reader = new StreamReader(ms))
				{
					while (true)
					{
						var picLine = reader.ReadLine();
						if (picLine == null)
						{
							break;
						}

						if (picLine.Contains(":"))
						{
							// Keeps the text after the first ':' up to any second ':'; the line
							// :0A1F sends the two bytes 0x0A and 0x1F.
							picLine = picLine.Split(":".ToCharArray()[0])[1];
							var hardware = "(KDE)";
							if (isRohm)
							{
								hardware = "(Rohm)";
							}
							RaiseOnProgress("Firmware update" + Environment.NewLine + "Controller: PIC " + hardware, srcProgress + progress,
								total);
							var picLineData = StringToByteArray(picLine);
							var failed = true;
							// Each line is tried up to PIC_TRANSFER_RETRIES times. A null reply or
							// a nonzero COMMAND_ERROR counts as a failed try, and after the fifth
							// failure the update stops.
							for (var i = 0; i < PIC_TRANSFER_RETRIES; i++)
							{
								try
								{
									var responsePktRcpt = Commands.PIC_UPDATEPKT((ushort)picLineData.Length, picLineData);
									if (responsePktRcpt != null)
									{
										if (((ResponseMessage)responsePktRcpt).Response.COMMAND_ERROR != 0)
										{
											throw new APCException("PIC Update failed - package RECEIVED answer missing");
										}
										failed = false;
									}
									else
									{
										throw new APCException("PIC Update failed - package RECEIVED answer missing");
									}
									break;
								}
								catch (Exception)
								{
								}
								if (failed && i == 4)
								{
									throw new APCException("PIC Update failed - package RECEIVED answer missing");
								}
							}
							// progress counts sent bytes while srcProgress counts hex characters;
							// the progress event shows their sum.
							progress = progress + picLineData.Length;
						}
						else
						{
							// A line without ':' stops the whole transfer.
							throw new APCException("SendFirmware PIC failed " + Environment.NewLine + "PIC ':' missing");
						}
						srcProgress += picLine.Length;
					}
				}
				var checksum = new CRC();
				if (checksum.CalculateChecksum(firmware))
				{
					var responseFinalize = Commands.PIC_UPDATEFINALIZE(checksum.StartAddress, checksum.Len, checksum.Crc, 0, TIMEOUT_MS_PIC);
					if (!string.IsNullOrEmpty(responseFinalize.Error.ErrorId))
					{
						throw new APCException("PIC Update failed - UPDATE_FINISHED not received (" + responseFinalize.Error.ErrorText + ")");
					}
					ret = true;
				}
			}
			catch (Exception ex)
			{
				throw new APCException("SendFirmware PIC failed " + Environment.NewLine + ex.Message);
			}
			return ret;
		}

		/// <summary>
		/// An ECHO of a single '#' byte that returns null is treated as a lost connection.
		/// </summary>
		private void CheckPrinterConnection()
		{
			if (Methods.ECHO(Encoding.ASCII.GetBytes("#")) == null)
			{
				throw new APCException("No printer connection");
			}
		}

		/// <summary>
		/// Reflashes both controllers through their bootloader. The printer is rebooted unless
		/// reset is false, the connection is reopened, and the packet parser is switched off so
		/// bootloader ACK bytes stay in _staging for WaitForAck. The MF image is sent from offset
		/// 16384 and the MR image from 0. Once the parser is back on, the method waits up to 50 s
		/// for NOTIFY_BOOTCOMPLETE but returns the transfer result either way.
		/// </summary>
		private bool UpdateFSMR(byte[] freescaleBytes, byte[] renesasBytes, ref int progress, int total, bool reset = true)
		{
			var ret = false;

			if (freescaleBytes == null)
				throw new ArgumentNullException("freescaleBytes");
			if (freescaleBytes.Length < 1)
				throw new ArgumentException("firmware data buffer was empty", "freescaleBytes");
			if (freescaleBytes.Length < 1)
				throw new APCException("Freescale data size < 1");

			if (renesasBytes == null)
				throw new ArgumentNullException("renesasBytes");
			if (renesasBytes.Length < 1)
				throw new ArgumentException("firmware data buffer was empty", "renesasBytes");
			if (renesasBytes.Length < 1)
				throw new APCException("Renesassize < 1");

			// Reset before the reboot so that only a boot completing after it releases the wait at
			// the end.
			_bootCompleteWaitEvent.Reset();

			if (reset)
			{
				try
				{
					// Errors from the reboot command are ignored, and the connection is reopened
					// regardless.
					Commands.SOFT_REBOOT();
				}
				catch (Exception)
				{ }
			}

			var connstr = ConnectionString;
			// CloseDevice raises OnClosing here; Open then attaches the receive handler to a new
			// transport.
			CloseDevice();
			Thread.Sleep(500);
			Open(connstr);

			_parserDisabled = true;
			try
			{
				if (EnterBootloader())
				{
					// EraseControllerFlash returns true only for an ACK that took more than 3 s;
					// otherwise nothing is sent and the bootloader is not exited.
					if (EraseControllerFlash(ref progress, total))
					{
						// Only send firmware after erase has been successful
						ret = SendFirmware(ControllerEnum.MF, freescaleBytes, 16384, ref progress, total);
						if (ret)
						{
							ret = SendFirmware(ControllerEnum.MR, renesasBytes, 0x00, ref progress, total);
						}
						ExitBootloader();
					}
					Thread.Sleep(1000); //wait for responses
				}
			}
			finally
			{
				// Switched back on even when a step throws, so normal packet parsing resumes.
				_parserDisabled = false;
			}
			_bootCompleteWaitEvent.WaitOne(50000, false);
			return ret;
		}

		/// <summary>
		/// Writes an image in FW_BLOCKSIZE blocks from start onward. Each block is announced as
		/// &lt;L,size&gt; for MF or &lt;l,size&gt; for MR, sent with a one-byte additive checksum,
		/// then committed with &lt;P,offset&gt; or &lt;p,offset&gt;, and each of these three steps
		/// must be answered with one ACK. A block is tried up to three times before the transfer
		/// stops.
		/// </summary>
		private bool SendFirmware(ControllerEnum controller, byte[] firmwareBytes, int start, ref int progress, int total)
		{
			try
			{
				var blockOffset = start;
				for (var i = start; i < firmwareBytes.Length; i += FW_BLOCKSIZE)
				{
					RaiseOnProgress("Firmware update" + Environment.NewLine + "Controller: " + controller, i + progress, total);

					var sendsize = FW_BLOCKSIZE;
					// The last block is shortened to the bytes that remain.
					if (i + sendsize > firmwareBytes.Length)
					{
						sendsize = firmwareBytes.Length - i;
					}
					var retry = true;
					var retrycount = 0;
					var error = "";
					while (retry)
					{
						error = "";
						var packetDescriptor = Encoding.UTF8.GetBytes((controller == ControllerEnum.MF ? "<L," : "<l,") + sendsize + ">");
						// Notify the controller we're about to send a block
						Connection.Send(packetDescriptor);
						if (!WaitForAck(TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK))
						{
							error = "Timed out waiting for packet start ACK";
						}

						if (error == "")
						{
							// Send data block
							var currentBlock = new byte[sendsize];
							Array.Copy(firmwareBytes, i, currentBlock, 0, sendsize);

							// Sum of all block bytes, wrapping past 255; the bytes 0xF0 and 0x20
							// give 0x10.
							byte ckData = 0;
							foreach (var b in currentBlock)
							{
								ckData += b;
							}

							Connection.Send(currentBlock);
							Connection.Send(new byte[] { ckData });
							if (!WaitForAck(TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK))
							{
								error = "Timed out waiting for data ACK";
							}

							if (error == "")
							{
								// Tell the controller to move on, programming the block into flash.
								var terminator = Encoding.UTF8.GetBytes((controller == ControllerEnum.MF ? "<P," : "<p,") + (i - blockOffset) + ">");
								Connection.Send(terminator);
								if (!WaitForAck(TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK))
								{
									error = "Timed out waiting for programming ACK";
								}
							}
						}
						// The counter rises on success too, but the loop ends as soon as error is
						// empty, so a good block is sent once.
						retrycount++;
						if (retrycount >= 3 || error == "")
						{
							retry = false;
						}
					}
					if (error != "")
					{
						throw new APCException(error);
					}
				}
			}
			catch (Exception ex)
			{
				throw new APCException("SendFirmware " + controller + " failed " + Environment.NewLine + ex.Message);
			}
			// progress grows by the full image length, including any bytes before start that were
			// not sent.
			progress = progress + firmwareBytes.Length;
			return true;
		}

		/// <summary>
		/// Waits for the next receive signal, then expects ACK at the head of _staging and removes
		/// it. Any other byte at the head, such as NAK, stays in the queue and gives false; a
		/// signal that is already pending returns at once.
		/// </summary>
		private bool WaitForAck(int timeoutMillis)
		{
			if (!_incomingBytes.WaitOne(timeoutMillis, false))
			{
				return false;
			}
			_incomingBytes.Reset();

			if (_staging.Count == 0 || _staging.Peek() != ACK)
			{
				return false;
			}
			_staging.Dequeue();
			return true;
		}

		/// <summary>
		/// Sends &lt;ZR&gt;, waits 1 s, then polls with &lt;B&gt; until a poll is answered with
		/// ACK. The queue is emptied before each poll so that old bytes cannot pass as the answer.
		/// With 4000 polls of at least 100 ms each plus up to 50 ms of ACK wait, giving up can take
		/// about 10 minutes.
		/// </summary>
		private bool EnterBootloader()
		{
			var maxPolls = 4000;

			var cycleData = Encoding.UTF8.GetBytes("<ZR>");
			Connection.Send(cycleData);
			Thread.Sleep(1000);

			var data = Encoding.UTF8.GetBytes("<B>");
			var counter = 1;
			while (true)
			{
				if (counter > maxPolls)
				{
					throw new APCException("Timed out while waiting for bootloader");
				}

				// After the first 40 unanswered polls, a "CYCLE_POWER" progress event is raised on
				// every further poll. The poll limit is passed as total and the poll count as
				// progress, so a UI can ask the user to power-cycle the printer and show how much
				// waiting time is left.
				if (counter > (maxPolls / 100))
				{
					if (OnProgress != null)
					{
						try
						{
							OnProgress(this, "CYCLE_POWER", maxPolls, counter);
						}
						catch (Exception ex)
						{
							Logger.Log(ex, "", this);
						}
					}
				}

				_staging.Clear();
				Thread.Sleep(100);
				Connection.Send(data);
				if (WaitForAck(50))
				{
					break;
				}
				counter++;
			}
			return true;
		}

		/// <summary>
		/// Sends &lt;E&gt; and waits up to 20 s for the ACK; a missing ACK throws. The result is
		/// true only when the ACK took longer than 3000 ms, so a reply within 3 s counts as an
		/// erase that did not happen.
		/// </summary>
		private bool EraseControllerFlash(ref int progress, int total)
		{
			RaiseOnProgress("Firmware update" + Environment.NewLine + "Erasing, please wait...", progress, total);

			var data = Encoding.UTF8.GetBytes("<E>");
			Connection.Send(data);

			var stopwatch = new Stopwatch();
			stopwatch.Start();
			if (!WaitForAck(TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK))
			{
				throw new APCException("Timed out while waiting for ERASE response");
			}
			return stopwatch.ElapsedMilliseconds > 3000;
		}

		/// <summary>
		/// Sends &lt;X&gt; and requires an ACK within 20 s.
		/// </summary>
		private void ExitBootloader()
		{
			var data = Encoding.UTF8.GetBytes("<X>");
			Connection.Send(data);
			if (!WaitForAck(TIMEOUT_MS_FIRMWAREUPDATE_WAIT_ACK))
			{
				throw new APCException("Timed out while waiting for bootloader exit response");
			}
		}

		/// <summary>
		/// Parses pairs of hex digits, so 0A1F gives 0x0A and 0x1F. A string of odd length fails on
		/// its last character, and any pair that is not hex throws FormatException.
		/// </summary>
		public static byte[] StringToByteArray(string hex)
		{
			return Enumerable.Range(0, hex.Length)
				.Where(x => x % 2 == 0)
				.Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
				.ToArray();
		}
		/// <summary>
		/// Forwards to OnProgress with total before progress, as the delegate expects; exceptions
		/// from handlers are logged and not passed on.
		/// </summary>
		public void RaiseOnProgress(string message, int progress, int total)
		{
			if (OnProgress != null)
			{
				try
				{
					OnProgress(this, message, total, progress);
				}
				catch (Exception ex)
				{
					Logger.Log(ex, "", this);
				}
			}
		}

		#endregion

		#region helper methods

		public enum MCU_IDENTIFIER
		{
			RoutingMCU,
			PrintControlMCU,
			TPHManagementMCUs1,
			TPHManagementMCUs2,
			TPHManagementMCUs3,
			TPHManagementMCUs4,
			TPHManagementMCUs5,
			TPHManagementMCUs6,
			TPHManagementMCUs7,
			TPHManagementMCUs8,
			TPHManagementMCUs9,
			TPHManagementMCUs10,
			TPHManagementMCUs11,
			TPHManagementMCUs12
		}

		/// <summary>
		/// A new list holding the command ids LABEL_POSTVIEW and FILE_STORAGE_GET.
		/// </summary>
		public static List<ushort> MultipleResponseMessages()
		{
			return new List<ushort> { (ushort)COMMANDID.LABEL_POSTVIEW, (ushort)COMMANDID.FILE_STORAGE_GET };
		}

		/// <summary>
		/// Returns the name of the first COMMANDID member with this value, or an empty string for
		/// an unknown id.
		/// </summary>
		public static string GetCommandName(ushort commandId)
		{
			var vals = Enum.GetValues(typeof(COMMANDID)).Cast<COMMANDID>();
			if (vals.Any(en => commandId == (int)en))
			{
				foreach (var en in vals)
				{
					if ((int)en == commandId)
					{
						return en.ToString();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// The same lookup for notification ids, with an empty string for an unknown id.
		/// </summary>
		public static string GetNotificationName(ushort notificationId)
		{
			var vals = Enum.GetValues(typeof(NOTIFICATIONID)).Cast<NOTIFICATIONID>();
			if (vals.Any(en => notificationId == (int)en))
			{
				foreach (var en in vals)
				{
					if ((int)en == notificationId)
					{
						return en.ToString();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Parse changes State on HELLO, BOOTCOMPLETE, READY and IDLE; every notification is raised
		/// as an event and kept in the history.
		/// </summary>
		public enum NOTIFICATIONID
		{
			NOTIFY_INIT = 0x0010,
			NOTIFY_HELLO = 0x0020,
			NOTIFY_BOOTCOMPLETE = 0x0025,
			NOTIFY_READY = 0x0030,
			NOTIFY_IDLE = 0x0040,
			NOTIFY_ERROR = 0x0050,
			NOTIFY_WARN = 0x0060,
			NOTIFY_INFO = 0x0070,
			NOTIFY_USERMESSAGE = 0x0080,
			NOTIFY_PRINTED = 0x1000,
			NOTIFY_PRINT_LOST = 0x1200,
			NOTIFY_NEED_VARIABLE_DATA = 0x2000,
			NOTIFY_CASECOVER_CLOSE = 0x3000,
			NOTIFY_RIBBON_OK = 0x3001
		}

		public enum MESSAGETYPES
		{
			NOTDEFINED = 0x00,
			COMMAND = 0x10,
			RESPONSE = 0x30,
			NOTIFICATION = 0x40,
			STREAM = 0x50
		}

		public enum MODULE_ID
		{
			RenesasBootloader = 0,
			RenesasUserApplication = 1,
			FreescaleBootloader = 2,
			FreescaleUserApplication = 3,
			NotDefined = 4
		}

		public struct NOTIFICATION_TYPE
		{
			public short INFO_CODE;
			public byte[] INFO_DATA;
		}

		public struct PENDING_ERRORS
		{
			public UInt16 ERROR_CODE;
			public string ERROR_CODE_TEXT;
			public string ERROR_DETAILS;
			public string ERROR_TEXT;
			public ERRORTYPE ERROR_TYPE;
			public MODULE_ID MODULE;
		}

		public struct PRINT_INFO
		{
			public ACPError ERROR;
			public int HEAD_NUMBER;
			public LABELINFO LABELINFO;
		}

		public struct PRINTTRIGGER
		{
			public ACPError ERROR;
			public ushort PRINTS_PERFORMED;
			public ushort PRINTS_TO_PERFORM;
		}

		public enum TPH_TYPE
		{
			TPH_NONE,
			TPH_KDE57,
			TPH_NE3002
		}

		public enum PrinterState
		{
			Undefined,
			Hello,
			BootComplete,
			Ready,
			Idle
		}
		public struct STOPRESPONSE
		{
			public ACPError ERROR;
			public ushort PRINTS_PERFORMED;
		}

		public struct VARIABLEINFO
		{
			public VARIABLE_TYPE VARIABLE_TYPE;
			public string VARIABLE_NAME;
			public byte[] VARIABLE_VALUEBYTES;
		}

		public enum VARIABLELISTMODE
		{
			ALLVARIABLES,
			GLOBALVARIABLES,
			FORMATVARIABLES
		}

		/// <summary>
		/// The type byte that leads a VARIABLE_GET reply; VARIABLE_ALL is a text variable.
		/// </summary>
		public enum VARIABLETYPE
		{
			VARIABLE_ALL = 1,
			VARIABLE_COUNTER = 2,
			VARIABLE_DATE = 3
		}

		public enum VARIABLE_TYPE
		{
			VARIABLE_TEXT = 1,
			VARIABLE_COUNTER,
			VARIABLE_DATE,
			VARIABLE_TEXT_SERIALDATA
		}




		#endregion

		#region PublicLists
		/// <summary>
		///     list of printer device information keys
		/// </summary>
		public static List<string> DeviceInfokeys
		{
			// Built anew on each read; MEASURED_CARRIAGE_DISTANCE and TPH_TYPE are not in it.
			get
			{
				return new List<string>
				{
					DEVICEINFOKEY.TPH_UNITS.ToString(),
					DEVICEINFOKEY.TEMPERATURE.ToString(),
					DEVICEINFOKEY.TINRANGE.ToString(),
					DEVICEINFOKEY.MAINLOOPCNT.ToString(),
					DEVICEINFOKEY.HYSTERESISBEHAVIOR.ToString(),
					DEVICEINFOKEY.MACHINE_PRINTS_TOTAL.ToString(),
					DEVICEINFOKEY.CURRENT_PRESSURE.ToString(),
					DEVICEINFOKEY.RIBBON_USED.ToString(),
					DEVICEINFOKEY.TPH_CURRENT_PRINT_DURATION.ToString(),
					DEVICEINFOKEY.AVAILABLE_SERIALIZATION_ELEMENTS.ToString()
				};
			}
		}

		/// <summary>
		///     list of printer configuration keys
		/// </summary>
		public static List<string> DeviceConfigurationkeys
		{
			// Built anew on each read, so callers may change the returned list; its order follows
			// this listing, not the key numbers.
			get
			{
				return new List<string>
				{
					CONFIGKEY.IM_FORWARD_HEAD_SPEED.ToString(),
					CONFIGKEY.IM_RETRACT_HEAD_SPEED.ToString(),
					CONFIGKEY.TPH_CONTRAST.ToString(),
					CONFIGKEY.TPH_RESISTANCE.ToString(),
					CONFIGKEY.DATETIME_UTC.ToString(),
					CONFIGKEY.TIMEZONE_OFFSET.ToString(),
					CONFIGKEY.NETWORK_MAC_ID.ToString(),
					CONFIGKEY.RIBBON_USE.ToString(),
					CONFIGKEY.RIBBON_SPOOL_SPEED_FULL.ToString(),
					CONFIGKEY.RIBBON_SPOOL_SPEED_PARTIAL.ToString(),
					CONFIGKEY.PRINT_LENGTH.ToString(),
					CONFIGKEY.AUTO_INIT.ToString(),
					CONFIGKEY.AUTO_READY.ToString(),
					CONFIGKEY.AUTO_PRINT.ToString(),
					CONFIGKEY.AUTO_LENGTH.ToString(),
					CONFIGKEY.DELAY_AUTO_PRINT.ToString(),
					CONFIGKEY.DELAY_CARRIAGE_MOVE_PRINT.ToString(),
					CONFIGKEY.DELAY_STAGGERED_PRINTHEAD_ACTIVATION.ToString(),
					CONFIGKEY.DELAY_EXTERNAL_PRINT_SIGNAL.ToString(),
					CONFIGKEY.DELAY_CARRIAGE_MOVE_RETURN.ToString(),
					CONFIGKEY.DELAY_RIBBON_SPOOL_PARTIAL.ToString(),
					CONFIGKEY.DELAY_RIBBON_SPOOL_FULL.ToString(),
					CONFIGKEY.TPH_HYSTERESISPARAMETER_A.ToString(),
					CONFIGKEY.TPH_HYSTERESISPARAMETER_B.ToString(),
					CONFIGKEY.TPH_HYSTERESISPARAMETER_C.ToString(),
					CONFIGKEY.TPH_TEMPERATURE_HIGH.ToString(),
					CONFIGKEY.TPH_TEMPERATURE_LOW.ToString(),
					CONFIGKEY.TPH_PRINTTIMEOUT.ToString(),
					CONFIGKEY.FORMAT_OFFSET_X.ToString(),
					CONFIGKEY.FORMAT_OFFSET_Y.ToString(),
					CONFIGKEY.TPH_FORMAT_OFFSET_X.ToString(),
					CONFIGKEY.TPH_FORMAT_OFFSET_Y.ToString(),
					CONFIGKEY.TPH_USERMASK.ToString(),
					CONFIGKEY.RIBBON_SPOOL_NUM_PARTIALS.ToString(),
					CONFIGKEY.RIBBON_SPOOL_DISTANCE_FULL.ToString(),
					CONFIGKEY.RIBBON_SPOOL_DISTANCE_PARTIAL.ToString(),
					CONFIGKEY.RIBBON_SPOOL_DISTANCE_CLEAR.ToString(),
					CONFIGKEY.MACHINE_PRINTS.ToString(),
					CONFIGKEY.NOTIFICATION_PRINTED.ToString(),
					CONFIGKEY.LOCALE.ToString(),
					CONFIGKEY.NOTIFICATION_PRINTED.ToString(),
					CONFIGKEY.RIBBON_SPOOL_DISTANCE_CLEAR.ToString(),
					CONFIGKEY.ACCELERATION_OFFSET.ToString(),
					CONFIGKEY.SLOW_DOWN_OFFSET.ToString(),
					CONFIGKEY.TPH_ASSEMBLY_DISTANCE.ToString(),
					CONFIGKEY.AUTO_RIBBON_PARAMETERS.ToString(),
					CONFIGKEY.FORMAT_FONTNAME.ToString(),
					CONFIGKEY.NETWORK_DHCP_ENABLED.ToString(),
					CONFIGKEY.RIBBON_WARNING_LENGTH.ToString(),
					CONFIGKEY.RIBBON_TOTAL_LENGTH.ToString(),
					CONFIGKEY.RIBBON_WARNING_ENABLED.ToString(),
					CONFIGKEY.RIBBON_SPOOL_SPEED_CLEAR.ToString(),
                    CONFIGKEY.TPH_APPLIED_POWER_FOR_LEVELS.ToString(),
                    CONFIGKEY.AUTO_TRIM.ToString(),
                    CONFIGKEY.LOW_BUFFER_WARNING_ELEMENTS.ToString(),
					CONFIGKEY.DELAY_PRINTSTROKE_BREAK.ToString(),
					CONFIGKEY.FORMAT_SPECIFIC_CONFIG.ToString()
				};
			}
		}

		/// <summary>
		///     list of printer configuration keys which are not cachable
		/// </summary>
		public static List<string> ConfigurationKeysNonCachable
		{
			// Built anew on each read, in the same way as the lists above.
			get
			{
				return new List<string>
					{
						CONFIGKEY.DATETIME_UTC.ToString(),
						CONFIGKEY.MACHINE_PRINTS.ToString(),
						CONFIGKEY.PRINT_LENGTH.ToString(),
						CONFIGKEY.IM_FORWARD_HEAD_SPEED.ToString(),
						CONFIGKEY.IM_RETRACT_HEAD_SPEED.ToString(),
						CONFIGKEY.TPH_CONTRAST.ToString(),
						CONFIGKEY.RIBBON_SPOOL_DISTANCE_FULL.ToString(),
						CONFIGKEY.RIBBON_SPOOL_DISTANCE_PARTIAL.ToString(),
						CONFIGKEY.RIBBON_SPOOL_NUM_PARTIALS.ToString(),
						CONFIGKEY.RIBBON_SPOOL_DISTANCE_PARTIAL.ToString(),
						CONFIGKEY.FORMAT_FONTNAME.ToString(),
						CONFIGKEY.RIBBON_USE.ToString(),
						CONFIGKEY.LOW_BUFFER_WARNING_ELEMENTS.ToString(),
						CONFIGKEY.RIBBON_SPOOL_SPEED_CLEAR.ToString(),
						CONFIGKEY.RIBBON_SPOOL_SPEED_FULL.ToString(),
						CONFIGKEY.RIBBON_SPOOL_SPEED_PARTIAL.ToString(),
						CONFIGKEY.AUTO_LENGTH.ToString(),
						CONFIGKEY.DELAY_AUTO_PRINT.ToString(),
						CONFIGKEY.DELAY_CARRIAGE_MOVE_PRINT.ToString(),
						CONFIGKEY.DELAY_CARRIAGE_MOVE_RETURN.ToString(),
						CONFIGKEY.DELAY_EXTERNAL_PRINT_SIGNAL.ToString(),
						CONFIGKEY.DELAY_PRINTSTROKE_BREAK.ToString(),
						CONFIGKEY.DELAY_STAGGERED_PRINTHEAD_ACTIVATION.ToString(),
						CONFIGKEY.FORMAT_OFFSET_X.ToString(),
						CONFIGKEY.FORMAT_OFFSET_Y.ToString(),
						CONFIGKEY.AUTO_RIBBON_PARAMETERS.ToString(),
						CONFIGKEY.SLOW_DOWN_OFFSET.ToString(),
						CONFIGKEY.ACCELERATION_OFFSET.ToString(),
					};
			}
		}

		/// <summary>
		///     list of printer configuration keys related to the specific format set in the printer
		///     (e.g. they are cachable, but should be cleared when another format is in use)
		/// </summary>
		public static List<string> FormatConfigurationKeys
		{
			// Always returns a new, empty list.
			get
			{
				return new List<string>
				{
				};
			}
		}
		#endregion
	}
}
