/*
 * Helpers that every generated wrapper calls to reach the XML tree. Each accessor passes a node
 * and a MemberInfo, and these methods find the matching attribute or direct child elements by
 * local name and namespace URI. Numbers go to and from text through XmlConvert. An empty LocalName
 * means the element's own text instead of an attribute. Loading always starts from one document
 * factory, and every save, to a file, a string or bytes, goes through an XmlWriter.
 */
namespace ac.raltaRix.Connector.XML.Xml
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Xml;
    using Connector.XML.TypeInfo;

    /// <summary>
    /// Reads and writes the document for the generated classes: values of attributes (or, for an
    /// unnamed member, of the element's own text), child elements, and the document as a file,
    /// string or byte array.
    /// </summary>
    public static class XmlTreeOperations
    {
        public static string CastToString(XmlNode node, MemberInfo member)
        {
            // The member is not used here; a missing attribute arrives as a null node and reads as
            // null, not as an empty string.
            return node == null ? null : node.InnerText;
        }

        /// <summary>
        /// The value as an xs:int; a missing value throws.
        /// </summary>
        public static int CastToInt(XmlNode node, MemberInfo member)
        {
            // XmlConvert accepts surrounding white space and a sign, so " -42 " gives -42, but
            // "4.2" throws a FormatException.
            return XmlConvert.ToInt32(CastToString(node, member));
        }

        public static XmlAttribute FindAttribute(XmlNode node, MemberInfo member)
        {
            var element = node as XmlElement;
            // Only elements carry attributes, so any other node, such as the document itself,
            // gives null and Exists reports false.
            return element == null ? null : element.GetAttributeNode(member.LocalName, member.NamespaceURI);
        }

        public static void SetValue(XmlNode node, MemberInfo member, string value)
        {
            // Setting InnerText replaces every child of the node with one text node; the attribute
            // branch needs the node to be an element.
            if (member.LocalName == "")
                node.InnerText = value;
            else
                ((XmlElement)node).SetAttribute(member.LocalName, member.NamespaceURI, value);
        }

        public static void SetValue(XmlNode node, MemberInfo member, int value)
        {
            // XmlConvert writes culture-invariant text, so a value written here reads back
            // unchanged through CastToInt.
            SetValue(node, member, XmlConvert.ToString(value));
        }

        /// <summary>
        /// The child elements of the member, in document order, as they are at the call.
        /// </summary>
        public static List<XmlNode> GetElements(XmlNode node, MemberInfo member)
        {
            // A null node gives an empty list, so Count is 0 and a positional read returns null.
            if (node == null)
                return new List<XmlNode>();
            // Only direct children are matched, and the prefix plays no part, only local name and
            // namespace URI.
            return node.ChildNodes.OfType<XmlElement>()
                .Where(element => element.LocalName == member.LocalName && element.NamespaceURI == member.NamespaceURI)
                .Cast<XmlNode>().ToList();
        }

        /// <summary>
        /// Sets an attribute whose value is a qualified name, such as xsi:type; a namespace the
        /// element does not know yet is declared with the prefix xs.
        /// </summary>
        public static void SetAttribute(XmlNode node, string name, string namespaceURI, XmlQualifiedName value)
        {
            var element = (XmlElement)node;
            // GetPrefixOfNamespace gives an empty string when no prefix is in scope for the
            // namespace, which is what triggers the declaration below.
            string prefix = value.Namespace == "" ? "" : element.GetPrefixOfNamespace(value.Namespace);
            if (value.Namespace != "" && prefix == "")
            {
                prefix = "xs";
                element.SetAttribute("xmlns:" + prefix, value.Namespace);
            }
            XmlAttribute attribute = element.OwnerDocument.CreateAttribute(name, namespaceURI);
            // For example, Name "string" in an undeclared namespace is written as "xs:string"
            // after xmlns:xs is added.
            attribute.Value = prefix == "" ? value.Name : prefix + ":" + value.Name;
            element.SetAttributeNode(attribute);
        }

        private static XmlDocument NewDocument()
        {
            // With no resolver, external resources such as a DTD are not fetched while loading.
            return new XmlDocument { XmlResolver = null };
        }

        public static XmlDocument LoadDocument(string filename)
        {
            XmlDocument document = NewDocument();
            document.Load(filename);
            return document;
        }

        public static XmlDocument LoadXml(string xml)
        {
            XmlDocument document = NewDocument();
            document.LoadXml(xml);
            return document;
        }

        public static XmlDocument LoadXmlBinary(byte[] binary)
        {
            XmlDocument document = NewDocument();
            using (var stream = new MemoryStream(binary))
                document.Load(stream);
            return document;
        }

        public static void SaveDocument(XmlDocument document, string filename, string encoding, bool prettyPrint)
        {
            // The whole document is built as bytes in memory first, then written over any existing
            // file.
            File.WriteAllBytes(filename, SaveXmlBinary(document, encoding, prettyPrint));
        }

        public static void SaveDocument(XmlDocument document, string filename, string encoding, bool bigEndian, bool byteOrderMark, bool prettyPrint)
        {
            File.WriteAllBytes(filename, SaveXmlBinary(document, encoding, bigEndian, byteOrderMark, prettyPrint));
        }

        public static string SaveXml(XmlDocument document, bool prettyPrint)
        {
            using (var text = new StringWriter())
            {
                // The writer is disposed before the text is read so all output is flushed; a
                // StringWriter reports UTF-16, so the declaration names that encoding.
                using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = prettyPrint }))
                    document.Save(writer);
                return text.ToString();
            }
        }

        /// <summary>
        /// In the encoding as .NET names it, with its own byte order and mark.
        /// </summary>
        public static byte[] SaveXmlBinary(XmlDocument document, string encoding, bool prettyPrint)
        {
            return Save(document, Encoding.GetEncoding(encoding), prettyPrint);
        }

        public static byte[] SaveXmlBinary(XmlDocument document, string encoding, bool bigEndian, bool byteOrderMark, bool prettyPrint)
        {
            // A name starting with "UTF-16" takes its byte order from bigEndian, not from the
            // name, so "UTF-16LE" with bigEndian true is written big-endian; for other names the
            // two flags are ignored except for exactly "UTF-8".
            Encoding chosen = encoding.StartsWith("UTF-16", StringComparison.OrdinalIgnoreCase) ? new UnicodeEncoding(bigEndian, byteOrderMark)
                : string.Equals(encoding, "UTF-8", StringComparison.OrdinalIgnoreCase) ? new UTF8Encoding(byteOrderMark)
                : Encoding.GetEncoding(encoding);
            return Save(document, chosen, prettyPrint);
        }

        private static byte[] Save(XmlDocument document, Encoding encoding, bool prettyPrint)
        {
            using (var stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = encoding, Indent = prettyPrint }))
                    document.Save(writer);
                // ToArray is called only after the writer's using block ends, so every buffered
                // byte is included.
                return stream.ToArray();
            }
        }
    }
}
