/*
 * Holds one catalog product's fields in public fields and formats them into a one-line
 * comma-separated text summary.
 */
namespace AppCatalog
{
    using System;

    public class ProductInfo
    {
        public string Describe(bool withInformation)
        {
            // The information segment carries its own leading comma, so when it is omitted the
            // summary ends right after IsForbidden.
            string str = withInformation ? ",Infomation:" + this.Information : "";
            // Description and Status are not part of the summary.
            return string.Format("Name:{0},Version:{1},NeedRegister:{2},IsForbidden:{3}{4}", new object[] { this.Name, this.Version, this.NeedRegister.ToString(), this.IsForbidden.ToString(), str });
        }

        public string Name = "";

        public string Version = "";

        public string Information = "";

        public string Description = "";

        public bool NeedRegister = false;

        public ItemState Status = ItemState.Active;

        public bool IsForbidden = false;
    }
}
