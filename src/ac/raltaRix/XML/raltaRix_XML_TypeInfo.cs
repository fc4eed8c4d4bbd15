/*
 * Tables that tie the raltaRix schema's types and members to plain numbers. Each ti* constant is a
 * position in Types, and each mi* constant is a position in the member array given to Binder.
 * Every MemberInfo finds its type through Types[ti*]. Because positions, not names, make these
 * links, the constants and both arrays have to change together.
 */
namespace ac.raltaRix.XML
{
	using ac.raltaRix.Connector.XML.TypeInfo;

	/// <summary>
	/// The type and member tables of the raltaRix schema that the generated classes index: ti*
	/// numbers a type, mi* a member (a child element, an attribute, or the unnamed text of anyType).
	/// action and filetype are enumerations; their facets are in schema order.
	/// </summary>
	public static class raltaRix_XML_TypeInfo
	{
		/// <summary>
		/// Each value is the zero-based position of its descriptor in Types; for example,
		/// tiPrinterType = 6 is the seventh entry, PrinterType. Inserting a descriptor means
		/// renumbering every later constant, or the Types[...] lookups in the member table land on
		/// the wrong type. These are const, so their values are compiled into every caller, and
		/// callers must be rebuilt after any change.
		/// </summary>
		public const int tiCMDType = 0, tiConfigurationType2 = 1, tiFormatType = 2, tiImageType = 3;
		public const int tiParameterType = 4, tiParametersType = 5, tiPrinterType = 6, tiVariableType = 7;
		public const int tiVariablesType = 8, ti_xsENTITIES = 9, ti_xsENTITY = 10, ti_xsID = 11;
		public const int ti_xsIDREF = 12, ti_xsIDREFS = 13, ti_xsNCName = 14, ti_xsNMTOKEN = 15;
		public const int ti_xsNMTOKENS = 16, ti_xsNOTATION = 17, ti_xsName = 18, ti_xsQName = 19;
		public const int ti_xsanySimpleType = 20, ti_xsanyType = 21, ti_xsanyURI = 22, ti_xsbase64Binary = 23;
		/// <summary>
		/// ti_xsbyte2 = 25 describes the schema type byte, without the suffix. The string in Types
		/// is the schema name; the constant's name does not have to match it.
		/// </summary>
		public const int ti_xsboolean = 24, ti_xsbyte2 = 25, ti_xsdate = 26, ti_xsdateTime = 27;
		public const int ti_xsdecimal2 = 28, ti_xsdouble2 = 29, ti_xsduration = 30, ti_xsfloat2 = 31;
		public const int ti_xsgDay = 32, ti_xsgMonth = 33, ti_xsgMonthDay = 34, ti_xsgYear = 35;
		public const int ti_xsgYearMonth = 36, ti_xshexBinary = 37, ti_xsint2 = 38, ti_xsinteger = 39;
		public const int ti_xslanguage = 40, ti_xslong2 = 41, ti_xsnegativeInteger = 42, ti_xsnonNegativeInteger = 43;
		public const int ti_xsnonPositiveInteger = 44, ti_xsnormalizedString = 45, ti_xspositiveInteger = 46, ti_xsshort2 = 47;
		public const int ti_xsstring2 = 48, ti_xstime = 49, ti_xstoken = 50, ti_xsunsignedByte = 51;
		public const int ti_xsunsignedInt = 52, ti_xsunsignedLong = 53, ti_xsunsignedShort = 54, tiactionType = 55;
		/// <summary>
		/// Each numbered family, such as databaseType and databaseType3 to databaseType5, is a set
		/// of separate descriptors. Each owning type's members point at one family member; for
		/// example, CMDType uses databaseType and ImageType uses databaseType5.
		/// </summary>
		public const int ticonfigurationType = 56, tidatabaseType = 57, tidatabaseType3 = 58, tidatabaseType4 = 59;
		public const int tidatabaseType5 = 60, tidbtypeType = 61, tidbtypeType3 = 62, tidbtypeType4 = 63;
		public const int tidbtypeType5 = 64, tidurationType = 65, tidurationType2 = 66, tifieldType = 67;
		public const int tifieldsType = 68, tifieldsType3 = 69, tifieldsType4 = 70, tifieldsType5 = 71;
		public const int tifiletypeType = 72, tiglobalType = 73, tiglobalType2 = 74, tiglobalType3 = 75;
		public const int tiglobalType4 = 76, tiidType = 77, tiidType2 = 78, tikeyfieldType = 79;
		public const int tikeyfieldType3 = 80, tikeyfieldType4 = 81, tikeyfieldType5 = 82, tinameType = 83;
		public const int tinameType2 = 84, tinameType3 = 85, tinameType4 = 86, tinameType5 = 87;
		/// <summary>
		/// tiraltaRixType = 90 is raltaRixType, while tiraltaRix_XML2 = 91 is the descriptor named
		/// raltaRix_XML.
		/// </summary>
		public const int tinameType6 = 88, tipathType = 89, tiraltaRixType = 90, tiraltaRix_XML2 = 91;
		public const int tisqlType = 92, tisqlType3 = 93, tisqlType4 = 94, tisqlType5 = 95;
		public const int tistartType = 96, tistartType2 = 97, tistepType = 98, tistepType2 = 99;
		public const int tistopType = 100, tistopType2 = 101, titableType = 102, titableType3 = 103;
		public const int titableType4 = 104, titableType5 = 105, tivalueType = 106, tivalueType2 = 107;
		public const int tivalueType3 = 108, tivalueType4 = 109, tiContentType = 110, tiCounterType = 111;

