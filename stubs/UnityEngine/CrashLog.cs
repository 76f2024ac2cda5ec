// Plain stand-in for Unity crash reporting (UnityEngine.CrashLog): no network; Init records the project id.
namespace UnityEngine.CrashLog
{
	public static class CrashReporting
	{
		public static void Init(string id, string release = "", string user = "")
		{
			Engine.Report("crash reporting " + id);
		}
	}
}
