namespace ac.raltaRix.Connector.XML.Xml.Meta
{
    using Connector.XML.TypeInfo;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a simple data type: the type of an attribute or of a value.
    /// </summary>
    [ComVisible(true)]
    public class SimpleType
    {
        internal readonly TypeDescriptor typeInfo;

        public SimpleType(TypeDescriptor info)
        {
            this.typeInfo = info;
        }
    }
}
