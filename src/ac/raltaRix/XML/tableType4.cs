/*
 * Wraps an XML node for a simple type with no attribute or element accessors. StaticInfo builds a
 * new SimpleType on each read from the titableType4 binder entry.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class tableType4 : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public tableType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.SimpleType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.SimpleType r = new ac.raltaRix.Connector.XML.Xml.Meta.SimpleType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.titableType4]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
	}
}
