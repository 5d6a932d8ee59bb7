#!/usr/bin/env python3
"""Stand-in for the web services the toolbar calls, reached as an HTTP proxy (http_proxy).

It answers for: the pages of a small web (web.json), Amazon's search page, product pages and
ItemLookup service (catalogue.xml), Yahoo! JP web search, Google's SOAP search and toolbar rank,
MSN's SOAP search and the Alexa UrlInfo relay. Every count is computed over the small web.
Listens on 127.0.0.1 only; the port is the first argument, else $SERVICES_PORT, else 8089.
"""
import base64, email.utils, html, json, os, sys, urllib.parse
import xml.etree.ElementTree as ET
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

HERE = os.path.dirname(os.path.abspath(__file__))
ECS = "http://webservices.amazon.com/AWSECommerceService/2005-10-05"
ALEXA = "http://webservices.amazon.com/AWSAlexa/2005-07-11"
MSN = "http://schemas.microsoft.com/MSNSearch/2005/09/fex"
SOAP = "http://schemas.xmlsoap.org/soap/envelope/"

SITES = json.load(open(os.path.join(HERE, "web.json"), encoding="utf-8"))["sites"]
PAGES = [page for site in SITES for page in site["pages"]]
CATALOGUE = ET.parse(os.path.join(HERE, "catalogue.xml")).getroot()
ET.register_namespace("", ECS)


def host(url):
    return (urllib.parse.urlsplit(url).hostname or "").lower()


def within(url, domain):
    h = host(url)
    return h == domain or h.endswith("." + domain)


def site_of(url):
    return next((site["domain"] for site in SITES if within(url, site["domain"])), None)


def pages_in(domain):
    return [p for p in PAGES if within(p["url"], domain)]


def links_in(domain):
    """Pages on other sites that link into domain."""
    return [p for p in PAGES if not within(p["url"], domain) and any(within(l, domain) for l in p["links"])]


def related(domain):
    """Other sites linked with domain either way."""
    sites = {site_of(p["url"]) for p in links_in(domain)}
    sites |= {site_of(l) for p in pages_in(domain) for l in p["links"] if not within(l, domain)}
    return sites - {None, site_of("http://" + domain + "/")}


def count(query):
    query = query.strip()
    if len(query) > 1 and query[0] == query[-1] == '"':
        text = query[1:-1].lower()
        return len([p for p in PAGES if text in (p["title"] + " " + p["text"]).lower()])
    operator, _, domain = query.partition(":")
    domain = domain.lower()
    if operator in ("site", "domain"):
        return len(pages_in(domain))
    if operator in ("link", "linkdomain"):
        return len(links_in(domain))
    if operator == "related":
        return len(related(domain))
    return 0


def local(element, name):
    return next((e.text or "" for e in element.iter() if e.tag.split("}")[-1] == name), "")


def item(asin):
    return next((i for i in CATALOGUE if i.findtext("{%s}ASIN" % ECS) == asin), None)


def page_html(title, body):
    return "<html><head><title>%s</title></head><body>%s</body></html>" % (html.escape(title), body)


def web_page(url):
    page = next((p for p in PAGES if p["url"] == url), None)
    if page is None:
        return None
    modified = datetime.fromisoformat(page["modified"].replace("Z", "+00:00"))
    links = "".join('<li><a href="%s">%s</a></li>' % (html.escape(l), html.escape(l)) for l in page["links"])
    body = "<h1>%s</h1><p>%s</p><ul>%s</ul>" % (html.escape(page["title"]), html.escape(page["text"]), links)
    return 200, "text/html; charset=utf-8", page_html(page["title"], body), email.utils.format_datetime(modified, usegmt=True)


def amazon_search(query):
    keyword = urllib.parse.parse_qs(query, encoding="shift_jis").get("keyword", [""])[0]
    rows = ""
    for i in CATALOGUE:
        title = i.findtext("{%s}ItemAttributes/{%s}Title" % (ECS, ECS))
        if keyword.lower() in title.lower():
            rows += '<li><a href="%s">%s</a></li>' % (html.escape(i.findtext("{%s}DetailPageURL" % ECS)), html.escape(title))
    return page_html("Amazon.co.jp: " + keyword, "<ul>%s</ul>" % rows)


def product_page(url):
    i = next((i for i in CATALOGUE if i.findtext("{%s}DetailPageURL" % ECS) == url), None)
    if i is None:
        return None
    title = i.findtext("{%s}ItemAttributes/{%s}Title" % (ECS, ECS))
    body = '<h1>%s</h1><form><input type="hidden" name="asin" value="%s"></form>' % (html.escape(title), i.findtext("{%s}ASIN" % ECS))
    return page_html(title, body)


def item_lookup(query):
    asin = urllib.parse.parse_qs(query).get("ItemId", [""])[0]
    response = ET.Element("{%s}ItemLookupResponse" % ECS)
    items = ET.SubElement(response, "{%s}Items" % ECS)
    request = ET.SubElement(items, "{%s}Request" % ECS)
    ET.SubElement(request, "{%s}IsValid" % ECS).text = "True"
    ET.SubElement(ET.SubElement(request, "{%s}ItemLookupRequest" % ECS), "{%s}ItemId" % ECS).text = asin
    found = item(asin)
    if found is None:
        error = ET.SubElement(ET.SubElement(request, "{%s}Errors" % ECS), "{%s}Error" % ECS)
        ET.SubElement(error, "{%s}Code" % ECS).text = "AWS.InvalidParameterValue"
        ET.SubElement(error, "{%s}Message" % ECS).text = "%s is not a valid value for ItemId." % asin
    else:
        items.append(found)
    return ET.tostring(response, encoding="unicode")


