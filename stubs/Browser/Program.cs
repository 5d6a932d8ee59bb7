// Stand-in for Internet Explorer's part: the browser window that hosts the toolbar band.
// An address box (Enter navigates), the band on top, handed its browser before it is shown,
// and the page view filling the rest. The first argument is the page to open.
using System;
using System.Windows.Forms;
using mirolio.net;
using SHDocVw;

namespace Browser
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Form window = new Form { Text = "Browser", Width = 900, Height = 600 };
			WebBrowserClass view = new WebBrowserClass { Dock = DockStyle.Fill };
			TextBox address = new TextBox { Dock = DockStyle.Top };
			SiteMapper band = new SiteMapper { Dock = DockStyle.Top };
			band.SetSite(view);

			Action<string> navigate = url =>
			{
				object empty = null;
				view.Navigate(url, ref empty, ref empty, ref empty, ref empty);
			};
			address.KeyDown += (sender, e) =>
			{
				if (e.KeyCode == Keys.Return)
				{
					navigate(address.Text);
				}
			};
			view.DocumentComplete += (object pDisp, ref object URL) =>
			{
				address.Text = view.LocationURL;
				window.Text = view.LocationName;
			};
			window.Shown += (sender, e) =>
			{
				if (args.Length > 0)
				{
					navigate(args[0]);
				}
			};

			window.Controls.Add(view);
			window.Controls.Add(band);
			window.Controls.Add(address);
			Application.Run(window);
		}
	}
}
