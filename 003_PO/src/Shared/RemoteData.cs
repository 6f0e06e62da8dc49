using System.Collections.Generic;

namespace Shared
{
    // Token: 0x02000D4B RID: 3403
    public class RemoteData
    {
        // Token: 0x04006700 RID: 26368
        public int PParamID;

        // Token: 0x04006701 RID: 26369
        public string HeroName;

        // Token: 0x04006702 RID: 26370
        public byte AllianceType;

        // Token: 0x04006703 RID: 26371
        public short HeroLevel;

        // Token: 0x04006704 RID: 26372
        public int AccountLevel;

        // Token: 0x04006705 RID: 26373
        public string GuildName;

        // Token: 0x04006706 RID: 26374
        public HeroVisibleData HeroVisibleData;

        // Token: 0x04006707 RID: 26375
        public int EquippedTitle;

        // Token: 0x04006708 RID: 26376
        public IntShortPair EquippedWing;

        // Token: 0x04006709 RID: 26377
        public IntShortPair EquippedDisplayWing;

        // Token: 0x0400670A RID: 26378
        public _HeroShapeData HeroShapeData;

        // Token: 0x0400670B RID: 26379
        public int BattlePower;

        // Token: 0x0400670C RID: 26380
        public int SecondClassID;

        // Token: 0x0400670D RID: 26381
        public List<RemoteItemData> EquippedItems = new List<RemoteItemData>();

        // Token: 0x0400670E RID: 26382
        public List<IntShortPair> EquippedCostumes = new List<IntShortPair>();

        // Token: 0x0400670F RID: 26383
        public List<IntPair> Stats = new List<IntPair>();
    }
}
