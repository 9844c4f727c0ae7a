/*
 * Simplified Chinese overrides of ResourceStringsBase. Each getter returns a fixed literal for
 * About, New or Edit, so the text comes from code and not from resource files.
 */
namespace LocalizedStrings
{
    /// <summary>
    /// 简体中文
    /// </summary>
    internal class ChineseStrings : ResourceStringsBase
    {
        public override string About
        {
            get { string str = "关于"; return str; }
        }
        public override string New
        {
            get { string str = "新建"; return str; }
        }
        public override string Edit
        {
            get { string str = "编辑"; return str; }
        }
    }
}
