namespace ac.raltaRix.Connector.XML.Xml
{
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;
    using Connector.XML.TypeInfo;

    /// <summary>
    /// Base of every generated class. It wraps one node of the document (the document itself for
    /// the Connector) and reaches the node's child elements and attributes through the member
    /// descriptors of raltaRix_XML_TypeInfo. Nothing is cached: every call reads the live tree.
    /// </summary>
    [ComVisible(true)]
    public class TypeBase
    {
        public TypeBase(XmlNode init)
        {
            Node = init;
        }

        public XmlNode Node { get; private set; }

        /// <summary>
        /// The matching child element at the index, or null where there is none.
        /// </summary>
        public XmlNode GetElementAt(MemberInfo member, int index)
        {
            return XmlTreeOperations.GetElements(Node, member).ElementAtOrDefault(index);
        }

        public XmlNode GetElementFirst(MemberInfo member)
        {
            return GetElementAt(member, 0);
        }

        public XmlNode GetElementLast(MemberInfo member)
        {
            return XmlTreeOperations.GetElements(Node, member).LastOrDefault();
        }

        public int CountElement(MemberInfo member)
        {
            return XmlTreeOperations.GetElements(Node, member).Count;
        }

        /// <summary>
        /// A new child element after the last one of the same member, or at the end.
        /// </summary>
        public XmlNode CreateElement(MemberInfo member)
        {
            XmlDocument document = Node as XmlDocument ?? Node.OwnerDocument;
            XmlElement element = document.CreateElement(member.LocalName, member.NamespaceURI);
            XmlNode last = GetElementLast(member);
            return last != null ? Node.InsertAfter(element, last) : Node.AppendChild(element);
        }

        public void RemoveElement(MemberInfo member)
        {
            RemoveElementAt(member, 0);
        }

        public void RemoveElementAt(MemberInfo member, int index)
        {
            XmlNode element = GetElementAt(member, index);
            if (element != null)
                Node.RemoveChild(element);
        }

        public XmlAttribute GetAttribute(MemberInfo member)
        {
            return XmlTreeOperations.FindAttribute(Node, member);
        }

        public void RemoveAttribute(MemberInfo member)
        {
            XmlAttribute attribute = GetAttribute(member);
            if (attribute != null)
                ((XmlElement)Node).Attributes.Remove(attribute);
        }

        /// <summary>
        /// The position of the value among the member type's enumeration facets from start on, or
        /// -1 when it is none of the count facets searched.
        /// </summary>
        public static int GetEnumerationIndex(MemberInfo member, string value, int start, int count)
        {
            for (int index = start; index < start + count && index < member.DataType.facets.Length; index++)
            {
                if (member.DataType.facets[index].stringValue == value)
                    return index;
            }
            return -1;
        }
    }
}
