/*
 * Builds a plain variable from a printer message and writes it back with VARIABLE_SET. The first
 * payload byte gives the type, and the rest splits at zero bytes into a name and a value.
 */
namespace Quavedex.VELVIDEX.Variables {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using static Quavedex.VELVIDEX.Errors;
    using Messages;

    public class VariableObject : IVariable {
        public VariableObject(IMessage message) {
            Message = message;
            byte[] buffer = message.GetData();
            try {
                byte[][] array = Shared.Separate(buffer.Skip(1).ToArray(), new byte[1]).ToArray();
                var vi = new VELVIDEX.VARIABLEINFO {VARIABLE_NAME = Encoding.UTF8.GetString(array[0]), VARIABLE_VALUEBYTES = array[1]};
                // VariableInfo is set from vi after this, so the stored value bytes are the raw
                // array[1] bytes with vi's name and type.
                Value = Encoding.UTF8.GetString(array[1]);
                // Codes 1, 2 and 3 give text, counter and date; any other code leaves the type at
                // its default.
                switch (message.GetData()[0]) {
                    case 1:
                        vi.VARIABLE_TYPE = VELVIDEX.VARIABLE_TYPE.VARIABLE_TEXT;
                        break;
                    case 3:
                        vi.VARIABLE_TYPE = VELVIDEX.VARIABLE_TYPE.VARIABLE_DATE;
                        break;
                    case 2:
                        vi.VARIABLE_TYPE = VELVIDEX.VARIABLE_TYPE.VARIABLE_COUNTER;
                        break;
                }

                VariableInfo = vi;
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

        public IMessage Message { get; private set; }
        public VELVIDEX.VARIABLEINFO VariableInfo { get; set; }

        /// <summary>
        /// Sends the current VariableInfo, including any Value set since construction.
        /// </summary>
        public ACPError Update(VELVIDEX api) {
            return api.Methods.VARIABLE_SET(VariableInfo);
        }
    }
}
