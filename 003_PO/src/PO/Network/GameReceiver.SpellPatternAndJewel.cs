/*
 * Handles server-to-client remote calls on GameReceiver for curse resists, spell patterns, jewels
 * and the jewellery box, magic stones, city flights, time slots, raid damage, blocking, revival,
 * arena, group matching and a few one-off messages. Most reply handlers follow one sequence:
 * release the ResponseLock entry for that reply kind, invoke the one-shot callback field set when
 * the request was sent, then null that field. Unsolicited push messages skip the lock and forward
 * their arguments to logic classes such as SpellPattern, Items, Heroes, Logic.Arena and
 * MultiMatch. Every handler returns true except the two system message handlers, which return
 * false when the world or its deliverer is absent.
 */
using Nettention.Proud;
using PParam3;
using PO.Logic;
using PO.UI;
using Shared;
using SharedWeb;
using System;
using System.Collections.Generic;
using UnityEngine;
using ItemData = Shared.ItemData;
using IntStringPair = Shared.IntStringPair;

namespace PO.Network
{
	public sealed partial class GameReceiver : IReceiver
	{
		#region 저주
		/// <summary>
		/// 공격 대상의 버프중 일부를 해제시킴.
		/// </summary>
		public bool Send_ResistBuff_ToCaster(HostID remote, RmiContext rmiContext, int UnitIDX, BuffIDSet kIDSet)
		{
			// The unit is looked up by index. If either the unit or the main hero fails Ref.check,
			// the method returns true without showing anything, so the message still counts as
			// handled.
			UnitRef unit = Singleton<UnitManager>.Instance.getUnit(UnitIDX);
			if (Ref.check(unit) == false || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
			{
				return true;
			}

			// 자기 자신에게 사용한 버프인 경우 echo로 온다.
			if (SingletonMB<World>.Instance.isMyHero(unit))
			{
				// For the local hero the ally-style resist floater is shown with no distance
				// check.
				Singleton<Manager>.Instance.DamageFlotter.allianceResist(unit);
			}
			else
			{
				// The planar offset from the main hero is compared as a squared length, which
				// avoids a square root. For example, an offset of (12,16) gives 144+256=400, which
				// is not above 20*20=400, so the floater is shown. An offset of (15,15) gives 450,
				// so it is skipped.
				Vector2 dist = unit.@get().getPosition2D() - SingletonMB<World>.Instance.getMainHero().@get().getPosition2D();
				if (dist.sqrMagnitude <= 20f * 20f)
					Singleton<Manager>.Instance.DamageFlotter.enemyResist(unit);
			}

			// One LOD level is computed for the unit and passed both to getFX_New and to SetLod,
			// so the effect is fetched and configured at the same level.
			FXHelper.eFxLodLevel lod_level = FXHelper.GetLodLevel(unit, true);

			string efx_immune = "FX_Buff_Immune";
			// The immune effect is requested whatever the result of the distance check above. When
			// the container returns null, nothing is attached. Otherwise the effect is parented to
			// the unit's Damage dummy bone so it follows that bone.
			FXHelper fx_immune = HideSingletonMB<FXContainer>.Instance.getFX_New(efx_immune, lod_level, false);
			if (null != fx_immune)
			{
				fx_immune.SetLod(true, lod_level);
				GameObject damage = unit.@get().getDummy( DummyBone.DummyBoneType.Damage) ;
				fx_immune.setParent(damage);
			}

			return true;
		}

		#endregion

		/// <summary>
		/// A null list is logged as an error but is not rejected. Processing continues, and the
		/// same list is handed to SetSpellPatternDatas.
		/// </summary>
		public bool Res_GetSpellPatterns(HostID remote, RmiContext rmiContext, List<SpellPatternData> spellPatternData)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetSpellPatterns);

			if(spellPatternData == null)
			{
				this._LOG_ERROR("수신된 spellPatternData 리스트가 Null이다!");
			}

