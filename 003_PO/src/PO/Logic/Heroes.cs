/*
 * Turns server replies and UI actions about heroes into changes on the world's units, the account
 * data and the UI. It covers level and awaken-level ups, experience bookkeeping, death and revival
 * of the main hero and of other or sub heroes, the other-hero info window, option-flag sync and
 * the spawning of infinity tower sub heroes. prepare must run first, because it stores the sender
 * that every request method uses and then sends the option flags straight away. Two hand-offs span
 * separate calls. RequestRevivalHero saves a flag that ReceiveHeroRevival reads later.
 * RequestOtherHeroInfo records the requested hero index, and the receive handlers read it back
 * when the server reports that hero as missing.
 */
using System;
using System.Collections.Generic;
using PO.UI;
using Shared;
using UnityEngine;
using UnityEngine.AI;
using PO.Network;

namespace PO.Logic
{
    using WingData = Shared.WingData;
    /// <summary>
    /// Every member is static and the class keeps only the two fields below, so each method reads
    /// and writes the world, account, unit and UI singletons directly and can be called from any
    /// packet handler or UI callback.
    /// </summary>
    public static class Heroes
    {
        /// <summary>
        /// Set only in prepare. It is null by default, so any request method called before prepare
        /// fails with a null reference.
        /// </summary>
        private static IGameSender _game_sender;
        /// <summary>
        /// Holds the useDia argument of the last RequestRevivalHero until the server answers.
        /// ReceiveHeroRevival resets it to false only on its dia branch, after it has used it to
        /// choose an in-place revival.
        /// </summary>
        private static bool _useDiaRevive;

        /// <summary>
        /// The order matters: the sender must be stored before SyncOptionFlags, because that method
        /// sends through it.
        /// </summary>
        public static void prepare()
        {
            _game_sender = Interface.sender<IGameSender>();

            SyncOptionFlags();
        }

        /// <summary>
        /// Server push of the skill charge gauge. The container is looked up with H_Empty as the
        /// key. When no container exists, the packet is logged and dropped and no UI refresh
        /// happens.
        /// </summary>
        public static void Receive_SecondSkillGaugeRatio(float ratio, bool secondSkillOpen, byte useCount)
        {
            PO.Skill.PropertyContainer pc = SingletonMB<World>.Instance.getSkillPropertyContainer(PParam3.PParamData_One._ID_Hero.H_Empty);
            if (pc == null)
            {
                Logger.error("스킬차지 게이지 변동싱크데이터 패킷이 날라왔는데 내 히어로의 Skill.PropertyContainer = null 이다");
                return;
            }

            // The charge ratio is applied before the secondary skill state so that the single
            // refresh below shows both values together.
            pc.SetChargeRatio(ratio);
            pc.SetEnableSecondarySkillForServer(secondSkillOpen, useCount);

            RefreshUI.RefreshSkillChargeUI();
        }

        /// <summary>
        /// Has three paths. The own hero is answered at once from local account data. Another hero
        /// already in the remote cache is answered at once from that cache. Any other hero triggers
        /// a server request whose reply arrives in ReceiveRemoteHeroInfo. The network indicator is
        /// shown first, and every receive path hides it again.
        /// </summary>
        public static void RequestOtherHeroInfo(long heroIdx)
        {
            Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();

            if (heroIdx == Singleton<PO.Account>.Instance.CurrentHeroData.HIDX) // 나
            {
                // Looks up the full simple data for the own hero in the account's hero list by
                // HIDX, because CurrentHeroData lacks the equipment list the window needs.
                HeroSimpleData2 findHeroData = Singleton<PO.Account>.Instance.CurrentHeroList.Find(x => x.HIDX == heroIdx);
                // The helmet flag is packed as 1 or 0 because ReceiveOtherHeroInfo takes a byte
                // and turns only the value 1 back into true.
                byte showHelmet = Items.IsHelmetViewing(Singleton<PO.Account>.Instance.CurrentUnitIdx) ? (byte)1 : (byte)0;
                ReceiveOtherHeroInfo(Error_Remote.SUCCESS, findHeroData, Singleton<PO.Account>.Instance.TitleContainer.CurrentTitlePParamID, Singleton<PO.Account>.Instance.CurrentHeroData.GuildSimpleData.GuildName, showHelmet);
            }
            else
            {
                RemoteData remoteHeroInfo = SingletonMB<World>.Instance.RemoteInfoManager.GetRemoteInfo(heroIdx);
                if (remoteHeroInfo == null) // 캐시에 없으면 서버에 요청한다!!
                {
                    // Records the index before sending. The error branches of both receive methods
                    // get no hero index of their own, so they read it from here to clean up friend
                    // and block lists.
                    SingletonMB<World>.Instance.RemoteInfoManager.CurrentRequestHeroIdx = heroIdx;
                    _game_sender.ReqRemoteHeroInfo(heroIdx);
                }
                else // 캐시에 있으면 바로 보여준다 !!
                {
                    // A cache hit reuses the server-reply path with SUCCESS, so the window looks
                    // the same as after a fresh reply. That path also stores the same data in the
                    // cache again.
                    ReceiveRemoteHeroInfo(Error_Remote.SUCCESS, remoteHeroInfo);
                }
            }
        }

        /// <summary>
        /// Shows the info window from a HeroSimpleData2. The displayed stats are rebuilt locally:
        /// base stats for the level, plus every stat of every equipped item, plus set-item bonuses,
        /// then a single calculate. Only the battle power is taken from the data.
        /// </summary>
        public static void ReceiveOtherHeroInfo(Error_Remote error_result, HeroSimpleData2 hero_simple_data, int titleID, string guildName, byte showHelmet)
        {
            Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

            if (error_result != Error_Remote.SUCCESS)
            {
                // Every failure shows the server error first. Only the missing-hero case goes on
                // to clean up local social data.
                PacketResult.ShowErrorResult(error_result);

                if (error_result == Error_Remote.FAILED_NOT_EXIST_HERO)
                {
                    // Uses the index saved by RequestOtherHeroInfo. A hero the server no longer
                    // knows is removed from the block list and the friend list, and only the lists
                    // that held it are refreshed.
                    long heroIDX = SingletonMB<World>.Instance.RemoteInfoManager.CurrentRequestHeroIdx;
                    if (Singleton<PO.Account>.Instance.FriendContainer.GetBlockDataByIdx(heroIDX) != null)
                    {
                        Singleton<PO.Account>.Instance.FriendContainer.RemoveBlock(heroIDX);
                        Friend.RefreshBlockUI();
                    }

                    if (Singleton<PO.Account>.Instance.FriendContainer.GetFriendInfoByIndex(heroIDX) != null)
                    {
                        // The friend state is read before the entry is deleted, so RefreshUI
                        // receives the state the friend had.
                        FriendState state = Singleton<PO.Account>.Instance.FriendContainer.GetFriendStateByIndex(heroIDX);
                        Singleton<PO.Account>.Instance.FriendContainer.DeleteFriendInfo(heroIDX);
                        Friend.RefreshUI(state);
                    }
                }
                return;
            }

            // The window is fetched and opened before it is filled. WinID.NONE is passed as the
            // window to return to.
            PO.UI.WinOtherHeroInfo winOtherHero = SingletonMB<PO.World>.Instance.getMainUI().GetWindow<PO.UI.WinOtherHeroInfo>(PO.UI.WinID.OtherHeroInfo);
            winOtherHero.Open(PO.UI.WinID.NONE);

            // These Item objects go to the window for display.
            List<Item> item_list = new List<Item>();
            for (int i = 0; i < hero_simple_data.EquippedItemList.Count; i++)
            {
                Item item = new Item(hero_simple_data.EquippedItemList[i]);
                item_list.Add(item);
            }

            // A second set of Item objects, built from the same equipped data, feeds the stat and
            // set-bonus calculation below.
            List<Item> itemList = new List<Item>();

            PParam3.PParamData_One.Data_Hero dataHero = PParam.Instance.GetData_Hero(hero_simple_data.PParamID);

            // Looks the hero data up again by its own ID to read the base stat table that
            // UnitStat.setup needs.
            PParam3.PParamData_One._ID_BaseStat baseStatID = (PParam3.PParamData_One._ID_BaseStat)PParam.Instance.GetData_Hero(dataHero.ID).BaseStatID;
            UnitStat stat = new UnitStat();
            stat.setup(hero_simple_data.Level, baseStatID);
            // The server battle power is written before the item stats are added, so the value
            // shown does not depend on the local stat model.
            stat.setStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower, hero_simple_data.BattlePower);
            for (int i = 0; i < hero_simple_data.EquippedItemList.Count; i++)
            {
                Item item = new Item(hero_simple_data.EquippedItemList[i]);
                itemList.Add(item);

                List<ItemStatInfo> listItemStatInfo = item.GetAllStatInfoList();
                // Adds each stat entry of the item on top of the level base. For example, two
                // items that each give Strength 10 raise Strength by 20.
                for (int index = 0; index < listItemStatInfo.Count; ++index)
                {
                    stat.increase(listItemStatInfo[index]._type, listItemStatInfo[index]._value);
                }
            }
            // Set bonuses are applied only after all item stats are in, and calculate runs once at
            // the end so that derived values see the final totals.
            ItemHelper.ChangeStatBySetItem(stat, null, itemList);
            stat.calculate();

            TitleInfo titleInfo = Singleton<PO.Account>.Instance.TitleContainer.GetTitleByID(titleID);
            // "- - -" is the placeholder when the title ID is unknown locally. Guild names use the
            // same placeholder below.
            string titleName = (titleInfo != null) ? titleInfo.Name : "- - -";
            string strGuildName = guildName;

            if (string.IsNullOrEmpty(guildName))
            {
                strGuildName = "- - -";
            }

            // Only the byte 1 means the helmet is shown; 0 or any other value hides it.
            bool showHelmechoose =  (showHelmet == 1 ? true : false);


            winOtherHero.SetWindowTitle(hero_simple_data.HeroName);
            winOtherHero.SetOtherHero(hero_simple_data, item_list, stat, titleName, strGuildName , showHelmechoose);

            // 나인 경우
            if (hero_simple_data.HIDX == Singleton<PO.Account>.Instance.CurrentHeroData.HIDX)
            {
                // For the own hero, the live battle power of the main hero object replaces the
                // value in the list data, which may be older.
                int currBattlePower = (int)SingletonMB<World>.Instance.getMainHero().get().GetBattlePower();
                winOtherHero.InitBattlePower(currBattlePower);
            }
            else
            {
                winOtherHero.InitBattlePower(hero_simple_data.BattlePower);
            }
        }

        /// <summary>
        /// Handles a server reply or a cache hit for another hero. The error handling is the same
        /// as in ReceiveOtherHeroInfo. On success the data is cached, so the next request for the
        /// same index skips the server.
        /// </summary>
        public static void ReceiveRemoteHeroInfo(Error_Remote error_result, RemoteData remote_hero_data)
        {
            Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

            if (error_result != Error_Remote.SUCCESS)
            {
                PacketResult.ShowErrorResult(error_result);
                if (error_result == Error_Remote.FAILED_NOT_EXIST_HERO)
                {
                    long heroIDX = SingletonMB<World>.Instance.RemoteInfoManager.CurrentRequestHeroIdx;
                    if (Singleton<PO.Account>.Instance.FriendContainer.GetBlockDataByIdx(heroIDX) != null)
                    {
                        Singleton<PO.Account>.Instance.FriendContainer.RemoveBlock(heroIDX);
                        Friend.RefreshBlockUI();
                    }

                    if (Singleton<PO.Account>.Instance.FriendContainer.GetFriendInfoByIndex(heroIDX) != null)
                    {
                        FriendState state = Singleton<PO.Account>.Instance.FriendContainer.GetFriendStateByIndex(heroIDX);
                        Singleton<PO.Account>.Instance.FriendContainer.DeleteFriendInfo(heroIDX);
                        Friend.RefreshUI(state);
                    }
                }
                return;
            }

            // The data is cached before the UI is built, so a later RequestOtherHeroInfo for this
            // hero takes the cache path.
            SingletonMB<World>.Instance.RemoteInfoManager.CacheRemoteInfo(remote_hero_data);

            PO.UI.WinOtherHeroInfo winOtherHero = SingletonMB<World>.Instance.getMainUI().GetWindow<PO.UI.WinOtherHeroInfo>(PO.UI.WinID.OtherHeroInfo);
            winOtherHero.Open(PO.UI.WinID.NONE);

            List<Item> itemList = new List<Item>();
            for (int i = 0; i < remote_hero_data.EquippedItems.Count; i++)
            {
                // Copies each remote item field into an ItemData, because Item is built from
                // ItemData.
                ItemData itemData = new ItemData();
                itemData.PParamID = remote_hero_data.EquippedItems[i].PParamID;
                itemData.EnchantLevel = remote_hero_data.EquippedItems[i].EnchantLevel;
                itemData.BreakCount = remote_hero_data.EquippedItems[i].BreakCount;
                itemData.RemainTime = remote_hero_data.EquippedItems[i].RemainTime;
                itemData.BelongingType = remote_hero_data.EquippedItems[i].BelongingType;
                itemData.itemOptionDataList = remote_hero_data.EquippedItems[i].Options;
                itemData.UniqueOptionDataList = remote_hero_data.EquippedItems[i].UniqueOptionDataList;
                itemData.OptionSkillDataList = remote_hero_data.EquippedItems[i].OptionSkillDataList;
                itemData.SubGrade = remote_hero_data.EquippedItems[i].SubGrade;
                itemData.AcquireType = remote_hero_data.EquippedItems[i].AcquireType;
                itemData.ExtraLevel = remote_hero_data.EquippedItems[i].ExtraLevel;
                itemData.GrowthAttributeDataList = remote_hero_data.EquippedItems[i].GrowthAttributeDataList;

                // 융합보석 데이터
                itemData.JewelLinkList = new List<JewelLink>();
                // Each socket entry becomes a JewelLink whose ItemIdx holds the jewel's PParamID.
                // An item without sockets gets an empty list, not null.
                List<RemoteSocketInfo> socketInfoList = remote_hero_data.EquippedItems[i].SocketInfosList;
                for (int socketInfoIndex = 0; socketInfoIndex < socketInfoList.Count; socketInfoIndex++)
                {
                    JewelLink jewelLink = new JewelLink();
                    jewelLink.SocketType = socketInfoList[socketInfoIndex].SocketType;
                    jewelLink.ItemIdx = socketInfoList[socketInfoIndex].JewelPParamID;
                    jewelLink.Socket = socketInfoList[socketInfoIndex].Socket;
                    itemData.JewelLinkList.Add(jewelLink);
                }

                Item item = new Item(itemData);
                // The raw socket infos are also handed to the item, in addition to the JewelLinks
                // built above.
                item.SetRemoteItemDataList(remote_hero_data.EquippedItems[i].SocketInfosList);

                itemList.Add(item);
            }

            PParam3.PParamData_One.Data_Hero dataHero = PParam.Instance.GetData_Hero(remote_hero_data.PParamID);

            PParam3.PParamData_One._ID_BaseStat baseStatID = (PParam3.PParamData_One._ID_BaseStat)PParam.Instance.GetData_Hero(dataHero.ID).BaseStatID;
            UnitStat stat = new UnitStat();
            stat.setup((int)remote_hero_data.HeroLevel, baseStatID);
            stat.setStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower, remote_hero_data.BattlePower);
            // Unlike ReceiveOtherHeroInfo, no stats come from the items here. Each pair in the
            // data is a stat ID in First and its value in Second, written with setStat over the
            // setup values. No set bonus or calculate step follows.
            for(int i = 0; i < remote_hero_data.Stats.Count; ++i)
            {
                PParam3.PParamData_One._ID_StatInfo statInfoID = (PParam3.PParamData_One._ID_StatInfo)remote_hero_data.Stats[i].First;
                int statValue = remote_hero_data.Stats[i].Second;
                stat.setStat(statInfoID, statValue);
            }

