// Printer stand-in: a plain replacement for the label printer, which is a device and is not
// rebuilt here. It listens on 127.0.0.1 (port from the command line, default 9100) through the
// project's own DemoServer.TCPLib.TcpServer and speaks the framed protocol of shared/protocol.md,
// answering every command from its own state: version fields, configuration keys with their value
// types, device-info keys, a card of files and labels, fonts, variables, pending errors, print
// counters, device status, the diagnostics GPIO outputs, the notifications it was asked to raise,
// and the firmware images. LABEL_POSTVIEW draws the loaded label's name and sends the picture, like
// FILE_STORAGE_GET, in several packets; CutAfter stops such a reply short. SOFT_REBOOT (or <ZR>)
// puts it into its bootloader, which takes the raw ASCII exchange of shared/protocol.md section 4.
// It keeps what it received, so a test can compare; Refuse names commands it answers with an error.
// Traffic that starts with '~' or ESC is an NGT printer's (section 5): a status request and a file
// upload.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quavedex.VELVIDEX;
using Quavedex.VELVIDEX.DemoServer.TCPLib;
using Quavedex.VELVIDEX.Messages;
using PIC_CRC;

namespace PrinterStandIn
{
    public class Printer
    {
        public class Key
        {
            public byte[] Value;
            public string Unit = "";
            public string TypeRange;
            public byte[] Default;
        }

        public const ushort ERROR_COMMAND_UNKNOWN_KEY = (ushort)Errors.COMMAND_ERROR_ID.ERROR_COMMAND_UNKNOWN_KEY;
        public const ushort ERROR_COMMAND_INVALIDPAYLOAD = (ushort)Errors.COMMAND_ERROR_ID.ERROR_COMMAND_INVALIDPAYLOAD;
        public const ushort ERROR_APC_UNHANDLED_COMMAND = (ushort)Errors.ERROR_APC.ERROR_APC_UNHANDLED_COMMAND;
        public const ushort ERROR_COMMAND_REFUSED = (ushort)Errors.COMMAND_ERROR_ID.ERROR_COMMAND_REFUSED;
        public const ushort ERROR_COMMAND_PIC_UPDATE = (ushort)Errors.COMMAND_ERROR_ID.ERROR_COMMAND_PIC_UPDATE;
        public const ushort ERROR_FONT_NULL = (ushort)Errors.ERROR_FONT.ERROR_FONT_NULL;
        public const ushort ERROR_FONT_TOO_BIG = (ushort)Errors.ERROR_FONT.ERROR_FONT_TOO_BIG;
        public const ushort ERROR_LABEL_NULL = (ushort)Errors.ERROR_LABEL.ERROR_LABEL_NULL;
        public const ushort ERROR_LABEL_NOT_LOADED = (ushort)Errors.ERROR_LABEL.ERROR_LABEL_NOT_LOADED;
        public const byte ACK = 0x06;
        public const byte NAK = 0x15;

        private readonly TcpServer _server;
        private readonly Dictionary<VELVIDEX.COMMANDID, Func<byte[], Reply>> _handlers;

        public readonly List<string> Version = new List<string> { "MF 1.00", "MR 1.00", "2.10" };
        public readonly Dictionary<string, Key> Config = new Dictionary<string, Key>();
        public readonly Dictionary<string, Key> DeviceInfo = new Dictionary<string, Key>();
        public readonly Dictionary<string, byte[]> Card = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, byte[]> Fonts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<byte, byte[]> FontSlots = new Dictionary<byte, byte[]>();
        public readonly List<VELVIDEX.COMMANDID> Received = new List<VELVIDEX.COMMANDID>();
        public readonly HashSet<VELVIDEX.COMMANDID> Refuse = new HashSet<VELVIDEX.COMMANDID>();
        public bool Bootloader;
        public string NgtVersion = "3.45";
        public byte[] Fs = new byte[0], Mr = new byte[0], Fpga = new byte[0];
        public List<byte[]> Pic = new List<byte[]>();
        private List<byte[]> _picRecords = new List<byte[]>();
        private byte _fontSlot;

        public struct Reply
        {
            public ushort Error;
            public byte[] Data;
            public bool InParts;
        }

        public class PendingError
        {
            public VELVIDEX.MODULE_ID Module = VELVIDEX.MODULE_ID.RenesasUserApplication;
            public ushort Code;
            public string Text = "(Renesas error)";
            public string Details = "";
        }

        public class Variable
        {
            public VELVIDEX.VARIABLE_TYPE Type;
            public string Value;
            // A counter's value is its properties: variant, start, end, step, value, repeats, pad
            // length; a date keeps its offsets (variant, days, months, years) beside its value.
            public string Offsets = "0 0 0 0";
        }

