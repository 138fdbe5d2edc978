/*
 * Extension that copies an element tree with every element and attribute reduced to its local name
 * and with namespace declarations dropped. The input is left unchanged, and null gives null.
 */
using System.Linq;
using System.Xml.Linq;


namespace EvsaRex
{
	public static class XmlExtensions
	{
		public static XElement RemoveAllNamespaces(this XElement e)
		{
			if (e != null)
			{
				return new XElement(e?.Name.LocalName,
					from n in e?.Nodes() select ((n is XElement) ? RemoveAllNamespaces(n as XElement) : n),
					e.HasAttributes ? e.Attributes().Where(a => !a.IsNamespaceDeclaration)
					.Select(a => new XAttribute(a.Name.LocalName, a.Value)) : null);
			}

			return null;
		}
	}

}
