using System.Text;

namespace hive
{
	// Token: 0x0200127D RID: 4733
	public class RemotePush
	{
		// Token: 0x060081F7 RID: 33271 RVA: 0x00542719 File Offset: 0x00540919
		public RemotePush()
		{
		}

		// Token: 0x060081F8 RID: 33272 RVA: 0x0054272C File Offset: 0x0054092C
		public RemotePush(bool isAgreeNotice, bool isAgreeNight)
		{
			// Sets both consent flags; the parameterless constructor leaves both false.
			this.isAgreeNotice = isAgreeNotice;
			this.isAgreeNight = isAgreeNight;
		}

		// Token: 0x060081F9 RID: 33273 RVA: 0x00542742 File Offset: 0x00540942
		public string toString()
		{
			// Bools print as True or False, through Boolean.ToString.
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("RemotePush {");
			stringBuilder.Append("isAgreeNotice = ");
			stringBuilder.Append(this.isAgreeNotice);
			stringBuilder.Append(", isAgreeNight = ");
			stringBuilder.Append(this.isAgreeNight);
			stringBuilder.Append(" }\n");
			return stringBuilder.ToString();
		}

		// Token: 0x040084D1 RID: 34001
		public bool isAgreeNotice;

		// Token: 0x040084D2 RID: 34002
		public bool isAgreeNight;
	}
}
