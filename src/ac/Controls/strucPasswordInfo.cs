/*
 * Serializable value type holding password details in public fields; a default instance has null
 * strings, false flags and DateTime.MinValue.
 */
namespace ac.Controls
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    public struct strucPasswordInfo
    {
        public string Category;
        public bool Disabled;
        public DateTime ExpireDate;
        public Guid ID;
        public string Name;
        public bool Selected;
        public string Tag;
    }
}
