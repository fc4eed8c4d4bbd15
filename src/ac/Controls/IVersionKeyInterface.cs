/*
 * Contract for objects with a readable, replaceable array of VersionKey values.
 */
namespace ac.Controls
{
    internal interface IVersionKeyInterface
    {
        VersionKey[] VersionKey { get; set; }
    }
}