            TitleInfo titleInfo = Singleton<PO.Account>.Instance.TitleContainer.GetTitleByID(remote_hero_data.EquippedTitle);
            string titleName = (titleInfo != null) ? titleInfo.Name : "- - -";

            winOtherHero.SetWindowTitle(remote_hero_data.HeroName);
            // This overload takes no guild name and no helmet flag.
            winOtherHero.SetOtherHero(remote_hero_data, itemList, stat, titleName);
            winOtherHero.InitBattlePower(remote_hero_data.BattlePower);
        }

        /// <summary>
        /// total_exp is an absolute total and is set, not added. The hero object is updated only
        /// while the main hero reference is valid, but the account copy is always updated, so a
        /// dead or missing hero still keeps the right total.
        /// </summary>
        public static void rewardMonsterKill(int total_exp)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(hero))
            {
                hero.get().setExp(total_exp);
                RefreshUI.mainHeroAssets();
                refreshMainHeroLevelAndExp();
            }

            Singleton<PO.Account>.Instance.CurrentHeroData.Exp = total_exp;
        }

        /// <summary>
        /// Raises a unit to a new level and runs every side effect of that change. It compares
        /// against the original level, which SetHeroLevelCorretionPerMode never changes, so a
        /// mode-corrected level does not block a real level-up. For example, with an original level
        /// of 30, level 30 returns false and changes nothing, while 31 proceeds. It returns false
        /// when the unit is missing, is not a hero, gains no level, or is the own hero at or above
        /// the max level. ReceiveExpAndLevel uses false to try an awaken level-up for other units.
        /// </summary>
        public static bool heroLevelup(int unit_idx, int level, bool isShowFX = true)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
            if (Ref.check(unit) == false)
            {
                return false;
            }

            HeroRef hero = unit.asHero();
            if (Ref.check(hero) == false)
            {
                return false;
            }

            int oldMaxLevel = hero.get().GetOriginalLevel();
            if (oldMaxLevel >= level)
            {
                return false;
            }
            // The original level is stored before the branch, so both the own-hero path and the
            // other-hero path record it.
            hero.get().SetOriginalLevel((short)level);

            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                if (Singleton<PO.UI.Manager>.Instance != null)
                {
                    Singleton<PO.UI.Manager>.Instance.AlaramPopupTimeCheckManager.UpdateOpenEvent();
                }

                //전투력 올린다기 전에 이전 전투력 정보 가져온다.
                int prevBattlePower = 0;
                HeroRef heroRef = unit.asHero();
                // Read before setLevel so that the FX below can show the gain. After the
                // recalculation further down, the two values differ only if the level changed the
                // stats.
                prevBattlePower = (int)heroRef.get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);

                // The level is set before the FX because heroLevelupEffect reads hero.getLevel()
                // to build its stat-change panel.
                unit.get().setLevel(level);
                if (isShowFX)
                {
                    heroLevelupEffect();
                }

                // Applies the Hall of Hero bonus for the range from the old original level to the
                // new level. The awaken self-buff is then added or removed depending on whether
                // the bonus applies at the new level.
                HallOfHero.ApplyHallOfHeroBonusStat(heroRef.asUnit(), oldMaxLevel, level, false);
                if (HallOfHero.IsHallOfHeroBonusApplied(heroRef.get().getLevel()))
                {
                    Buff.Manager.AddSelfBuff(unit, Buff.SelfProcessBuffType.Awaken);
                }
                else
                {
                    Buff.Manager.RemoveSelfBuff(unit, Buff.SelfProcessBuffType.Awaken);
                }

                // Keeps the account copy of the level in step with the unit, because the skill and
                // UI refreshes below read account data.
                Singleton<PO.Account>.Instance.CurrentHeroData.Level = (short)level;

                ActiveSkill.UpdateSkillAndQuickSlotByLevelup(level);
                Combat.refreshHeroPassiveSkills();
                RefreshUI.quickslotLockState();
                ActiveSkill.RefreshSkillBadge();

                // Broadcasts the new level to any listeners. IsInit false marks this as a real
                // level-up.
                Message_HeroLevelUp message = new Message_HeroLevelUp();
                message.HeroLevel = level;
                message.IsInit = false;
                Singleton<MessageCenter>.Instance.Post(null, message);

                // Activate quests restricted by level
                Quest.RetryRegisteredMainQuest();

                // 전투력 다시 계산하고, 이펙트도 보여준다.
                heroRef.get().GetStatForBattlePower().CalculateBattlePower();
                // Read after CalculateBattlePower so that it holds the value for the new level.
                int currBattlePower = (int)heroRef.get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);

                // Blocks skill alerts while the battle power popup plays. The popup's completion
                // callback clears the lock.
                ActiveSkill.AlertLock = true;
                BattlePowerFX(prevBattlePower, currBattlePower, () =>
                {
                    ActiveSkill.AlertLock = false;
                });

                //for hp rathio
                unit.get().resetHP();

                RefreshUI.RefreshSkillChargeUI();

                // Reports the level-up, with the hero's class ID and new level, to the analytics
                // module.
                SingletonMB<AnalyticsMain>.Instance.SendLevelUpEvent(SingletonMB<AnalyticsMain>.Instance.SingularModule, (PParam3.PParamData_One._ID_Hero)unit.get().PParamID, level);
                
                // On field maps the level-up popup opens at once. On any other map type the level
                // is stored in the reserve info so that the popup can be shown later.
                if (SingletonMB<World>.Instance.CurrentMapInfo.MapType == MapType.Field)
                {
                    Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_LevelUp,new object[]{level});
                }
                else
                {
                    Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.IsLevelUp = true;
                    Singleton<BMPopupManager>.Instance.ReserveBMPopupInfo.Level = (short)level;
                }

                // Updates the own hero's entry in the party data, if it is in a party. The
                // portrait refresh is done only for other heroes below.
                PartyData data = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberData(unit.asHero().get().HeroIdx);
                if (data != null)
                {
                    data.heroLv = level;
                }
                
                // Milestone events for levels 20 and 40 are guarded by account flags, so each is
                // sent only while its flag is unset. writeFlagAndSendPacket stores the flag and
                // reports it.
                if (level == 20)
                {
                    if (Singleton<PO.Account>.Instance.readFlag(DBFlagPerAccount.FLAG_Level20) == false)
                    {
                        HiveTracking.send("Level20");
                        Singleton<PO.Account>.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_Level20, true);
                    }
                }
                else if (level == 40)
                {
                    if (Singleton<PO.Account>.Instance.readFlag(DBFlagPerAccount.FLAG_Level40) == false)
                    {
                        HiveTracking.send("Level40");
                        Singleton<PO.Account>.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_Level40, true);
                    }
                }

                // At or above the max level the method returns false even though the level was
                // applied. The callers in this file that handle the own hero ignore the result.
                if (level >= Account.GetHeroMaxLevel())
                {
                    return false;
                }
            }
            else
            {
                // Other heroes get only the level, the optional FX, a party portrait update and an
                // HP reset. Account data and skills are left alone.
                unit.get().setLevel(level);
                if (isShowFX)
                {
                    _heroLevelupFX(unit.asHero());
                }

                PartyData data = Singleton<PO.Account>.Instance.PartyDataContainer.GetMemberData(unit.asHero().get().HeroIdx);
                if (data != null)
                {
                    data.heroLv = level;
                    Party.UpdatePartyPortraitLv(unit.asHero().get().HeroIdx, (short)level);
                }

                //for hp rathio
                unit.get().resetHP();
            }
            return true;
        }

        /// <summary>
        /// Awaken levels below 1 are ignored. For the own hero, the level only ever rises: the
        /// account value, the awaken exp and the Hall of Hero UI are updated, and the exp argument
        /// is passed on to the level UI. For other heroes nothing is stored; only the FX plays and
        /// HP is reset, on every call.
        /// </summary>
        public static void heroAwakenLevelup(int unit_idx, int level, long exp, bool isShowFX = true)
        {
            if (level < 1)
            {
                return;
            }

            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
            if (Ref.check(unit) == false)
            {
                return;
            }

            if (SingletonMB<World>.Instance.isMyHero(unit))
            {
                // Equal or lower awaken levels are dropped, so a repeated packet does not replay
                // the FX.
                if (Singleton<PO.Account>.Instance.AwakenData.AwakenLevel >= level)
                {
                    return;
                }

                Singleton<PO.Account>.Instance.AwakenData.AwakenLevel = level;
                Account.CalculateAwakenExp(level);
                HallOfHero.UpdateAwakenLevelUI(level, exp);
                HallOfHero.UpdateHallOfHeroSlotsUI();

                if (isShowFX)
                {
                    var allExpData = PParam.Instance.GetAllData_ExpTable();
                    // The awaken FX plays only when the hero's level is at least the number of exp
                    // table entries. For example, with a 60-entry table, level 59 shows no FX and
                    // level 60 does.
                    if (unit.get().getLevel() >= allExpData.Count)
                    {
                        heroAwakenLevelupEffect();
                    }
                }

                unit.get().resetHP();
                return;
            }

            HeroRef hero = unit.asHero();
            if (isShowFX)
            {
                _heroAwakenLevelupFX(hero);
            }

            unit.get().resetHP();
        }

        /// <summary>
        /// Maps the result type to an animation name, with "Result" for any type other than Clear
        /// and Fail. The stance is set to Normal first, the result clip plays once, and the looping
        /// N_IDLE clip is queued after it.
        /// </summary>
        public static void PlayCombatResultAnimation(PO.UI.DungeonResult.DisplayType displayType)
        {
            string state = string.Empty;
            switch (displayType)
            {
                case PO.UI.DungeonResult.DisplayType.Clear:
                    state = "Clear";
                    break;
                case PO.UI.DungeonResult.DisplayType.Fail:
                    state = "Fail";
                    break;
                default:
                    state = "Result";
                    break;
            }

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            heroRef.get().setBattleStance(BattleStance.Normal, false);
            heroRef.get().playAni(state, false);
            heroRef.get().nextAni("N_IDLE", true);
        }

        /// <summary>
        /// Same pattern for duel results. Any clear type other than win or lose plays "Draw". The
        /// FinishFighting state is set before the clips, and a dead main hero reference skips all
        /// of it.
        /// </summary>
        public static void PlayDeathMatchAnimation(PParam3.PParamData_One.GameClearType clearType)
        {
            string state = string.Empty;
            switch (clearType)
            {
                case PParam3.PParamData_One.GameClearType.GCT_Win:
                    state = "Win";
                    break;
                case PParam3.PParamData_One.GameClearType.GCT_Lose:
                    state = "Lose";
                    break;
                default:
                    state = "Draw";
                    break;
            }

            UnitRef unit = SingletonMB<World>.Instance.getMainHero().asUnit();
            if (Ref.check(unit))
            {
                unit.get().setState(UnitState.Type.FinishFighting, true);
                unit.get().playAni(state, false);
                unit.get().nextAni("N_IDLE", true);
            }
        }

        /// <summary>
        /// Returns 0 for levels 0 or below, the table exp for the level when an entry exists, and
        /// -1 when the table has no entry, such as a level past the last row.
        /// </summary>
        public static int GetHeroExp(int level)
        {
            if (level <= 0)
            {
                return 0;
            }           

            PParam3.PParamData_One.Data_ExpTable exp_table_data = PParam.Instance.GetData_ExpTable(level);
            if(exp_table_data != null)
            {
                return exp_table_data.Exp;
            }

            return -1;
        }
        /// <summary>
        /// Adds DemandBeyondExp over the beyond table and stops at the first key above level, so it
        /// relies on the table enumerating in ascending key order. With keys 1, 2 and 3 demanding
        /// 100, 200 and 300, level 2 gives 300. A null table gives 0.
        /// </summary>
        public static long GetHeroBeyondExp(int level)
        {
            long BeyondExpNeed = 0;
            var beyondExpTable = PParam.Instance.GetAllData_BeyondLevel();
            if (beyondExpTable != null)
            {
                foreach (var v in beyondExpTable)
                {
                    if(v.Key > level)
                    {
                        break;
                    }
                    
                    BeyondExpNeed += v.Value.DemandBeyondExp;
                }
            }
            return BeyondExpNeed;
        }

        /// <summary>
        /// Applies exp and level first with the FX off, then the currency changes under the
        /// dungeon's action ID, or 0 when the dungeon info is missing, then the item updates.
        /// </summary>
        public static void ReceiveDungeonResult(GameResult dungeonGameResult)
        {
            ReceiveExpAndLevel(dungeonGameResult.ExpLevelData, false);

            int actionPParamID = 0;
            PParam3.PParamData_One.Data_DungeonInfo dataDungeonInfo = PParam.Instance.GetData_DungeonInfo(dungeonGameResult.DungeonPParamID);
            if (dataDungeonInfo != null)
            {
                actionPParamID = dataDungeonInfo.Action_id;
            }
           
            Items.updateCurrency(dungeonGameResult.CostDatas, (PParam3.PParamData_One._ID_IMS_Action_ID)actionPParamID);
            Items.updateItems(dungeonGameResult.UpdateItems);

            refreshMainHeroLevelAndExp(false);
        }

        /// <summary>
        /// Order: absolute exp, currency under the level-up action, item updates, then heroLevelup,
        /// which plays the FX. The short cast narrows the level before it is widened back to int.
        /// </summary>
        public static void receivedHeroLevelupReward(int level, int total_exp, List<CostData> cost_data_list, List<ItemData> update_item_list)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            hero.get().setExp(total_exp);
            Items.updateCurrency(cost_data_list, PParam3.PParamData_One._ID_IMS_Action_ID.IMS_ACTION_LEVEL_UP);
            Items.updateItems(update_item_list);

            heroLevelup(hero.get().UnitIdx, (short)level);

            refreshMainHeroLevelAndExp();
        }
        /// <summary>
        /// Has two modes. With the sprite on, the hero's current level, already raised by the
        /// caller, drives the stat panel. With the sprite off, _onlyEffectShowLevel must name the
        /// level, because the default -1 makes the method return right after the FX and the
        /// progress refresh, without the stat panel or the sound.
        /// </summary>
        public static void heroLevelupEffect(bool isShowLevelupSprite = true, int _onlyEffectShowLevel = -1)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            if (isShowLevelupSprite)
            {
                Singleton<PO.UI.Manager>.Instance.LevelUpEffect.ShowLevelup();
            }

            _heroLevelupFX(hero);

            //Level Up progress request
            refreshMainHeroLevelAndExp();

            //Show Stats
            PParam3.PParamData_One._ID_BaseStat baseStatID = (PParam3.PParamData_One._ID_BaseStat)PParam.Instance.GetData_Hero(hero.get().PParamID).BaseStatID;

            int level_index;
            if (isShowLevelupSprite)
            {
                //레벨 이미 올라 갔음.
                level_index = hero.get().getLevel();
            }
            else
            {
                if (!isShowLevelupSprite && _onlyEffectShowLevel != -1)
                {
                    level_index = _onlyEffectShowLevel;
                }
                else
                {
                    return;
                }
            }

            var allExpData = PParam.Instance.GetAllData_ExpTable();
            // The stat panel is built only for levels inside the normal exp table. Beyond levels
            // skip it but still play the sound.
            if (level_index <= allExpData.Count)
            {
                UnitStat levelupperStat = new UnitStat();
                // Two stat sets, for level_index - 1 and level_index, give the per-level gain. For
                // example, at level 10, Strength 52 against 50 shows +2. Only Strength, Dexterity,
                // Intelligence and Vitality are shown.
                levelupperStat.setup(level_index - 1, baseStatID);

                UnitStat levelupedStat = new UnitStat();
                levelupedStat.setup(level_index, baseStatID);

                //레벨에 1 상승시 species 별 증가하는 스텟 표현
                WigChangeStatContainer changedStatList = Singleton<PO.UI.Manager>.Instance.LevelUpEffect.GetChangeStat();
                if (changedStatList != null)
                {
                    // The container is reset before the four rows are added, so rows from an
                    // earlier level-up are not kept.
                    changedStatList.Init();

                    changedStatList.AddChangedStat(PParam.GetStatName(PParam3.PParamData_One._ID_StatInfo.STAT_Strength), levelupedStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Strength) - levelupperStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Strength));
                    changedStatList.AddChangedStat(PParam.GetStatName(PParam3.PParamData_One._ID_StatInfo.STAT_Dexterity), levelupedStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Dexterity) - levelupperStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Dexterity));
                    changedStatList.AddChangedStat(PParam.GetStatName(PParam3.PParamData_One._ID_StatInfo.STAT_Intelligence), levelupedStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Intelligence) - levelupperStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Intelligence));
                    changedStatList.AddChangedStat(PParam.GetStatName(PParam3.PParamData_One._ID_StatInfo.STAT_Vitality), levelupedStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Vitality) - levelupperStat.getStat(PParam3.PParamData_One._ID_StatInfo.STAT_Vitality));

                    changedStatList.StartEffect();
                }
            }

            SoundHelper.startSound("SndUI_levelup", hero.get().getRootGameObject());
        }

        /// <summary>
        /// The awaken version has no stat panel and no early return, so the sound always plays.
        /// </summary>
        public static void heroAwakenLevelupEffect(bool isShowLevelupSprite = true, int _onlyEffectShowLevel = -1)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();

            if (isShowLevelupSprite)
            {
                Singleton<PO.UI.Manager>.Instance.LevelUpEffect.ShowAwakenLevelup();
            }

            _heroAwakenLevelupFX(hero);

            //Level Up progress request
            refreshMainHeroLevelAndExp();

            SoundHelper.startSound("SndUI_levelup", hero.get().getRootGameObject());
        }

        /// <summary>
        /// Does nothing unless isShowLevelupProgress is true. Then it refreshes the portrait's
        /// level and HP bar, when the portrait exists, and the exp widget.
        /// </summary>
        public static void refreshMainHeroLevelAndExp(bool isShowLevelupProgress = true)
        {
            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            PO.UI.WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();

            if(isShowLevelupProgress == true)
            {
                PO.UI.WigHeroPortrait heroPortrait = mainUI.WigHeroPortrait;
                if (heroPortrait != null && isShowLevelupProgress)
                {
                    heroPortrait.refreshLevel(hero);
                    heroPortrait.ModifyHpBar(hero.get().getHP(), hero.get().getMaxHP());
                }

                var wigExpAndPhoneInfo = SingletonMB<World>.Instance.getMainUI().WigExpAndPhoneInfo;
                if (wigExpAndPhoneInfo != null)
                {
                    wigExpAndPhoneInfo.refreshHeroExp(hero);
                }
            }
            
        }

        /// <summary>
        /// Dismounts the hero, turns it into a corpse and tells the game mode about the HP change.
        /// Multi PVP stops there, as does a single dungeon that already has an over reason. The own
        /// hero then locks the UI, clears combat and dialogs, and starts a timer that shows the
        /// revive UI once the DIE animation ends. Other heroes are only placed on the ground, and a
        /// dungeon sub hero also strips the passive buffs it gave.
        /// </summary>
        public static void HeroDie(HeroRef dieHero, Vector3 position)
        {
            if (Ref.check(dieHero))
            {
                if (dieHero.get().GetRideMode() == UnitState.RideMode.On)
                {
                    // The own hero dismounts through an immediate server request for its equipped
                    // ride, while other heroes dismount locally without a request.
                    if (SingletonMB<World>.Instance.isMyHero(dieHero) == true)
                    {
                        RideData rideData = Singleton<PO.Account>.Instance.RideContainer.EquippedRideData;
                        if (rideData != null)
                        {
                            Ride.ReqUnLoadRideImmediate(rideData.Idx);
                        }
                    }
                    else
                    {
                        Ride.UnLoadRide(dieHero.asUnit(), true);
                    }
                }
            }

            dieHero.get().enableAlwaysAnimate();
            dieHero.get().makeCorpse();

            //VCC VPM 게임 종료 조건 검사 UnitDie
            GameMode.Base gameMode = SingletonMB<PO.World>.Instance.getGameMode();
            if (Ref.check(dieHero))
            {
                // Sent before the mode checks below, so even PVP and ended dungeons see the HP
                // change.
                gameMode.ChangeHp(dieHero.asUnit());
            }

            if (gameMode.Type == GameMode.Type.PVP_Multi)
            {
                return;
            }

            if (gameMode.Type == GameMode.Type.Dungeon_Single)
            {
                GameMode.Dungeon_Single singleDungeon = SingletonMB<PO.World>.Instance.getGameMode<GameMode.Dungeon_Single>();
                if (singleDungeon != null && singleDungeon.IsExistOverReason())
                {
                    return;
                }
            }
            
            if (SingletonMB<World>.Instance.isMyHero(dieHero))
            {
                PO.UI.Base ui = Singleton<PO.UI.Manager>.Instance.UIBase;
                PO.UI.WorldMainUI WorldMainUI = SingletonMB<World>.Instance.getMainUI();

                RefreshUI.mainHeroHP();

                SingletonMB<CameraAnchor>.Instance.forceAllStopShake();
                Singleton<HeroController>.Instance.finishNormalAttack(true);
                Singleton<HeroController>.Instance.ResetBattleController();

                // The UI stays locked until _procMyHeroReviveDone unlocks it after revival.
                ui.Lock();

                if (SingletonMB<World>.Instance.CurrentMapInfo.MapType == MapType.Dungeon)
                {
                    GameMode.Dungeon_Single dungeonSingle = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
                    if (dungeonSingle != null)
                    {
                        // Counts main hero deaths in the dungeon. _callbackHeroDieAniDone uses
                        // this count to choose the infinity tower revive cost.
                        ++dungeonSingle.DieCount_MainHero;
                    }
                }
                
                // The timer lasts as long as the DIE clip, so the revive UI appears only after the
                // death animation has played.
                float ani_time = dieHero.get().getAniTime("DIE");
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(ani_time, _callbackHeroDieAniDone);

                MoveAgent ma = dieHero.get().getMoveAgent();
                Vector3 target = position;
                // The height is replaced by the navmesh height at the same x and z, so the corpse
                // rests on the ground whatever height the caller sent.
                target.y = Utility.getHeightOnNavi(position.x, position.z);
                ma.SetPosition(target);
                ma.ForceJumpEnd();

                WinQuestInfo winQuestInfo = WorldMainUI.GetWindow<WinQuestInfo>(WinID.QuestInfo);
                winQuestInfo.Close(false);
                Singleton<PO.Account>.Instance.QuestContainer.ClearHoldQuest();
                SingletonMB<PO.UI.TalkBoxManager>.Instance.CloseImmediatelyAll(false);

                OtherHeroMenu otherHeroMenu = Singleton<PO.UI.Manager>.Instance.GetUIBase<PO.UI.WorldMainUI>().GetUI<OtherHeroMenu>(PO.UI.Manager.Layer.MIDDLE, "UIPrefab_OtherHeroMenu");
                if (otherHeroMenu != null)
                {
                    otherHeroMenu.Close();
                }

                SingletonMB<PO.UI.MessageBoxManager>.Instance.Clear();

                PO.UI.WigHeroPortrait heroPortrait = WorldMainUI.WigHeroPortrait;
                if (heroPortrait != null)
                {
                    heroPortrait.HeroDieTextureHeroFaceColorChange(false);
                }

                // The first-death event is sent only while the account flag is unset, and sending
                // it sets the flag.
                if (Singleton<PO.Account>.Instance.readFlag(DBFlagPerAccount.FLAG_First_Death) == false)
                {
                    HiveTracking.send("First_Death");
                    Singleton<PO.Account>.Instance.writeFlagAndSendPacket(DBFlagPerAccount.FLAG_First_Death, true);
                }
            }
            else
            {
                MoveAgent ma = dieHero.get().getMoveAgent();
                // Remote heroes first finish any jump in progress, then get the same navmesh snap
                // and forced jump end as the own hero.
                ma.finishedRemoteJump();
                Vector3 target = position;
                target.y = Utility.getHeightOnNavi(position.x, position.z);
                ma.SetPosition(target);
                ma.ForceJumpEnd();

                PO.UI.UnitLabel unitLabel = Singleton<PO.UI.Manager>.Instance.UnitLabelManager.GetUnitLabel(dieHero.get().GetUnitTagIdx());
                if (unitLabel != null)
                {
                    unitLabel.HideLabel();
                }

                if (SingletonMB<World>.Instance.CurrentMapInfo.MapType == MapType.Dungeon && dieHero.get().SubHero == true)
                {
                    // A dead dungeon sub hero takes back its infinity tower passive buffs. For
                    // every hero, the first effect of each passive (effect group 0) names, in its
                    // first int param, the buff that is deactivated. Properties with no effects
                    // are skipped.
                    List<Skill.Property> spList = SingletonMB<World>.Instance.getSkillPropertyContainer(dieHero.get().HeroID).Get_InfinityTower_AllPassiveSkillProperty();
                    List<HeroRef> currHeroes = Singleton<PO.UnitManager>.Instance.getAllHeroes();

                    for (int i = 0; i < currHeroes.Count; i++)
                    {
                        HeroRef hero = currHeroes[i];
                        for (int j = 0; j < spList.Count; j++)
                        {
                            var buffEffectList = spList[j].getEffects((byte)0); // 0 착용
                            if (buffEffectList != null && 0 < buffEffectList.Count)
                            {
                                hero.get().getBuffManager().deactivate((PParam3.PParamData_One._ID_Buff)buffEffectList[0].EffectParams_INT[0], 0);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The ReviveInfo is stored first, because _procMyHeroReviveDone and
        /// _OnTouchSubHeroPortrait read it. It is cleared only once revival has finished. For the
        /// own hero, a coin revival plays the REVIVAL clip and finishes in its callback, while a
        /// free revival finishes at once. The popup, StartPlaying and the target reset below run
        /// straight away in both cases.
        /// </summary>
        public static void HeroRevive(HeroRef reviveHero, ReviveInfo reviveInfo)
        {
            reviveHero.get().ReviveInfo = reviveInfo;

            if (SingletonMB<World>.Instance.isMyHero(reviveHero))
            {
                if (reviveInfo.m_coinUse)
                {
                    reviveHero.get().playAni("REVIVAL", false, 1f, true, false, () =>
                    {
                        reviveHero.get().Revive();
                        reviveHero.get().setState(UnitState.Type.Idle, true);
                        // Must run before ReviveInfo is cleared two lines below, because it reads
                        // the revive position and HP from it.
                        _procMyHeroReviveDone();
                        Singleton<HeroController>.Instance.SetIdle();
                        WorldSync.sendPrepare();
                        reviveHero.get().ReviveInfo = null;
                        reviveHero.get().RequestingRevive = false;
                        
                        {
                            // In the infinity tower a revived main hero regains its shield search,
                            // and every other living hero re-executes each of its tower passives
                            // with EffectProcessType.Self.
                            if (SingletonMB<World>.Instance.CurrentInifinityTower())
                            {
                                if (reviveHero.get().getBuffManager().HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_Shield))
                                {
                                    reviveHero.get().includeSearching(PParam3.PParamData_One._ID_Buff.BUFF_Shield);
                                }
                        
                                List<HeroRef> currHeroes = Singleton<PO.UnitManager>.Instance.getAllHeroes();
                                for (int i = 0; i < currHeroes.Count; i++)
                                {
                                    if (reviveHero.get() != currHeroes[i].get()
                                        && currHeroes[i].get().isCorpse() == false
                                    )
                                    {
                                        HeroRef hero = currHeroes[i];
                                        List<Skill.Property> spList = SingletonMB<World>.Instance.getSkillPropertyContainer(hero.get().HeroID).Get_InfinityTower_AllPassiveSkillProperty();
                                        for (int j = 0; j < spList.Count; j++)
                                        {
                                            Skill.Property sp = spList[j];
                                            CastingInfo cInfo = CastingInfo.create(hero.asUnit(), hero.get().getDirection(), int.MaxValue, int.MaxValue, false);
                                            PO.Skill.Executor.execute(hero.asUnit(), cInfo, sp, false, false, Skill.Object.EffectProcessType.Self);
                                        }
                                    }
                                }
                            }
                        }
                    });
                }
                else
                {
                    reviveHero.get().Revive();
                    reviveHero.get().setState(UnitState.Type.Idle, true);
                    _procMyHeroReviveDone();
                    Singleton<HeroController>.Instance.SetIdle();
                    reviveHero.get().ReviveInfo = null;
                    reviveHero.get().RequestingRevive = false;
                }

                // The revive popup opens only in these four game modes.
                if (SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Field
                    || SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Elite
                    || SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Single
                    || SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.GuildTerritory)
                {
                    Singleton<BMPopupManager>.Instance.OpenBMPopup(PParam3.PParamData_One.BMActiveType.BM_Revive);
                }

                SingletonMB<World>.Instance.StartPlaying();

                // In field mode the auto battle button is turned off after revival.
                if (SingletonMB<World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Field)
                {
                    SingletonMB<PO.World>.Instance.getMainUI().WigBattleController.DisableAutoBattleButton();
                }

                reviveHero.get().setMainTargetUnit(UnitRef.Null);
            }
            else
            {
                // Remote heroes are moved to the revive position before the clip plays. HP,
                // revival, the game mode and party HP updates all wait for the clip's callback.
                reviveHero.get().setPosition(reviveInfo.m_revivePosition, true);
                reviveHero.get().playAni("REVIVAL", false, 1f, true, false, () =>
                {
                    reviveHero.get().setHP(reviveInfo.m_currentHp);
                    reviveHero.get().Revive();
                    reviveHero.get().setState(UnitState.Type.Idle, true);

                    if (SingletonMB<World>.Instance != null)
                    {
                        SingletonMB<PO.World>.Instance.getGameMode().ChangeHp(reviveHero.asUnit());	
                        Party.UpdatePartyMemberHpData(reviveHero.get().UnitIdx,(int)reviveHero.get().getHP());
                    }

                    reviveHero.get().ReviveInfo = null;
                    reviveHero.get().RequestingRevive = false;
                });

                //UnitLabel 표시
                PO.UI.UnitLabel unitLabel = Singleton<PO.UI.Manager>.Instance.UnitLabelManager.GetUnitLabel(reviveHero.get().GetUnitTagIdx());
                if (unitLabel != null)
                {
                    unitLabel.ShowLabel();
                }

                {
                    // A revived sub hero raises ReviveCount_SubHero, which sets the next portrait
                    // revive cost. Its tower passives are then executed from the revived hero once
                    // for each living hero in the unit list.
                    if (reviveHero.get().SubHero == true)
                    {
                        GameMode.Dungeon_Single gameMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
                        if (gameMode != null)
                        {
                            ++gameMode.ReviveCount_SubHero;
                        }
                
                        List<Skill.Property> spList = SingletonMB<World>.Instance.getSkillPropertyContainer(reviveHero.get().HeroID).Get_InfinityTower_AllPassiveSkillProperty();
                        List<HeroRef> currHeroes= Singleton<PO.UnitManager>.Instance.getAllHeroes();
                
                        for (int i = 0; i < currHeroes.Count; i++)
                        {
                            if (currHeroes[i].get().isCorpse() == false)
                            {
                                for (int j = 0; j < spList.Count; j++)
                                {
                                    Skill.Property sp = spList[j];
                                    CastingInfo cInfo = CastingInfo.create(reviveHero.asUnit(), reviveHero.get().getDirection(), int.MaxValue, int.MaxValue, false);
                                    PO.Skill.Executor.execute(reviveHero.asUnit(), cInfo, sp, false, false, Skill.Object.EffectProcessType.Self);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Ignores invalid units and units that are already corpses, so a repeated death packet
        /// does not run HeroDie twice.
        /// </summary>
        public static void receiveHeroDead(UnitRef unit, Vector3 position)
        {
            if (Ref.check(unit) && unit.get().isCorpse() == false)
            {
                HeroRef heroRef = unit.asHero();

                // 죽이고~
                HeroDie(heroRef, position);

                if (SingletonMB<World>.Instance.CurrentInifinityTower())
                {
                    // 포트레잇에 체력 업데이트
                    WorldMainUI worldMainUi = SingletonMB<World>.Instance.getMainUI();

                    if (heroRef.get().SubHero == true)
                    {
                        // In the infinity tower, a sub hero's party portrait shows 0 HP out of
                        // max. Every dead hero's slot in the skill quickslot is also turned off.
                        worldMainUi.GetWidget<WigSimplePartyMemeberList>().RefreshPlayerState(heroRef.get().HeroIdx, 0, heroRef.get().getMaxHP(), true);
                    }

                    int heroIndex = GetInfinityTowerHeroIndex(heroRef.get().HeroID);
                    worldMainUi.GetWidget<WigSubHeroSkillQuickSlot>().StateChange(heroIndex, false);
                }
            }           
        }

        /// <summary>
        /// The choice is saved for ReceiveHeroRevival. The revival request is sent only after the
        /// beyond exp list has been restored, inside that call's callback, together with the
        /// network indicator.
        /// </summary>
        public static void RequestRevivalHero(bool useDia)
        {
            _useDiaRevive = useDia;
            Singleton<PO.Account>.Instance.Req_RestoreBeyondExpList(() =>
            {
                Singleton<PO.UI.Manager>.Instance.ShowNetworkResponse();
                _game_sender.ReqRevivalHero(useDia);
            });
        }

        /// <summary>
        /// The failure branches first. A missing-data error shows a message only in field, guild
        /// territory and RVR occupy tutorial modes and is silently ignored elsewhere. A cost
        /// shortage and any other error each show their own text. Every message box logs out on
        /// both its button and its escape. On success, the revival is placed by mode: dia in place,
        /// field at the server position, raid and guild dungeon by changing to a field map, and
        /// anything else by reloading the last field map.
        /// </summary>
        public static void ReceiveHeroRevival(Error_Revival error_result, Vector3 pos, Vector3 dir, int currentHp)
        {
            Singleton<PO.UI.Manager>.Instance.HideNetworkResponse();

            if (error_result != Error_Revival.Sucess)
            {
                string contents = string.Empty;
                if (error_result == Error_Revival.FAILED_NOT_EXIST_DATA)
                {
                    var gameMode = SingletonMB<PO.World>.Instance.getCurrentGameModeType();
                    if (gameMode == GameMode.Type.Field
                        || gameMode == GameMode.Type.GuildTerritory
                        || gameMode == GameMode.Type.RVROccupyTutorial)
                    {
                        contents = StringTable.GetString(764230);
                    }
                    else
                    {
                        return;
                    }
                }
                else if(error_result == Error_Revival.FAILED_LACK_COST_USE_CONTENTS)
                {
                    contents = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_NOT_ENOUGH_MONEY);
                }
                else
                {
                    contents = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MESSAGE_BOX_WORLD_CONNECT_FAIL);
                }

                string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);//공지
                MessageBoxErrorLogOK messageBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxErrorLogOK>(title, contents, eMessageBox.ErrorLogOK, "SndUI_Popup_01", 6, true, 980);
                messageBox.SetErrorLog(MessageBoxErrorLogOK.Sector.Disconnection_Proud,error_result);
                messageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, HiveMain.logout);
                messageBox.SetCallbackTouchEscape(HiveMain.logout);

                return;
            }

            UnitRef unit = SingletonMB<World>.Instance.getMainHero().asUnit();
            if (Ref.check(unit) == false)
            {
                return;
            }

            // Snaps the server position onto the navmesh before any branch uses it.
            pos.y = Utility.getHeightOnNavi(pos.x, pos.z);

            float replay_time;
            ReviveInfo ri;

            if (_useDiaRevive)
            {
                replay_time = unit.get().getAniTime("REVIVAL");
                // A dia revival ignores the server position and direction. It revives where the
                // unit lies, and the replay time is the length of the REVIVAL clip.
                ri = new ReviveInfo(true, unit.get().getPosition(), unit.get().getDirection(), replay_time, currentHp);
                HeroRevive(unit.asHero(), ri);
                _useDiaRevive = false;
                return;
            }

            var currentGameMode = SingletonMB<PO.World>.Instance.getCurrentGameModeType();

            if (SingletonMB<World>.Instance.MapType == MapType.Field
                && currentGameMode != PO.GameMode.Type.MultiRaid
                && currentGameMode != PO.GameMode.Type.Dungeon_Guild)
            {
                // A free field revival uses the server position with coinUse false. HeroRevive
                // then finishes at once, and _procMyHeroReviveDone moves the hero to that
                // position.
                ri = new ReviveInfo(false, pos, dir, 0.0f, currentHp);
                HeroRevive(SingletonMB<World>.Instance.getMainHero(), ri);
            }
            else 
            {
                if (currentGameMode == PO.GameMode.Type.MultiRaid)
                {
                    // A raid death returns to the dungeon's linked map, or to the account's last
                    // zone when the dungeon info is missing.
                    PParam3.PParamData_One.Data_DungeonInfo data_DungeonInfo = PParam.Instance.GetData_DungeonInfo((int)MultiRaid.CurrentPairIDInfo.DungeonID);

                    if (data_DungeonInfo != null)
                    {
                        //던전 입장 하자마자 사망시 현재맵을 부활맵으로 입장 시키기 위한 예외처리
                        Map.prepareChangeField((PParam3.PParamData_One._ID_Map)data_DungeonInfo.Dungeon_LinkMapID);
                    }
                    else
                    {
                        Map.prepareChangeField((PParam3.PParamData_One._ID_Map)Singleton<PO.Account>.Instance.LastZonePParamID);
                    }
                }
                else if (currentGameMode == PO.GameMode.Type.Dungeon_Guild)
                {
                    Map.prepareChangeField((PParam3.PParamData_One._ID_Map)SingletonMB<World>.Instance.LastestFieldMapInfo.ResourceID);
                }
                else
                {
                    // Copies the last field map info into a new ChangeMapInfo. The spawn area is
                    // left empty, and the last recorded hero position and direction are used as
                    // the explicit spawn point, in multi network mode.
                    ChangeMapInfo mapInfo = SingletonMB<World>.Instance.LastestFieldMapInfo;
                    ChangeMapInfo cmi = new ChangeMapInfo();
                    cmi.ResourceID = mapInfo.ResourceID;
                    cmi.MapName = mapInfo.MapName;
                    cmi.SceneFileName = mapInfo.SceneFileName;
                    cmi.GimmickPrefabName = mapInfo.GimmickPrefabName;
                    cmi.EventSystemFileName = mapInfo.EventSystemFileName;
                    cmi.BGM = mapInfo.BGM;
                    cmi.BGMRestartSec = mapInfo.BGMRestartSec;
                    cmi.AmbientSound = mapInfo.AmbientSound;
                    cmi.SpawnAreaName = string.Empty;
                    cmi.SpawnPoint = SingletonMB<World>.Instance.LastestHeroPosition;
                    cmi.SpawnDirection = SingletonMB<World>.Instance.LastestHeroDirection;
                    cmi.NetworkMode = Network.Mode.Multi;
                    cmi.MapType = MapType.Field;
                    cmi.MiniMapNormal = mapInfo.MiniMapNormal;
                    cmi.MiniMapLarge = mapInfo.MiniMapLarge;
                    cmi.GameModeType = Map.GetFieldGameModeTypeByMapID((PParam3.PParamData_One._ID_Map)mapInfo.ResourceID);
                    cmi.OvercrowdedMap = mapInfo.OvercrowdedMap;

                    // The resettable server flags and the account containers are reset before
                    // loading starts.
                    Singleton<PO.Account>.Instance.prepareResettableServerDataFlags();
                    Singleton<PO.Account>.Instance.resetContainers();

                    NormalLoadingData activeData = new NormalLoadingData();
                    activeData.DestinationMapID = mapInfo.ResourceID;
                    SingletonMB<Loading>.Instance.Show(Loading.Type.Normal, true, activeData);
                    SingletonMB<Loading>.Instance.AddLoadingInfo("0%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_1));
                    SingletonMB<Loading>.Instance.AddLoadingInfo("20%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_2));
                    SingletonMB<Loading>.Instance.AddLoadingInfo("40%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_3));
                    SingletonMB<Loading>.Instance.AddLoadingInfo("60%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_4));
                    SingletonMB<Loading>.Instance.AddLoadingInfo("90%", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_LOADING_5));

                    SingletonMB<PO.World>.Instance.ChangeMap(cmi);

                    Singleton<SoundManager>.Instance.stopBGM();
                }
            }
        }

        /// <summary>
        /// Snaps the position to the navmesh, calls dead on the unit's synchronizer, then revives
        /// the unit with a non-coin ReviveInfo and zero replay time at that spot.
        /// </summary>
        public static void ReceiveOtherHeroRevival(int unit_idx, Vector3 Pos, Vector3 Dir, long currentHp)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);
            if (Ref.check(unit) == false)
            {
                return;
            }

            Pos.y = Utility.getHeightOnNavi(Pos.x, Pos.z);
            unit.get().getSynchronizer().dead();
            ReviveInfo ri = new ReviveInfo(false, Pos, Dir, 0.0f, currentHp);
            HeroRevive(unit.asHero(), ri);
        }

        public static void ReceiveDropItemDatasFromMonsterKill(int actor_unit_idx, List<DropItemData> drop_item_data_list)
        {
        }

        /// <summary>
        /// totalLevel adds the beyond level to the hero level. For example, 60 + 3 passes 63 to
        /// heroLevelup. For another unit, a failed level-up falls through to an awaken level-up.
        /// For the own hero, the exp values are always stored, but level changes are skipped once a
        /// single dungeon has an over reason or an elite dungeon or multi raid has ended.
        /// </summary>
        public static void ReceiveExpAndLevel(ExpLevelData heroData, bool isShowFX = true)
        {
            int totalLevel = heroData.HeroLevel + heroData.BeyondLevel;
            
            if (heroData.ObjectIdx != Singleton<PO.Account>.Instance.CurrentUnitIdx)
            {
                if (heroLevelup(heroData.ObjectIdx, totalLevel, isShowFX) == false)
                {
                    heroAwakenLevelup(heroData.ObjectIdx, heroData.AwakenLevel, heroData.AwakenExp, isShowFX);
                }
                return;
            }
            
            Singleton<PO.Account>.Instance.CurrentHeroData.Level = (short)heroData.HeroLevel;
            Singleton<PO.Account>.Instance.CurrentHeroData.BeyondLevel = heroData.BeyondLevel;
            Singleton<PO.Account>.Instance.CurrentHeroData.Exp = heroData.HeroExp;
            Singleton<PO.Account>.Instance.CurrentHeroData.BeyondExp = heroData.BeyondExp;
            // The hero list entry for the current class is also updated, so screens that read the
            // list show the new exp and level.
            var hero = Singleton<PO.Account>.Instance.CurrentHeroList.Find(v => v.PParamID == Singleton<PO.Account>.Instance.CurrentHeroData.PParamID);
            if (hero != null)
            {
                hero.Exp = heroData.HeroExp;  // 개인성향 ui에 경험치 갱신 시키기 위해서.
                hero.Level = heroData.HeroLevel;
                hero.BeyondExp = heroData.BeyondExp;
                hero.BeyondLevel = heroData.BeyondLevel;
            }

            HeroRef heroRef = SingletonMB<World>.Instance.getMainHero();
            heroRef.get().setExp(heroData.HeroExp);
            heroRef.get().setBeyondExp(heroData.BeyondExp);
            Singleton<PO.Account>.Instance.AwakenData.AwakenExp = heroData.AwakenExp;
            HallOfHero.UpdateAwakenLevelUI(heroData.AwakenLevel, heroData.AwakenExp);
            HallOfHero.UpdateHallOfHeroSlotsUI();

            //FX 보여주기 or Level Update Progress 보여주기 전에 만약,
            // 던전이 Dungeon Over Reason 이고,
            // Elite dungeon이 끝난 거라면
            // 레벨업 되지 않는다.

            GameMode.Dungeon_Single GameMode_Dungeon_Single = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
            bool isDungeon_ExistOverReason = GameMode_Dungeon_Single != null && GameMode_Dungeon_Single.IsExistOverReason();

            GameMode.Dungeon_Elite gameMode_Dungeon_Elite = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Elite>();
            bool isDungeon_Elite_GameEnd = gameMode_Dungeon_Elite != null && gameMode_Dungeon_Elite.IsGameEnd();
                
            GameMode.MultiRaid multiRaidgameMode = SingletonMB<World>.Instance.getGameMode<GameMode.MultiRaid>();
            bool isMultiRaid_GameEnd = multiRaidgameMode != null && multiRaidgameMode.IsGameEnd();
            
            // When none of the end states apply, both the normal and the awaken level-ups are
            // tried. Each ignores a level that is not higher, so calling both is harmless.
            if (isDungeon_ExistOverReason == false && isDungeon_Elite_GameEnd== false && isMultiRaid_GameEnd == false)
            {   
                heroLevelup(heroData.ObjectIdx, totalLevel, isShowFX);
                heroAwakenLevelup(heroData.ObjectIdx, heroData.AwakenLevel, heroData.AwakenExp, isShowFX);
                refreshMainHeroLevelAndExp(isShowFX);
            }
        }
        
        /// <summary>
        /// Does nothing while the hero is hidden. The FX comes from the hero's second level-up FX
        /// ID at the unit's LOD level. It is attached to the hero root and keeps its own rotation,
        /// and a null FX is skipped.
        /// </summary>
        private static void _heroAwakenLevelupFX(HeroRef hero)
        {
            if (false == hero.get().IsShow())
            {
                return;
            }

            PParam3.PParamData_One.Data_Hero data = PParam.Instance.GetData_Hero(hero.get().PParamID);
            FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(hero.asUnit());
            FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(data.LevelupFX_02, lodLevel);

            if (null != fx)
            {
                fx.setParent(hero.get().getRootGameObject());
                fx.keepRotation();
            }
        }
        
        /// <summary>
        /// Same as the awaken version, but it uses the hero's first level-up FX ID.
        /// </summary>
        private static void _heroLevelupFX(HeroRef hero)
        {
            if (false == hero.get().IsShow())
            {
                return;
            }

            PParam3.PParamData_One.Data_Hero data = PParam.Instance.GetData_Hero(hero.get().PParamID);
            FXHelper.eFxLodLevel lodLevel = FXHelper.GetLodLevel(hero.asUnit());
            FXHelper fx = HideSingletonMB<FXContainer>.Instance.getFX(data.LevelupFX_01, lodLevel);

            if (null != fx)
            {
                fx.setParent(hero.get().getRootGameObject());
                fx.keepRotation();
            }
        }

        /// <summary>
        /// Shows the battle power gain popup.
        /// </summary>
        public static void BattlePowerFX(int prevBattlePower, int currentBattlePower, System.Action callback = null)
        {
            int diff = currentBattlePower - prevBattlePower;
            // When power did not rise, for example 1250 to 1250, no sound or popup plays and the
            // callback is never called.
            if (diff <= 0)
            {
                return;
            }

            SoundHelper.startSound("SndUI_Battle_Power_Up");

            string uiname = "UI/Prefabs/UIPrefab_AutoEquipValue";
            GameObject prf = SingletonMB<ResourceManager>.Instance.Load(uiname) as GameObject;
            Singleton<PO.UI.Manager>.Instance.AttachToChild(prf, PO.UI.Manager.Layer.BOTTOM, 1000);

            string str = StringTable.GetString(StringID.STR_ID_14897);
            // currentBattlePower - diff equals prevBattlePower. For example, 1000 to 1250 sets up
            // the popup with 1000 and a gain of 250.
            prf.GetComponent<PO.UI.AutoEquipValue>().SetInitValues(str, currentBattlePower - diff, diff);

            prf.transform.SetLocalPositionX(0);
            prf.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            prf.transform.SetLocalPositionY(-120f);

            // The callback is handed to the popup component, so it runs when the popup finishes
            // and not here.
            prf.GetComponent<PO.UI.AutoEquipValue>().SetCompleteCallback(callback);
        }

        /// <summary>
        /// Runs when the DIE clip timer ends. It returns early if any of five modes has ended, if
        /// the main hero is gone, or if no revive question info was set. Otherwise it builds the
        /// revive UI from that info and chooses what "don't revive" does for the current map and
        /// mode.
        /// </summary>
        private static void _callbackHeroDieAniDone()
        {
            Singleton<PO.UI.Manager>.Instance.CloseViewMode();

            GameMode.Dungeon_Single dungeonSingleMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
            if (dungeonSingleMode != null && dungeonSingleMode.IsExistOverReason())
            {
                return;
            }

            GameMode.RVROccupy rvrOccupyMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
            if (rvrOccupyMode != null && rvrOccupyMode.IsGameEnd())
            {
                return;
            }

            GameMode.Arena arenaMode = SingletonMB<World>.Instance.getGameMode<GameMode.Arena>();
            if (arenaMode != null && arenaMode.IsGameEnd)
            {
                return;
            }

            GameMode.Dungeon_Elite eliteMode = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Elite>();
            if (eliteMode != null && eliteMode.IsGameEnd())
            {
                return;
            }

            GameMode.HeadBattle headBattleMode = SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>();
            if (headBattleMode != null && headBattleMode.IsGameEnd())
            {
                return;
            }

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero))
            {
                return;
            }

            Hero.ReviveQuestionInfo questionInfo = mainHero.get().questionInfo_Revive;
            if (questionInfo == null)
            {
                Logger.error("부활 UI를 위한 ReviveQuestionInfo 정보가 NULL !!\n부활 UI를 위한 ReviveQuestionInfo 정보가 NULL !!, 임시로 데이터 채움(editor)");
                return;
            }
            else if (SingletonMB<World>.Instance.CurrentInifinityTower())
            {
                // In the infinity tower, the cost comes from the main hero death count of the
                // single dungeon mode instead of from the question info.
                questionInfo.ReviveCost = _GetReviveCost(dungeonSingleMode.DieCount_MainHero);
            }

            bool isEliteDungeon = false;
            PO.UI.HeroDieAndReviveUI reviveUI = null;

            PO.UI.HeroDieAndReviveUI.DisplayInfo displayInfo = new PO.UI.HeroDieAndReviveUI.DisplayInfo();
            displayInfo.BtnTypeNormal = questionInfo.NormalReviveType;
            // ReviveAutoTime is scaled by Constants.DIVIDE_VALUE_THOUSAND to get the auto-revive
            // time in seconds.
            displayInfo.AutoReviveTimeSec = questionInfo.ReviveAutoTime * Constants.DIVIDE_VALUE_THOUSAND;
            displayInfo.ReviveCost = questionInfo.ReviveCost;
            displayInfo.HaveReviveCurrentAmount = Singleton<PO.Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia);

            if (SingletonMB<World>.Instance.CurrentMapInfo.MapType == MapType.Field)
            {
                var currentMapData = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);
                // The immediate-revive button is active only when the current map or dungeon has
                // ReviveCash equal to 1.
                displayInfo.BtnActiveImmediately = currentMapData.ReviveCash == 1;
            }
            else
            {
                var dungeedMapData = PParam.Instance.GetData_DungeonInfo(SingletonMB<World>.Instance.CurrentMapInfo.ResourceID);
                displayInfo.BtnActiveImmediately = dungeedMapData.ReviveCash == 1;
            }

            reviveUI = Singleton<PO.UI.Manager>.Instance.CreateHeroDieAndReviveUI();
            reviveUI.SetDisplayInfo(displayInfo);
            
            // The question info is used up, so each death needs fresh info before the next revive
            // UI.
            mainHero.get().questionInfo_Revive = null;//정보 죄다 지움.

            bool isFieldType = SingletonMB<PO.World>.Instance.MapType == MapType.Field;
            isEliteDungeon = SingletonMB<PO.World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Dungeon_Elite;
            bool isArenaType = SingletonMB<PO.World>.Instance.getCurrentGameModeType() == PO.GameMode.Type.Arena;

            // On field maps outside elite dungeons, "don't revive" sends a normal revival request
            // and closes the UI. In the arena the UI appears without a fade and the death camera
            // starts.
            if (isFieldType == true && isEliteDungeon == false)
            {
                if (isArenaType == true)
                {
                    reviveUI.GetComponent<TweenAlpha>().duration = 0.0f;
                    SingletonMB<World>.Instance.getGameMode<PO.GameMode.Arena>().StartDeathCamera();
                }
                reviveUI.SetActionDontRevive((bool timeOver) =>
                {
                    HeroRef hero = SingletonMB<World>.Instance.getMainHero();
                    if (!Ref.check(hero))
                    {
                        Logger.error("부활하려는데 main_hero not alive");
                        return;
                    }

                    hero.get().RequestingRevive = true;

                    Heroes.RequestRevivalHero(false);

                    Singleton<PO.UI.Manager>.Instance.DestroyHeroDieAndReviveUI();
                });
            }
            else if (displayInfo.BtnTypeNormal == 2)
            {              
                // The shared exit path. Elite mode exits through EventDungeon when the map type is
                // 12 and through EliteDungeon otherwise. Any other mode gives up the single
                // dungeon. The main menu's exit action is cleared in both cases.
                Action dungeonExitCommonAction = () =>
                {
                    if(isEliteDungeon == true)
                    {
                        PParam3.PParamData_One.Data_Map currentMap = PParam.Instance.GetData_Map(SingletonMB<World>.Instance.CurrentMapResourceID);
                        if (currentMap != null)
                        {
                            if (currentMap.Type == 12)
                            {
                                EventDungeon.ReqExit();
                            }
                            else
                            {
                                EliteDungeon.ReqExit();
                            }
                        }
                    }
                    else
                    {
                        PO.GameMode.Dungeon_Single gameMode_Dungeon_Single = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Dungeon_Single>();
                        if (gameMode_Dungeon_Single != null)
                        {
                            gameMode_Dungeon_Single.SingleGameOver(PO.GameMode.Dungeon_Single.OverReason.GiveUpSingle);
                        }
                    }
                    WigMainMenu.ExitClickAction = null;
                };

                // The revive UI is hidden while a give-up dialog asks for confirmation. Cancel and
                // escape show it again. A time-out skips the dialog and exits at once.
                reviveUI.SetActionDontRevive((bool timeOver) =>
                {
                    if (reviveUI != null)
                    {
                        reviveUI.Hide();
                    }
                    else
                    {
                        return;
                    }

                    if (timeOver == true)
                    {
                        SingletonMB<PO.UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();
                        dungeonExitCommonAction();
                        return;
                    }

                    string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_DUNGEON_POPUP_GIVEUP_TITLE);
                    string contents = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MODE_DUNGEON_POPUP_GIVEUP_DESC);
                    PO.UI.MessageBox checkMessageBox = SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, contents, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
                    checkMessageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
                    {
                        Singleton<PO.UI.Manager>.Instance.DestroyHeroDieAndReviveUI();
                        dungeonExitCommonAction();
                    });
                    checkMessageBox.setButtonInfo(PO.UI.MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), () =>
                    {
                        if (reviveUI != null)
                        {
                            reviveUI.Show();
                        }
                        else
                        {
                            dungeonExitCommonAction();
                        }
                    });

                    checkMessageBox.SetCallbackTouchEscape(() =>
                    {
                        if (reviveUI != null)
                        {
                            reviveUI.Show();
                        }
                    });
                });
            }
            else
            {
                // For every other case, "don't revive" ends the single dungeon at once as a
                // give-up and destroys the revive UI.
                reviveUI.SetActionDontRevive((bool timeOver) =>
                {
                    SingletonMB<PO.UI.MessageBoxManager>.Instance.CloseAndNextBoxOpen();
                    PO.GameMode.Dungeon_Single gameMode_Dungeon_Single = SingletonMB<World>.Instance.getGameMode<PO.GameMode.Dungeon_Single>();
                    if (gameMode_Dungeon_Single != null)
                    {
                        gameMode_Dungeon_Single.SingleGameOver(PO.GameMode.Dungeon_Single.OverReason.GiveUpSingle);
                    }

                    Singleton<PO.UI.Manager>.Instance.DestroyHeroDieAndReviveUI();
                });
            }

            // 서브 던전에서 게임 종료를 우선시 했으면 3종 UI 를 모두 꺼버린다.
            var dungeonSubUIContainer = Singleton<PO.UI.Manager>.Instance.UIBase.GetWidget<WigRightTopDungeon>();
            // When the dungeon exit widget is already exiting, the freshly built revive UI is
            // hidden.
            if (dungeonSubUIContainer != null)
            {
                if (dungeonSubUIContainer.ExitRequesting)
                {
                    reviveUI.Hide();
                }
            }
        }

        /// <summary>
        /// Completes the own hero's revival. It unlocks the UI locked in HeroDie, enables the
        /// controller, restores the camera, BGM and rendering focus, applies the revive HP, and
        /// refreshes the portrait, game mode and tower slot. It reads the hero's ReviveInfo, so
        /// callers must call it before clearing that info.
        /// </summary>
        private static void _procMyHeroReviveDone()
        {
            Singleton<PO.UI.Manager>.Instance.UIBase.Unlock();

            if (Singleton<HeroController>.Instance.isEnabled() == false)
            {
                Singleton<HeroController>.Instance.enable(false);
            }

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();

            UnitBoneEffector boneEffector = mainHero.get().getBoneEffector();
            if (boneEffector != null)
            {
                boneEffector.startCameraLookupFollow();
            }

            SoundManager soundMng = Singleton<SoundManager>.Instance;
            soundMng.changeBGM(SingletonMB<World>.Instance.CurrentMapInfo.BGM, true, SingletonMB<World>.Instance.CurrentMapInfo.BGMRestartSec);

            ReviveInfo ri = mainHero.get().ReviveInfo;
            // Only a free field revival moves and turns the hero to the server position and
            // direction. A coin revival keeps the spot where the hero fell.
            if (ri.m_coinUse == false && SingletonMB<World>.Instance.MapType == MapType.Field)
            {
                mainHero.get().setPosition(ri.m_revivePosition, false);
                mainHero.get().setDirection(ri.m_reviveDirection, true);
                SingletonMB<CameraAnchor>.Instance.setDirection(ri.m_reviveDirection, Config.CameraCombatRotateSpeed, true);
            }

            SingletonMB<CameraAnchor>.Instance.setFollowTarget(mainHero);
            SingletonMB<CameraAnchor>.Instance.setDofHeroFocus(mainHero.get());
            SingletonMB<PO.World>.Instance.UnitRenderManager.SetRendererCenterPosToMainHero();

            mainHero.get().setHP(ri.m_currentHp);
            // The HP is mirrored into the account as an int.
            Singleton<PO.Account>.Instance.CurrentHeroData.HP = (int)ri.m_currentHp;

            // Auto battle restarts only when its button was active.
            if (SingletonMB<World>.Instance.AutoPlayManager.IsActiveBattleButton == true)
            {
                SingletonMB<World>.Instance.AutoPlayManager.EnableBattle();
            }
            
            // 이제 히어로가 부활한다.
            {
                PO.UI.WorldMainUI worldMainUi = SingletonMB<World>.Instance.getMainUI();

                PO.UI.WigHeroPortrait heroPortrait = worldMainUi.WigHeroPortrait;
                if (heroPortrait != null)
                {
                    heroPortrait.HeroDieTextureHeroFaceColorChange(true);
                }

                // VCC VPM 게임 종료 조건 검사 UnitDie
                if (SingletonMB<World>.Instance != null)
                {
                    SingletonMB<PO.World>.Instance.getGameMode().ChangeHp(mainHero.asUnit());
                }

                if (SingletonMB<World>.Instance.CurrentInifinityTower())
                {
                    int heroIndex = GetInfinityTowerHeroIndex(mainHero.get().HeroID);
                    worldMainUi.GetWidget<WigSubHeroSkillQuickSlot>().StateChange(heroIndex, true);
                }
            }

            RefreshUI.mainHeroHP();
            WorldSync.sendPrepare();
        }

        public static void PopupDiaIsEnough()
        {
            string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
            string contents = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_NOTICE_NONE_DIA);
            SingletonMB<PO.UI.MessageBoxManager>.Instance.Show(title, contents, eMessageBox.OK, "SndUI_Popup_01", 6, true, 980);
        }

        /// <summary>
        /// Sends one byte for each option flag index from 0 to 6, in enum order. Indices that the
        /// switch below does not name, including OptionFlags_Max, are sent as 0.
        /// </summary>
        public static void SyncOptionFlags()
        {
            List<byte> flags = new List<byte>();
            for (int i = 0; i < 7; i++ )
            {
                PParam3.PParamData_One.OptionFlags e = (PParam3.PParamData_One.OptionFlags)i;
                flags.Add(_getByteByOptionFlags(e));
            }
            _game_sender.SyncOptionFlags(flags);
        }

        private static byte _getByteByOptionFlags(PParam3.PParamData_One.OptionFlags flag)
        {
            int gameOptionValue = 0;
            switch (flag)
            {
                case PParam3.PParamData_One.OptionFlags.OptionFlags_ReceiveFriend:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_FriendRequest);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_ReceiveParty:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_PartyInvite);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_ShowHelmet:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_HelmetView);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_ShowWing:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_WingView);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_DuelActive:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_ReceiveDuelInvite);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_ShowSecondClassDress:
                    gameOptionValue = Options.GetOptionValue(PParam3.PParamData_One.GameOptionType.Option_Game_SecondClassDressView);
                    break;
                case PParam3.PParamData_One.OptionFlags.OptionFlags_Max:
                default:
                    break;
            }

            // The option value is cut down to a byte.
            return (byte)gameOptionValue;
        }

        /// <summary>
        /// Returns false for the own hero. Otherwise, bit 0x01 allows everyone, 0x02 friends and
        /// 0x04 guild members. A hero who is both friend and guild member needs both of those bits.
        /// For example, with a value of 0x03, a friend gets true, a guild-only member false and a
        /// stranger true, while with 0x01 a friend gets false.
        /// </summary>
        public static bool CheckGameOptionType(long heroIdx, PParam3.PParamData_One.GameOptionType gameOptionType)
        {
            if (heroIdx == Singleton<PO.Account>.Instance.CurrentHeroData.HIDX)
                return false;

            int optionValue = Options.GetOptionValue(gameOptionType);

            bool isFriend = Singleton<PO.Account>.Instance.FriendContainer.IsFriend(heroIdx);
            bool isGuildMember = Singleton<PO.Account>.Instance.GuildContainer.IsGuildMember(heroIdx);

            bool isFriendOpen = (0x02 & optionValue) != 0x00;
            bool isGuildOpen = (0x04 & optionValue) != 0x00;
            bool isAllOpen = (0x01 & optionValue) != 0x00;

            if (isFriend & isGuildMember)
            {
                return (isFriendOpen & isGuildOpen) ? true : false;
            }
            else if (isFriend)
            {
                return isFriendOpen ? true : false;
            }
            else if (isGuildMember)
            {
                return isGuildOpen ? true : false;
            }
            else
            {
                return isAllOpen ? true : false;
            }
        }

        /// <summary>
        /// Spawns the account's other heroes as sub heroes. The current hero is removed from the
        /// sorted list, and placeholder entries with HIDX 0 and Level 0 are skipped. Each remaining
        /// class is matched to the server data by PParamID, then spawned with tower skills, DNA,
        /// labels, a party portrait and stored view settings.
        /// </summary>
        public static void Received_SubHeroDatas(List<SubHeroData> subHeroDatas)
        {
            // Clear
            PO.UI.WigSimplePartyMemeberList wigSimplePartyMemeberList = SingletonMB<World>.Instance.getMainUI().GetWidget<PO.UI.WigSimplePartyMemeberList>();
            if (wigSimplePartyMemeberList != null)
            {
                wigSimplePartyMemeberList.DestroyAll();
            }
            
            int oldHeroCount = Singleton<UnitManager>.Instance.getAllHeroes().Count;
            PParam3.PParamData_One._ID_Hero currentHeroId = (PParam3.PParamData_One._ID_Hero)Singleton<PO.Account>.Instance.CurrentHeroData.PParamID;
            List<HeroSimpleData2> sortedHeroList = SortAndComplete(currentHeroId, Singleton<PO.Account>.Instance.CurrentHeroList);

            // SortAndComplete always puts the current hero at index 0, so removing it leaves only
            // other classes.
            sortedHeroList.RemoveAt(0);

            // 서버정보와 AccountData 중 일치하는 항목으로 정보 만들기
            List<SubHeroData> sortedSubHeroDatas = new List<SubHeroData>();

            for (int i = 0; i < sortedHeroList.Count; i++)
            {
                if(sortedHeroList[i].HIDX == 0 && sortedHeroList[i].Level == 0)
                {
                    continue;
                }

                SubHeroData subHeroData = subHeroDatas.Find(v => v.PParamID == sortedHeroList[i].PParamID);
                if (subHeroData != null)
                {
                    sortedSubHeroDatas.Add(subHeroData);
                }
                else
                {
                    Logger.error("캐선창에서 받은 서브히어로 ID가 서버에서 받은 리스트에 없다!!!! {0}", sortedHeroList[i].PParamID);
                }
            }
            
            for (int i = 0; i < sortedSubHeroDatas.Count; i++)
            {
                // Sub heroes get negative unit indexes offset by the existing hero count. For
                // example, with one hero, i = 0 gives -999998 and i = 1 gives -999997.
                int unitIdx = -999999 + i + oldHeroCount;
                PParam3.PParamData_One._ID_Hero sortedHeroId = (PParam3.PParamData_One._ID_Hero)sortedSubHeroDatas[i].PParamID;

                HeroSimpleData2 heroInfoData = Singleton<PO.Account>.Instance.CurrentHeroList.Find(v => v.PParamID == (int)sortedHeroId);
                if (heroInfoData != null)
                {
                    HeroData hero_data = new HeroData();
                    hero_data.HIDX = heroInfoData.HIDX;
                    hero_data.PParamID = heroInfoData.PParamID;
                    hero_data.HeroName = heroInfoData.HeroName;
                    hero_data.AllianceType = heroInfoData.AllianceType;
                    hero_data.Level = (short)heroInfoData.Level;
                    hero_data.Exp = heroInfoData.Exp;
                    hero_data.LastZonePParamID = heroInfoData.LastZonePParamID;
                    // When the server sends no quickslots, eight empty slots are used.
                    if (0 < sortedSubHeroDatas[i].SkillQuickSlots.Count)
                    {
                        hero_data.SkillQuickSlotPParamIDs = sortedSubHeroDatas[i].SkillQuickSlots;
                    }
                    else
                    {
                        hero_data.SkillQuickSlotPParamIDs = new List<int>(8)
                    {
                        0, 0, 0, 0,
                        0, 0, 0, 0
                    };
                    }

                    hero_data.SkillDataList = sortedSubHeroDatas[i].Skills;
                    hero_data.EquippedItemList = heroInfoData.EquippedItemList;
                    hero_data.BattlePower = heroInfoData.BattlePower;
                    hero_data.HeroShapeData = heroInfoData.HeroShapeData;
                    hero_data.FactionGroupType = (byte)Singleton<PO.Account>.Instance.CurrentFactionType;

                    Vector3 pos = Vector3.zero;
                    Vector3 dir = Vector3.zero;
                    // Every sub hero starts at the alliance start point. If none is found, the
                    // error is logged and zero vectors are used.
                    Area_Point startPoint = Singleton<AreaManager>.Instance.getStartPoint(Singleton<PO.Account>.Instance.CurrentAlliance);
                    if (startPoint == null)
                    {
                        Logger.error("서브 히어로를 위치시킬 start point를 찾지 못함");
                    }
                    else
                    {
                        pos = startPoint.getPosition();
                        dir = startPoint.getDirection();
                    }

                    String name = "Hero";
                    int area_mask = Utility.GetAreaMask((PParam3.PParamData_One.FactionGroupType)hero_data.FactionGroupType);
                    AllianceType alliance_type = Singleton<PO.Account>.Instance.CurrentAlliance;
                    MoveAgent.CollidePriority priority = MoveAgent.CollidePriority.Low;
                    ObstacleAvoidanceType avoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
                    WingData wingData = heroInfoData.EquippedWingData;
                    PParam3.PParamData_One._ID_WingInfo displayWingId = PParam3.PParamData_One._ID_WingInfo.INVALID;
                    if (heroInfoData.EquippedDisplayWing != null)
                    {
                        displayWingId = (PParam3.PParamData_One._ID_WingInfo)heroInfoData.EquippedDisplayWing.First;
                    }

                    PParam3.PParamData_One.Data_RideInfo rideData = null;
                    FairyData fairy_equipped = heroInfoData.EquippedFairyList.Find(v => v.IsEquipped == true);
                    List<CostumeData> costume_list = heroInfoData.EquippedCostumeList;

                    // The skill container gets the hero's two expedition skills as its infinity
                    // tower skills before spawning.
                    Skill.PropertyContainer skillpc = Skill.PropertyContainer.Create(sortedHeroId, hero_data.SkillDataList, hero_data.SkillQuickSlotPParamIDs);

                    PParam3.PParamData_One.Data_Hero dataheroDungeon = PParam.Instance.GetData_Hero((int)sortedHeroId);
                    List<PParam3.PParamData_One._ID_Skill> listSkillIDDungeon = new List<PParam3.PParamData_One._ID_Skill>();
                    listSkillIDDungeon.Add((PParam3.PParamData_One._ID_Skill)dataheroDungeon.Expedition_Skill_Active);
                    listSkillIDDungeon.Add((PParam3.PParamData_One._ID_Skill)dataheroDungeon.Expedition_Skill_Passive);

                    skillpc.Set_InfinityTower_Skills(sortedHeroId, listSkillIDDungeon);

                    Unit.ModelLoadCompleteCallback mlcb = new Unit.ModelLoadCompleteCallback(SingletonMB<World>.Instance.heroLoadCompleted);
                    HeroRef spawnHero = SingletonMB<World>.Instance.SpawnSubHero(unitIdx, hero_data, pos, dir, name,
                        area_mask, alliance_type, priority, avoidanceType, wingData, displayWingId, rideData,
                        fairy_equipped, costume_list, true, skillpc, mlcb);

                    SubHeroData subHeroData = subHeroDatas.Find( v => v.PParamID == spawnHero.get().PParamID);
                    spawnHero.get().OptionSkillDatas_For_Sub = subHeroData.UniqueSkills;

                    // Each unique skill from the server is updated with item level 1, so it is
                    // applied rather than locked.
                    for (int index = 0; index < subHeroData.UniqueSkills.Count; ++index)
                    {
                        var skillID = (PParam3.PParamData_One._ID_Skill)subHeroData.UniqueSkills[index].PParamID;

                        //히어로의 skillpc의 PropertyContainer.mSkillItemMap가 완벽 일치 X (대상 : 잠금적용 + 원래 장착된것)
                        //원래 장착된 Property를 최신정보로 업데이트, ItemLevel가 0인건 스킬 잠금, 1인 것은 스킬 적용
                        skillpc.UpdateSkillProperty(skillID, 1);                        
                    }


                    //히어로 DNA 적용
                    DNADescription description = CustomizingDNAValueConverter.HeroShapeDataToDescription(hero_data.HeroShapeData);
                    // The callback runs after the DNA is applied and equips helmets with item
                    // subcategory 4 only when helmet viewing is on for this unit index.
                    spawnHero.get().ReservedDNADescription(description, () =>
                    {
                        if (Items.IsHelmetViewing(unitIdx))
                        {
                            for (int itemIndex = 0; itemIndex < hero_data.EquippedItemList.Count; ++itemIndex)
                            {
                                if (PParam.Instance.GetData_Item(hero_data.EquippedItemList[itemIndex].PParamID).SubCategory == 4)
                                {
                                    ItemHelper.equipItem(spawnHero, (PParam3.PParamData_One._ID_Item)hero_data.EquippedItemList[itemIndex].PParamID);
                                }
                            }
                        }
                    });
                        
                    GameMode.Base gameMod = SingletonMB<PO.World>.Instance.getGameMode();
                    if (gameMod != null)
                    {
                        gameMod.unitAppear(spawnHero.asUnit());
                    }

                    RefreshUI.CreateUnitlabel(spawnHero.asUnit(), 0, 0, hero_data.GuildSimpleData);

                    // SOSF에 갱신(최초 갱신은 서버에서 제공해줌)
                    if (wigSimplePartyMemeberList != null)
                    {
                        // The portrait starts at full HP, and a touch on it goes to the sub hero
                        // revive flow.
                        PO.UI.PartyMemberPortrait partyMemeberPortrait = wigSimplePartyMemeberList.AddPartyMember(hero_data.HIDX, hero_data.PParamID, hero_data.SecondClassID, hero_data.Level, hero_data.HeroName);
                        wigSimplePartyMemeberList.RefreshPlayerState(hero_data.HIDX, (int)spawnHero.get().getMaxHP(), (int)spawnHero.get().getMaxHP(), true);
                    
                        partyMemeberPortrait.SetTouchCallback((long touchHeroIdx) =>
                        {
                            _OnTouchSubHeroPortrait(touchHeroIdx);
                        });
                    }

                    Skill.PropertyContainer spInfinity = SingletonMB<World>.Instance.getSkillPropertyContainer((PParam3.PParamData_One._ID_Hero)hero_data.PParamID);
                    if (spInfinity != null)
                    {
                        int heroIndex = GetInfinityTowerHeroIndex(sortedHeroId);

                        Skill.Property spropInfinityTower = spInfinity.Get_InfinityTower_ActiveSkillProperty(sortedHeroId);
                        if (null != spropInfinityTower)
                        {
                            SingletonMB<PO.World>.Instance.getMainUI().WigBattleController.SetInfinityTowerSkillQuickslotIcon(heroIndex, spropInfinityTower.ID);
                        }
                    }

                    // The view settings are stored in PlayerPrefs under
                    // "{AccountIDX}_{HeroID}_{option name}". The default 1 and a stored 1 pass
                    // true; any other value passes false.
                    int hideWing = PlayerPrefs.GetInt(string.Format("{0}_{1}_{2}",
                        Singleton<PO.Account>.Instance.AccountIDX,
                        spawnHero.get().HeroID,
                        PParam3.PParamData_One.GameOptionType.Option_Game_WingView.ToString()),
                        1);

                    Wing.SetWingViewing(spawnHero.get().UnitIdx, hideWing == 1 ? true : false);
                        
                    int hideHelmetType = PlayerPrefs.GetInt(string.Format("{0}_{1}_{2}",
                        Singleton<PO.Account>.Instance.AccountIDX,
                        spawnHero.get().HeroID,
                        PParam3.PParamData_One.GameOptionType.Option_Game_HelmetView.ToString()),
                        1);

                    Items.SetHelmetViewing(spawnHero.get().UnitIdx, hideHelmetType == 1 ? true : false);
                }
            }
        }

        /// <summary>
        /// Only logs a failure. The local revive has already happened when the portrait button was
        /// pressed.
        /// </summary>
        public static void Received_RevivalSubHero(Error_Revival revivalResult)
        {
            if (revivalResult != Error_Revival.Sucess)
            {
                Logger.error("Received_RevivalSubHero 서버에러 : {0}", revivalResult.ToString());
            }
        }

        /// 무한의 탑에서 각 히어로가 가진 특정한 층수 데이터를 받아온다.
        /// 4개 캐릭을 포괄하는 총 BettlePower도 얻을 수 있다.
        public static void Request_InfinityDungeonClearInfos(System.Action callback)
        {
            _game_sender.Req_InfinityDungeonInfo(callback);
        }

        /// <summary>
        /// The next floor is one past the cleared stage, capped at the last floor. For example,
        /// cleared stage 9 gives 10, but with a last floor of 8 it gives 8.
        /// </summary>
        public static void Received_InfinityDungeonInfo(int clearStage, int battlePower)
        {
            {
                Singleton<PO.Account>.Instance.CurrentInfinityTowerFloor = clearStage + 1;

                int finalFloor = PParam.FindLastFloor_InifintyTower();
                if(finalFloor < Singleton<PO.Account>.Instance.CurrentInfinityTowerFloor)
                {
                    Singleton<PO.Account>.Instance.CurrentInfinityTowerFloor = finalFloor;
                }

                Singleton<PO.Account>.Instance.TotalCharacterBattlePower = battlePower;
            }
        }

        public static void ReqBPBonusAbilityIndex(System.Action<int> callback)
        {
            _game_sender.Req_BPBonusAbilityIndex(callback);
        }

        // 지금 나의 레벨은 heroDataLevel이다. heroDataLevel + 1을 찾아서 필요한 exp를 찾아낸다. 실패하면 -1을 반환한다.
        public static void GetStartAndEndExp(int heroDataLevel, out int startExp, out int endExp)
        {
            // startExp is the table exp of the level below heroDataLevel, or 0 for level 1 or
            // lower or a missing entry. endExp is the exp of heroDataLevel itself, or -1 when it
            // has no entry. For example, level 5 reads entries 4 and 5.
            startExp = 0;
            endExp = -1;

            PParam3.PParamData_One.Data_ExpTable ExpTable = null;
            if (heroDataLevel - 1 <= 0)
            {
                startExp = 0;
            }
            else
            {
                ExpTable = PParam.Instance.GetData_ExpTable(heroDataLevel - 1);
                if (null != ExpTable)
                {
                    startExp = ExpTable.Exp;
                }
            }

            ExpTable = PParam.Instance.GetData_ExpTable(heroDataLevel);
            if (null != ExpTable)
            {
                endExp = ExpTable.Exp;
            }
            else
            {
                endExp = -1;
            }
        }

        /// <summary>
        /// N is the exp table count and B the beyond table count. The start sums the demands for
        /// keys up to level - N - 1, or stays 0 when that is negative. The end is -1 once the level
        /// passes N + B - 1, and otherwise sums the demands for keys up to level - N. For example,
        /// with N = 60 and beyond keys 1 to 5 at 100 each, level 62 gives 100 and 200 and level 65
        /// gives an end of -1.
        /// </summary>
        public static void GetBeyondStartAndEndExp(int heroDataLevel, out long startBeyondExp, out long endBeyondExp)
        {
            startBeyondExp = 0;
            endBeyondExp = 0;

            var levelTable = PParam.Instance.GetAllData_ExpTable();
            var beyondTable = PParam.Instance.GetAllData_BeyondLevel();

            var last_level = heroDataLevel - levelTable.Count - 1;
            if (last_level < 0)
            {
                startBeyondExp = 0;
            }
            else
            {
                foreach (var v in beyondTable)
                {
                    if(v.Key > last_level)
                    {
                        break;
                    }
                    
                    startBeyondExp += v.Value.DemandBeyondExp;
                }
            }

            var current_level = heroDataLevel - levelTable.Count;
            if (heroDataLevel > levelTable.Count + beyondTable.Count - 1)
            {
                endBeyondExp = -1;
            }
            else
            {
                foreach (var v in beyondTable)
                {
                    if(v.Key > current_level)
                    {
                        break;
                    }
                    
                    endBeyondExp += v.Value.DemandBeyondExp;
                }
            }
        }

        /// <summary>
        /// Opens the revive offer for a dead sub hero whose portrait was touched. It returns at
        /// once while a revival is in progress (ReviveInfo set) and does nothing for a living hero.
        /// The dia price comes from the next revive count's cost times a shared ratio divided by
        /// 100, truncated. For example, a cost of 50 with a ratio of 10 gives 5 dia.
        /// </summary>
        private static void _OnTouchSubHeroPortrait(long touchHeroIdx)
        {
            List<HeroRef> currHeroes = Singleton<PO.UnitManager>.Instance.getAllHeroes();

            //히어로 있나 없나 체크
            HeroRef foundHeroRef = currHeroes.Find(v => v.get().HeroIdx == touchHeroIdx);
            if (Ref.check(foundHeroRef))
            {
                //혹시나 revive info 가 null 아니면 아무 처리도 하지 않는다.
                if(foundHeroRef.get().ReviveInfo != null)
                {
                    return;
                }
                
                if (foundHeroRef.get().isCorpse())//사망처리 되어있나 안되어 있나 체크
                {
                    string contents = string.Empty;

                    GameMode.Dungeon_Single GameMode_Dungeon_Single = SingletonMB<World>.Instance.getGameMode<GameMode.Dungeon_Single>();
                    int reviveCost = _GetReviveCost(GameMode_Dungeon_Single.ReviveCount_SubHero + 1);
                    float DiatoGoldRatio = PParam.Instance.GetData_ShareConstant(777300).Value;
                    float wonGoldValue = reviveCost * DiatoGoldRatio;

                    int needDia = (int)(wonGoldValue / 100f);

                    contents = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_POPUP_EXPEDITION_SUBHERO_REVIVE_NOTICE);
                    
                    SubHeroReviveUI subHeroReviveUI = SingletonMB<World>.Instance.getMainUI().CreateUI<SubHeroReviveUI>("UIPrefab_SubHeroReviveUI", PO.UI.Manager.Layer.MIDDLE,
                        820);
                    if (subHeroReviveUI == null)
                    {
                        Logger.error("서브 히어로 부활창을 못 만들었다~~~~");
                        return;
                    }
                    subHeroReviveUI.init(CurrencyType.Dia, needDia, contents);
                    subHeroReviveUI.setButtonInfo(true, () =>
                    {
                        // The dia check is repeated when the button is pressed. The server request
                        // is sent and the hero is revived locally at its own spot with max HP at
                        // once, without waiting for Received_RevivalSubHero.
                        if (Singleton<PO.Account>.Instance.getCurrency(CurrencyType.Dia) >= needDia)
                        {
                            _game_sender.Req_RevivalSubHero(needDia);

                            ReceiveOtherHeroRevival(foundHeroRef.get().UnitIdx, foundHeroRef.get().getPosition(), foundHeroRef.get().getDirection(), foundHeroRef.get().getMaxHP());

                            PO.UI.WorldMainUI worldMainUi = SingletonMB<World>.Instance.getMainUI();
                            worldMainUi.GetWidget<WigSimplePartyMemeberList>().RefreshPlayerState(foundHeroRef.get().HeroIdx, foundHeroRef.get().getMaxHP(), foundHeroRef.get().getMaxHP(), true);

                            int heroIndex = GetInfinityTowerHeroIndex(foundHeroRef.get().HeroID);
                            worldMainUi.GetWidget<WigSubHeroSkillQuickSlot>().StateChange(heroIndex, true);
                        }
                    });
                    subHeroReviveUI.setButtonInfo(false, null);
                    return;
                }
            }
            else
            {
                Logger.error("서브히어로 부활시키려고 portrait 눌렀는데 유닛매니저에 없네..!!!, {0}", touchHeroIdx);
            }
        }

        // 무한의 탑에서 사망시마다 카운트 하여 다음 부활의 비용으로 사용함.
        private static int _GetReviveCost(int dieCount)
        {
            int reviveCost = 0;
            // Counts 1 to 10 map to consecutive shared-constant keys. Any other count, including 0
            // or above 10, uses the key for 10, and the constant's value is the cost.
            switch (dieCount)
            {
                case 1:
                    reviveCost = 313852;
                    break;
                case 2:
                    reviveCost = 313853;
                    break;
                case 3:
                    reviveCost = 313854;
                    break;
                case 4:
                    reviveCost = 313855;
                    break;
                case 5:
                    reviveCost = 313856;
                    break;
                case 6:
                    reviveCost = 313857;
                    break;
                case 7:
                    reviveCost = 313858;
                    break;
                case 8:
                    reviveCost = 313859;
                    break;
                case 9:
                    reviveCost = 313860;
                    break;
                case 10:
                    reviveCost = 313861;
                    break;

                default:
                    reviveCost = 313861;
                    break;
            }

            PParam3.PParamData_One.Data_ShareConstant RevivalCost = PParam.Instance.GetData_ShareConstant(reviveCost);
            return RevivalCost.Value;
        }

        /// <summary>
        /// Gives each of the four classes a fixed slot from 0 to 3 for the tower widgets. Any other
        /// ID logs an error and returns -1.
        /// </summary>
        public static int GetInfinityTowerHeroIndex(PParam3.PParamData_One._ID_Hero heroPparamID)
        {
            switch(heroPparamID)
            {
            case PParam3.PParamData_One._ID_Hero.H_Warrior: return 0;
            case PParam3.PParamData_One._ID_Hero.H_Assassin: return 1;
            case PParam3.PParamData_One._ID_Hero.H_Mage: return 2;
            case PParam3.PParamData_One._ID_Hero.H_Gunslinger: return 3;
            default:
                Logger.error("_GetInfinityTowerHeroIndex::여기로 오는건 심각한 문제??? {0}", heroPparamID);
                return -1;
            }
        }

        /// <summary>
        /// 현재 히어로와 리스트 병합
        /// </summary>
        /// <param name="currentHeroId"></param>
        /// <param name="haveHeroList"></param>
        /// <returns></returns>
        public static List<HeroSimpleData2> SortAndComplete(PParam3.PParamData_One._ID_Hero currentHeroId, List<HeroSimpleData2> haveHeroList)
        {
            List<HeroSimpleData2> sortedHeroList = new List<HeroSimpleData2>();
            HeroSimpleData2 currentHero = haveHeroList.Find(v => v.PParamID == (int)currentHeroId);
            sortedHeroList.Add(currentHero);

            List<HeroSimpleData2> others = haveHeroList.FindAll(v => v.PParamID != (int)currentHeroId);
            others.Sort((l, r) =>
            {
                if (l.Level < r.Level)
                    return 1;
                else if (l.Level == r.Level)
                    if (l.PParamID >= r.PParamID)
                        return 1;
                    else
                        return -1;
                else
                    return -1;
            });

            sortedHeroList.AddRange(others);

            List<PParam3.PParamData_One._ID_Hero> nullHeroList = new List<PParam3.PParamData_One._ID_Hero>();
            nullHeroList.Add(PParam3.PParamData_One._ID_Hero.H_Warrior);
            nullHeroList.Add(PParam3.PParamData_One._ID_Hero.H_Assassin);
            nullHeroList.Add(PParam3.PParamData_One._ID_Hero.H_Mage);
            nullHeroList.Add(PParam3.PParamData_One._ID_Hero.H_Gunslinger);

            for (int i = 0; i < sortedHeroList.Count; ++i)
            {
                nullHeroList.Remove((PParam3.PParamData_One._ID_Hero)sortedHeroList[i].PParamID);
            }

            for (int i = 0; i < nullHeroList.Count; ++i)
            {
                HeroSimpleData2 nullState = new HeroSimpleData2();
                nullState.HeroVisibleData = new HeroVisibleData();
                nullState.Level = 0;
                nullState.HIDX = 0L;
                nullState.PParamID = (int)nullHeroList[i];
                nullState.HeroName = GetHeroClassName(nullHeroList[i], 0);
                sortedHeroList.Add(nullState);
            }

            return sortedHeroList;
        }

        public static void SetHeroLevelCorretionPerMode(HeroRef hero)
        {
            // Sets the hero's mode-corrected level. Dungeons use mode key 5, and other maps use
            // their map data Type. Rows are filtered by that mode, and each row aimed at all maps
            // (TargetMapID 0) or at this map sets the level, so the last matching row in table
            // order wins. It uses setLevel, leaving the original level that heroLevelup compares
            // against untouched.
            if (SingletonMB<World>.Instance == null)
            {
                Logger.error("World.Instance가 null 이다!!!");
                return;
            }

            if (Ref.check(hero) == false)
            {
                Logger.error("SetLevelCorretionPerMode 대상 영웅이 null이다!!!");
                return;
            }
            
            ChangeMapInfo mapInfo = SingletonMB<World>.Instance.CurrentMapInfo;

            int currMapType;
            if (mapInfo.MapType == MapType.Dungeon)
            {
                currMapType = 5;
            }
            else
            {
                PParam3.PParamData_One.Data_Map MapDummyInfo = PParam.Instance.GetData_Map(mapInfo.ResourceID);
                currMapType = MapDummyInfo.Type;
            }

            List<PParam3.PParamData_One.Data_LevelCorrectionPerMode> dataLevelCorrectionPerModes = PParam.FindDataList(PParam.Instance.GetAllData_LevelCorrectionPerMode(),
                (PParam3.PParamData_One.Data_LevelCorrectionPerMode v) =>
                {
                    return v.Mode == currMapType;
                });

            for(int i = 0; i < dataLevelCorrectionPerModes.Count; ++i)
            {
                if (dataLevelCorrectionPerModes[i].TargetMapID == 0 || dataLevelCorrectionPerModes[i].TargetMapID == mapInfo.ResourceID)
                {
                    hero.get().setLevel(dataLevelCorrectionPerModes[i].Level);                    
                }
            }
        }

        /// <summary>
        /// When active, it builds a buff record locally from fixed IDs with the given remaining
        /// milliseconds and adds it. It then plays a sound and sends the main hero a system message
        /// that depends on whether the unit is an enemy, or friendly or the hero itself. When
        /// inactive, it removes the ancient power buff. Mode stat corrections are reapplied in both
        /// cases, and the inventory stats refresh only for the own unit.
        /// </summary>
        public static void Receive_ActiveAncientPower(int objectIDX, bool active, int remainMSec)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(objectIDX);
            if (!Ref.check(unit))
            {
                return;
            }

            HeroRef hero = unit.asHero();
            if (!Ref.check(hero))
            {
                return;
            }

            if (active)
            {
                // 고대의 힘 활성화 버프
                Shared.BuffData fakeBuffData = new Shared.BuffData();
                fakeBuffData.CasterObjIdx = objectIDX;
                fakeBuffData.BuffPParamID = 825133;
                fakeBuffData.LeftTime = remainMSec;
                fakeBuffData.Level = 1;
                fakeBuffData.SkillPParamID = 85761;
                fakeBuffData.SkillEffectPParamID = 825160;
                fakeBuffData.StackCount = 1;

                Buff.Manager.AddBuff(unit, fakeBuffData);

                SoundHelper.startSound("Snd_Gimmick_Ancient_Power_End", null, hero.get().getPosition());
                if (Ref.check(SingletonMB<World>.Instance.getMainHero()))
                {
                    PParam3.PParamData_One.FactionRelationType relation = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), unit);
                    if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Enemy)
                    {
                        SingletonMB<PO.World>.Instance.SystemMsgDeliverer.PushMessage(109288);
                    }
                    else if (relation == PParam3.PParamData_One.FactionRelationType.FRT_Friendly || relation == PParam3.PParamData_One.FactionRelationType.FRT_AboutMe)
                    {
                        SingletonMB<PO.World>.Instance.SystemMsgDeliverer.PushMessage(109287);
                    }
                }
            }
            else
            {
                // 고대의 힘 종료
                PO.Buff.Manager buffMgr = hero.get().getBuffManager();
                // Without a buff manager the method returns before the stat correction and refresh
                // below.
                if (buffMgr == null) return;

                buffMgr.deactivate(PParam3.PParamData_One._ID_Buff.BUFF_RVR_Occupy_AncientPower, 0);
            }

            UnitStat.ApplyCorrectionPerModeData(hero, SingletonMB<World>.Instance.CurrentMapInfo.MapType, SingletonMB<World>.Instance.CurrentMapResourceID);

            if (objectIDX == Singleton<PO.Account>.Instance.CurrentUnitIdx)
            {
                RefreshUI.RefreshInvenHeroBaseStat();
            }
        }

        /// <summary>
        /// The three overloads chain from unit to hero to class ID. An invalid reference or an
        /// unknown class gives the generic SKILL_ImmuneDodge. Each of the four classes has its own
        /// dodge skill.
        /// </summary>
        public static PParam3.PParamData_One._ID_Skill GetHeroDodgeSkillID(UnitRef unit)
        {
            return GetHeroDodgeSkillID(unit.asHero());
        }

        public static PParam3.PParamData_One._ID_Skill GetHeroDodgeSkillID(HeroRef hero)
        {
            if (!Ref.check(hero))
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge;
            }
            return GetHeroDodgeSkillID(hero.get().HeroID);
        }

        public static PParam3.PParamData_One._ID_Skill GetHeroDodgeSkillID(PParam3.PParamData_One._ID_Hero heroID)
        {
            if (heroID == PParam3.PParamData_One._ID_Hero.H_Warrior)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge1;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Assassin)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge2;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Mage)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge3;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Gunslinger)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge4;
            }
            else
            {
                Logger.error("히어로ID를 찾을 수 없다!!!! - GetHeroDodgeSkillID");
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge;
            }
        }

        /// <summary>
        /// Applies the same class-to-dodge mapping to the account's current hero. A null account or
        /// an unknown class gives the generic skill.
        /// </summary>
        public static PParam3.PParamData_One._ID_Skill GetCurrentHeroDodgeSkillID()
        {
            if (Singleton<PO.Account>.Instance == null)
            {
                Logger.error("PO.Account.Instance 가 null이다!!!! - GetCurrentHeroDodgeSkillID");
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge;
            }

            PParam3.PParamData_One._ID_Hero heroID = Singleton<PO.Account>.Instance.CurrentHeroID;
            if (heroID == PParam3.PParamData_One._ID_Hero.H_Warrior)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge1;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Assassin)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge2;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Mage)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge3;
            }
            else if (heroID == PParam3.PParamData_One._ID_Hero.H_Gunslinger)
            {
                return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge4;
            }

            Logger.error("히어로ID를 찾을 수 없다!!!! - GetCurrentHeroDodgeSkillID");
            return PParam3.PParamData_One._ID_Skill.SKILL_ImmuneDodge;
        }

        /// <summary>
        /// A second class found in the table names the class. Otherwise the base class text is
        /// used, and "invalid" for an unknown hero. SortAndComplete passes 0 to get base names for
        /// its placeholders.
        /// </summary>
        public static string GetHeroClassName(PParam3.PParamData_One._ID_Hero heroID, int secondClassID)
        {
            var table = PParam.Instance.GetData_SecondClass(secondClassID);
            if (table != null)
            {
                return StringTable.GetString((int)PParam._Table_ID.SecondClass, 0, table.ID);
            }

            switch (heroID)
            {
                case PParam3.PParamData_One._ID_Hero.H_Warrior:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_WARRIOR);
                case PParam3.PParamData_One._ID_Hero.H_Assassin:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ASSASSIN);
                case PParam3.PParamData_One._ID_Hero.H_Mage:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_MAGE);
                case PParam3.PParamData_One._ID_Hero.H_Gunslinger:
                    return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_GUNSLINGER);
                default:
                    return "invalid";
            }
        }

        /// <summary>
        /// With no second class, a fixed portrait path is chosen per class, and an unknown class
        /// gives an empty string. Otherwise the second class table entry gives the icon path.
        /// </summary>
        public static string GetHeroPortraitIconName(PParam3.PParamData_One._ID_Hero heroID, int secondClassID)
        {
            string name = string.Empty;
            if(secondClassID == 0)
            {
                switch (heroID)
                {
                    case PParam3.PParamData_One._ID_Hero.H_Warrior:
                        name = "Face/Portrait_warrior";
                        break;
                    case PParam3.PParamData_One._ID_Hero.H_Assassin:
                        name = "Face/Portrait_assassin";
                        break;
                    case PParam3.PParamData_One._ID_Hero.H_Mage:
                        name = "Face/Portrait_wizard";
                        break;
                    case PParam3.PParamData_One._ID_Hero.H_Gunslinger:
                        name = "Face/Portrait_gunslinger";
                        break;
                }
            }
            else
            {
                var table = PParam.Instance.GetData_SecondClass(secondClassID);
                name = table.IconPortrait;
            }

            return name;
        }
    }
}
