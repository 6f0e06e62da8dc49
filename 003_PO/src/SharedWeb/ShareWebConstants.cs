/*
 * Holds shared integer limits as compile-time constants.
 */
namespace SharedWeb
{
	public class ShareWebConstants
	{
		/// <summary>
		/// Callers embed const values when compiled, so changes need them rebuilt.
		/// </summary>
		public const int MAX_TEXT = 3;

		public const int MAX_CHAT_LOG_REQUEST = 100;
	}
}
