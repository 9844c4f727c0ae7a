/*
 * A serializable description of one resource: title, address, tag, remark and an enabled flag. The
 * constructor sets all five together, with no validation or defaults.
 */
using System;

namespace CloudModels
{
    [Serializable]
    public class ResourceInfo
    {
        public string Title;
        public string Address;
        public string Tag;
        public string Remark;
        public bool IsEnabled;

        public ResourceInfo(string title, string address, string tag, string remark, bool isEnabled)
        {
            Title = title;
            Address = address;
            Tag = tag;
            Remark = remark;
            IsEnabled = isEnabled;
        }
    }
}
