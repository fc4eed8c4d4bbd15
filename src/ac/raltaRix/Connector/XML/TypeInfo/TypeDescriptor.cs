namespace ac.raltaRix.Connector.XML.TypeInfo
{
    /// <summary>
    /// A type of the schema: its name and namespace, and for an enumeration its allowed values in
    /// schema order.
    /// </summary>
    public class TypeDescriptor
    {
        public readonly string LocalName;
        public readonly string NamespaceURI;
        public readonly Facet[] facets;

        public TypeDescriptor(string localName, string namespaceURI, params string[] enumeration)
        {
            LocalName = localName;
            NamespaceURI = namespaceURI;
            facets = System.Array.ConvertAll(enumeration, value => new Facet(value));
        }
    }

    /// <summary>
    /// One enumeration value of a type.
    /// </summary>
    public class Facet
    {
        public readonly string stringValue;

        public Facet(string value)
        {
            stringValue = value;
        }
    }
}
