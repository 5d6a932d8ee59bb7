using System.IO;
using System.Net;

namespace mirolio.net
{
	/// <summary>
	/// Asks Google's toolbar rank service for a page's rank; the reply reads "Rank_1:1:N".
	/// </summary>
	internal class GooglePageRank
	{
		internal string GetRank(string url)
		{
			WebRequest req = WebRequest.Create("http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:" + url);
			using(WebResponse res = req.GetResponse())
			using(StreamReader sr = new StreamReader(res.GetResponseStream()))
			{
				string reply = sr.ReadToEnd().Trim();
				int i = reply.IndexOf("Rank_1:1:");
				return i < 0 ? string.Empty : reply.Substring(i + "Rank_1:1:".Length);
			}
		}
	}
}