        public readonly List<PendingError> PendingErrors = new List<PendingError>();
        public readonly Dictionary<string, Variable> Variables = new Dictionary<string, Variable>();
        public readonly List<byte[]> Notifications = new List<byte[]>();
        public VELVIDEX.LABELINFO Label;
        public byte[] LabelContent;
        public string LoadedFont;
        public ushort Serialization;
        public bool Diagnostics;
        public byte GpioOut;
        public int CutAfter = int.MaxValue;
        public const uint CardSize = 8 * 1024 * 1024;
        private readonly Dictionary<string, List<byte>> _loads = new Dictionary<string, List<byte>>();

        public Printer(int port)
        {
            foreach (VELVIDEX.CONFIGKEY key in Enum.GetValues(typeof(VELVIDEX.CONFIGKEY)))
                Config[key.ToString()] = NewConfigKey(key.ToString());
            foreach (VELVIDEX.DEVICEINFOKEY key in Enum.GetValues(typeof(VELVIDEX.DEVICEINFOKEY)))
                DeviceInfo[key.ToString()] = NewKey("UINT16", new byte[2]);
            DeviceInfo["TPH_TYPE"] = NewKey("UINT8 0-2", new byte[] { (byte)VELVIDEX.TPH_TYPE.TPH_KDE57 });

            _handlers = new Dictionary<VELVIDEX.COMMANDID, Func<byte[], Reply>>
            {
                { VELVIDEX.COMMANDID.ECHO, data => Ok(data) },
                { VELVIDEX.COMMANDID.GET_VERSION_INFORMATION, data => Ok(Text(string.Join("\0", Version))) },
                { VELVIDEX.COMMANDID.SET_VERSION_INFORMATION, SetVersion },
                { VELVIDEX.COMMANDID.CONFIG_LISTKEYS, data => Ok(Text(string.Join("\0", Config.Keys))) },
                { VELVIDEX.COMMANDID.CONFIG_GET, data => WithKey(Config, data, (key, rest) => Ok(key.Value)) },
                { VELVIDEX.COMMANDID.CONFIG_SET, data => WithKey(Config, data, SetValue) },
                { VELVIDEX.COMMANDID.CONFIG_VALUETYPE, data => WithKey(Config, data, (key, rest) => Ok(ValueType(key))) },
                { VELVIDEX.COMMANDID.DEVICE_INFO_LISTKEYS, data => Ok(Text(string.Join("\0", DeviceInfo.Keys))) },
                { VELVIDEX.COMMANDID.DEVICE_INFO_GET, data => WithKey(DeviceInfo, data, (key, rest) => Ok(key.Value)) },
                { VELVIDEX.COMMANDID.DEVICE_INFO_VALUETYPE, data => WithKey(DeviceInfo, data, (key, rest) => Ok(ValueType(key))) },
                { VELVIDEX.COMMANDID.FILE_STORAGE_FREE, data => { Card.Clear(); return Ok(null); } },
                { VELVIDEX.COMMANDID.FILE_STORAGE_PUT, data => Store(Card, data) },
                { VELVIDEX.COMMANDID.FILE_STORAGE_GET, data => Fetch(Card, data, true) },
                { VELVIDEX.COMMANDID.FILE_STORAGE_DELETE, data => { byte[] rest; return Card.Remove(Name(data, out rest)) ? Ok(null) : Fail(ERROR_LABEL_NULL); } },
                { VELVIDEX.COMMANDID.FILE_STORAGE_LIST, data => List(Card, data) },
                { VELVIDEX.COMMANDID.LIST_LABELS, data => Ok(Text(string.Concat(Card.Keys.Select(name => name + "\r\n")))) },
                { VELVIDEX.COMMANDID.LABEL_EXISTS, data => { byte[] rest; return Card.ContainsKey(Name(data, out rest)) ? Ok(null) : Fail(ERROR_LABEL_NULL); } },
                { VELVIDEX.COMMANDID.LABEL_LOAD, LoadLabel },
                { VELVIDEX.COMMANDID.LABEL_POSTVIEW, data => Label.LABEL_NAME == null ? Fail(ERROR_LABEL_NOT_LOADED) : new Reply { Data = Postview(), InParts = true } },
                { VELVIDEX.COMMANDID.GET_PRINT_INFO, data => Label.LABEL_NAME == null ? Fail(ERROR_LABEL_NOT_LOADED) : Ok(Counts().Concat(Text(Label.LABEL_NAME + "\0")).ToArray()) },
                { VELVIDEX.COMMANDID.PRINT_TRIGGER, Print },
                { VELVIDEX.COMMANDID.STOP, Stop },
                { VELVIDEX.COMMANDID.GET_DEVICE_STATUS, data => Ok(new[] { (byte)(Label.LABEL_NAME == null ? VELVIDEX.DEVICE_STATUS.IDLE : VELVIDEX.DEVICE_STATUS.READY) }) },
                { VELVIDEX.COMMANDID.GET_FREE_MEMORY, data => Ok(BitConverter.GetBytes(CardSize - (uint)Card.Values.Sum(file => file.Length))) },
                { VELVIDEX.COMMANDID.RETRIEVE_DIAGNOSTIC_LOG, data => Ok(Text((VELVIDEX.MCU_IDENTIFIER)BitConverter.ToUInt16(data, 0) + ":\n" + string.Join("\n", Received))) },
                { VELVIDEX.COMMANDID.GET_PENDING_ERRORS, data => Ok(PendingErrors.SelectMany(error => new[] { (byte)error.Module, (byte)(error.Code >> 8), (byte)error.Code }.Concat(Text(error.Text + "\0" + error.Details + "\0"))).ToArray()) },
                { VELVIDEX.COMMANDID.RESET_ERRORS, data => { PendingErrors.Clear(); return Ok(null); } },
                { VELVIDEX.COMMANDID.RIBBON_CLEAR, data => { Count("RIBBON_USED", Count("RIBBON_USED") + BitConverter.ToUInt16(data, 0)); return Ok(null); } },
                { VELVIDEX.COMMANDID.RESET_RIBBON_COUNTER, data => { Count("RIBBON_USED", 0); return Ok(null); } },
                { VELVIDEX.COMMANDID.RESET_SERIALIZATION, data => { Serialization = 0; return Ok(null); } },
                { VELVIDEX.COMMANDID.RESET_DEFAULTS, data => WithKey(Config, data, (key, rest) => Ok(key.Value = (byte[])key.Default.Clone())) },
                { VELVIDEX.COMMANDID.VARIABLE_SET, SetVariable },
                { VELVIDEX.COMMANDID.VARIABLE_GET, GetVariable },
                { VELVIDEX.COMMANDID.VARIABLE_DELETE, data => { byte[] rest; return Variables.Remove(Name(data, out rest)) ? Ok(null) : Fail(ERROR_COMMAND_UNKNOWN_KEY); } },
                { VELVIDEX.COMMANDID.VARIABLE_LISTKEYS, data => Ok(Text(string.Concat(Variables.Select(pair => (int)pair.Value.Type + "\0" + pair.Key + "\0")))) },
                { VELVIDEX.COMMANDID.FONT_STORAGE_GET, data => Fetch(Fonts, data, false) },
                { VELVIDEX.COMMANDID.FONT_STORAGE_LIST, data => List(Fonts, data) },
                { VELVIDEX.COMMANDID.LIST_FONTS, data => Ok(Text(string.Join(",", Fonts.Keys))) },
                { VELVIDEX.COMMANDID.FONT_LOAD, LoadFont },
                { VELVIDEX.COMMANDID.DIAGNOSTICS, Diagnose },
                { VELVIDEX.COMMANDID.FPGA_UPDATE, data => Collect(VELVIDEX.COMMANDID.FPGA_UPDATE, data, image => Fpga = image, (ushort)Errors.ERROR_FPGA_FIRMWARE.ERROR_FPGA_FIRMWARE_CRC_MISMATCH) },
                { VELVIDEX.COMMANDID.FONT_UPDATE, data => Collect(VELVIDEX.COMMANDID.FONT_UPDATE, data, image => FontSlots[_fontSlot] = image, (ushort)Errors.ERROR_FONT.ERROR_FONT_CRC_MISMATCH) },
                { VELVIDEX.COMMANDID.FONT_UPDATE_SELECTSLOT, data => { _fontSlot = data[0]; return Ok(null); } },
                { VELVIDEX.COMMANDID.FONT_EXISTS, data => { byte[] rest; return Fonts.ContainsKey(Name(data, out rest)) ? Ok(null) : Fail(ERROR_FONT_NULL); } },
                { VELVIDEX.COMMANDID.FONT_STORAGE_DELETE, data => { byte[] rest; return Fonts.Remove(Name(data, out rest)) ? Ok(null) : Fail(ERROR_FONT_NULL); } },
                { VELVIDEX.COMMANDID.FONT_STORAGE_PUT, data => Store(Fonts, data) },
                { VELVIDEX.COMMANDID.PIC_UPDATESTART, data => { _picRecords = new List<byte[]>(); return Ok(null); } },
                { VELVIDEX.COMMANDID.PIC_UPDATEPKT, PicPacket },
                { VELVIDEX.COMMANDID.PIC_UPDATEFINALIZE, PicFinalize },
            };

            _server = new TcpServer(IPAddress.Loopback, port);
            _server.DataReceived += OnDataReceived;
            _server.ApplicationException += (sender, e) => Console.Error.WriteLine(e.Exception);
        }

