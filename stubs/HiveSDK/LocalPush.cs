// Stand-in for the hive SDK's hive.LocalPush: a local notification as the SDK hands it back. Nothing is scheduled.
namespace hive
{
	public class LocalPush
	{
	}
}
