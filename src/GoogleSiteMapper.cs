/*
 * Collects browsed URLs into per-site sets and writes them out as Google sitemap XML files,
 * alongside an Amazon search box and an Amazon associate-link clipper on the same toolbar.
 * InitializeConfig loads registry rows into _baseHash, where each slot is an object[] with a fixed
 * positional layout: 0 key, 1 file name stem, 2 base URL, 3–10 option flags and values, and 11 a
 * Hashtable of collected URL to lastmod text. BaseURLMatching adds URLs to the slot whose base URL
 * is the longest prefix. GoogleSitemapWriter reads that same layout when writing files. After each
 * write the config is reloaded, which replaces every slot with an empty set.
 */
using System;
using System.Windows.Forms;
using BandObjectLib;
using SHDocVw;
using System.Runtime.InteropServices;
using mshtml;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Text;
using System.Xml;
using System.Collections;
using System.Data;
using System.Reflection;
using System.Threading;
using Microsoft.Win32;
using System.Web;

namespace mirolio.net
{
	// A simple Explorer bar

	[
	Guid("6d2b6bdf-badb-472b-8db2-9f49982840ae"), 
	BandObject("SiteMapper", BandObjectStyle.Horizontal | BandObjectStyle.ExplorerToolbar, HelpText = "SiteMapper")
	]
	public partial class SiteMapper : BandObject
	{
		/// <summary>
		/// Starts false, so URLs are collected only through the register button until the toggle
		/// button reads the setting back from the registry.
		/// </summary>
		private bool _autoCollection = false;
		private DataTable _table;
		private Hashtable _baseHash;
		private Hashtable _amazonHash;
		private ArrayList _domainList;
		private string _asin;
		/// <summary>
		/// Used as a temporary by BaseURLMatching to read the loaded page's lastModified value.
		/// </summary>
		private IHTMLDocument2 iDoc;
		private DateTime dateTime;
		private Common common;
		private string _amazonID;
		private int _domainMaxItemCount;

		private InternetExplorer _ie;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.ToolStrip sitemaperToolbar;
		private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
		private System.Windows.Forms.ToolStripMenuItem siteMaperToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton RegistSitemap;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel IndexQty;
		private System.Windows.Forms.ToolStripButton SitemapWrite;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripButton AmazonClip;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripLabel amazonAsin;
		private System.Windows.Forms.ToolStripComboBox AmazonECS;
		private System.Windows.Forms.ToolStripButton domainPopularity;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

		public bool AutoCollection
		{
			get
			{
				return _autoCollection;
			}
			set { _autoCollection = value; }
		}

		public SiteMapper()
		{
			//UAC対策
			try
			{
				// Any exception here is swallowed so that construction still reaches
				// InitializeComponent.
				Application.EnableVisualStyles(); //UACに引っかかるのを防ぐ
				Application.DoEvents();
			}
			catch
			{
			}

			InitializeComponent();
		}

		private void GoogleSiteMapper_Load(object sender, System.EventArgs e)
		{
			InitializeSiteMapper();
			InitializeConfig();
			// DocumentComplete calls common.getAsinCode, so that handler depends on this Load step
			// having run.
			common = new Common();
		}

		private void DocumentComplete(object pDisp, ref object URL)
		{

			if(this.AutoCollection)
			{
				BaseURLMatching((string)URL);
			}

			_asin = common.getAsinCode(this.Explorer);
			// A non-empty ASIN enables the clip button and shows the code. Otherwise the button is
			// disabled, and AmazonClip_Click keeps its own empty check.
			if(_asin != "")
			{
				this.AmazonClip.Enabled = true;
				this.amazonAsin.Text = _asin;
			}
			else
			{
				this.AmazonClip.Enabled = false;
				this.amazonAsin.Text = string.Empty;
			}
		}

