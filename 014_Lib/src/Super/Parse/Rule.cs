namespace Super.Parse
{
    /// <summary>
    /// A job's rule for taking one label's value from a page; Name is the label, and the column
    /// of the job's content table that holds its values.
    /// </summary>
    public class Rule
    {
        public string Name;
    }
}
