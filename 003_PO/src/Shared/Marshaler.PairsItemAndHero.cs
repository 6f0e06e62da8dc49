/*
 * Serializes and deserializes the game's shared data records to and from a ProudNet Message. Each
 * record's fields are written in a fixed order and read back in that same order. Each type has a
 * Write overload and a matching Read overload, and the pair together defines that type's wire
 * layout, because the message carries no field names or tags. Primitive and string fields go
 * through the base ProudNet marshaler. Nested records and collections go through unqualified
 * Write/Read calls that resolve to overloads of this class, so large records such as item,
 * game-result and hero data are built from smaller ones.
 */
using Nettention.Proud;
using System;
using Shared;
using PMessaging = Nettention.Proud.Marshaler;

namespace Shared {
    public partial class Marshaler : PMessaging
    {

        /// <summary>
        /// Writes eight fields in a fixed order. The Read overload below must consume them in
        /// exactly this order, because a swap between two fields of different types would misalign
        /// every later value in the same message.
        /// </summary>
        public static void Write(Message msg, CH_PayRoleInfo c)
        {
            PMessaging.Write(msg, c.Level);
            PMessaging.Write(msg, c.ServerID);
            PMessaging.Write(msg, c.ServerName);
            PMessaging.Write(msg, c.CreateHeroUnixTime);
            PMessaging.Write(msg, c.HeroLevelUpUnixTime);
            PMessaging.Write(msg, c.RemainDia);
            PMessaging.Write(msg, c.PayNoticeURL);
            PMessaging.Write(msg, c.PartyName);
        }

        /// <summary>
        /// The record is allocated first because an out parameter must be assigned before its
        /// fields can be passed on as out arguments. It also means nothing from the caller's
        /// previous value survives into the result.
        /// </summary>
        public static void Read(Message msg, out CH_PayRoleInfo c)
        {
            c = new CH_PayRoleInfo();
            PMessaging.Read(msg, out c.Level);
            PMessaging.Read(msg, out c.ServerID);
            PMessaging.Read(msg, out c.ServerName);
            PMessaging.Read(msg, out c.CreateHeroUnixTime);
            PMessaging.Read(msg, out c.HeroLevelUpUnixTime);
            PMessaging.Read(msg, out c.RemainDia);
            PMessaging.Read(msg, out c.PayNoticeURL);
            PMessaging.Read(msg, out c.PartyName);
        }

