// Stand-in for SRDebugger: SRDebug.Init starts the (hidden) debugger once; BugReport, InfoEntry and
// IConsoleService are the types the project's SRDebugger services name. No debug panel is shown.
namespace SRDebugger
{
	public class InfoEntry
	{
		public string Title;
		public object Value;

		public InfoEntry(string title, object value)
		{
			Title = title;
			Value = value;
		}
	}
}

namespace SRDebugger.Services
{
	public interface IConsoleService
	{
	}

	public class BugReport
	{
		public string UserEmailAddress;
		public string UserDescription;
		public byte[] ScreenshotData;
	}
}

public static class SRDebug
{
	public static bool IsInitialized { get; private set; }

	public static void Init()
	{
		IsInitialized = true;
	}
}
