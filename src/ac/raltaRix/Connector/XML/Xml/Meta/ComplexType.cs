namespace ac.raltaRix.Connector.XML.Xml.Meta
{
    using Connector.XML.TypeInfo;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a complex data type: the type of an element that holds members.
    /// </summary>
    [ComVisible(true)]
    public class ComplexType
    {
        internal readonly TypeDescriptor typeInfo;

        public ComplexType(TypeDescriptor info)
        {
            this.typeInfo = info;
        }
    }
}