        /// <summary>
        /// With First = 5 and Second = 7, the message gets 5 and then 7. The Read below assigns the
        /// first value it meets to First, so swapping the two Write lines here alone would hand
        /// back First = 7 and Second = 5.
        /// </summary>
        public static void Write(Message msg, IntPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out IntPair c)
        {
            c = new IntPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        /// <summary>
        /// Same two-field shape as the other pairs, but the width of each value on the wire follows
        /// the field's declared type: the int comes first, then the short. A reader must therefore
        /// use the same pair type the writer used, not merely another pair.
        /// </summary>
        public static void Write(Message msg, IntShortPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out IntShortPair c)
        {
            c = new IntShortPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        /// <summary>
        /// Each pair type has its own overload, picked by the static type of the argument, so
        /// writing one pair type and reading another silently reinterprets the bytes.
        /// </summary>
        public static void Write(Message msg, BytePair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out BytePair c)
        {
            c = new BytePair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        public static void Write(Message msg, IntBytePair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out IntBytePair c)
        {
            c = new IntBytePair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        public static void Write(Message msg, LongPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out LongPair c)
        {
            c = new LongPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        /// <summary>
        /// The byte comes before the long here; this order is the opposite of IntLongPair below, so
        /// the two layouts are not interchangeable even though they hold similar values.
        /// </summary>
        public static void Write(Message msg, ByteLongPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out ByteLongPair c)
        {
            c = new ByteLongPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        /// <summary>
        /// The string goes through the base marshaler's string overload as the second value, so the
        /// reader takes it only after consuming the int.
        /// </summary>
        public static void Write(Message msg, IntStringPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out IntStringPair c)
        {
            c = new IntStringPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        public static void Write(Message msg, IntLongPair c)
        {
            PMessaging.Write(msg, c.First);
            PMessaging.Write(msg, c.Second);
        }

        public static void Read(Message msg, out IntLongPair c)
        {
            c = new IntLongPair();
            PMessaging.Read(msg, out c.First);
            PMessaging.Read(msg, out c.Second);
        }

        /// <summary>
        /// Four fields. DungeonPParamID, RankType and StartParam also appear in GameResult below,
        /// but there they are interleaved with other fields, so the two layouts cannot be read as
        /// one another.
        /// </summary>
        public static void Write(Message msg, DungeonClearData c)
        {
            PMessaging.Write(msg, c.DungeonPParamID);
            PMessaging.Write(msg, c.RankType);
            PMessaging.Write(msg, c.StartParam);
            PMessaging.Write(msg, c.ResetCount);
        }

        public static void Read(Message msg, out DungeonClearData c)
        {
            c = new DungeonClearData();
            PMessaging.Read(msg, out c.DungeonPParamID);
            PMessaging.Read(msg, out c.RankType);
            PMessaging.Read(msg, out c.StartParam);
            PMessaging.Read(msg, out c.ResetCount);
        }

        /// <summary>
        /// Two fields, the ID first and then the ratio, matching the order the Read below fills
        /// them.
        /// </summary>
        public static void Write(Message msg, ItemOptionData c)
        {
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.Ratio);
        }

        public static void Read(Message msg, out ItemOptionData c)
        {
            c = new ItemOptionData();
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.Ratio);
        }

        /// <summary>
        /// Three fields in the order socket, socket type, item index; the Read below fills them in
        /// the same order.
        /// </summary>
        public static void Write(Message msg, JewelLink c)
        {
            PMessaging.Write(msg, c.Socket);
            PMessaging.Write(msg, c.SocketType);
            PMessaging.Write(msg, c.ItemIdx);
        }

        public static void Read(Message msg, out JewelLink c)
        {
            c = new JewelLink();
            PMessaging.Read(msg, out c.Socket);
            PMessaging.Read(msg, out c.SocketType);
            PMessaging.Read(msg, out c.ItemIdx);
        }

        /// <summary>
        /// The last field goes through an unqualified Write, so its layout comes from whichever
        /// overload of this class matches the EffectValues field's type. On both sides it must come
        /// after CoolTime.
        /// </summary>
        public static void Write(Message msg, OptionSkillData c)
        {
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.Level);
            PMessaging.Write(msg, c.elememtal);
            PMessaging.Write(msg, c.Prop);
            PMessaging.Write(msg, c.CoolTime);
            Write(msg, c.EffectValues);
        }

        public static void Read(Message msg, out OptionSkillData c)
        {
            c = new OptionSkillData();
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.Level);
            PMessaging.Read(msg, out c.elememtal);
            PMessaging.Read(msg, out c.Prop);
            PMessaging.Read(msg, out c.CoolTime);
            Read(msg, out c.EffectValues);
        }

        /// <summary>
        /// Three fields: attribute ID, growth level and growth experience, read back in the same
        /// order.
        /// </summary>
        public static void Write(Message msg, GrowthAttributeData c)
        {
            PMessaging.Write(msg, c.AttrPParamID);
            PMessaging.Write(msg, c.GrowthLevel);
            PMessaging.Write(msg, c.GrowthExp);
        }

        public static void Read(Message msg, out GrowthAttributeData c)
        {
            c = new GrowthAttributeData();
            PMessaging.Read(msg, out c.AttrPParamID);
            PMessaging.Read(msg, out c.GrowthLevel);
            PMessaging.Read(msg, out c.GrowthExp);
        }
        /// <summary>
        /// The largest item layout: seven scalars, then three nested lists, then the item state as
        /// an int, nine more scalars, and finally two nested lists. Each nested Write dispatches on
        /// the field's type, so the list layouts are set by other overloads of this class, and a
        /// change to any of them changes this record too.
        /// </summary>
        public static void Write(Message msg, ItemData c)
        {
            PMessaging.Write(msg, c.ItemIdx);
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.IsEquipped);
            PMessaging.Write(msg, c.EnchantLevel);
            PMessaging.Write(msg, c.IsLock);
            PMessaging.Write(msg, c.ItemStack);
            PMessaging.Write(msg, c.ExtraSocketCount);
            Write(msg, c.JewelLinkList);
            Write(msg, c.itemOptionDataList);
            Write(msg, c.UniqueOptionDataList);
            // The state is cast to int, so the message carries an int for it. The Read side uses
            // the overload chosen by the ItemState field's own type, and that overload must
            // consume an int-sized value, or every field after it shifts.
            PMessaging.Write(msg, (int)c.ItemState);
            PMessaging.Write(msg, c.BreakCount);
            PMessaging.Write(msg, c.RemainTime);
            PMessaging.Write(msg, c.BelongingType);
            PMessaging.Write(msg, c.SubGrade);
            PMessaging.Write(msg, c.AcquireType);
            PMessaging.Write(msg, c.ExtraLevel);
            PMessaging.Write(msg, c.ExtraEnchantPoint);
            PMessaging.Write(msg, c.AllChangeRandomOptionCurCount);
            PMessaging.Write(msg, c.SelectChangeRandomOptionCurCount);
            Write(msg, c.OptionSkillDataList);
            Write(msg, c.GrowthAttributeDataList);
        }

        /// <summary>
        /// Mirrors Write above field for field: twenty-two reads in the same order, with the three
        /// nested lists consumed in full before the item state.
        /// </summary>
        public static void Read(Message msg, out ItemData c)
        {
            c = new ItemData();
            PMessaging.Read(msg, out c.ItemIdx);
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.IsEquipped);
            PMessaging.Read(msg, out c.EnchantLevel);
            PMessaging.Read(msg, out c.IsLock);
            PMessaging.Read(msg, out c.ItemStack);
            PMessaging.Read(msg, out c.ExtraSocketCount);
            Read(msg, out c.JewelLinkList);
            Read(msg, out c.itemOptionDataList);
            Read(msg, out c.UniqueOptionDataList);
            // No cast here: the out argument's type picks the overload, while the write side goes
            // through the int overload.
            Read(msg, out c.ItemState);
            PMessaging.Read(msg, out c.BreakCount);
            PMessaging.Read(msg, out c.RemainTime);
            PMessaging.Read(msg, out c.BelongingType);
            PMessaging.Read(msg, out c.SubGrade);
            PMessaging.Read(msg, out c.AcquireType);
            PMessaging.Read(msg, out c.ExtraLevel);
            PMessaging.Read(msg, out c.ExtraEnchantPoint);
            PMessaging.Read(msg, out c.AllChangeRandomOptionCurCount);
            PMessaging.Read(msg, out c.SelectChangeRandomOptionCurCount);
            Read(msg, out c.OptionSkillDataList);
            Read(msg, out c.GrowthAttributeDataList);
        }

        /// <summary>
        /// Five fields. IsEquipped comes before AccEther and EnchantLevel, which is a different
        /// order from CostumeData below.
        /// </summary>
        public static void Write(Message msg, WingData c)
        {
            PMessaging.Write(msg, c.WingIdx);
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.IsEquipped);
            PMessaging.Write(msg, c.AccEther);
            PMessaging.Write(msg, c.EnchantLevel);
        }

