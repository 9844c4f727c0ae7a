namespace EShopStats.App
{
    /// <summary>
    /// A shop's search page: its start address, the name of its search form's submit control and
    /// of the keyword box.
    /// </summary>
    public abstract class SiteParser
    {
        public abstract string SiteUrl { get; }
        public abstract string SubmitButton { get; }
        public abstract string InputName { get; }

        /// <summary>
        /// Works out the addresses to collect; a shop whose descriptor holds no search logic
        /// leaves it as it is.
        /// </summary>
        public virtual void GetUrl()
        {
        }
    }

    /// <summary>
    /// The spider that collects a shop's search results.
    /// </summary>
    public class SiteSpider
    {
    }
}
