/*
 * Wraps a MemberInfo as a read-only view of an XML attribute; every property reads the wrapped
 * member on each access.
 */
namespace ac.raltaRix.Connector.XML.Xml.Meta
{
    using Connector.XML.TypeInfo;
    using System.Xml;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents an attribute of an object.
    /// </summary>
    [ComVisible(true)]
    public class Attribute
    {
        private readonly MemberInfo memberInfo;

        public Attribute(MemberInfo info)
        {
            this.memberInfo = info;
        }

        public bool Required
        {
            // An attribute counts as required when MinOccurs is at least 1, so MinOccurs 0 gives
            // false and MinOccurs 1 gives true.
            get { return this.memberInfo.MinOccurs > 0; }
        }

        public string LocalName
        {
            get { return this.memberInfo.LocalName; }
        }

        public string NamespaceURI
        {
            get { return this.memberInfo.NamespaceURI; }
        }

        public XmlQualifiedName QualifiedName
        {
            get { return new XmlQualifiedName(this.LocalName, this.NamespaceURI); }
        }

        public SimpleType DataType
        {
            // Wraps the member's type as a SimpleType, while Element wraps the same kind of member
            // as a ComplexType.
            get { return new SimpleType(this.memberInfo.DataType); }
        }
    }
}
