/*
 * Wraps an XML node for a simple type with no attribute or element accessors. StaticInfo builds a
 * new SimpleType from the binder entry at tidatabaseType4 on each read.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class databaseType4 : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public databaseType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.SimpleType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.SimpleType r = new ac.raltaRix.Connector.XML.Xml.Meta.SimpleType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tidatabaseType4]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
	}
}
