/*
 * Checks the rules the sitemap and options jobs keep, partly through the band in Toolbar and
 * partly by calling GoogleSitemapWriter directly. The rules are which registered root collects a
 * visited page, how new sitemap files are numbered and dated, how append merges locs and spills to
 * the next file, the gzip copy, and the ten-domain limit in the options dialog. The band tests
 * begin with Toolbar.Reset because they share the user settings. The writer tests each take their
 * own new folder, so files from one never affect another.
 */
using System;
using System.Collections;
using System.IO;
using System.IO.Compression;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace mirolio.net.Tests
{
	/// <summary>The rules the jobs rest on.</summary>
	public class RuleTests
	{
		[Fact]
		public void CollectionTakesTheLongestRootOnceAndSkipsUnmatchedPages()
		{
			// Reset points the sitemap folder at a new empty folder, so the files checked below
			// come from this test only.
			string folder = Toolbar.Reset();
			RegistryAccess registry = new RegistryAccess();
			registry.setBaseURLCollection(0, "Site", Toolbar.Root, false, false, "weekly", false, "0.5", false, false, false);
			// The second root lies inside the first, so a page under sub/ matches both. The files
			// below are named Sitemap plus the row's number, not its name Sub.
			registry.setBaseURLCollection(1, "Sub", Toolbar.Root + "sub/", false, false, "weekly", false, "0.5", false, false, false);
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Press("toolStripButton2");
				toolbar.Open(Toolbar.Root + "sub/page.html");
				// The same page opened twice is counted once, and a file outside Root matches
				// neither root, so the count stays 1.
				toolbar.Open(Toolbar.Root + "sub/page.html");
				toolbar.Open("file:///elsewhere/page.html");
				Assert.Equal("1", toolbar.Item("IndexQty").Text);

				// The page is expected only under root 1, the longer match. Root 0 collected
				// nothing, so no Sitemap0 file is written at all.
				toolbar.Press("SitemapWrite");
				Assert.Contains("<loc>" + Toolbar.Root + "sub/page.html</loc>", File.ReadAllText(Path.Combine(folder, "Sitemap1_0.xml")));
				Assert.False(File.Exists(Path.Combine(folder, "Sitemap0_0.xml")));
			}
		}

		/// <summary>
		/// Builds one settings row keyed by 0 and writes it. Positions 8 to 10 carry the fileDate,
		/// append and gz flags. Position 11 maps each URL to its date, and the other positions are
		/// fixed. The folder is returned so calls can be chained.
		/// </summary>
		private static string Write(string folder, bool fileDate, bool append, bool gz, params string[] urls)
		{
			Hashtable collected = new Hashtable();
			foreach (string url in urls)
			{
				collected[url] = "2020-01-02";
			}
			object[] values = { 0, "Sitemap0", "http://a.example/", true, false, "weekly", false, "0.5", fileDate, append, gz, collected };
			new GoogleSitemapWriter().Write(folder, new Hashtable { { 0, values } });
			return folder;
		}

		[Fact]
		public void NewSitemapsTakeTheNextFreeNumberAndTheDateWhenAsked()
		{
			string folder = Toolbar.NewFolder();
			Write(folder, false, false, false, "http://a.example/1");
			// The first write took Sitemap0_0, so this identical one must move on to Sitemap0_1
			// rather than overwrite it.
			Write(folder, false, false, false, "http://a.example/1");
			// With the date flag, today's yyyyMMdd goes before the counter, and the counter starts
			// again at 0 because no dated file exists yet.
			Write(folder, true, false, false, "http://a.example/1");

			Assert.True(File.Exists(Path.Combine(folder, "Sitemap0_0.xml")));
			Assert.True(File.Exists(Path.Combine(folder, "Sitemap0_1.xml")));
			Assert.True(File.Exists(Path.Combine(folder, "Sitemap0_" + DateTime.Today.ToString("yyyyMMdd") + "_0.xml")));
		}

		[Fact]
		public void AppendAddsOnlyUnknownLocsToTheExistingSitemap()
		{
			string folder = Toolbar.NewFolder();
			Write(folder, false, true, false, "http://a.example/1");
			// URL 1 is already in Sitemap0_0, so only URL 2 is added to that same file and no _1
			// file is made.
			Write(folder, false, true, false, "http://a.example/1", "http://a.example/2");

			string sitemap = File.ReadAllText(Path.Combine(folder, "Sitemap0_0.xml"));
			Assert.Single(Regex.Matches(sitemap, "<loc>http://a.example/1</loc>"));
			Assert.Contains("<loc>http://a.example/2</loc>", sitemap);
			Assert.False(File.Exists(Path.Combine(folder, "Sitemap0_1.xml")));

			// A full sitemap is left as it is; the new URLs go to the next numbered file.
			string[] full = new string[1001];
			for (int i = 0; i < full.Length; i++)
			{
				full[i] = "http://full.example/" + i;
			}
			folder = Write(Toolbar.NewFolder(), false, true, false, full);
			Write(folder, false, true, false, "http://a.example/3");
			Assert.DoesNotContain("http://a.example/3", File.ReadAllText(Path.Combine(folder, "Sitemap0_0.xml")));
			Assert.Contains("<loc>http://a.example/3</loc>", File.ReadAllText(Path.Combine(folder, "Sitemap0_1.xml")));
		}

		[Fact]
		public void GzKeepsTheSitemapAndWritesACompressedCopy()
		{
			// The plain file stays next to the .gz copy. Decompressing the copy must give exactly
			// the plain file's text.
			string path = Path.Combine(Write(Toolbar.NewFolder(), false, false, true, "http://a.example/1"), "Sitemap0_0.xml");

			using (StreamReader reader = new StreamReader(new GZipStream(File.OpenRead(path + ".gz"), CompressionMode.Decompress)))
			{
				Assert.Equal(File.ReadAllText(path), reader.ReadToEnd());
			}
		}

		[Fact]
		public void OptionsKeepTenDomainsRemoveOneWithItsDataAndCancelDropsChanges()
		{
			Toolbar.Reset();
			Common common = new Common();
			common.CreateSiteMapperFolder();
			// A history file for d1 is made so the check below can show that removing d1 deletes
			// it.
			string history = common.getDomainPopularityFilePath("d1.example");
			File.WriteAllText(history, "<domain />");
			string message = null;
			using (Toolbar toolbar = new Toolbar())
			{
				toolbar.Open(Toolbar.Root + "index.html");
				toolbar.Options(dialog =>
				{
					TabControl tabs = Toolbar.Find<TabControl>(dialog, "tabControl1");
					tabs.SelectedIndex = 2;
					TextBox name = Toolbar.Find<TextBox>(dialog, "domainName");
					// Eleven appends: d0 to d9 fill the ten places, and d10 is refused with the
					// message read next.
					for (int i = 0; i < 11; i++)
					{
						name.Text = "d" + i + ".example";
						Toolbar.Find<Button>(dialog, "domainAppend").PerformClick();
					}
					message = Toolbar.Find<Label>(dialog, "domainMessage").Text;
					// Index 1 is d1, so clearing it drops d1 from the list and deletes its history
					// file.
					Toolbar.Find<ListBox>(dialog, "domainBox").SelectedIndex = 1;
					Toolbar.Find<Button>(dialog, "domainClear").PerformClick();
					Toolbar.Find<Button>(dialog, "button5").PerformClick();
					tabs.SelectedIndex = 0;
					Toolbar.Find<Button>(dialog, "getURL").PerformClick();
					Toolbar.Find<Button>(dialog, "button4").PerformClick();
				});
			}

			// The domain changes are expected to be saved, yet the URL getURL took from the open
			// page is not, so row 0 keeps an empty URL.
			RegistryAccess registry = new RegistryAccess();
			Assert.Equal("最大登録数を超えました。", message);
			Assert.Equal(new[] { "d0.example", "d2.example", "d3.example", "d4.example", "d5.example", "d6.example", "d7.example", "d8.example", "d9.example" }, registry.getDomainList().ToArray());
			Assert.False(File.Exists(history));
			Assert.Equal(string.Empty, registry.getBaseURLCollection().Rows[0]["URL"]);

			// An empty list must also round-trip as empty.
			registry.setDomainList(new ArrayList());
			Assert.Empty(registry.getDomainList());
		}
	}
}