        public static void Read(Message msg, out WingData c)
        {
            c = new WingData();
            PMessaging.Read(msg, out c.WingIdx);
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.IsEquipped);
            PMessaging.Read(msg, out c.AccEther);
            PMessaging.Read(msg, out c.EnchantLevel);
        }

        /// <summary>
        /// Three fields. CostData embeds this layout at its front.
        /// </summary>
        public static void Write(Message msg, CostSet c)
        {
            PMessaging.Write(msg, c.Type);
            PMessaging.Write(msg, c.Param);
            PMessaging.Write(msg, c.Amount);
        }

        public static void Read(Message msg, out CostSet c)
        {
            c = new CostSet();
            PMessaging.Read(msg, out c.Type);
            PMessaging.Read(msg, out c.Param);
            PMessaging.Read(msg, out c.Amount);
        }

        /// <summary>
        /// Nests the CostSet layout. The message carries Type, Param and Amount from the inner
        /// record and then ChargedRemainTime, four values in that order, with nothing marking where
        /// the inner record ends.
        /// </summary>
        public static void Write(Message msg, CostData c)
        {
            Write(msg, c.CostSet);
            PMessaging.Write(msg, c.ChargedRemainTime);
        }

        public static void Read(Message msg, out CostData c)
        {
            c = new CostData();
            Read(msg, out c.CostSet);
            PMessaging.Read(msg, out c.ChargedRemainTime);
        }

