/*
 * Serializable version kinds, where NotDefined is zero and so the enum's default.
 */
namespace ac.Controls
{
    using System;

    [Serializable]
    public enum VersionKey
    {
        Full = 1,
        Light = 2,
        NotDefined = 0
    }
}
