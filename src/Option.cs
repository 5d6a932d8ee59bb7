/*
 * Options dialog logic that loads sitemap slots, Amazon display settings and a domain list from
 * RegistryAccess into in-memory tables and a list, lets the controls edit them, and writes them
 * back. Most control event handlers copy their new value straight into _googleTable (the row at
 * _index), the single row of _amazonTable, or _domainList, so the controls and tables stay in step
 * as the user edits. Nothing reaches the registry until SiteMapperConfigUpdate runs from OK or
 * Apply; Cancel just closes. Option_Load must finish loading the tables before any handler fires,
 * because the handlers index into them directly.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.IO;
using SHDocVw;

namespace mirolio.net
{
    internal partial class Option : Common
    {
        /// <summary>
        /// Browser whose current page title and URL are copied into a sitemap slot by getURL_Click.
        /// </summary>
        private WebBrowserClass _explorer;
        /// <summary>
        /// One row per sitemap slot; a row's position is also its position in baseUrlCollection and
        /// the slot number passed to the registry on save.
        /// </summary>
        private DataTable _googleTable;
        /// <summary>
        /// Only Rows[0] is read or written; it holds every Amazon setting as a named column.
        /// </summary>
        private DataTable _amazonTable;
        /// <summary>
        /// Domain strings in the same order as domainBox items, so a list box index can be used
        /// directly as a list index.
        /// </summary>
        private ArrayList _domainList;

        /// <summary>
        /// Row of _googleTable that the Google controls edit; it stays -1 until baseUrlCollection
        /// first gets a selection in Option_Load.
        /// </summary>
        private int _index = -1;

        internal Option(WebBrowserClass explorer)
        {
            // Visual styles and pending messages are handled before InitializeComponent creates
            // the controls.
            Application.EnableVisualStyles();
            Application.DoEvents();
            InitializeComponent();

            this._explorer = explorer;
        }

        private void Option_Load(object sender, EventArgs e)
        {
            // One RegistryAccess supplies the plain values read here; the tables are loaded
            // through their own helper calls.
            RegistryAccess reg = new RegistryAccess();
            googleSitemapsPath.Text = reg.GoogleSitemapPath;

            //	Googleサイトマップ設定初期化
            setGoogleSitemapDefault();
            // Frequency names are already in the combo box at this point, so the selection
            // handler's FindString can match each row's stored FrequencyValue.
            getSitemapConfig();
            // The list is rebuilt from the table just loaded, giving one entry per row.
            setBaseUrlCollection();
            // Selecting the first slot runs googleTitleCollection_SelectedIndexChanged, which sets
            // _index and fills the Google controls; this needs at least one row, and no Google
            // handler may run before it.
            baseUrlCollection.SelectedIndex = 0;

            //	Amazonアソシエイト設定初期化
            setAmazonBaseColor();
            // The table is loaded before setAmazonConfig because each control it sets fires a
            // handler that writes into Rows[0].
            getAmazonConfig();
            setAmazonConfig();
            amazonID.Text = reg.AmazonAssociateID;

            //	Domain Popularity設定初期化
            this._domainList = reg.getDomainList();
            // The list box is filled from _domainList in the same order, which domainClear_Click
            // depends on.
            setDomainConfig();
            // domainMaxCount accepts 1 to 100, so a stored count outside that range is refused by
            // the control.
            this.domainMaxCount.Value = reg.DomainMaxItemCount;
        }

        #region "メソッド"

        #region "set"

        private void getSitemapConfig()
        {
            RegistryAccess reg = new RegistryAccess();
            _googleTable = reg.getBaseURLCollection();
        }

        private void getAmazonConfig()
        {
            RegistryAccess reg = new RegistryAccess();
            _amazonTable = reg.getAmazonConfig();
        }

        private void setBaseUrlCollection()
        {
            // BeginUpdate/EndUpdate batch the redraw while the list is cleared and refilled.
            this.baseUrlCollection.BeginUpdate();
            this.baseUrlCollection.Items.Clear();

            int i = 0;
            foreach (DataRow row in _googleTable.Rows) {
                // Each entry shows the title plus the slot number, e.g. title "Home" in row 0
                // becomes "Home (Sitemap0)".
                baseUrlCollection.Items.Add(row["Title"] + " (Sitemap" + i.ToString() + ")");
                i++;
            }

            this.baseUrlCollection.EndUpdate();
        }

        private void setAmazonConfig()
        {
            // The setting names stored as columns of the single row map one to one onto the
            // controls below.
            DataRow row = _amazonTable.Rows[0];

            // The stored value is a radio button's control name, the same string
            // amazonLarge_CheckedChanged writes; any other value falls back to medium.
            switch (row["amazonImage"].ToString()) {
                case "amazonLarge":
                    amazonLarge.Checked = true;
                    break;
                case "amazonMedium":
                    amazonMedium.Checked = true;
                    break;
                case "amazonSmall":
                    amazonSmall.Checked = true;
                    break;
                default:
                    amazonMedium.Checked = true;
                    break;
            }
            amazonFrameColor.Text = row["amazonFrameColor"].ToString();
            amazonFrameBackColor.Text = row["amazonFrameBackColor"].ToString();
            // Each NumericUpDown refuses values outside its designer range (frame width 100–500,
            // font sizes 8–30, max characters 10–500), so stored values must lie inside it.
            amazonFrameWidth.Value = (int)row["amazonFrameWidth"];
            amazonProductFontSize.Value = (int)row["amazonProductFontSize"];
            amazonProductFontColor.Text = row["amazonProductFontColor"].ToString();
            amazonFontSize.Value = (int)row["amazonFontSize"];
            amazonMaxCharacter.Value = (int)row["amazonMaxCharacter"];
            amazonReleaseDate.Checked = (bool)row["amazonReleaseDate"];
            amazonAvailability.Checked = (bool)row["amazonAvailability"];
            amazonReview.Checked = (bool)row["amazonReview"];
            amazonCustomerReview.Checked = (bool)row["amazonCustomerReview"];
            amazonAverageRating.Checked = (bool)row["amazonAverageRating"];
            amazonBrowse.Checked = (bool)row["amazonBrowse"];
            amazonListmania.Checked = (bool)row["amazonListmania"];
            amazonSimilar.Checked = (bool)row["amazonSimilar"];
            amazonView.Checked = (bool)row["amazonView"];
            amazonRelease.Checked = (bool)row["amazonRelease"];
            amazonTrack.Checked = (bool)row["amazonTrack"];
            amazonCreator.Checked = (bool)row["amazonCreator"];
        }

        private void setDomainConfig()
        {
            this.domainBox.BeginUpdate();
            this.domainBox.Items.Clear();

            // Entries are added in list order so each list box index matches the same _domainList
            // index.
            foreach (string domain in _domainList)
            {
                this.domainBox.Items.Add(domain);
            }
            this.domainBox.EndUpdate();
        }

        private void googleTitleCollection_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // _index is updated first because the control assignments below fire CheckedChanged
            // and SelectedIndexChanged handlers that write into Rows[_index]; they must target the
            // newly chosen row.
            _index = baseUrlCollection.SelectedIndex;

            googleBaseURL.Text = ((string)_googleTable.Rows[_index]["URL"]);
            googleUpdate.Checked = (bool)_googleTable.Rows[_index]["Update"];
            googleFrequency.Checked = (bool)_googleTable.Rows[_index]["Frequency"];
            // FindString matches by prefix and returns -1 when no item starts with the stored
            // text, which leaves the combo box with no selection.
            googleFrequencyValues.SelectedIndex = googleFrequencyValues.FindString((string)_googleTable.Rows[_index]["FrequencyValue"]);
            googlePriority.Checked = (bool)_googleTable.Rows[_index]["Priority"];
            googlePriorityValues.SelectedIndex = googlePriorityValues.FindString((string)_googleTable.Rows[_index]["PriorityValue"]);
            googleFileDate.Checked = (bool)_googleTable.Rows[_index]["FileDate"];
            googleAppend.Checked = (bool)_googleTable.Rows[_index]["Append"];
            googleGZ.Checked = (bool)_googleTable.Rows[_index]["GZ"];

            // Enabled is set here as well because the checkbox handlers that also set it only run
            // when the checked state actually changes.
            googlePriorityValues.Enabled = googlePriority.Checked;
            googleFrequencyValues.Enabled = googleFrequency.Checked;
        }
        #endregion

        #region "イベントハンドラ"

        private void CloseForm()
        {
            this.Close();
        }
        #endregion

        #endregion

        #region "フォームイベント"

        #region "メソッド"

        private void setGoogleSitemapDefault()
        {
            // Names come from the Frequency enum in its declared order; the chosen name string is
            // what is stored in FrequencyValue.
            foreach (string freqName in Enum.GetNames(typeof(Frequency)))
            {
                googleFrequencyValues.Items.Add(freqName);
            }
        }

        private void setDefaultChecks()
        {
            // Each assignment that changes a checkbox fires its handler, so these defaults are
            // written into Rows[_index]; only "Append" is left on.
            googleUpdate.Checked = false;
            googleFrequency.Checked = false;
            googlePriority.Checked = false;

            googleFileDate.Checked = false;
            googleAppend.Checked = true;
            googleGZ.Checked = false;
        }

        private void SiteMapperConfigUpdate()
        {
            RegistryAccess reg = new RegistryAccess();
            int i = 0;
            // Rows are written in table order, so counter i is the slot number, matching the
            // "(SitemapN)" label shown in the list.
            foreach (DataRow row in _googleTable.Rows)
            {
                reg.setBaseURLCollection(i, (string)row["Title"], (string)row["URL"], (bool)row["Update"], (bool)row["Frequency"],
                                                (string)row["FrequencyValue"], (bool)row["Priority"], (string)row["PriorityValue"],
                                                (bool)row["FileDate"], (bool)row["Append"], (bool)row["GZ"]);
                i++;
            }
            // The folder text is saved only here, so a folder picked with button1 is kept only
            // after OK or Apply.
            reg.GoogleSitemapPath = googleSitemapsPath.Text;

            reg.setAmazonConfig(_amazonTable.Rows[0]);
            reg.AmazonAssociateID = amazonID.Text;

            reg.setDomainList(_domainList);
            reg.DomainMaxItemCount = (int)domainMaxCount.Value;
        }

        private void setAmazonBaseColor()
        {
            Type colorType;
            PropertyInfo[] propsInfo;
            colorType = typeof(System.Drawing.Color);
            propsInfo = colorType.GetProperties(BindingFlags.Static | BindingFlags.Public);
            Color colValue;
            // Every public static property of Color is tried by name; only names that
            // ColorTranslator.FromHtml turns into a named color are offered, and the same list
            // goes into all three color boxes.
            for (int i = 1; i < propsInfo.Length; i++)
            {
                colValue = ColorTranslator.FromHtml(propsInfo[i].Name);
                if (colValue.IsNamedColor)
                {
                    amazonFrameColor.Items.Add(propsInfo[i].Name);
                    amazonFrameBackColor.Items.Add(propsInfo[i].Name);
                    amazonProductFontColor.Items.Add(propsInfo[i].Name);
                }
            }
        }
        #endregion

        #region "イベント処理"

        private void button5_Click(object sender, EventArgs e)
        {
            // Apply saves every section but leaves the dialog open.
            SiteMapperConfigUpdate();

        }

        private void googleUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            // Like the other Google handlers, this writes to the row at _index, so it depends on a
            // slot having been selected.
            _googleTable.Rows[_index]["Update"] = googleUpdate.Checked;
        }

        private void googlePriority_CheckedChanged(object sender, System.EventArgs e)
        {
            googlePriorityValues.Enabled = googlePriority.Checked;

            _googleTable.Rows[_index]["Priority"] = googlePriority.Checked;
        }

        private void googleFrequency_CheckedChanged(object sender, System.EventArgs e)
        {
            googleFrequencyValues.Enabled = googleFrequency.Checked;

            _googleTable.Rows[_index]["Frequency"] = googleFrequency.Checked;
        }

        private void googleFileDate_CheckedChanged(object sender, EventArgs e)
        {
            _googleTable.Rows[_index]["FileDate"] = googleFileDate.Checked;
        }

        private void googleGZ_CheckedChanged(object sender, EventArgs e)
        {
            _googleTable.Rows[_index]["GZ"] = googleGZ.Checked;
        }

        private void googleFrequencyValues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The stored value is the selected enum name, e.g. choosing the item at index 2 stores
            // the name of the third Frequency member.
            _googleTable.Rows[_index]["FrequencyValue"] = googleFrequencyValues.Text;
        }

        private void googlePriorityValues_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _googleTable.Rows[_index]["PriorityValue"] = googlePriorityValues.Text;
        }

        #endregion

        #region "events"
        private void button3_Click(object sender, System.EventArgs e)
        {
            // OK saves before closing; Cancel (button4) closes without writing the tables back.
            SiteMapperConfigUpdate();
            CloseForm();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void getURL_Click(object sender, System.EventArgs e)
        {
            // The page title goes through XMLEntity and the URL through BaseURL before being
            // stored in the current slot.
            _googleTable.Rows[_index]["Title"] = XMLEntity(_explorer.LocationName);
            _googleTable.Rows[_index]["URL"] = BaseURL(_explorer.LocationURL);
            // Defaults are written into the row before the list is rebuilt, while _index still
            // points at this slot.
            setDefaultChecks();

            setBaseUrlCollection();
            // Reselecting the same index runs the selection handler again, reloading every Google
            // control from the updated row.
            baseUrlCollection.SelectedIndex = _index;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // An emptied slot gets a placeholder title built from its number, e.g. slot 3 becomes
            // "3 未登録", and an empty URL.
            _googleTable.Rows[_index]["Title"] = _index.ToString() + " 未登録";
            _googleTable.Rows[_index]["URL"] = "";
            setDefaultChecks();

            setBaseUrlCollection();
            baseUrlCollection.SelectedIndex = _index;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            folderBrowserDialog.ShowDialog();
            // The folder text changes only when the dialog holds a non-empty path.
            if (folderBrowserDialog.SelectedPath != "") {
                googleSitemapsPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        #endregion

        #region "amazonイベント"

        private void button6_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() == DialogResult.OK)
            {
                // ToHtml turns the chosen color into text for pasting into the color boxes; a
                // custom color such as RGB(255,128,0) becomes "#FF8000".
                Clipboard.SetDataObject(ColorTranslator.ToHtml(colorDialog.Color));
            }
        }

        private void amazonLarge_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shared by all three size radio buttons; it stores the sender's control name, the
            // same strings setAmazonConfig switches on.
            _amazonTable.Rows[0]["amazonImage"] = ((RadioButton)sender).Name;
        }

        private void amazonFrameWidth_ValueChanged(object sender, System.EventArgs e)
        {
            // NumericUpDown values are decimals; they are cast to int because setAmazonConfig
            // reads these columns back with an int cast.
            _amazonTable.Rows[0]["amazonFrameWidth"] = (int)amazonFrameWidth.Value;
        }

        private void amazonProductFontSize_ValueChanged(object sender, System.EventArgs e)
        {
            _amazonTable.Rows[0]["amazonProductFontSize"] = (int)amazonProductFontSize.Value;
        }

        private void amazonFontSize_ValueChanged(object sender, System.EventArgs e)
        {
            _amazonTable.Rows[0]["amazonFontSize"] = (int)amazonFontSize.Value;
        }

        private void amazonMaxCharacter_ValueChanged(object sender, System.EventArgs e)
        {
            _amazonTable.Rows[0]["amazonMaxCharacter"] = (int)amazonMaxCharacter.Value;
        }

        private void amazonProductFontColor_TextChanged(object sender, System.EventArgs e)
        {
            // TextChanged fires on typed text as well as list picks, so any free text, such as a
            // "#RRGGBB" value pasted from button6, is stored.
            _amazonTable.Rows[0]["amazonProductFontColor"] = amazonProductFontColor.Text;
        }

        private void amazonFrameColor_TextChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonFrameColor"] = amazonFrameColor.Text;
        }

        private void amazonFrameBackColor_TextChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonFrameBackColor"] = amazonFrameBackColor.Text;

        }

        private void amazonReleaseDate_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonReleaseDate"] = amazonReleaseDate.Checked;
        }

        private void amazonAvailability_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonAvailability"] = amazonAvailability.Checked;
        }

        private void amazonReview_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonReview"] = amazonReview.Checked;
        }

        private void amazonCustomerReview_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonCustomerReview"] = amazonCustomerReview.Checked;
        }

        private void amazonAverageRating_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonAverageRating"] = amazonAverageRating.Checked;
        }
        #endregion
        #endregion

        private void googleAppend_CheckedChanged(object sender, EventArgs e)
        {
            _googleTable.Rows[_index]["Append"] = this.googleAppend.Checked;
        }

        private void amazonBrowse_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonBrowse"] = this.amazonBrowse.Checked;
        }

        private void amazonListmania_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonListmania"] = this.amazonListmania.Checked;
        }

        private void amazonSimilar_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonSimilar"] = this.amazonSimilar.Checked;
        }

        private void amazonView_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonView"] = this.amazonView.Checked;
        }

        private void amazonRelease_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonRelease"] = this.amazonRelease.Checked;
        }

        private void amazonTrack_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonTrack"] = this.amazonTrack.Checked;
        }

        private void amazonCreator_CheckedChanged(object sender, EventArgs e)
        {
            _amazonTable.Rows[0]["amazonCreator"] = this.amazonCreator.Checked;
        }

        private void domainAppend_Click(object sender, EventArgs e)
        {
            // Pipe characters are removed before the empty and duplicate checks, e.g. "
            // example.com| " is checked as "example.com".
            this.domainName.Text = this.domainName.Text.Replace("|", string.Empty);
            // Blank input and a name already shown in the list box are ignored without a message.
            if (this.domainName.Text.Trim() != string.Empty && !this.domainBox.Items.Contains(this.domainName.Text.Trim()))
            {
                // At most 10 domains are kept; when full, the text stays in the box and a message
                // is shown instead.
                if (this._domainList.Count < 10)
                {
                    // The trimmed name is stored after XMLEntity conversion, then the list box is
                    // rebuilt from the list.
                    _domainList.Add(XMLEntity(this.domainName.Text.Trim()));
                    setDomainConfig();
                    this.domainName.Text = string.Empty;
                }
                else
                {
                    this.domainMessage.Text = "最大登録数を超えました。";
                }
            }
        }

        private void domainBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The delete button stays disabled until the user selects an entry.
            this.domainClear.Enabled = true;
        }

        private void domainClear_Click(object sender, EventArgs e)
        {
            try
            {
                // The list box index is used directly on _domainList, relying on setDomainConfig
                // having filled both in the same order.
                string file = getAlexaFilePath((string)_domainList[domainBox.SelectedIndex]);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                // Both per-domain files are deleted if present before the entry itself is removed.
                file = getDomainPopularityFilePath((string)_domainList[domainBox.SelectedIndex]);
                if (File.Exists(file))
                {
                    File.Delete(file);
                }
                // The entry is removed only if both file steps succeed; any exception, including
                // one from having no selection (index -1), leaves the list unchanged because the
                // empty catch ends the step.
                _domainList.RemoveAt(domainBox.SelectedIndex);
            }
            catch
            {
            }
            // The list box is always rebuilt and the button disabled, whether or not the removal
            // succeeded.
            setDomainConfig();
            this.domainClear.Enabled = false;
        }
    }
}