		private void BaseURLMatching(string url)
		{
			int slot = 0;
			int len = 0;

			foreach(object[] value in _baseHash.Values)
			{
				if(url.Length >= value[2].ToString().Length
					&& url.Substring(0,value[2].ToString().Length ) == value[2].ToString()
					&& len < value[2].ToString().Length)
				{
					slot = (int)value[0];
					len = value[2].ToString().Length;
				}
			}
			if(len != 0)
			{
				// The URL is kept as plain text: the sitemap writers escape it, and the append
				// duplicate check compares it with each loc's text.
				object[] objValue = (object[])_baseHash[slot];
				Hashtable ht = (Hashtable)objValue[11];
				// Duplicates are ignored. New URLs are accepted only while the slot's set holds
				// 5000 or fewer entries.
				if(!ht.ContainsKey(url) && ht.Count <= 5000)
				{
					// The value stays empty unless the slot's Update flag (index 3) is set and the
					// browser document is available.
					ht.Add(url, string.Empty);
					if(bool.Parse(objValue[3].ToString()))
					{
						iDoc = this.Explorer.Document as IHTMLDocument2;
						if(iDoc != null)
						{
							try
							{
								// If the page's lastModified text cannot be parsed, today's date
								// is stored instead, always in year-month-day form.
								dateTime = DateTime.Parse(iDoc.lastModified);
								ht[url] = string.Format("{0:yyyy-MM-dd}", dateTime.Date);
							}
							catch
							{
								ht[url] = string.Format("{0:yyyy-MM-dd}", DateTime.Today);
							}
						}
					}
					// The label doubles as the counter: its text is parsed, incremented and
					// written back for each newly added URL.
					this.IndexQty.Text = (int.Parse(this.IndexQty.Text) + 1).ToString();
				}
			}
		}

		private void GoogleSitemapWrite()
		{
			// The writer works directly on the live _baseHash, so the collected sets must be
			// written before InitializeConfig replaces them a few lines below.
			GoogleSitemapWriter gsw = new GoogleSitemapWriter();
			gsw.Config = _baseHash;
			RegistryAccess rgis = new RegistryAccess();
			gsw.Write(rgis.GoogleSitemapPath);
			this.IndexQty.Text = "0";
			// Reloading builds new empty sets, which discards every URL just written, together
			// with the counter reset above.
			InitializeConfig();
		}

		/// <summary>
		/// In automatic mode the manual register button is hidden, because URLs arrive through
		/// DocumentComplete instead.
		/// </summary>
		private void AutoCollectionText(bool boolValue)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			Stream stream;
			if(boolValue)
			{
				stream = assm.GetManifestResourceStream("mirolio.net.servicerunning.ico");
				this.toolStripButton2.Image = System.Drawing.Image.FromStream(stream);
				this.toolStripButton2.Text = "自動";
				this.RegistSitemap.Visible = false;
			}
			else
			{
				stream = assm.GetManifestResourceStream("mirolio.net.servicestopped.ico");
				this.toolStripButton2.Image = System.Drawing.Image.FromStream(stream);
				this.toolStripButton2.Text = "手動";
				this.RegistSitemap.Visible = true;
			}
		}

		private void InitializeConfig()
		{
			RegistryAccess rgis = new RegistryAccess();
			_table = rgis.getBaseURLCollection();

			_baseHash = new Hashtable();
			int i = 0;
			foreach(DataRow row in _table.Rows)
			{
				if((string)row["URL"] != string.Empty)
				{
					object[] values = new object[]{i,
						   "Sitemap" + i.ToString(),
						   row["URL"],
						   row["Update"],
						   row["Frequency"], 
						   row["FrequencyValue"],
						   row["Priority"],
						   row["PriorityValue"],
						   row["FileDate"],
						   row["Append"],
						   row["GZ"],
						   new Hashtable()};
					_baseHash.Add(i, values);
				}
				++i;
			}
			//Amazon Config
			_amazonID = rgis.AmazonAssociateID;
			_table = rgis.getAmazonConfig();
			_amazonHash = new Hashtable();
			foreach(DataColumn column in _table.Columns)
			{
				_amazonHash[column.ColumnName] = _table.Rows[0][column.ColumnName];
			}
			_table.Clear();
			//DomainList
			_domainList = rgis.getDomainList();
			_domainMaxItemCount = rgis.DomainMaxItemCount;
		}

