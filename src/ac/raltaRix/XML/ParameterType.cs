/*
 * Wraps one XML node and exposes its three attributes (global, name, value2) as small accessor
 * objects. Each accessor keeps a reference to this wrapper and a member descriptor from the shared
 * raltaRix_XML_TypeInfo.binder table. Every read, write, existence check and removal goes to
 * owner.Node through the Connector helpers, so no attribute value is cached here. The constructor
 * binds the accessors, and the nested Enumerator turns a sequence of raw nodes into fresh
 * ParameterType wrappers.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ParameterType : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		/// <summary>
		/// The constructor fills these public fields, so they are non-null once construction
		/// returns. Reassigning one replaces only that accessor and leaves the node unchanged.
		/// </summary>
		public MemberAttribute_global global;
		public MemberAttribute_name name;
		public MemberAttribute_value2 value2;
		
		/// <summary>
		/// The base constructor receives the node first. The accessors then only store references
		/// to this object, so they always see whatever node the base holds.
		/// </summary>
		public ParameterType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// A new ComplexType is built on each read from the Types entry at tiParameterType, so two
		/// reads return two distinct objects describing the same schema type.
		/// </summary>
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.ComplexType r = new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiParameterType]);
				return r;
			}
		}
		
		/// <summary>
		/// Each accessor is paired with its own mi index into binder.Members. Creation order does
		/// not matter because the constructors only store references.
		/// </summary>
		private void instantiateMembers() {
			value2 = new MemberAttribute_value2(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miParameterTypevalue2]);
			name = new MemberAttribute_name(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miParameterTypename]);
			global = new MemberAttribute_global(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miParameterTypeglobal]);
		}
		
		/// <summary>
		/// Current casts InnerCurrent to XmlNode, which throws if the inner sequence yields
		/// anything else. Each read of Current wraps the node in a new ParameterType.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ParameterType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Accessor for the global attribute. It holds no value of its own, only the owner and the
		/// descriptor that locate the attribute.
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
					// FindAttribute looks up the attribute on the owner's node using info, and
					// CastToString turns the result into a string using the same descriptor.
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.CastToString(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Writes through to the node immediately. A later read of Value goes back to
					// the node rather than to a stored copy.
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Wraps the descriptor in a new Meta.Attribute object on each call.
			/// </summary>
			public ac.raltaRix.Connector.XML.Xml.Meta.Attribute Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Checks for the attribute through owner.GetAttribute, whereas Value locates it with
			/// XmlTreeOperations.FindAttribute.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Same shape as MemberAttribute_global. Only the descriptor passed in,
		/// miParameterTypename, makes it act on a different attribute.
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
		/// Same shape again, bound through miParameterTypevalue2. Value, Exists and Remove all
		/// address the one attribute that descriptor identifies.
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
