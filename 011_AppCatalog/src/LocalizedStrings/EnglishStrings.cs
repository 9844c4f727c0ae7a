/*
 * English overrides of ResourceStringsBase. Each getter returns a fixed literal for About, New or
 * Edit, with the same property set as the Chinese class.
 */
namespace LocalizedStrings
{
    /// <summary>
    /// 英文
    /// </summary>
    public class EnglishStrings : ResourceStringsBase
    {
        public override string About
        {
            get { string str = "About"; return str; }
        }
        public override string New
        {
            get { string str = "New"; return str; }
        }
        public override string Edit
        {
            get { string str = "Edit"; return str; }
        }
    }
}