        public int Port
        {
            get { return _server.Port; }
        }

        public void Start()
        {
            _server.Start();
        }

        public void Stop()
        {
            _server.Stop();
        }

        private static Key NewKey(string typeRange, byte[] value)
        {
            return new Key { TypeRange = typeRange, Value = value, Default = (byte[])value.Clone() };
        }

        private static Key NewConfigKey(string name)
        {
            switch (name)
            {
                case "NETWORK_MAC_ID": return NewKey("MAC", new byte[] { 0x00, 0x06, 0xB3, 0x01, 0x00, 0x01 });
                case "NETWORK_IP": return NewKey("IP", new byte[] { 192, 168, 1, 100 });
                case "NETWORK_SUBNET_MASK": return NewKey("IP", new byte[] { 255, 255, 255, 0 });
                case "NETWORK_GATEWAY": return NewKey("IP", new byte[] { 192, 168, 1, 1 });
                case "NETWORK_PORT": return NewKey("UINT16 1024-65535", new byte[] { 0x23, 0x8C });
                case "NETWORK_DHCP_ENABLED": return NewKey("BOOL", new byte[] { 0 });
                case "LOCALE": return NewKey("STRING", Text("en-US"));
                case "FORMAT_FONTNAME":
                case "FORMAT_SPECIFIC_CONFIG": return NewKey("STRING", new byte[0]);
                case "PRINT_LENGTH": return NewKey("UINT16 0-65535", new byte[] { 0x03, 0xE8 });
                case "DATETIME_UTC":
                case "MACHINE_PRINTS":
                case "BAUDRATE": return NewKey("UINT32", new byte[4]);
            }
            return name.StartsWith("AUTO_") || name.EndsWith("_ENABLED") ? NewKey("BOOL", new byte[1]) : NewKey("UINT16 0-65535", new byte[2]);
        }

