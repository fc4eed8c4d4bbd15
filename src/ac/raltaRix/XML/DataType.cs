/*
 * Wraps XML nodes as typed objects for thirteen simple schema types, each a subclass of TypeBase
 * that repeats one pattern. Every constructor passes its XmlNode to the base constructor and then
 * runs an empty member-setup step, so the wrappers hold no state of their own beyond what TypeBase
 * keeps. Each class also has a static StaticInfo that reads its own entry from the shared
 * raltaRix_XML_TypeInfo.binder.Types table, using a per-class index constant, and wraps it in a
 * new SimpleType. Only dbtypeType3 adds anything more: an enumeration of its named values.
 */
using ac.raltaRix.Connector.XML.Xml;
using ac.raltaRix.Connector.XML;
using ac.raltaRix.Connector.XML.Xml.Meta;
using System.Xml;

namespace ac.raltaRix.XML {
    /// <summary>
    /// ComVisible(true) exposes the class to COM clients; each class in this namespace carries the
    /// same attribute.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class valueType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        /// <summary>
        /// The base constructor runs with init before instantiateMembers, so anything set up there
        /// can already rely on the node stored by TypeBase.
        /// </summary>
        public valueType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        /// <summary>
        /// StaticInfo is static, so the type named at the call site decides which one runs, never
        /// the runtime type of an instance.
        /// </summary>
        new public static SimpleType StaticInfo
        {
            get {
                // Each read allocates a fresh SimpleType, so two reads return different references
                // even though both wrap the same Types entry.
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tivalueType2]);
            }
        }

        /// <summary>
        /// Empty here, so construction does no work beyond the base constructor.
        /// </summary>
        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class stopType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public stopType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                // Uses the same lookup as valueType2, but with the tistopType2 index, so each
                // class resolves only its own entry in the shared table.
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tistopType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class stepType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public stepType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tistepType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class startType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public startType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tistartType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class nameType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public nameType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tinameType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class globalType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public globalType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiglobalType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class durationType2 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public durationType2(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tidurationType2]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class databaseType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public databaseType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                // The index name must match the class; copying this getter into a new class
                // without changing tidatabaseType3 would return the wrong type's metadata.
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tidatabaseType3]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class tableType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public tableType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.titableType3]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class dbtypeType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public dbtypeType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tidbtypeType3]);
            }
        }

        private void instantiateMembers()
        {
        }

        /// <summary>
        /// eSQLServer is 0 and eOLEDB is 1 by implicit numbering; Invalid is pinned to -1 so it
        /// never collides with a real value.
        /// </summary>
        public enum EnumValues
        {
            eSQLServer,
            eOLEDB,
            /// <summary>
            /// A member added after Invalid would be numbered 0, the same as eSQLServer, so new
            /// values belong above this line or need an explicit number.
            /// </summary>
            Invalid = -1,
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class fieldsType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public fieldsType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                // Like every other getter here, this one indexes binder.Types directly and does no
                // range check of its own.
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tifieldsType3]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class keyfieldType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        public keyfieldType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tikeyfieldType3]);
            }
        }

        private void instantiateMembers()
        {
        }
    }

    [System.Runtime.InteropServices.ComVisible(true)]
    public class sqlType3 : ac.raltaRix.Connector.XML.Xml.TypeBase
    {

        /// <summary>
        /// As in the other wrappers, init goes to TypeBase unchanged; this constructor adds no
        /// validation of the node.
        /// </summary>
        public sqlType3(XmlNode init) :base(init){
            instantiateMembers();
        }

        new public static SimpleType StaticInfo
        {
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tisqlType3]);
            }
        }

        /// <summary>
        /// Left empty, like every other instantiateMembers here, so sqlType3 exposes no child
        /// members.
        /// </summary>
        private void instantiateMembers()
        {
        }
    }
}
