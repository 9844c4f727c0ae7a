using System.Xml;

namespace Super.Parse
{
    /// <summary>
    /// A parse job, read from its XML element or new.
    /// </summary>
    public class SuperJob
    {
        public XmlElement Element;
        public int Id;

        public SuperJob(XmlElement element)
        {
            Element = element;
        }

        public SuperJob(int id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// A parse job's run.
    /// </summary>
    public class RunJob
    {
    }
}
