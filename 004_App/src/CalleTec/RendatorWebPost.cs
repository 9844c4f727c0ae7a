using System.Collections.Generic;
using System.Windows.Forms;
using LorlaLor;
using LorlaLor.Table;
using CalleTec.Parse;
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

    }
}
