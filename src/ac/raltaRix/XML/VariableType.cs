/*
 * Wraps one XML node and exposes nine attributes: database, dbtype, fields, global, keyfield,
 * name, sql, table and value2. Each attribute has its own nested accessor class that holds the
 * owner and one descriptor from the shared raltaRix_XML_TypeInfo.binder table. Every Value read or
 * write, Exists check and Remove call acts directly on owner.Node, so changes made through one
 * wrapper show in any other wrapper over the same node. The constructor must run
 * instantiateMembers before the public fields are used. The Enumerator wraps raw nodes in new
 * VariableType instances.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class VariableType : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		/// <summary>
		/// These public fields are filled by instantiateMembers, one accessor per attribute. All
		/// nine share the same owner, this object.
		/// </summary>
		public MemberAttribute_database database;
		public MemberAttribute_dbtype dbtype;
		public MemberAttribute_fields fields;
		public MemberAttribute_global global;
		public MemberAttribute_keyfield keyfield;
		public MemberAttribute_name name;
		public MemberAttribute_sql sql;
		public MemberAttribute_table table;
		public MemberAttribute_value2 value2;
		
		/// <summary>
		/// The base constructor takes the node first. instantiateMembers then binds the nine
		/// accessors to this wrapper.
		/// </summary>
		public VariableType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Builds a new ComplexType on each read from the Types entry at tiVariableType. Callers
		/// should not expect the same instance twice.
		/// </summary>
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.ComplexType r = new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiVariableType]);
				return r;
			}
		}
		
		/// <summary>
		/// Each accessor is paired with its own mi index into binder.Members. Pairing an accessor
		/// with the wrong index would make it read and write a different attribute without any
		/// error here.
		/// </summary>
		private void instantiateMembers() {
			value2 = new MemberAttribute_value2(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypevalue2]);
			name = new MemberAttribute_name(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypename]);
			global = new MemberAttribute_global(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypeglobal]);
			database = new MemberAttribute_database(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypedatabase]);
			table = new MemberAttribute_table(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypetable]);
			dbtype = new MemberAttribute_dbtype(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypedbtype]);
			fields = new MemberAttribute_fields(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypefields]);
			keyfield = new MemberAttribute_keyfield(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypekeyfield]);
			sql = new MemberAttribute_sql(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariableTypesql]);
		}
		
		/// <summary>
		/// Each read of Current casts InnerCurrent to XmlNode and wraps it in a new VariableType. A
		/// non-node item makes the cast throw.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new VariableType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Accessor for the database attribute. It keeps only the owner and the descriptor, so it
		/// has no state that could drift from the node.
		/// </summary>
		public class MemberAttribute_database {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_database(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					// FindAttribute locates the attribute on owner.Node by descriptor, and
					// CastToString converts what it returns into the string handed back.
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Sends the string to SetValue with the same node and descriptor, so the
					// change lands on the node at once.
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// True only when owner.GetAttribute returns a non-null result for this descriptor.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			/// <summary>
			/// Removes the attribute through the owner. A later Exists call checks the node again.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the dbtype attribute. Value is a plain string here, and nothing in this
		/// class checks it against any list of types.
		/// </summary>
		public class MemberAttribute_dbtype {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_dbtype(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Writes straight to the node through SetValue, with the descriptor
					// identifying the attribute.
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Returns a new Meta.Attribute wrapping the descriptor on every call.
			/// </summary>
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the fields attribute. The whole attribute is read and written as one
		/// string, and nothing here splits it into parts.
		/// </summary>
		public class MemberAttribute_fields {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_fields(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			/// <summary>
			/// Delegates to owner.RemoveAttribute with this accessor's descriptor.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the global attribute of this type. It is a separate nested class from
		/// ParameterType.MemberAttribute_global, so instances of the two are not interchangeable
		/// despite the identical code.
		/// </summary>
		public class MemberAttribute_global {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_global(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Presence is decided by owner.GetAttribute returning non-null, not by the string that
			/// Value returns.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the keyfield attribute, bound through miVariableTypekeyfield. The value is
		/// stored and returned as a single string.
		/// </summary>
		public class MemberAttribute_keyfield {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_keyfield(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the name attribute, bound through miVariableTypename. Its getter and setter
		/// act on the owner's node in the same way as the other accessors.
		/// </summary>
		public class MemberAttribute_name {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_name(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the sql attribute. The text is stored and returned as an attribute string
		/// only, and nothing in this class parses it or passes it anywhere.
		/// </summary>
		public class MemberAttribute_sql {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_sql(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					// Each read goes back to the node, so a value changed through another wrapper
					// over the same node shows up here.
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the table attribute, bound through miVariableTypetable. Like the others, it
		/// keeps no copy of the value.
		/// </summary>
		public class MemberAttribute_table {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_table(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Accessor for the value2 attribute, bound through miVariableTypevalue2. Value, Exists and
		/// Remove all act on the one attribute that descriptor identifies.
		/// </summary>
		public class MemberAttribute_value2 {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_value2(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public string Value {
				get {
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
	}
}
