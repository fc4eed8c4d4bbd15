/*
 * Wraps XML nodes in typed objects, one class per schema type, so callers reach a document through
 * these classes instead of raw XmlNode values. Every class hands its node to TypeBase in its
 * constructor and then runs instantiateMembers, which is empty in all classes except FormatType.
 * Each static StaticInfo getter builds a new SimpleType or ComplexType from
 * raltaRix_XML_TypeInfo.binder.Types, indexed by that class's own ti constant. FormatType reaches
 * its repeated child elements through a Content object. Content keeps the owner and a MemberInfo
 * and forwards every count, lookup, append and remove to TypeBase methods on the owner, wrapping
 * the resulting nodes as ContentType.
 */
using System;
using System.Collections;
using System.Xml;

using ac.raltaRix.Connector.XML.XmlServices;
using ac.raltaRix.Connector.XML.Xml;
using ac.raltaRix.Connector.XML.Xml.Meta;
using ac.raltaRix.Connector.XML.TypeInfo;

namespace ac.raltaRix.XML
{
// !!! ATTENTION: usually do not touch this source file!!!

	//
	// Schema Definitions
	//

	// -> raltaRix_XML_Info.binary/idType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class idType : TypeBase
	{
		/// <summary>
		/// Passes the node to TypeBase first, so instantiateMembers runs only after the base
		/// constructor has finished; every class below uses the same constructor shape.
		/// </summary>
		public
		idType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		/// <summary>
		/// Builds a new SimpleType on every read rather than caching one. The ti index picks this
		/// class's entry, so a copied class must also change its index or it will report another
		/// type's metadata.
		/// </summary>
		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tiidType ] );
				return res; } }

		/// <summary>
		/// Empty because this simple type binds no child members; in FormatType this method is
		/// where Content gets created.
		/// </summary>
		private
		void instantiateMembers ( )
		{
		}

	} // idType class

	// -> raltaRix_XML_Info.binary/valueType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class valueType : TypeBase
	{
		public
		valueType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tivalueType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // valueType class

	// -> raltaRix_XML_Info.binary/nameType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class nameType : TypeBase
	{
		public
		nameType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tinameType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // nameType class

	// -> raltaRix_XML_Info.binary/globalType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class globalType : TypeBase
	{
		public
		globalType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tiglobalType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // globalType class

	// -> raltaRix_XML_Info.binary/configurationType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class configurationType : TypeBase
	{
		public
		configurationType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.ticonfigurationType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // configurationType class

	// -> raltaRix_XML_Info.binary/durationType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class durationType : TypeBase
	{
		public
		durationType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tidurationType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // durationType class

	// -> raltaRix_XML_Info.binary/stopType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class stopType : TypeBase
	{
		public
		stopType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tistopType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // stopType class

	// -> raltaRix_XML_Info.binary/stepType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class stepType : TypeBase
	{
		public
		stepType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tistepType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // stepType class

	// -> raltaRix_XML_Info.binary/startType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class startType : TypeBase
	{
		public
		startType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tistartType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // startType class

	// -> raltaRix_XML_Info.binary/databaseType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class databaseType : TypeBase
	{
		public
		databaseType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tidatabaseType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // databaseType class

	// -> raltaRix_XML_Info.binary/tableType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class tableType : TypeBase
	{
		public
		tableType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.titableType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // tableType class

	// -> raltaRix_XML_Info.binary/dbtypeType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class dbtypeType : TypeBase
	{
		public
		dbtypeType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tidbtypeType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // dbtypeType class

	// -> raltaRix_XML_Info.binary/fieldsType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class fieldsType : TypeBase
	{
		public
		fieldsType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tifieldsType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // fieldsType class

	// -> raltaRix_XML_Info.binary/keyfieldType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class keyfieldType : TypeBase
	{
		public
		keyfieldType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tikeyfieldType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // keyfieldType class

	// -> raltaRix_XML_Info.binary/sqlType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class sqlType : TypeBase
	{
		public
		sqlType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tisqlType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // sqlType class

	// -> raltaRix_XML_Info.binary/actionType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class actionType : TypeBase
	{
		/// <summary>
		/// Names without explicit values number from zero in declaration order, so eClearVariables
		/// is 0, eLoadFormat is 4 and eSetVariable is 9. Invalid is fixed at -1 and cannot collide
		/// with them. Inserting a name in the middle shifts every later value, which matters
		/// wherever these are stored as integers.
		/// </summary>
		public
		enum EnumValues { eClearVariables, eConfiguration, eCreateFormat, eLoadConfiguration,
			eLoadFormat, eLoadImage, eSendFormat, eSetCounter, eSetParameter, eSetVariable,
			Invalid = -1 }

		public
		actionType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		public static SimpleType
		StaticInfo
			{ get { SimpleType res = new SimpleType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tiactionType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
		}

	} // actionType class

	// -> raltaRix_XML_Info.binary/FormatType
	[System.Runtime.InteropServices.ComVisible ( true )]
	public class FormatType : TypeBase
	{
		/// <summary>
		/// Assigned during construction by instantiateMembers. It holds no list of its own, and
		/// each operation goes back to the owner's node.
		/// </summary>
		public FormatType.MemberElement_Content Content;
		/// <summary>
		/// Turns an enumerator over raw items into one that yields FormatType wrappers, so a node
		/// list can be iterated as typed objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public
			Enumerator ( IEnumerator inner ) : base ( inner )
				{}

			/// <summary>
			/// Builds a new FormatType on each read of Current, so two reads at the same position
			/// give different wrapper objects over one node. The cast fails on an item that is
			/// neither null nor an XmlNode.
			/// </summary>
			public
			override Object Current { get { return new FormatType ( (XmlNode) InnerCurrent ); } }
		}

		public
		FormatType ( XmlNode init ) : base ( init )
			{ instantiateMembers ( ); }

		/// <summary>
		/// Returns ComplexType rather than SimpleType; FormatType is the only class here that binds
		/// a child member. Like the other StaticInfo getters, it builds a new object on each read.
		/// </summary>
		public static ComplexType
		StaticInfo
			{ get { ComplexType res = new ComplexType ( raltaRix_XML_TypeInfo.binder.Types [ raltaRix_XML_TypeInfo.tiFormatType ] );
				return res; } }

		private
		void instantiateMembers ( )
		{
			// Ties Content to this instance and to the member entry at miFormatTypeContent. Every
			// Content operation passes that entry back to the owner to name the child element.
			Content = new FormatType.MemberElement_Content ( this, raltaRix_XML_TypeInfo.binder.Members [ raltaRix_XML_TypeInfo.miFormatTypeContent ] );
		}

		// Complex Content
			//
			// Member Content
			//
		public
		class MemberElement_Content : IEnumerable
		{
			/// <summary>
			/// Indexing goes through At, so this[i] and At(i) give wrappers over the same node.
			/// </summary>
			public ContentType this [ int i ] { get { ContentType res = At ( i ); return res; } }
			/// <summary>
			/// First and Last ask the owner directly instead of indexing with 0 and Count - 1.
			/// </summary>
			public ContentType First { get { ContentType res = new ContentType ( owner.GetElementFirst ( info ) ); return res; } }
			public ContentType Last { get { ContentType res = new ContentType ( owner.GetElementLast ( info ) ); return res; } }
			/// <summary>
			/// Exists is derived from Count, so code that checks Exists and then reads Count calls
			/// CountElement twice.
			/// </summary>
			public bool Exists { get { bool res = Count > 0; return res; } }
			public int Count { get { int res = owner.CountElement ( info ); return res; } }
			/// <summary>
			/// Wraps the stored MemberInfo in a new Element on each read, so callers get the
			/// member's metadata without reaching the private field.
			/// </summary>
			public Element Info { get { Element res = new Element ( info ); return res; } }

			/// <summary>
			/// Both fields are readonly and set only in the constructor, so a Content object stays
			/// tied to one owner and one member for its whole life.
			/// </summary>
			readonly MemberInfo info;
			readonly TypeBase owner;

			public MemberElement_Content ( TypeBase owner, MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public
			IEnumerator GetEnumerator ( )
			{
				// Takes the element list from the owner's Node at the time of the call and hands
				// its enumerator to ContentType.Enumerator. This is what lets foreach over Content
				// work.
				return new ContentType.Enumerator ( XmlTreeOperations.GetElements( owner.Node, info ).GetEnumerator() );
			}

			public
			ContentType At ( int index )
			{
				// Any range checking of index is left to GetElementAt; this method only wraps the
				// node it returns.
				return new ContentType ( owner.GetElementAt ( info, index ) );
			}

			public
			ContentType Append ( )
			{
				// Creates the child element through the owner and returns a wrapper over it, so
				// the caller can fill in the new element right away.
				return new ContentType ( owner.CreateElement ( info ) );
			}

			public
			void Remove ( )
			{
				// Takes no index and passes only the member info, so RemoveElement decides which
				// element goes. Use RemoveAt to target a position.
				owner.RemoveElement ( info );
			}

			public
			void RemoveAt ( int index )
			{
				// Forwards the position unchanged to the owner's RemoveElementAt; any bounds
				// checking happens there.
				owner.RemoveElementAt ( info, index );
			}

		} // MemberElement_Content class
	} // FormatType class

} // ac.raltaRix.XML namespace
