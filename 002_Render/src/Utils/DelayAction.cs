namespace Render.Utils
{
    /// <summary>
    /// A delayed write of one LocalDb file; LocalDb keeps a table of them by file name.
    /// </summary>
    public class DelayAction
    {
    }
}
