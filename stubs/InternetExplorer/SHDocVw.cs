// Stand-in for Internet Explorer's part: the SHDocVw browser. WebBrowserClass is the page view:
// it loads a page over HTTP (WebRequest, so a proxy setting applies) or from disk, shows its HTML
// as text and raises DocumentComplete, as Internet Explorer does once a page is loaded.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using mshtml;

namespace SHDocVw
{
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object pDisp, ref object URL);

	public interface InternetExplorer
	{
		event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;
	}

	public class WebBrowserClass : TextBox, InternetExplorer
	{
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		public WebBrowserClass()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
			Document = new HTMLDocument(this, string.Empty, DateTime.Now);
		}

		public object Document { get; private set; }
		public string LocationURL { get; private set; } = string.Empty;
		public string LocationName { get; private set; } = string.Empty;

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string html;
			DateTime lastModified = DateTime.Now;
			try
			{
				Uri uri = new Uri(URL);
				if (uri.IsFile)
				{
					html = File.ReadAllText(uri.LocalPath);
					lastModified = File.GetLastWriteTime(uri.LocalPath);
				}
				else
				{
					using (HttpWebResponse response = (HttpWebResponse)WebRequest.Create(uri).GetResponse())
					using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
					{
						html = reader.ReadToEnd();
						// The Last-Modified header, or now when the server sends none.
						lastModified = response.LastModified;
					}
				}
			}
			catch (Exception ex)
			{
				html = ex.Message;
			}
			HTMLDocument document = new HTMLDocument(this, html, lastModified);
			Document = document;
			LocationURL = URL;
			LocationName = document.title != string.Empty ? document.title : URL;
			ShowPage(html);
			object url = URL;
			DocumentComplete?.Invoke(this, ref url);
		}

		/// <summary>Shows a page's HTML as text, from any thread.</summary>
		internal void ShowPage(string html)
		{
			if (InvokeRequired)
			{
				Invoke(new Action<string>(ShowPage), html);
				return;
			}
			Text = html;
		}
	}
}
