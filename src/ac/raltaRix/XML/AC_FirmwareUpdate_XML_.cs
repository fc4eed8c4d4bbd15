/*
 * Exposes parts of an XML document as typed wrapper objects, one class per complex type, each
 * built on TypeBase around a single XmlNode. Each wrapper's constructor fills its public member
 * fields with small accessor objects that hold only the owning wrapper and a MemberInfo taken from
 * raltaRix_XML_TypeInfo.binder. Attribute accessors read and write through XmlTreeOperations
 * against owner.Node, and element accessors forward to the owner's element methods, so nothing is
 * cached and each call goes back to the live tree. Enumerators turn each XmlNode yielded by an
 * inner enumerator into a fresh wrapper of the matching type.
 */
using System; 
using System.Collections; 
using System.Runtime.InteropServices; 
using System.Xml; 
using ac.raltaRix.Connector.XML.Xml; 
using ac.raltaRix.Connector.XML.Xml.Meta; 
using ac.raltaRix.Connector.XML.TypeInfo; 
using ac.raltaRix.Connector.XML; 
using Meta = ac.raltaRix.Connector.XML.Xml.Meta;
using TypeInfo = ac.raltaRix.Connector.XML.TypeInfo;


namespace ac.raltaRix.XML
{
  /// <summary>
  /// Wraps one XmlNode and exposes ten attributes and a repeated Content child element;
  /// ComVisible(true) makes the class visible to COM callers as well as .NET code.
  /// </summary>
  [ComVisible(true)]
  public class ImageType : TypeBase
  {


      /// <summary>
      /// Accessor for the database attribute; like every member field here it is public and
      /// writable, but it is set only in instantiateMembers, and reassigning it would cut it off
      /// from the binder metadata.
      /// </summary>
      public ImageType.MemberAttribute_database database;


      public ImageType.MemberAttribute_dbtype dbtype;


      public ImageType.MemberAttribute_field field;


      public ImageType.MemberAttribute_fields fields;


      public ImageType.MemberAttribute_filetype filetype;


      public ImageType.MemberAttribute_keyfield keyfield;


      public ImageType.MemberAttribute_name name;


      public ImageType.MemberAttribute_path path;


      public ImageType.MemberAttribute_sql sql;


      public ImageType.MemberAttribute_table table;


    /// <summary>
    /// Collection-style accessor for the Content child elements; it returns ContentType wrappers,
    /// never raw nodes.
    /// </summary>
    public ImageType.MemberElement_Content Content;

    #region construction
    /// <summary>
    /// The base constructor stores the node first, then instantiateMembers runs; without that call
    /// every public member field would stay null and the first access would throw
    /// NullReferenceException.
    /// </summary>
    public ImageType(XmlNode init) : base(init) {
      instantiateMembers();
    }
    #endregion

    /// <summary>
    /// Builds a new ComplexType on each read from the binder entry at tiImageType, so two reads
    /// give distinct objects describing the same schema type.
    /// </summary>
    public static ComplexType StaticInfo {
    	get { return new ComplexType (raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiImageType]); }
    }

