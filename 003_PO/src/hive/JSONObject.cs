using UnityEngine;

namespace hive
{
	// Token: 0x0200076A RID: 1898
	public class JSONObject
	{
		// Token: 0x06003C16 RID: 15382 RVA: 0x0012B54E File Offset: 0x0012974E
		public void AddField(string name, int value)
		{
		}

		// Token: 0x06003C17 RID: 15383 RVA: 0x0012B54E File Offset: 0x0012974E
		public void AddField(string name, string value)
		{
		}

		// Token: 0x06003C18 RID: 15384 RVA: 0x0012B54E File Offset: 0x0012974E
		public void AddField(string name, long value)
		{
		}

		// Token: 0x06003C19 RID: 15385 RVA: 0x0012B54E File Offset: 0x0012974E
		public void AddField(string name, float value)
		{
		}
	}
}
