/*
 * Profiling hooks whose BeginSample and EndSample bodies are empty, so calls to them have no
 * effect.
 */
namespace Render.Utils
{
	public static class ProfilerSample
	{
		public static bool EnableProfilerSample = true;
		public static bool EnableFormatStringOutput = true;

		public static void BeginSample(string name)
		{
		}

		public static void BeginSample(string formatName, params object[] args)
		{
		}

		public static void EndSample()
		{
		}
	}
}