    #region private
    /// <summary>
    /// Each accessor gets this wrapper as owner plus its own MemberInfo from binder.Members; the
    /// constructors only store the two references, so the order of these assignments has no effect.
    /// </summary>
    private void instantiateMembers() 
    	{
        		name = new ImageType.MemberAttribute_name(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypename]);
        		database = new ImageType.MemberAttribute_database(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypedatabase]);
        		table = new ImageType.MemberAttribute_table(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypetable]);
        		dbtype = new ImageType.MemberAttribute_dbtype(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypedbtype]);
        		fields = new ImageType.MemberAttribute_fields(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypefields]);
        		keyfield = new ImageType.MemberAttribute_keyfield(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypekeyfield]);
        		sql = new ImageType.MemberAttribute_sql(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypesql]);
        		path = new ImageType.MemberAttribute_path(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypepath]);
        		filetype = new ImageType.MemberAttribute_filetype(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypefiletype]);
        		field = new ImageType.MemberAttribute_field(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypefield]);
      		Content = new ImageType.MemberElement_Content(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miImageTypeContent]);
	}
    #endregion

    /// <summary>
    /// Adapts a plain node enumerator for foreach over ImageType elements; the base class supplies
    /// the iteration and InnerCurrent.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(IEnumerator inner) : base(inner) {}
      public override object Current {
        // Casts the inner item to XmlNode and wraps it in a new ImageType on every read, so
        // reading Current twice yields two wrapper objects over the same node.
        get { return new ImageType ((XmlNode)InnerCurrent); }
      }
    }


    /// <summary>
    /// Reads and writes the database attribute as a string; the attribute classes below share this
    /// shape and differ in their MemberInfo and, for keyfield and filetype, in value type and
    /// enumeration support.
    /// </summary>
    public class MemberAttribute_database
    {
        public MemberAttribute_database(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        /// <summary>
        /// The getter looks the attribute up on owner.Node by MemberInfo each time and converts the
        /// result with CastToString; the setter hands the string to SetValue, so changes go
        /// straight into the XML tree.
        /// </summary>
        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        /// <summary>
        /// Wraps the member's metadata in a new Meta.Attribute per read, for callers that inspect
        /// the schema instead of the value.
        /// </summary>
        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        /// <summary>
        /// Asks the owner for the attribute node and reports whether one was found; use this before
        /// Value when the attribute may be absent.
        /// </summary>
        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        /// <summary>
        /// Removal goes through the owner, which is the same object whose Node the Value property
        /// reads.
        /// </summary>
        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        /// <summary>
        /// Both references are readonly, so an accessor stays bound to one owner and one schema
        /// member for its lifetime.
        /// </summary>
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the dbtype attribute; behaves like the database accessor, with its own
    /// MemberInfo.
    /// </summary>
    public class MemberAttribute_dbtype
    {
        public MemberAttribute_dbtype(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the field attribute; reads and writes go through the same
    /// XmlTreeOperations calls as database.
    /// </summary>
    public class MemberAttribute_field
    {
        public MemberAttribute_field(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the fields attribute, bound to miImageTypefields instead of
    /// miImageTypefield above.
    /// </summary>
    public class MemberAttribute_fields
    {
        public MemberAttribute_fields(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// Accessor for the filetype attribute; besides the raw string Value it maps the text to and
    /// from filetypeType.EnumValues through the facets of the member's data type.
    /// </summary>
    public class MemberAttribute_filetype
    {
        public MemberAttribute_filetype(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        #region enumeration handling

        /// <summary>
        /// Lets callers work with enum members instead of the attribute text; the getter and setter
        /// both treat 0 to 3 as the valid indexes.
        /// </summary>
        public filetypeType.EnumValues EnumerationValue {
        	// Reads the current attribute text and passes it with the bounds 0 and 4 to
        	// GetEnumerationIndex, then casts the resulting index to filetypeType.EnumValues.
        	get { return (filetypeType.EnumValues)TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 4); }
        	set {
        			// Only indexes 0 through 3 are written; for example, value 2 stores
        			// info.DataType.facets[2].stringValue, while 4 or a negative value throws
        			// IndexOutOfRangeException and leaves the attribute unchanged.
        			if (((int)value)>= 0 && ((int)value) < 4) 
        				XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); 
        			else throw new IndexOutOfRangeException();
        		} 
        }

        #endregion

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// Accessor for the keyfield attribute, the only attribute here typed as int.
    /// </summary>
    public class MemberAttribute_keyfield
    {
        public MemberAttribute_keyfield(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        /// <summary>
        /// The getter converts the attribute with CastToInt rather than CastToString, and the
        /// setter passes the int to SetValue; how non-numeric or absent text converts is decided
        /// inside CastToInt.
        /// </summary>
        public int Value {
          get { return XmlTreeOperations.CastToInt(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the name attribute; instantiateMembers creates it first, though the
    /// order has no effect.
    /// </summary>
    public class MemberAttribute_name
    {
        public MemberAttribute_name(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the path attribute, same pattern as database.
    /// </summary>
    public class MemberAttribute_path
    {
        public MemberAttribute_path(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the sql attribute; the text is stored and returned as given, with no
    /// processing here.
    /// </summary>
    public class MemberAttribute_sql
    {
        public MemberAttribute_sql(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// String accessor for the table attribute, same pattern as database.
    /// </summary>
    public class MemberAttribute_table
    {
        public MemberAttribute_table(TypeBase owner, TypeInfo.MemberInfo info) {
            this.owner = owner;
            this.info = info;
          }

        #region Value

        public string Value {
          get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
          set { XmlTreeOperations.SetValue(owner.Node, info, value); }
        }

        #endregion

        public Meta.Attribute Info {
        	get { return new Meta.Attribute (info); }
        }

        public bool Exists()
        {
        	return owner.GetAttribute(info) != null;
        }

        public void Remove()
        {
        	owner.RemoveAttribute(info);
        }

        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }



    /// <summary>
    /// Presents the Content child elements of the owner as an indexed, enumerable collection; the
    /// element classes below repeat this pattern for other child element types.
    /// </summary>
    public class MemberElement_Content : IEnumerable
    {
        public MemberElement_Content (TypeBase owner, TypeInfo.MemberInfo info)
        {
            this.owner = owner;
            this.info = info;
        }
        
        #region properties and access
        /// <summary>
        /// Same as At, so indexer and method share one lookup path through owner.GetElementAt.
        /// </summary>
        public ContentType this[int i] {
            get { return At(i); }
        }

        #region First
        /// <summary>
        /// Wraps whatever owner.GetElementFirst returns; check Exists first, because the result for
        /// zero elements is decided by the owner.
        /// </summary>
        public ContentType First {
          get { return new ContentType(owner.GetElementFirst(info)); }
        }
        #endregion

        #region Last
        /// <summary>
        /// Mirror of First using owner.GetElementLast; the same empty-collection caution applies.
        /// </summary>
        public ContentType Last {
          get { return new ContentType(owner.GetElementLast(info)); }
        }
        #endregion

        #region Exists
        /// <summary>
        /// Derived from Count, so each check recounts the matching elements in the tree.
        /// </summary>
        public bool Exists {
          get { return this.Count > 0 ; }
        }
        #endregion

        #region Count
        /// <summary>
        /// Not cached; owner.CountElement is called on every read, so the value follows any Append
        /// or Remove made in between.
        /// </summary>
        public new int Count {
          get { return owner.CountElement(info); }
        }
        #endregion
        
        #region Info
        /// <summary>
        /// Returns schema metadata for the element member as a new Meta.Element on each read.
        /// </summary>
        public Meta.Element Info {
            get { return new Meta.Element(info); }
        }
        #endregion

      

        #region GetEnumerator
        /// <summary>
        /// Fetches the matching child elements of owner.Node and wraps their enumerator in
        /// ContentType.Enumerator, so foreach yields ContentType objects instead of XmlNode.
        /// </summary>
        public IEnumerator GetEnumerator() {
          return new ContentType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
        }
        #endregion

        #region At
        /// <summary>
        /// Index handling, including out-of-range values, is left to owner.GetElementAt; this
        /// method only wraps the node it returns.
        /// </summary>
        public ContentType At(int index) {
            return new ContentType (owner.GetElementAt(info, index));
        }
        #endregion

        #region Append
        /// <summary>
        /// Has the owner create a new Content element and returns it wrapped, ready for its members
        /// to be filled in.
        /// </summary>
        public ContentType Append() {
            return new ContentType(owner.CreateElement(info));
        }
        #endregion
        

        #region Remove
        /// <summary>
        /// Delegates to owner.RemoveElement with this member's info; which matching elements go is
        /// decided by the owner.
        /// </summary>
        public void Remove() {
            owner.RemoveElement(info);
        }
        #endregion
        
        #region RemoveAt
        /// <summary>
        /// Removes by position through the owner; indexes after it may shift, so reread Count
        /// before using further indexes.
        /// </summary>
        public void RemoveAt(int index) {
            owner.RemoveElementAt(info, index);
        }
        #endregion
 
        #endregion
        
        /// <summary>
        /// Same binding as in the attribute accessors: one owner, one member, fixed at
        /// construction.
        /// </summary>
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }
  }


  /// <summary>
  /// Wraps a node whose only member is the repeated Parameter child element.
  /// </summary>
  [ComVisible(true)]
  public class ParametersType : TypeBase
  {


    public ParametersType.MemberElement_Parameter Parameter;

    #region construction
    /// <summary>
    /// Calls instantiateMembers so the Parameter field is usable right after construction.
    /// </summary>
    public ParametersType(XmlNode init) : base(init) {
      instantiateMembers();
    }
    #endregion

    public static ComplexType StaticInfo {
    	get { return new ComplexType (raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiParametersType]); }
    }

    #region private
    private void instantiateMembers() 
    	{
      		// Binds the Parameter accessor to miParametersTypeParameter; it stores only this owner
      		// and that MemberInfo.
      		Parameter = new ParametersType.MemberElement_Parameter(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miParametersTypeParameter]);
	}
    #endregion

    /// <summary>
    /// Yields a new ParametersType for each node from the inner enumerator.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(IEnumerator inner) : base(inner) {}
      public override object Current {
        get { return new ParametersType ((XmlNode)InnerCurrent); }
      }
    }


    /// <summary>
    /// Collection over Parameter child elements, returning ParameterType wrappers; it behaves like
    /// the Content collection above.
    /// </summary>
    public class MemberElement_Parameter : IEnumerable
    {
        public MemberElement_Parameter (TypeBase owner, TypeInfo.MemberInfo info)
        {
            this.owner = owner;
            this.info = info;
        }
        
        #region properties and access
        public ParameterType this[int i] {
            get { return At(i); }
        }

        #region First
        public ParameterType First {
          get { return new ParameterType(owner.GetElementFirst(info)); }
        }
        #endregion

        #region Last
        public ParameterType Last {
          get { return new ParameterType(owner.GetElementLast(info)); }
        }
        #endregion

        #region Exists
        public bool Exists {
          // True when at least one Parameter element is present, computed through Count.
          get { return this.Count > 0 ; }
        }
        #endregion

        #region Count
        public new int Count {
          get { return owner.CountElement(info); }
        }
        #endregion
        
        #region Info
        public Meta.Element Info {
            get { return new Meta.Element(info); }
        }
        #endregion

      

        #region GetEnumerator
        public IEnumerator GetEnumerator() {
          // Wraps each Parameter node in ParameterType through that type's Enumerator.
          return new ParameterType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
        }
        #endregion

        #region At
        public ParameterType At(int index) {
            return new ParameterType (owner.GetElementAt(info, index));
        }
        #endregion

        #region Append
        public ParameterType Append() {
            // Creates a new Parameter element under the owner and returns it wrapped.
            return new ParameterType(owner.CreateElement(info));
        }
        #endregion
        

        #region Remove
        public void Remove() {
            owner.RemoveElement(info);
        }
        #endregion
        
        #region RemoveAt
        public void RemoveAt(int index) {
            owner.RemoveElementAt(info, index);
        }
        #endregion
 
        #endregion
        
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }
  }


  /// <summary>
  /// Wraps a node that holds two repeated child element kinds, Counter and Variable, each with its
  /// own collection accessor.
  /// </summary>
  [ComVisible(true)]
  public class VariablesType : TypeBase
  {


    public VariablesType.MemberElement_Counter Counter;


    public VariablesType.MemberElement_Variable Variable;

    #region construction
    public VariablesType(XmlNode init) : base(init) {
      instantiateMembers();
    }
    #endregion

    public static ComplexType StaticInfo {
    	get { return new ComplexType (raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiVariablesType]); }
    }

    #region private
    /// <summary>
    /// Variable is bound before Counter; each only stores references, so this order does not
    /// matter.
    /// </summary>
    private void instantiateMembers() 
    	{
      		Variable = new VariablesType.MemberElement_Variable(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariablesTypeVariable]);
      		Counter = new VariablesType.MemberElement_Counter(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miVariablesTypeCounter]);
	}
    #endregion

    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(IEnumerator inner) : base(inner) {}
      public override object Current {
        get { return new VariablesType ((XmlNode)InnerCurrent); }
      }
    }


    /// <summary>
    /// Collection over Counter child elements, yielding CounterType wrappers with the same indexing
    /// and removal rules as Content.
    /// </summary>
    public class MemberElement_Counter : IEnumerable
    {
        public MemberElement_Counter (TypeBase owner, TypeInfo.MemberInfo info)
        {
            this.owner = owner;
            this.info = info;
        }
        
        #region properties and access
        public CounterType this[int i] {
            get { return At(i); }
        }

        #region First
        public CounterType First {
          get { return new CounterType(owner.GetElementFirst(info)); }
        }
        #endregion

        #region Last
        public CounterType Last {
          get { return new CounterType(owner.GetElementLast(info)); }
        }
        #endregion

        #region Exists
        public bool Exists {
          get { return this.Count > 0 ; }
        }
        #endregion

        #region Count
        public new int Count {
          get { return owner.CountElement(info); }
        }
        #endregion
        
        #region Info
        public Meta.Element Info {
            get { return new Meta.Element(info); }
        }
        #endregion

      

        #region GetEnumerator
        public IEnumerator GetEnumerator() {
          // foreach over Counter yields CounterType objects built by CounterType.Enumerator.
          return new CounterType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
        }
        #endregion

        #region At
        public CounterType At(int index) {
            return new CounterType (owner.GetElementAt(info, index));
        }
        #endregion

        #region Append
        public CounterType Append() {
            return new CounterType(owner.CreateElement(info));
        }
        #endregion
        

        #region Remove
        public void Remove() {
            owner.RemoveElement(info);
        }
        #endregion
        
        #region RemoveAt
        public void RemoveAt(int index) {
            owner.RemoveElementAt(info, index);
        }
        #endregion
 
        #endregion
        
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }


    /// <summary>
    /// Collection over Variable child elements, yielding VariableType wrappers; it shares the owner
    /// with Counter, but each uses its own MemberInfo.
    /// </summary>
    public class MemberElement_Variable : IEnumerable
    {
        public MemberElement_Variable (TypeBase owner, TypeInfo.MemberInfo info)
        {
            this.owner = owner;
            this.info = info;
        }
        
        #region properties and access
        public VariableType this[int i] {
            get { return At(i); }
        }

        #region First
        public VariableType First {
          get { return new VariableType(owner.GetElementFirst(info)); }
        }
        #endregion

        #region Last
        public VariableType Last {
          get { return new VariableType(owner.GetElementLast(info)); }
        }
        #endregion

        #region Exists
        public bool Exists {
          get { return this.Count > 0 ; }
        }
        #endregion

        #region Count
        public new int Count {
          get { return owner.CountElement(info); }
        }
        #endregion
        
        #region Info
        public Meta.Element Info {
            get { return new Meta.Element(info); }
        }
        #endregion

      

        #region GetEnumerator
        public IEnumerator GetEnumerator() {
          // Enumerates only Variable elements, selected by this accessor's MemberInfo.
          return new VariableType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
        }
        #endregion

        #region At
        public VariableType At(int index) {
            return new VariableType (owner.GetElementAt(info, index));
        }
        #endregion

        #region Append
        public VariableType Append() {
            return new VariableType(owner.CreateElement(info));
        }
        #endregion
        

        #region Remove
        public void Remove() {
            owner.RemoveElement(info);
        }
        #endregion
        
        #region RemoveAt
        public void RemoveAt(int index) {
            owner.RemoveElementAt(info, index);
        }
        #endregion
 
        #endregion
        
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }
  }


  /// <summary>
  /// Wraps a node whose only member is the repeated CMD child element.
  /// </summary>
  [ComVisible(true)]
  public class ConfigurationType2 : TypeBase
  {


    public ConfigurationType2.MemberElement_CMD CMD;

    #region construction
    public ConfigurationType2(XmlNode init) : base(init) {
      instantiateMembers();
    }
    #endregion

    public static ComplexType StaticInfo {
    	get { return new ComplexType (raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiConfigurationType2]); }
    }

    #region private
    private void instantiateMembers() 
    	{
      		// Binds the CMD accessor to miConfigurationType2CMD in the binder's member table.
      		CMD = new ConfigurationType2.MemberElement_CMD(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miConfigurationType2CMD]);
	}
    #endregion

    internal class Enumerator : EnumeratorBase
    {
      public Enumerator(IEnumerator inner) : base(inner) {}
      public override object Current {
        get { return new ConfigurationType2 ((XmlNode)InnerCurrent); }
      }
    }


    /// <summary>
    /// Collection over CMD child elements, yielding CMDType wrappers; it has the same access and
    /// removal rules as Content.
    /// </summary>
    public class MemberElement_CMD : IEnumerable
    {
        public MemberElement_CMD (TypeBase owner, TypeInfo.MemberInfo info)
        {
            this.owner = owner;
            this.info = info;
        }
        
        #region properties and access
        public CMDType this[int i] {
            get { return At(i); }
        }

        #region First
        public CMDType First {
          get { return new CMDType(owner.GetElementFirst(info)); }
        }
        #endregion

        #region Last
        public CMDType Last {
          get { return new CMDType(owner.GetElementLast(info)); }
        }
        #endregion

        #region Exists
        public bool Exists {
          get { return this.Count > 0 ; }
        }
        #endregion

        #region Count
        public new int Count {
          get { return owner.CountElement(info); }
        }
        #endregion
        
        #region Info
        public Meta.Element Info {
            get { return new Meta.Element(info); }
        }
        #endregion

      

        #region GetEnumerator
        public IEnumerator GetEnumerator() {
          // Wraps each CMD node in CMDType through that type's Enumerator.
          return new CMDType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
        }
        #endregion

        #region At
        public CMDType At(int index) {
            return new CMDType (owner.GetElementAt(info, index));
        }
        #endregion

        #region Append
        public CMDType Append() {
            // Has the owner create one more CMD element and returns it as CMDType.
            return new CMDType(owner.CreateElement(info));
        }
        #endregion
        

        #region Remove
        public void Remove() {
            owner.RemoveElement(info);
        }
        #endregion
        
        #region RemoveAt
        public void RemoveAt(int index) {
            // Removes the CMD element at the given position through the owner; later indexes may
            // shift.
            owner.RemoveElementAt(info, index);
        }
        #endregion
 
        #endregion
        
        private readonly TypeInfo.MemberInfo info;
        private readonly TypeBase owner;
    }
  }

}
