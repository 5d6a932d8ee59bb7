using SHDocVw;
using mshtml;

namespace mirolio.net
{
	public partial class SiteMapper
	{
		/// <summary>
		/// Takes the browser the host handed over, listens for its completed pages and shows the
		/// stored auto/manual mode.
		/// </summary>
		private void InitializeSiteMapper()
		{
			_ie = this.Explorer;
			_ie.DocumentComplete += new DWebBrowserEvents2_DocumentCompleteEventHandler(this.DocumentComplete);
			RegistryAccess rgis = new RegistryAccess();
			this.AutoCollection = rgis.AutoCollection;
			AutoCollectionText(this.AutoCollection);
		}

		/// <summary>
		/// Runs on its own thread: builds the domain popularity report and writes it into the page.
		/// </summary>
		private void getDomainPopularityHTML()
		{
			DomainPopularity dp = new DomainPopularity();
			string html = dp.getDomainPopularity(_domainMaxItemCount, _domainList);
			IHTMLDocument2 doc = this.Explorer.Document as IHTMLDocument2;
			doc.body.innerHTML = html;
		}
	}
}
