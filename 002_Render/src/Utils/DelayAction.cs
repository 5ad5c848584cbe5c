namespace Render.Utils
{
    /// <summary>
    /// The value type of LocalDb's table by file name; it holds nothing.
    /// </summary>
    public class DelayAction
    {
    }
}