        /// <summary>
        /// Seven fields. GameResult writes this record as its last part, so it closes the
        /// game-result layout.
        /// </summary>
        public static void Write(Message msg, ExpLevelData c)
        {
            PMessaging.Write(msg, c.HeroExp);
            PMessaging.Write(msg, c.HeroLevel);
            PMessaging.Write(msg, c.AwakenLevel);
            PMessaging.Write(msg, c.AwakenExp);
            PMessaging.Write(msg, c.ObjectIdx);
            PMessaging.Write(msg, c.BeyondLevel);
            PMessaging.Write(msg, c.BeyondExp);
        }

        public static void Read(Message msg, out ExpLevelData c)
        {
            c = new ExpLevelData();
            PMessaging.Read(msg, out c.HeroExp);
            PMessaging.Read(msg, out c.HeroLevel);
            PMessaging.Read(msg, out c.AwakenLevel);
            PMessaging.Read(msg, out c.AwakenExp);
            PMessaging.Read(msg, out c.ObjectIdx);
            PMessaging.Read(msg, out c.BeyondLevel);
            PMessaging.Read(msg, out c.BeyondExp);
        }

        /// <summary>
        /// HIDX goes through the base marshaler, while Face, Body and Makeup go through unqualified
        /// calls that dispatch on each field's own type to overloads of this class.
        /// </summary>
        public static void Write(Message msg, _HeroShapeData c)
        {
            PMessaging.Write(msg, c.HIDX);
            Write(msg, c.Face);
            Write(msg, c.Body);
            Write(msg, c.Makeup);
        }

        public static void Read(Message msg, out _HeroShapeData c)
        {
            c = new _HeroShapeData();
            PMessaging.Read(msg, out c.HIDX);
            Read(msg, out c.Face);
            Read(msg, out c.Body);
            Read(msg, out c.Makeup);
        }

        /// <summary>
        /// Five scalars, then two nested collections, four more scalars and finally a whole
        /// ExpLevelData record. A reader must consume both collections completely before it can
        /// reach AcquirePoint.
        /// </summary>
        public static void Write(Message msg, GameResult c)
        {
            PMessaging.Write(msg, c.ClearType);
            PMessaging.Write(msg, c.DungeonPParamID);
            PMessaging.Write(msg, c.RankType);
            PMessaging.Write(msg, c.ClearTime);
            PMessaging.Write(msg, c.StartParam);
            Write(msg, c.CostDatas);
            Write(msg, c.UpdateItems);
            PMessaging.Write(msg, c.AcquirePoint);
            PMessaging.Write(msg, c.AcquireGold);
            PMessaging.Write(msg, c.AcquireExp);
            PMessaging.Write(msg, c.AcquireBeyondExp);
            Write(msg, c.ExpLevelData);
        }

        /// <summary>
        /// Reads in the Write order. ExpLevelData is filled last through its own Read overload,
        /// which takes its seven fields.
        /// </summary>
        public static void Read(Message msg, out GameResult c)
        {
            c = new GameResult();
            PMessaging.Read(msg, out c.ClearType);
            PMessaging.Read(msg, out c.DungeonPParamID);
            PMessaging.Read(msg, out c.RankType);
            PMessaging.Read(msg, out c.ClearTime);
            PMessaging.Read(msg, out c.StartParam);
            Read(msg, out c.CostDatas);
            Read(msg, out c.UpdateItems);
            PMessaging.Read(msg, out c.AcquirePoint);
            PMessaging.Read(msg, out c.AcquireGold);
            PMessaging.Read(msg, out c.AcquireExp);
            PMessaging.Read(msg, out c.AcquireBeyondExp);
            Read(msg, out c.ExpLevelData);
        }

