/*
 * Reads an XML file whose root is UrlInfoResponse and turns its site data into one HTML fragment
 * of nested tables. GetAlexaHTML is the entry point and must run first, because it loads the
 * shared _doc and creates the _nsm namespace manager that every XPath query here depends on. If
 * the request is marked valid, GetAlexaContentData writes the summary table and calls the other
 * builders for their cells. Those builders query the _doc field, not their doc argument, and they
 * overwrite the shared _node and _nodes fields. One instance therefore serves one call at a time,
 * and the order of rows inside GetAlexaContentData matters.
 */
using System;
using System.Net;
using System.Text;
using System.Xml;

namespace mirolio.net
{
    internal class AlexaHTMLBuilder
    {
        /// <summary>
        /// Stays null until GetAlexaHTML loads a file, so calling any other builder before that
        /// fails on its first query.
        /// </summary>
        private XmlNamespaceManager _nsm;
        private XmlDocument _doc;
        /// <summary>
        /// Scratch node shared across methods; GetAlexaContentData and GetAlexaTrafficData each
        /// reassign it, so its value depends on which method ran last.
        /// </summary>
        private XmlNode _node;
        /// <summary>
        /// Scratch node list; each list builder replaces it with its own query result before
        /// looping over it.
        /// </summary>
        private XmlNodeList _nodes;
        /// <summary>
        /// Namespace URI that GetAlexaHTML binds to the "ns" prefix used in every XPath expression
        /// here.
        /// </summary>
        private string _ns = "http://webservices.amazon.com/AWSAlexa/2005-07-11";

        internal AlexaHTMLBuilder()
        {
            _doc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities the file refers
            // to.
            _doc.XmlResolver = null;
        }

