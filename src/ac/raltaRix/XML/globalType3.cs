/*
 * Wraps an XML node whose schema type is simple, so instantiateMembers has nothing to bind.
 * StaticInfo builds a new SimpleType from the tiglobalType3 binder entry each time.
 */
namespace ac.raltaRix.XML {
	
	[System.Runtime.InteropServices.ComVisible(true)]
	public class globalType3 : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public globalType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.SimpleType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.SimpleType r = new ac.raltaRix.Connector.XML.Xml.Meta.SimpleType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiglobalType3]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
	}
}
