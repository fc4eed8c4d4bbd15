/*
 * Builds a date variable from a printer message. After the first byte, the payload splits at zero
 * bytes into a name, value text and a space-separated list of four integers. The value lives as
 * ASCII bytes in VariableInfo, and each Value set rebuilds VariableInfo with the same name and
 * type.
 */
namespace Quavedex.VELVIDEX.Variables {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using static Quavedex.VELVIDEX.Errors;
    using Messages;

    public class DateObject : IVariable {
        public DateObject(IMessage message) {
            Message = message;
            byte[] buffer = message.GetData();
            try {
                byte[][] array = Shared.Separate(buffer.Skip(1).ToArray(), new byte[1]).ToArray();
                VariableInfo = new VELVIDEX.VARIABLEINFO {
                    VARIABLE_NAME = Encoding.UTF8.GetString(array[0]),
                    VARIABLE_VALUEBYTES = array[1],
                    VARIABLE_TYPE = VELVIDEX.VARIABLE_TYPE.VARIABLE_DATE
                };
                // Re-encoded as ASCII, so characters outside ASCII become question marks in the
                // stored bytes.
                Value = Encoding.UTF8.GetString(array[1]);
                // Example: "0 1 2 3" gives Variant 0, OffsetDays 1, OffsetMonths 2, OffsetYears 3.
                // A missing third segment is caught and logged below.
                string[] properties = Encoding.UTF8.GetString(array[2]).Split(' ');
                Variant = int.Parse(properties[0]);
                OffsetDays = int.Parse(properties[1]);
                OffsetMonths = int.Parse(properties[2]);
                OffsetYears = int.Parse(properties[3]);
            }
            catch (Exception ex) {
                Logger.Log(ex, "", this);
            }
        }

        public ACPError Error { get; set; }

        public string Value {
            get { return Encoding.ASCII.GetString(VariableInfo.VARIABLE_VALUEBYTES); }
            set {
                VariableInfo = new VELVIDEX.VARIABLEINFO {
                    VARIABLE_NAME = VariableInfo.VARIABLE_NAME,
                    VARIABLE_TYPE = VariableInfo.VARIABLE_TYPE,
                    VARIABLE_VALUEBYTES = Encoding.ASCII.GetBytes(value.ToString(CultureInfo.InvariantCulture))
                };
            }
        }

        public int Variant { get; set; }
        public int OffsetDays { get; set; }
        public int OffsetMonths { get; set; }
        public int OffsetYears { get; set; }

        public IMessage Message { get; private set; }
        public VELVIDEX.VARIABLEINFO VariableInfo { get; set; }
    }
}