		/// <summary>
		/// These are positions in the member array given to Binder, grouped by owning type in that
		/// array's order: 0-19 CMDType, 20 ConfigurationType2, 21 FormatType, 22-32 ImageType,
		/// 33-35 ParameterType, 36 ParametersType, 37-39 PrinterType, 40-48 VariableType, 49-50
		/// VariablesType, 51 anyType, 52-53 raltaRixType, 54-65 raltaRix_XML2. Adding a member
		/// inside a group shifts every number after it.
		/// </summary>
		public const int miCMDTypeFormat = 0, miCMDTypeImage = 1, miCMDTypeParameters = 2, miCMDTypeVariables = 3;
		public const int miCMDTypeaction = 4, miCMDTypeconfiguration = 5, miCMDTypedatabase = 6, miCMDTypedbtype = 7;
		public const int miCMDTypeduration = 8, miCMDTypefields = 9, miCMDTypeglobal = 10, miCMDTypeid = 11;
		public const int miCMDTypekeyfield = 12, miCMDTypename = 13, miCMDTypesql = 14, miCMDTypestart = 15;
		/// <summary>
		/// miCMDTypevalue2 = 19 is the member named value, typed valueType.
		/// </summary>
		public const int miCMDTypestep = 16, miCMDTypestop = 17, miCMDTypetable = 18, miCMDTypevalue2 = 19;
		/// <summary>
		/// miFormatTypeContent = 21 and miImageTypeContent = 22 are two identical Content entries
		/// in the array. Each owner needs its own position, so removing one shifts every later mi*
		/// number.
		/// </summary>
		public const int miConfigurationType2CMD = 20, miFormatTypeContent = 21, miImageTypeContent = 22, miImageTypedatabase = 23;
		public const int miImageTypedbtype = 24, miImageTypefield = 25, miImageTypefields = 26, miImageTypefiletype = 27;
		public const int miImageTypekeyfield = 28, miImageTypename = 29, miImageTypepath = 30, miImageTypesql = 31;
		/// <summary>
		/// ParameterType's global, name and value use the numbered types globalType3, nameType3 and
		/// valueType3, not the ones CMDType uses.
		/// </summary>
		public const int miImageTypetable = 32, miParameterTypeglobal = 33, miParameterTypename = 34, miParameterTypevalue2 = 35;
		public const int miParametersTypeParameter = 36, miPrinterTypeCMD = 37, miPrinterTypeid = 38, miPrinterTypename = 39;
		public const int miVariableTypedatabase = 40, miVariableTypedbtype = 41, miVariableTypefields = 42, miVariableTypeglobal = 43;
		public const int miVariableTypekeyfield = 44, miVariableTypename = 45, miVariableTypesql = 46, miVariableTypetable = 47;
		/// <summary>
		/// mi_xsanyTypeunnamed = 51 is the entry with an empty name, the text of anyType.
		/// </summary>
		public const int miVariableTypevalue2 = 48, miVariablesTypeCounter = 49, miVariablesTypeVariable = 50, mi_xsanyTypeunnamed = 51;
		/// <summary>
		/// miraltaRix_XML2CMD = 54 starts the last group, which runs to 65. These twelve are the
		/// only entries built with 1 and 1 as their third and fourth arguments; every member of an
		/// owning type uses 0 with 1 or -1.
		/// </summary>
		public const int miraltaRixTypeConfiguration = 52, miraltaRixTypePrinter = 53, miraltaRix_XML2CMD = 54, miraltaRix_XML2Configuration = 55;
		public const int miraltaRix_XML2Content = 56, miraltaRix_XML2Counter = 57, miraltaRix_XML2Format = 58, miraltaRix_XML2Image = 59;
		public const int miraltaRix_XML2Parameter = 60, miraltaRix_XML2Parameters = 61, miraltaRix_XML2Printer = 62, miraltaRix_XML2Variable = 63;
		public const int miraltaRix_XML2Variables = 64, miraltaRix_XML2raltaRix = 65;