        /// <summary>
        /// Returns an empty string when there is no ContentData element; otherwise one table with a
        /// row per field, each row wrapped in its own try so a missing value drops only that row.
        /// </summary>
        private string GetAlexaContentData(XmlDocument doc)
        {
            _node = _doc.SelectSingleNode(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:ContentData", _nsm);

            StringBuilder _sb = new StringBuilder();

            if (_node != null)
            {
                //'content data'
                _sb.Append("<div style='padding: 5px 0px 0px 0px;'>");
                _sb.Append("<table style='font-size: 12px;' cellpadding='3' cellspacing='0' border='1'>");
                _sb.Append("<tr><td  style='background-color: #ece9d8;' colspan='2'><strong>Alexa UrlInfo</strong></td></tr>");

                // A missing SiteData element throws here, outside the row try blocks, so the
                // exception reaches GetAlexaHTML and the whole result becomes the not-valid
                // message.
                if (_node["SiteData"].HasChildNodes)
                {
                    try
                    {
                        //  Title
                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Title</td>");
                            _sb.Append("<td>" + WebUtility.HtmlEncode(_node["SiteData"]["Title"].InnerText) + "</td></tr>");
                        }
                        catch { }

                        // Description
                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Description</td>");
                            _sb.Append("<td>" + WebUtility.HtmlEncode(_node["SiteData"]["Description"].InnerText) + "</td></tr>");
                        }
                        catch { }

                        // PageRank

                        _sb.Append("<tr><td style='background-color: #ece9d8;'>PageRank</td>");
                        // The label cell and the opening value cell are written before the try, so
                        // both the success branch and the catch branch close the same row.
                        _sb.Append("<td>");

                        // PageRank
                        try
                        {
                            // Blocks the calling thread for five seconds before every rank lookup,
                            // so each successful content build takes at least that long.
                            System.Threading.Thread.Sleep(5000);
                            XmlNode _trafficData = _doc.SelectSingleNode(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:TrafficData", _nsm);

                            GooglePageRank _gpr = new GooglePageRank();
                            // The rank is looked up for DataUrl from the TrafficData element, with
                            // the scheme prefixed; a missing TrafficData or DataUrl throws into
                            // the fallback branch.
                            string _rankText = _gpr.GetRank("http://" + _trafficData["DataUrl"].InnerText);
                            int _rank = 0;
                            // A non-numeric result leaves _rank at 0. The text is still shown, and
                            // the bar width is 0%.
                            int.TryParse(_rankText, out _rank);

                            _sb.Append("&nbsp;PageRank：" + WebUtility.HtmlEncode(_rankText));
                            _sb.Append("<div style='border: solid 1px #989898; width: 65px; height: 5px;'>");
                            // The bar scales by ten percent per rank point: a rank text of "7"
                            // gives a width of 70%, and a rank of 10 fills the 65px box.
                            _sb.Append("<img src='/images/pagerank.gif' style='width: " + _rank * 10 + "%; height: 5px;' />");
                            _sb.Append("</div></td></tr>");
                        }
                        catch
                        {
                            // Fallback when the lookup or the XML access throws: the text shows 0
                            // and the bar is fixed at 1px wide.
                            _sb.Append("&nbsp;PageRank：0");
                            _sb.Append("<div style='border: solid 1px #989898; width: 65px; height: 5px;'>");
                            _sb.Append("<img src='/images/pagerank.gif' style='width: 1px;height: 5px;' />");
                            _sb.Append("</div></td></tr>");
                        }

                        // These rows read _node as the ContentData element, so they must stay
                        // ahead of the TrafficData row, whose builder reassigns _node.
                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Speed</td><td>" + WebUtility.HtmlEncode(_node["Speed"]["Percentile"].InnerText) + "% of sites are slower, (Avg Load Time：" + WebUtility.HtmlEncode(_node["Speed"]["MedianLoadTime"].InnerText) + ")</td></tr>");
                        }
                        catch { }

                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Adult Content</td>");
                            _sb.Append("<td>" + WebUtility.HtmlEncode(_node["AdultContent"].InnerText) + "</td></tr>");
                        }
                        catch { }

                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Language</td>");
                            _sb.Append("<td>" + WebUtility.HtmlEncode(_node["Language"]["Locale"].InnerText) + " (Encoding：" + WebUtility.HtmlEncode(_node["Language"]["Encoding"].InnerText) + ")</td></tr>");
                        }
                        catch { }

                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Links In Count</td>");
                            // The count is parsed as an int and grouped, so "1234567" renders as
                            // "1,234,567"; text that does not parse skips the value.
                            _sb.Append("<td>" + string.Format("{0:#,##0}", int.Parse(_node["LinksInCount"].InnerText)) + "</td></tr>");
                        }
                        catch { }

                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>DMOZ</td>");
                            // A failure inside GetAlexaRelated is caught there, so this row is
                            // always closed.
                            _sb.Append("<td>" + this.GetAlexaRelated(doc) + "</td></tr>");
                        }
                        catch { }

                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>TrafficData</td>");
                            // GetAlexaTrafficData has no try of its own; if it throws, this catch
                            // drops the value cell. After it returns, _node points at TrafficData,
                            // not ContentData.
                            _sb.Append("<td>" + this.GetAlexaTrafficData(doc) + "</td></tr>");
                        }
                        catch { }

                        // ContributingSubdomains
                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Subdomains</td>");
                            _sb.Append("<td>" + this.GetAlexaSubDomains(doc) + "</td></tr>");
                        }
                        catch { }

                        // UsageStatistics
                        try
                        {
                            _sb.Append("<tr><td style='background-color: #ece9d8;'>Statistics</td>");
                            _sb.Append("<td>" + this.GetAlexaUsageStatistics(doc) + "</td></tr>");
                        }
                        catch { }
                    }
                    catch
                    {
                    }
                }

                _sb.Append("</table>");
                _sb.Append("</div>");
            }

            return _sb.ToString();
        }

        /// <summary>
        /// Builds a table with one column per UsageStatistic node and four rows (time range, rank,
        /// reach, page views); each row walks the same node list again.
        /// </summary>
        internal string GetAlexaUsageStatistics(XmlDocument doc)
        {
            StringBuilder _sb = new StringBuilder();
            _sb.Append("<table style='font-size: 12px;' cellpadding='3' cellspacing='0' border='1'>");
            _nodes = _doc.SelectNodes(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:TrafficData/ns:UsageStatistics/ns:UsageStatistic", _nsm);

            StringBuilder _timeRanges = new StringBuilder();
            _timeRanges.Append("<tr>");
            // The header spans two columns so the time ranges line up above the value columns,
            // past both the row label cell and the cell listing field names.
            _timeRanges.Append("<td colspan='2'>TimeRange</td>");
            foreach (XmlNode _node in _nodes)
            {
                try
                {
                    // The first child of TimeRange gives both number and unit: an element named
                    // Months containing 3 renders as "3 Months".
                    _timeRanges.Append("<td style='text-align: center'>" + WebUtility.HtmlEncode(_node["TimeRange"].FirstChild.InnerText) + " " + WebUtility.HtmlEncode(_node["TimeRange"].FirstChild.Name) + "</td>");
                }
                catch { }
            }
            _timeRanges.Append("</tr>");
            _sb.Append(_timeRanges.ToString());

            // A fresh builder for each row; each row is finished and copied into _sb before the
            // next one starts.
            _timeRanges = new StringBuilder();
            _timeRanges.Append("<tr>");
            _timeRanges.Append("<td>Rank</td>");
            _timeRanges.Append("<td><div>Rank</div>");
            _timeRanges.Append("<div>Delta</div></td>");
            foreach (XmlNode _node in _nodes)
            {
                try
                {
                    _timeRanges.Append("<td style='text-align: right'><div>" + WebUtility.HtmlEncode(_node["Rank"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["Rank"]["Delta"].InnerText) + "</div></td>");
                }
                catch
                {
                    // A statistic missing any rank field gets a "-" cell, so later statistics keep
                    // their column positions.
                    _timeRanges.Append("<td style='text-align: right'>-</td>");
                }
            }
            _timeRanges.Append("</tr>");
            _sb.Append(_timeRanges.ToString());

            _timeRanges = new StringBuilder();
            _timeRanges.Append("<tr>");
            _timeRanges.Append("<td>Reach</td>");
            _timeRanges.Append("<td><div>Rank</div>");
            _timeRanges.Append("<div>Rank Delta</div>");
            _timeRanges.Append("<div>PerMillion</div>");
            _timeRanges.Append("<div>PerMillion Delta</div></td>");
            foreach (XmlNode _node in _nodes)
            {
                try
                {
                    _timeRanges.Append("<td style='text-align: right'><div>" + WebUtility.HtmlEncode(_node["Reach"]["Rank"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["Reach"]["Rank"]["Delta"].InnerText) + "</div>");
                    _timeRanges.Append("<div>" + WebUtility.HtmlEncode(_node["Reach"]["PerMillion"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["Reach"]["PerMillion"]["Delta"].InnerText) + "</div></td>");
                }
                catch
                {
                    _timeRanges.Append("<td style='text-align: right'>-</td>");
                }
            }
            _timeRanges.Append("</tr>");
            _sb.Append(_timeRanges.ToString());

            _timeRanges = new StringBuilder();
            _timeRanges.Append("<tr>");
            _timeRanges.Append("<td>PageViews</td>");
            _timeRanges.Append("<td><div>PerMillion</div>");
            _timeRanges.Append("<div>PerMillion Delta</div>");
            _timeRanges.Append("<div>Rank</div>");
            _timeRanges.Append("<div>Rank Delta</div>");
            _timeRanges.Append("<div>PerUser</div>");
            _timeRanges.Append("<div>PerUser Delta</div></td>");
            foreach (XmlNode _node in _nodes)
            {
                try
                {
                    _timeRanges.Append("<td style='text-align: right'><div>" + WebUtility.HtmlEncode(_node["PageViews"]["PerMillion"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["PageViews"]["PerMillion"]["Delta"].InnerText) + "</div>");
                    _timeRanges.Append("<div>" + WebUtility.HtmlEncode(_node["PageViews"]["Rank"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["PageViews"]["Rank"]["Delta"].InnerText) + "</div>");
                    _timeRanges.Append("<div>" + WebUtility.HtmlEncode(_node["PageViews"]["PerUser"]["Value"].InnerText));
                    _timeRanges.Append("</div><div style='color: red'>");
                    _timeRanges.Append(WebUtility.HtmlEncode(_node["PageViews"]["PerUser"]["Delta"].InnerText) + "</div></td>");
                }
                catch
                {
                    _timeRanges.Append("<td style='text-align: right'>-</td>");
                }
            }
            _timeRanges.Append("</tr>");
            _sb.Append(_timeRanges.ToString());

            _sb.Append("</table>");
            return _sb.ToString();
        }

        /// <summary>
        /// Writes four parallel rows (URL, reach, page views, per-user views) in four builders,
        /// then joins them, so each subdomain becomes one column.
        /// </summary>
        internal string GetAlexaSubDomains(XmlDocument doc)
        {
            _nodes = _doc.SelectNodes(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:TrafficData/ns:ContributingSubdomains/ns:ContributingSubdomain", _nsm);

            StringBuilder _sb = new StringBuilder();
            StringBuilder _subDomainsDataUrl = new StringBuilder();
            StringBuilder _subDomainsReach = new StringBuilder();
            StringBuilder _subDomainsPageViews = new StringBuilder();
            StringBuilder _subDomainsUsers = new StringBuilder();

            _sb.Append("<table style='font-size: 12px;' cellpadding='3' cellspacing='0' border='1'>");

            try
            {
                _subDomainsDataUrl.Append("<tr>");
                _subDomainsReach.Append("<tr>");
                _subDomainsPageViews.Append("<tr>");
                _subDomainsUsers.Append("<tr>");

                _subDomainsDataUrl.Append("<td>Data Url</td>");
                _subDomainsReach.Append("<td>Reach</td>");
                _subDomainsPageViews.Append("<td>PageViews</td>");
                _subDomainsUsers.Append("<td>PerUser</td>");

                // Each subdomain has its own try, so a missing field stops only that subdomain's
                // remaining cells.
                foreach (XmlNode _node in _nodes)
                {
                    try
                    {
                        _subDomainsDataUrl.Append("<td style='text-align: center'>");
                        _subDomainsDataUrl.Append(WebUtility.HtmlEncode(_node["DataUrl"].InnerText));
                        _subDomainsDataUrl.Append("</td>");
                        _subDomainsReach.Append("<td style='text-align: right'>");
                        _subDomainsReach.Append(WebUtility.HtmlEncode(_node["Reach"]["Percentage"].InnerText));
                        _subDomainsReach.Append("</td>");
                        _subDomainsPageViews.Append("<td style='text-align: right'>");
                        _subDomainsPageViews.Append(WebUtility.HtmlEncode(_node["PageViews"]["Percentage"].InnerText));
                        _subDomainsPageViews.Append("</td>");
                        _subDomainsUsers.Append("<td style='text-align: right'>");
                        _subDomainsUsers.Append(WebUtility.HtmlEncode(_node["PageViews"]["PerUser"].InnerText));
                        _subDomainsUsers.Append("</td>");
                    }
                    catch { }
                }
            }
            catch { }

            // The rows are closed and joined even when the loop throws, so the result is always a
            // complete table, at minimum the four label cells.
            _subDomainsDataUrl.Append("</tr>");
            _subDomainsReach.Append("</tr>");
            _subDomainsPageViews.Append("</tr>");
            _subDomainsUsers.Append("</tr>");

            _sb.Append(_subDomainsDataUrl.ToString());
            _sb.Append(_subDomainsReach.ToString());
            _sb.Append(_subDomainsPageViews.ToString());
            _sb.Append(_subDomainsUsers.ToString());
            _sb.Append("</table>");

            return _sb.ToString();
        }

        /// <summary>
        /// Returns a bullet list with one link per CategoryData node; the first failing node ends
        /// the list, but the closing tag is still written.
        /// </summary>
        internal string GetAlexaRelated(XmlDocument doc)
        {
            _nodes = _doc.SelectNodes(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:Related/ns:Categories/ns:CategoryData", _nsm);

            StringBuilder _sb = new StringBuilder();
            _sb.Append("<ul>");

            try
            {
                foreach (XmlNode _node in _nodes)
                {
                    _sb.Append("<li>");
                    _sb.Append("<a href='");
                    // Replace rewrites every "Top/" in the path, not only the leading one, before
                    // the result is HTML-encoded into the link attribute.
                    _sb.Append(WebUtility.HtmlEncode(_node["AbsolutePath"].InnerText.Replace("Top/", "http://dmoz.org/")));
                    _sb.Append("'>");
                    _sb.Append(WebUtility.HtmlEncode(_node["Title"].InnerText));
                    _sb.Append("</a>");
                    _sb.Append("</li>");
                }
            }
            catch { }

            _sb.Append("</ul>");
            return _sb.ToString();
        }

        /// <summary>
        /// Iterates the child nodes of the given element and, like GetAlexaSubDomains, gives each
        /// country one column across four rows.
        /// </summary>
        internal string GetAlexaRankByCountry(XmlElement nodes)
        {
            StringBuilder _sb = new StringBuilder();
            StringBuilder _countryCode = new StringBuilder();
            StringBuilder _countryRank = new StringBuilder();
            StringBuilder _countryPageViews = new StringBuilder();
            StringBuilder _countryUsers = new StringBuilder();

            _sb.Append("<table style='font-size: 12px;' cellpadding='3' cellspacing='0' border='1'>");

            try
            {
                _countryCode.Append("<tr>");
                _countryRank.Append("<tr>");
                _countryPageViews.Append("<tr>");
                _countryUsers.Append("<tr>");

                _countryCode.Append("<td>Code</td>");
                _countryRank.Append("<td>Rank</td>");
                _countryPageViews.Append("<td>PageViews</td>");
                _countryUsers.Append("<td>Users</td>");

                // If the element is null, the foreach throws inside the try, and the caller still
                // receives a table holding only the label cells.
                foreach (XmlNode _node in nodes)
                {
                    // Countries with an empty Code attribute are skipped; a child lacking the
                    // attribute throws and ends the loop for all later countries.
                    if (_node.Attributes["Code"].Value != string.Empty)
                    {
                        _countryCode.Append("<td style='text-align: center'>");
                        _countryCode.Append(WebUtility.HtmlEncode(_node.Attributes["Code"].Value));
                        _countryCode.Append("</td>");
                        _countryRank.Append("<td style='text-align: right'>");
                        // The rank must parse as an int; for example "45" renders as "45" and
                        // "12345" as "12,345". Non-numeric text ends the loop.
                        _countryRank.Append(string.Format("{0:#,##0}", int.Parse(_node["Rank"].InnerText)));
                        _countryRank.Append("</td>");
                        _countryPageViews.Append("<td style='text-align: right'>");
                        _countryPageViews.Append(WebUtility.HtmlEncode(_node["Contribution"]["PageViews"].InnerText));
                        _countryPageViews.Append("</td>");
                        _countryUsers.Append("<td style='text-align: right'>");
                        _countryUsers.Append(WebUtility.HtmlEncode(_node["Contribution"]["Users"].InnerText));
                        _countryUsers.Append("</td>");
                    }
                }
            }
            catch { }

            // Closing tags are appended outside the try, so partial rows are still well-formed
            // rows.
            _countryCode.Append("</tr>");
            _countryRank.Append("</tr>");
            _countryPageViews.Append("</tr>");
            _countryUsers.Append("</tr>");

            _sb.Append(_countryCode.ToString());
            _sb.Append(_countryRank.ToString());
            _sb.Append(_countryPageViews.ToString());
            _sb.Append(_countryUsers.ToString());
            _sb.Append("</table>");

            return _sb.ToString();
        }

        /// <summary>
        /// Returns the domain and the grouped rank inline, followed by the per-country table; a
        /// missing element or a rank that does not parse throws to the caller.
        /// </summary>
        internal string GetAlexaTrafficData(XmlDocument doc)
        {
            // Reassigns the shared _node field, which the calling method sees after this returns.
            _node = _doc.SelectSingleNode(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Alexa/ns:TrafficData", _nsm);
            StringBuilder _sb = new StringBuilder();
            _sb.Append("Domain：" + WebUtility.HtmlEncode(_node["DataUrl"].InnerText));
            _sb.Append("&nbsp;&nbsp;&nbsp;Rank：<span style='color: red'>");
            _sb.Append(string.Format("{0:#,##0}", int.Parse(_node["Rank"].InnerText)));
            _sb.Append("</span>");
            // The RankByCountry child is passed as is; if it is absent, GetAlexaRankByCountry
            // receives null and returns a label-only table.
            _sb.Append(GetAlexaRankByCountry(_node["RankByCountry"]));

            return _sb.ToString();
        }

        /// <summary>
        /// Returns either the full HTML fragment or a fixed not-valid message; it does not throw
        /// for any failure raised inside this try.
        /// </summary>
        internal string GetAlexaHTML(string filePath)
        {
            try
            {
                // Load replaces the document's previous contents, so one instance can process
                // several files in turn.
                _doc.Load(filePath);
                // The manager must be built from the newly loaded document's name table and
                // recreated on every load, before any query runs.
                _nsm = new XmlNamespaceManager(_doc.NameTable);
                _nsm.AddNamespace("ns", _ns);

                _node = _doc.SelectSingleNode(@"/ns:UrlInfoResponse/ns:UrlInfoResult/ns:Request", _nsm);

                // The check is an exact, case-sensitive match on "True"; a missing IsValid element
                // throws and lands in the catch below.
                if (_node != null && _node["IsValid"].InnerText == "True")
                {
                    return GetAlexaContentData(_doc);
                }
                else
                {
                    return "Alexa : Not Valid.";
                }
            }
            catch
            {
                // Any failure while loading, querying or building yields the same message as an
                // invalid request.
                return "Alexa : Not Valid.";
            }
        }
    }
}
