/*
 * Contract for objects with a readable, replaceable array of DriverAssignmentKeys values.
 */
namespace ac.Controls
{
    internal interface IDriverAssignmentKeysInterface
    {
        DriverAssignmentKeys[] DriverAssignmentKeys { get; set; }
    }
}
