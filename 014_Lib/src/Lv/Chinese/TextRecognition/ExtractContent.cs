namespace Lv.Chinese.TextRecognition
{
    /// <summary>
    /// Finds the main text of a page.
    /// </summary>
    public class ExtractContent
    {
    }

    /// <summary>
    /// The kind of a page: a list or a content page.
    /// </summary>
    public class PageType
    {
    }

    /// <summary>
    /// What a text recognition returns.
    /// </summary>
    public class CodeReturnType
    {
    }
}
