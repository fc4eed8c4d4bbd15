namespace ac.raltaRix.XML {
	
	/// <summary>
	/// Wraps one Counter element's XML node: a counter among the variables. The schema gives it no members of its own.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CounterType : ac.raltaRix.Connector.XML.Xml.TypeBase {
		
		public CounterType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static ac.raltaRix.Connector.XML.Xml.Meta.ComplexType StaticInfo {
			get {
				ac.raltaRix.Connector.XML.Xml.Meta.ComplexType r = new ac.raltaRix.Connector.XML.Xml.Meta.ComplexType(
				  raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiCounterType]);
				return r;
			}
		}
		
		private void instantiateMembers() {
		}
		
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new CounterType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