        // IDLE_ONLY, RESTART_NEEDED, DEBUG, then UNIT and TYPE_RANGE each NUL-ended, then the default.
        private static byte[] ValueType(Key key)
        {
            return new byte[] { 0, 0, 0 }.Concat(Text(key.Unit + "\0" + key.TypeRange + "\0")).Concat(key.Default).ToArray();
        }

        public static byte[] Text(string text)
        {
            return Encoding.UTF8.GetBytes(text);
        }

        private static Reply Ok(byte[] data)
        {
            return new Reply { Data = data ?? new byte[0] };
        }

        private static Reply Fail(ushort error)
        {
            return new Reply { Error = error, Data = new byte[0] };
        }

        // The request starts with a NUL-ended name; the rest follows it.
        private static string Name(byte[] data, out byte[] rest)
        {
            int end = Array.IndexOf(data, (byte)0);
            if (end < 0)
                end = data.Length;
            rest = data.Skip(end + 1).ToArray();
            return Encoding.UTF8.GetString(data, 0, end);
        }

        private static Reply WithKey(Dictionary<string, Key> keys, byte[] data, Func<Key, byte[], Reply> action)
        {
            byte[] rest;
            Key key;
            return keys.TryGetValue(Name(data, out rest), out key) ? action(key, rest) : Fail(ERROR_COMMAND_UNKNOWN_KEY);
        }

        private Reply SetVersion(byte[] data)
        {
            byte[] rest;
            Version[Version.Count - 1] = Name(data, out rest);
            return Ok(null);
        }

        private static Reply SetValue(Key key, byte[] value)
        {
            if (key.TypeRange != "STRING" && value.Length != key.Default.Length)
                return Fail(ERROR_COMMAND_INVALIDPAYLOAD);
            key.Value = value;
            return Ok(value);
        }

        private static uint BigEndian(byte[] data, int index)
        {
            return (uint)((data[index] << 24) | (data[index + 1] << 16) | (data[index + 2] << 8) | data[index + 3]);
        }

        // CRC-32 (4), total length (4), offset (4), chunk; the finished image must match the CRC.
        private Reply Collect(VELVIDEX.COMMANDID id, byte[] data, Action<byte[]> done, ushort crcMismatch)
        {
            byte[] image;
            if (!Load(id.ToString(), data.Skip(4).ToArray(), out image))
                return Fail(ERROR_COMMAND_INVALIDPAYLOAD);
            if (image == null)
                return Ok(null);
            var crc32 = new Ionic.Crc.CRC32();
            crc32.SlurpBlock(image, 0, image.Length);
            if ((uint)crc32.Crc32Result != BigEndian(data, 0))
                return Fail(crcMismatch);
            done(image);
            return Ok(null);
        }

        // Name and NUL, total length (4), offset (4), overwrite (1), chunk.
        private static Reply Store(Dictionary<string, byte[]> store, byte[] data)
        {
            byte[] rest;
            string name = Name(data, out rest);
            uint total = BigEndian(rest, 0), offset = BigEndian(rest, 4);
            byte[] file;
            if (offset == 0 || !store.TryGetValue(name, out file))
                file = new byte[0];
            if (offset != file.Length || offset == 0 && rest[8] == 0 && store.ContainsKey(name))
                return Fail(ERROR_COMMAND_INVALIDPAYLOAD);
            store[name] = file.Concat(rest.Skip(9)).Take((int)total).ToArray();
            return Ok(null);
        }

