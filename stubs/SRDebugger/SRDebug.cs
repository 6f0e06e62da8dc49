// Stand-in for SRDebugger: SRDebug.Init starts the (hidden) debugger once; BugReport, InfoEntry and
// IConsoleService are the types the project's SRDebugger services name. No debug panel is shown.
namespace SRDebugger
{
	public class InfoEntry
	{
	}
}

namespace SRDebugger.Services
{
	public interface IConsoleService
	{
	}

	public class BugReport
	{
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
