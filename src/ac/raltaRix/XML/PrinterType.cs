/*
 * Wraps one XML node and exposes two attributes (id, name) plus a repeatable CMD child element.
 * The attribute accessors read and write owner.Node directly through the Connector helpers.
 * MemberElement_CMD acts as a live view over the CMD children, and each access wraps the found
 * nodes in new CMDType objects. All accessors get their descriptors from the shared
 * raltaRix_XML_TypeInfo.binder table while the constructor runs.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class PrinterType : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public MemberElement_CMD CMD;
		public MemberAttribute_id id;
		public MemberAttribute_name name;
		
		/// <summary>
		/// The base constructor stores the node. instantiateMembers then creates the three
		/// accessors, so CMD, id and name are usable once construction returns.
		/// </summary>
		public PrinterType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		/// <summary>
		/// Builds a new ComplexType on each read from the Types entry at tiPrinterType. The result
		/// is not cached.
		/// </summary>
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.ComplexType r = new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiPrinterType]);
				return r;
			}
		}
		
		/// <summary>
		/// The order of these three assignments carries no meaning, since each accessor constructor
		/// only stores its owner and descriptor.
		/// </summary>
		private void instantiateMembers() {
			name = new MemberAttribute_name(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miPrinterTypename]);
			id = new MemberAttribute_id(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miPrinterTypeid]);
			CMD = new MemberElement_CMD(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miPrinterTypeCMD]);
		}
		
		/// <summary>
		/// Wraps each node from the inner enumerator in a new PrinterType on every read of Current.
		/// The cast throws if an item is not an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new PrinterType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// Accessor for the id attribute, bound through miPrinterTypeid. Reads and writes go
		/// straight to the owner's node.
		/// </summary>
		public class MemberAttribute_id {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberAttribute_id(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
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
			/// True when owner.GetAttribute finds the attribute for this descriptor, false when it
			/// returns null.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove() {
				owner.RemoveAttribute(info);
			}
		}
		
		/// <summary>
		/// Same pattern as the id accessor, bound through miPrinterTypename. It is a separate
		/// nested class from the name accessors in the other wrapper types.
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
		/// A live view of the CMD children. Nothing is stored except the owner and descriptor, so
		/// Count, indexing and enumeration reflect the node at the moment of each call.
		/// </summary>
		public class MemberElement_CMD : System.Collections.IEnumerable {
			
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			
			public MemberElement_CMD(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Delegates to At, so indexing and At always return the same element for a given
			/// index.
			/// </summary>
			public CMDType this[int i] {
				get {
					return this.At(i);
				}
			}
			
			/// <summary>
			/// Each call wraps whatever owner.GetElementFirst returns in a new CMDType. Last works
			/// the same way with GetElementLast.
			/// </summary>
			public CMDType First {
				get {
					return new CMDType(owner.GetElementFirst(info));
				}
			}
			
			public CMDType Last {
				get {
					return new CMDType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Derived from Count, so each check counts the matching children on the node.
			/// </summary>
			public bool Exists {
				get {
					return (this.Count > 0);
				}
			}
			
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info {
				get {
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			
			/// <summary>
			/// Takes the CMD elements of owner.Node from XmlTreeOperations.GetElements.
			/// CMDType.Enumerator then yields each one as a CMDType instead of a raw node.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new CMDType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public CMDType At(int index) {
				return new CMDType(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Creates a new CMD element through owner.CreateElement and returns a wrapper over
			/// that new node.
			/// </summary>
			public CMDType Append() {
				return new CMDType(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Remove passes only the descriptor, while RemoveAt also passes an index to select
			/// which CMD element goes.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
		}
	}
}
