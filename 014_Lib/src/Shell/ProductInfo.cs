namespace Shell
{
    /// <summary>
    /// The platform's version, as written to PlatformVersion.txt.
    /// </summary>
    public static class ProductInfo
    {
        public static string VersionNumber
        {
            get { return typeof(ProductInfo).Assembly.GetName().Version.ToString(); }
        }

        public static string BuildName = "Standard";
    }
}
