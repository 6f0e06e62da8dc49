/*
 * ContentsResult pairs a bool with an error value. ResGuildChatLog returns ChatLogData entries in
 * a list that its constructor creates empty, so a new response never holds null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SharedWeb
{
	public class ContentsResult
	{
		public Error_ContetntsServer Second;
		public bool First;
	}

    public class CReqGuildChatLog
    {
        public int LoginKey; // LOGIN키
        public long GuildIDX;
        public long ChatIndex;
        public string PlayerID = string.Empty;
    }
    public class ResGuildChatLog
    {
        public Error_ContetntsServer ErrorResult;
        public List<ChatLogData> List;
        public ResGuildChatLog()
        {
            List = new List<ChatLogData>();
        }
    }
}
