using System.Windows.Forms;
using LorlaLor;
using LorlaLor.Table;
namespace CalleTec
{
    partial class RendatorWebPost
    {
        #region System.Windows.Forms.Form 重写方法
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.resultTabPage = new System.Windows.Forms.TabPage();
            this.resultListBox = new System.Windows.Forms.ListBox();
            this.ruleTabPage = new System.Windows.Forms.TabPage();
            this.pageCountLabel = new System.Windows.Forms.Label();
            this.nextPageGroupBox = new System.Windows.Forms.GroupBox();
            this.nextPageRegexLabel = new System.Windows.Forms.Label();
            this.nextPageRegexTextBox = new System.Windows.Forms.TextBox();
            this.regexLabel = new System.Windows.Forms.Label();
            this.regexTextBox = new System.Windows.Forms.TextBox();
            this.fieldComboBox = new System.Windows.Forms.ComboBox();
            this.crawlSiteButton = new System.Windows.Forms.Button();
            this.saveWithoutRecrawlButton = new System.Windows.Forms.Button();
            this.saveAndRecrawlButton = new System.Windows.Forms.Button();
            this.ruleSettingsButton = new System.Windows.Forms.Button();
            this.customDataButton = new System.Windows.Forms.Button();
            this.dataCountLabel = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.resultTabPage.SuspendLayout();
            this.ruleTabPage.SuspendLayout();
            this.nextPageGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.resultTabPage);
            this.tabControl.Controls.Add(this.ruleTabPage);
            this.tabControl.Location = new System.Drawing.Point(-1, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(504, 537);
            this.tabControl.TabIndex = 19;
            // 
            // resultTabPage
            // 
            this.resultTabPage.Controls.Add(this.resultListBox);
            this.resultTabPage.Location = new System.Drawing.Point(4, 22);
            this.resultTabPage.Name = "resultTabPage";
            this.resultTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.resultTabPage.Size = new System.Drawing.Size(496, 511);
            this.resultTabPage.TabIndex = 0;
            this.resultTabPage.Text = "已鉴别数据";
            this.resultTabPage.UseVisualStyleBackColor = true;
            // 
            // resultListBox
            // 
            this.resultListBox.DisplayMember = "Value";
            this.resultListBox.FormattingEnabled = true;
            this.resultListBox.HorizontalScrollbar = true;
            this.resultListBox.ItemHeight = 12;
            this.resultListBox.Location = new System.Drawing.Point(3, 3);
            this.resultListBox.Name = "resultListBox";
            this.resultListBox.Size = new System.Drawing.Size(490, 505);
            this.resultListBox.TabIndex = 1;
            // 
            // ruleTabPage
            // 
            this.ruleTabPage.Controls.Add(this.dataCountLabel);
            this.ruleTabPage.Controls.Add(this.pageCountLabel);
            this.ruleTabPage.Controls.Add(this.nextPageGroupBox);
            this.ruleTabPage.Location = new System.Drawing.Point(4, 22);
            this.ruleTabPage.Name = "ruleTabPage";
            this.ruleTabPage.Size = new System.Drawing.Size(496, 511);
            this.ruleTabPage.TabIndex = 1;
            this.ruleTabPage.Text = "采集规则设置";
            this.ruleTabPage.UseVisualStyleBackColor = true;
            // 
            // pageCountLabel
            // 
            this.pageCountLabel.AutoSize = true;
            this.pageCountLabel.Location = new System.Drawing.Point(91, 477);
            this.pageCountLabel.Name = "pageCountLabel";
            this.pageCountLabel.Size = new System.Drawing.Size(0, 12);
            this.pageCountLabel.TabIndex = 19;
            // 
            // nextPageGroupBox
            // 
            this.nextPageGroupBox.Controls.Add(this.nextPageRegexLabel);
            this.nextPageGroupBox.Controls.Add(this.nextPageRegexTextBox);
            this.nextPageGroupBox.Controls.Add(this.regexLabel);
            this.nextPageGroupBox.Controls.Add(this.regexTextBox);
            this.nextPageGroupBox.Controls.Add(this.fieldComboBox);
            this.nextPageGroupBox.Location = new System.Drawing.Point(22, 151);
            this.nextPageGroupBox.Name = "nextPageGroupBox";
            this.nextPageGroupBox.Size = new System.Drawing.Size(450, 196);
            this.nextPageGroupBox.TabIndex = 18;
            this.nextPageGroupBox.TabStop = false;
            this.nextPageGroupBox.Text = "nextpage为当前结果集内数据，目前不支持多层嵌套";
            // 
            // nextPageRegexLabel
            // 
            this.nextPageRegexLabel.AutoSize = true;
            this.nextPageRegexLabel.Location = new System.Drawing.Point(36, 145);
            this.nextPageRegexLabel.Name = "nextPageRegexLabel";
            this.nextPageRegexLabel.Size = new System.Drawing.Size(137, 12);
            this.nextPageRegexLabel.TabIndex = 14;
            this.nextPageRegexLabel.Text = "nextpage正则表达式:";
            // 
            // nextPageRegexTextBox
            // 
            this.nextPageRegexTextBox.Location = new System.Drawing.Point(35, 164);
            this.nextPageRegexTextBox.Multiline = true;
            this.nextPageRegexTextBox.Name = "nextPageRegexTextBox";
            this.nextPageRegexTextBox.Size = new System.Drawing.Size(396, 20);
            this.nextPageRegexTextBox.TabIndex = 17;
            this.nextPageRegexTextBox.Text = "^http://[\\w+\\.]+[^\\s]+";
            // 
            // regexLabel
            // 
            this.regexLabel.AutoSize = true;
            this.regexLabel.Location = new System.Drawing.Point(33, 80);
            this.regexLabel.Name = "regexLabel";
            this.regexLabel.Size = new System.Drawing.Size(53, 12);
            this.regexLabel.TabIndex = 1;
            this.regexLabel.Text = "正则表达";
            // 
            // regexTextBox
            // 
            this.regexTextBox.Location = new System.Drawing.Point(35, 97);
            this.regexTextBox.Multiline = true;
            this.regexTextBox.Name = "regexTextBox";
            this.regexTextBox.Size = new System.Drawing.Size(396, 40);
            this.regexTextBox.TabIndex = 3;
            // 
            // fieldComboBox
            // 
            this.fieldComboBox.FormattingEnabled = true;
            this.fieldComboBox.Location = new System.Drawing.Point(35, 16);
            this.fieldComboBox.Name = "fieldComboBox";
            this.fieldComboBox.Size = new System.Drawing.Size(396, 20);
            this.fieldComboBox.TabIndex = 13;
            // 
            // crawlSiteButton
            // 
            this.crawlSiteButton.Location = new System.Drawing.Point(178, 352);
            this.crawlSiteButton.Name = "crawlSiteButton";
            this.crawlSiteButton.Size = new System.Drawing.Size(167, 35);
            this.crawlSiteButton.TabIndex = 27;
            this.crawlSiteButton.Text = "采集整个网站";
            this.crawlSiteButton.UseVisualStyleBackColor = true;
            this.crawlSiteButton.Click += new System.EventHandler(this.crawlSiteButton_Click);
            // 
            // saveWithoutRecrawlButton
            // 
            this.saveWithoutRecrawlButton.Location = new System.Drawing.Point(353, 476);
            this.saveWithoutRecrawlButton.Name = "saveWithoutRecrawlButton";
            this.saveWithoutRecrawlButton.Size = new System.Drawing.Size(119, 25);
            this.saveWithoutRecrawlButton.TabIndex = 25;
            this.saveWithoutRecrawlButton.Text = "修改但不重新采集";
            this.saveWithoutRecrawlButton.UseVisualStyleBackColor = true;
            this.saveWithoutRecrawlButton.Click += new System.EventHandler(this.saveWithoutRecrawlButton_Click);
            // 
            // saveAndRecrawlButton
            // 
            this.saveAndRecrawlButton.Location = new System.Drawing.Point(178, 476);
            this.saveAndRecrawlButton.Name = "saveAndRecrawlButton";
            this.saveAndRecrawlButton.Size = new System.Drawing.Size(167, 25);
            this.saveAndRecrawlButton.TabIndex = 24;
            this.saveAndRecrawlButton.Text = "采集当前数据修改并重新采集";
            this.saveAndRecrawlButton.UseVisualStyleBackColor = true;
            this.saveAndRecrawlButton.Click += new System.EventHandler(this.saveAndRecrawlButton_Click);
            // 
            // ruleSettingsButton
            // 
            this.ruleSettingsButton.Location = new System.Drawing.Point(353, 401);
            this.ruleSettingsButton.Name = "ruleSettingsButton";
            this.ruleSettingsButton.Size = new System.Drawing.Size(119, 35);
            this.ruleSettingsButton.TabIndex = 29;
            this.ruleSettingsButton.Text = "生成规则/其他设置";
            this.ruleSettingsButton.UseVisualStyleBackColor = true;
            this.ruleSettingsButton.Click += new System.EventHandler(this.ruleSettingsButton_Click);
            // 
            // customDataButton
            // 
            this.customDataButton.Location = new System.Drawing.Point(2, 401);
            this.customDataButton.Name = "customDataButton";
            this.customDataButton.Size = new System.Drawing.Size(164, 35);
            this.customDataButton.TabIndex = 28;
            this.customDataButton.Text = "自定义数据";
            this.customDataButton.UseVisualStyleBackColor = true;
            this.customDataButton.Click += new System.EventHandler(this.customDataButton_Click);
            // 
            // dataCountLabel
            // 
            this.dataCountLabel.AutoSize = true;
            this.dataCountLabel.Location = new System.Drawing.Point(91, 446);
            this.dataCountLabel.Name = "dataCountLabel";
            this.dataCountLabel.Size = new System.Drawing.Size(0, 12);
            this.dataCountLabel.TabIndex = 19;
            // 
            // RendatorWebPost
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.ClientSize = new System.Drawing.Size(502, 538);
            this.Controls.Add(this.crawlSiteButton);
            this.Controls.Add(this.saveWithoutRecrawlButton);
            this.Controls.Add(this.saveAndRecrawlButton);
            this.Controls.Add(this.ruleSettingsButton);
            this.Controls.Add(this.customDataButton);
            this.Controls.Add(this.tabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RendatorWebPost";
            this.ShowInTaskbar = false;
            this.Text = "当前网址";
            this.tabControl.ResumeLayout(false);
            this.resultTabPage.ResumeLayout(false);
            this.ruleTabPage.ResumeLayout(false);
            this.ruleTabPage.PerformLayout();
            this.nextPageGroupBox.ResumeLayout(false);
            this.nextPageGroupBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage resultTabPage;
        private ListBox resultListBox;
        private TabPage ruleTabPage;
        private Label pageCountLabel;
        private GroupBox nextPageGroupBox;
        private Label nextPageRegexLabel;
        private TextBox nextPageRegexTextBox;
        private Label regexLabel;
        private TextBox regexTextBox;
        private ComboBox fieldComboBox;
        private Button crawlSiteButton;
        private Button saveWithoutRecrawlButton;
        private Button saveAndRecrawlButton;
        private Button ruleSettingsButton;
        private Button customDataButton;
        private Label dataCountLabel;
        #endregion

    }
}
