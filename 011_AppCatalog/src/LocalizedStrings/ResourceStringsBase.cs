namespace LocalizedStrings
{
    /// <summary>
    /// The texts of the platform's commands in one language.
    /// </summary>
    public abstract class ResourceStringsBase
    {
        public abstract string About { get; }
        public abstract string New { get; }
        public abstract string Edit { get; }
    }
}
