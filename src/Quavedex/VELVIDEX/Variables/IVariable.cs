namespace Quavedex.VELVIDEX.Variables
{
    /// <summary>
    /// A printer variable of any type: text (VariableObject), counter or date.
    /// </summary>
    public interface IVariable
    {
        VELVIDEX.VARIABLEINFO VariableInfo { get; set; }
    }
}
