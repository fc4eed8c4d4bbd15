// Services beside the XML binding; the generated configuration classes import this namespace,
// which holds nothing yet.
namespace ac.raltaRix.Connector.XML.XmlServices
{
}
