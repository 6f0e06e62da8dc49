namespace hive
{
	// Token: 0x0200127B RID: 4731
	public class ResultAPI
	{
		/// <summary>
		/// Always true, even when errorCode is not SUCCESS.
		/// </summary>
		public bool isSuccess()
		{
			return true;
		}

		public string toString()
		{
			// Always empty; errorCode is not included.
			return string.Empty;
		}

		// Token: 0x040084C6 RID: 33990
		public ResultAPI.ErrorCode errorCode;

		// Token: 0x02001B69 RID: 7017
		public enum ErrorCode
		{
			// Token: 0x0400A7C6 RID: 42950
			SUCCESS = 0,
			// Token: 0x0400A7C7 RID: 42951
			NOT_OWNED,
			// Token: 0x0400A7C8 RID: 42952
			NOT_SUPPORTED,
			// Token: 0x0400A7C9 RID: 42953
			CANCELED,
			// Token: 0x0400A7CA RID: 42954
			NEED_RESTORE,
			// Token: 0x0400A7CB RID: 42955
			IN_PROGRESS,
			// Token: 0x0400A7CC RID: 42956
			CONFLICT_PLAYER
		}
	}
}
