namespace Lv.ImageWater
{
    /// <summary>
    /// The watermark a job puts on the images it downloads.
    /// </summary>
    public class ImageWater
    {
    }
}