        // Length (2, little-endian), then one decoded Intel-HEX record.
        private Reply PicPacket(byte[] data)
        {
            byte[] record = data.Skip(2).ToArray();
            if (BitConverter.ToUInt16(data, 0) != record.Length || !PicCrc.IsValid(record))
                return Fail(ERROR_COMMAND_PIC_UPDATE);
            _picRecords.Add(record);
            return Ok(null);
        }

        // Start (4), length (4) and CRC (2), little-endian, as the PIC_CRC helper computes them.
        private Reply PicFinalize(byte[] data)
        {
            uint start, length;
            ushort crc;
            PicCrc.Compute(_picRecords, out start, out length, out crc);
            if (BitConverter.ToUInt32(data, 0) != start || BitConverter.ToUInt32(data, 4) != length || BitConverter.ToUInt16(data, 8) != crc)
                return Fail(ERROR_COMMAND_PIC_UPDATE);
            Pic = _picRecords;
            return Ok(null);
        }

        // A stored file or font: in parts for FILE_STORAGE_GET, else one reply with the same
        // 10-byte header (number, total length, offset) before the bytes.
        private static Reply Fetch(Dictionary<string, byte[]> store, byte[] data, bool inParts)
        {
            byte[] rest, file;
            if (!store.TryGetValue(Name(data, out rest), out file))
                return Fail(inParts ? ERROR_LABEL_NULL : ERROR_FONT_NULL);
            // A font goes back in one reply, whose payload (7 bytes, the part header, the font) must fit
            // the frame's 16-bit length.
            if (!inParts && 7 + 10 + file.Length > ushort.MaxValue)
                return Fail(ERROR_FONT_TOO_BIG);
            return inParts ? new Reply { Data = file, InParts = true } : Ok(PartHeader(file.Length, 0).Concat(file).ToArray());
        }

        private static byte[] PartHeader(int total, int offset)
        {
            return new byte[] { 0, 0 }.Concat(BitConverter.GetBytes((uint)total).Reverse()).Concat(BitConverter.GetBytes((uint)offset).Reverse()).ToArray();
        }

        // Type ("*" or an extension) and NUL, mode and directory; the names each ended by a NUL.
        private static Reply List(Dictionary<string, byte[]> store, byte[] data)
        {
            byte[] rest;
            string type = Name(data, out rest);
            return Ok(Text(string.Concat(store.Keys.Where(name => type == "*" || name.EndsWith("." + type, StringComparison.OrdinalIgnoreCase)).Select(name => name + "\0"))));
        }

        // Name and NUL, prints to perform (2); with content also the parser (1), total length (4),
        // offset (4) and a chunk. Without content the label comes from the card.
        private Reply LoadLabel(byte[] data)
        {
            byte[] rest, content;
            string name = Name(data, out rest);
            if (rest.Length == 2)
            {
                if (!Card.TryGetValue(name, out content))
                    return Fail(ERROR_LABEL_NULL);
            }
            else if (!Load("LABEL " + name, rest.Skip(3).ToArray(), out content))
                return Fail(ERROR_COMMAND_INVALIDPAYLOAD);
            else if (content == null)
                return Ok(null);
            Label = new VELVIDEX.LABELINFO { LABEL_NAME = name, PRINTS_TO_PERFORM = (ushort)((rest[0] << 8) | rest[1]) };
            LabelContent = content;
            return Ok(null);
        }

        // Total length (4), offset (4), chunk, added to the transfer under key; false for a chunk
        // out of order. whole is the content once the last chunk is in, else null.
        private bool Load(string key, byte[] part, out byte[] whole)
        {
            List<byte> content;
            whole = null;
            if (BigEndian(part, 4) == 0 || !_loads.TryGetValue(key, out content))
                _loads[key] = content = new List<byte>();
            if (BigEndian(part, 4) != content.Count)
                return false;
            content.AddRange(part.Skip(8));
            if (content.Count >= BigEndian(part, 0))
            {
                whole = content.ToArray();
                _loads.Remove(key);
            }
            return true;
        }

        private byte[] Counts()
        {
            return BitConverter.GetBytes(Label.PRINTS_PERFORMED).Concat(BitConverter.GetBytes(Label.PRINTS_TO_PERFORM)).ToArray();
        }

        private ushort Count(string key)
        {
            return (ushort)((DeviceInfo[key].Value[0] << 8) | DeviceInfo[key].Value[1]);
        }

        private void Count(string key, int value)
        {
            DeviceInfo[key].Value = new[] { (byte)(value >> 8), (byte)value };
        }

        private Reply Print(byte[] data)
        {
            if (Label.LABEL_NAME == null)
                return Fail(ERROR_LABEL_NOT_LOADED);
            Label.PRINTS_PERFORMED++;
            Serialization++;
            Count("MACHINE_PRINTS_TOTAL", Count("MACHINE_PRINTS_TOTAL") + 1);
            Count("RIBBON_USED", Count("RIBBON_USED") + 1);
            return Ok(Counts());
        }