			// The account's current hero pattern data is cleared before the callback runs, and the
			// new list is stored only after the callback returns. Any code inside the callback
			// therefore sees the cleared value, not the incoming data.
			Singleton<Account>.Instance.CurrentHeroSpellPatternData = null;
			ResGetSpellPatternsCallback();
			// Nulling the field makes the callback single-use. The next request must assign it
			// again before this reply arrives.
			ResGetSpellPatternsCallback = null;
			SpellPattern.SetSpellPatternDatas(spellPatternData);

			return true;
		}

		public bool Send_SpellPatternData(HostID remote, RmiContext rmiContext, SpellPatternData spellPatternData)
		{
			ResponseLock.Unlock(GameS2C.Common.Send_SpellPatternData);
			// Replacing the pattern is bracketed by DecreaseStat and IncreaseStat. Whatever those
			// apply is taken off for the old data and put back for the new data. Keep this order
			// when changing the replacement step.
			SpellPattern.DecreaseStat();
			SpellPattern.ReplacePatternData(spellPatternData);
			SpellPattern.IncreaseStat();
			// This push refreshes the window itself, with false as its argument. The turn reply
			// below does not refresh here and instead hands its item and cost lists to its
			// callback.
			SpellPattern.RefreshWindow(false);

			return true;
		}

