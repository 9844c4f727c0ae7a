using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using LorlaLor;
using LorlaLor.Table;
using CalleTec.Old;
using Lv.Http;

namespace CalleTec
{
    public partial class RendatorWebPost : Form
    {

        /// <summary>
        /// InitializeComponent must run first so all designer controls exist before anything
        /// touches them.
        /// </summary>
        public RendatorWebPost()
        {
            InitializeComponent();
        }

        #region 对外接口
        /// <summary>
        /// Public fields the caller fills in before showing the form. This class does not
        /// initialise them, so they start as null.
        /// </summary>
        public JobWebPost JobWebPost;
        public List<KeyValuePair<string, string>> FormFields;
        #endregion

        #region RendatorWebPost 类型声明
        private string currentUrl;
        private WebPost webPost;
        #endregion

        /// <summary>
        /// The page the rule is made on; the dialog shows it as its title.
        /// </summary>
        public string CurrentUrl
        {
            get { return currentUrl; }
            set
            {
                currentUrl = value;
                Text = value;
            }
        }

        /// <summary>
        /// Fills the field list from FormFields and the rule boxes from JobWebPost.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FormFields != null)
            {
                foreach (KeyValuePair<string, string> field in FormFields)
                {
                    fieldComboBox.Items.Add(field.Key);
                }
            }
            if (JobWebPost != null)
            {
                fieldComboBox.Text = JobWebPost.Field;
                regexTextBox.Text = JobWebPost.Regex;
                nextPageRegexTextBox.Text = JobWebPost.NextPageRegex;
            }
        }

        private string Fetch(string url)
        {
            HttpProc http = new HttpProc();
            http.Address = url;
            http.Proc();
            return http.ResHtml;
        }

        /// <summary>
        /// The regex's matches in the page: each match's first group, or the match when it has none.
        /// </summary>
        private List<string> Matches(string html)
        {
            List<string> values = new List<string>();
            foreach (Match match in Regex.Matches(html, regexTextBox.Text))
            {
                values.Add(match.Groups.Count > 1 ? match.Groups[1].Value : match.Value);
            }
            return values;
        }

        /// <summary>
        /// Collects the current page's matches, then those of each page a result links to by the
        /// next-page regex (one level), into the result list and its counts.
        /// </summary>
        private void Collect()
        {
            List<string> values = Matches(Fetch(currentUrl));
            int pages = 1;
            Regex nextPage = new Regex(nextPageRegexTextBox.Text);
            foreach (string value in values.ToArray())
            {
                if (nextPageRegexTextBox.Text != "" && nextPage.IsMatch(value))
                {
                    values.AddRange(Matches(Fetch(value)));
                    pages++;
                }
            }
            resultListBox.Items.Clear();
            foreach (string value in values)
            {
                resultListBox.Items.Add(new KeyValuePair<string, string>(fieldComboBox.Text, value));
            }
            ShowCounts(pages);
            tabControl.SelectedTab = resultTabPage;
        }

        private void ShowCounts(int pages)
        {
            dataCountLabel.Text = "数据:" + resultListBox.Items.Count;
            pageCountLabel.Text = "页数:" + pages;
        }

        /// <summary>
        /// Keeps the edited rule in JobWebPost.
        /// </summary>
        private void KeepRule()
        {
            if (JobWebPost == null)
            {
                JobWebPost = new JobWebPost();
            }
            JobWebPost.Field = fieldComboBox.Text;
            JobWebPost.Regex = regexTextBox.Text;
            JobWebPost.NextPageRegex = nextPageRegexTextBox.Text;
        }

        private void crawlSiteButton_Click(object sender, EventArgs e)
        {
            Collect();
        }

        private void saveWithoutRecrawlButton_Click(object sender, EventArgs e)
        {
            KeepRule();
            DialogResult = DialogResult.OK;
        }

        private void saveAndRecrawlButton_Click(object sender, EventArgs e)
        {
            KeepRule();
            Collect();
        }

        /// <summary>
        /// Shows the rule settings; with a field chosen and no regex yet, writes one that takes
        /// that form field's value from the page.
        /// </summary>
        private void ruleSettingsButton_Click(object sender, EventArgs e)
        {
            if (regexTextBox.Text == "" && fieldComboBox.Text != "")
            {
                regexTextBox.Text = "name=\"" + Regex.Escape(fieldComboBox.Text) + "\"[^>]*value=\"([^\"]*)\"";
            }
            tabControl.SelectedTab = ruleTabPage;
        }

        /// <summary>
        /// Adds the chosen field with its own value in FormFields to the results.
        /// </summary>
        private void customDataButton_Click(object sender, EventArgs e)
        {
            if (FormFields == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> field in FormFields)
            {
                if (field.Key == fieldComboBox.Text)
                {
                    resultListBox.Items.Add(field);
                }
            }
            dataCountLabel.Text = "数据:" + resultListBox.Items.Count;
            tabControl.SelectedTab = resultTabPage;
        }

    }
}
