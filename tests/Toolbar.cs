/*
 * Puts the band and a page view in a shown form and gives short calls to open a page, press a
 * toolbar or menu item by name, run the report and work the options dialog. Reset and NewFolder
 * are static: they empty the user settings and give the sitemaps a new temp folder before a band
 * is made. All the tests share one registry key, so the assembly attribute below runs them one at
 * a time. Dispose closes the form, so each test uses a Toolbar in a using block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using mshtml;
using SHDocVw;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace mirolio.net.Tests
{
	/// <summary>The band in a browser window, joined as stubs/Browser joins it.</summary>
	internal sealed class Toolbar : IDisposable
	{
		internal static readonly string Pages = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pages");
		/// <summary>
		/// The trailing slash gives a file URL that page names such as sub/page.html can simply be
		/// appended to.
		/// </summary>
		internal static readonly string Root = new Uri(Pages + "/").AbsoluteUri;
		internal readonly Form Window = new Form();
		internal readonly WebBrowserClass View = new WebBrowserClass { Dock = DockStyle.Fill };
		internal readonly SiteMapper Band = new SiteMapper { Dock = DockStyle.Top };

		internal Toolbar()
		{
			Band.SetSite(View);
			Window.Controls.Add(View);
			Window.Controls.Add(Band);
			Window.Show();
			// Lets the events from showing the form run before the first step.
			Application.DoEvents();
		}

		/// <summary>Empties the settings and gives the sitemaps a fresh folder, which it returns.</summary>
		internal static string Reset()
		{
			// Only the values directly under the key are deleted; subkeys are left as they are.
			RegistryKey key = Application.UserAppDataRegistry;
			foreach (string name in key.GetValueNames())
			{
				key.DeleteValue(name);
			}
			string folder = NewFolder();
			new RegistryAccess().GoogleSitemapPath = folder;
			return folder;
		}

		internal static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		}

		internal void Open(string url)
		{
			object empty = null;
			View.Navigate(url, ref empty, ref empty, ref empty, ref empty);
		}

		internal ToolStripItem Item(string name)
		{
			ToolStrip strip = Band.Controls.OfType<ToolStrip>().Single();
			ToolStripDropDownItem menu = (ToolStripDropDownItem)strip.Items["toolStripDropDownButton1"];
			// Searches the strip's items and the items of its drop-down menu. Single throws if the
			// name is missing or appears twice.
			return strip.Items.Cast<ToolStripItem>().Concat(menu.DropDownItems.Cast<ToolStripItem>()).Single(item => item.Name == name);
		}

		internal void Press(string name)
		{
			Item(name).PerformClick();
			// Lets the click's effects in the band run before the caller checks them.
			Application.DoEvents();
		}

		/// <summary>Presses Reports and waits for the report thread to write the page.</summary>
		internal string Report()
		{
			Press("domainPopularity");
			// Polls every 50 ms for up to a minute for the report heading. After a timeout it
			// still returns the body, so the checks fail instead of hanging.
			DateTime end = DateTime.Now.AddMinutes(1);
			while (!View.Text.Contains("Domain Popularity Reports") && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return ((IHTMLDocument2)View.Document).body.innerHTML;
		}

		/// <summary>Opens the options from the menu and lets use work the dialog until it closes it.</summary>
		internal void Options(Action<Option> use)
		{
			// The handler is added before the press because the press may not return until the
			// dialog closes. It removes itself before calling use, so use runs only once.
			EventHandler idle = null;
			idle = (sender, e) =>
			{
				Option dialog = Application.OpenForms.OfType<Option>().FirstOrDefault(f => f.Visible);
				if (dialog != null)
				{
					Application.Idle -= idle;
					use(dialog);
				}
			};
			Application.Idle += idle;
			Press("toolStripMenuItem1");
		}

		internal static T Find<T>(Control parent, string name) where T : Control
		{
			// The search covers nested controls too, and Single throws unless exactly one control
			// has the name.
			return (T)parent.Controls.Find(name, true).Single();
		}

		public void Dispose()
		{
			Window.Dispose();
		}
	}
}
