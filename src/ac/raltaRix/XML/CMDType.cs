/*
 * Gives typed read and write access to one XML element through twenty accessor objects, without
 * copying any XML data into the objects. The constructor hands the node to the base wrapper, then
 * instantiateMembers builds one accessor per attribute or child element. Each accessor is bound to
 * this wrapper and to a MemberInfo looked up in the shared raltaRix_XML_TypeInfo.binder tables.
 * Attribute accessors convert text through XmlTreeOperations on every get and set. Element
 * accessors count, index, append, remove and enumerate child elements, and wrap each child in its
 * own typed class. The nested Enumerator turns a sequence of XmlNodes into fresh CMDType wrappers.
 */
namespace ac.raltaRix.XML {
    using ac.raltaRix.Connector.XML.Xml.Meta;
    using ac.raltaRix.Connector.XML.Xml;
    using System.Collections;
    using ac.raltaRix.Connector.XML.TypeInfo;

    /// <summary>
    /// Exposes this wrapper to COM interop, so non-.NET clients can also reach the accessor fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CMDType : TypeBase {
        
        /// <summary>
        /// The action accessor is the only accessor here that also maps the attribute text to an
        /// enumeration index.
        /// </summary>
        public MemberAttribute_action action;
        
        public MemberAttribute_configuration configuration;
        
        public MemberAttribute_database database;
        
        public MemberAttribute_dbtype dbtype;
        
        /// <summary>
        /// duration, start, step and stop are the four accessors whose Value is an int rather than
        /// a string.
        /// </summary>
        public MemberAttribute_duration duration;
        
        public MemberAttribute_fields fields;
        
        /// <summary>
        /// Format, Image, Parameters and Variables are collection accessors over child elements.
        /// The other sixteen fields cover attributes.
        /// </summary>
        public MemberElement_Format Format;
        
        public MemberAttribute_global global;
        
        public MemberAttribute_id id;
        
        public MemberElement_Image Image;
        
        public MemberAttribute_keyfield keyfield;
        
        public MemberAttribute_name name;
        
        public MemberElement_Parameters Parameters;
        
        public MemberAttribute_sql sql;
        
        public MemberAttribute_start start;
        
        public MemberAttribute_step step;
        
        public MemberAttribute_stop stop;
        
        public MemberAttribute_table table;
        
        /// <summary>
        /// value2 is a plain string attribute accessor, built like the others.
        /// </summary>
        public MemberAttribute_value2 value2;
        
        public MemberElement_Variables Variables;
        
        /// <summary>
        /// The base(init) call runs before the body, so the node is stored before any accessor
        /// exists. The accessors only store references and do not touch the node until one of their
        /// members is used.
        /// </summary>
        public CMDType(System.Xml.XmlNode init) : 
                base(init) {
            // Without this call all twenty accessor fields stay null, and the first member access
            // such as cmd.name.Value would throw a NullReferenceException.
            this.instantiateMembers();
        }
        
