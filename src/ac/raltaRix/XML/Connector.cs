using System;
using ac.raltaRix.Connector.XML.Xml;

namespace ac.raltaRix.XML {
	[System.Runtime.InteropServices.ComVisible(true)]
	public class Connector : ac.raltaRix.Connector.XML.Xml.TypeBase  {


	
		public MemberElement_raltaRix raltaRix;
		public MemberElement_CMD CMD;
		public MemberElement_Configuration Configuration;
		public MemberElement_Content Content;
		public MemberElement_Counter Counter;
		public MemberElement_Format Format;
		public MemberElement_Image Image;
		public MemberElement_Parameter Parameter;
		public MemberElement_Parameters Parameters;
		public MemberElement_Printer Printer;
		public MemberElement_Variable Variable;
		public MemberElement_Variables Variables;


		public Connector(System.Xml.XmlNode init):base(init)
		{
			// Members are created after the base constructor has stored the node, so each
			// wrapper's owner already refers to the loaded tree.
			instantiateMembers();
		}
		
		/// <summary>
		/// Node type information
		/// </summary>
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				// A new metadata wrapper is built on every read, so two reads give two distinct
				// objects describing the same type entry.
				return new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiraltaRix_XML2]);
			}
		}

		/// <summary>
		/// Load this document type from a file
		/// </summary>
		public static Connector LoadFromFile(string filename)
		{
			// A parse failure raised by the loader reaches the caller unchanged; no partly built
			// Connector is returned.
			return new Connector(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.LoadDocument(filename));
		}

		/// <summary>
		/// Load this document type from a string of XML
		/// </summary>
		public static Connector LoadFromString(string xmlstring)
		{
			return new Connector(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}

		/// <summary>
		/// Load this document type from a byte array
		/// </summary>
		public static Connector LoadFromBinary(byte[] binary)
		{
			return new Connector(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		/// <summary>
		/// Saves the xml document to a file using it's original encoding.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			// The declaration is only looked for as the first child. A document that starts with a
			// comment or processing instruction before its declaration is saved as UTF-8.
			if ((doc.FirstChild is System.Xml.XmlDeclaration))
			{
				// get the declaration and encoding
				string encoding = ((System.Xml.XmlDeclaration)(doc.FirstChild)).Encoding;
				// An encoding attribute that is absent reads as an empty string, not null, so this
				// test covers declarations such as version="1.0" with no encoding.
				if (encoding == string.Empty)
				{
					// no encoding was declared, assume UTF-8
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint); 
				}
				else
				{
					// This call passes no endian or BOM flags, so those choices are left to the
					// four-argument SaveDocument overload.
					ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint);
				}
			}
			else
			{
				// no declaration was present, assume UTF-8
				ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint);
			}
		}

		/// <summary>
		/// Saves the xml document to a file using an alternate encoding.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// The endian and BOM flags are derived from the encoding name, compared
			// case-insensitively. "UTF-16BE" gives big-endian without a BOM; "UTF-16" gives
			// little-endian with a BOM; any other name, including "UTF-8", gives neither.
			SaveToFile(filename, prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0));
		}
		
		/// <summary>
		/// Saves the xml document to a file using an alternate encoding.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint); 
		}

		/// <summary>
		/// Dump the xml document to an xml string
		/// </summary>
		public string SaveToString(bool prettyPrint)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			// No encoding is chosen here because the result is a .NET string. Any encoding named
			// in the declaration is kept in the text as it stands.
			return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}
		
		/// <summary>
		/// Dump the xml document to a binary array
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			// The encoding rules match SaveToFile: use the declared encoding if one is present,
			// otherwise UTF-8 with no BOM and little-endian order.
			if ((doc.FirstChild is System.Xml.XmlDeclaration))
			{
				// get the declaration and encoding
				string encoding = ((System.Xml.XmlDeclaration)(doc.FirstChild)).Encoding;
				if (encoding == string.Empty)
				{
					// no encoding was declared, assume UTF-8
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint); 
				}
				else
				{
					// The declared encoding is passed through without the endian or BOM flags, so
					// the bytes follow whatever defaults the shorter SaveXmlBinary overload
					// applies.
					return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
				}
			}
			else
			{
				// no declaration was present, assume UTF-8
				return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
			}
		}

		/// <summary>
		/// Dump the xml document to a binary array using an alternate encoding
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// Same flag rule as the file overload: only "UTF-16BE" sets big-endian and only
			// "UTF-16" sets the BOM, both matched ignoring case.
			return SaveToBinary(prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0));
		}
		
		/// <summary>
		/// Dump the xml document to a binary array using an alternate encoding
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			// The flags are passed as given, even if they contradict the encoding name. For
			// example, "UTF-8" with bBigEndian set is forwarded without a check.
			return ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		/// <summary>
		/// Create a document with the UTF-8 encoding
		/// </summary>
		public static Connector CreateDocument()
		{
			return CreateDocument("UTF-8");
		}

		/// <summary>
		/// Create a document with the specified encoding
		/// </summary>
		public static Connector CreateDocument(string encoding)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// The declaration is the first child, and SaveToFile and SaveToBinary read the
			// encoding back from it. A null or empty encoding here makes them fall back to UTF-8.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			// The new document has no root element yet, so SetDTDLocation and SetSchemaLocation
			// throw until a root is appended through one of the member collections.
			return new Connector(doc);
		}
		
		/// <summary>
		/// Set the DTD location for this document
		/// </summary>
		public void SetDTDLocation(string dtdLocation)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			string strSubSet = null;
			string strPublicId = null;
			// A DOCTYPE must name the root element and sit before it, so nothing can be done
			// without a root.
			if (doc.DocumentElement == null)
			{
				throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			}
			
			// remove the original document type if one is there
			if (doc.DocumentType != null)
			{
				// The public id and internal subset of an existing DOCTYPE are carried over, so
				// only the system id is replaced. If there was no DOCTYPE, both stay null.
				strPublicId = doc.DocumentType.PublicId;
				strSubSet = doc.DocumentType.InternalSubset;
				// The old node is removed before the new one is inserted, because a document may
				// hold only one DOCTYPE.
				doc.RemoveChild(doc.DocumentType);
			}
			
			// set the new document type
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, strPublicId, dtdLocation, strSubSet), doc.DocumentElement);
		}
		
		/// <summary>
		/// Set the Schema location for this document
		/// </summary>
		public void SetSchemaLocation(string schemaLocation)
		{
			// get information on the node
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.DocumentElement == null)
			{
				throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			}
			
			// A root element without a namespace must use noNamespaceSchemaLocation. The
			// schemaLocation form needs namespace and location pairs.
			if (doc.DocumentElement.NamespaceURI=="") {
			    // use noNamespaceSchemaLocation
			    System.Xml.XmlAttribute NSXSIAttribute = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
	            NSXSIAttribute.Value = schemaLocation;
	            // Attributes.Append replaces an existing attribute with the same qualified name,
	            // so calling this again overwrites the location rather than adding a duplicate.
	            doc.DocumentElement.Attributes.Append(NSXSIAttribute);

			} else {
	            // use schemaLocation
	            System.Xml.XmlAttribute XSIAttribute = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
	            // The value is a namespace and location pair separated by a space. For example,
	            // namespace "urn:x" and location "a.xsd" give "urn:x a.xsd". Any earlier pairs for
	            // other namespaces are lost.
	            XSIAttribute.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
	            doc.DocumentElement.Attributes.Append(XSIAttribute);
			}
		}
		
		
		/// <summary>
		/// Each wrapper pairs this node with one member descriptor from the binder table. The
		/// wrappers hold no XML themselves; every call goes back to the live document.
		/// </summary>
		private void instantiateMembers()
		{
			CMD = new MemberElement_CMD(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2CMD]);
			Configuration = new MemberElement_Configuration(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Configuration]);
			Content = new MemberElement_Content(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Content]);
			Counter = new MemberElement_Counter(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Counter]);
			Format = new MemberElement_Format(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Format]);
			Image = new MemberElement_Image(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Image]);
			Parameter = new MemberElement_Parameter(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Parameter]);
			Parameters = new MemberElement_Parameters(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Parameters]);
			Printer = new MemberElement_Printer(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Printer]);
			Variable = new MemberElement_Variable(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Variable]);
			Variables = new MemberElement_Variables(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2Variables]);
			// The root member is created last, but creation order has no effect, since the
			// constructors only store references.
			raltaRix = new MemberElement_raltaRix(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRix_XML2raltaRix]);

		}
		/// <summary>
		/// Wraps each raw node as a Connector as it is read, so every Current call creates a new
		/// wrapper over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// The cast assumes the inner enumerator yields XmlNode objects; anything else
					// throws InvalidCastException when read.
					return new Connector((System.Xml.XmlNode)(InnerCurrent));
				}
			}
		}
		public void SetXsiType()
		{
			// The xsi:type value is the qualified name raltaRix_XML with an empty namespace; it goes
			// on the root element.
			XmlTreeOperations.SetAttribute(((System.Xml.XmlDocument)Node).DocumentElement, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("raltaRix_XML", ""));
		}
		/// <summary>
		/// Summary for MemberElement CMD
		/// </summary>
		public class MemberElement_CMD : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_CMD(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The indexer is the same as At and does no bounds checking of its own; an
			/// out-of-range index gives whatever GetElementAt returns for it.
			/// </summary>
			public CMDType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public CMDType First
			{
				get
				{
					// First and Last still build a wrapper when no matching element exists; check
					// Exists first if an empty member is possible.
					return new CMDType(owner.GetElementFirst(info));
				}
			}
			public CMDType Last
			{
				get
				{
					return new CMDType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					// Exists counts every match, so on a large parent it costs a full scan rather
					// than stopping at the first hit.
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				// The enumerator wraps each matching node lazily. Appending or removing elements
				// while iterating depends on how GetElements behaves.
				return new CMDType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public CMDType At(int index)
			{
				return new CMDType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public CMDType Append()
			{
				// CreateElement adds a new node each time, so calling Append twice gives two
				// sibling elements, not one.
				return new CMDType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				// Remove uses only the member descriptor, not an index, so the node it deletes is
				// whichever one RemoveElement picks.
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				// Removing at an index shifts later siblings down one place. To delete several in
				// a loop, go from the highest index to the lowest.
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Configuration
		/// </summary>
		public class MemberElement_Configuration : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Configuration(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Same access pattern as MemberElement_CMD, here returning ConfigurationType2
			/// wrappers.
			/// </summary>
			public ConfigurationType2 this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public ConfigurationType2 First
			{
				get
				{
					return new ConfigurationType2(owner.GetElementFirst(info));
				}
			}
			public ConfigurationType2 Last
			{
				get
				{
					return new ConfigurationType2(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new ConfigurationType2.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public ConfigurationType2 At(int index)
			{
				return new ConfigurationType2(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public ConfigurationType2 Append()
			{
				return new ConfigurationType2(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Content
		/// </summary>
		public class MemberElement_Content : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Content(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public ContentType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public ContentType First
			{
				get
				{
					return new ContentType(owner.GetElementFirst(info));
				}
			}
			public ContentType Last
			{
				get
				{
					return new ContentType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new ContentType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public ContentType At(int index)
			{
				return new ContentType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public ContentType Append()
			{
				return new ContentType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Counter
		/// </summary>
		public class MemberElement_Counter : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Counter(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public CounterType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public CounterType First
			{
				get
				{
					return new CounterType(owner.GetElementFirst(info));
				}
			}
			public CounterType Last
			{
				get
				{
					return new CounterType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new CounterType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public CounterType At(int index)
			{
				return new CounterType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public CounterType Append()
			{
				return new CounterType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Format
		/// </summary>
		public class MemberElement_Format : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Format(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public FormatType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public FormatType First
			{
				get
				{
					return new FormatType(owner.GetElementFirst(info));
				}
			}
			public FormatType Last
			{
				get
				{
					return new FormatType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new FormatType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public FormatType At(int index)
			{
				return new FormatType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public FormatType Append()
			{
				return new FormatType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Image
		/// </summary>
		public class MemberElement_Image : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Image(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public ImageType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public ImageType First
			{
				get
				{
					return new ImageType(owner.GetElementFirst(info));
				}
			}
			public ImageType Last
			{
				get
				{
					return new ImageType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new ImageType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public ImageType At(int index)
			{
				return new ImageType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public ImageType Append()
			{
				return new ImageType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Parameter
		/// </summary>
		public class MemberElement_Parameter : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Parameter(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public ParameterType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public ParameterType First
			{
				get
				{
					return new ParameterType(owner.GetElementFirst(info));
				}
			}
			public ParameterType Last
			{
				get
				{
					return new ParameterType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new ParameterType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public ParameterType At(int index)
			{
				return new ParameterType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public ParameterType Append()
			{
				return new ParameterType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Parameters
		/// </summary>
		public class MemberElement_Parameters : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Parameters(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Parameters is a member separate from Parameter, with its own descriptor, so their
			/// counts and removals never affect each other.
			/// </summary>
			public ParametersType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public ParametersType First
			{
				get
				{
					return new ParametersType(owner.GetElementFirst(info));
				}
			}
			public ParametersType Last
			{
				get
				{
					return new ParametersType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new ParametersType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public ParametersType At(int index)
			{
				return new ParametersType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public ParametersType Append()
			{
				return new ParametersType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Printer
		/// </summary>
		public class MemberElement_Printer : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Printer(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PrinterType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public PrinterType First
			{
				get
				{
					return new PrinterType(owner.GetElementFirst(info));
				}
			}
			public PrinterType Last
			{
				get
				{
					return new PrinterType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new PrinterType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public PrinterType At(int index)
			{
				return new PrinterType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public PrinterType Append()
			{
				return new PrinterType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Variable
		/// </summary>
		public class MemberElement_Variable : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Variable(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public VariableType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public VariableType First
			{
				get
				{
					return new VariableType(owner.GetElementFirst(info));
				}
			}
			public VariableType Last
			{
				get
				{
					return new VariableType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new VariableType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public VariableType At(int index)
			{
				return new VariableType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public VariableType Append()
			{
				return new VariableType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement Variables
		/// </summary>
		public class MemberElement_Variables : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_Variables(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Variables and Variable likewise use separate descriptors and are counted
			/// independently.
			/// </summary>
			public VariablesType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public VariablesType First
			{
				get
				{
					return new VariablesType(owner.GetElementFirst(info));
				}
			}
			public VariablesType Last
			{
				get
				{
					return new VariablesType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new VariablesType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public VariablesType At(int index)
			{
				return new VariablesType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public VariablesType Append()
			{
				return new VariablesType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

		/// <summary>
		/// Summary for MemberElement raltaRix
		/// </summary>
		public class MemberElement_raltaRix : System.Collections.IEnumerable
		{
			private readonly ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info;
			private readonly ac.raltaRix.Connector.XML.Xml.TypeBase owner;
			public MemberElement_raltaRix(ac.raltaRix.Connector.XML.Xml.TypeBase owner, ac.raltaRix.Connector.XML.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// This wrapper reaches the raltaRix child through the same CountElement and
			/// GetElementAt calls as the other members.
			/// </summary>
			public raltaRixType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public raltaRixType First
			{
				get
				{
					return new raltaRixType(owner.GetElementFirst(info));
				}
			}
			public raltaRixType Last
			{
				get
				{
					return new raltaRixType(owner.GetElementLast(info));
				}
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			/// <summary>
			/// Number of instances in parent
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public ac.raltaRix.Connector.XML.Xml.Meta.Element Info
			{
				get
				{
					return new ac.raltaRix.Connector.XML.Xml.Meta.Element(info);
				}
			}
			public System.Collections.IEnumerator GetEnumerator() { 
				return new raltaRixType.Enumerator(ac.raltaRix.Connector.XML.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Return a type list for navigation at a specific index (without bounds checking)
			/// </summary>
			/// <param name="index">An 0-relative index of the child type</param>
			public raltaRixType At(int index)
			{
				return new raltaRixType(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Appends an XML node and returns type list for navigation
			/// </summary>
			public raltaRixType Append()
			{
				return new raltaRixType(owner.CreateElement(info));
			}
			/// <summary>
			/// Deletes the XML node associated with this type list
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Deletes the XML node associated with a child type list
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

		}

	}
}
