/*
 * Represents one node of a tree. Each node carries display text, a value, a tooltip and an icon
 * string, plus a Children list of further Node objects, so the tree can be any depth. No member
 * walks the tree or links a child back to its parent.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Lv;
using Lv.Database;
using Lv.Http;

namespace Sites.Yihaodian
{
    public class Node
    {
        HttpProc http;

        EShopStats.App.SiteSpider spider;

        string url;

        string html;

        SQLite database;

        EShopStats.App.CrawlRequest request;

        int count;

        string text;

        string value;

        string tooltip;

        string icon;

        List<Node> children;
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        public string Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // this.value names the field, and the bare value is the setter's implicit
                // parameter, so dropping "this." would assign the parameter to itself.
                this.value = value;
            }
        }

        public string Tooltip
        {
            get
            {
                return this.tooltip;
            }
            set
            {
                this.tooltip = value;
            }
        }

        public string Icon
        {
            get
            {
                return this.icon;
            }
            set
            {
                this.icon = value;
            }
        }

        public List<Node> Children
        {
            get
            {
                return this.children;
            }
            // Replaces the entire list reference. The getter returns that same list, so adding to
            // it changes this node's children directly.
            set
            {
                this.children = value;
            }
        }
    }
}
