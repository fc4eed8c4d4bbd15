/*
 * Builds a counter variable from a printer message and sends it back through VARIABLE_SET. The
 * payload after its first byte splits at zero bytes into a name and a space-separated list of
 * seven integers. Value is kept as ASCII digits inside VariableInfo rather than in a field.
 */
namespace Quavedex.VELVIDEX.Variables {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using static Quavedex.VELVIDEX.Errors;
    using Messages;

    public class CounterObject : IVariable {
        private int _value;

        public CounterObject(IMessage message) {
            Message = message;
            byte[] buffer = message.GetData();
            try {
                // Example: the name bytes, a zero byte, then "1 0 99 1 5 0 3" gives Variant 1,
                // Start 0, End 99, Step 1, Value 5, Repeats 0, PadLength 3.
                byte[][] array = Shared.Separate(buffer.Skip(1).ToArray(), new byte[1]).ToArray();
                VariableInfo = new VELVIDEX.VARIABLEINFO {
                    VARIABLE_NAME = Encoding.UTF8.GetString(array[0]),
                    VARIABLE_VALUEBYTES = array[1],
                    VARIABLE_TYPE = VELVIDEX.VARIABLE_TYPE.VARIABLE_COUNTER
                };
                string[] properties = Encoding.UTF8.GetString(array[1]).Split(' ');
                Variant = int.Parse(properties[0]);
                Start = int.Parse(properties[1]);
                End = int.Parse(properties[2]);
                Step = int.Parse(properties[3]);
                // Setting Value replaces the value bytes with just its digits, here "5". After
                // construction VariableInfo therefore carries the current count, not the full
                // property list.
                Value = int.Parse(properties[4]);
                Repeats = int.Parse(properties[5]);
                PadLength = int.Parse(properties[6]);
            }
            catch (Exception ex) {
                Logger.Log(ex, "", this);
            }
        }

        public int Variant { get; set; }
        public int Start { get; set; }
        public int End { get; set; }
        public int Step { get; set; }

        public int Value {
            // int.Parse throws if the value bytes are not a plain integer.
            get { return int.Parse(Encoding.ASCII.GetString(VariableInfo.VARIABLE_VALUEBYTES)); }
            set {
                VariableInfo = new VELVIDEX.VARIABLEINFO {
                    VARIABLE_NAME = VariableInfo.VARIABLE_NAME,
                    VARIABLE_TYPE = VariableInfo.VARIABLE_TYPE,
                    VARIABLE_VALUEBYTES = Encoding.ASCII.GetBytes(value.ToString(CultureInfo.InvariantCulture))
                };
            }
        }

        public int Repeats { get; set; }
        public int PadLength { get; set; }
        public IMessage Message { get; private set; }
        public VELVIDEX.VARIABLEINFO VariableInfo { get; set; }

        public ACPError Update(VELVIDEX api) {
            return api.Methods.VARIABLE_SET(VariableInfo);
        }
    }
}
