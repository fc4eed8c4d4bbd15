namespace ac.raltaRix.XML {
	
	/// <summary>
	/// Wraps one Content element's XML node: the content of a format or an image. The schema gives it no members of its own.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class ContentType : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public ContentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.ComplexType r = new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiContentType]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
		
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new ContentType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
