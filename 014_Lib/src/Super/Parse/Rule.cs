namespace Super.Parse
{
    /// <summary>
    /// A job's rule for taking one label's value from a page.
    /// </summary>
    public class Rule
    {
    }
}
