using System.Xml;
using System.Xml.Linq;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// A message's XML with the namespaces its root element declares, by prefix, for XPath
    /// queries over it. The resolver gives a prefix with its colon, ready to put in front of an
    /// element name in a path.
    /// </summary>
    public class XPathHelper
    {
        public XPathHelper(XDocument document)
        {
            XDocument = document;
            var resolver = new PrefixResolver();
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

        private sealed class PrefixResolver : XmlNamespaceManager
        {
            public PrefixResolver()
                : base(new NameTable())
            {
            }

            /// <summary>
            /// The prefix of the namespace followed by a colon; empty for the default namespace
            /// and null for an unknown one.
            /// </summary>
            public override string LookupPrefix(string uri)
            {
                var prefix = base.LookupPrefix(uri);
                return string.IsNullOrEmpty(prefix) ? prefix : prefix + ":";
            }
        }
    }
}
