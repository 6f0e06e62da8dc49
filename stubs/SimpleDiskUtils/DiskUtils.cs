// Stand-in for Simple Disk Utils' DiskUtils: the free space (in megabytes) of the drive holding a path.
using System.IO;

namespace SimpleDiskUtils
{
	public static class DiskUtils
	{
		public static int CheckAvailableSpace(string drive)
		{
			string root = string.IsNullOrEmpty(drive) ? Path.GetPathRoot(Directory.GetCurrentDirectory()) : drive;
			long bytes = new DriveInfo(root).AvailableFreeSpace;
			long mb = bytes / 1048576L;
			return mb > int.MaxValue ? int.MaxValue : (int)mb;
		}
	}
}
