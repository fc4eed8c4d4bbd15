namespace ac.raltaRix.Connector.XML.TypeInfo
{
    /// <summary>
    /// A member of a type: a child element or an attribute with that name, or, unnamed, the
    /// element's own text. MaxOccurs -1 is unbounded.
    /// </summary>
    public class MemberInfo
    {
        public readonly string LocalName;
        public readonly string NamespaceURI;
        public readonly int MinOccurs;
        public readonly int MaxOccurs;
        public readonly TypeDescriptor DataType;

        public MemberInfo(string localName, string namespaceURI, int minOccurs, int maxOccurs, TypeDescriptor dataType)
        {
            LocalName = localName;
            NamespaceURI = namespaceURI;
            MinOccurs = minOccurs;
            MaxOccurs = maxOccurs;
            DataType = dataType;
        }
    }

    /// <summary>
    /// The type and member tables of one schema, indexed by its TypeInfo class's ti* and mi*
    /// numbers.
    /// </summary>
    public class Binder
    {
        public readonly TypeDescriptor[] Types;
        public readonly MemberInfo[] Members;

        public Binder(TypeDescriptor[] types, MemberInfo[] members)
        {
            Types = types;
            Members = members;
        }
    }
}
