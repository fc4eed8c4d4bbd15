/*
 * Wraps a MemberInfo as a read-only view of a child element of a data type; each property forwards
 * to the wrapped member, and MinOccurs and MaxOccurs are passed through unchanged rather than
 * reduced to a flag as in Attribute.
 */
namespace ac.raltaRix.Connector.XML.Xml.Meta
{
    using Connector.XML.TypeInfo;
    using System.Xml;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Represents a property which belongs to a data type.
    /// </summary>
    [ComVisible(true)]
    public class Element
    {
        private readonly MemberInfo memberInfo;

        public Element(MemberInfo info)
        {
            this.memberInfo = info;
        }

        public int MinOccurs
        {
            get { return this.memberInfo.MinOccurs; }
        }

        public int MaxOccurs
        {
            get { return this.memberInfo.MaxOccurs; }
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
            // Built fresh on every read from LocalName and NamespaceURI, so two reads return equal
            // but distinct XmlQualifiedName instances.
            get { return new XmlQualifiedName(this.LocalName, this.NamespaceURI); }
        }

        public ComplexType DataType
        {
            // A new ComplexType is created on every access, so repeated reads do not return the
            // same instance.
            get { return new ComplexType(this.memberInfo.DataType); }
        }
    }
}
