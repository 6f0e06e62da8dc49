/*
 * Dispatches server-to-client remote calls about guilds, titles, passive skills, raid bosses,
 * buffs, forced movement and stat sync onto client callbacks and game logic. Reply handlers follow
 * one pattern: release the ResponseLock entry keyed by their GameS2C.Common message ID, invoke a
 * one-shot callback field with the payload, then null that field, so each registered callback
 * serves one reply. Server-pushed messages skip the lock and either call a callback that stays
 * registered or forward straight into PO.Logic modules. Buff, damage, heal, movement and most stat
 * handlers first require a World instance and a valid main hero, or else they drop the packet.
 * Every handler here returns true whatever it did with the message.
 */
using System.Collections.Generic;
using Nettention.Proud;
using UnityEngine;
using Shared;

namespace PO.Network
{
	using BuffData = Shared.BuffData;
	public sealed partial class GameReceiver : IReceiver
	{
		/// <summary>
		/// Handles the reply to a location query about another character. After unlocking the
		/// pending response it hands the result, zone ID and target position to the requester's
		/// callback. It then clears both that callback and
		/// OtherHeroMenu.WaitingForOtherHeroLocation, in that order and only after the callback has
		/// run.
		/// </summary>
		public bool Send_ResOtherCharacterLocationInfo(HostID remote, RmiContext rmiContext, Error_Remote ret,int zonePParamId, Vector3 destPosition)
		{
			ResponseLock.Unlock(GameS2C.Common.Send_ResOtherCharacterLocationInfo, true);
			ResOtherCharacterLocationInfoCallback(ret, zonePParamId, destPosition);
			// The requester must set the callback field before this reply arrives, because
			// invoking it while null throws a NullReferenceException. Nulling it after the call
			// also discards any new callback that the invoked callback registered for a follow-up
			// request of the same kind.
			ResOtherCharacterLocationInfoCallback = null;
			PO.UI.OtherHeroMenu.WaitingForOtherHeroLocation = false;

			return true;
		}
		#region . 길드 데이터 관련 .
		/// <summary>
		/// This uses the same unlock, invoke and clear sequence as the rest of this region. The
		/// error code, guild data and remaining apply seconds pass through unchanged. This layer
		/// never inspects error_result, so both success and failure reach the callback.
		/// </summary>
		public bool ResGetMyGuildInfo(HostID remote, RmiContext rmiContext, Error_Guild error_result, GuildData guild_data,int apply_remain_sec)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetMyGuildInfo, true);
			ResGetMyGuildInfoCallback(error_result, guild_data,apply_remain_sec);
			ResGetMyGuildInfoCallback = null;
			return true;
		}
		public bool ResGetRecommendGuildList(HostID remote, RmiContext rmiContext, List<GuildData> datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetRecommendGuildList, true);
			ResGetRecommendGuildListCallback(datas);
			ResGetRecommendGuildListCallback = null;
			return true;
		}
		public bool ResSearchGuild(HostID remote, RmiContext rmiContext, List<GuildData> datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_SearchGuild, true);
			ResSearchGuildCallback(datas);
			ResSearchGuildCallback = null;
			return true;
		}
        /// <summary>
        /// Pushed guild list: no response lock is released and the callback is not cleared. It must
        /// therefore stay registered for as many of these messages as the server sends, each
        /// carrying a guild list and the last flag.
        /// </summary>
        public bool Send_GuildList(HostID remote, RmiContext rmiContext, List<GuildData> guild_data_list, bool last)
		{
			Send_GuildListCallback(guild_data_list, last);
			return true;
		}
		public bool ResGetMyGuildMemberList(HostID remote, RmiContext rmiContext, List<GuildMemberData> datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetMyGuildMemberList, true);
			ResGetMyGuildMemberListCallback(datas);
			ResGetMyGuildMemberListCallback = null;
			return true;
		}
		public bool ResGetMyGuildApplicantList(HostID remote, RmiContext rmiContext, List<GuildMemberData> datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetMyGuildApplicantList, true);
			ResGetMyGuildApplicantListCallback(datas);
			ResGetMyGuildApplicantListCallback = null;
			return true;
		}
        /// <summary>
        /// The creation reply gives the callback the new guild index and the cost list. The costs
        /// are not applied to any item state here, so the callback owns that step.
        /// </summary>
        public bool ResCreateGuild(HostID remote, RmiContext rmiContext, Error_Guild error_result,long new_guild_idx, List<CostData> cost_datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_CreateGuild, true);
			ResCreateGuildCallback(error_result, new_guild_idx, cost_datas);
			ResCreateGuildCallback = null;
			return true;
		}
        public bool ResJoinToGuild(HostID remote, RmiContext rmiContext, Error_Guild error_result, GuildData newGuild)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_JoinToGuild, true);
			ResJoinToGuildCallback(error_result, newGuild);
			ResJoinToGuildCallback = null;
			return true;
		}
		public bool ResAcceptGuildApplication(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_AcceptGuildApplication, true);
			ResAcceptGuildApplicationCallback(error_result);
			ResAcceptGuildApplicationCallback = null;
			return true;
		}
		public bool ResDeclineGuildApplication(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_DeclineGuildApplication, true);
			ResDeclineGuildApplicationCallback(error_result);
			ResDeclineGuildApplicationCallback = null;
			return true;
		}
		public bool ResAllDeclineGuildApplication(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_AllDeclineGuildApplication, true);
			ResAllDeclineGuildApplicationCallback(error_result);
			ResAllDeclineGuildApplicationCallback = null;
			return true;
		}
		public bool ResLeaveGuild(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_LeaveGuild, true);
			ResLeaveGuildCallback(error_result);
			ResLeaveGuildCallback = null;
			return true;
		}
        /// <summary>
        /// The expel reply passes the guild power and the remaining expel count from the server
        /// straight through. Nothing is computed locally.
        /// </summary>
        public bool ResExpelGuildMember(HostID remote, RmiContext rmiContext, Error_Guild error_result, int guild_power, int remain_expel_count)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ExpelGuildMember, true);
			ResExpelGuildMemberCallback(error_result, guild_power, remain_expel_count);
			ResExpelGuildMemberCallback = null;
			return true;
		}
		/// <summary>
		/// The disband reply carries no error code, so the callback takes no arguments. Reaching it
		/// tells the caller only that the reply arrived.
		/// </summary>
		public bool ResDisbandGuild(HostID remote, RmiContext rmiContext)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_DisbandGuild, true);
			ResDisbandGuildCallback();
			ResDisbandGuildCallback = null;
			return true;
		}
		public bool ResChangeGuildNotice(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ChangeGuildNotice, true);
			ResChangeGuildNoticeCallback(error_result);
			ResChangeGuildNoticeCallback = null;
			return true;
		}
		public bool ResChangeGuildInfomation(HostID remote, RmiContext rmiContext)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ChangeGuildInfomation, true);
			ResChangeGuildInfomationCallback();
			ResChangeGuildInfomationCallback = null;
			return true;
		}
		
		public bool ResTurnOverGuildMaster(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_TurnOverGuildMaster, true);
			ResTurnOverGuildMasterCallback(error_result);
			ResTurnOverGuildMasterCallback = null;
			return true;
		}
		public bool ResChangeGuildAdmin(HostID remote, RmiContext rmiContext, Error_Guild error_result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ChangeGuildAdmin, true);
			ResChangeGuildAdminCallback(error_result);
			ResChangeGuildAdminCallback = null;
			return true;
		}

		/// <summary>
		/// Pushed guild update: like Send_GuildList, it keeps its callback registered and touches
		/// no response lock. The callback must therefore exist whenever the server pushes.
		/// </summary>
		public bool Send_UpdateGuildData(HostID remote, RmiContext rmiContext, GuildData update_guild_data)
		{
			Send_UpdateGuildDataCallback(update_guild_data);
			return true;
		}

		public bool ResGetMyGuildNewsList(HostID remote, RmiContext rmiContext, List<GuildNewsData> datas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetMyGuildNewsList, true);
			ResGetMyGuildNewsListCallback(datas);
			ResGetMyGuildNewsListCallback = null;
			return true;
		}
		/// <summary>
		/// Both the skill query and the activate reply deliver ActiveBuffData. The activate reply
		/// also carries the guild power left after the activation.
		/// </summary>
		public bool ResGetActivedGuildSkill(HostID remote, RmiContext rmiContext, List<ActiveBuffData> activedSkills)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetActivedGuildSkill, true);
			ResGetActivedGuildSkillCallback(activedSkills);
			ResGetActivedGuildSkillCallback = null;
			return true;
		}
		public bool ResActiveGuildSkill(HostID remote, RmiContext rmiContext, Error_Guild errorResult,int guildPower,ActiveBuffData activeBuffData)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ActiveGuildSkill, true);
			ResActiveGuildSkillCallback(errorResult, guildPower, activeBuffData);
			ResActiveGuildSkillCallback = null;
			return true;
		}
		public bool ResGetMyGuildDonateInfo(HostID remote, RmiContext rmiContext, List<GuildDonationInfo> donationList,int remainTime)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetMyGuildDonateInfo, true);
			ResGetMyGuildDonateInfoCallback(donationList, remainTime);
			ResGetMyGuildDonateInfoCallback = null;
			return true;
		}

		/// <summary>
		/// The donation reply has no error code. It passes the cost list and the resulting guild
		/// power to the callback.
		/// </summary>
		public bool ResDonateGuild(HostID remote, RmiContext rmiContext, List<CostData> costDatas, int guildPower)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_DonateGuild, true);
			ResDonateGuildCallback(costDatas, guildPower);
			ResDonateGuildCallback = null;
			return true;
		}
		/// <summary>
		/// Pushed active-skill list: the callback is neither cleared nor guarded by a lock, the
		/// same as the other Send_ pushes in this region.
		/// </summary>
		public bool Send_GuildActiveSkillList(HostID remote, RmiContext rmiContext, List<ActiveBuffData> activedSkills)
		{
			Send_GuildActiveSkillListCallback(activedSkills);
			return true;
		}
		public bool ResLevelUpGuild(HostID remote, RmiContext rmiContext)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_LevelUpGuild, true);
			ResLevelUpGuildCallback();
			ResLevelUpGuildCallback = null;
			return true;
		}
		public bool ResChangeGuildEmblem(HostID remote, RmiContext rmiContext, int guildPower)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ChangeGuildEmblem, true);
			ResChangeGuildEmblemCallback(guildPower);
			ResChangeGuildEmblemCallback = null;
			return true;
		}
		/// <summary>
		/// A guild summary for one actor goes to PO.Logic.Guild, keyed by actorIDX, with no
		/// callback or lock involved.
		/// </summary>
		public bool SyncGuildSimpleData(HostID remote, RmiContext rmiContext, int actorIDX, GuildSimpleData data)
		{
			PO.Logic.Guild.SyncGuildSimpleData(actorIDX, data);
			return true;
		}
		#endregion

		public bool ResCancelGuildApply( HostID remote, RmiContext rmiContext, Error_Guild error )
		{
            ResponseLock.Unlock(GameS2C.Common.Res_CancelGuildApply, true);
			ResCancelGuildApplyCallback(error);
			ResCancelGuildApplyCallback = null;
			return true;
		}

        public bool Res_UsurpTheGuildMaster(HostID remote, RmiContext rmiContext, Error_Guild error, GuildData data)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_UsurpTheGuildMaster, true);
            ResUsurpTheGuildMasterCallback(error, data);
            ResUsurpTheGuildMasterCallback = null;
            return true;
        }

        /// <summary>
        /// Rank and param go to the callback unchanged. Their meaning is left to the requester.
        /// </summary>
        public bool ResGuildRankBattlePowerData(HostID remote, RmiContext rmiContext, int rank, int param)
        {
            ResponseLock.Unlock(GameS2C.Common.Res_GuildRankBattlePowerData, true);
            ResGuildRankBattlePowerDataCallback(rank, param);
            ResGuildRankBattlePowerDataCallback = null;
            return true;
        }
		public bool Res_GuildReName(HostID remote, RmiContext rmiContext, Error_GuildRename Result)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildReName, true);
			ResGuildRenameCallback(Result);
			ResGuildRenameCallback = null;
			return true;
		}

		/// <summary>
		/// The refresh notice carries no data. It only calls PO.Logic.Guild.SendRefreshGuildinfo.
		/// </summary>
		public bool Send_RefreshGuildinfo(HostID remote, RmiContext rmiContext)
		{
			PO.Logic.Guild.SendRefreshGuildinfo();

			return true;
		}

		/// <summary>
		/// The enchant data query and the enchant action share one payload shape (message, activity
		/// points, enchant list). They unlock different message IDs and use separate callback
		/// fields, so a reply to one cannot consume the other's callback.
		/// </summary>
		public bool Res_GuildActiveEnchantDatas(HostID remote, RmiContext rmiContext, GuildActiveEnchantMessage message,int GuildActivePoint, List<GuildActiveEnchantData> guildActiveEnchantDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildActiveEnchantDatas, true);
			ResGuildActiveEnchantDatasCallback(message, GuildActivePoint ,guildActiveEnchantDatas);
			ResGuildActiveEnchantDatasCallback = null;
			return true;
		}
		public bool Res_GuildActiveEnchant(HostID remote, RmiContext rmiContext, GuildActiveEnchantMessage message,int GuildActivePoint, List<GuildActiveEnchantData> guildActiveEnchantDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GuildActiveEnchant, true);
			ResGuildActiveEnchantCallback(message, GuildActivePoint, guildActiveEnchantDatas);
			ResGuildActiveEnchantCallback = null;
			return true;
		}

		#region .. Title ..
		public bool ResGetHeroTitleList(HostID remote, RmiContext rmiContext, List<int> titlePParamIDs, int selectedPParamID)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_GetHeroTitleList, true);
			// The title list is stored before the UI callback runs, so the callback reads the new
			// titles.
			PO.Logic.Title.ReceiveTitleList(titlePParamIDs, selectedPParamID);

			ResGetHeroTitleListCallback();
			ResGetHeroTitleListCallback = null;
			return true;
		}
		/// <summary>
		/// The title selection reply has no payload. The callback learns only that the server
		/// answered.
		/// </summary>
		public bool ResSelectTitle(HostID remote, RmiContext rmiContext)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_SelectTitle, true);
			ResSelectTitleCallback();
			ResSelectTitleCallback = null;
			return true;
		}
          
		#endregion

		#region Common Modules

		#region .. Title ..
		/// <summary>
		/// The pushed title list and another actor's title change go straight to PO.Logic.Title.
		/// Unlike ResGetHeroTitleList, no lock or callback is involved.
		/// </summary>
		public bool SendHeroTitleList(HostID remote, RmiContext rmiContext, List<int> titleIDs)
		{
			PO.Logic.Title.SendHeroTitleList(titleIDs);
			return true;
		}
		/// <summary>
		/// 다른 케릭터의 타이틀 설정이 변경되었을때 상대방에게 알려지는 메시지 입니다.
		/// </summary>
		public bool Send_SelectTitle(HostID remote, RmiContext rmiContext, int actorUnitIdx, int selectedTitleID)
		{
			PO.Logic.Title.Send_SelectTitle(actorUnitIdx, selectedTitleID);
			return true;
		}
		#endregion

		public bool Send_UpdateCostDataList(HostID remote, RmiContext rmiContext, int actionID, List<CostData> cost_dataList)
		{
            // The raw actionID is cast to the PParam action enum without a range check here, so an
            // unknown number passes through as an undefined enum value.
            PO.Logic.Items.ReceivedUpdateCostDataList(cost_dataList, (PParam3.PParamData_One._ID_IMS_Action_ID)actionID);
			return true;
		}

		#region Raid_Boss 레이드 보스 관련
        public bool Send_RaidBoss_ChangePhase(HostID remote, RmiContext rmiContext, int unit_idx, byte phase)
		{
			// The phase change forwards the unit index and phase byte to WorldSync. This handler
			// does not check whether the unit exists.
			PO.Logic.WorldSync.receivedMonsterPhaseChanged(unit_idx, phase);
            return true;
		}

        /// <summary>
        /// Looks the unit up and, when it is valid and currently running a skill, feeds
        /// remain_damage to that skill as Dragon_HowlingDamageData. With no live unit or no current
        /// skill, the value is dropped and the message still counts as handled.
        /// </summary>
        public bool Send_RaidBoss_Dragon_Howling(HostID remote, RmiContext rmiContext, int unit_idx, int remain_damage)
        {
            UnitRef unit = Singleton<UnitManager>.Instance.getUnit(unit_idx);

            if (Ref.check(unit) == false)
                return true;

            // The second lookup uses the same unit_idx, so actor is the same unit that was checked
            // just above.
            UnitRef actor = Singleton<UnitManager>.Instance.getUnit(unit_idx);

            if (Ref.check(actor) == false)
                return true;

            var curSkill = actor.get().getCurrentSkill();
            if (curSkill != null)
            {
                curSkill.receivedSyncData(PO.Skill.SyncDataType.Dragon_HowlingDamageData, remain_damage);
            }

            return true;
        }
		#endregion

        /// <summary>
        /// Stochastic skill info for the target unit index is forwarded as-is to PO.Logic.Combat.
        /// </summary>
        public bool Sync_StochasticSkills(HostID remote, RmiContext rmiContext, int targetUintIDX, List<StochasticSkill> infos)
        {
            PO.Logic.Combat.Sync_StochasticSkills(targetUintIDX, infos);
            return true;
        }

        /// <summary>
        /// The hero's skills and passives arrive together and go to PO.Logic.Combat in a single
        /// call, so that module sees both lists at once.
        /// </summary>
        public bool Sync_HeroSkillNPassiveDatas(HostID remote, RmiContext rmiContext, List<SkillData> skills, List<PassiveData> passives)
		{
			PO.Logic.Combat.Sync_HeroSkillNPassiveDatas(skills, passives);

			return true;
		}

		/// <summary>
		/// The reply to setting passives hands the callback the remaining passive skill point and
		/// the passive list that the server now holds.
		/// </summary>
		public bool ResSetPassiveSkills(HostID remote, RmiContext rmiContext, int passiveSkillPoint, List<PassiveData> passiveDatas)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_SetPassiveSkills, true);
			ResSetPassiveSkillsCallback(passiveSkillPoint, passiveDatas);
			ResSetPassiveSkillsCallback = null;

			return true;
		}

		/// <summary>
		/// 남이 패시브 같고 있음
		/// </summary>
		public bool Send_UpdatePassiveSkills(HostID remote, RmiContext rmiContext, int unitIdx, List<PassiveData> passiveDatas)
		{
			// Another unit's passive list goes to PO.Logic.PassiveSkill, keyed by unitIdx, with no
			// lock or callback.
			PO.Logic.PassiveSkill.Send_UpdatePassiveSkills(unitIdx, passiveDatas);
			return true;
		}

		public bool ResResetPassiveSkills(HostID remote, RmiContext rmiContext, int gold, int skillPoint)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_ResetPassiveSkills, true);
			// The reset reply passes the gold and skill point values received from the server. The
			// client does not derive them.
			ResResetPassiveSkillsCallback(gold, skillPoint);
			ResResetPassiveSkillsCallback = null;
			return true;
		}

		public bool ResPassiveSkillLevelUp(HostID remote, RmiContext rmiContext, int passiveSkillpoint)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_PassiveSkillLevelUp, true);
			ResPassiveSkillLevelUpCallback(passiveSkillpoint);
			ResPassiveSkillLevelUpCallback = null;
			return true;
		}

		public bool ResPurchasePassiveSkillPoint(HostID remote, RmiContext rmiContext, int passiveSkillpoint, int dia)
		{
			ResponseLock.Unlock(GameS2C.Common.Res_PurchasePassiveSkillPoint, true);
			// The purchase reply passes the new passive skill point and the dia value straight to
			// the callback.
			ResPurchasePassiveSkillPointCallback(passiveSkillpoint, dia);
			ResPurchasePassiveSkillPointCallback = null;
			return true;
		}

		#endregion

		#region Buff

		/// <summary>
		/// 전달받은 버프 리스트를 나에게 적용시킵니다.
		/// </summary>
		public bool Send_BuffList_ToME(HostID remote, RmiContext rmiContext, BuffList kBuffList)
		{
			// The guard drops the whole list before any entry is touched when the world or main
			// hero is missing, so no list is half applied. The same guard opens every buff,
			// damage, heal and movement handler below.
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			// Entries are applied in list order, one _addedBuffToME call each. An empty list does
			// nothing.
			for (int i = 0; i < kBuffList.m_BuffList.Count; i++)
				_addedBuffToME(kBuffList.m_BuffList[i]);

			return true;
		}

		/// <summary>
		/// 전달받은 버프 리스트를 IDX에 해당하는 유닛에게 적용시킵니다.
		/// </summary>
		public bool Send_BuffList_ToAREA(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffList kBuffList)
		{
			// For another unit, the guard still checks the main hero rather than the target. Each
			// entry goes to _addedBuffToAREA with a target index that is not validated here.
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			for (int i = 0; i < kBuffList.m_BuffList.Count; i++)
				_addedBuffToAREA(nBuff_Unit_IDX, kBuffList.m_BuffList[i]);

			return true;
		}

		/// <summary>
		/// 나에게 버프를 추가시킵니다.
		/// </summary>
		public bool Send_AddBuff_ToME(HostID remote, RmiContext rmiContext, BuffData kBuff)
		{
			// The single add, remove and update handlers for ME and AREA mirror the list handlers.
			// Each calls _addedBuff, _removedBuff or _updatedBuff once for the given BuffData.
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_addedBuffToME(kBuff);

			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛에게 버프를 추가시킵니다.
		/// </summary>
		public bool Send_AddBuff_ToAREA(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_addedBuffToAREA(nBuff_Unit_IDX, kBuff);

			return true;
		}


		/// <summary>
		/// 나의 버프를 제거 시킵니다.
		/// </summary>
		public bool Send_RemoveBuff_ToME(HostID remote, RmiContext rmiContext, BuffData kBuff)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_removedBuffToME(kBuff);

			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛의 버프를 제거 시킵니다.
		/// </summary>
		public bool Send_RemoveBuff_ToAREA(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_removedBuffToAREA(nBuff_Unit_IDX, kBuff);

			return true;
		}


		/// <summary>
		/// 나의 버프를 업데이트 시킵니다.
		/// </summary>
		public bool Send_UpdateBuff_ToME(HostID remote, RmiContext rmiContext, BuffData kBuff)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_updatedBuffToME(kBuff);

			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛의 버프를 업데이트 시킵니다.
		/// </summary>
		public bool Send_UpdateBuff_ToAREA(HostID remote, RmiContext rmiContext, int nBuff_Unit_IDX, BuffData kBuff)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			_updatedBuffToAREA(nBuff_Unit_IDX, kBuff);

			return true;
		}


		/// <summary>
		/// 외나에게 데미지를 입은 버프 패킷
		/// </summary>
		public bool Send_Damage_ToME(HostID remote, RmiContext rmiContext, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			// The victim is always the main hero. The actor is looked up by index and passed on
			// without a validity check, so _damagedByBuff receives it whether or not that unit
			// still exists locally.
			UnitRef kActor = Singleton<UnitManager>.Instance.getUnit(nActor_UnitIDX);
			UnitRef kVictim = SingletonMB<World>.Instance.getMainHero().asUnit();
			// Only kIDSet.SkillEffectPParamID is read from the ID set.
			_damagedByBuff(kActor, kVictim, nDamagePoint, 0, nResultHP, kIDSet.SkillEffectPParamID);

			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛에게 데미지를 입은 버프 패킷
		/// </summary>
		public bool Send_Damage_ToAREA(HostID remote, RmiContext rmiContext, int nUnit_IDX, int nDamagePoint, int nResultHP, int nActor_UnitIDX, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			UnitRef kActor = Singleton<UnitManager>.Instance.getUnit(nActor_UnitIDX);
			UnitRef kVictim = Singleton<UnitManager>.Instance.getUnit(nUnit_IDX);

			// Unlike the ME variant, the victim is looked up by index. If it is gone, the packet
			// is dropped and the party HP update below is skipped too.
			if (Ref.check(kVictim) == false)
				return true;

			// The party update that follows receives nResultHP, the server's resulting HP, rather
			// than nDamagePoint. It runs only for victims that exist locally.
			_damagedByBuff(kActor, kVictim, nDamagePoint, 0, nResultHP, kIDSet.SkillEffectPParamID);

			// 파티원들 체력 정보 업데이트
			PO.Logic.Party.UpdatePartyMemberHpData(nUnit_IDX, nResultHP);


			return true;
		}

		public bool Send_Heal_ToME(HostID remote, RmiContext rmiContext, int nHealPoint, int nResultHP, int nActor_UnitIDX, byte nObjType, int nObjIDX, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			// The heal on the main hero mirrors Send_Damage_ToME: the actor is looked up but not
			// checked, and nHealPoint and nResultHP go to _healedByBuff.
			UnitRef kActor = Singleton<UnitManager>.Instance.getUnit(nActor_UnitIDX);
			UnitRef kVictim = SingletonMB<World>.Instance.getMainHero().asUnit();
			_healedByBuff(kActor, kVictim, nHealPoint, nResultHP, kIDSet.SkillEffectPParamID);

			return true;
		}


		/// <summary>
		/// IDX에 해당하는 유닛에게 치료를 일으키는 버프 패킷
		/// </summary>
		public bool Send_Heal_ToAREA(HostID remote, RmiContext rmiContext, int nUnit_IDX, int nHealPoint, int nResultHP, int nActor_UnitIDX, byte nObjType, int nObjIDX, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			UnitRef kActor = Singleton<UnitManager>.Instance.getUnit(nActor_UnitIDX);
			UnitRef kVictim = Singleton<UnitManager>.Instance.getUnit(nUnit_IDX);

			// The area heal follows the area damage path: it drops the packet for a missing
			// victim, otherwise it applies the heal and then feeds nResultHP to party logic.
			if (Ref.check(kVictim) == false)
				return true;

			_healedByBuff(kActor, kVictim, nHealPoint, nResultHP, kIDSet.SkillEffectPParamID);

			// 파티원들 체력 정보 업데이트
			PO.Logic.Party.UpdatePartyMemberHpData(nUnit_IDX, nResultHP);


			return true;
		}

		#endregion

		#region Feature

		/// <summary>
		/// 넉백 버프 스킬.
		/// </summary>
		public bool Send_Unit_Knockback(HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

            // nTime_MS is converted to float seconds, so 1500 ms gives 1.5f. The float divisor is
            // needed because integer division would turn 1500 into 1. The feature kind is the only
            // difference from the KnockbackDown and Pull handlers.
            _setFeatureData(nUnit_IDX, kIDSet.BuffPParamID, PParam3.PParamData_One.BuffFeature.BF_Knockback, kPosition, nTime_MS/1000.0f);

			return true;
		}

		/// <summary>
		/// 넉백다운 버프 스킬.
		/// </summary>
		public bool Send_Unit_KnockbackDown(HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			// Same millisecond-to-second conversion as knockback, with BF_KnockbackDown as the
			// feature kind.
			_setFeatureData(nUnit_IDX, kIDSet.BuffPParamID, PParam3.PParamData_One.BuffFeature.BF_KnockbackDown, kPosition, nTime_MS / 1000f);

			return true;
		}

		/// <summary>
		/// 끌어당기는 버프 스킬.
		/// </summary>
		public bool Send_Unit_Pull(HostID remote, RmiContext rmiContext, int nUnit_IDX, Vector3 kPosition, int nTime_MS, BuffIDSet kIDSet)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;
			
			// Same conversion again; only BF_Pull differs.
			_setFeatureData(nUnit_IDX, kIDSet.BuffPParamID, PParam3.PParamData_One.BuffFeature.BF_Pull, kPosition, nTime_MS / 1000f);

			return true;
		}

		#endregion

		#region stat

		/// <summary>
		/// 공격력이 오르는 버프는 나에게
		/// </summary>
		public bool Send_Buff_Stat_Inc_ToMe(HostID remote, RmiContext rmiContext, Buff_StatData kData)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			// The main hero is converted with asUnit and checked a second time before its stats
			// are touched.
			UnitRef kUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
			if (Ref.check(kUnit) == false)
				return true;

			// Both the increase and decrease messages route their stat info through _overrideStat,
			// so they are applied identically and direction comes only from the data.
			_overrideStat(kUnit, kData.kStatInfo);
			return true;
		}
		
		/// <summary>
		/// 공격력이 감소되는 버프는 나에게
		/// </summary>
		public bool Send_Buff_Stat_Dec_ToMe(HostID remote, RmiContext rmiContext, Buff_StatData kData)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			UnitRef kUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
			if (Ref.check(kUnit) == false)
				return true;

			_overrideStat(kUnit, kData.kStatInfo);
			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛에게 공격력이 오르는 버프
		/// </summary>
		public bool Send_Buff_Stat_Inc_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData)
		{
			return true;
		}

		/// <summary>
		/// IDX에 해당하는 유닛에게 공격력이 낮아지는 버프
		/// </summary>
		public bool Send_Buff_Stat_Dec_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, Buff_StatData kData)
		{
			return true;
		}
		

		/// <summary>
		/// 몬스터의 현재 스텟값을 동기화 시킵니다.
		/// </summary>
		public bool Send_Stat_Sync_ToArea(HostID remote, RmiContext rmiContext, int nUnit_IDX, List<StatBase> kStatData)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			UnitRef kUnit = Singleton<UnitManager>.Instance.getUnit(nUnit_IDX);
			if ( Ref.check(kUnit) == false )
				return true;

            // Monster data is fetched once per message, from the unit's PParamID, before the loop.
            PParam3.PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster(kUnit.get().PParamID);
			for(int i=0;i<kStatData.Count;i++)
            {
                // A stat entry is skipped only when all three conditions hold: StatType is 0x512,
                // monster data was found, and UseBigSizeHP is 1. For example, a monster with
                // UseBigSizeHP 1 that receives types A and 0x512 gets only A applied, while a unit
                // with no monster data gets every entry.
                if (kStatData[i].StatType != 0x512 || monsterData == null || monsterData.UseBigSizeHP != 1) 
                    _overrideStat(kUnit, kStatData[i]);
            }

			// Party logic receives the full list, including any entry skipped above.
			PO.Logic.Party.Receive_Stat_Sync(kUnit, kStatData);

			return true;
		}

		/// <summary>
		/// 나의 현재 스텟값을 동기화 시킵니다.
		/// </summary>
		public bool Send_Stat_Sync_ToMe(HostID remote, RmiContext rmiContext, List<StatBase> kStatData)
		{
			if (SingletonMB<World>.Instance == null || Ref.check(SingletonMB<World>.Instance.getMainHero()) == false)
				return true;

			UnitRef kUnit = SingletonMB<World>.Instance.getMainHero().asUnit();
			if ( Ref.check(kUnit) == false )
				return true;

			// Own stat sync applies every entry with no stat-type exception, in list order. It
			// then passes the same list to party logic.
			for(int i=0;i<kStatData.Count;i++)
				_overrideStat(kUnit, kStatData[i]);

			PO.Logic.Party.Receive_Stat_Sync(kUnit, kStatData);

			return true;
		}
		#endregion
	}
}
