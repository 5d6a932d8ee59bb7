// Stand-in for Internet Explorer's part: the BandObjectLib band base class that IE loads through COM.
// Here the host program (stubs/Browser) hands the band its browser with SetSite.
using System;
using System.Drawing;
using System.Windows.Forms;
using SHDocVw;

namespace BandObjectLib
{
	[Flags]
	public enum BandObjectStyle
	{
		Horizontal = 1,
		ExplorerToolbar = 2
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class BandObjectAttribute : Attribute
	{
		/// <summary>Internet Explorer reads the name and style when it registers the band; nothing here does.</summary>
		public BandObjectAttribute(string name, BandObjectStyle style)
		{
		}

		public string HelpText { get; set; }
	}

	public class BandObject : UserControl
	{
		/// <summary>The browser the band lives in, handed over by the host.</summary>
		public WebBrowserClass Explorer { get; private set; }

		public Size MinSize { get; set; }

		public void SetSite(object site)
		{
			Explorer = site as WebBrowserClass;
		}
	}
}
