/*
 * Wraps one XML node as a simple schema type with no member accessors, and lists its allowed
 * values as an enum.
 */
using System.Xml;
using ac.raltaRix.Connector.XML;
using ac.raltaRix.Connector.XML.Xml;
using ac.raltaRix.Connector.XML.Xml.Meta;

namespace ac.raltaRix.XML {
    [System.Runtime.InteropServices.ComVisible(true)]
    public class filetypeType : TypeBase {

        public filetypeType(XmlNode init) : base(init) {
            instantiateMembers();
        }

        /// <summary>
        /// Every read builds a fresh SimpleType from the binder's type table entry for this class.
        /// </summary>
        public static SimpleType StaticInfo { 
            get {
                return new SimpleType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tifiletypeType]);
            }
        }

        private void instantiateMembers() {
        }

        /// <summary>
        /// The four named values run from 0 to 3, and Invalid is -1, outside that range.
        /// </summary>
        public enum EnumValues {
            ejpg = 0,
            epdf = 1,
            ebmp = 2,
            epng = 3,
            Invalid = -1
        }
    }
}
