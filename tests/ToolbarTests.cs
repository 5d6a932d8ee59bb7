/*
 * Drives the toolbar band through the Toolbar test host, one fact per behaviour: each test calls
 * Toolbar.Reset first, fills slots through RegistryAccess where needed, then opens pages, presses
 * items by name and checks their text or state. Settings such as the collection mode are read back
 * by a later Toolbar instance, so some tests dispose one toolbar and build another to see what
 * persists.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using Xunit;

namespace mirolio.net.Tests
{
	/// <summary>One test a job, through the band as the browser hosts it.</summary>
	public class ToolbarTests
	{
		/// <summary>
		/// Stores slot index under the name SlotN with the given root URL; the daily change
		/// frequency and 0.8 priority set here are what the sitemap test expects in its output, and
		/// only that test turns lastmod on.
		/// </summary>
		private static void Slot(int index, string url, bool lastmod = false)
		{
			new RegistryAccess().setBaseURLCollection(index, "Slot" + index, url, lastmod, true, "daily", true, "0.8", false, false, false);
		}

		[Fact]
		public void StartTakesTheBrowserAndShowsTheStoredMode()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				Assert.Same(toolbar.View, toolbar.Band.Explorer);
				// With no stored setting the mode button shows the manual label and RegistSitemap
				// is available; once AutoCollection is stored, a fresh toolbar shows the automatic
				// label.
				Assert.Equal("手動", toolbar.Item("toolStripButton2").Text);
				Assert.True(toolbar.Item("RegistSitemap").Available);
			}
			new RegistryAccess().AutoCollection = true;
			using (Toolbar toolbar = new Toolbar())
			{
				Assert.Equal("自動", toolbar.Item("toolStripButton2").Text);
			}
		}

		[Fact]
		public void PagesAreCollectedByHandAndAutomatically()
		{
			Toolbar.Reset();
			Slot(0, Toolbar.Root);
			using (Toolbar toolbar = new Toolbar())
			{
				// In manual mode opening a page collects nothing until RegistSitemap is pressed;
				// after toggling to automatic, merely opening another page under the slot root
				// raises the count from 1 to 2.
				toolbar.Open(Toolbar.Root + "index.html");
				Assert.Equal("0", toolbar.Item("IndexQty").Text);
				toolbar.Press("RegistSitemap");
				Assert.Equal("1", toolbar.Item("IndexQty").Text);

				toolbar.Press("toolStripButton2");
				toolbar.Open(Toolbar.Root + "sub/page.html");
				Assert.Equal("2", toolbar.Item("IndexQty").Text);
			}
		}

		[Fact]
		public void WriteMakesOneSitemapPerSlotAndResets()
		{
			// Reset returns the folder that SitemapWrite fills, named Sitemap plus slot and file
			// number.
			string folder = Toolbar.Reset();
			Slot(0, Toolbar.Root, lastmod: true);
			// Fixes the page file's write time so the lastmod value expected below is known.
			File.SetLastWriteTime(Path.Combine(Toolbar.Pages, "index.html"), new DateTime(2020, 5, 17, 10, 0, 0));
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Open(Toolbar.Root + "index.html");
				toolbar.Press("RegistSitemap");
				// The same path with a query string counts as a second page, and its ampersand
				// must appear escaped inside loc.
				toolbar.Open(Toolbar.Root + "index.html?a=1&b=2");
				toolbar.Press("RegistSitemap");
				toolbar.Press("SitemapWrite");

				Assert.Equal("0", toolbar.Item("IndexQty").Text);
				string sitemap = File.ReadAllText(Path.Combine(folder, "Sitemap0_0.xml"));
				Assert.Contains("<loc>" + Toolbar.Root + "index.html</loc>", sitemap);
				Assert.Contains("<loc>" + Toolbar.Root + "index.html?a=1&amp;b=2</loc>", sitemap);
				Assert.Contains("<lastmod>2020-05-17</lastmod>", sitemap);
				Assert.Contains("<changefreq>daily</changefreq>", sitemap);
				Assert.Contains("<priority>0.8</priority>", sitemap);

				// The collections were reset: the same page counts again.
				toolbar.Press("RegistSitemap");
				Assert.Equal("1", toolbar.Item("IndexQty").Text);
			}
		}

		[Fact]
		public void ToggleFlipsTheModeAndTheModeSurvivesARestart()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Press("toolStripButton2");
				Assert.Equal("自動", toolbar.Item("toolStripButton2").Text);
				Assert.False(toolbar.Item("RegistSitemap").Available);
			}
			using (Toolbar toolbar = new Toolbar())
			{
				Assert.Equal("自動", toolbar.Item("toolStripButton2").Text);
				toolbar.Press("toolStripButton2");
				Assert.Equal("手動", toolbar.Item("toolStripButton2").Text);
				Assert.True(toolbar.Item("RegistSitemap").Available);
			}
		}

		[Fact]
		public void OptionsTakeTheCurrentPageIntoASlot()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				Action<Option> takeThePage = dialog =>
				{
					Toolbar.Find<Button>(dialog, "getURL").PerformClick();
					Toolbar.Find<Button>(dialog, "button3").PerformClick();
				};
				toolbar.Open(Toolbar.Root + "sub/page.html");
				toolbar.Options(takeThePage);

				// The dialog's getURL and button3 take the open page into slot 0, titling the slot
				// from the page's own title.
				Assert.Equal("Sub Page", new RegistryAccess().getBaseURLCollection().Rows[0]["Title"]);
				toolbar.Press("RegistSitemap");
				Assert.Equal("1", toolbar.Item("IndexQty").Text);

				// A folder whose name holds an ampersand.
				toolbar.Open(Toolbar.Root + "Q&A/page.html");
				toolbar.Options(takeThePage);
				toolbar.Press("RegistSitemap");
				Assert.Equal("2", toolbar.Item("IndexQty").Text);
			}
		}

		[Fact]
		public void HomePageOpensTheProfileSite()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Press("siteMaperToolStripMenuItem");
				Assert.Equal("http://www.mirolio.net/", toolbar.View.LocationURL);
			}
		}

		[Fact]
		public void AmazonSearchSendsTheKeywordInShiftJisAndKeepsFiveKeywords()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				ToolStripComboBox box = (ToolStripComboBox)toolbar.Item("AmazonECS");
				// Keyword history example: after these seven searches the list is newest first,
				// the repeated a is neither re-added nor moved, and the oldest keyword drops off
				// because only five are kept.
				foreach (string keyword in new[] { "本", "a", "b", "c", "d", "a", "日本語" })
				{
					box.Text = keyword;
					toolbar.Press("toolStripButton1");
				}

				Assert.EndsWith("&keyword=" + HttpUtility.UrlEncode("日本語", Encoding.GetEncoding(932)), toolbar.View.LocationURL);
				Assert.Equal(new object[] { "日本語", "d", "c", "b", "a" }, box.Items.Cast<object>());
			}
		}

		[Fact]
		public void AnAsinPageEnablesTheClipAndAnotherPageClearsIt()
		{
			Toolbar.Reset();
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Open(Toolbar.Root + "asin.html");
				// A page exposing an ASIN fills amazonAsin and enables AmazonClip; a page without
				// one empties the field and disables the clip.
				Assert.Equal("4000000001", toolbar.Item("amazonAsin").Text);
				Assert.True(toolbar.Item("AmazonClip").Enabled);

				toolbar.Open(Toolbar.Root + "index.html");
				Assert.Equal(string.Empty, toolbar.Item("amazonAsin").Text);
				Assert.False(toolbar.Item("AmazonClip").Enabled);
			}
		}
	}
}