        // {01}: stop and give the prints performed (2, little-endian); no data: also unload.
        private Reply Stop(byte[] data)
        {
            if (data.Length > 0 && data[0] == 1)
                return Ok(BitConverter.GetBytes(Label.PRINTS_PERFORMED));
            Label = new VELVIDEX.LABELINFO();
            LabelContent = null;
            return Ok(null);
        }

        // The loaded label's name drawn on a head-wide picture, one bit a dot, rows of whole bytes.
        private byte[] Postview()
        {
            int width = DeviceInfo["TPH_TYPE"].Value[0] == (byte)VELVIDEX.TPH_TYPE.TPH_NE3002 ? 640 : 672, height = 96;
            var bits = new List<byte>();
            using (var image = new Bitmap(width, height))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                using (var font = new Font(FontFamily.GenericSansSerif, 28))
                {
                    graphics.Clear(Color.White);
                    graphics.DrawString(Label.LABEL_NAME, font, Brushes.Black, 8, 24);
                }
                for (int y = 0; y < height; y++)
                    for (int x = 0; x < width; x += 8)
                        bits.Add((byte)Enumerable.Range(0, 8).Sum(dot => image.GetPixel(x + dot, y).GetBrightness() < 0.5 ? 0x80 >> dot : 0));
            }
            return bits.ToArray();
        }

        // Type (1), name and NUL, then the value and NUL (a date may add its offsets and NUL).
        private Reply SetVariable(byte[] data)
        {
            byte[] rest;
            string name = Name(data.Skip(1).ToArray(), out rest);
            string[] fields = Encoding.UTF8.GetString(rest).Split('\0');
            Variable variable;
            if (!Variables.TryGetValue(name, out variable))
                Variables[name] = variable = new Variable { Type = (VELVIDEX.VARIABLE_TYPE)data[0], Value = "0 0 9999 1 0 0 0" };
            if (variable.Type != VELVIDEX.VARIABLE_TYPE.VARIABLE_COUNTER || fields[0].Contains(" "))
                variable.Value = fields[0];
            else
            {
                string[] properties = variable.Value.Split(' ');
                properties[4] = fields[0];
                variable.Value = string.Join(" ", properties);
            }
            if (variable.Type == VELVIDEX.VARIABLE_TYPE.VARIABLE_DATE && fields.Length > 2)
                variable.Offsets = fields[1];
            return Ok(null);
        }

        private Reply GetVariable(byte[] data)
        {
            byte[] rest;
            string name = Name(data, out rest);
            Variable variable;
            if (!Variables.TryGetValue(name, out variable))
                return Fail(ERROR_COMMAND_UNKNOWN_KEY);
            string fields = name + "\0" + variable.Value + "\0" + (variable.Type == VELVIDEX.VARIABLE_TYPE.VARIABLE_DATE ? variable.Offsets + "\0" : "");
            return Ok(new[] { (byte)variable.Type }.Concat(Text(fields)).ToArray());
        }

        // Name and NUL, store mode (1); with content also the type (1), total length (4), offset
        // (4) and a chunk. Without content the font comes from storage; SERIALFLASH keeps it there.
        private Reply LoadFont(byte[] data)
        {
            byte[] rest, content;
            string name = Name(data, out rest);
            if (rest.Length == 1)
            {
                if (!Fonts.ContainsKey(name))
                    return Fail(ERROR_FONT_NULL);
            }
            else if (!Load("FONT " + name, rest.Skip(2).ToArray(), out content))
                return Fail(ERROR_COMMAND_INVALIDPAYLOAD);
            else if (content == null)
                return Ok(null);
            else if (rest[0] == (byte)VELVIDEX.FONTSTOREMODE.SERIALFLASH)
                Fonts[name] = content;
            LoadedFont = name;
            return Ok(null);
        }

        // Command (1), data length (4), data. Only ENTER_DIAGNOSTICS_MODE opens the others; the
        // GPIO_OUT_EXTERN_* and later commands set their output bit from a data byte, and each
        // answers with the output bits.
        private Reply Diagnose(byte[] data)
        {
            var command = (VELVIDEX.DIAGNOSTICS_COMMAND)data[0];
            if (command <= VELVIDEX.DIAGNOSTICS_COMMAND.ENTER_DIAGNOSTICS_MODE)
            {
                Diagnostics = command == VELVIDEX.DIAGNOSTICS_COMMAND.ENTER_DIAGNOSTICS_MODE;
                return Ok(null);
            }
            if (!Diagnostics)
                return Fail(ERROR_COMMAND_REFUSED);
            int bit = command - VELVIDEX.DIAGNOSTICS_COMMAND.GPIO_OUT_EXTERN_ERROR;
            if (bit >= 0 && data.Length > 5)
                GpioOut = (byte)(data[5] != 0 ? GpioOut | (1 << bit) : GpioOut & ~(1 << bit));
            return Ok(new[] { command >= VELVIDEX.DIAGNOSTICS_COMMAND.GPIO_OUT_ALL ? GpioOut : (byte)0 });
        }