        /// <summary>
        /// The round number comes first, then the nested rewards collection, whose layout is set by
        /// the overload matching the Rewards field's type.
        /// </summary>
        public static void Write(Message msg, QuickClearReward c)
        {
            PMessaging.Write(msg, c.Round);
            Write(msg, c.Rewards);
        }

        public static void Read(Message msg, out QuickClearReward c)
        {
            c = new QuickClearReward();
            PMessaging.Read(msg, out c.Round);
            Read(msg, out c.Rewards);
        }

        /// <summary>
        /// Both enum fields are written as int. The Read below takes them through overloads chosen
        /// by the fields' own types, and each must consume one int to keep FromHeroName aligned.
        /// </summary>
        public static void Write(Message msg, ChatData c)
        {
            PMessaging.Write(msg, (int)c.ChatType);
            PMessaging.Write(msg, (int)c.ChannelType);
            PMessaging.Write(msg, c.FromHeroName);
            PMessaging.Write(msg, c.FromHIDX);
            PMessaging.Write(msg, c.Content);
        }

        public static void Read(Message msg, out ChatData c)
        {
            c = new ChatData();
            Read(msg, out c.ChatType);
            Read(msg, out c.ChannelType);
            PMessaging.Read(msg, out c.FromHeroName);
            PMessaging.Read(msg, out c.FromHIDX);
            PMessaging.Read(msg, out c.Content);
        }

