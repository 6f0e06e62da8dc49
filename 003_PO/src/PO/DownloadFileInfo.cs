namespace PO
{
	/// <summary>
	/// One bundle file of a BundleVersionInfo list: its download group, name, patch versions, size,
	/// write time and hash, as read from and written to the version info file.
	/// </summary>
	public class DownloadFileInfo
	{
		public int DownloadOrder;
		public string FileName;
		public int Minor;
		public int LastMinor;
		public long FileSize;
		public long LastWriteTime;
		public string FileHash;
	}
}
