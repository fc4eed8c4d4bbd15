using System.Linq;
using System.Text;

namespace Quavedex.VELVIDEX
{
    /// <summary>
    /// Turns the raw bytes of a configuration or device-info key into text. A key's type is the
    /// first word of its TYPE_RANGE (CONFIG_VALUETYPE, DEVICE_INFO_VALUETYPE): BOOL, UINT8,
    /// UINT16, UINT32, IP, MAC; anything else is read as text.
    /// </summary>
    public class Configuration
    {
        private readonly VELVIDEX _api;

        public struct strucColumnInfo
        {
            public string Name;
            public string Type;
            public string Unit;
            public string TypeRange;
        }

        public Configuration(VELVIDEX api)
        {
            _api = api;
        }

        public strucColumnInfo GetColumnInfo(VELVIDEX.CONFIGKEY key)
        {
            var type = _api.Methods.CONFIG_VALUETYPE(key);
            return ColumnInfo(key.ToString(), type.UNIT, type.TYPE_RANGE);
        }

        public strucColumnInfo GetColumnInfo(VELVIDEX.DEVICEINFOKEY key)
        {
            var type = _api.Methods.DEVICE_INFO_VALUETYPE(key);
            return ColumnInfo(key.ToString(), type.UNIT, type.TYPE_RANGE);
        }

        private static strucColumnInfo ColumnInfo(string name, string unit, string typeRange)
        {
            return new strucColumnInfo
            {
                Name = name,
                Type = (typeRange ?? "").Split(' ')[0].ToUpper(),
                Unit = unit,
                TypeRange = typeRange
            };
        }

        /// <summary>
        /// Numbers are big-endian and given in decimal, BOOL as "on"/"off", an IP address dotted
        /// and a MAC address as colon-separated hex.
        /// </summary>
        public string GetStringFromBytes(strucColumnInfo info, byte[] bytes)
        {
            switch (info.Type)
            {
                case "BOOL":
                    return bytes.Any(b => b != 0) ? "on" : "off";
                case "UINT8":
                case "UINT16":
                case "UINT32":
                    return bytes.Aggregate(0UL, (value, b) => (value << 8) | b).ToString();
                case "IP":
                    return string.Join(".", bytes.Select(b => b.ToString()).ToArray());
                case "MAC":
                    return string.Join(":", bytes.Select(b => b.ToString("X2")).ToArray());
                default:
                    return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
            }
        }
    }
}
