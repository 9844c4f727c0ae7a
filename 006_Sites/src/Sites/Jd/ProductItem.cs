/*
 * Describes one product with ten string properties (name, code, brand, URL, seller and seller URL,
 * shop, title, price, sales count) and a fixed MaxPageSize of 10. Each property reads and writes
 * its own backing field with no validation or conversion, so values stay as the text they were
 * given. The other private fields are not exposed through any property.
 */
namespace Sites.Jd {
    public class ProductItem
    {
        private EShopStats.App.SiteSpider spider;
        private string baseUrl;
        private string content;
        private Lv.Database.SQLite db;
        private EShopStats.App.CrawlRequest request;
        private int pageIndex;
        private string name;
        private string code;
        private string brand;
        private string url;
        private string seller;
        private string sellerUrl;
        private string shop;
        private string title;
        private string price;
        private string salesCount;

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Code is free text; nothing here checks that it is unique or non-empty.
        /// </summary>
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }

        public string Brand
        {
            get
            {
                return brand;
            }
            set
            {
                brand = value;
            }
        }

        public string Url
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }

        public string Seller
        {
            get
            {
                return seller;
            }
            set
            {
                seller = value;
            }
        }

        /// <summary>
        /// Stored separately from Url, so a product link and its seller's link can differ.
        /// </summary>
        public string SellerUrl
        {
            get
            {
                return sellerUrl;
            }
            set
            {
                sellerUrl = value;
            }
        }

        public string Shop
        {
            get
            {
                return shop;
            }
            set
            {
                shop = value;
            }
        }

        public string Title
        {
            get
            {
                return title;
            }
            set
            {
                title = value;
            }
        }

        /// <summary>
        /// Price and SalesCount are strings, so turning them into numbers, and handling blank or
        /// odd text, falls to the code that reads them.
        /// </summary>
        public string Price
        {
            get
            {
                return price;
            }
            set
            {
                price = value;
            }
        }

        public string SalesCount
        {
            get
            {
                return salesCount;
            }
            set
            {
                salesCount = value;
            }
        }

        /// <summary>
        /// Returns the literal 10 on every call and has no setter, so the value can only change by
        /// editing this getter.
        /// </summary>
        public int MaxPageSize
        {
            get
            {
                return 10;
            }
        }
    }
}