		/// <summary>
		/// This must stay in the same order as the ti* constants. Types from the schema itself
		/// carry an empty namespace, and the built-in ones carry the XML Schema namespace. It has
		/// to be declared above binder, because static field initializers run in textual order:
		/// placed below, Types would still be null when binder's initializer reads Types[...], and
		/// initializing the class would fail.
		/// </summary>
		private static readonly TypeDescriptor[] Types =
		{
			new TypeDescriptor("CMDType", ""),
			new TypeDescriptor("ConfigurationType2", ""),
			new TypeDescriptor("FormatType", ""),
			new TypeDescriptor("ImageType", ""),
			new TypeDescriptor("ParameterType", ""),
			new TypeDescriptor("ParametersType", ""),
			new TypeDescriptor("PrinterType", ""),
			new TypeDescriptor("VariableType", ""),
			new TypeDescriptor("VariablesType", ""),
			new TypeDescriptor("ENTITIES", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("ENTITY", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("ID", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("IDREF", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("IDREFS", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("NCName", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("NMTOKEN", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("NMTOKENS", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("NOTATION", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("Name", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("QName", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("anySimpleType", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("anyType", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("anyURI", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("base64Binary", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("boolean", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("byte", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("date", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("dateTime", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("decimal", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("double", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("duration", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("float", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("gDay", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("gMonth", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("gMonthDay", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("gYear", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("gYearMonth", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("hexBinary", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("int", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("integer", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("language", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("long", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("negativeInteger", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("nonNegativeInteger", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("nonPositiveInteger", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("normalizedString", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("positiveInteger", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("short", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("string", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("time", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("token", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("unsignedByte", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("unsignedInt", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("unsignedLong", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("unsignedShort", "http://www.w3.org/2001/XMLSchema"),
			new TypeDescriptor("actionType", "", "ClearVariables", "Configuration", "CreateFormat", "LoadConfiguration", "LoadFormat", "LoadImage", "SendFormat", "SetCounter", "SetParameter", "SetVariable"),
			new TypeDescriptor("configurationType", ""),
			new TypeDescriptor("databaseType", ""),
			new TypeDescriptor("databaseType3", ""),
			new TypeDescriptor("databaseType4", ""),
			new TypeDescriptor("databaseType5", ""),
			new TypeDescriptor("dbtypeType", ""),
			new TypeDescriptor("dbtypeType3", ""),
			new TypeDescriptor("dbtypeType4", ""),
			new TypeDescriptor("dbtypeType5", ""),
			new TypeDescriptor("durationType", ""),
			new TypeDescriptor("durationType2", ""),
			new TypeDescriptor("fieldType", ""),
			new TypeDescriptor("fieldsType", ""),
			new TypeDescriptor("fieldsType3", ""),
			new TypeDescriptor("fieldsType4", ""),
			new TypeDescriptor("fieldsType5", ""),
			new TypeDescriptor("filetypeType", "", "jpg", "pdf", "bmp", "png"),
			new TypeDescriptor("globalType", ""),
			new TypeDescriptor("globalType2", ""),
			new TypeDescriptor("globalType3", ""),
			new TypeDescriptor("globalType4", ""),
			new TypeDescriptor("idType", ""),
			new TypeDescriptor("idType2", ""),
			new TypeDescriptor("keyfieldType", ""),
			new TypeDescriptor("keyfieldType3", ""),
			new TypeDescriptor("keyfieldType4", ""),
			new TypeDescriptor("keyfieldType5", ""),
			new TypeDescriptor("nameType", ""),
			new TypeDescriptor("nameType2", ""),
			new TypeDescriptor("nameType3", ""),
			new TypeDescriptor("nameType4", ""),
			new TypeDescriptor("nameType5", ""),
			new TypeDescriptor("nameType6", ""),
			new TypeDescriptor("pathType", ""),
			new TypeDescriptor("raltaRixType", ""),
			new TypeDescriptor("raltaRix_XML", ""),
			new TypeDescriptor("sqlType", ""),
			new TypeDescriptor("sqlType3", ""),
			new TypeDescriptor("sqlType4", ""),
			new TypeDescriptor("sqlType5", ""),
			new TypeDescriptor("startType", ""),
			new TypeDescriptor("startType2", ""),
			new TypeDescriptor("stepType", ""),
			new TypeDescriptor("stepType2", ""),
			new TypeDescriptor("stopType", ""),
			new TypeDescriptor("stopType2", ""),
			new TypeDescriptor("tableType", ""),
			new TypeDescriptor("tableType3", ""),
			new TypeDescriptor("tableType4", ""),
			new TypeDescriptor("tableType5", ""),
			new TypeDescriptor("valueType", ""),
			new TypeDescriptor("valueType2", ""),
			new TypeDescriptor("valueType3", ""),
			new TypeDescriptor("valueType4", ""),
			new TypeDescriptor("ContentType", ""),
			new TypeDescriptor("CounterType", ""),
		};

		/// <summary>
		/// Each entry's position is its mi* number, and its last argument picks its type from Types
		/// by a ti* constant. Example: miPrinterTypename = 39 is the entry name typed
		/// Types[tinameType5], which is Types[87], nameType5; miParameterTypename = 35 is also
		/// called name but uses nameType3. An element name alone therefore does not fix its type;
		/// the owner does.
		/// </summary>
		public static readonly Binder binder = new Binder(Types, new[]
		{
			new MemberInfo("Format", "", 0, 1, Types[tiFormatType]),
			new MemberInfo("Image", "", 0, -1, Types[tiImageType]),
			new MemberInfo("Parameters", "", 0, 1, Types[tiParametersType]),
			new MemberInfo("Variables", "", 0, 1, Types[tiVariablesType]),
			new MemberInfo("action", "", 0, 1, Types[tiactionType]),
			new MemberInfo("configuration", "", 0, 1, Types[ticonfigurationType]),
			new MemberInfo("database", "", 0, 1, Types[tidatabaseType]),
			new MemberInfo("dbtype", "", 0, 1, Types[tidbtypeType]),
			new MemberInfo("duration", "", 0, 1, Types[tidurationType]),
			new MemberInfo("fields", "", 0, 1, Types[tifieldsType]),
			new MemberInfo("global", "", 0, 1, Types[tiglobalType]),
			new MemberInfo("id", "", 0, 1, Types[tiidType]),
			new MemberInfo("keyfield", "", 0, 1, Types[tikeyfieldType]),
			new MemberInfo("name", "", 0, 1, Types[tinameType]),
			new MemberInfo("sql", "", 0, 1, Types[tisqlType]),
			new MemberInfo("start", "", 0, 1, Types[tistartType]),
			new MemberInfo("step", "", 0, 1, Types[tistepType]),
			new MemberInfo("stop", "", 0, 1, Types[tistopType]),
			new MemberInfo("table", "", 0, 1, Types[titableType]),
			new MemberInfo("value", "", 0, 1, Types[tivalueType]),
			new MemberInfo("CMD", "", 0, -1, Types[tiCMDType]),
			new MemberInfo("Content", "", 0, -1, Types[tiContentType]),
			new MemberInfo("Content", "", 0, -1, Types[tiContentType]),
			new MemberInfo("database", "", 0, 1, Types[tidatabaseType5]),
			new MemberInfo("dbtype", "", 0, 1, Types[tidbtypeType5]),
			new MemberInfo("field", "", 0, 1, Types[tifieldType]),
			new MemberInfo("fields", "", 0, 1, Types[tifieldsType5]),
			new MemberInfo("filetype", "", 0, 1, Types[tifiletypeType]),
			new MemberInfo("keyfield", "", 0, 1, Types[tikeyfieldType5]),
			new MemberInfo("name", "", 0, 1, Types[tinameType6]),
			new MemberInfo("path", "", 0, 1, Types[tipathType]),
			new MemberInfo("sql", "", 0, 1, Types[tisqlType5]),
			new MemberInfo("table", "", 0, 1, Types[titableType5]),
			new MemberInfo("global", "", 0, 1, Types[tiglobalType3]),
			new MemberInfo("name", "", 0, 1, Types[tinameType3]),
			new MemberInfo("value", "", 0, 1, Types[tivalueType3]),
			new MemberInfo("Parameter", "", 0, -1, Types[tiParameterType]),
			new MemberInfo("CMD", "", 0, -1, Types[tiCMDType]),
			new MemberInfo("id", "", 0, 1, Types[tiidType2]),
			new MemberInfo("name", "", 0, 1, Types[tinameType5]),
			new MemberInfo("database", "", 0, 1, Types[tidatabaseType4]),
			new MemberInfo("dbtype", "", 0, 1, Types[tidbtypeType4]),
			new MemberInfo("fields", "", 0, 1, Types[tifieldsType4]),
			new MemberInfo("global", "", 0, 1, Types[tiglobalType4]),
			new MemberInfo("keyfield", "", 0, 1, Types[tikeyfieldType4]),
			new MemberInfo("name", "", 0, 1, Types[tinameType4]),
			new MemberInfo("sql", "", 0, 1, Types[tisqlType4]),
			new MemberInfo("table", "", 0, 1, Types[titableType4]),
			new MemberInfo("value", "", 0, 1, Types[tivalueType4]),
			new MemberInfo("Counter", "", 0, -1, Types[tiCounterType]),
			new MemberInfo("Variable", "", 0, -1, Types[tiVariableType]),
			new MemberInfo("", "", 0, 1, Types[ti_xsanyType]),
			new MemberInfo("Configuration", "", 0, -1, Types[tiConfigurationType2]),
			new MemberInfo("Printer", "", 0, -1, Types[tiPrinterType]),
			new MemberInfo("CMD", "", 1, 1, Types[tiCMDType]),
			new MemberInfo("Configuration", "", 1, 1, Types[tiConfigurationType2]),
			new MemberInfo("Content", "", 1, 1, Types[tiContentType]),
			new MemberInfo("Counter", "", 1, 1, Types[tiCounterType]),
			new MemberInfo("Format", "", 1, 1, Types[tiFormatType]),
			new MemberInfo("Image", "", 1, 1, Types[tiImageType]),
			new MemberInfo("Parameter", "", 1, 1, Types[tiParameterType]),
			new MemberInfo("Parameters", "", 1, 1, Types[tiParametersType]),
			new MemberInfo("Printer", "", 1, 1, Types[tiPrinterType]),
			new MemberInfo("Variable", "", 1, 1, Types[tiVariableType]),
			new MemberInfo("Variables", "", 1, 1, Types[tiVariablesType]),
			new MemberInfo("raltaRix", "", 1, 1, Types[tiraltaRixType]),
		});
	}
}
