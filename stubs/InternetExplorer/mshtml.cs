// Stand-in for Internet Explorer's part: the mshtml page DOM, the members the toolbar calls,
// over a document parsed with HtmlAgilityPack.
using System;
using System.Globalization;
using System.Linq;
using HtmlAgilityPack;
using SHDocVw;

namespace mshtml
{
	public interface IHTMLDocument2
	{
		IHTMLElementCollection all { get; }
		IHTMLElement body { get; }
		string lastModified { get; }
	}

	public interface IHTMLElementCollection
	{
		object item(object name, object index);
	}

	public interface IHTMLElement
	{
		string innerHTML { get; set; }
	}

	public interface IHTMLInputHiddenElement
	{
		string value { get; }
	}

	public class HTMLDocument : IHTMLDocument2, IHTMLElementCollection
	{
		private readonly WebBrowserClass _view;
		private readonly HtmlDocument _doc = new HtmlDocument();
		private readonly DateTime _lastModified;

		public HTMLDocument(WebBrowserClass view, string html, DateTime lastModified)
		{
			_view = view;
			_doc.LoadHtml(html);
			_lastModified = lastModified;
		}

		public IHTMLElementCollection all { get { return this; } }

		public IHTMLElement body
		{
			get
			{
				HtmlNode node = _doc.DocumentNode.SelectSingleNode("//body") ?? _doc.DocumentNode;
				return new HTMLElement(node, this);
			}
		}

		/// <summary>As Internet Explorer gives it: MM/dd/yyyy HH:mm:ss.</summary>
		public string lastModified
		{
			get { return _lastModified.ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture); }
		}

		public string title
		{
			get
			{
				HtmlNode node = _doc.DocumentNode.SelectSingleNode("//title");
				return node == null ? string.Empty : HtmlEntity.DeEntitize(node.InnerText).Trim();
			}
		}

		/// <summary>The index-th element whose name or id is name, else null.</summary>
		public object item(object name, object index)
		{
			// A null index counts as 0 here, so the first match comes back. In Internet Explorer,
			// a name shared by several elements with no index gives a collection, and a numeric
			// name is taken as a position, where this stub's cast throws.
			HtmlNode node = _doc.DocumentNode.Descendants()
				.Where(n => n.GetAttributeValue("name", null) == (string)name || n.Id == (string)name)
				.ElementAtOrDefault(Convert.ToInt32(index));
			if (node == null)
			{
				return null;
			}
			if (node.Name == "input" && node.GetAttributeValue("type", "").ToLowerInvariant() == "hidden")
			{
				return new HTMLInputHiddenElement(node, this);
			}
			return new HTMLElement(node, this);
		}

		internal void Changed()
		{
			_view.ShowPage(_doc.DocumentNode.OuterHtml);
		}
	}

	public class HTMLElement : IHTMLElement
	{
		protected readonly HtmlNode _node;
		private readonly HTMLDocument _document;

		internal HTMLElement(HtmlNode node, HTMLDocument document)
		{
			_node = node;
			_document = document;
		}

		/// <summary>Setting it replaces what the view shows.</summary>
		public string innerHTML
		{
			get { return _node.InnerHtml; }
			set
			{
				// Internet Explorer re-renders the page; this stub only shows the whole document's
				// HTML again as text.
				_node.InnerHtml = value;
				_document.Changed();
			}
		}
	}

	public class HTMLInputHiddenElement : HTMLElement, IHTMLInputHiddenElement
	{
		internal HTMLInputHiddenElement(HtmlNode node, HTMLDocument document) : base(node, document)
		{
		}

		public string value
		{
			get { return HtmlEntity.DeEntitize(_node.GetAttributeValue("value", string.Empty)); }
		}
	}
}
