/*
 * AlibabaSearch supplies SiteParser with fixed strings for the search entry URL, the submit button
 * name and the query input name, and takes a keyword through a write-only property.
 */
using EShopStats.App;

namespace SearchProviders
{
    internal class ProviderRegistry
    {
    }

    public class AlibabaSearch : SiteParser
    {
        private string keyword;

        //搜索入口
        public override string SiteUrl
        {
            get { return "http://search.china.alibaba.com"; }
        }

        public override string SubmitButton
        {
            get { return "search"; }
        }

        // input 名称
        public override string InputName
        {
            get { return "q"; }
        }

        /// <summary>
        /// Write-only: the keyword can be set but not read back from outside.
        /// </summary>
        public string Keyword
        {
            set { this.keyword = value; }
        }

        public override void GetUrl()
        {
        }

        public int GetResultCount()
        {
            return 0;
        }
    }
}