        /// <summary>
        /// Builds a new ComplexType on every read from the binder's type table at index tiCMDType.
        /// Nothing is cached, so two reads return two distinct objects describing the same type
        /// entry.
        /// </summary>
        public static ComplexType StaticInfo {
            get {
                return new ComplexType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiCMDType]);
            }
        }
        
        /// <summary>
        /// Pairs each field with its metadata by index: the constant named mi plus CMDType plus the
        /// member name selects the MemberInfo that tells XmlTreeOperations which attribute or
        /// element to use. The assignment order differs from the field declaration order. This has
        /// no effect, because each constructor only stores its two arguments.
        /// </summary>
        private void instantiateMembers() {
            // Passing this as the owner ties the accessor to this wrapper's node rather than to a
            // copy, so later reads see later writes.
            this.id = new MemberAttribute_id(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeid]);
            this.value2 = new MemberAttribute_value2(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypevalue2]);
            this.name = new MemberAttribute_name(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypename]);
            this.global = new MemberAttribute_global(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeglobal]);
            this.configuration = new MemberAttribute_configuration(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeconfiguration]);
            this.duration = new MemberAttribute_duration(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeduration]);
            this.stop = new MemberAttribute_stop(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypestop]);
            this.step = new MemberAttribute_step(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypestep]);
            this.start = new MemberAttribute_start(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypestart]);
            // A mismatched index here would make the database accessor silently read and write
            // another member's attribute, because nothing checks the MemberInfo against the field.
            this.database = new MemberAttribute_database(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypedatabase]);
            this.table = new MemberAttribute_table(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypetable]);
            this.dbtype = new MemberAttribute_dbtype(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypedbtype]);
            this.fields = new MemberAttribute_fields(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypefields]);
            this.keyfield = new MemberAttribute_keyfield(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypekeyfield]);
            this.sql = new MemberAttribute_sql(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypesql]);
            this.action = new MemberAttribute_action(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeaction]);
            // The element accessors are created after the attribute accessors. They follow the
            // same owner-plus-MemberInfo pattern, but their members return typed child wrappers.
            this.Format = new MemberElement_Format(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeFormat]);
            this.Image = new MemberElement_Image(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeImage]);
            this.Parameters = new MemberElement_Parameters(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeParameters]);
            this.Variables = new MemberElement_Variables(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miCMDTypeVariables]);
        }
        
        /// <summary>
        /// Adapts an IEnumerator over XmlNodes so that each item comes out as a CMDType wrapper.
        /// The iteration itself is left to EnumeratorBase and the inner enumerator.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            
            public Enumerator(global::System.Collections.IEnumerator inner) : 
                    base(inner) {
            }
            
            /// <summary>
            /// Builds a new CMDType around InnerCurrent on every read, which also reruns
            /// instantiateMembers. Reading Current twice at the same position gives two different
            /// objects over the same node, so compare the nodes rather than the references. The
            /// explicit cast throws InvalidCastException if the inner item is not an XmlNode.
            /// </summary>
            public override object Current {
                get {
                    global::System.Object result = new CMDType(((System.Xml.XmlNode)(InnerCurrent)));
                    return result;
                }
            }
        }
        
        /// <summary>
        /// Accessor for the action attribute. It keeps only the owner and the MemberInfo, so it
        /// holds no attribute value between calls.
        /// </summary>
        public class MemberAttribute_action {
            
            /// <summary>
            /// Metadata naming the attribute. It is passed to every XmlTreeOperations call and
            /// owner method so they act on the same attribute.
            /// </summary>
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            /// <summary>
            /// Assigned only in the constructor. Each member reads owner.Node at call time instead
            /// of caching the node.
            /// </summary>
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_action(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The getter first locates the attribute with FindAttribute, then converts the result
            /// with CastToString using the same info. The setter hands the string straight to
            /// SetValue for that attribute.
            /// </summary>
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            /// <summary>
            /// Wraps the metadata in a new Attribute object on each read, so callers get a view of
            /// the schema entry rather than of the XML value.
            /// </summary>
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            /// <summary>
            /// Maps the attribute text to an index into the facets of info.DataType. The setter
            /// uses that same facet list, so reading after writing gives back the written index
            /// when GetEnumerationIndex matches it to the same facet.
            /// </summary>
            public actionType.EnumValues EnumerationValue {
                get {
                    // Passes 0 and 10 as bounds to GetEnumerationIndex. These match the range the
                    // setter enforces, so both directions agree on ten values.
                    return ((actionType.EnumValues)(TypeBase.GetEnumerationIndex(this.info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info), 0, 10)));
                }
                set {
                    // For example, a value of 3 passes because 0 <= 3 and 3 < 10. The values 10
                    // and -1 both fail, as does any int-cast value outside 0 to 9.
                    bool inRange = ((int)(value) >= 0) 
                                && ((int)(value) < 10);
                    if (inRange) {
                        // Writes the facet's stringValue rather than the enum member's name.
                        // Setting index 2 stores facets[2].stringValue as the attribute text.
                        XmlTreeOperations.SetValue(owner.Node, this.info, this.info.DataType.facets[((int)(value))].stringValue);
                    }
                    else {
                        // The throw happens before SetValue, so an out-of-range value leaves the
                        // node unchanged.
                        throw new System.IndexOutOfRangeException();
                    }
                }
            }
            
            /// <summary>
            /// Tests presence through owner.GetAttribute against null instead of reading Value.
            /// This lets callers check for the attribute before any conversion runs.
            /// </summary>
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            /// <summary>
            /// Delegates to the owner with this accessor's info, so only the action attribute is
            /// targeted.
            /// </summary>
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the configuration attribute. It has the same shape as the action
        /// accessor but no enumeration mapping.
        /// </summary>
        public class MemberAttribute_configuration {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_configuration(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Both directions go through XmlTreeOperations on each call, so the returned string
            /// reflects the node at the moment of the read.
            /// </summary>
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the database attribute, bound to the miCMDTypedatabase metadata
        /// entry.
        /// </summary>
        public class MemberAttribute_database {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_database(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            /// <summary>
            /// Presence is decided by GetAttribute on the owner alone. Value is not read, so no
            /// string conversion takes place.
            /// </summary>
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the dbtype attribute. It exposes no enumeration view, so any string
        /// is passed through to SetValue unchanged by this class.
        /// </summary>
        public class MemberAttribute_dbtype {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_dbtype(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// Accessor for the duration attribute, typed as int.
        /// </summary>
        public class MemberAttribute_duration {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_duration(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The getter converts the attribute with CastToInt. The setter passes the int to
            /// SetValue, so the text written is whatever SetValue produces for an int argument.
            /// </summary>
            public int Value {
                get {
                    return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the fields attribute, bound to the miCMDTypefields metadata entry.
        /// </summary>
        public class MemberAttribute_fields {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_fields(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the global attribute. Its Value is a string, even though no
        /// conversion to another type is done here.
        /// </summary>
        public class MemberAttribute_global {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_global(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the id attribute. It has no uniqueness check, so two elements may be
        /// given the same value.
        /// </summary>
        public class MemberAttribute_id {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_id(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            /// <summary>
            /// Uses the same null test as every attribute accessor in this class. It reports
            /// presence only, not whether the text is valid.
            /// </summary>
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the keyfield attribute, bound to the miCMDTypekeyfield metadata
        /// entry.
        /// </summary>
        public class MemberAttribute_keyfield {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_keyfield(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the name attribute. The field in CMDType is also called name.
        /// </summary>
        public class MemberAttribute_name {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_name(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the sql attribute. The text is stored and returned as given, with no
        /// parsing in this class.
        /// </summary>
        public class MemberAttribute_sql {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_sql(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// Accessor for the start attribute, typed as int through CastToInt and the int overload of
        /// SetValue.
        /// </summary>
        public class MemberAttribute_start {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_start(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public int Value {
                get {
                    return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// Int accessor for the step attribute. No relation among start, step and stop is checked
        /// here, so any combination can be written.
        /// </summary>
        public class MemberAttribute_step {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_step(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public int Value {
                get {
                    return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// Int accessor for the stop attribute, built in the same way as start and step.
        /// </summary>
        public class MemberAttribute_stop {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_stop(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The getter converts through CastToInt with this accessor's info. The setter hands
            /// the int to SetValue for the stop attribute only.
            /// </summary>
            public int Value {
                get {
                    return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the table attribute, bound to the miCMDTypetable metadata entry.
        /// </summary>
        public class MemberAttribute_table {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_table(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// String accessor for the value2 attribute, with the same read, write, presence and
        /// removal members as the others.
        /// </summary>
        public class MemberAttribute_value2 {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberAttribute_value2(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public string Value {
                get {
                    return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info);
                }
                set {
                    XmlTreeOperations.SetValue(owner.Node, this.info, value);
                }
            }
            
            public Attribute Info {
                get {
                    return new Attribute(this.info);
                }
            }
            
            public bool Exists() {
                return owner.GetAttribute(info) != null;
            }
            
            public void Remove() {
                this.owner.RemoveAttribute(this.info);
            }
        }
        
        /// <summary>
        /// Collection view over the owner's Format child elements. It implements IEnumerable so
        /// foreach works, and it caches neither a count nor any child.
        /// </summary>
        public class MemberElement_Format : IEnumerable {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberElement_Format(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// The indexer is shorthand for At, so cmd.Format[1] and cmd.Format.At(1) build the
            /// same kind of new FormatType over the same element.
            /// </summary>
            public FormatType this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            /// <summary>
            /// Wraps whatever GetElementFirst returns in a new FormatType each time it is read.
            /// </summary>
            public FormatType First {
                get {
                    return new FormatType(this.owner.GetElementFirst(this.info));
                }
            }
            
            public FormatType Last {
                get {
                    return new FormatType(this.owner.GetElementLast(this.info));
                }
            }
            
            /// <summary>
            /// Calls CountElement on every read. With two Format children, Count is 2 and Exists is
            /// true; with none, Count is 0 and Exists is false.
            /// </summary>
            public bool Exists {
                get {
                    return this.Count > 0;
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            public Element Info {
                get {
                    return new Element(this.info);
                }
            }
            
            /// <summary>
            /// Enumerates the nodes returned by GetElements through FormatType.Enumerator, so each
            /// item comes out as a newly built FormatType wrapper.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return new FormatType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            public FormatType At(int index) {
                return new FormatType(this.owner.GetElementAt(this.info, index));
            }
            
            /// <summary>
            /// Creates the child element through the owner, then returns a wrapper for it so the
            /// caller can fill in the new element directly.
            /// </summary>
            public FormatType Append() {
                return new FormatType(this.owner.CreateElement(this.info));
            }
            
            /// <summary>
            /// Remove passes only the info, while RemoveAt also passes an index. Which children
            /// Remove affects is left to the owner's RemoveElement.
            /// </summary>
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
        }
        
        /// <summary>
        /// Collection view over the owner's Image child elements. Every member delegates to the
        /// owner or to XmlTreeOperations with this info and wraps the results as ImageType.
        /// </summary>
        public class MemberElement_Image : IEnumerable {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberElement_Image(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public ImageType this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            public ImageType First {
                get {
                    return new ImageType(this.owner.GetElementFirst(this.info));
                }
            }
            
            public ImageType Last {
                get {
                    return new ImageType(this.owner.GetElementLast(this.info));
                }
            }
            
            /// <summary>
            /// Counts the children again on each read instead of caching. For example, after one
            /// Append on an empty list, Count becomes 1 and Exists becomes true.
            /// </summary>
            public bool Exists {
                get {
                    return this.Count > 0;
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            public Element Info {
                get {
                    return new Element(this.info);
                }
            }
            
            /// <summary>
            /// Each enumerated item is a new ImageType built by ImageType.Enumerator around the
            /// underlying node.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return new ImageType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            public ImageType At(int index) {
                return new ImageType(this.owner.GetElementAt(this.info, index));
            }
            
            /// <summary>
            /// Returns the new ImageType wrapper over the element that CreateElement made.
            /// </summary>
            public ImageType Append() {
                return new ImageType(this.owner.CreateElement(this.info));
            }
            
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
        }
        
        /// <summary>
        /// Collection view over the owner's Parameters child elements, wrapping each one as
        /// ParametersType.
        /// </summary>
        public class MemberElement_Parameters : IEnumerable {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberElement_Parameters(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            /// <summary>
            /// Delegates to At, so both paths share the same index handling in GetElementAt.
            /// </summary>
            public ParametersType this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            public ParametersType First {
                get {
                    return new ParametersType(this.owner.GetElementFirst(this.info));
                }
            }
            
            public ParametersType Last {
                get {
                    return new ParametersType(this.owner.GetElementLast(this.info));
                }
            }
            
            public bool Exists {
                get {
                    return this.Count > 0;
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            public Element Info {
                get {
                    return new Element(this.info);
                }
            }
            
            /// <summary>
            /// Builds the enumerator from GetElements on owner.Node at call time, so the iteration
            /// covers the children present when it is created.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return new ParametersType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            public ParametersType At(int index) {
                return new ParametersType(this.owner.GetElementAt(this.info, index));
            }
            
            /// <summary>
            /// Adds a Parameters element through the owner and wraps it so its own members can be
            /// set.
            /// </summary>
            public ParametersType Append() {
                return new ParametersType(this.owner.CreateElement(this.info));
            }
            
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
        }
        
        /// <summary>
        /// Collection view over the owner's Variables child elements, wrapping each one as
        /// VariablesType.
        /// </summary>
        public class MemberElement_Variables : IEnumerable {
            
            private global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
            
            private ac.raltaRix.Connector.XML.Xml.TypeBase owner;
            
            public MemberElement_Variables(global::ac.raltaRix.Connector.XML.Xml.TypeBase owner, global::ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }
            
            public VariablesType this[int i] {
                get {
                    return this.At(i);
                }
            }
            
            public VariablesType First {
                get {
                    return new VariablesType(this.owner.GetElementFirst(this.info));
                }
            }
            
            /// <summary>
            /// Wraps the GetElementLast result in a new VariablesType each time it is read.
            /// </summary>
            public VariablesType Last {
                get {
                    return new VariablesType(this.owner.GetElementLast(this.info));
                }
            }
            
            public bool Exists {
                get {
                    return this.Count > 0;
                }
            }
            
            public int Count {
                get {
                    return this.owner.CountElement(this.info);
                }
            }
            
            public Element Info {
                get {
                    return new Element(this.info);
                }
            }
            
            /// <summary>
            /// Items come out as new VariablesType objects built by VariablesType.Enumerator from
            /// the nodes that GetElements yields.
            /// </summary>
            public IEnumerator GetEnumerator() {
                return new VariablesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }
            
            public VariablesType At(int index) {
                return new VariablesType(this.owner.GetElementAt(this.info, index));
            }
            
            public VariablesType Append() {
                return new VariablesType(this.owner.CreateElement(this.info));
            }
            
            public void Remove() {
                this.owner.RemoveElement(this.info);
            }
            
            /// <summary>
            /// Passes the index to the owner's RemoveElementAt together with this info, so only
            /// Variables children are addressed by the index.
            /// </summary>
            public void RemoveAt(int index) {
                this.owner.RemoveElementAt(info, index);
            }
        }
    }
}
