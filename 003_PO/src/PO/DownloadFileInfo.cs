namespace PO
{
	/// <summary>
	/// One bundle file of a BundleVersionInfo list: its download group, name, patch versions, size,
	/// write time and hash, and whether it comes from the streaming assets folder, as read from and written to the version info file.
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
		/// <summary>
		/// The file is taken from the streaming assets folder rather than downloaded.
		/// </summary>
		public bool FromStreamFolder;
		/// <summary>
		/// Bytes of the file already downloaded, from which an interrupted download resumes.
		/// </summary>
		public long FileOffset;
	}
}