		public bool Res_LockSpellPattern(HostID remote, RmiContext rmiContext, Error_SpellPattern error)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_LockSpellPattern);
			ResLockSpellPatternCallback(error);
			ResLockSpellPatternCallback = null;
			return true;
		}

		public bool Res_TurnSpellPatterns(HostID remote, RmiContext rmiContext, SpellPatternData data, List<ItemData> itemDatas, List<CostData> costDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_TurnSpellPatterns);
			// Uses the same Decrease/Replace/Increase bracket as Send_SpellPatternData, so stats
			// follow the turned pattern before the callback sees the consumed items and costs.
			SpellPattern.DecreaseStat();
			SpellPattern.ReplacePatternData(data);
			SpellPattern.IncreaseStat();
			ResTurnSpellPatternsCallback(itemDatas, costDatas);
			ResTurnSpellPatternsCallback = null;
			return true;
		}

        #region 보석
        /// <summary>
        /// The jewel and jewellery box replies below pass the server's error value through
        /// unchanged. Deciding between success and failure is left entirely to the stored callback,
        /// which also receives the updated item and cost lists.
        /// </summary>
        public bool Res_JewelSocketOpen(HostID remote, RmiContext rmiContext, Error_Jewel error, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Jewel_Socket_Open);
            ResJewelSocketOpenCallback(error, itemDatas, costDatas);
            ResJewelSocketOpenCallback = null;
            return true;
        }

        public bool Res_JewelInsertSocket(HostID remote, RmiContext rmiContext, Error_Jewel error, List<ItemData> itemDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Jewel_Insert_Socket);
            ResJewelInsertSocketCallback(error, itemDatas);
            ResJewelInsertSocketCallback = null;
            return true;
        }

        public bool Res_JewelItemExtract(HostID remote, RmiContext rmiContext, Error_Jewel error, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Jewel_Item_extract);
            ResJewelItemExtractCallback(error, itemDatas, costDatas);
            ResJewelItemExtractCallback = null;
            return true;
        }

        /// <summary>
        /// Unlike the other jewel replies, the enchant result arrives as a list of bytes rather
        /// than a single Error_Jewel. That list is forwarded to the callback as it is.
        /// </summary>
        public bool ResEnchantJewel(HostID remote, RmiContext rmiContext, List<byte> errorResult, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Enchant_Jewel);
            ResEnchantJewelCallback(errorResult, itemDatas, costDatas);
            ResEnchantJewelCallback = null;
            return true;
        }

        /// <summary>
        /// The callback receives two item lists: itemDatas alongside the costs, and resultItemData
        /// as a separate argument.
        /// </summary>
        public bool Res_JewelSynthesis(HostID remote, RmiContext rmiContext, Error_Jewel error, List<ItemData> itemDatas, List<CostData> costDatas, List<ItemData> resultItemData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Jewel_Synthesis);
            ResJewelSynthesisCallback(error, itemDatas, costDatas, resultItemData);
            ResJewelSynthesisCallback = null;
            return true;
        }


        /// <summary>
        /// The slot list and the box capacity, invenSize, are passed together so the callback can
        /// apply both from one reply.
        /// </summary>
        public bool Res_JewelleryBoxData(HostID remote, RmiContext rmiContext, List<JewellerySlotData> resultItemData, int invenSize)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_JewelleryBoxData);
            ResJewelleryBoxDataCallback(resultItemData, invenSize);
            ResJewelleryBoxDataCallback = null;
            return true;
        }
        public bool Res_JewelleryInsertBox(HostID remote, RmiContext rmiContext, JewelleryBoxMessage error, List<ItemData> itemDatas, List<JewellerySlotData> resultItemData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_JewelleryInsertBox);
            ResJewelleryInsertBoxCallback(error, itemDatas, resultItemData);
            ResJewelleryInsertBoxCallback = null;
            return true;
        }
        public bool Res_JewelleryExtractBox(HostID remote, RmiContext rmiContext, JewelleryBoxMessage error, List<ItemData> itemDatas, List<JewellerySlotData> resultItemData)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_JewelleryExtractBox);
            ResJewelleryExtractBoxCallback(error, itemDatas, resultItemData);
            ResJewelleryExtractBoxCallback = null;
            return true;
        }
        /// <summary>
        /// The enlarged capacity and the cost paid for it are forwarded together with the box
        /// message.
        /// </summary>
        public bool Res_JewelleryBoxSizeUp(HostID remote, RmiContext rmiContext, JewelleryBoxMessage error, int invenSize, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_JewelleryBoxSizeUp);
            ResJewelleryBoxSizeUpCallback(error, invenSize, costDatas);
            ResJewelleryBoxSizeUpCallback = null;
            return true;
        }
        /// <summary>
        /// The confirmation reply carries its own lock key and its own callback field, separate
        /// from ResEnchantJewel.
        /// </summary>
        public bool Res_ConfirmedEnchantJewel(HostID remote, RmiContext rmiContext, Error_Jewel errorResult, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Confirmed_Enchant_Jewel);
            ResConfirmedEnchantJewelCallback(errorResult, itemDatas, costDatas);
            ResConfirmedEnchantJewelCallback = null;
            return true;
        }
        #endregion

        /// <summary>
        /// This reply carries no payload. Releasing the lock and firing the callback is all it
        /// does.
        /// </summary>
        public bool ResUseItem_MagicStone(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UseItem_MagicStone);
            ResUseItem_MagicStoneCallback();
            ResUseItem_MagicStoneCallback = null;
            return true;
        }

        public bool Send_UseItem_MagicStone_ToAREA(HostID remote, RmiContext rmiContext, int unitIdx, int itemLinkID)
        {
            // This message needs no lock or callback. Items receives the unit index and item link
            // ID directly.
            Items.Send_UseItem_MagicStone_ToAREA(unitIdx, itemLinkID);
            return true;
        }

        public bool ResCityFlightStart(HostID remote, RmiContext rmiContext)
        {
            // The start reply only signals completion. The flight itself is driven by the
            // Send_CityFlightStart push.
            ResponseLock.Unlock(GameS2C.Common.Res_CityFlightStart);
            ResCityFlightStartCallback();
            ResCityFlightStartCallback = null;
            return true;
        }

        public bool Send_CityFlightStart(HostID remote, RmiContext rmiContext, int flightRoute, ZoneHeroData heroData)
        {
            // The message is dropped while a world exists but has not finished loading. When
            // World.Instance is null, this check passes and handling continues.
            if (null != SingletonMB<World>.Instance && !SingletonMB<World>.Instance.LoadCompleted)
            {
                return true;
            }

            // An already-known unit is reused as a hero. Otherwise a remote hero is created from
            // heroData, so a flight can start for a hero this client has not yet seen.
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(heroData.UnitIdx);
            HeroRef hero = HeroRef.Null;
            if (Ref.check(unit))
            {
                hero = unit.asHero();
            }
            else
            {
                hero = WorldSync.appearRemoteHero(heroData);
            }

            if (false == Ref.check(hero))
            {
                // When neither path yields a valid hero, the failure is logged with the unit index
                // and name, and the message is still reported as handled.
                Logger.error("비행할 히어로 유닛 생성 실패, UnitIdx:{0}/{1}", heroData.UnitIdx, heroData.Name);
                return true;
            }
            else
            {
                Hero character = hero.@get();
                // The flight is reserved on the hero with the route and the unit index from
                // heroData.
                character.ReserveCapitalFlight(flightRoute, heroData.UnitIdx);
            }

            return true;
        }

        public bool Send_CityFlightFinished(HostID remote, RmiContext rmiContext, long hero_idx, int unit_idx, int flightRoute, byte ZoneLeave)
        {
            // The same load-completed guard as Send_CityFlightStart applies here.
            if (null != SingletonMB<World>.Instance && !SingletonMB<World>.Instance.LoadCompleted)
            {
                return true;
            }

            HeroRef myHero = SingletonMB<World>.Instance.getMainHero();

            // Only heroes other than the main hero are removed when their flight finishes. The
            // local hero is left in place. After the disappear call, cleanupDisappeared runs so
            // that the unit manager drops the removed unit.
            if (unit_idx != myHero.@get().UnitIdx)
            {
                WorldSync.disappearRemoteHero(unit_idx);
                Singleton<UnitManager>.Instance.cleanupDisappeared();
            }

            return true;
        }

        #region TimeSlot
        public bool ResGetTimeSlotDatas(HostID remote, RmiContext rmiContext, List<TimeSlotData> slots)
        {
            // Time slot replies have no callback fields. After the unlock, the data goes straight
            // to Items.
            ResponseLock.Unlock(GameS2C.Common.Res_GetTimeSlotDatas);
            Items.ResGetTimeSlotDatas(slots);

            return true;
        }

        public bool ResSetItemInTimeSlot(HostID remote, RmiContext rmiContext, TimeSlotData slot, List<ItemData> itemDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_SetItemInTimeSlot);
            // The slot and the updated items are forwarded together so that Items can update both
            // from one reply.
            Items.ResSetTimeInItemSlot(slot, itemDatas);

            return true;
        }
        /// <summary>
        /// 타임슬롯 확장
        /// </summary>
        public bool ResExtandTimeSlot(HostID remote, RmiContext rmiContext, TimeSlotData addSlot, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_ExtandTimeSlot);
            Items.ResExtandTimeSlot(addSlot, costDatas);
            return true;
        }

        public bool ResOpenTimeSlot(HostID remote, RmiContext rmiContext, List<ItemData> itemDatas, List<CostData> costDatas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_OpenTimeSlot);
            // Opening slots returns item and cost lists, which Items applies after the lock is
            // released.
            Items.ResOpenTimeSlot(itemDatas, costDatas);
            return true;
        }
        #endregion
        #region RaidBoss
        public bool ResRaidBossMyHeroDamage(HostID remote, RmiContext rmiContext, int BossEventID, int bossPParamID, int round, long damage)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RaidBossMyHeroDamage);
            // The damage is recorded in FieldRaid before any callback runs. The callback is
            // optional here: the null check lets this reply arrive when no request set it.
            Logic.FieldRaid.Received_RaidBossMyHeroDamage(bossPParamID, round, damage);

            if (ResRaidBossMyHeroDamageCallback != null)
            {
                ResRaidBossMyHeroDamageCallback();
                ResRaidBossMyHeroDamageCallback = null;
            }

            return true;
        }
        #endregion
        #region 차단
        /// <summary>
        /// 차단리스트 조회
        /// 최대 5명
        /// </summary>
        public bool ResBlockedHeroes(HostID remote, RmiContext rmiContext, List<BlockedData> datas)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_BlockedHeroes);
            // The blocked list is forwarded to the callback as received. Its size is whatever the
            // server sent.
            ResBlockedHeroesCallback(datas);
            ResBlockedHeroesCallback = null;
            return true;
        }

        /// <summary>
        /// 차단 또는 차단 해제
        /// </summary>
        public bool ResBlockHero(HostID remote, RmiContext rmiContext, Error_Remote errorResult, BlockedData data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_BlockHero);
            // The same reply covers both blocking and unblocking. The callback gets the error and
            // the affected entry.
            ResBlockHeroCallback(errorResult, data);
            ResBlockHeroCallback = null;
            return true;
        }

        /// <summary>
        /// 상대에게서 차단 또는 차단 해제 요청 당함.
        /// </summary>
        public bool SendBlockHero(HostID remote, RmiContext rmiContext, bool block, long fromHeroIdx)
        {
            // Unsolicited: the block flag and the sender's hero index are forwarded to Friend
            // without a lock.
            Friend.SendBlockHero(block, fromHeroIdx);
            return true;
        }
        #endregion
        #region Revival
        public bool ResRevivalHero(HostID remote, RmiContext rmiContext, Error_Revival errorResult, Vector3 Pos, byte dirAngle, int nCurHp)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_RevivalHero);

            // The server sends the facing as one byte. It is turned into a direction vector before
            // use, and the same conversion is used in Sync_RevivalHero.
            Vector3 dir = Utility.ConvertDir_ByteToVector(dirAngle);

            // The error, position, direction and HP go to Heroes together. Heroes decides how to
            // apply a failed revival.
            Heroes.ReceiveHeroRevival(errorResult, Pos, dir, nCurHp);
            return true;
        }

        public bool Sync_RevivalHero(HostID remote, RmiContext rmiContext, Int32 unitIdx, Vector3 Pos, byte dirAngle, Int32 nCurHp)
        {
            Vector3 dir = Utility.ConvertDir_ByteToVector(dirAngle);

            // Revival of another unit is pushed without a request, so no lock is released. The
            // unit index identifies the hero to revive.
            Heroes.ReceiveOtherHeroRevival(unitIdx, Pos, dir, nCurHp);

            return true;
        }
        #endregion

        #region Skill
        public bool Sync_UseSecondSkillGauge(HostID remote, RmiContext rmiContext, float ratio, bool secondSkillOpen, byte useCount)
        {
            // Gauge ratio, open flag and use count are forwarded as received to Heroes.
            Heroes.Receive_SecondSkillGaugeRatio(ratio, secondSkillOpen, useCount);
            return true;
        } 
        #endregion

        public bool Send_SystemMsgInfo(HostID remote, RmiContext rmiContext, int textTableID)
        {
            // These two system message handlers are the only ones here that return false. They do
            // so when the world or its message deliverer is not available.
            if (null == SingletonMB<World>.Instance)
                return false;

            if(null == SingletonMB<World>.Instance.SystemMsgDeliverer )
                return false;

            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(textTableID);

            return true;
        }

        public bool Send_MapBuffNoticeMessage(HostID remote, RmiContext rmiContext, int textTableID)
        {
            if (null == SingletonMB<World>.Instance)
                return false;

            if (null == SingletonMB<World>.Instance.SystemMsgDeliverer)
                return false;

            // Map buff notices use the same path as system messages and push the text table ID
            // into the same deliverer.
            SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(textTableID);

            return true;
        }

        public bool SendEnterArena(HostID remote, RmiContext rmiContext,
                string ip, int port, int zone_idx, byte mapType,
                long hero_idx, int unit_idx, List<HeroSimpleData2> arkHero, List<HeroSimpleData2> belHero)
        {
            // Connection details and both faction hero lists are forwarded in one call to
            // Logic.Arena.
            Logic.Arena.Received_EnterArena(ip, port, zone_idx, mapType, hero_idx, unit_idx, arkHero, belHero);
            return true;
        }

        public bool Send_Arena_Progress_State(HostID remote, RmiContext rmiContext, Arena_ModeState nState, int nRemainSec)
        {
            // The mode state and remaining seconds are forwarded as received.
            Logic.Arena.Received_Arena_Progress_State(nState, nRemainSec);
            return true;
        }

        public bool SendArenaScore(HostID remote, RmiContext rmiContext, byte factionType, int Score)
        {
            Logic.Arena.Received_ArenaScore(factionType, Score);
            return true;
        }

        public bool Send_Arena_Result(HostID remote, RmiContext rmiContext, string guid_matchid, List<ArenaResult> result_datas, int playTimeSec)
        {
            // The match ID, result rows and play time are passed on together.
            Logic.Arena.Received_Arena_Result(guid_matchid, result_datas, playTimeSec);
            return true;
        }

        public bool Send_Arena_PlayingInfo(HostID remote, RmiContext rmiContext, List<ArenaResult> result_datas)
        {
            Logic.Arena.Received_Arena_PlayingInfo(result_datas);
            return true;
        }

        public bool Send_Arena_ConnectState(HostID remote, RmiContext rmiContext, long heroIDX, ConnectState state)
        {
            Logic.Arena.Receive_Arena_PlayerConnectState(heroIDX, state);
            return true;
        }

        public bool Res_SyncArena(HostID remote, RmiContext rmiContext, Arena_ModeState state, Int32 remainSec, Int32 crownOwnerOIDX, Int32 scoreA, Int32 scoreB)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_SyncArena);
            // The callback field here has an underscore prefix in its name, unlike most fields in
            // this file. It receives state, remaining time, crown owner and both scores.
            Res_SyncArenaCallback(state, remainSec, crownOwnerOIDX, scoreA, scoreB);
            Res_SyncArenaCallback = null;
            return true;
        }

        public bool Sync_ObjectPosData(HostID remote, RmiContext rmiContext, List<PosSyncData> datas)
        {
            // Position sync for arena objects is forwarded without a lock.
            Logic.Arena.Sync_ObjectPosData(datas);
            return true;
        }

        public bool Send_SyncGameOption(HostID remote, RmiContext rmiContext, byte optionFlag, int unitIDX, bool OnOff)
        {
            // The raw byte is cast straight to OptionFlags. A value that matches no case below
            // falls through the switch with no effect, and the method still returns true.
            PParamData_One.OptionFlags eOptionType = (PParamData_One.OptionFlags)(optionFlag);

            switch (eOptionType)
            {
                case PParamData_One.OptionFlags.OptionFlags_ShowHelmet:
                    Items.Receive_Send_SyncGameOption_ShowHelmet(unitIDX, OnOff);
                    break;
                case PParamData_One.OptionFlags.OptionFlags_ShowWing:
                    Wing.Receive_Send_SyncGameOption_ShowWing(unitIDX, OnOff);
                    break;
                case PParamData_One.OptionFlags.OptionFlags_DuelActive:
                    // The duel option ignores unitIDX and is stored locally in PlayerPrefs. The
                    // key is the enum member's name and the value is 1 for on and 0 for off.
                    PlayerPrefs.SetInt(PParamData_One.OptionFlags.OptionFlags_DuelActive.ToString(), OnOff ? 1 : 0);
                    break;
                case PParamData_One.OptionFlags.OptionFlags_ShowSecondClassDress:
                    // Helmet, wing and second-class dress visibility are routed to their own
                    // handlers with the unit index and flag.
                    Costume.Receive_Send_SyncGameOption_ShowSecondClassDress(unitIDX, OnOff);
                    break;
            }

            return true;
        }

        #region 4방 매칭_Group
        #region 방 생성
        public bool Res_MatchingGroup_Create(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingGroup_Create);
            // Only the error reaches the callback. The mode type and zone ID in this reply are not
            // forwarded.
            Res_MatchingGroup_CreateCallback(error_result);
            Res_MatchingGroup_CreateCallback = null;
            return true;
        }

        public bool Send_MatchingGroup_Create(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int prepareGroupID, bool isImmediateStart)
        {
            // Push messages in this region cast the byte modeType to MapType before calling
            // MultiMatch, while Res_ replies hand only their error or data to callbacks.
            MultiMatch.Received_MatchingGroup_Create((PParamData_One.MapType)modeType, zonePParamID, prepareGroupID, isImmediateStart);
            return true;
        }

        public bool Send_MatchingGroup_CreateInfo(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int prepareGroupID, byte curAcceptCount, byte maxAcceptCount, bool isImmediateStart)
        {
            // The current and maximum accept counts arrive as bytes and are forwarded unchanged.
            MultiMatch.Received_MatchingGroup_CreateInfo((PParamData_One.MapType)modeType, zonePParamID, prepareGroupID, curAcceptCount, maxAcceptCount, isImmediateStart);
            return true;
        }
        #endregion
        #region 방 생성 확인창 조회
        public bool Res_MatchingGroup_Create_Inquire(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingGroup_Create_Inquire);
            Res_MatchingGroup_Create_InquireCallback(error_result);
            Res_MatchingGroup_Create_InquireCallback = null;
            return true;
        }
        #endregion
        #region 참가자들 정보 조회
        public bool Res_MatchingGroup_Info(HostID remote, RmiContext rmiContext, byte modeType, List<MatchGroupMemberInfo> memberInfoList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingGroup_Info);
            // The reply for GameS2C.Common.Res_MatchingGroup_Info goes to the callback stored as
            // Req_MatchingGroup_InfoCallback.
            Req_MatchingGroup_InfoCallback(memberInfoList);
            Req_MatchingGroup_InfoCallback = null;
            return true;
        }

        public bool Send_MatchingGroup_Info(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, Error_GroupMatching error_result, int groupIndex, List<MatchGroupMemberInfo> memberInfoList)
        {
            // The group index, error and member list are forwarded together with the cast mode
            // type.
            MultiMatch.Received_MatchingGroup_Info((PParamData_One.MapType)modeType, zonePParamID, error_result, groupIndex, memberInfoList);
            return true;
        }
        #endregion
        #region 입장 여부 확인창 띄우기
        public bool Send_MatchedGame_Start_Inquire(HostID remote, RmiContext rmiContext, byte modeType, Int32 zonePParamID, Int32 groupIndex, Int32 roomIndex, Boolean isImmediateStart)
        {
            // Room index and the immediate-start flag tell MultiMatch which entry prompt to show.
            MultiMatch.Received_MatchedGame_Start_Inquire((PParamData_One.MapType)modeType, zonePParamID, groupIndex, roomIndex, isImmediateStart);
            return true;
        }
        #endregion
        #region 입장 여부 확인창에서 입장 선택
        public bool Res_MatchedGame_Start_Accept(HostID remote, RmiContext rmiContext, Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchedGame_Start_Accept);
            // The accept reply forwards only the error result to the callback.
            Res_MatchedGame_Start_AcceptCallback(error_result);
            Res_MatchedGame_Start_AcceptCallback = null;
            return true;
        }
        #endregion
        #region 매칭 취소
        public bool Res_Matching_Cancel(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_Matching_Cancel);
            // Cancel has a reply for this client's own request and a separate push,
            // Send_Matching_Cancel, that names the member who cancelled.
            Res_Matching_CancelCallback(error_result);
            Res_Matching_CancelCallback = null;
            return true;
        }

        public bool Send_Matching_Cancel(HostID remote, RmiContext rmiContext, byte modeType, int zonePParamID, int groupIndex, MatchGroupMemberInfo heroInfo)
        {
            MultiMatch.Received_Matching_Cancel((PParamData_One.MapType)modeType, zonePParamID, groupIndex, heroInfo);
            return true;
        }
        #endregion
        #region 방리스트 갱신
        public bool Res_MatchingRoomList(HostID remote, RmiContext rmiContext, Int32 groupIndex, List<MatchingRoomData> roomDataList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingRoomList);
            // Both the reply and the push deliver a group index with its room list. The reply goes
            // to the callback and the push goes to MultiMatch.
            Res_MatchingRoomListCallback(groupIndex, roomDataList);
            Res_MatchingRoomListCallback = null;
            return true;
        }

        public bool Send_MatchingRoomList(HostID remote, RmiContext rmiContext, Int32 groupIndex, List<MatchingRoomData> roomDataList)
        {
            MultiMatch.Received_MatchingRoomList(groupIndex, roomDataList);
            return true;
        }
        #endregion
        #region 전체 매칭 취소
        public bool Res_AllMatching_Cancel(HostID remote, RmiContext rmiContext, Error_GroupMatching error_result)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_AllMatching_Cancel);
            // Cancelling all matching also has a reply path and a push path. The push forwards
            // only the error.
            Res_AllMatching_CancelCallback(error_result);
            Res_AllMatching_CancelCallback = null;
            return true;
        }

        public bool Send_AllMatching_Cancel(HostID remote, RmiContext rmiContext, Error_GroupMatching error_result)
        {
            MultiMatch.Received_AllMatching_Cancel(error_result);
            return true;
        }

        public bool Send_Matching_Cancel_InMatchingRoom(HostID remote, RmiContext rmiContext, byte modeType, Error_GroupMatching error_result)
        {
            // Cancellation while inside a matching room carries the mode type, cast to MapType.
            MultiMatch.Received_Matching_Cancel_InMatchingRoom((PParamData_One.MapType)modeType, error_result);
            return true;
        }
        #endregion

        public bool SendMatchingEnterFail(HostID remote, RmiContext rmiContext, byte mapType, Error_GroupMatching error_result, List<MatchGroupMemberInfo> memberInfoList)
        {
            // A failed entry passes the map type, error and member list so that MultiMatch can
            // report who was affected.
            MultiMatch.ReceiveMatchingEnterFail((PParamData_One.MapType)mapType, error_result, memberInfoList);
            return true;
        }
        #endregion

        public bool Res_MatchingRule(HostID remote, RmiContext rmiContext, List<MatchingRule> infos)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_MatchingRule);
            // Rules requested by the client go to the callback. Rule updates pushed later go to
            // MultiMatch instead.
            Res_MatchingRuleCallback(infos);
            Res_MatchingRuleCallback = null;
            return true;
        }

        public bool SendUpdateMatchingRule(HostID remote, RmiContext rmiContext, List<MatchingRule> infos)
        {
            MultiMatch.Received_UpdateMatchingRule(infos);
            return true;
        }

        public bool ResQuestTutorial(HostID remote, RmiContext rmiContext)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_QuestTutorial);
            // The tutorial reply has no payload. Only the unlock and the callback happen.
            ResQuestTutorialCallback();
            ResQuestTutorialCallback = null;
            return true;
        }

        public bool Send_CheckConnEvent(HostID remote, RmiContext rmiContext)
        {
            // 게임 시작 바로 다음이라, 단말기 버벅 거림 때문에 적절치 않아 난수 줌.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(UnityEngine.Random.Range(0f, 3f), () =>
            {
                Interface.sender<IContentsSender>().ReqConnEvent(Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.LoginKey, Singleton<Account>.Instance.ConnectedHeroIdx, HiveMain.PlayerInfo.playerIDText,
                (ResConnEvent data) =>
                {
                });
            });

            return true;
        }

        public bool Res_TimeKey(HostID remote, RmiContext rmiContext, uint key, ulong utime)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_TimeKey);
            // The key and the time value are passed to the callback as received.
            ResTimeKeyCallback(key, utime);
            ResTimeKeyCallback = null;
            return true;
        }

        public bool Res_EscapeEmergency(HostID remote, RmiContext rmiContext, Error_Revival errorResult, Vector3 Pos, byte dirAngle, int nCurHp)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_EscapeEmergency);
            // Only the position is used: the character is moved there through Map.CharacterEscape,
            // and no callback field is involved.
            Map.CharacterEscape(Pos);
            return true;
        }

        public bool Res_GetSaveChatList(HostID remote, RmiContext rmiContext, List<IntStringPair> chatList)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GetSaveChatList);
            // The saved chat entries arrive as integer-string pairs and are handed to the callback
            // unchanged.
            ResGetSaveChatListCallback(chatList);
            ResGetSaveChatListCallback = null;
            return true;
        }
    }
}
