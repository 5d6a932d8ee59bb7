/*
 * Drives the Amazon clip and the domain popularity report through the band in Toolbar, reading the
 * clipboard and the page afterwards. It also calls AmazonAssociate and AlexaHTMLBuilder directly
 * on the XML files under data. Before a report, a domain's history file is written by hand, and it
 * is deleted in a finally block so the next test finds none. AmazonSettings resets the user
 * settings on each call, so every snippet starts from a new user's defaults plus the one change
 * being tested.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using mshtml;
using Xunit;

namespace mirolio.net.Tests
{
	/// <summary>The clip and report jobs against the stand-in web services, and the rules they rest on.</summary>
	public class ServicesTests
	{
		/// <summary>
		/// Written as yyyy/MM/dd, the form the history files' date attributes are compared in.
		/// </summary>
		private static readonly string Today = string.Format("{0:yyyy/MM/dd}", DateTime.Today);

		[Fact]
		public void ClipPutsTheSnippetOnTheClipboardAndIntoThePage()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Open("http://www.amazon.co.jp/dp/4001234567");
				toolbar.Press("AmazonClip");

				Assert.Equal("OK!", toolbar.Item("amazonAsin").Text);
				// Mono's HtmlEncode writes every non-ASCII letter as a character reference.
				string snippet = Clipboard.GetText();
				Assert.Contains("はじめての茶道", WebUtility.HtmlDecode(snippet));
				// Besides the clipboard, the snippet is written into the page's body.
				Assert.Contains("Amazon.co.jp で詳細を見る", ((IHTMLDocument2)toolbar.View.Document).body.innerHTML);
				// The reviews' text stays text.
				Assert.DoesNotContain("<改訂版>", snippet);
				Assert.DoesNotContain("<初心者向け>", snippet);
				Assert.Contains("<改訂版> 茶道の基本", WebUtility.HtmlDecode(snippet));
				Assert.Contains("<初心者向け> お点前", WebUtility.HtmlDecode(snippet));

				// An ASIN the service does not know.
				toolbar.Open(Toolbar.Root + "asin.html");
				toolbar.Press("AmazonClip");
				// The status still reads OK! for an ASIN the service does not know.
				Assert.Equal("OK!", toolbar.Item("amazonAsin").Text);
			}
		}

		/// <summary>Leaves the domain's history and Alexa files absent.</summary>
		private static void Forget(string domain)
		{
			Common common = new Common();
			File.Delete(common.getDomainPopularityFilePath(domain));
			File.Delete(common.getAlexaFilePath(domain));
		}

		/// <summary>
		/// Clears both files for the domain, then writes a history made of the given item elements
		/// and returns its path.
		/// </summary>
		private static string History(string domain, string items)
		{
			Common common = new Common();
			common.CreateSiteMapperFolder();
			Forget(domain);
			string path = common.getDomainPopularityFilePath(domain);
			File.WriteAllText(path, "<domain>" + items + "</domain>");
			return path;
		}

		[Fact]
		public void ReportCountsTheSmallWebIntoTheTrimmedHistoryAndThePage()
		{
			Toolbar.Reset();
			RegistryAccess registry = new RegistryAccess();
			registry.setDomainList(new ArrayList { "sakura-books.example" });
			// The history starts with two items and may keep only two. The report adds today's
			// item and drops the oldest, 2000/01/01, leaving 2000/01/02 and today.
			registry.DomainMaxItemCount = 2;
			string history = History("sakura-books.example", "<item date='2000/01/01' /><item date='2000/01/02' />");
			try
			{
				using (Toolbar toolbar = new Toolbar())
				{
					toolbar.Open("http://www.sakura-books.example/");
					string page = toolbar.Report();

					XmlDocument doc = new XmlDocument();
					doc.Load(history);
					Assert.Equal(new[] { "2000/01/02", Today }, doc.SelectNodes("/domain/item/@date").Cast<XmlNode>().Select(date => date.Value));
					// Google site, link, related, text; Yahoo! domain, linkdomain, text; MSN site, linkdomain, text.
					Assert.Equal("3 3 2 1 3 3 1 3 3 1", string.Join(" ", doc.SelectNodes("/domain/item[2]/*").Cast<XmlNode>().Select(count => count.InnerText)));
					Assert.Contains("Domain Name : sakura-books.example", page);
					Assert.Contains("<td>Sakura Books</td>", page);
					// The rank is shown after a full-width colon.
					Assert.Contains("PageRank：3", page);
				}
			}
			finally
			{
				Forget("sakura-books.example");
			}
		}

		[Fact]
		public void ASecondReportTheSameDayAsksNothing()
		{
			Toolbar.Reset();
			new RegistryAccess().setDomainList(new ArrayList { "unasked.example" });
			// The history already has an item dated today, with 777 for GoogleAllinurl.
			string history = History("unasked.example", "<item date='" + Today + "'><GoogleAllinurl>777</GoogleAllinurl></item>");
			string stored = File.ReadAllText(history);
			try
			{
				using (Toolbar toolbar = new Toolbar())
				{
					// No page is opened first; the report works from the domain list set above.
					string page = toolbar.Report();

					Assert.Contains("<div>777</div>", page);
					Assert.Contains("Alexa : Not Valid.", page);
					// The file is unchanged byte for byte, so today's stored counts were reused
					// rather than asked again. With no Alexa file present, the Alexa part reads
					// Not Valid.
					Assert.Equal(stored, File.ReadAllText(history));
				}
			}
			finally
			{
				Forget("unasked.example");
			}
		}

		/// <summary>The Amazon settings as the band reads them, with the defaults of a new user.</summary>
		private static Hashtable AmazonSettings()
		{
			// Copies row 0 of the Amazon settings into a name-to-value map that the snippet
			// builder takes.
			Toolbar.Reset();
			DataTable table = new RegistryAccess().getAmazonConfig();
			Hashtable settings = new Hashtable();
			foreach (DataColumn column in table.Columns)
			{
				settings[column.ColumnName] = table.Rows[0][column];
			}
			return settings;
		}

		private static string Snippet(Hashtable settings)
		{
			// Built from data/item.xml with the tag tag-22 and then decoded, so the checks can use
			// plain text.
			return WebUtility.HtmlDecode(new AmazonAssociate("tag-22").CreateAssociateTag(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "item.xml")), settings));
		}

		[Fact]
		public void EachShowFlagAddsItsPart()
		{
			Dictionary<string, string> parts = new Dictionary<string, string>
			{
				{ "amazonReleaseDate", "発売： 2005-04-01" },
				{ "amazonAverageRating", "評価：<img" },
				{ "amazonAvailability", "出品： New： 3 Used： 2" },
				{ "amazonSimilar", "京都 茶の旅" },
				{ "amazonReview", "一冊で学べる" },
				{ "amazonCustomerReview", "わかりやすい入門書" },
				{ "amazonCreator", "著：山田 花子" },
				{ "amazonTrack", "1-1．Morning Tea" },
				{ "amazonBrowse", "browse/-/492062/tag-22" },
				{ "amazonListmania", "茶の湯の本" },
				{ "amazonRelease", "<div style='padding: 5px 5px 5px 5px; text-align: center;'>" },
			};
			// Each part starts from fresh defaults, so that its flag alone decides whether the
			// text appears.
			foreach (KeyValuePair<string, string> part in parts)
			{
				Hashtable settings = AmazonSettings();
				settings[part.Key] = true;
				Assert.Contains(part.Value, Snippet(settings));
				settings[part.Key] = false;
				Assert.DoesNotContain(part.Value, Snippet(settings));
			}
		}

		[Fact]
		public void ImageSizeFrameWidthAndReviewLengthFollowTheSettings()
		{
			Hashtable settings = AmazonSettings();
			// The defaults give the medium image and a 400px frame.
			Assert.Contains("src='http://images.example/medium.jpg'", Snippet(settings));
			Assert.Contains("width: 400px; background-color", Snippet(settings));
			settings["amazonImage"] = "amazonLarge";
			settings["amazonFrameWidth"] = 500;
			// A limit of 10 cuts the review after 茶道の基本を、道具の, which is 10 characters counting the
			// comma, and adds an ellipsis.
			settings["amazonMaxCharacter"] = 10;
			Assert.Contains("src='http://images.example/large.jpg'", Snippet(settings));
			// A frame width of 500 is expected to give 100% rather than 500px.
			Assert.Contains("width: 100%; background-color", Snippet(settings));
			Assert.Contains(">茶道の基本を、道具の...<hr", Snippet(settings));
			settings["amazonImage"] = "amazonSmall";
			// 500 is longer than the review, so it appears whole with no ellipsis.
			settings["amazonMaxCharacter"] = 500;
			Assert.Contains("src='http://images.example/small.jpg'", Snippet(settings));
			Assert.Contains(">茶道の基本を、道具の扱いからお点前まで一冊で学べる入門書です。<hr", Snippet(settings));
		}

		[Fact]
		public void AlexaReportShowsCountriesStatisticsAndSubdomainsOfAValidReply()
		{
			string page = new AlexaHTMLBuilder().GetAlexaHTML(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alexa.xml"));

			Assert.Contains("<td>Code</td><td style='text-align: center'>JP</td></tr>", page);
			Assert.Contains("<td style='text-align: right'>1,234</td></tr>", page);
			Assert.Contains("<td style='text-align: center'>3 Months</td>", page);
			Assert.Contains("<div>23456</div><div style='color: red'>-120</div>", page);
			Assert.Contains("<td style='text-align: center'>blog.sakura-books.example</td>", page);
			Assert.Contains("<td>12,345</td>", page);

			string invalid = Path.GetTempFileName();
			// Turning the True element text to False makes the whole result the single Not Valid
			// line.
			File.WriteAllText(invalid, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alexa.xml")).Replace(">True<", ">False<"));
			Assert.Equal("Alexa : Not Valid.", new AlexaHTMLBuilder().GetAlexaHTML(invalid));
		}
	}
}