		private void siteMaperToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Assembly assm = Assembly.GetExecutingAssembly();
			using(Stream stream = assm.GetManifestResourceStream("mirolio.net.Profile.xml"))
			{
				using(StreamReader sr = new StreamReader(stream))
				{
					object obj = null;
					XmlDocument xmlDoc = new XmlDocument();
					xmlDoc.LoadXml(sr.ReadToEnd());
					XmlNode xmlNode = xmlDoc.SelectSingleNode("/SiteMapper");
					// The target address comes from the SiteMapperSite element of the embedded
					// Profile.xml resource. The null object fills the optional Navigate arguments.
					this.Explorer.Navigate(xmlNode["SiteMapperSite"].InnerText, ref obj, ref obj, ref obj, ref obj);
				}
			}
		}

		private void toolStripButton2_Click(object sender, System.EventArgs e)
		{
			RegistryAccess rgis = new RegistryAccess();
			// The inverted value is written to the registry and then read back, so the band's
			// state follows what RegistryAccess reports.
			rgis.AutoCollection = !this.AutoCollection;
			this.AutoCollection = rgis.AutoCollection;
			AutoCollectionText(this.AutoCollection);
		}

		private void toolStripMenuItem_Click(object sender, EventArgs e)
		{
			Option option = new Option(this.Explorer);
			option.ShowDialog(this);
			// Reloading after the dialog also replaces the collected URL sets, so URLs gathered
			// before opening the options are dropped.
			InitializeConfig();
		}

		private void RegistSitemap_Click(object sender, System.EventArgs e)
		{
			BaseURLMatching(this.Explorer.LocationURL);
		}
	
		private void SitemapWrite_Click(object sender, System.EventArgs e)
		{
			GoogleSitemapWrite();
		}

		private void toolStripButton1_Click(object sender, System.EventArgs e)
		{
			if(this.AmazonECS.Text.Trim() != string.Empty)
			{
				object obj = null;
				string url = "http://www.amazon.co.jp/gp/associates/link-types/searchbox.html?tag=YOUR_ASSOCIATE_TAG&creative=2131&campaign=483&__mk_ja_JP=%83J%83%5E%83J%83i";
				url += "&mode=blended&keyword=";
				// The keyword is URL-encoded with code page 932 (Shift_JIS) rather than UTF-8.
				url += HttpUtility.UrlEncode(this.AmazonECS.Text.Trim(),System.Text.Encoding.GetEncoding(932));
				this.Explorer.Navigate(url, ref obj, ref obj, ref obj, ref obj);
				// New terms go to the top of the drop-down. When the sixth item arrives the last
				// one is removed, so at most five recent terms are kept. A term already in the
				// list is not moved.
				if(!this.AmazonECS.Items.Contains(this.AmazonECS.Text.Trim()))
				{
					this.AmazonECS.Items.Insert(0, this.AmazonECS.Text.Trim());
					if(this.AmazonECS.Items.Count == 6)
					{
						this.AmazonECS.Items.RemoveAt(5);
					}
				}
			}
		}

		private void AmazonClip_Click(object sender, System.EventArgs e)
		{
			// Sends an ItemLookup request for the current ASIN. An empty _amazonID falls back to
			// the fixed tag in the string, both in the request and for AmazonAssociate. The
			// response is read as UTF-8 text.
			if(this._asin != string.Empty)
			{
				string xml = string.Empty;

				// リクエストURIを作る
				try
				{
					System.Text.Encoding enc = System.Text.Encoding.UTF8;
					string requestUrl = "http://webservices.amazon.co.jp/onca/xml?" +
						"Service=AWSECommerceService" +
						"&SubscriptionId=YOUR_SUBSCRIPTION_ID" +
						"&AssociateTag=" + (this._amazonID == string.Empty ? "YOUR_ASSOCIATE_TAG" : this._amazonID) +
						"&Operation=ItemLookup" +
						"&ResponseGroup=Large" +
						"&ContentType=text/xml" +
						"&IdType=ASIN" + 
						"&ItemId=" + this._asin;

					System.Net.WebRequest request;
					request = System.Net.WebRequest.Create(requestUrl);

					System.Net.WebResponse response = request.GetResponse();

					Stream stream = response.GetResponseStream();
					StreamReader streamreader = new StreamReader(stream, enc);

					xml = streamreader.ReadToEnd();

					streamreader.Close();
					stream.Close();
				}
				catch
				{
				}

				if(xml != string.Empty)
				{
					AmazonAssociate aAssociate = new AmazonAssociate(this._amazonID == string.Empty ? "YOUR_ASSOCIATE_TAG" : this._amazonID);
					string assLink = aAssociate.CreateAssociateTag(xml, this._amazonHash);
					Clipboard.SetDataObject(assLink);
					// Only a non-empty response reaches this point. Network or read errors leave
					// xml empty, so nothing is copied.
					this.amazonAsin.Text = "OK!";
					// The amazonView flag, stored as text in the Amazon config, decides whether
					// the generated link HTML also replaces the current page's body.
					if(bool.Parse(this._amazonHash["amazonView"].ToString()))
					{
						IHTMLDocument2 doc = this.Explorer.Document as IHTMLDocument2;
						doc.body.innerHTML = assLink;
					}
				}
			}
		}

		private void AmazonECS_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				// The null arguments are fine because the click handler does not read them.
				toolStripButton1_Click(null,null);
			}
		}

		private void domainPopularity_Click(object sender, System.EventArgs e)
		{
			// The report is built on a separate thread, so the click handler returns at once.
			Thread th = new Thread(new ThreadStart(this.getDomainPopularityHTML));
			th.Start();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-generated layout. The AddRange order sets the left-to-right order of the
		/// toolbar items, and the Load event is wired to GoogleSiteMapper_Load here.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SiteMapper));
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.sitemaperToolbar = new System.Windows.Forms.ToolStrip();
			this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.siteMaperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.RegistSitemap = new System.Windows.Forms.ToolStripButton();
			this.SitemapWrite = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.IndexQty = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
			this.AmazonECS = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.AmazonClip = new System.Windows.Forms.ToolStripButton();
			this.amazonAsin = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.domainPopularity = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.sitemaperToolbar.SuspendLayout();
			this.SuspendLayout();
			// 
			// sitemaperToolbar
			// 
			this.sitemaperToolbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.sitemaperToolbar.GripMargin = new System.Windows.Forms.Padding(0);
			this.sitemaperToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.sitemaperToolbar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.sitemaperToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripDropDownButton1,
				this.toolStripButton2,
				this.RegistSitemap,
				this.SitemapWrite,
				this.toolStripSeparator1,
				this.IndexQty,
				this.toolStripLabel2,
				this.toolStripSeparator3,
				this.toolStripLabel1,
				this.AmazonECS,
				this.toolStripButton1,
				this.AmazonClip,
				this.amazonAsin,
				this.toolStripSeparator2,
				this.domainPopularity,
				this.toolStripSeparator4});
			this.sitemaperToolbar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.sitemaperToolbar.Location = new System.Drawing.Point(0, 0);
			this.sitemaperToolbar.Name = "sitemaperToolbar";
			this.sitemaperToolbar.Padding = new System.Windows.Forms.Padding(0);
			this.sitemaperToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.sitemaperToolbar.Size = new System.Drawing.Size(665, 25);
			this.sitemaperToolbar.TabIndex = 0;
			this.sitemaperToolbar.Text = "SoteMaperTool";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripMenuItem1,
				this.siteMaperToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(69, 22);
			this.toolStripDropDownButton1.Text = "SiteMapper";
			this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem1.Image")));
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
			this.toolStripMenuItem1.Text = "オプション...";
			this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem_Click);
			// 
			// siteMaperToolStripMenuItem
			// 
			this.siteMaperToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("siteMaperToolStripMenuItem.Image")));
			this.siteMaperToolStripMenuItem.Name = "siteMaperToolStripMenuItem";
			this.siteMaperToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.siteMaperToolStripMenuItem.Text = "SiteMapper サイト";
			this.siteMaperToolStripMenuItem.Click += new System.EventHandler(this.siteMaperToolStripMenuItem_Click);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(49, 22);
			this.toolStripButton2.Text = "自動";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// RegistSitemap
			// 
			this.RegistSitemap.Image = ((System.Drawing.Image)(resources.GetObject("RegistSitemap.Image")));
			this.RegistSitemap.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.RegistSitemap.Name = "RegistSitemap";
			this.RegistSitemap.Size = new System.Drawing.Size(49, 22);
			this.RegistSitemap.Text = "登録";
			this.RegistSitemap.Click += new System.EventHandler(this.RegistSitemap_Click);
			// 
			// SitemapWrite
			// 
			this.SitemapWrite.Image = ((System.Drawing.Image)(resources.GetObject("SitemapWrite.Image")));
			this.SitemapWrite.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SitemapWrite.Name = "SitemapWrite";
			this.SitemapWrite.Size = new System.Drawing.Size(49, 22);
			this.SitemapWrite.Text = "作成";
			this.SitemapWrite.Click += new System.EventHandler(this.SitemapWrite_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// IndexQty
			// 
			this.IndexQty.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.IndexQty.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.IndexQty.Image = ((System.Drawing.Image)(resources.GetObject("IndexQty.Image")));
			this.IndexQty.Name = "IndexQty";
			this.IndexQty.Size = new System.Drawing.Size(11, 22);
			this.IndexQty.Text = "0";
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(39, 22);
			this.toolStripLabel2.Text = "/ 1000";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel1
			// 
			this.toolStripLabel1.Name = "toolStripLabel1";
			this.toolStripLabel1.Size = new System.Drawing.Size(49, 22);
			this.toolStripLabel1.Text = " Amazon";
			// 
			// AmazonECS
			// 
			this.AmazonECS.Name = "AmazonECS";
			this.AmazonECS.Size = new System.Drawing.Size(130, 25);
			this.AmazonECS.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AmazonECS_KeyDown);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
			this.toolStripButton1.Text = "Amazon検索";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// AmazonClip
			// 
			this.AmazonClip.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.AmazonClip.Enabled = false;
			this.AmazonClip.Image = ((System.Drawing.Image)(resources.GetObject("AmazonClip.Image")));
			this.AmazonClip.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.AmazonClip.Name = "AmazonClip";
			this.AmazonClip.Size = new System.Drawing.Size(23, 22);
			this.AmazonClip.Text = "クリップボードへコピー";
			this.AmazonClip.Click += new System.EventHandler(this.AmazonClip_Click);
			// 
			// amazonAsin
			// 
			this.amazonAsin.Name = "amazonAsin";
			this.amazonAsin.Size = new System.Drawing.Size(0, 22);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// domainPopularity
			// 
			this.domainPopularity.Image = ((System.Drawing.Image)(resources.GetObject("domainPopularity.Image")));
			this.domainPopularity.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.domainPopularity.Name = "domainPopularity";
			this.domainPopularity.Size = new System.Drawing.Size(65, 22);
			this.domainPopularity.Text = "Reports";
			this.domainPopularity.ToolTipText = "Domain Popularity";
			this.domainPopularity.Click += new System.EventHandler(this.domainPopularity_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
			// 
			// SiteMapper
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.Controls.Add(this.sitemaperToolbar);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.MinSize = new System.Drawing.Size(250, 20);
			this.Name = "SiteMapper";
			this.Size = new System.Drawing.Size(665, 25);
			this.Load += new System.EventHandler(this.GoogleSiteMapper_Load);
			this.sitemaperToolbar.ResumeLayout(false);
			this.sitemaperToolbar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Turns each config slot's URL set into one or more numbered sitemap files. It relies on
	/// BasePath and FileExists inherited from Common.
	/// </summary>
	internal class GoogleSitemapWriter : Common
	{	
		/// <summary>
		/// Sequence number used in the file name. Write resets it for each slot, and it is raised
		/// when a file is full or when it exists and appending is off.
		/// </summary>
		private int _nbr = 0;
		private string _writePath;
		private Hashtable _config;

		internal string WritePath
		{
			// CreateFilePath concatenates this value directly with the file name, so whatever
			// BasePath returns serves as the prefix.
			set {_writePath = BasePath(value);}
			get {return _writePath;}
		}

		internal Hashtable Config
		{
			set {_config = value;}
			get {return _config;}
		}

		/// <summary>
		/// The same namespace is used for written elements and for the XPath prefix in
		/// AppendSitemap, so existing files must use it for appends to find their urlset.
		/// </summary>
		private string _ns = "http://www.google.com/schemas/sitemap/0.84";

		internal GoogleSitemapWriter(){}
		internal GoogleSitemapWriter(Hashtable config)
		{
			this.Config = config;
		}

		/// <summary>
		/// Does nothing for an empty set. Otherwise it writes url elements with lastmod, changefreq
		/// and priority, each included only when its flag (index 3, 4 or 6) is true. The GZ flag at
		/// index 10 adds a compressed copy.
		/// </summary>
		internal void CreateSitemap(string filePathName, object[] values)
		{
			Hashtable ht = (Hashtable)values[11];
			if(ht.Count == 0)
			{
				return;
			}

			//create
			XmlTextWriter xtw = new XmlTextWriter(filePathName, System.Text.Encoding.UTF8);
			xtw.Formatting = Formatting.Indented;
			try
			{
				xtw.WriteStartDocument();
				xtw.WriteStartElement("urlset", _ns);
				foreach(string url in ht.Keys)
				{
					xtw.WriteStartElement("url");
					xtw.WriteElementString("loc", url);
					if(bool.Parse(values[3].ToString()))
					{
						xtw.WriteElementString("lastmod", ht[url].ToString());
					}
					if(bool.Parse(values[4].ToString()))
					{
						xtw.WriteElementString("changefreq", values[5].ToString());
					}
					if(bool.Parse(values[6].ToString()))
					{
						xtw.WriteElementString("priority", values[7].ToString());
					}
					xtw.WriteEndElement();
				}
				xtw.WriteEndElement();
				xtw.WriteEndDocument();
			}
			catch{}
			finally
			{
				xtw.Close();
			}

			if(bool.Parse(values[10].ToString()))
			{
				FileGZCompression(filePathName);
			}
		}

		/// <summary>
		/// Loads the existing file and appends only URLs whose text is not already a loc in it. Any
		/// load or parse failure, such as a missing urlset, abandons the append without writing.
		/// </summary>
		internal void AppendSitemap(string filePathName,object[] values)
		{
			Hashtable ht = (Hashtable)values[11];
			if(ht.Count == 0)
			{
				return;
			}

			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver set, no external resources are fetched while the file loads.
			xmlDocument.XmlResolver = null;
			try
			{
				xmlDocument.Load(filePathName);
				XmlNamespaceManager xns = new XmlNamespaceManager(xmlDocument.NameTable);
				xns.AddNamespace("ns", _ns);
				XmlNodeList xmlNodeList = xmlDocument.SelectNodes("/ns:urlset/ns:url", xns);
				XmlNode urlset = xmlDocument.SelectSingleNode("ns:urlset", xns);
				// A file that already holds 1001 or more url entries is left as it is, and the new
				// URLs go to the next numbered file: appended if it exists, else created.
				if(xmlNodeList.Count >= 1001)
				{
					// _nbr is shared with CreateFilePath, so the next path moves one number up.
					// The recursion repeats until it reaches a file under the limit or a missing
					// file. For example, if Sitemap0_0.xml is full and Sitemap0_1.xml is missing,
					// the URLs go into a new Sitemap0_1.xml.
					_nbr++;
					filePathName = CreateFilePath(values);
					if(FileExists(filePathName))
					{
						AppendSitemap(filePathName, values);
					}
					else
					{
						CreateSitemap(filePathName, values);
					}
					return;
				}
				ArrayList locAL = new ArrayList();
				foreach(XmlNode xmlNode in xmlNodeList)
				{
					locAL.Add(xmlNode["loc"].InnerText);
				}
				foreach(string strLoc in ht.Keys)
				{
					if(!locAL.Contains(strLoc))
					{
						// Creating elements in the sitemap namespace keeps them in the urlset's
						// default namespace, so no empty xmlns attribute is emitted.
						XmlElement xmlUrl = xmlDocument.CreateElement("url", _ns);
						XmlElement xmlLoc = xmlDocument.CreateElement("loc", _ns);
						xmlLoc.InnerText = strLoc;
						xmlUrl.AppendChild(xmlLoc);
						if(bool.Parse(values[3].ToString()))
						{		
							XmlElement xmlLastmod = xmlDocument.CreateElement("lastmod", _ns);
							xmlLastmod.InnerText = ht[strLoc].ToString();
							xmlUrl.AppendChild(xmlLastmod);
						}
						if(bool.Parse(values[4].ToString()))
						{
							XmlElement xmlFrequency = xmlDocument.CreateElement("changefreq", _ns);
							xmlFrequency.InnerText = values[5].ToString();
							xmlUrl.AppendChild(xmlFrequency);
						}
						if(bool.Parse(values[6].ToString()))
						{
							XmlElement xmlPriority = xmlDocument.CreateElement("priority", _ns);
							xmlPriority.InnerText = values[7].ToString();
							xmlUrl.AppendChild(xmlPriority);
						}
						urlset.AppendChild(xmlUrl);
					}
				}
				xmlDocument.Save(filePathName);
				if(bool.Parse(values[10].ToString()))
				{
					FileGZCompression(filePathName);
				}
			}
			catch
			{
				return;
			}
		}

		/// <summary>
		/// Reads the whole file into memory and writes it to the same path plus ".gz", keeping the
		/// uncompressed file. Errors are swallowed.
		/// </summary>
		internal void FileGZCompression(string filePathName)
		{
			try
			{
				byte[] contents;
				using(FileStream fs = new FileStream(filePathName, FileMode.Open, FileAccess.Read, FileShare.Read))
				{
					contents = new byte[fs.Length];
					fs.Read(contents,0,contents.Length);
				}
				using (FileStream fs = new FileStream(filePathName + ".gz", FileMode.Create, FileAccess.Write))
				{
					using (System.IO.Compression.GZipStream gzfs = new System.IO.Compression.GZipStream(fs, System.IO.Compression.CompressionMode.Compress, true))
					{
						gzfs.Write(contents, 0, contents.Length);
					}
				}
			}
			catch
			{
				return;
			}
		}

		internal string CreateFilePath(object[] values)
		{
			if(bool.Parse(values[8].ToString()))
			{
				// For example, stem "Sitemap1" with _nbr 2 and no FileDate flag gives WritePath +
				// "Sitemap1_2.xml". With the flag, today's date in yyyyMMdd form sits between the
				// stem and the number.
				return this._writePath + values[1].ToString() + "_" + DateTime.Today.ToString("yyyyMMdd") + "_" + _nbr.ToString() + ".xml";
			}
			else
			{
				return this._writePath + values[1].ToString() + "_" + _nbr.ToString() + ".xml";
			}
		}

		/// <summary>
		/// For each slot it probes numbers from 0. An existing file with Append on stops the search
		/// for an append. An existing file with Append off moves to the next number. The first
		/// missing number is created. For example, with _0 and _1 present and Append off,
		/// Sitemap0_2.xml is created.
		/// </summary>
		internal void Write()
		{
			bool searching;
			bool found;
			string filePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

			foreach(object[] values in Config.Values)
			{
				searching = true;
				found = false;
				_nbr = 0;
				while(searching)
				{
					try
					{
						filePath = CreateFilePath(values);
						if(FileExists(filePath))
						{
							if((bool)values[9])
							{
								searching = false;
								found = true;
							}
							else
							{
								_nbr++;
							}
						}
						else
						{
							searching = false;
						}
					}
					catch
					{
						// An exception while probing ends the search, and the slot proceeds with
						// the last computed path.
						searching = false;
					}
				}
				try
				{
					// found is true only when Append stopped the loop on a file that already exists.
					// Otherwise a new file is created.
					if(bool.Parse(values[9].ToString()) && found != false)
					{
						AppendSitemap(filePath, values);
					}
					else
					{
						CreateSitemap(filePath, values);
					}
				}
				catch
				{
					// A failure on one slot skips only that slot.
					continue;
				}
			}
			
		}

		internal void Write(string writePath)
		{
			// The setter runs the path through BasePath before Write builds the file names.
			this.WritePath = writePath;
			Write();
		}

		internal void Write(string writePath, Hashtable config)
		{
			this.Config = config;
			Write(writePath);
		}
	}
}
