/*
 * Holds one name and its value as a settable pair, both set at construction, with no other
 * behaviour.
 */
namespace KuaiPan.Client
{
    internal class NameValuePair
    {
        public string Name
        {
            get;
            set;
        }
        public string Value
        {
            get;
            set;
        }

        public NameValuePair(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
