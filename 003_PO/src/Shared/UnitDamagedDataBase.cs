using System;

namespace Shared
{
	// Token: 0x02000D3D RID: 3389
	public class UnitDamagedDataBase
	{
		// Token: 0x040066BC RID: 26300
		public int TargetUnitIdx;

		// Token: 0x040066BD RID: 26301
		public long CurrentHP;

		// Token: 0x040066BE RID: 26302
		public int Damage;

		// Token: 0x040066BF RID: 26303
		public int SkillPParamID;

		// Token: 0x040066C0 RID: 26304
		public int SkillEffectPParamID;

		// Token: 0x040066C1 RID: 26305
		public byte Elemental;

		// Token: 0x040066C2 RID: 26306
		public byte Flags;
	}
}
