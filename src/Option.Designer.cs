namespace mirolio.net {
    partial class Option {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage GoogleSitemaps;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox googleSitemapsPath;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.TabPage SiteMapper;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox googleGZ;
        private System.Windows.Forms.CheckBox googleFileDate;
        private System.Windows.Forms.ComboBox googlePriorityValues;
        private System.Windows.Forms.ComboBox googleFrequencyValues;
        private System.Windows.Forms.CheckBox googlePriority;
        private System.Windows.Forms.CheckBox googleFrequency;
        private System.Windows.Forms.CheckBox googleUpdate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button getURL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox baseUrlCollection;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox googleBaseURL;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox amazonID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton amazonMedium;
        private System.Windows.Forms.RadioButton amazonLarge;
        private System.Windows.Forms.RadioButton amazonSmall;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox amazonReleaseDate;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox amazonAverageRating;
        private System.Windows.Forms.CheckBox amazonCustomerReview;
        private System.Windows.Forms.CheckBox amazonReview;
        private System.Windows.Forms.CheckBox amazonAvailability;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.NumericUpDown amazonFrameWidth;
        private System.Windows.Forms.NumericUpDown amazonFontSize;
        private System.Windows.Forms.NumericUpDown amazonProductFontSize;
        private System.Windows.Forms.NumericUpDown amazonMaxCharacter;
        private System.Windows.Forms.ComboBox amazonFrameColor;
        private System.Windows.Forms.ComboBox amazonProductFontColor;
        private System.Windows.Forms.ComboBox amazonFrameBackColor;
        private System.Windows.Forms.CheckBox googleAppend;
        private System.Windows.Forms.CheckBox amazonListmania;
        private System.Windows.Forms.CheckBox amazonBrowse;
        private System.Windows.Forms.CheckBox amazonSimilar;
        private System.Windows.Forms.CheckBox amazonView;
        private System.Windows.Forms.CheckBox amazonRelease;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox domainBox;
        private System.Windows.Forms.TextBox domainName;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label domainMessage;
        private System.Windows.Forms.Button domainClear;
        private System.Windows.Forms.Button domainAppend;
        private System.Windows.Forms.NumericUpDown domainMaxCount;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox amazonTrack;
        private System.Windows.Forms.CheckBox amazonCreator;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。　
        /// </summary>
        private void InitializeComponent() {
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.GoogleSitemaps = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.googleAppend = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.googleGZ = new System.Windows.Forms.CheckBox();
            this.googleFileDate = new System.Windows.Forms.CheckBox();
            this.googlePriorityValues = new System.Windows.Forms.ComboBox();
            this.googleFrequencyValues = new System.Windows.Forms.ComboBox();
            this.googlePriority = new System.Windows.Forms.CheckBox();
            this.googleFrequency = new System.Windows.Forms.CheckBox();
            this.googleUpdate = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.getURL = new System.Windows.Forms.Button();
            this.googleBaseURL = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.baseUrlCollection = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.googleSitemapsPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SiteMapper = new System.Windows.Forms.TabPage();
            this.amazonCreator = new System.Windows.Forms.CheckBox();
            this.amazonTrack = new System.Windows.Forms.CheckBox();
            this.amazonRelease = new System.Windows.Forms.CheckBox();
            this.amazonView = new System.Windows.Forms.CheckBox();
            this.amazonSimilar = new System.Windows.Forms.CheckBox();
            this.amazonListmania = new System.Windows.Forms.CheckBox();
            this.amazonBrowse = new System.Windows.Forms.CheckBox();
            this.amazonProductFontColor = new System.Windows.Forms.ComboBox();
            this.amazonMaxCharacter = new System.Windows.Forms.NumericUpDown();
            this.amazonFontSize = new System.Windows.Forms.NumericUpDown();
            this.amazonProductFontSize = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.amazonAverageRating = new System.Windows.Forms.CheckBox();
            this.amazonCustomerReview = new System.Windows.Forms.CheckBox();
            this.amazonReview = new System.Windows.Forms.CheckBox();
            this.amazonAvailability = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.amazonReleaseDate = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.amazonFrameBackColor = new System.Windows.Forms.ComboBox();
            this.amazonFrameColor = new System.Windows.Forms.ComboBox();
            this.amazonFrameWidth = new System.Windows.Forms.NumericUpDown();
            this.button6 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.amazonSmall = new System.Windows.Forms.RadioButton();
            this.amazonMedium = new System.Windows.Forms.RadioButton();
            this.amazonLarge = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.amazonID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.domainMaxCount = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.domainMessage = new System.Windows.Forms.Label();
            this.domainClear = new System.Windows.Forms.Button();
            this.domainAppend = new System.Windows.Forms.Button();
            this.domainName = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.domainBox = new System.Windows.Forms.ListBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.GoogleSitemaps.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SiteMapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amazonMaxCharacter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amazonFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amazonProductFontSize)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amazonFrameWidth)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.domainMaxCount)).BeginInit();
            this.SuspendLayout();
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Google サイトマップの出力フォルダを選択してください。";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.GoogleSitemaps);
            this.tabControl1.Controls.Add(this.SiteMapper);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(439, 396);
            this.tabControl1.TabIndex = 0;
            // 
            // GoogleSitemaps
            // 
            this.GoogleSitemaps.Controls.Add(this.groupBox1);
            this.GoogleSitemaps.Controls.Add(this.button1);
            this.GoogleSitemaps.Controls.Add(this.googleSitemapsPath);
            this.GoogleSitemaps.Controls.Add(this.label1);
            this.GoogleSitemaps.Location = new System.Drawing.Point(4, 21);
            this.GoogleSitemaps.Name = "GoogleSitemaps";
            this.GoogleSitemaps.Padding = new System.Windows.Forms.Padding(3);
            this.GoogleSitemaps.Size = new System.Drawing.Size(431, 371);
            this.GoogleSitemaps.TabIndex = 0;
            this.GoogleSitemaps.Text = "Google サイトマップ";
            this.GoogleSitemaps.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.googleAppend);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.googleGZ);
            this.groupBox1.Controls.Add(this.googleFileDate);
            this.groupBox1.Controls.Add(this.googlePriorityValues);
            this.groupBox1.Controls.Add(this.googleFrequencyValues);
            this.groupBox1.Controls.Add(this.googlePriority);
            this.groupBox1.Controls.Add(this.googleFrequency);
            this.groupBox1.Controls.Add(this.googleUpdate);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.getURL);
            this.groupBox1.Controls.Add(this.googleBaseURL);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.baseUrlCollection);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(8, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(413, 311);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ベース URL";
            // 
            // googleAppend
            // 
            this.googleAppend.AutoSize = true;
            this.googleAppend.Checked = true;
            this.googleAppend.CheckState = System.Windows.Forms.CheckState.Checked;
            this.googleAppend.Location = new System.Drawing.Point(90, 248);
            this.googleAppend.Name = "googleAppend";
            this.googleAppend.Size = new System.Drawing.Size(125, 16);
            this.googleAppend.TabIndex = 11;
            this.googleAppend.Text = "既存のファイルに追加";
            this.googleAppend.UseVisualStyleBackColor = true;
            this.googleAppend.CheckedChanged += new System.EventHandler(this.googleAppend_CheckedChanged);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button2.Location = new System.Drawing.Point(259, 66);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(148, 23);
            this.button2.TabIndex = 4;
            this.button2.Text = "クリア";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 211);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(82, 12);
            this.label6.TabIndex = 33;
            this.label6.Text = "ファイルオプション";
            // 
            // googleGZ
            // 
            this.googleGZ.AutoSize = true;
            this.googleGZ.Checked = true;
            this.googleGZ.CheckState = System.Windows.Forms.CheckState.Checked;
            this.googleGZ.Location = new System.Drawing.Point(90, 270);
            this.googleGZ.Name = "googleGZ";
            this.googleGZ.Size = new System.Drawing.Size(100, 16);
            this.googleGZ.TabIndex = 12;
            this.googleGZ.Text = "GZ 形式に圧縮";
            this.googleGZ.UseVisualStyleBackColor = true;
            this.googleGZ.CheckedChanged += new System.EventHandler(this.googleGZ_CheckedChanged);
            // 
            // googleFileDate
            // 
            this.googleFileDate.AutoSize = true;
            this.googleFileDate.Checked = true;
            this.googleFileDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.googleFileDate.Location = new System.Drawing.Point(90, 226);
            this.googleFileDate.Name = "googleFileDate";
            this.googleFileDate.Size = new System.Drawing.Size(136, 16);
            this.googleFileDate.TabIndex = 10;
            this.googleFileDate.Text = "ファイル名に日付を付加";
            this.googleFileDate.UseVisualStyleBackColor = true;
            this.googleFileDate.CheckedChanged += new System.EventHandler(this.googleFileDate_CheckedChanged);
            // 
            // googlePriorityValues
            // 
            this.googlePriorityValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.googlePriorityValues.FormattingEnabled = true;
            this.googlePriorityValues.Items.AddRange(new object[] {
            "0.1",
            "0.2",
            "0.3",
            "0.4",
            "0.5",
            "0.6",
            "0.7",
            "0.8",
            "0.9"});
            this.googlePriorityValues.Location = new System.Drawing.Point(245, 181);
            this.googlePriorityValues.Name = "googlePriorityValues";
            this.googlePriorityValues.Size = new System.Drawing.Size(111, 20);
            this.googlePriorityValues.TabIndex = 9;
            this.googlePriorityValues.SelectedIndexChanged += new System.EventHandler(this.googlePriorityValues_SelectedIndexChanged);
            // 
            // googleFrequencyValues
            // 
            this.googleFrequencyValues.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.googleFrequencyValues.FormattingEnabled = true;
            this.googleFrequencyValues.Location = new System.Drawing.Point(245, 159);
            this.googleFrequencyValues.Name = "googleFrequencyValues";
            this.googleFrequencyValues.Size = new System.Drawing.Size(111, 20);
            this.googleFrequencyValues.TabIndex = 8;
            this.googleFrequencyValues.SelectedIndexChanged += new System.EventHandler(this.googleFrequencyValues_SelectedIndexChanged);
            // 
            // googlePriority
            // 
            this.googlePriority.AutoSize = true;
            this.googlePriority.Location = new System.Drawing.Point(90, 183);
            this.googlePriority.Name = "googlePriority";
            this.googlePriority.Size = new System.Drawing.Size(96, 16);
            this.googlePriority.TabIndex = 7;
            this.googlePriority.Text = "URL の優先度";
            this.googlePriority.UseVisualStyleBackColor = true;
            this.googlePriority.CheckedChanged += new System.EventHandler(this.googlePriority_CheckedChanged);
            // 
            // googleFrequency
            // 
            this.googleFrequency.AutoSize = true;
            this.googleFrequency.Location = new System.Drawing.Point(90, 161);
            this.googleFrequency.Name = "googleFrequency";
            this.googleFrequency.Size = new System.Drawing.Size(112, 16);
            this.googleFrequency.TabIndex = 6;
            this.googleFrequency.Text = "ページの更新頻度";
            this.googleFrequency.UseVisualStyleBackColor = true;
            this.googleFrequency.CheckedChanged += new System.EventHandler(this.googleFrequency_CheckedChanged);
            // 
            // googleUpdate
            // 
            this.googleUpdate.AutoSize = true;
            this.googleUpdate.Checked = true;
            this.googleUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.googleUpdate.Location = new System.Drawing.Point(90, 139);
            this.googleUpdate.Name = "googleUpdate";
            this.googleUpdate.Size = new System.Drawing.Size(128, 16);
            this.googleUpdate.TabIndex = 5;
            this.googleUpdate.Text = "ファイルの最終更新日";
            this.googleUpdate.UseVisualStyleBackColor = true;
            this.googleUpdate.CheckedChanged += new System.EventHandler(this.googleUpdate_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 12);
            this.label5.TabIndex = 25;
            this.label5.Text = "XML オプションタグ";
            // 
            // getURL
            // 
            this.getURL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.getURL.Location = new System.Drawing.Point(90, 66);
            this.getURL.Name = "getURL";
            this.getURL.Size = new System.Drawing.Size(163, 23);
            this.getURL.TabIndex = 3;
            this.getURL.Text = "現在のURLを登録";
            this.getURL.UseVisualStyleBackColor = true;
            this.getURL.Click += new System.EventHandler(this.getURL_Click);
            // 
            // googleBaseURL
            // 
            this.googleBaseURL.BackColor = System.Drawing.SystemColors.Control;
            this.googleBaseURL.Location = new System.Drawing.Point(8, 93);
            this.googleBaseURL.Name = "googleBaseURL";
            this.googleBaseURL.ReadOnly = true;
            this.googleBaseURL.Size = new System.Drawing.Size(399, 19);
            this.googleBaseURL.TabIndex = 23;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 12);
            this.label4.TabIndex = 22;
            this.label4.Text = "登録サイトURL";
            // 
            // baseUrlCollection
            // 
            this.baseUrlCollection.BackColor = System.Drawing.SystemColors.Window;
            this.baseUrlCollection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseUrlCollection.FormattingEnabled = true;
            this.baseUrlCollection.Location = new System.Drawing.Point(6, 42);
            this.baseUrlCollection.Name = "baseUrlCollection";
            this.baseUrlCollection.Size = new System.Drawing.Size(401, 20);
            this.baseUrlCollection.TabIndex = 2;
            this.baseUrlCollection.SelectedIndexChanged += new System.EventHandler(this.googleTitleCollection_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "登録サイトタイトル";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button1.Location = new System.Drawing.Point(346, 27);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "参照...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // googleSitemapsPath
            // 
            this.googleSitemapsPath.Location = new System.Drawing.Point(8, 29);
            this.googleSitemapsPath.Name = "googleSitemapsPath";
            this.googleSitemapsPath.ReadOnly = true;
            this.googleSitemapsPath.Size = new System.Drawing.Size(332, 19);
            this.googleSitemapsPath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "サイトマップの出力フォルダ";
            // 
            // SiteMapper
            // 
            this.SiteMapper.Controls.Add(this.amazonCreator);
            this.SiteMapper.Controls.Add(this.amazonTrack);
            this.SiteMapper.Controls.Add(this.amazonRelease);
            this.SiteMapper.Controls.Add(this.amazonView);
            this.SiteMapper.Controls.Add(this.amazonSimilar);
            this.SiteMapper.Controls.Add(this.amazonListmania);
            this.SiteMapper.Controls.Add(this.amazonBrowse);
            this.SiteMapper.Controls.Add(this.amazonProductFontColor);
            this.SiteMapper.Controls.Add(this.amazonMaxCharacter);
            this.SiteMapper.Controls.Add(this.amazonFontSize);
            this.SiteMapper.Controls.Add(this.amazonProductFontSize);
            this.SiteMapper.Controls.Add(this.label15);
            this.SiteMapper.Controls.Add(this.amazonAverageRating);
            this.SiteMapper.Controls.Add(this.amazonCustomerReview);
            this.SiteMapper.Controls.Add(this.amazonReview);
            this.SiteMapper.Controls.Add(this.amazonAvailability);
            this.SiteMapper.Controls.Add(this.label14);
            this.SiteMapper.Controls.Add(this.amazonReleaseDate);
            this.SiteMapper.Controls.Add(this.groupBox4);
            this.SiteMapper.Controls.Add(this.label11);
            this.SiteMapper.Controls.Add(this.label10);
            this.SiteMapper.Controls.Add(this.groupBox3);
            this.SiteMapper.Controls.Add(this.label7);
            this.SiteMapper.Controls.Add(this.amazonID);
            this.SiteMapper.Controls.Add(this.label3);
            this.SiteMapper.Location = new System.Drawing.Point(4, 21);
            this.SiteMapper.Name = "SiteMapper";
            this.SiteMapper.Padding = new System.Windows.Forms.Padding(3);
            this.SiteMapper.Size = new System.Drawing.Size(431, 371);
            this.SiteMapper.TabIndex = 1;
            this.SiteMapper.Text = "Amazon アソシエイト";
            this.SiteMapper.UseVisualStyleBackColor = true;
            // 
            // amazonCreator
            // 
            this.amazonCreator.AutoSize = true;
            this.amazonCreator.Checked = true;
            this.amazonCreator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonCreator.Location = new System.Drawing.Point(9, 348);
            this.amazonCreator.Name = "amazonCreator";
            this.amazonCreator.Size = new System.Drawing.Size(109, 16);
            this.amazonCreator.TabIndex = 35;
            this.amazonCreator.Text = "クリエーターを表示\r\n";
            this.amazonCreator.UseVisualStyleBackColor = true;
            this.amazonCreator.CheckedChanged += new System.EventHandler(this.amazonCreator_CheckedChanged);
            // 
            // amazonTrack
            // 
            this.amazonTrack.AutoSize = true;
            this.amazonTrack.Checked = true;
            this.amazonTrack.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonTrack.Location = new System.Drawing.Point(214, 327);
            this.amazonTrack.Name = "amazonTrack";
            this.amazonTrack.Size = new System.Drawing.Size(112, 16);
            this.amazonTrack.TabIndex = 34;
            this.amazonTrack.Text = "トラック情報を表示\r\n";
            this.amazonTrack.UseVisualStyleBackColor = true;
            this.amazonTrack.CheckedChanged += new System.EventHandler(this.amazonTrack_CheckedChanged);
            // 
            // amazonRelease
            // 
            this.amazonRelease.AutoSize = true;
            this.amazonRelease.Checked = true;
            this.amazonRelease.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonRelease.Location = new System.Drawing.Point(214, 349);
            this.amazonRelease.Name = "amazonRelease";
            this.amazonRelease.Size = new System.Drawing.Size(134, 16);
            this.amazonRelease.TabIndex = 36;
            this.amazonRelease.Text = "画像の回り込みを解除\r\n";
            this.amazonRelease.UseVisualStyleBackColor = true;
            this.amazonRelease.CheckedChanged += new System.EventHandler(this.amazonRelease_CheckedChanged);
            // 
            // amazonView
            // 
            this.amazonView.AutoSize = true;
            this.amazonView.Checked = true;
            this.amazonView.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonView.Location = new System.Drawing.Point(9, 326);
            this.amazonView.Name = "amazonView";
            this.amazonView.Size = new System.Drawing.Size(140, 16);
            this.amazonView.TabIndex = 33;
            this.amazonView.Text = "コピー後プレビューを表示\r\n";
            this.amazonView.UseVisualStyleBackColor = true;
            this.amazonView.CheckedChanged += new System.EventHandler(this.amazonView_CheckedChanged);
            // 
            // amazonSimilar
            // 
            this.amazonSimilar.AutoSize = true;
            this.amazonSimilar.Checked = true;
            this.amazonSimilar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonSimilar.Location = new System.Drawing.Point(214, 304);
            this.amazonSimilar.Name = "amazonSimilar";
            this.amazonSimilar.Size = new System.Drawing.Size(105, 16);
            this.amazonSimilar.TabIndex = 32;
            this.amazonSimilar.Text = "関連商品を表示";
            this.amazonSimilar.UseVisualStyleBackColor = true;
            this.amazonSimilar.CheckedChanged += new System.EventHandler(this.amazonSimilar_CheckedChanged);
            // 
            // amazonListmania
            // 
            this.amazonListmania.AutoSize = true;
            this.amazonListmania.Checked = true;
            this.amazonListmania.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonListmania.Location = new System.Drawing.Point(9, 304);
            this.amazonListmania.Name = "amazonListmania";
            this.amazonListmania.Size = new System.Drawing.Size(108, 16);
            this.amazonListmania.TabIndex = 31;
            this.amazonListmania.Text = "リストマニアを表示";
            this.amazonListmania.UseVisualStyleBackColor = true;
            this.amazonListmania.CheckedChanged += new System.EventHandler(this.amazonListmania_CheckedChanged);
            // 
            // amazonBrowse
            // 
            this.amazonBrowse.AutoSize = true;
            this.amazonBrowse.Checked = true;
            this.amazonBrowse.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonBrowse.Location = new System.Drawing.Point(214, 282);
            this.amazonBrowse.Name = "amazonBrowse";
            this.amazonBrowse.Size = new System.Drawing.Size(93, 16);
            this.amazonBrowse.TabIndex = 30;
            this.amazonBrowse.Text = "ブラウズを表示";
            this.amazonBrowse.UseVisualStyleBackColor = true;
            this.amazonBrowse.CheckedChanged += new System.EventHandler(this.amazonBrowse_CheckedChanged);
            // 
            // amazonProductFontColor
            // 
            this.amazonProductFontColor.FormattingEnabled = true;
            this.amazonProductFontColor.Location = new System.Drawing.Point(214, 176);
            this.amazonProductFontColor.Name = "amazonProductFontColor";
            this.amazonProductFontColor.Size = new System.Drawing.Size(200, 20);
            this.amazonProductFontColor.TabIndex = 22;
            this.amazonProductFontColor.TextChanged += new System.EventHandler(this.amazonProductFontColor_TextChanged);
            // 
            // amazonMaxCharacter
            // 
            this.amazonMaxCharacter.Location = new System.Drawing.Point(214, 213);
            this.amazonMaxCharacter.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.amazonMaxCharacter.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.amazonMaxCharacter.Name = "amazonMaxCharacter";
            this.amazonMaxCharacter.Size = new System.Drawing.Size(201, 19);
            this.amazonMaxCharacter.TabIndex = 24;
            this.amazonMaxCharacter.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.amazonMaxCharacter.ValueChanged += new System.EventHandler(this.amazonMaxCharacter_ValueChanged);
            // 
            // amazonFontSize
            // 
            this.amazonFontSize.Location = new System.Drawing.Point(8, 213);
            this.amazonFontSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.amazonFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.amazonFontSize.Name = "amazonFontSize";
            this.amazonFontSize.Size = new System.Drawing.Size(197, 19);
            this.amazonFontSize.TabIndex = 23;
            this.amazonFontSize.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.amazonFontSize.ValueChanged += new System.EventHandler(this.amazonFontSize_ValueChanged);
            // 
            // amazonProductFontSize
            // 
            this.amazonProductFontSize.Location = new System.Drawing.Point(8, 177);
            this.amazonProductFontSize.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.amazonProductFontSize.Minimum = new decimal(new int[] {
            8,
            0,
            0,
            0});
            this.amazonProductFontSize.Name = "amazonProductFontSize";
            this.amazonProductFontSize.Size = new System.Drawing.Size(197, 19);
            this.amazonProductFontSize.TabIndex = 21;
            this.amazonProductFontSize.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.amazonProductFontSize.ValueChanged += new System.EventHandler(this.amazonProductFontSize_ValueChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(209, 199);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(200, 12);
            this.label15.TabIndex = 22;
            this.label15.Text = "レビューの最大文字数（10 ～ 500 文字）";
            // 
            // amazonAverageRating
            // 
            this.amazonAverageRating.AutoSize = true;
            this.amazonAverageRating.Checked = true;
            this.amazonAverageRating.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonAverageRating.Location = new System.Drawing.Point(9, 282);
            this.amazonAverageRating.Name = "amazonAverageRating";
            this.amazonAverageRating.Size = new System.Drawing.Size(105, 16);
            this.amazonAverageRating.TabIndex = 29;
            this.amazonAverageRating.Text = "平均評価を表示";
            this.amazonAverageRating.UseVisualStyleBackColor = true;
            this.amazonAverageRating.CheckedChanged += new System.EventHandler(this.amazonAverageRating_CheckedChanged);
            // 
            // amazonCustomerReview
            // 
            this.amazonCustomerReview.AutoSize = true;
            this.amazonCustomerReview.Checked = true;
            this.amazonCustomerReview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonCustomerReview.Location = new System.Drawing.Point(214, 260);
            this.amazonCustomerReview.Name = "amazonCustomerReview";
            this.amazonCustomerReview.Size = new System.Drawing.Size(137, 16);
            this.amazonCustomerReview.TabIndex = 28;
            this.amazonCustomerReview.Text = "カスタマーレビューを表示";
            this.amazonCustomerReview.UseVisualStyleBackColor = true;
            this.amazonCustomerReview.CheckedChanged += new System.EventHandler(this.amazonCustomerReview_CheckedChanged);
            // 
            // amazonReview
            // 
            this.amazonReview.AutoSize = true;
            this.amazonReview.Checked = true;
            this.amazonReview.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonReview.Location = new System.Drawing.Point(9, 260);
            this.amazonReview.Name = "amazonReview";
            this.amazonReview.Size = new System.Drawing.Size(92, 16);
            this.amazonReview.TabIndex = 27;
            this.amazonReview.Text = "レビューを表示";
            this.amazonReview.UseVisualStyleBackColor = true;
            this.amazonReview.CheckedChanged += new System.EventHandler(this.amazonReview_CheckedChanged);
            // 
            // amazonAvailability
            // 
            this.amazonAvailability.AutoSize = true;
            this.amazonAvailability.Checked = true;
            this.amazonAvailability.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonAvailability.Location = new System.Drawing.Point(214, 238);
            this.amazonAvailability.Name = "amazonAvailability";
            this.amazonAvailability.Size = new System.Drawing.Size(93, 16);
            this.amazonAvailability.TabIndex = 26;
            this.amazonAvailability.Text = "発送日を表示";
            this.amazonAvailability.UseVisualStyleBackColor = true;
            this.amazonAvailability.CheckedChanged += new System.EventHandler(this.amazonAvailability_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 198);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(159, 12);
            this.label14.TabIndex = 16;
            this.label14.Text = "その他文字サイズ（ 8 ～ 30 px）";
            // 
            // amazonReleaseDate
            // 
            this.amazonReleaseDate.AutoSize = true;
            this.amazonReleaseDate.Checked = true;
            this.amazonReleaseDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.amazonReleaseDate.Location = new System.Drawing.Point(9, 238);
            this.amazonReleaseDate.Name = "amazonReleaseDate";
            this.amazonReleaseDate.Size = new System.Drawing.Size(93, 16);
            this.amazonReleaseDate.TabIndex = 25;
            this.amazonReleaseDate.Text = "発売日を表示";
            this.amazonReleaseDate.UseVisualStyleBackColor = true;
            this.amazonReleaseDate.CheckedChanged += new System.EventHandler(this.amazonReleaseDate_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.amazonFrameBackColor);
            this.groupBox4.Controls.Add(this.amazonFrameColor);
            this.groupBox4.Controls.Add(this.amazonFrameWidth);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Location = new System.Drawing.Point(6, 58);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(419, 100);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "枠";
            // 
            // amazonFrameBackColor
            // 
            this.amazonFrameBackColor.FormattingEnabled = true;
            this.amazonFrameBackColor.Location = new System.Drawing.Point(208, 29);
            this.amazonFrameBackColor.Name = "amazonFrameBackColor";
            this.amazonFrameBackColor.Size = new System.Drawing.Size(201, 20);
            this.amazonFrameBackColor.TabIndex = 18;
            this.amazonFrameBackColor.TextChanged += new System.EventHandler(this.amazonFrameBackColor_TextChanged);
            // 
            // amazonFrameColor
            // 
            this.amazonFrameColor.FormattingEnabled = true;
            this.amazonFrameColor.Location = new System.Drawing.Point(5, 29);
            this.amazonFrameColor.Name = "amazonFrameColor";
            this.amazonFrameColor.Size = new System.Drawing.Size(197, 20);
            this.amazonFrameColor.TabIndex = 17;
            this.amazonFrameColor.TextChanged += new System.EventHandler(this.amazonFrameColor_TextChanged);
            // 
            // amazonFrameWidth
            // 
            this.amazonFrameWidth.Location = new System.Drawing.Point(5, 68);
            this.amazonFrameWidth.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.amazonFrameWidth.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.amazonFrameWidth.Name = "amazonFrameWidth";
            this.amazonFrameWidth.Size = new System.Drawing.Size(197, 19);
            this.amazonFrameWidth.TabIndex = 19;
            this.amazonFrameWidth.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.amazonFrameWidth.ValueChanged += new System.EventHandler(this.amazonFrameWidth_ValueChanged);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(208, 65);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(201, 23);
            this.button6.TabIndex = 20;
            this.button6.Text = "色の作成（クリップボードへ）";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(208, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(51, 12);
            this.label13.TabIndex = 16;
            this.label13.Text = "枠内の色";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(51, 12);
            this.label12.TabIndex = 14;
            this.label12.Text = "枠線の色";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 52);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(313, 12);
            this.label8.TabIndex = 12;
            this.label8.Text = "横幅（100 ～ 500 px） ※ 500 の場合、幅は 100% になります。  ";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(214, 161);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "商品名の色";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(9, 161);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(164, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "商品名文字サイズ（ 8 ～ 30 px）";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.amazonSmall);
            this.groupBox3.Controls.Add(this.amazonMedium);
            this.groupBox3.Controls.Add(this.amazonLarge);
            this.groupBox3.Location = new System.Drawing.Point(216, 11);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(209, 41);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "画像選択";
            // 
            // amazonSmall
            // 
            this.amazonSmall.AutoSize = true;
            this.amazonSmall.Location = new System.Drawing.Point(88, 18);
            this.amazonSmall.Name = "amazonSmall";
            this.amazonSmall.Size = new System.Drawing.Size(35, 16);
            this.amazonSmall.TabIndex = 16;
            this.amazonSmall.Text = "小";
            this.amazonSmall.UseVisualStyleBackColor = true;
            this.amazonSmall.CheckedChanged += new System.EventHandler(this.amazonLarge_CheckedChanged);
            // 
            // amazonMedium
            // 
            this.amazonMedium.AutoSize = true;
            this.amazonMedium.Checked = true;
            this.amazonMedium.Location = new System.Drawing.Point(47, 18);
            this.amazonMedium.Name = "amazonMedium";
            this.amazonMedium.Size = new System.Drawing.Size(35, 16);
            this.amazonMedium.TabIndex = 15;
            this.amazonMedium.TabStop = true;
            this.amazonMedium.Text = "中";
            this.amazonMedium.UseVisualStyleBackColor = true;
            this.amazonMedium.CheckedChanged += new System.EventHandler(this.amazonLarge_CheckedChanged);
            // 
            // amazonLarge
            // 
            this.amazonLarge.AutoSize = true;
            this.amazonLarge.Location = new System.Drawing.Point(6, 18);
            this.amazonLarge.Name = "amazonLarge";
            this.amazonLarge.Size = new System.Drawing.Size(35, 16);
            this.amazonLarge.TabIndex = 14;
            this.amazonLarge.Text = "大";
            this.amazonLarge.UseVisualStyleBackColor = true;
            this.amazonLarge.CheckedChanged += new System.EventHandler(this.amazonLarge_CheckedChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(86, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(79, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "例：abcdrfg-22";
            // 
            // amazonID
            // 
            this.amazonID.Location = new System.Drawing.Point(11, 28);
            this.amazonID.Name = "amazonID";
            this.amazonID.Size = new System.Drawing.Size(197, 19);
            this.amazonID.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "アソシエイト ID";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.domainMaxCount);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.domainMessage);
            this.tabPage1.Controls.Add(this.domainClear);
            this.tabPage1.Controls.Add(this.domainAppend);
            this.tabPage1.Controls.Add(this.domainName);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.domainBox);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(431, 371);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Domain Popularity";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // domainMaxCount
            // 
            this.domainMaxCount.Location = new System.Drawing.Point(14, 196);
            this.domainMaxCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.domainMaxCount.Name = "domainMaxCount";
            this.domainMaxCount.Size = new System.Drawing.Size(120, 19);
            this.domainMaxCount.TabIndex = 41;
            this.domainMaxCount.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 181);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(188, 12);
            this.label17.TabIndex = 7;
            this.label17.Text = "データの保存アイテム数（1 ～ 100 個）";
            // 
            // domainMessage
            // 
            this.domainMessage.AutoSize = true;
            this.domainMessage.Location = new System.Drawing.Point(184, 14);
            this.domainMessage.Name = "domainMessage";
            this.domainMessage.Size = new System.Drawing.Size(0, 12);
            this.domainMessage.TabIndex = 6;
            // 
            // domainClear
            // 
            this.domainClear.Enabled = false;
            this.domainClear.Location = new System.Drawing.Point(303, 57);
            this.domainClear.Name = "domainClear";
            this.domainClear.Size = new System.Drawing.Size(114, 23);
            this.domainClear.TabIndex = 40;
            this.domainClear.Text = "削除";
            this.domainClear.UseVisualStyleBackColor = true;
            this.domainClear.Click += new System.EventHandler(this.domainClear_Click);
            // 
            // domainAppend
            // 
            this.domainAppend.Location = new System.Drawing.Point(302, 27);
            this.domainAppend.Name = "domainAppend";
            this.domainAppend.Size = new System.Drawing.Size(115, 23);
            this.domainAppend.TabIndex = 38;
            this.domainAppend.Text = "追加";
            this.domainAppend.UseVisualStyleBackColor = true;
            this.domainAppend.Click += new System.EventHandler(this.domainAppend_Click);
            // 
            // domainName
            // 
            this.domainName.Location = new System.Drawing.Point(57, 29);
            this.domainName.MaxLength = 100;
            this.domainName.Name = "domainName";
            this.domainName.Size = new System.Drawing.Size(239, 19);
            this.domainName.TabIndex = 37;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 32);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 12);
            this.label16.TabIndex = 2;
            this.label16.Text = "http://";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(166, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "ドメイン名登録（最大登録数：10）";
            // 
            // domainBox
            // 
            this.domainBox.FormattingEnabled = true;
            this.domainBox.ItemHeight = 12;
            this.domainBox.Location = new System.Drawing.Point(14, 54);
            this.domainBox.Name = "domainBox";
            this.domainBox.Size = new System.Drawing.Size(282, 124);
            this.domainBox.TabIndex = 39;
            this.domainBox.SelectedIndexChanged += new System.EventHandler(this.domainBox_SelectedIndexChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(214, 414);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 42;
            this.button3.Text = "OK";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button4.Location = new System.Drawing.Point(376, 414);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 44;
            this.button4.Text = "キャンセル";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(295, 414);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(75, 23);
            this.button5.TabIndex = 43;
            this.button5.Text = "適用";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Option
            // 
            this.AcceptButton = this.button3;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button4;
            this.ClientSize = new System.Drawing.Size(461, 444);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Option";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SiteMapper オプション";
            this.Load += new System.EventHandler(this.Option_Load);
            this.tabControl1.ResumeLayout(false);
            this.GoogleSitemaps.ResumeLayout(false);
            this.GoogleSitemaps.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.SiteMapper.ResumeLayout(false);
            this.SiteMapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amazonMaxCharacter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amazonFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amazonProductFontSize)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.amazonFrameWidth)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.domainMaxCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
