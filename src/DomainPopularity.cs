/*
 * Builds a per-domain popularity report from search-engine result counts. For each domain in
 * DomainList, getDomainPopularity keeps one XML file of dated items. If today has no item yet, it
 * queries Google, Yahoo and MSN for nine counts, appends a new item, trims the oldest item and
 * refreshes the saved Alexa data. It then renders every stored item as an HTML table, newest
 * column first. The Yahoo helpers share _doc and _nsm, so YahooTotalResultsAvailable must run
 * after the YahooGetResponse whose document it reads.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using System.IO;
using System.Text;
using System.Xml;
using System.Net;
using System.Threading;

using Microsoft.Win32;

namespace mirolio.net
{
    internal class DomainPopularity : Common
    {
        /// <summary>
        /// Domains read by getDomainPopularity(int); it must be set first, because the foreach
        /// casts each element to string and fails on a null list or a non-string element.
        /// </summary>
        internal ArrayList DomainList
        {
            get { return _list; }
            set { _list = value; }
        }

        private string _yahooID = "YOUR_YAHOO_APP_ID";
        /// <summary>
        /// Namespace URI bound to the prefix "ns" so the XPath "ns:ResultSet" matches the Yahoo
        /// response root.
        /// </summary>
        private string _ns = "urn:yahoo:jp:srch";
        private string _googleAPIsID = "YOUR_GOOGLE_API_KEY";
        private ArrayList _list;
        /// <summary>
        /// Shared by every Yahoo call: each response reloads this same instance, so a returned
        /// document is overwritten by the next Yahoo query.
        /// </summary>
        private XmlDocument _doc;
        /// <summary>
        /// Rebuilt after every Yahoo load against that document's NameTable; it stays null until
        /// the first YahooGetResponse call.
        /// </summary>
        private XmlNamespaceManager _nsm;

        internal DomainPopularity()
            : base()
        {
            // Creates the storage folder before any report or Alexa file is written under it.
            CreateSiteMapperFolder();
            _doc = new XmlDocument();
        }

        // Alexa
        internal void GetAlexaUrlInfo(string domain)
        {
            // The domain is sent as UTF-8 bytes in Base64, e.g. "a.com" gives bytes 61 2E 63 6F 6D
            // and "YS5jb20=". Any failure is swallowed, and since Save comes after Load, a failed
            // fetch leaves any earlier file in place.
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(domain);
                string site = Convert.ToBase64String(bytes);
                string query = "http://dp.mirolio.net/Alexa/DomainPopularity.aspx?domain=" + site;
                WebRequest req = WebRequest.Create(query);
                XmlDocument doc = new XmlDocument();
                // With no resolver, loading the response never fetches external DTDs or entities.
                doc.XmlResolver = null;
                using (WebResponse res = req.GetResponse())
                {
                    doc.Load(res.GetResponseStream());
                }
                doc.Save(getAlexaFilePath(domain));
            }
            catch { }
        }

        // MSN
        internal string MsnAPIsQuery(string query)
        {
            // Asks for a single web result only to read the reported total; any exception yields
            // "0", so "0" can mean either no hits or a failed call.
            try
            {
                MsnSearch.MSNSearchService ss = new MsnSearch.MSNSearchService();
                MsnSearch.SearchRequest sr = new MsnSearch.SearchRequest();
                MsnSearch.SourceRequest[] srs = new MsnSearch.SourceRequest[1];

                sr.AppID = "YOUR_MSN_APP_ID";

                srs[0] = new MsnSearch.SourceRequest();
                srs[0].Source = MsnSearch.SourceType.Web;
                srs[0].ResultFields = MsnSearch.ResultFieldMask.All;
                srs[0].Count = 1;
                srs[0].Offset = 0;

                sr.CultureInfo = "en-US";
                sr.SafeSearch = MsnSearch.SafeSearchOptions.Off;
                sr.Flags = MsnSearch.SearchFlags.None;
                sr.Query = query;
                sr.Requests = srs;
                MsnSearch.SearchResponse searchResponse = ss.Search(sr);

                // Responses[0] pairs with the single SourceRequest placed in srs[0].
                MsnSearch.SourceResponse srResponse = searchResponse.Responses[0];
                return srResponse.Total.ToString();
            }
            catch
            {
                return "0";
            }
        }

        internal string MsnDomainIndexed(string query)
        {
            return MsnAPIsQuery("site:" + query);
        }

        internal string MsnLinkDomain(string query)
        {
            return MsnAPIsQuery("linkdomain:" + query);
        }

        internal string MsnTextMatch(string query)
        {
            // Surrounding quotes make this an exact-phrase search for the domain text.
            return MsnAPIsQuery("\"" + query + "\"");
        }

        // Google
        internal string GoogleAPIsQuery(string query)
        {
            try
            {
                mirolio.net.GoogleSearch.GoogleSearchService gs = new mirolio.net.GoogleSearch.GoogleSearchService();
                // Start 0 with one result requested, because only estimatedTotalResultsCount is
                // used; any failure returns "0".
                mirolio.net.GoogleSearch.GoogleSearchResult gr = gs.doGoogleSearch(_googleAPIsID, query, 0, 1, false, "", false, "", "UTF-8", "UTF-8");
                return gr.estimatedTotalResultsCount.ToString();
            }
            catch
            {
                return "0";
            }
        }

        internal string GoogleAllinurl(string domain)
        {
            return GoogleAPIsQuery("site:" + domain);
        }

        internal string GoogleLink(string domain)
        {
            return GoogleAPIsQuery("link:" + domain);
        }

        internal string GoogleRelated(string domain)
        {
            return GoogleAPIsQuery("related:" + domain);
        }

        internal string GoogleTextMatch(string domain)
        {
            return GoogleAPIsQuery("\"" + domain + "\"");
        }

        // Yahoo!
        internal string YahooCreateQuery(string query)
        {
            // Requests one result, since only the totalResultsAvailable attribute of the root is
            // read.
            return "http://api.search.yahoo.co.jp/WebSearchService/V1/webSearch?appid=" + _yahooID + "&query=" + query + "&results=1";
        }

        internal XmlDocument YahooGetResponse(string query)
        {
            // On success, _nsm is rebuilt for the new document; on any failure, _doc becomes an
            // empty document, so YahooTotalResultsAvailable finds no ResultSet and returns "0".
            try
            {
                WebRequest req = WebRequest.Create(YahooCreateQuery(query));
                using (WebResponse res = req.GetResponse())
                {
                    _doc.XmlResolver = null;
                    _doc.Load(res.GetResponseStream());
                }
                _nsm = new XmlNamespaceManager(_doc.NameTable);
                _nsm.AddNamespace("ns", _ns);
            }
            catch
            {
                _doc = new XmlDocument();
                _nsm = new XmlNamespaceManager(_doc.NameTable);
                _nsm.AddNamespace("ns", _ns);
            }

            return _doc;
        }

        internal string YahooTotalResultsAvailable(XmlDocument doc)
        {
            XmlNode xmlResultSet;
            // The XPath is evaluated from the document node, so it matches only a root element
            // named ResultSet in the _ns namespace.
            xmlResultSet = doc.SelectSingleNode("ns:ResultSet", _nsm);
            if (xmlResultSet != null) return xmlResultSet.Attributes["totalResultsAvailable"].Value.ToString();

            return "0";
        }

        internal string YahooDomainIndexed(string domain)
        {
            return YahooTotalResultsAvailable(YahooGetResponse("domain:" + domain));
        }

        internal string YahooLinkDomain(string domain)
        {
            return YahooTotalResultsAvailable(YahooGetResponse("linkdomain:" + domain));
        }

        internal string YahooTextMatch(string domain)
        {
            return YahooTotalResultsAvailable(YahooGetResponse("\"" + domain + "\""));
        }

        /// <summary>
        /// Writes a UTF-8 document whose only content is an empty root element domain. It returns
        /// false on any exception, and the caller then skips that domain entirely.
        /// </summary>
        private bool CreateXMLFile(string filePath)
        {
            try
            {
                XmlTextWriter w = new XmlTextWriter(filePath, Encoding.UTF8);
                w.Formatting = Formatting.Indented;

                w.WriteStartDocument();
                w.WriteStartElement("domain");

                w.WriteEndElement();
                w.WriteEndDocument();

                w.Close();

                return true;
            }
            catch
            {

            }
            return false;
        }

        /// <summary>
        /// One pass per domain: ensure the file exists, add today's item if missing, save it, then
        /// append the domain's table and Alexa block to the shared HTML string.
        /// </summary>
        internal String getDomainPopularity(int maxItemCount)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div style='padding: 15px 15px 15px 15px; font-size: 12px;'>");
            sb.Append("<span style='font-size: 20px; font-weight: bold'>Domain Popularity Reports</span>");
            sb.Append("<hr size='1' width='100%' />");

            StringBuilder sbDate;
            StringBuilder sbGoogle;
            StringBuilder sbYahoo;
            StringBuilder sbMsn;

            XmlDocument doc = new XmlDocument();
            XmlNode node;
            XmlNode parentNode;
            XmlElement xe;
            XmlElement xc;
            XmlAttribute xa;

            string filePath;
            bool create = false;

            foreach (string domain in DomainList)
            {
                filePath = getDomainPopularityFilePath(domain);

                if (!(File.Exists(filePath)))
                {
                    // create stays true only when the file already exists or was just created;
                    // otherwise the domain gets no section in the report.
                    create = CreateXMLFile(filePath);
                }
                else
                {
                    create = true;
                }

                if (create == true)
                {
                    doc.Load(filePath);
                    parentNode = doc.SelectSingleNode("/domain");
                    // The date key is formatted the same way as when it is written, so the lookup
                    // matches. The "/" in the pattern is the current culture's date separator, so
                    // the stored text depends on culture.
                    node = doc.SelectSingleNode("/domain/item[@date='" + String.Format("{0:yyyy/MM/dd}", DateTime.Today.Date) + "']");

                    // Network queries run at most once per domain per day; when today's item
                    // exists, the stored counts are rendered without fetching.
                    if (node == null)
                    {
                        xe = doc.CreateElement("item");
                        xa = doc.CreateAttribute("date");
                        xa.Value = String.Format("{0:yyyy/MM/dd}", DateTime.Today.Date);
                        xe.Attributes.Append(xa);

                        xc = doc.CreateElement("GoogleAllinurl");
                        xc.InnerText = GoogleAllinurl(domain);
                        xe.AppendChild(xc);

                        // Ten 500 ms pauses separate the nine queries and the save, so adding one
                        // day's item takes at least five seconds per domain.
                        Thread.Sleep(500);
                        xc = doc.CreateElement("GoogleLink");
                        xc.InnerText = GoogleLink(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("GoogleRelated");
                        xc.InnerText = GoogleRelated(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("GoogleTextMatch");
                        xc.InnerText = GoogleTextMatch(domain);
                        xe.AppendChild(xc);


                        Thread.Sleep(500);
                        xc = doc.CreateElement("YahooDomainIndexed");
                        xc.InnerText = YahooDomainIndexed(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("YahooLinkDomain");
                        xc.InnerText = YahooLinkDomain(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("YahooTextMatch");
                        xc.InnerText = YahooTextMatch(domain);
                        xe.AppendChild(xc);


                        Thread.Sleep(500);
                        xc = doc.CreateElement("MSNDomainIndexed");
                        xc.InnerText = MsnDomainIndexed(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("MSNLinkDomain");
                        xc.InnerText = MsnLinkDomain(domain);
                        xe.AppendChild(xc);

                        Thread.Sleep(500);
                        xc = doc.CreateElement("MSNTextMatch");
                        xc.InnerText = MsnTextMatch(domain);
                        xe.AppendChild(xc);


                        Thread.Sleep(500);
                        parentNode.AppendChild(xe);

                        // New items go at the end, so FirstChild is the oldest one. Only one item
                        // is removed per run: with maxItemCount 30, a 31st item drops the oldest
                        // and leaves 30. A file already holding more than maxItemCount items
                        // shrinks by just one per day.
                        if (parentNode.SelectNodes("item").Count > maxItemCount)
                        {
                            parentNode.RemoveChild(parentNode.FirstChild);
                        }
                        doc.Save(filePath);
                        // Alexa data is refreshed only when a new daily item was added, so it runs
                        // on the same once-a-day schedule.
                        GetAlexaUrlInfo(domain);
                    }

                    // Four row builders grow side by side, one cell per stored item each, and are
                    // joined in the order date, Google, Yahoo, MSN so the columns line up.
                    sbDate = new StringBuilder();
                    sbGoogle = new StringBuilder();
                    sbYahoo = new StringBuilder();
                    sbMsn = new StringBuilder();

                    sb.Append("<div style='font-weight: bold'>Domain Name : " + domain + "</div>");
                    sb.Append("<table style='font-size: 12px;' cellpadding='3' cellspacing='0' border='1'>");

                    sbDate.Append("<tr>");
                    sbDate.Append("<td></td>");
                    sbDate.Append("<td style='text-align: center; background-color: #ece9d8;'>Date</td>");

                    sbGoogle.Append("<tr>");
                    sbGoogle.Append("<td style='text-align: center; background-color: #ece9d8;'>Google</td>");
                    sbGoogle.Append("<td style='text-align: center; background-color: #ece9d8;'>");
                    sbGoogle.Append("<div>Indexed</div>");
                    sbGoogle.Append("<div>Links</div>");
                    sbGoogle.Append("<div>Related</div>");
                    sbGoogle.Append("<div>Match</div>");
                    sbGoogle.Append("</td>");

                    sbYahoo.Append("<tr>");
                    sbYahoo.Append("<td style='text-align: center; background-color: #ece9d8;'>Yahoo!</td>");
                    sbYahoo.Append("<td style='text-align: center; background-color: #ece9d8;'>");
                    sbYahoo.Append("<div>Indexed</div>");
                    sbYahoo.Append("<div>Links</div>");
                    sbYahoo.Append("<div>Match</div>");
                    sbYahoo.Append("</td>");

                    sbMsn.Append("<tr>");
                    sbMsn.Append("<td style='text-align: center; background-color: #ece9d8;'>MSN</td>");
                    sbMsn.Append("<td style='text-align: center; background-color: #ece9d8;'>");
                    sbMsn.Append("<div>Indexed</div>");
                    sbMsn.Append("<div>Links</div>");
                    sbMsn.Append("<div>Match</div>");
                    sbMsn.Append("</td>");

                    // Walking the children from last to first puts the newest date in the leftmost
                    // data column.
                    for (int i = parentNode.ChildNodes.Count - 1; i > -1; --i)
                    {
                        node = parentNode.ChildNodes[i];

                        sbDate.Append("<td style='text-align: center; background-color: #ece9d8;'>");
                        // An item without a date attribute shows "-" instead of failing the
                        // report.
                        try { sbDate.Append(node.Attributes["date"].Value.ToString()); }
                        catch { sbDate.Append("-"); }
                        sbDate.Append("</td>");

                        sbGoogle.Append("<td style='text-align: right'>");
                        sbGoogle.Append("<div>");
                        // Each count is parsed as int and shown with group separators, e.g.
                        // "1234567" becomes "1,234,567". A missing element or text that does not
                        // parse as an int shows "0".
                        try { sbGoogle.Append(String.Format("{0:#,##0}", int.Parse(node["GoogleAllinurl"].InnerText))); }
                        catch { sbGoogle.Append("0"); }
                        sbGoogle.Append("</div>");
                        sbGoogle.Append("<div>");
                        try { sbGoogle.Append(String.Format("{0:#,##0}", int.Parse(node["GoogleLink"].InnerText))); }
                        catch { sbGoogle.Append("0"); }
                        sbGoogle.Append("</div>");
                        sbGoogle.Append("<div>");
                        try { sbGoogle.Append(String.Format("{0:#,##0}", int.Parse(node["GoogleRelated"].InnerText))); }
                        catch { sbGoogle.Append("0"); }
                        sbGoogle.Append("</div>");
                        sbGoogle.Append("<div>");
                        try { sbGoogle.Append(String.Format("{0:#,##0}", int.Parse(node["GoogleTextMatch"].InnerText))); }
                        catch { sbGoogle.Append("0"); }
                        sbGoogle.Append("</div>");
                        sbGoogle.Append("</td>");

                        sbYahoo.Append("<td style='text-align: right'>");
                        sbYahoo.Append("<div>");
                        try { sbYahoo.Append(String.Format("{0:#,##0}", int.Parse(node["YahooDomainIndexed"].InnerText))); }
                        catch { sbYahoo.Append("0"); }
                        sbYahoo.Append("</div>");
                        sbYahoo.Append("<div>");
                        try { sbYahoo.Append(String.Format("{0:#,##0}", int.Parse(node["YahooLinkDomain"].InnerText))); }
                        catch { sbYahoo.Append("0"); }
                        sbYahoo.Append("</div>");
                        sbYahoo.Append("<div>");
                        try { sbYahoo.Append(String.Format("{0:#,##0}", int.Parse(node["YahooTextMatch"].InnerText))); }
                        catch { sbYahoo.Append("0"); }
                        sbYahoo.Append("</div>");
                        sbYahoo.Append("</td>");

                        sbMsn.Append("<td style='text-align: right'>");
                        sbMsn.Append("<div>");
                        try { sbMsn.Append(String.Format("{0:#,##0}", int.Parse(node["MSNDomainIndexed"].InnerText))); }
                        catch { sbMsn.Append("0"); }
                        sbMsn.Append("</div>");
                        sbMsn.Append("<div>");
                        try { sbMsn.Append(String.Format("{0:#,##0}", int.Parse(node["MSNLinkDomain"].InnerText))); }
                        catch { sbMsn.Append("0"); }
                        sbMsn.Append("</div>");
                        sbMsn.Append("<div>");
                        try { sbMsn.Append(String.Format("{0:#,##0}", int.Parse(node["MSNTextMatch"].InnerText))); }
                        catch { sbMsn.Append("0"); }
                        sbMsn.Append("</div>");
                        sbMsn.Append("</td>");
                    }
                    sbDate.Append("</tr>");
                    sbGoogle.Append("</tr>");
                    sbYahoo.Append("</tr>");
                    sbMsn.Append("</tr>");

                    sb.Append(sbDate.ToString());
                    sb.Append(sbGoogle.ToString());
                    sb.Append(sbYahoo.ToString());
                    sb.Append(sbMsn.ToString());
                    sb.Append("</table>");

                    // Alexa
                    AlexaHTMLBuilder alexa = new AlexaHTMLBuilder();
                    // Renders the Alexa file saved by GetAlexaUrlInfo for this domain, which may
                    // be from an earlier day if today's item already existed.
                    sb.Append(alexa.GetAlexaHTML(getAlexaFilePath(domain)));

                    sb.Append("<hr size='1' width='100%' />");
                }
            }

            sb.Append("</div>");

            return sb.ToString();
        }

        internal String getDomainPopularity(int maxItemCount, ArrayList list)
        {
            // Replaces DomainList for this and later calls, then delegates to the single-argument
            // overload.
            DomainList = list;
            return getDomainPopularity(maxItemCount);
        }
    }
}
