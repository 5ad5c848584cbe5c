namespace Render
{
    /// <summary>
    /// The game's log, written through Unity's console.
    /// </summary>
    public static class LogLog
    {
        public static void Debug(object message)
        {
            UnityEngine.Debug.Log(message);
        }

        public static void Error(object message)
        {
            UnityEngine.Debug.LogError(message);
        }
    }
}
