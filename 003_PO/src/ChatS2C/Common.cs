/*
 * Declares twelve message IDs, numbered consecutively from 12001. The RmiIDList array gathers them
 * so a proxy or stub can report them as its supported calls.
 */
namespace ChatS2C
{
	public class Common
	{
		public const Nettention.Proud.RmiID Res_Test = (Nettention.Proud.RmiID)12001;
		public const Nettention.Proud.RmiID ResEnterChat = (Nettention.Proud.RmiID)12002;
		public const Nettention.Proud.RmiID ResChat = (Nettention.Proud.RmiID)12003;
		public const Nettention.Proud.RmiID SendChat = (Nettention.Proud.RmiID)12004;
		public const Nettention.Proud.RmiID ResWhisperChat = (Nettention.Proud.RmiID)12005;
		public const Nettention.Proud.RmiID SendWhisperChat = (Nettention.Proud.RmiID)12006;
		public const Nettention.Proud.RmiID SendSystemChat = (Nettention.Proud.RmiID)12007;
		public const Nettention.Proud.RmiID SendSystemChatOnlyChatWindow = (Nettention.Proud.RmiID)12008;
		public const Nettention.Proud.RmiID Res_Join = (Nettention.Proud.RmiID)12009;
		public const Nettention.Proud.RmiID Send_Guild = (Nettention.Proud.RmiID)12010;
		public const Nettention.Proud.RmiID Send_GuildChatIndx = (Nettention.Proud.RmiID)12011;
		public const Nettention.Proud.RmiID Res_GuildChatLog = (Nettention.Proud.RmiID)12012;

		/// <summary>
		/// The order here follows the constants. A new ID must be added both above and to this
		/// array, or any class returning this list will not report it.
		/// </summary>
		public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
		{
			Res_Test,
			ResEnterChat,
			ResChat,
			SendChat,
			ResWhisperChat,
			SendWhisperChat,
			SendSystemChat,
			SendSystemChatOnlyChatWindow,
			Res_Join,
			Send_Guild,
			Send_GuildChatIndx,
			Res_GuildChatLog,
		};
	}
}