def yahoo(query):
    total = count(urllib.parse.parse_qs(query).get("query", [""])[0])
    return '<?xml version="1.0" encoding="UTF-8"?>\n<ResultSet xmlns="urn:yahoo:jp:srch" totalResultsAvailable="%d" totalResultsReturned="%d" firstResultPosition="1"/>' % (total, min(total, 1))


def google_search(body):
    q = local(ET.fromstring(body), "q")
    return ('<?xml version="1.0" encoding="UTF-8"?>'
            '<soap:Envelope xmlns:soap="%s" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body><ns1:doGoogleSearchResponse xmlns:ns1="urn:GoogleSearch" soap:encodingStyle="http://schemas.xmlsoap.org/soap/encoding/">'
            '<return xsi:type="ns1:GoogleSearchResult">'
            '<estimatedTotalResultsCount xsi:type="xsd:int">%d</estimatedTotalResultsCount>'
            '<searchQuery xsi:type="xsd:string">%s</searchQuery>'
            '</return></ns1:doGoogleSearchResponse></soap:Body></soap:Envelope>') % (SOAP, count(q), html.escape(q))


def msn_search(body):
    return ('<?xml version="1.0" encoding="UTF-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>'
            '<SearchResponse xmlns="%s"><Response><Responses><SourceResponse>'
            '<Source>Web</Source><Offset>0</Offset><Total>%d</Total>'
            '</SourceResponse></Responses></Response></SearchResponse></soap:Body></soap:Envelope>') % (SOAP, MSN, count(local(ET.fromstring(body), "Query")))


def page_rank(query):
    url = urllib.parse.parse_qs(query).get("q", [""])[0].partition("info:")[2]
    return "Rank_1:1:%d\n" % min(10, len(links_in(host(url))))


def alexa(query):
    raw = query.partition("domain=")[2].split("&")[0]
    domain = base64.b64decode(urllib.parse.unquote(raw)).decode("utf-8").lower()
    pages = pages_in(domain)
    out = '<?xml version="1.0" encoding="UTF-8"?><UrlInfoResponse xmlns="%s"><UrlInfoResult>' % ALEXA
    out += "<Request><IsValid>%s</IsValid></Request>" % ("True" if pages else "False")
    if pages:
        home = next((p for p in pages if urllib.parse.urlsplit(p["url"]).path in ("", "/")), pages[0])
        linked = len(links_in(domain))
        rank = 1 + len([s for s in SITES if len(links_in(s["domain"])) > linked])
        hosts = sorted({host(p["url"]) for p in pages})
        subdomains = ""
        for h in hosts:
            share = "%.1f%%" % (100.0 * len([p for p in pages if host(p["url"]) == h]) / len(pages))
            subdomains += ("<ContributingSubdomain><DataUrl>%s</DataUrl><Reach><Percentage>%s</Percentage></Reach>"
                           "<PageViews><Percentage>%s</Percentage></PageViews></ContributingSubdomain>") % (h, share, share)
        out += ("<Alexa><ContentData><DataUrl>%s</DataUrl><SiteData><Title>%s</Title><Description>%s</Description></SiteData>"
                "<LinksInCount>%d</LinksInCount></ContentData>"
                "<TrafficData><DataUrl>%s</DataUrl><Rank>%d</Rank><ContributingSubdomains>%s</ContributingSubdomains></TrafficData></Alexa>") % (
                    domain, html.escape(home["title"]), html.escape(home["text"]), linked, domain, rank, subdomains)
    return out + "</UrlInfoResult></UrlInfoResponse>"


def answer(method, url, body):
    """(status, content type, text, last-modified) for one request."""
    parts = urllib.parse.urlsplit(url)
    where = (parts.hostname or "").lower() + parts.path
    xml = "text/xml; charset=utf-8"
    if method == "POST" and where == "api.google.com/search/beta2":
        return 200, xml, google_search(body), None
    if method == "POST" and where == "soap.search.msn.com/webservices.asmx":
        return 200, xml, msn_search(body), None
    if where == "www.amazon.co.jp/gp/associates/link-types/searchbox.html":
        return 200, "text/html; charset=utf-8", amazon_search(parts.query), None
    if where == "webservices.amazon.co.jp/onca/xml":
        return 200, xml, item_lookup(parts.query), None
    if where == "api.search.yahoo.co.jp/WebSearchService/V1/webSearch":
        return 200, xml, yahoo(parts.query), None
    if where == "toolbarqueries.google.com/tbr":
        return 200, "text/plain", page_rank(parts.query), None
    if where == "dp.mirolio.net/Alexa/DomainPopularity.aspx":
        return 200, xml, alexa(parts.query), None
    product = product_page(url)
    if product is not None:
        return 200, "text/html; charset=utf-8", product, None
    return web_page(url) or (404, "text/plain", "Not Found", None)


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def handle_one(self, method):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8") if length else ""
        status, kind, text, modified = answer(method, self.path, body)
        data = text.encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", kind)
        self.send_header("Content-Length", str(len(data)))
        if modified:
            self.send_header("Last-Modified", modified)
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass

    def do_GET(self):
        self.handle_one("GET")

    def do_POST(self):
        self.handle_one("POST")


if __name__ == "__main__":
    port = int(sys.argv[1] if len(sys.argv) > 1 else os.environ.get("SERVICES_PORT", "8089"))
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
