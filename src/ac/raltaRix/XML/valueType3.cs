/*
 * Wraps an XML node for a simple type, so instantiateMembers stays empty. StaticInfo returns a new
 * SimpleType on each read from the binder entry at tivalueType3.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class valueType3 : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public valueType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.SimpleType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.SimpleType r = new ac.raltaRix.Connector.XML.Xml.Meta.SimpleType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tivalueType3]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
	}
}
