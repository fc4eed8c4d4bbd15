namespace ac.raltaRix.XML.xs
{
	#region Using directives

	using System.Collections;
	using System.Xml;
	using System.Runtime.InteropServices;
	using ac.raltaRix.Connector.XML.TypeInfo;
	using ac.raltaRix.Connector.XML.Xml;
	using ac.raltaRix.Connector.XML.Xml.Meta;

	#endregion

	///<summary>
	///<para>GeneratedTypes_xs.cs contains the generated types for the XML Schema 'http://www.w3.org/2001/XMLSchema'.</para>
	///<para>The generated components are not the complete type system, but a subsystem, 
	///containing '<b>ENTITIES</b>', '<b>ENTITY</b>', '<b>ID</b>', '<b>IDREF</b>', '<b>IDREFS</b>', '<b>NCName</b>', '<b>NMTOKEN</b>', '<b>NMTOKENS</b>', '<b>NOTATION</b>', '<b>Name</b>', '<b>QName</b>', '<b>anySimpleType</b>', '<b>anyType</b>', '<b>anyURI</b>', '<b>base64Binary</b>', '<b>boolean</b>', '<b>byte2</b>', '<b>date</b>', '<b>dateTime</b>', '<b>decimal2</b>', '<b>double2</b>', '<b>duration</b>', '<b>float2</b>', '<b>gDay</b>', '<b>gMonth</b>', '<b>gMonthDay</b>', '<b>gYear</b>', '<b>gYearMonth</b>', '<b>hexBinary</b>', '<b>int2</b>', '<b>integer</b>', '<b>language</b>', '<b>long2</b>', '<b>negativeInteger</b>', '<b>nonNegativeInteger</b>', '<b>nonPositiveInteger</b>', '<b>normalizedString</b>', '<b>positiveInteger</b>', '<b>short2</b>', '<b>string2</b>', '<b>time</b>', '<b>token</b>', '<b>unsignedByte</b>', '<b>unsignedInt</b>', '<b>unsignedLong</b>' and '<b>unsignedShort</b>' which is identified using the target namespace 'http://www.w3.org/2001/XMLSchema'.</para>
	///</summary>

	#region ENTITIES
	/// <summary>
	/// <para> Class  <c>ENTITIES</c>  represents a <c>ENTITIES</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class ENTITIES : TypeBase
	{
		#region constructors

		/// <summary>
		/// ENTITIES constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public ENTITIES(XmlNode init) : base(init)
		{
			// The body of instantiateMembers is empty, so this call has no effect, and the wrapper
			// holds only the node given to TypeBase.
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for ENTITIES.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Every read of StaticInfo builds a new SimpleType from the shared binder table,
				// so two reads are never the same object. Cache the result if it is used in a
				// loop. The ti_xsENTITIES index must name the entry for this type, otherwise the
				// wrapper reports another type's information.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsENTITIES]);
			}
		}
		/// <summary>
		/// Left empty because this simple type has no child members to wrap.
		/// </summary>
		private void instantiateMembers() {}
	} // class ENTITIES
	#endregion // ENTITIES

	#region ENTITY
	/// <summary>
	/// <para> Class  <c>ENTITY</c>  represents a <c>ENTITY</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class ENTITY : TypeBase
	{
		#region constructors

		/// <summary>
		/// ENTITY constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public ENTITY(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for ENTITY.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsENTITY index must point at this
				// type's entry in the binder table.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsENTITY]);
			}
		}
		private void instantiateMembers() {}
	} // class ENTITY
	#endregion // ENTITY

	#region ID
	/// <summary>
	/// <para> Class  <c>ID</c>  represents a <c>ID</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class ID : TypeBase
	{
		#region constructors

		/// <summary>
		/// ID constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public ID(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for ID.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsID index must point at this type's
				// entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsID]);
			}
		}
		private void instantiateMembers() {}
	} // class ID
	#endregion // ID

	#region IDREF
	/// <summary>
	/// <para> Class  <c>IDREF</c>  represents a <c>IDREF</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class IDREF : TypeBase
	{
		#region constructors

		/// <summary>
		/// IDREF constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public IDREF(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for IDREF.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsIDREF index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsIDREF]);
			}
		}
		private void instantiateMembers() {}
	} // class IDREF
	#endregion // IDREF

	#region IDREFS
	/// <summary>
	/// <para> Class  <c>IDREFS</c>  represents a <c>IDREFS</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class IDREFS : TypeBase
	{
		#region constructors

		/// <summary>
		/// IDREFS constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public IDREFS(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for IDREFS.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsIDREFS index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsIDREFS]);
			}
		}
		private void instantiateMembers() {}
	} // class IDREFS
	#endregion // IDREFS

	#region NCName
	/// <summary>
	/// <para> Class  <c>NCName</c>  represents a <c>NCName</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class NCName : TypeBase
	{
		#region constructors

		/// <summary>
		/// NCName constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public NCName(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for NCName.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsNCName index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsNCName]);
			}
		}
		private void instantiateMembers() {}
	} // class NCName
	#endregion // NCName

	#region NMTOKEN
	/// <summary>
	/// <para> Class  <c>NMTOKEN</c>  represents a <c>NMTOKEN</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class NMTOKEN : TypeBase
	{
		#region constructors

		/// <summary>
		/// NMTOKEN constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public NMTOKEN(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for NMTOKEN.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsNMTOKEN index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsNMTOKEN]);
			}
		}
		private void instantiateMembers() {}
	} // class NMTOKEN
	#endregion // NMTOKEN

	#region NMTOKENS
	/// <summary>
	/// <para> Class  <c>NMTOKENS</c>  represents a <c>NMTOKENS</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class NMTOKENS : TypeBase
	{
		#region constructors

		/// <summary>
		/// NMTOKENS constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public NMTOKENS(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for NMTOKENS.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsNMTOKENS index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsNMTOKENS]);
			}
		}
		private void instantiateMembers() {}
	} // class NMTOKENS
	#endregion // NMTOKENS

	#region NOTATION
	/// <summary>
	/// <para> Class  <c>NOTATION</c>  represents a <c>NOTATION</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class NOTATION : TypeBase
	{
		#region constructors

		/// <summary>
		/// NOTATION constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public NOTATION(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for NOTATION.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsNOTATION index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsNOTATION]);
			}
		}
		private void instantiateMembers() {}
	} // class NOTATION
	#endregion // NOTATION

	#region Name
	/// <summary>
	/// <para> Class  <c>Name</c>  represents a <c>Name</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class Name : TypeBase
	{
		#region constructors

		/// <summary>
		/// Name constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public Name(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for Name.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsName index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsName]);
			}
		}
		private void instantiateMembers() {}
	} // class Name
	#endregion // Name

	#region QName
	/// <summary>
	/// <para> Class  <c>QName</c>  represents a <c>QName</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class QName : TypeBase
	{
		#region constructors

		/// <summary>
		/// QName constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public QName(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for QName.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsQName index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsQName]);
			}
		}
		private void instantiateMembers() {}
	} // class QName
	#endregion // QName

	#region anySimpleType
	/// <summary>
	/// <para> Class  <c>anySimpleType</c>  represents a <c>anySimpleType</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class anySimpleType : TypeBase
	{
		#region constructors

		/// <summary>
		/// anySimpleType constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public anySimpleType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for anySimpleType.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. This is a SimpleType, unlike anyType, which
				// returns a ComplexType.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsanySimpleType]);
			}
		}
		/// <summary>
		/// Left empty. This wrapper exposes no Value accessor, unlike anyType.
		/// </summary>
		private void instantiateMembers() {}

	} // class anySimpleType
	#endregion // anySimpleType

	#region anyType
	/// <summary>
	/// <para> Class  <c>anyType</c>  represents a <c>anyType</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class anyType : TypeBase
	{
		#region constructors

		/// <summary>
		/// anyType constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public anyType(XmlNode init) : base(init)
		{
			// The body of instantiateMembers is empty, so this call has no effect, but it keeps
			// the constructor shape shared by every wrapper in this file. Node validity and null
			// handling are left to TypeBase.
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static ComplexType instance containing type information for anyType.</para>
		/// </summary>
		public static ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built on every access, so callers must not rely on
				// reference equality between two reads. anyType is the only wrapper here whose
				// type information is a ComplexType and not a SimpleType. The ti_xsanyType index
				// must match the binder's type table.
				return new  ComplexType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsanyType]);
			}
		}	
		#region accessors
		/// <summary>
		/// Get or set the value of the unnamed member for the type anyType
		/// </summary> 
		public string Value
		{
			get
			{
				// The value is read through the member entry for the unnamed member, not through
				// Node.InnerText directly. This lets CastToString apply whatever conversion that
				// member entry describes. The mi_xsanyTypeunnamed index must stay in step with the
				// binder's member table.
				MemberInfo mi = raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.mi_xsanyTypeunnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// Writes go through the same member entry as reads, so a value set here reads back
				// through the same mapping. Null or empty input is handled by SetValue, not here.
				MemberInfo mi = raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.mi_xsanyTypeunnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion
		/// <summary>
		/// Left empty because anyType exposes its only member through Value and holds no child
		/// wrappers.
		/// </summary>
		private void instantiateMembers() {}
		
		/// <summary>
		/// anyType Enumerator
		/// </summary>
 		internal class Enumerator : EnumeratorBase
		{
			#region constructors
			/// <summary>
			/// Moving, resetting and the position are left to EnumeratorBase and the wrapped
			/// enumerator. This class only changes what Current returns.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			#endregion

			/// <summary>
			/// Get Current instance.
			/// </summary>
			public override object Current
			{
				get
				{
					// Each read of Current builds a new anyType around the inner item, so two
					// reads of the same position return different wrapper objects over the same
					// node. The cast throws InvalidCastException if the inner enumerator yields
					// anything that is not an XmlNode. A null item passes the cast and reaches the
					// anyType constructor unchanged.
					return new anyType((XmlNode)this.InnerCurrent);
				}
			}
		}

		/// <summary>
		/// <para> Brute force sets the xsi:type attribute to the type URI for complex types.
		/// </para>
		/// </summary>
		public void SetXsiType()
		{
			// Marks the node with an explicit xsi:type attribute, even where a schema would let a
			// reader infer the type. The attribute name carries the xsi prefix, and the namespace
			// is passed separately. The value is a qualified name, anyType in the XML Schema
			// namespace, not a plain string. How the prefix is bound and what happens to an
			// existing attribute are decided inside SetAttribute.
			XmlTreeOperations.SetAttribute(Node, 
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new XmlQualifiedName("anyType", "http://www.w3.org/2001/XMLSchema"));
		}
	} // class anyType
	#endregion // anyType

	#region anyURI
	/// <summary>
	/// <para> Class  <c>anyURI</c>  represents a <c>anyURI</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class anyURI : TypeBase
	{
		#region constructors

		/// <summary>
		/// anyURI constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public anyURI(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for anyURI.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsanyURI index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsanyURI]);
			}
		}
		private void instantiateMembers() {}
	} // class anyURI
	#endregion // anyURI

	#region base64Binary
	/// <summary>
	/// <para> Class  <c>base64Binary</c>  represents a <c>base64Binary</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class base64Binary : TypeBase
	{
		#region constructors

		/// <summary>
		/// base64Binary constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public base64Binary(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for base64Binary.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsbase64Binary index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsbase64Binary]);
			}
		}
		private void instantiateMembers() {}
	} // class base64Binary
	#endregion // base64Binary

	#region boolean
	/// <summary>
	/// <para> Class  <c>boolean</c>  represents a <c>boolean</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class boolean : TypeBase
	{
		#region constructors

		/// <summary>
		/// boolean constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public boolean(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for boolean.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsboolean index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsboolean]);
			}
		}
		private void instantiateMembers() {}
	} // class boolean
	#endregion // boolean

	#region byte
	/// <summary>
	/// <para> Class  <c>byte2</c>  represents a <c>byte2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class byte2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// byte2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public byte2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for byte2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name byte2 and the index ti_xsbyte2 must stay paired, since the table
				// entry is chosen only by this index.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsbyte2]);
			}
		}
		private void instantiateMembers() {}
	} // class byte2
	#endregion // byte2

	#region date
	/// <summary>
	/// <para> Class  <c>date</c>  represents a <c>date</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class date : TypeBase
	{
		#region constructors

		/// <summary>
		/// date constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public date(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for date.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsdate index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsdate]);
			}
		}
		private void instantiateMembers() {}
	} // class date
	#endregion // date

	#region dateTime
	/// <summary>
	/// <para> Class  <c>dateTime</c>  represents a <c>dateTime</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class dateTime : TypeBase
	{
		#region constructors

		/// <summary>
		/// dateTime constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public dateTime(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for dateTime.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsdateTime index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsdateTime]);
			}
		}
		private void instantiateMembers() {}
	} // class dateTime
	#endregion // dateTime

	#region decimal
	/// <summary>
	/// <para> Class  <c>decimal2</c>  represents a <c>decimal2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class decimal2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// decimal2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public decimal2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for decimal2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name decimal2 and the index ti_xsdecimal2 must stay paired when either
				// is renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsdecimal2]);
			}
		}
		private void instantiateMembers() {}
	} // class decimal2
	#endregion // decimal2

	#region double
	/// <summary>
	/// <para> Class  <c>double2</c>  represents a <c>double2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class double2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// double2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public double2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for double2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name double2 and the index ti_xsdouble2 must stay paired when either
				// is renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsdouble2]);
			}
		}
		private void instantiateMembers() {}
	} // class double2
	#endregion // double2

	#region duration
	/// <summary>
	/// <para> Class  <c>duration</c>  represents a <c>duration</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class duration : TypeBase
	{
		#region constructors

		/// <summary>
		/// duration constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public duration(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for duration.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsduration index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsduration]);
			}
		}
		private void instantiateMembers() {}
	} // class duration
	#endregion // duration

	#region float
	/// <summary>
	/// <para> Class  <c>float2</c>  represents a <c>float2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class float2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// float2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public float2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for float2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name float2 and the index ti_xsfloat2 must stay paired when either is
				// renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsfloat2]);
			}
		}
		private void instantiateMembers() {}
	} // class float2
	#endregion // float2

	#region gDay
	/// <summary>
	/// <para> Class  <c>gDay</c>  represents a <c>gDay</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class gDay : TypeBase
	{
		#region constructors

		/// <summary>
		/// gDay constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public gDay(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for gDay.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsgDay index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsgDay]);
			}
		}
		private void instantiateMembers() {}
	} // class gDay
	#endregion // gDay

	#region gMonth
	/// <summary>
	/// <para> Class  <c>gMonth</c>  represents a <c>gMonth</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class gMonth : TypeBase
	{
		#region constructors

		/// <summary>
		/// gMonth constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public gMonth(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for gMonth.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsgMonth index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsgMonth]);
			}
		}
		private void instantiateMembers() {}
	} // class gMonth
	#endregion // gMonth

	#region gMonthDay
	/// <summary>
	/// <para> Class  <c>gMonthDay</c>  represents a <c>gMonthDay</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class gMonthDay : TypeBase
	{
		#region constructors

		/// <summary>
		/// gMonthDay constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public gMonthDay(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for gMonthDay.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsgMonthDay index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsgMonthDay]);
			}
		}
		private void instantiateMembers() {}
	} // class gMonthDay
	#endregion // gMonthDay

	#region gYear
	/// <summary>
	/// <para> Class  <c>gYear</c>  represents a <c>gYear</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class gYear : TypeBase
	{
		#region constructors

		/// <summary>
		/// gYear constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public gYear(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for gYear.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsgYear index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsgYear]);
			}
		}
		private void instantiateMembers() {}
	} // class gYear
	#endregion // gYear

	#region gYearMonth
	/// <summary>
	/// <para> Class  <c>gYearMonth</c>  represents a <c>gYearMonth</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class gYearMonth : TypeBase
	{
		#region constructors

		/// <summary>
		/// gYearMonth constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public gYearMonth(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for gYearMonth.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsgYearMonth index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsgYearMonth]);
			}
		}
		private void instantiateMembers() {}
	} // class gYearMonth
	#endregion // gYearMonth

	#region hexBinary
	/// <summary>
	/// <para> Class  <c>hexBinary</c>  represents a <c>hexBinary</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class hexBinary : TypeBase
	{
		#region constructors

		/// <summary>
		/// hexBinary constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public hexBinary(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for hexBinary.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xshexBinary index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xshexBinary]);
			}
		}
		private void instantiateMembers() {}
	} // class hexBinary
	#endregion // hexBinary

	#region int
	/// <summary>
	/// <para> Class  <c>int2</c>  represents a <c>int2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class int2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// int2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public int2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for int2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name int2 and the index ti_xsint2 must stay paired when either is
				// renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsint2]);
			}
		}
		private void instantiateMembers() {}
	} // class int2
	#endregion // int2

	#region integer
	/// <summary>
	/// <para> Class  <c>integer</c>  represents a <c>integer</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class integer : TypeBase
	{
		#region constructors

		/// <summary>
		/// integer constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public integer(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for integer.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsinteger index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsinteger]);
			}
		}
		private void instantiateMembers() {}
	} // class integer
	#endregion // integer

	#region language
	/// <summary>
	/// <para> Class  <c>language</c>  represents a <c>language</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class language : TypeBase
	{
		#region constructors

		/// <summary>
		/// language constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public language(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for language.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xslanguage index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xslanguage]);
			}
		}
		private void instantiateMembers() {}
	} // class language
	#endregion // language

	#region long
	/// <summary>
	/// <para> Class  <c>long2</c>  represents a <c>long2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class long2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// long2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public long2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for long2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name long2 and the index ti_xslong2 must stay paired when either is
				// renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xslong2]);
			}
		}
		private void instantiateMembers() {}
	} // class long2
	#endregion // long2

	#region negativeInteger
	/// <summary>
	/// <para> Class  <c>negativeInteger</c>  represents a <c>negativeInteger</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class negativeInteger : TypeBase
	{
		#region constructors

		/// <summary>
		/// negativeInteger constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public negativeInteger(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for negativeInteger.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsnegativeInteger index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsnegativeInteger]);
			}
		}
		private void instantiateMembers() {}
	} // class negativeInteger
	#endregion // negativeInteger

	#region nonNegativeInteger
	/// <summary>
	/// <para> Class  <c>nonNegativeInteger</c>  represents a <c>nonNegativeInteger</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class nonNegativeInteger : TypeBase
	{
		#region constructors

		/// <summary>
		/// nonNegativeInteger constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public nonNegativeInteger(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for nonNegativeInteger.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsnonNegativeInteger index must point
				// at this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsnonNegativeInteger]);
			}
		}
		private void instantiateMembers() {}
	} // class nonNegativeInteger
	#endregion // nonNegativeInteger

	#region nonPositiveInteger
	/// <summary>
	/// <para> Class  <c>nonPositiveInteger</c>  represents a <c>nonPositiveInteger</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class nonPositiveInteger : TypeBase
	{
		#region constructors

		/// <summary>
		/// nonPositiveInteger constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public nonPositiveInteger(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for nonPositiveInteger.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsnonPositiveInteger index must point
				// at this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsnonPositiveInteger]);
			}
		}
		private void instantiateMembers() {}
	} // class nonPositiveInteger
	#endregion // nonPositiveInteger

	#region normalizedString
	/// <summary>
	/// <para> Class  <c>normalizedString</c>  represents a <c>normalizedString</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class normalizedString : TypeBase
	{
		#region constructors

		/// <summary>
		/// normalizedString constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public normalizedString(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for normalizedString.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsnormalizedString index must point
				// at this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsnormalizedString]);
			}
		}
		private void instantiateMembers() {}
	} // class normalizedString
	#endregion // normalizedString

	#region positiveInteger
	/// <summary>
	/// <para> Class  <c>positiveInteger</c>  represents a <c>positiveInteger</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class positiveInteger : TypeBase
	{
		#region constructors

		/// <summary>
		/// positiveInteger constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public positiveInteger(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for positiveInteger.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xspositiveInteger index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xspositiveInteger]);
			}
		}
		private void instantiateMembers() {}
	} // class positiveInteger
	#endregion // positiveInteger

	#region short
	/// <summary>
	/// <para> Class  <c>short2</c>  represents a <c>short2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class short2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// short2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public short2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for short2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name short2 and the index ti_xsshort2 must stay paired when either is
				// renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsshort2]);
			}
		}
		private void instantiateMembers() {}
	} // class short2
	#endregion // short2

	#region string
	/// <summary>
	/// <para> Class  <c>string2</c>  represents a <c>string2</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class string2 : TypeBase
	{
		#region constructors

		/// <summary>
		/// string2 constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public string2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for string2.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// The class name string2 and the index ti_xsstring2 must stay paired when either
				// is renamed.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsstring2]);
			}
		}
		private void instantiateMembers() {}
	} // class string2
	#endregion // string2

	#region time
	/// <summary>
	/// <para> Class  <c>time</c>  represents a <c>time</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class time : TypeBase
	{
		#region constructors

		/// <summary>
		/// time constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public time(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for time.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xstime index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xstime]);
			}
		}
		private void instantiateMembers() {}
	} // class time
	#endregion // time

	#region token
	/// <summary>
	/// <para> Class  <c>token</c>  represents a <c>token</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class token : TypeBase
	{
		#region constructors

		/// <summary>
		/// token constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public token(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for token.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xstoken index must point at this
				// type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xstoken]);
			}
		}
		private void instantiateMembers() {}
	} // class token
	#endregion // token

	#region unsignedByte
	/// <summary>
	/// <para> Class  <c>unsignedByte</c>  represents a <c>unsignedByte</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class unsignedByte : TypeBase
	{
		#region constructors

		/// <summary>
		/// unsignedByte constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public unsignedByte(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for unsignedByte.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsunsignedByte index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsunsignedByte]);
			}
		}
		private void instantiateMembers() {}
	} // class unsignedByte
	#endregion // unsignedByte

	#region unsignedInt
	/// <summary>
	/// <para> Class  <c>unsignedInt</c>  represents a <c>unsignedInt</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class unsignedInt : TypeBase
	{
		#region constructors

		/// <summary>
		/// unsignedInt constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public unsignedInt(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for unsignedInt.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsunsignedInt index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsunsignedInt]);
			}
		}
		private void instantiateMembers() {}
	} // class unsignedInt
	#endregion // unsignedInt

	#region unsignedLong
	/// <summary>
	/// <para> Class  <c>unsignedLong</c>  represents a <c>unsignedLong</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class unsignedLong : TypeBase
	{
		#region constructors

		/// <summary>
		/// unsignedLong constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public unsignedLong(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for unsignedLong.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsunsignedLong index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsunsignedLong]);
			}
		}
		private void instantiateMembers() {}
	} // class unsignedLong
	#endregion // unsignedLong

	#region unsignedShort
	/// <summary>
	/// <para> Class  <c>unsignedShort</c>  represents a <c>unsignedShort</c> business object </para>
	/// </summary>
	[ComVisible(true)]
	public class unsignedShort : TypeBase
	{
		#region constructors

		/// <summary>
		/// unsignedShort constructor
		/// </summary>
		/// <param name="init"> instantiate XmlNode with matching schema </param>
		public unsignedShort(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		/// <summary>
		/// <para>Get the static SimpleType instance containing the type information for unsignedShort.</para>
		/// </summary>
		public static SimpleType StaticInfo
		{
			get
			{
				// Builds a new instance on each read. The ti_xsunsignedShort index must point at
				// this type's entry.
				return new  SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.ti_xsunsignedShort]);
			}
		}
		private void instantiateMembers() {}
	} // class unsignedShort
	#endregion // unsignedShort
} // namespace ac.raltaRix.XML.xs
