using System.Xml;
using ac.raltaRix.Connector.XML;
using ac.raltaRix.Connector.XML.TypeInfo;
using ac.raltaRix.Connector.XML.Xml;
using ac.raltaRix.Connector.XML.Xml.Meta;

namespace ac.raltaRix.XML {
    /// <summary>
    /// Root wrapper holding the Printer and Configuration collections, both bound to this
    /// instance's node and read live from the XML document.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class raltaRixType : TypeBase {

        public MemberElement_Configuration Configuration;
        public MemberElement_Printer Printer;

        public raltaRixType(XmlNode init) : base(init) {
            instantiateMembers();
        }

        public static ComplexType StaticInfo { 
            get {
                return new ComplexType(raltaRix_XML_TypeInfo.binder.Types[raltaRix_XML_TypeInfo.tiraltaRixType]);
            }
        }

        /// <summary>
        /// Each collection keeps only this owner and its member info, so counts and items always
        /// reflect the current document rather than a snapshot.
        /// </summary>
        private void instantiateMembers() {
            Printer = new MemberElement_Printer(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRixTypePrinter]);
            Configuration = new MemberElement_Configuration(this, raltaRix_XML_TypeInfo.binder.Members[raltaRix_XML_TypeInfo.miraltaRixTypeConfiguration]);
        }

        /// <summary>
        /// Wraps each raw XmlNode yielded by the inner enumerator into a new raltaRixType on every
        /// read of Current.
        /// </summary>
        internal class Enumerator : EnumeratorBase {
            public Enumerator(global::System.Collections.IEnumerator inner) : base(inner) {}

            public override object Current { 
                get {
                    return new raltaRixType((XmlNode)InnerCurrent);
                }
            }
        }

        /// <summary>
        /// An indexer that allows us to access this member element in a numbered loop without going through the foreach overhead.
        /// Also includes methods to access and manipulate the elements in the XML data document.
        /// </summary>
        public class MemberElement_Configuration : System.Collections.IEnumerable  {

            private readonly MemberInfo info;
            private readonly TypeBase owner;

            public MemberElement_Configuration(TypeBase owner, MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Numbered array member indexer. Allows call of known element numbers with the usage structure instance.Configuration[0]. This is functionally equivalent to calling the instance.Configuration.At(n) method.
            /// </summary>
            public ConfigurationType2 this[int i] { 
                get {
                    return At(i);
                }
            }

            /// <summary>
            /// Retrieves the first member of the array. This is essentially a stronger typed equivalent to GetElementFirst.
            /// </summary>
            public ConfigurationType2 First { 
                get {
                    // A new wrapper is built on each read, so two reads of First give distinct
                    // objects over the same node.
                    return new ConfigurationType2(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Retrieves the last member of the array. This is essentially a stronger typed equivalent to GetElementLast.
            /// </summary>
            public ConfigurationType2 Last { 
                get {
                    return new ConfigurationType2(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Determines whether there are any elements in this array.
            /// </summary>
            public bool Exists { 
                get { 
                    // Calls Count, which asks the owner to count elements each time, so this is
                    // not a cached value.
                    return Count > 0;
                }
            }

            /// <summary>
            /// Retrieves the number of member elements contained in this array.
            /// </summary>
            public int Count { 
                get {
                    return owner.CountElement(info);
                }
            }

            public Element Info { 
                get {
                    return new Element(info);
                }
            }

            /// <summary>
            /// Provides a typesafe Enumerator to interate through all arrays members within this group.
            /// </summary>
            /// <returns>ConfigurationType2.Enumerator</returns>
            public global::System.Collections.IEnumerator GetEnumerator() {
                // The node list is taken when enumeration starts, so Append or Remove during a
                // foreach may not show up in that loop.
                return new ConfigurationType2.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <summary>
            /// Provides typed access to the member at the index specified. Just a easy way to call owner.GetElementAt(instance, i)
            /// </summary>
            public ConfigurationType2 At(int index) {
                return new ConfigurationType2(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Creates a new structure of this member type and appends it to the end of any existing members in the XML data document.
            /// </summary>
            public ConfigurationType2 Append() {
                // Appends a new element to the document at once and returns its wrapper; the
                // collection needs no refresh.
                return new ConfigurationType2(owner.CreateElement(info));
            }

            /// <summary>
            /// Removes all members of this array. 
            /// </summary>
            public void Remove() {
                // Drops every Configuration element under the owner, not only the first.
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Remove a member of the array at the index specified.
            /// </summary>
            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }
            
        }

        /// <summary>
        /// An indexer that allows us to access this member element in a numbered loop without going through the foreach overhead.
        /// Also includes methods to access and manipulate the elements in the XML data document.
        /// </summary>
        public class MemberElement_Printer : System.Collections.IEnumerable  {

            private readonly MemberInfo info;
            private readonly TypeBase owner;

            public MemberElement_Printer(TypeBase owner, MemberInfo info) {
                this.owner = owner;
                this.info = info;
            }

            /// <summary>
            /// Numbered array member indexer. Allows call of known element numbers with the usage structure instance.Printer[0]. This is functionally equivalent to calling the instance.Printer.At(n) method.
            /// </summary>
            public PrinterType this[int i] { 
                get {
                    return At(i);
                }
            }

            /// <summary>
            /// Retrieves the first member of the array. This is essentially a stronger typed equivalent to GetElementFirst.
            /// </summary>
            public PrinterType First { 
                get {
                    // A new wrapper is built on each read, so two reads of First give distinct
                    // objects over the same node.
                    return new PrinterType(owner.GetElementFirst(info));
                }
            }

            /// <summary>
            /// Retrieves the last member of the array. This is essentially a stronger typed equivalent to GetElementLast.
            /// </summary>
            public PrinterType Last { 
                get {
                    return new PrinterType(owner.GetElementLast(info));
                }
            }

            /// <summary>
            /// Determines whether there are any elements in this array.
            /// </summary>
            public bool Exists { 
                get { 
                    return Count > 0;
                }
            }

            /// <summary>
            /// Retrieves the number of member elements contained in this array.
            /// </summary>
            public int Count { 
                get {
                    return owner.CountElement(info);
                }
            }

            public Element Info { 
                get {
                    return new Element(info);
                }
            }

            /// <summary>
            /// Provides a typesafe Enumerator to interate through all arrays members within this group.
            /// </summary>
            /// <returns>PrinterType.Enumerator</returns>
            public global::System.Collections.IEnumerator GetEnumerator() {
                // The node list is taken when enumeration starts, so Append or Remove during a
                // foreach may not show up in that loop.
                return new PrinterType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
            }

            /// <summary>
            /// Provides typed access to the member at the index specified. Just a easy way to call owner.GetElementAt(instance, i)
            /// </summary>
            public PrinterType At(int index) {
                return new PrinterType(owner.GetElementAt(info, index));
            }

            /// <summary>
            /// Creates a new structure of this member type and appends it to the end of any existing members in the XML data document.
            /// </summary>
            public PrinterType Append() {
                // Appends a new element to the document at once and returns its wrapper; the
                // collection needs no refresh.
                return new PrinterType(owner.CreateElement(info));
            }

            /// <summary>
            /// Removes all members of this array. 
            /// </summary>
            public void Remove() {
                // Drops every Printer element under the owner, not only the first.
                owner.RemoveElement(info);
            }

            /// <summary>
            /// Remove a member of the array at the index specified.
            /// </summary>
            public void RemoveAt(int index) {
                owner.RemoveElementAt(info, index);
            }
            
        }

    }
}