        public Reply Handle(VELVIDEX.COMMANDID id, byte[] data)
        {
            lock (this)
            {
                Received.Add(id);
                Func<byte[], Reply> handler;
                Reply reply = Refuse.Contains(id) ? Fail(ERROR_COMMAND_REFUSED)
                    : _handlers.TryGetValue(id, out handler) ? handler(data) : Fail(ERROR_APC_UNHANDLED_COMMAND);
                // A refused command leaves a pending error until RESET_ERRORS.
                if (reply.Error != 0)
                    PendingErrors.Add(new PendingError { Code = reply.Error, Details = id.ToString() });
                return reply;
            }
        }

        private class Link
        {
            public readonly List<byte> Buffer = new List<byte>();
            public char BlockFor;
            public int BlockLength;
            public byte[] Block;
        }

        private readonly Dictionary<ConnectionState, Link> _links = new Dictionary<ConnectionState, Link>();

        private void OnDataReceived(object sender, TcpServerEventArgs e)
        {
            Socket socket = e.ConnectionState.Connection;
            var bytes = new byte[socket.Available];
            socket.Receive(bytes);
            Link link;
            lock (_links)
                if (!_links.TryGetValue(e.ConnectionState, out link))
                    _links[e.ConnectionState] = link = new Link();
            List<byte> buffer = link.Buffer;
            buffer.AddRange(bytes);

            while (buffer.Count > 0 && socket.Connected)
            {
                if (link.BlockLength > 0)
                {
                    // A bootloader data block: n bytes, then their byte sum.
                    if (buffer.Count < link.BlockLength + 1)
                        break;
                    byte[] block = buffer.Take(link.BlockLength).ToArray();
                    byte sum = buffer[link.BlockLength];
                    buffer.RemoveRange(0, link.BlockLength + 1);
                    link.BlockLength = 0;
                    link.Block = block.Aggregate((byte)0, (total, b) => (byte)(total + b)) == sum ? block : null;
                    socket.Send(new[] { link.Block != null ? ACK : NAK });
                }
                else if (buffer[0] == '<')
                {
                    int end = buffer.IndexOf((byte)'>');
                    if (end < 0)
                        break;
                    string command = Encoding.ASCII.GetString(buffer.Take(end + 1).ToArray());
                    buffer.RemoveRange(0, end + 1);
                    Bootload(socket, link, command);
                }
                else if (buffer[0] == 0x80)
                {
                    // A packet: magic 0x80, flags, length high, length low, then the payload.
                    if (buffer.Count < VELVIDEX.HEADER_LENGHT)
                        break;
                    int length = (buffer[2] << 8) | buffer[3];
                    if (buffer.Count < VELVIDEX.HEADER_LENGHT + length)
                        break;
                    byte[] payload = buffer.Skip(VELVIDEX.HEADER_LENGHT).Take(length).ToArray();
                    buffer.RemoveRange(0, VELVIDEX.HEADER_LENGHT + length);
                    Bootloader = false;
                    if (payload.Length > 0 && payload[0] == (byte)VELVIDEX.MESSAGETYPES.COMMAND)
                        Answer(e.ConnectionState, new CommandMessage(payload, 0));
                }
                else if (buffer[0] == '~')
                {
                    // NGT status: "~", receipt flag, six-digit length counting the ESC, ESC, request.
                    if (buffer.Count < 8)
                        break;
                    int length = int.Parse(Encoding.ASCII.GetString(buffer.Skip(2).Take(6).ToArray()));
                    if (buffer.Count < 8 + length)
                        break;
                    string request = Encoding.ASCII.GetString(buffer.Skip(9).Take(length - 1).ToArray());
                    buffer.RemoveRange(0, 8 + length);
                    if (request == "ZRS")
                        socket.Send(Text("NGT STATUS " + NgtVersion));
                }
                else if (buffer[0] == 0x1B)
                {
                    // NGT upload: ESC "UFF", name, 0xFF, length (4), byte sum (4), the file, NUL.
                    int end = buffer.IndexOf(0xFF);
                    if (end < 0 || buffer.Count < end + 9)
                        break;
                    int length = BitConverter.ToInt32(buffer.ToArray(), end + 1);
                    int sum = BitConverter.ToInt32(buffer.ToArray(), end + 5);
                    if (buffer.Count < end + 10 + length)
                        break;
                    string name = Encoding.ASCII.GetString(buffer.Skip(4).Take(end - 4).ToArray());
                    byte[] file = buffer.Skip(end + 9).Take(length).ToArray();
                    bool ended = buffer[end + 9 + length] == 0;
                    buffer.RemoveRange(0, end + 10 + length);
                    if (ended && file.Aggregate(0, (total, b) => total + b) == sum)
                        lock (this)
                            Card[name] = file;
                }
                else
                {
                    buffer.RemoveAt(0);
                }
            }
        }

