using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// A message's XML with the namespaces its root element declares, by prefix, for XPath
    /// queries over it.
    /// </summary>
    public class XPathHelper
    {
        public XPathHelper(XDocument document)
        {
            XDocument = document;
            var resolver = new XmlNamespaceManager(new NameTable());
            // Its own scope, so the root's namespaces are the local ones.
            resolver.PushScope();
            foreach (var attribute in document.Root?.Attributes() ?? new XAttribute[0])
            {
                if (attribute.IsNamespaceDeclaration && attribute.Name.Namespace == XNamespace.Xmlns)
                {
                    resolver.AddNamespace(attribute.Name.LocalName, attribute.Value);
                }
            }

            XmlNamespaceResolver = resolver;
        }

        public XDocument XDocument { get; }

        public IXmlNamespaceResolver XmlNamespaceResolver { get; }
    }
}