        /// <summary>
        /// Three fields: ID, level and added level.
        /// </summary>
        public static void Write(Message msg, SkillData c)
        {
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.Level);
            PMessaging.Write(msg, c.AddLevel);
        }

        public static void Read(Message msg, out SkillData c)
        {
            c = new SkillData();
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.Level);
            PMessaging.Read(msg, out c.AddLevel);
        }

        /// <summary>
        /// Same three-field shape as SkillData, but keyed by ID. The two are separate overloads, so
        /// a value written as one type must be read as that same type.
        /// </summary>
        public static void Write(Message msg, PassiveData c)
        {
            PMessaging.Write(msg, c.ID);
            PMessaging.Write(msg, c.Level);
            PMessaging.Write(msg, c.AddLevel);
        }

        public static void Read(Message msg, out PassiveData c)
        {
            c = new PassiveData();
            PMessaging.Read(msg, out c.ID);
            PMessaging.Read(msg, out c.Level);
            PMessaging.Read(msg, out c.AddLevel);
        }

        /// <summary>
        /// EnchantLevel is written before IsEquipped here, while WingData writes IsEquipped before
        /// its enchant level. Each type's Read must follow its own Write, not a shared pattern.
        /// </summary>
        public static void Write(Message msg, CostumeData c)
        {
            PMessaging.Write(msg, c.CostumeIdx);
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.EnchantLevel);
            PMessaging.Write(msg, c.IsEquipped);
        }

        public static void Read(Message msg, out CostumeData c)
        {
            c = new CostumeData();
            PMessaging.Read(msg, out c.CostumeIdx);
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.EnchantLevel);
            PMessaging.Read(msg, out c.IsEquipped);
        }

        /// <summary>
        /// Six fields. HeroData embeds this whole record in the middle of its layout, so a change
        /// here also shifts every hero field that follows it.
        /// </summary>
        public static void Write(Message msg, GuildSimpleData c)
        {
            PMessaging.Write(msg, c.GIDX);
            PMessaging.Write(msg, c.GuildName);
            PMessaging.Write(msg, c.EmblemSymbol);
            PMessaging.Write(msg, c.EmblemBackground);
            PMessaging.Write(msg, c.WarRanking);
            PMessaging.Write(msg, c.WarMvpType);
        }

        public static void Read(Message msg, out GuildSimpleData c)
        {
            c = new GuildSimpleData();
            PMessaging.Read(msg, out c.GIDX);
            PMessaging.Read(msg, out c.GuildName);
            PMessaging.Read(msg, out c.EmblemSymbol);
            PMessaging.Read(msg, out c.EmblemBackground);
            PMessaging.Read(msg, out c.WarRanking);
            PMessaging.Read(msg, out c.WarMvpType);
        }

        /// <summary>
        /// Twenty-nine fields mixing scalars with nested records and lists. The quick-slot and
        /// skill lists, equipped items, GuildSimpleData, PassiveDataList and HeroShapeData are
        /// written through unqualified calls, so their layouts sit inside the hero layout at
        /// exactly these positions.
        /// </summary>
        public static void Write(Message msg, HeroData c)
        {
            PMessaging.Write(msg, c.HIDX);
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.HeroName);
            PMessaging.Write(msg, c.AllianceType);
            PMessaging.Write(msg, c.Level);
            PMessaging.Write(msg, c.Exp);
            PMessaging.Write(msg, c.BeyondLevel);
            PMessaging.Write(msg, c.BeyondExp);
            PMessaging.Write(msg, c.HP);
            PMessaging.Write(msg, c.LastZonePParamID);
            PMessaging.Write(msg, c.LastPosX);
            PMessaging.Write(msg, c.LastPosZ);
            PMessaging.Write(msg, c.LastDirAngle);
            Write(msg, c.ItemQuickSlotPParamIDs);
            Write(msg, c.SkillQuickSlotPParamIDs);
            Write(msg, c.SkillDataList);
            Write(msg, c.EquippedItemList);
            PMessaging.Write(msg, c.UltimateGaugeChargeItemRemainTime);
            Write(msg, c.GuildSimpleData);
            Write(msg, c.PassiveDataList);
            PMessaging.Write(msg, c.BattlePower);
            PMessaging.Write(msg, c.BPBonusAbilityIndex);
            Write(msg, c.HeroShapeData);
            PMessaging.Write(msg, c.IsChangeHeroShapDataAble);
            PMessaging.Write(msg, c.IsChangeHeroNameAble);
            PMessaging.Write(msg, c.Privilege);
            PMessaging.Write(msg, c.FactionGroupType);
            PMessaging.Write(msg, c.SecondClassID);
            PMessaging.Write(msg, c.ChatState);
        }

        /// <summary>
        /// Reads the same twenty-nine fields in the same order, then passes the filled record to
        /// two normalizing calls before returning it.
        /// </summary>
        public static void Read(Message msg, out HeroData c)
        {
            c = new HeroData();
            PMessaging.Read(msg, out c.HIDX);
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.HeroName);
            PMessaging.Read(msg, out c.AllianceType);
            PMessaging.Read(msg, out c.Level);
            PMessaging.Read(msg, out c.Exp);
            PMessaging.Read(msg, out c.BeyondLevel);
            PMessaging.Read(msg, out c.BeyondExp);
            PMessaging.Read(msg, out c.HP);
            PMessaging.Read(msg, out c.LastZonePParamID);
            PMessaging.Read(msg, out c.LastPosX);
            PMessaging.Read(msg, out c.LastPosZ);
            PMessaging.Read(msg, out c.LastDirAngle);
            Read(msg, out c.ItemQuickSlotPParamIDs);
            Read(msg, out c.SkillQuickSlotPParamIDs);
            Read(msg, out c.SkillDataList);
            Read(msg, out c.EquippedItemList);
            PMessaging.Read(msg, out c.UltimateGaugeChargeItemRemainTime);
            Read(msg, out c.GuildSimpleData);
            Read(msg, out c.PassiveDataList);
            PMessaging.Read(msg, out c.BattlePower);
            PMessaging.Read(msg, out c.BPBonusAbilityIndex);
            Read(msg, out c.HeroShapeData);
            PMessaging.Read(msg, out c.IsChangeHeroShapDataAble);
            PMessaging.Read(msg, out c.IsChangeHeroNameAble);
            PMessaging.Read(msg, out c.Privilege);
            PMessaging.Read(msg, out c.FactionGroupType);
            PMessaging.Read(msg, out c.SecondClassID);
            PMessaging.Read(msg, out c.ChatState);
            // Runs only after every field has been read, so it sees the complete record. It runs
            // on the read path only, so Write sends the record as given. The map step runs before
            // the hero step.
            PO.MapPParamCompat.Normalize(c);
            PO.HeroPParamCompat.Normalize(c);
        }

        /// <summary>
        /// Three fields: the stat type index, the value index and the value itself.
        /// </summary>
        public static void Write(Message msg, UnitSimpleStat c)
        {
            PMessaging.Write(msg, c.StatTypeIndex);
            PMessaging.Write(msg, c.StatValueIndex);
            PMessaging.Write(msg, c.Value);
        }

        public static void Read(Message msg, out UnitSimpleStat c)
        {
            c = new UnitSimpleStat();
            PMessaging.Read(msg, out c.StatTypeIndex);
            PMessaging.Read(msg, out c.StatValueIndex);
            PMessaging.Read(msg, out c.Value);
        }

        /// <summary>
        /// Data_Str is written last, so a reader consumes the time, skill ID, sync type and
        /// position before the string.
        /// </summary>
        public static void Write(Message msg, HeroSkillSyncData c)
        {
            PMessaging.Write(msg, c.Time);
            PMessaging.Write(msg, c.SkillPParamID);
            PMessaging.Write(msg, c.SkillSyncDataType);
            PMessaging.Write(msg, c.PosX);
            PMessaging.Write(msg, c.PosZ);
            PMessaging.Write(msg, c.Data_Str);
        }

        public static void Read(Message msg, out HeroSkillSyncData c)
        {
            c = new HeroSkillSyncData();
            PMessaging.Read(msg, out c.Time);
            PMessaging.Read(msg, out c.SkillPParamID);
            PMessaging.Read(msg, out c.SkillSyncDataType);
            PMessaging.Read(msg, out c.PosX);
            PMessaging.Read(msg, out c.PosZ);
            PMessaging.Read(msg, out c.Data_Str);
        }

        /// <summary>
        /// Carries the same first two fields as HeroSkillSyncData, in the same order, but as a
        /// separate type with its own overloads.
        /// </summary>
        public static void Write(Message msg, HeroSkillFinishData c)
        {
            PMessaging.Write(msg, c.Time);
            PMessaging.Write(msg, c.SkillPParamID);
        }

        public static void Read(Message msg, out HeroSkillFinishData c)
        {
            c = new HeroSkillFinishData();
            PMessaging.Read(msg, out c.Time);
            PMessaging.Read(msg, out c.SkillPParamID);
        }

        /// <summary>
        /// The nested RideEssencePParamIDs sits between EnchantLevel and IsEquipped, so the reader
        /// must consume that whole collection before it reaches the two flags.
        /// </summary>
        public static void Write(Message msg, RideData c)
        {
            PMessaging.Write(msg, c.Idx);
            PMessaging.Write(msg, c.PParamID);
            PMessaging.Write(msg, c.EnchantLevel);
            Write(msg, c.RideEssencePParamIDs);
            PMessaging.Write(msg, c.IsEquipped);
            PMessaging.Write(msg, c.IsLoad);
        }

        public static void Read(Message msg, out RideData c)
        {
            c = new RideData();
            PMessaging.Read(msg, out c.Idx);
            PMessaging.Read(msg, out c.PParamID);
            PMessaging.Read(msg, out c.EnchantLevel);
            Read(msg, out c.RideEssencePParamIDs);
            PMessaging.Read(msg, out c.IsEquipped);
            PMessaging.Read(msg, out c.IsLoad);
        }

        /// <summary>
        /// Three flags, in the order helmet, wing and second-class dress. The Read below fills them
        /// in the same order.
        /// </summary>
        public static void Write(Message msg, HeroVisibleData c)
        {
            PMessaging.Write(msg, c.ShowHelmet);
            PMessaging.Write(msg, c.ShowWing);
            PMessaging.Write(msg, c.ShowSecondClassDress);
        }

        public static void Read(Message msg, out HeroVisibleData c)
        {
            c = new HeroVisibleData();
            PMessaging.Read(msg, out c.ShowHelmet);
            PMessaging.Read(msg, out c.ShowWing);
            PMessaging.Read(msg, out c.ShowSecondClassDress);
        }
    }
}