        private void Bootload(Socket socket, Link link, string command)
        {
            lock (this)
            {
                string name = command.Trim('<', '>').Split(',')[0];
                int argument = command.Contains(",") ? int.Parse(command.Trim('<', '>').Split(',')[1]) : 0;
                if (name == "ZR")
                {
                    Bootloader = true;
                    return;
                }
                if (!Bootloader)
                    return;
                switch (name)
                {
                    case "E":
                        // Erasing takes more than 3 s; the configuration goes back to its defaults.
                        Thread.Sleep(3200);
                        foreach (var key in Config.Values)
                            key.Value = (byte[])key.Default.Clone();
                        Fs = new byte[0];
                        Mr = new byte[0];
                        break;
                    case "L":
                    case "l":
                        link.BlockFor = name[0];
                        link.BlockLength = argument;
                        break;
                    case "P":
                    case "p":
                        if (link.Block == null || char.IsUpper(link.BlockFor) != char.IsUpper(name[0]))
                        {
                            socket.Send(new[] { NAK });
                            return;
                        }
                        if (name == "P")
                            Fs = Write(Fs, argument, link.Block);
                        else
                            Mr = Write(Mr, argument, link.Block);
                        link.Block = null;
                        break;
                    case "X":
                        Bootloader = false;
                        // The new firmware boots, says hello on the same link, then finishes booting.
                        new Thread(() =>
                        {
                            Thread.Sleep(1500);
                            Notify(socket, VELVIDEX.NOTIFICATIONID.NOTIFY_HELLO);
                            Thread.Sleep(500);
                            Notify(socket, VELVIDEX.NOTIFICATIONID.NOTIFY_BOOTCOMPLETE);
                        }) { IsBackground = true }.Start();
                        break;
                }
                socket.Send(new[] { ACK });
            }
        }

        private static byte[] Write(byte[] image, int offset, byte[] block)
        {
            var programmed = new byte[Math.Max(image.Length, offset + block.Length)];
            image.CopyTo(programmed, 0);
            block.CopyTo(programmed, offset);
            return programmed;
        }

        private static void Send(Socket socket, List<byte> payload)
        {
            socket.Send(new Packet(payload.ToArray(), 0).GetBytes());
        }

        private static void Notify(Socket socket, VELVIDEX.NOTIFICATIONID id)
        {
            Send(socket, new List<byte> { (byte)VELVIDEX.MESSAGETYPES.NOTIFICATION, (byte)((int)id >> 8), (byte)id });
        }

        private void Answer(ConnectionState connection, CommandMessage command)
        {
            var id = (VELVIDEX.COMMANDID)command.Command.COMMAND_ID;
            if (id == VELVIDEX.COMMANDID.SOFT_REBOOT)
            {
                // No reply: the printer closes the link and reboots into its bootloader.
                lock (this)
                {
                    Received.Add(id);
                    Bootloader = true;
                }
                connection.Close();
                return;
            }
            if (id == VELVIDEX.COMMANDID.RAISENOTIFICATION)
            {
                // No reply: the notification (id little-endian, then its data) is raised back.
                byte[] data = command.GetData();
                lock (this)
                {
                    Received.Add(id);
                    Notifications.Add(data);
                }
                Send(connection.Connection, new List<byte> { (byte)VELVIDEX.MESSAGETYPES.NOTIFICATION, data[1], data[0] }.Concat(data.Skip(2)).ToList());
                return;
            }
            Reply reply = Handle(id, command.GetData());
            var parts = new List<byte[]> { reply.Data };
            if (reply.InParts)
            {
                // Parts of 4096 bytes, each after a header; CutAfter stops the transfer short.
                parts = Enumerable.Range(0, Math.Max(1, (reply.Data.Length + 4095) / 4096)).TakeWhile(part => part * 4096 < CutAfter)
                    .Select(part => PartHeader(reply.Data.Length, part * 4096).Concat(reply.Data.Skip(part * 4096).Take(4096)).ToArray()).ToList();
            }
            foreach (byte[] part in parts)
            {
                var payload = new List<byte> { (byte)VELVIDEX.MESSAGETYPES.RESPONSE };
                foreach (ushort field in new[] { command.Command.COMMAND_ID, command.Command.COMMAND_SEQUENCE_ID, reply.Error })
                {
                    payload.Add((byte)(field >> 8));
                    payload.Add((byte)field);
                }
                payload.AddRange(part);
                Send(connection.Connection, payload);
            }
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var printer = new Printer(args.Length > 0 ? int.Parse(args[0]) : 9100);
            // Further arguments name commands to refuse, e.g. FPGA_UPDATE.
            foreach (var refused in args.Skip(1))
                printer.Refuse.Add((VELVIDEX.COMMANDID)Enum.Parse(typeof(VELVIDEX.COMMANDID), refused));
            printer.Start();
            Console.WriteLine("Printer stand-in listening on 127.0.0.1:" + printer.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
