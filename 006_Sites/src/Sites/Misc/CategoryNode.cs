using System.Collections.Generic;
using System.Data.SqlClient;
using Lv.Database;
using System.IO;
using System.Web;
using Lv.Http;
using EShopStats.App;

namespace Sites.Misc
{
    /// <summary>
    /// Models one node of a category tree: a name, a code and a path, plus child nodes of the same
    /// type that make the tree recursive. The public properties wrap only those four values. The
    /// spider, url, html, db, request and depth fields stay private with no accessor here.
    /// </summary>
    public class CategoryNode
    {
        #region 字段
        SiteSpider spider;
        string url;
        string html;
        SQLite db;
        CrawlRequest request;
        int depth;
        string _name;
        string _code;
        string _path;
        List<CategoryNode> _children;
        #endregion

        #region 属性
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        public string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        /// <summary>
        /// Children is null until assigned, so a leaf may report null rather than an empty list,
        /// and callers walking the tree must check for that.
        /// </summary>
        public List<CategoryNode> Children
        {
            get { return _children; }
            set { _children = value; }
        }
        #endregion
    }
}
