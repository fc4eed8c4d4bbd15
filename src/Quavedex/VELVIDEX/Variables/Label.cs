/*
 * Reads a label's variables from the printer API. Each query lists the format variable keys,
 * fetches every variable, and keeps those of one type. LabelObjects puts text variables first and
 * counters after. Date variables are not returned by either query.
 */
namespace Quavedex.VELVIDEX.Variables
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class Label
    {
        readonly private VELVIDEX _api;

        public Label()
        {
            // Without an api argument, a new VELVIDEX is created for this instance alone.
            _api = new VELVIDEX(false);
        }

        public Label(VELVIDEX api)
        {
            _api = api;
        }

        public IEnumerable<IVariable> LabelObjects()
        {
            var returnList = new List<IVariable>();
            // Variables and Counters each list the keys and fetch every variable again, so the
            // printer is queried twice.
            returnList.AddRange(Variables().ToArray());
            returnList.AddRange(Counters().ToArray());
            return returnList;
        }

        public IEnumerable<CounterObject> Counters()
        {
            var returnList = new List<CounterObject>();
            try
            {
                var variableList = _api.Methods.VARIABLE_LISTKEYS(VELVIDEX.VARIABLELISTMODE.FORMATVARIABLES);
                foreach (var variable in variableList)
                {
                    var printerVar = _api.Methods.VARIABLE_GET(variable);
                    if (printerVar.VariableInfo.VARIABLE_TYPE == VELVIDEX.VARIABLE_TYPE.VARIABLE_COUNTER)
                    {
                        // A failed fetch or cast stops the loop; counters added before it are
                        // still returned.
                        returnList.Add((CounterObject)printerVar);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Log(ex, "", this);
            }
            return returnList;
        }

        public IEnumerable<VariableObject> Variables()
        {
            var returnList = new List<VariableObject>();
            try
            {
                returnList.AddRange(_api.Methods.VARIABLE_LISTKEYS(VELVIDEX.VARIABLELISTMODE.FORMATVARIABLES)
                    .Select(variable => _api.Methods.VARIABLE_GET(variable))
                    .Where(printervar => printervar.VariableInfo.VARIABLE_TYPE == VELVIDEX.VARIABLE_TYPE.VARIABLE_TEXT)
                    .Cast<VariableObject>());
            }
            catch (Exception ex)
            {
                // Errors are logged and a list is still returned, never null.
                Logger.Log(ex, "", this);
            }
            return returnList;
        }
    }
}
