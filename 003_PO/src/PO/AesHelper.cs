namespace PO
{
	/// <summary>
	/// Stand-in for the decryption of the downloaded configuration files (the content filter, the
	/// maintenance server address). Their key is not part of this code, and no decoder is written
	/// here: Decrypt gives back no text, so the callers go on as when nothing was downloaded.
	/// </summary>
	public static class AesHelper
	{
		public static string Decrypt(string encrypted, out string key)
		{
			key = string.Empty;
			Logger.error("AesHelper: encrypted content is not decrypted ({0} characters)", encrypted == null ? 0 : encrypted.Length);
			return string.Empty;
		}
	}
}
