// Printer stand-in: a plain replacement for the label printer, which is a device and is not
// rebuilt here. It listens on 127.0.0.1 (port from the command line, default 9100) through the
// project's own DemoServer.TCPLib.TcpServer and speaks the framed protocol of shared/protocol.md,
// answering every command from its own state: version fields, configuration keys with their value
// types, device-info keys and a card of files. It keeps what it received, so a test can compare.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Quavedex.VELVIDEX;
using Quavedex.VELVIDEX.DemoServer.TCPLib;
using Quavedex.VELVIDEX.Messages;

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

        private readonly TcpServer _server;
        private readonly Dictionary<VELVIDEX.COMMANDID, Func<byte[], Reply>> _handlers;

        public readonly List<string> Version = new List<string> { "MF 1.00", "MR 1.00", "2.10" };
        public readonly Dictionary<string, Key> Config = new Dictionary<string, Key>();
        public readonly Dictionary<string, Key> DeviceInfo = new Dictionary<string, Key>();
        public readonly Dictionary<string, byte[]> Card = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        public readonly List<VELVIDEX.COMMANDID> Received = new List<VELVIDEX.COMMANDID>();
        public ushort PrintsPerformed;

        public struct Reply
        {
            public ushort Error;
            public byte[] Data;
        }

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
                { VELVIDEX.COMMANDID.STOP, data => Ok(data.Length > 0 && data[0] == 1 ? BitConverter.GetBytes(PrintsPerformed) : null) },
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

        public Reply Handle(VELVIDEX.COMMANDID id, byte[] data)
        {
            lock (this)
            {
                Received.Add(id);
                Func<byte[], Reply> handler;
                return _handlers.TryGetValue(id, out handler) ? handler(data) : Fail(ERROR_APC_UNHANDLED_COMMAND);
            }
        }

        private readonly Dictionary<ConnectionState, List<byte>> _buffers = new Dictionary<ConnectionState, List<byte>>();

        private void OnDataReceived(object sender, TcpServerEventArgs e)
        {
            Socket socket = e.ConnectionState.Connection;
            var bytes = new byte[socket.Available];
            socket.Receive(bytes);
            List<byte> buffer;
            if (!_buffers.TryGetValue(e.ConnectionState, out buffer))
                _buffers[e.ConnectionState] = buffer = new List<byte>();
            buffer.AddRange(bytes);

            // A packet: magic 0x80, flags, length high, length low, then the payload.
            while (buffer.Count >= VELVIDEX.HEADER_LENGHT)
            {
                if (buffer[0] != 0x80)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                int length = (buffer[2] << 8) | buffer[3];
                if (buffer.Count < VELVIDEX.HEADER_LENGHT + length)
                    break;
                byte[] payload = buffer.Skip(VELVIDEX.HEADER_LENGHT).Take(length).ToArray();
                buffer.RemoveRange(0, VELVIDEX.HEADER_LENGHT + length);
                if (payload.Length > 0 && payload[0] == (byte)VELVIDEX.MESSAGETYPES.COMMAND)
                    Answer(socket, new CommandMessage(payload, 0));
            }
        }

        private void Answer(Socket socket, CommandMessage command)
        {
            var id = (VELVIDEX.COMMANDID)command.Command.COMMAND_ID;
            Reply reply = Handle(id, command.GetData());
            var payload = new List<byte> { (byte)VELVIDEX.MESSAGETYPES.RESPONSE };
            foreach (ushort field in new[] { command.Command.COMMAND_ID, command.Command.COMMAND_SEQUENCE_ID, reply.Error })
            {
                payload.Add((byte)(field >> 8));
                payload.Add((byte)field);
            }
            payload.AddRange(reply.Data);
            socket.Send(new byte[] { 0x80, 0, (byte)(payload.Count >> 8), (byte)payload.Count }.Concat(payload).ToArray());
        }
    }

    public static class Program
    {
        public static void Main(string[] args)
        {
            var printer = new Printer(args.Length > 0 ? int.Parse(args[0]) : 9100);
            printer.Start();
            Console.WriteLine("Printer stand-in listening on 127.0.0.1:" + printer.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
