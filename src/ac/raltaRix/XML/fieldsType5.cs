/*
 * Wraps one XML node as a simple schema type; the empty instantiateMembers leaves it without
 * member accessors.
 */
using System.Xml;
using ac.raltaRix.Connector.XML;
using ac.raltaRix.Connector.XML.Xml;
using ac.raltaRix.Connector.XML.Xml.Meta;

namespace ac.raltaRix.XML {
    [System.Runtime.InteropServices.ComVisible(true)]
    public class fieldsType5 : TypeBase {

        public fieldsType5(XmlNode init) : base(init) {
            instantiateMembers();
        }

        /// <summary>
        /// Returns a new SimpleType on every read, built from this class's entry in the binder's
        /// types.
        /// </summary>
        public static SimpleType StaticInfo { 
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tifieldsType5]);
            }
        }

        private void instantiateMembers() {
        }

    }
}
