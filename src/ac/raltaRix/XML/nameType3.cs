/*
 * Wraps an XML node for a simple type with no accessors. StaticInfo builds a new SimpleType from
 * the binder entry at tinameType3 each time it is read.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class nameType3 : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public nameType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.SimpleType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.SimpleType r = new ac.raltaRix.Connector.XML.Xml.Meta.SimpleType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tinameType3]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
	}
}
