/*
 * Answers guild-content, occupation, raid, tribute, guild-quest, revival and single-dungeon
 * requests in-process by calling the local receiver directly. Most request methods hand a delegate
 * to CoroutineDelegate.nextFrame instead of working inline, so the caller returns before any
 * response is built. Inside that delegate they store the caller's callback in a static slot on
 * GameReceiver, then call the matching _receiver handler. Each handler gets a host id, a reliable
 * encrypted RmiContext and values built on the spot from constants, Unity random rolls, Account
 * state or PParam tables. Because the slot is written before the handler runs, the handler sees
 * this request's callback, and a later request of the same kind replaces it.
 */
using Nettention.Proud;
using PO.Logic;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;
using PParamData_One = PParam3.PParamData_One;

namespace PO.Network
{
	using GuildRaidBossInfo = Shared.GuildRaidBossInfo;
	public sealed partial class GameSender_Internal : IGameSender, ISender
	{
		/// <summary>
		/// This method stores the callback at once rather than inside the deferred delegate. A
		/// second bomb request in the same frame therefore overwrites the slot before either
		/// response runs, and both responses find the later callback. The response echoes the
		/// gimmick index, target id and position unchanged, with SUCCESS.
		/// </summary>
		public void Req_Occupy_BombAttack(int nGimmickIdx, int nTargetPParamID, Vector3 position, Action<ErrorResult, int, int, Vector3> callback)
		{
			GameReceiver.Res_Occupy_BombAttackCallback = callback;
			// The three placeholders {0} to {2} are filled, in order, from the object array below.
			this._logger("req - Occupy 투석기 공격!! nGimmickIdx : {0}, nTargetPParamID : {1}, Vector3 : {2} ", new object[]
			{
				nGimmickIdx,
				nTargetPParamID,
				position
			});
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				// The delegate captures the method's parameters, so the values sent are the ones
				// passed to this call.
				this._receiver.Res_Occupy_BombAttack(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, nGimmickIdx, nTargetPParamID, position);
			});
		}

		/// <summary>
		/// The response's objIdx is taken from Account.Instance.CurrentUnitIdx at the moment the
		/// delegate runs. The battle, occupy, support and join points are the constants 50 to 53.
		/// </summary>
		public void Req_Occupy_PlayPoint(int objIdx, Action<ErrorResult, Occupy_PlayPoint> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Occupy_PlayPointCallback = callback;
				Occupy_PlayPoint playPointData = new Occupy_PlayPoint
				{
					objIdx = Account.Instance.CurrentUnitIdx,
					battlePoint = 50,
					occupyPoint = 51,
					supportPoint = 52,
					joinPoint = 53
				};
				this._receiver.Res_Occupy_PlayPoint(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, ErrorResult.SUCCESS, playPointData);
			});
		}

		/// <summary>
		/// The board answer carries mode state StartGameing, the integer 5000, and empty
		/// stand-count and member lists, so a caller iterating them sees no entries.
		/// </summary>
		public void Req_Occupy_Board(Action<Occupy_ModeState, int, List<IntBytePair>, List<Occupy_Board_Member>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Occupy_BoardCallback = callback;
				List<IntBytePair> standCounts = new List<IntBytePair>();
				List<Occupy_Board_Member> memInfos = new List<Occupy_Board_Member>();
				this._receiver.Res_Occupy_Board(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Occupy_ModeState.StartGameing, 5000, standCounts, memInfos);
			});
		}

		/// <summary>
		/// The contents list always holds exactly one BytePair, with First 1 and Second 1.
		/// </summary>
		public void Req_Guild_ContentsInfo(Action<List<BytePair>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Guild_ContentsInfoCallback = callback;
				List<BytePair> list = new List<BytePair>();
				BytePair item = new BytePair
				{
					First = 1,
					Second = 1
				};
				list.Add(item);
				this._receiver.Res_Guild_ContentsInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list);
			});
		}

		/// <summary>
		/// The reply is Error_GuildWar.SUCCESS on every call, so the caller's failure branches are
		/// not reached through this path.
		/// </summary>
		public void Req_Apply_Guild_Contents(Guild_Contents contents, bool apply, Action<Error_GuildWar> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Apply_Guild_ContentsCallback = callback;
				this._receiver.Res_Apply_Guild_Contents(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildWar.SUCCESS);
			});
		}

		/// <summary>
		/// The two match counts are rolled independently. Random.Range with int arguments excludes
		/// its upper bound, so each CurCount lies in 1 to 20 against a MaxCount of 20. For example,
		/// a roll of 20 reads as a full 20/20.
		/// </summary>
		public void Req_GuildWar_MatchCount(Guild_Contents contents, Action<GuildWarMatchData, GuildWarMatchData> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildWar_MatchCountCallback = callback;
				GuildWarMatchData warMatchData = new GuildWarMatchData
				{
					CurCount = (byte)UnityEngine.Random.Range(1, 21),
					MaxCount = 20
				};
				GuildWarMatchData warMatchData2 = new GuildWarMatchData
				{
					CurCount = (byte)UnityEngine.Random.Range(1, 21),
					MaxCount = 20
				};
				this._receiver.Res_GuildWar_MatchCount(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, warMatchData, warMatchData2);
			});
		}

		/// <summary>
		/// Entry is answered with Error_GuildWar.SUCCESS every time.
		/// </summary>
		public void Req_GuildWar_Enter(Guild_Contents contents, Action<Error_GuildWar> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildWar_EnterCallback = callback;
				this._receiver.Res_GuildWar_Enter(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildWar.SUCCESS);
			});
		}

		/// <summary>
		/// Our guild gets id 1 and the enemy guild id 2, each with a fixed name and fixed emblem
		/// symbol and background ids. The match state is set to Playing before the result is sent.
		/// </summary>
		public void Req_Guild_Occupy_Info(Action<Error_GuildWar, GuildOccupyData> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Guild_Occupy_InfoCallback = callback;
				GuildOccupyData infoSc = new GuildOccupyData
				{
					State = GuildMatchType.Playing,
					OurGuildData = new GuildOccupySimpleData
					{
						GuildSimpleData = new GuildSimpleData
						{
							GIDX = 1L,
							GuildName = "내 길드",
							EmblemSymbol = 40393,
							EmblemBackground = 40408
						}
					},
					EnemyGuildData = new GuildOccupySimpleData
					{
						GuildSimpleData = new GuildSimpleData
						{
							GIDX = 2L,
							GuildName = "적 길드",
							EmblemSymbol = 316545,
							EmblemBackground = 316550
						}
					}
				};
				if (infoSc.State == GuildMatchType.Finish)
				{
					bool isWin = UnityEngine.Random.Range(0, 2) == 0;
					int defaultPoint = 10000;
					int opponentPoint = UnityEngine.Random.Range(0, defaultPoint);
					if (isWin)
					{
						infoSc.ClearType = 6;
					}
					else
					{
						infoSc.ClearType = 7;
					}
					infoSc.OurGuildData.Point = ((!isWin) ? opponentPoint : defaultPoint);
					infoSc.EnemyGuildData.Point = ((!isWin) ? defaultPoint : opponentPoint);
				}
				this._receiver.Res_Guild_Occupy_Info(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildWar.SUCCESS, infoSc);
			});
		}

		/// <summary>
		/// The page always has four entries, ranked 1 to 4 in loop order.
		/// </summary>
		public void Req_Guild_Occupy_RankPage(int startNum, int count, Action<List<GuildOccupyRankData>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Guild_Occupy_RankPageCallback = callback;
				List<GuildOccupyRankData> list = new List<GuildOccupyRankData>();
				int emblemSymbol = 0;
				int emblemBackground = 0;
				for (int i = 0; i < 4; i++)
				{
					GuildOccupyRankData guildOccupyRankData = new GuildOccupyRankData();
					// Range(1, 17) yields 1 to 16, so symbols fall in 40385 to 40400 and
					// backgrounds in 40400 to 40415.
					emblemSymbol = 40384 + UnityEngine.Random.Range(1, 17);
					emblemBackground = 40399 + UnityEngine.Random.Range(1, 17);
					guildOccupyRankData.EmblemSymbol = emblemSymbol;
					guildOccupyRankData.EmblemBackground = emblemBackground;
					// The upper bound is exclusive, so guild levels run from 1 to 9.
					guildOccupyRankData.GuildLevel = UnityEngine.Random.Range(1, 10);
					// Each name ends with a colon followed by the loop index 0 to 3, which keeps
					// the four names distinct.
					guildOccupyRankData.GuildName = string.Format("임시길드:{0}", i);
					guildOccupyRankData.Rank = i + 1;
					// Point adds the loop index to a roll of 100 to 29999; for example, i = 3 with
					// a roll of 500 gives 503. The rolls are independent, so rank order need not
					// follow descending points.
					guildOccupyRankData.Point = i + UnityEngine.Random.Range(100, 30000);
					list.Add(guildOccupyRankData);
				}
				this._receiver.Res_Guild_Occupy_RankPage(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list);
			});
		}

		/// <summary>
		/// Both numbers are rolled fresh on every call: rank in 1 to 99 and point in 100 to 9999.
		/// </summary>
		public void Req_Guild_Occupy_MyRank(Action<int, int> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_Guild_Occupy_MyRankCallback = callback;
				int rank = UnityEngine.Random.Range(1, 100);
				int point = UnityEngine.Random.Range(100, 10000);
				this._receiver.Res_Guild_Occupy_MyRank(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, rank, point);
			});
		}

		/// <summary>
		/// The raid info reports guild level 10 at stage 1, with SUCCESS.
		/// </summary>
		public void Req_GuildRaidInfo(Action<Error_GuildRaidInfo, GuildRaidInfo> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildRaidInfoCallback = callback;
				GuildRaidInfo infoRaidSc = new GuildRaidInfo
				{
					GuildLevel = 10,
					CurrentStage = 1
				};
				this._receiver.Res_GuildRaidInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildRaidInfo.SUCCESS, infoRaidSc);
			});
		}

		/// <summary>
		/// Three bosses are listed with fixed ids and remaining seconds 3, 4 and 5. The first two
		/// allow reset, with counts 3 and 1. The third has count 0 and ResetPossible false, which
		/// exercises the no-reset case.
		/// </summary>
		public void Req_GuildRaidBossInfo(Action<List<GuildRaidBossInfo>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildRaidBossInfoCallback = callback;
				List<GuildRaidBossInfo> bossInfoList = new List<GuildRaidBossInfo>();
				GuildRaidBossInfo item = new GuildRaidBossInfo
				{
					RaidBossID = 736875,
					RemainTimeSec = 3,
					ResetCount = 3,
					ResetPossible = true
				};
				bossInfoList.Add(item);
				item = new GuildRaidBossInfo
				{
					RaidBossID = 739100,
					RemainTimeSec = 4,
					ResetCount = 1,
					ResetPossible = true
				};
				bossInfoList.Add(item);
				item = new GuildRaidBossInfo
				{
					RaidBossID = 735650,
					RemainTimeSec = 5,
					ResetCount = 0,
					ResetPossible = false
				};
				bossInfoList.Add(item);
				this._receiver.Res_GuildRaidBossInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, bossInfoList);
			});
		}

		/// <summary>
		/// A forced spawn is answered with FAILED_LACK_COST_USE_CONTENTS for every boss id, so
		/// callers always take their insufficient-cost path.
		/// </summary>
		public void Req_ForceSpawnGuildRaidBoss(int GuildRaidBossID, Action<Error_ForceSpawnGuildRaid> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_ForceSpawnGuildRaidBossCallback = callback;
				this._receiver.Res_ForceSpawnGuildRaidBoss(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_ForceSpawnGuildRaid.FAILED_LACK_COST_USE_CONTENTS);
			});
		}

		/// <summary>
		/// This tribute response passes HostID_Server rather than HostID_None, with 0 as its
		/// integer and two empty donation lists.
		/// </summary>
		public void Req_GuildTributeInfo(Action<int, List<TributeDonationCount>, List<GuildTributeDonationInfo>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildTributeInfoCallback = callback;
				List<TributeDonationCount> currentDonation = new List<TributeDonationCount>();
				List<GuildTributeDonationInfo> donationInfo = new List<GuildTributeDonationInfo>();
				this._receiver.Res_GuildTributeInfo(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, 0, currentDonation, donationInfo);
			});
		}

		/// <summary>
		/// Donation is answered with FAILED_DONATION_COUNT_OVER and empty cost and item lists,
		/// whatever cost type and items are passed.
		/// </summary>
		public void Req_GuildTributeDonationPoint(TributeCostType costType, List<TributeItemData> tributeItemList, Action<Error_TributeResult, List<CostData>, List<ItemData>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildTributeDonationPointCallback = callback;
				this._receiver.Res_GuildTributeDonationPoint(HostID.HostID_Server, RmiContext.FastEncryptedReliableSend, Error_TributeResult.FAILED_DONATION_COUNT_OVER, new List<CostData>(), new List<ItemData>());
			});
		}

		/// <summary>
		/// The firstReq flag is echoed back and the other five integers are all zero.
		/// </summary>
		public void Req_GuildRaidDungeonInfo(bool firstReq, Action<bool, int, int, int, int, int> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildRaidDungeonInfoCallback = callback;
				this._receiver.Res_GuildRaidDungeonInfo(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, firstReq, 0, 0, 0, 0, 0);
			});
		}

		/// <summary>
		/// Opening a dungeon is answered with the lack-of-cost failure code for every dungeon id.
		/// </summary>
		public void Req_GuildRaidDungeonOpen(int dungeonID, Action<Error_GuildRaidDungeon> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildRaidDungeonOpenCallback = callback;
				this._receiver.Res_GuildRaidDungeonOpen(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildRaidDungeon.FAILED_LACK_COST_USE_CONTENTS);
			});
		}

		/// <summary>
		/// The enter check returns the same lack-of-cost failure and an empty cost list, whether or
		/// not useDia is set.
		/// </summary>
		public void Req_GuildRaidDungeonEnterEnableCheck(int dungeonID, bool useDia, Action<Error_GuildRaidDungeon, List<CostData>> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildRaidDungeonEnterEnableCheckCallback = callback;
				this._receiver.Res_GuildRaidDungeonEnterEnableCheck(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_GuildRaidDungeon.FAILED_LACK_COST_USE_CONTENTS, new List<CostData>());
			});
		}

		/// <summary>
		/// The quest table is chosen by the account's current alliance: Arkand reads the Arkand
		/// table, Belzabue reads the Belzebue table, and any other alliance leaves the quest list
		/// empty. Each table key becomes one quest entry in Ready state, with progress 0, an empty
		/// hero name and hero index 0.
		/// </summary>
		public void Req_GuildQuestList(Action<List<GuildQuestData>, int, byte, int, byte> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildQuestListCallback = callback;
				List<GuildQuestData> list = new List<GuildQuestData>();
				AllianceType currentAlliance = Account.Instance.CurrentAlliance;
				// Both tables are fetched before the alliance test, although at most one of them
				// is iterated.
				Dictionary<int, PParamData_One.Data_GuildQuest_Arkand> allData_GuildQuest_Arkand = PParam.Instance.GetAllData_GuildQuest_Arkand();
				Dictionary<int, PParamData_One.Data_GuildQuest_Belzebue> allData_GuildQuest_Belzebue = PParam.Instance.GetAllData_GuildQuest_Belzebue();
				if (currentAlliance != AllianceType.Arkand)
				{
					if (currentAlliance == AllianceType.Belzabue)
					{
						foreach (KeyValuePair<int, PParamData_One.Data_GuildQuest_Belzebue> keyValuePair in allData_GuildQuest_Belzebue)
						{
							GuildQuestData guildQuestData2 = new GuildQuestData
							{
								GuildQuestPParamID = keyValuePair.Key,
								ProgressCount = 0,
								State = GuildQuestState.Ready,
								QuestproceedHeroName = string.Empty,
								QuestproceedHeroIDX = 0L
							};
							list.Add(guildQuestData2);
						}
					}
				}
				else
				{
					foreach (KeyValuePair<int, PParamData_One.Data_GuildQuest_Arkand> keyValuePair2 in allData_GuildQuest_Arkand)
					{
						GuildQuestData guildQuestData = new GuildQuestData
						{
							GuildQuestPParamID = keyValuePair2.Key,
							ProgressCount = 0,
							State = GuildQuestState.Ready,
							QuestproceedHeroName = string.Empty,
							QuestproceedHeroIDX = 0L
						};
						list.Add(guildQuestData);
					}
				}
				// These values go to the receiver in its argument order: guild point 2,000,000,
				// distribute value 2, season 1 and allow-count max 50.
				int myGuildPoint = 2000000;
				byte guildPointDistribute = 2;
				int seasonIDX = 1;
				byte initAllowCountMax = 50;
				this._receiver.Res_GuildQuestList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, list, myGuildPoint, guildPointDistribute, seasonIDX, initAllowCountMax);
			});
		}

		/// <summary>
		/// Registration returns only the requested quest, as a single Ready entry with progress 0.
		/// It also sends guild point 200,000 and echoes the caller's seasonIDX.
		/// </summary>
		public void Req_GuildQuestRegist(int guildQuestPParamID, int seasonIDX, Action<GuildQuestMessage, int, List<GuildQuestData>, int> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildQuestRegistCallback = callback;
				int myGuildPoint = 200000;
				List<GuildQuestData> list = new List<GuildQuestData>();
				GuildQuestData guildQuestData = new GuildQuestData
				{
					GuildQuestPParamID = guildQuestPParamID,
					ProgressCount = 0,
					State = GuildQuestState.Ready
				};
				list.Add(guildQuestData);
				this._receiver.Res_GuildQuestRegist(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, GuildQuestMessage.GUILD_QUEST_SUCCESS, myGuildPoint, list, seasonIDX);
			});
		}

		/// <summary>
		/// Retrieve mirrors registration: one Ready entry for the given quest id, SUCCESS, and the
		/// echoed season index, but no guild point.
		/// </summary>
		public void Req_GuildQuestRetrieve(int guildQuestPParamID, int seasonIDX, Action<GuildQuestMessage, List<GuildQuestData>, int> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildQuestRetrieveCallback = callback;
				List<GuildQuestData> list = new List<GuildQuestData>();
				GuildQuestData guildQuestData = new GuildQuestData
				{
					GuildQuestPParamID = guildQuestPParamID,
					ProgressCount = 0,
					State = GuildQuestState.Ready
				};
				list.Add(guildQuestData);
				this._receiver.Res_GuildQuestRetrieve(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, GuildQuestMessage.GUILD_QUEST_SUCCESS, list, seasonIDX);
			});
		}

		/// <summary>
		/// Cancel returns the same single Ready entry shape as retrieve, keyed by questPParamID.
		/// </summary>
		public void Req_GuildQuestCancel(int questPParamID, int seasonIDX, Action<GuildQuestMessage, List<GuildQuestData>, int> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildQuestCancelCallback = callback;
				List<GuildQuestData> list = new List<GuildQuestData>();
				GuildQuestData guildQuestData = new GuildQuestData
				{
					GuildQuestPParamID = questPParamID,
					ProgressCount = 0,
					State = GuildQuestState.Ready
				};
				list.Add(guildQuestData);
				this._receiver.Res_GuildQuestCancel(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, GuildQuestMessage.GUILD_QUEST_SUCCESS, list, seasonIDX);
			});
		}

		/// <summary>
		/// The new distribute value is echoed back with GUILD_QUEST_SUCCESS.
		/// </summary>
		public void Req_GuildQuestPointDistributeChange(byte guildPointDistribute, Action<GuildQuestMessage, byte> callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.Res_GuildQuestPointDistributeChangeCallback = callback;
				this._receiver.Res_GuildQuestPointDistributeChange(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, GuildQuestMessage.GUILD_QUEST_SUCCESS, guildPointDistribute);
			});
		}

		public void TEST_SendRespawnRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id)
		{
		}

		public void TEST_SendDeactivateRaidBoss(byte map_Type, int zone_link_id, int zone_idx, long monster_link_id)
		{
		}

		/// <summary>
		/// This method stores no callback; the result reaches the game only through ResRevivalHero.
		/// With useDia, the hero revives at its current position and facing, after an updated cost
		/// list is pushed. Without it, a Field map uses the alliance's revive point. Any other map
		/// leaves both position and direction at Vector3.zero.
		/// </summary>
		public void ReqRevivalHero(bool useDia)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				Vector3 pos = Vector3.zero;
				Vector3 dic = Vector3.zero;
				if (useDia)
				{
					pos = World.Instance.getMainHero().get().getPosition();
					dic = World.Instance.getMainHero().get().getDirection();
					List<CostData> costDatasList = new List<CostData>();
					// ConvertToCostType maps Dia to the cost type (Key) and parameter (Value)
					// written into the CostSet.
					KeyValuePair<PParamData_One.CostType, int> currencyCost = CurrencyContainer.ConvertToCostType(CurrencyType.Dia);
					CostData item = new CostData
					{
						CostSet = new CostSet
						{
							Type = (byte)currencyCost.Key,
							Param = currencyCost.Value,
							Amount = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia) - 1
						}
					};
					costDatasList.Add(item);
					this._receiver.Send_UpdateCostDataList(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, 754647, costDatasList);
				}
				else if (World.Instance.CurrentMapInfo.MapType == MapType.Field)
				{
					Area_Point respawnPoint = AreaManager.Instance.getRevivePoint(Account.Instance.CurrentAlliance);
					pos = respawnPoint.getPosition();
					dic = respawnPoint.getDirection();
				}
				// The facing vector is packed into one byte before sending. In the Vector3.zero
				// case, that zero vector is what gets converted.
				byte dir = Utility.ConvertDir_VectorToByte(dic);
				// Revival restores the hero to its max HP, cast from the hero's value to int.
				this._receiver.ResRevivalHero(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, Error_Revival.Sucess, pos, dir, (int)World.Instance.getMainHero().get().getMaxHP());
			});
		}

		/// <summary>
		/// Entry stores its callback but calls no receiver handler here. It looks up the dungeon
		/// row and starts map preparation, and the current play dungeon is recorded only inside the
		/// completion delegate given to prepareEnterSingleDungeon.
		/// </summary>
		public void ReqEnterSingleGame(int dungeon_pparam_id, byte clearCount, Action<ErrorResult, List<CostData>, byte> enter_single_game_callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.ResEnterSingleGameCallback = enter_single_game_callback;
				PParamData_One.Data_DungeonInfo dData = PParam.Instance.GetData_DungeonInfo(dungeon_pparam_id);
				// The row's ID is cast to the _ID_DungeonInfo enum for Map. dData is captured so
				// the completion delegate can read the same ID later.
				Map.prepareEnterSingleDungeon((PParamData_One._ID_DungeonInfo)dData.ID, delegate
				{
					Account.Instance.DungeonManager.SetCurrenctPlayDungeon(dData.ID);
				});
			});
		}

		public void SendStartSingleGame()
		{
		}

		public void SendMonListSingleGame(cMonListSingleGame monsterList)
		{
		}

		public void ReqFinishSingleGame(Action<ErrorResult> finishSingleGameCallback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.ResFinishSingleGameCallback = finishSingleGameCallback;
				// Finishing a single game only invokes the finish handler, with no payload.
				this._receiver.ResFinishSingleGame(HostID.HostID_None, RmiContext.FastEncryptedReliableSend);
			});
		}

		public void ReqClearSingleGame(int dungeon_pparam_id, int selectFloor, byte clearRank, Action<ErrorResult, GameResult> clear_single_dungeon_callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.ResClearSingleGameCallback = clear_single_dungeon_callback;
				// The clear result uses ClearType 1 and ClearTime 3600, echoes the dungeon id, and
				// rolls a rank type from 1 to 4. Experience is the current hero exp plus 1000,
				// with the level left unchanged.
				GameResult gameResult = new GameResult
				{
					ClearType = 1,
					ClearTime = 3600,
					ExpLevelData = new ExpLevelData
					{
						HeroLevel = Account.Instance.CurrentHeroData.Level,
						HeroExp = Account.Instance.CurrentHeroData.Exp + 1000
					},
					RankType = (byte)UnityEngine.Random.Range(1, 5),
					DungeonPParamID = dungeon_pparam_id
				};
				// A Dia cost entry with Amount 10 is attached, typed through ConvertToCostType
				// like the revival cost.
				KeyValuePair<PParamData_One.CostType, int> currencyCost = CurrencyContainer.ConvertToCostType(CurrencyType.Dia);
				CostData item = new CostData
				{
					CostSet = new CostSet
					{
						Type = (byte)currencyCost.Key,
						Param = currencyCost.Value,
						Amount = 10
					}
				};
				gameResult.CostDatas = new List<CostData>();
				gameResult.CostDatas.Add(item);
				// FindDataList keeps only items with MainCategory 1, and one is picked uniformly.
				// Range(0, Count) excludes Count, so the index is valid when the list is
				// non-empty. The table must hold at least one such item, because indexing an empty
				// list throws.
				List<PParamData_One.Data_Item> itemList = PParam.FindDataList<int, PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(), (PParamData_One.Data_Item v) => v.MainCategory == 1);
				PParamData_One.Data_Item selectItem = itemList[UnityEngine.Random.Range(0, itemList.Count)];
				List<ItemData> list = new List<ItemData>();
				// _createItem turns the chosen table row into the ItemData sent as the single
				// updated item.
				ItemData item2 = _createItem(selectItem);
				list.Add(item2);
				gameResult.UpdateItems = list;
				// The tower floor advances only when the current world is the infinity tower and
				// the cleared floor equals the selected one. It is then clamped to the last floor.
				// For example, with a last floor of 50, clearing floor 50 raises it to 51, then
				// sets it back to 50.
				if (World.Instance.CurrentInifinityTower() && Account.Instance.SelectInfinityTowerFloor == selectFloor)
				{
					Account.Instance.CurrentInfinityTowerFloor++;
					int lastFloor = PParam.FindLastFloor_InifintyTower();
					if (lastFloor < Account.Instance.CurrentInfinityTowerFloor)
					{
						Account.Instance.CurrentInfinityTowerFloor = lastFloor;
					}
				}
				this._receiver.ResClearSingleGame(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, gameResult);
			});
		}

		public void ReqQuickClearSingleGame(int dungeon_pparam_id, int round, Action<ErrorResult, GameResult, List<QuickClearReward>> quick_clear_single_dungeon_callback)
		{
			CoroutineDelegate.Instance.nextFrame(delegate
			{
				GameReceiver.ResQuickClearSingleGameCallback = quick_clear_single_dungeon_callback;
				// A quick clear reports ClearType 3 with ClearTime 0. Exp and rank are built the
				// same way as in a normal clear.
				GameResult gameResult = new GameResult
				{
					ClearType = 3,
					ClearTime = 0,
					ExpLevelData = new ExpLevelData
					{
						HeroLevel = Account.Instance.CurrentHeroData.Level,
						HeroExp = Account.Instance.CurrentHeroData.Exp + 1000
					},
					RankType = (byte)UnityEngine.Random.Range(1, 5),
					DungeonPParamID = dungeon_pparam_id
				};
				// The gold CostSet sets only Type and Amount, so Param keeps its default. Amount
				// is rolled from 1 to 9999.
				KeyValuePair<PParamData_One.CostType, int> currencyCost = CurrencyContainer.ConvertToCostType(CurrencyType.Gold);
				CostData item = new CostData
				{
					CostSet = new CostSet
					{
						Type = (byte)currencyCost.Key,
						Amount = UnityEngine.Random.Range(1, 10000)
					}
				};
				gameResult.CostDatas = new List<CostData>
				{
					item
				};
				// The same MainCategory 1 filter and non-empty-table requirement apply as in
				// ReqClearSingleGame.
				List<PParamData_One.Data_Item> itemList = PParam.FindDataList<int, PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(), (PParamData_One.Data_Item v) => v.MainCategory == 1);
				PParamData_One.Data_Item selectItem = itemList[UnityEngine.Random.Range(0, itemList.Count)];
				List<ItemData> list = new List<ItemData>();
				ItemData item2 = _createItem(selectItem);
				list.Add(item2);
				gameResult.UpdateItems = list;
				List<QuickClearReward> quickClearRewards = new List<QuickClearReward>();
				// There is one reward entry per round, numbered from 1, so round = 3 yields rounds
				// 1, 2 and 3; zero or a negative round yields an empty list. Each entry holds two
				// CostSets: type 3 with an amount from 100 to 9999, and type 8 with param 5192 and
				// amount 1.
				for (int i = 0; i < round; i++)
				{
					QuickClearReward quickClearReward = new QuickClearReward();
					quickClearReward.Round = i + 1;
					quickClearReward.Rewards = new List<CostSet>();
					CostSet item3 = new CostSet
					{
						Type = 3,
						Amount = UnityEngine.Random.Range(100, 10000)
					};
					quickClearReward.Rewards.Add(item3);
					CostSet item4 = new CostSet
					{
						Type = 8,
						Param = 5192,
						Amount = 1
					};
					quickClearReward.Rewards.Add(item4);
					quickClearRewards.Add(quickClearReward);
				}
				this._receiver.ResQuickClearSingleGame(HostID.HostID_None, RmiContext.FastEncryptedReliableSend, gameResult, quickClearRewards);
			});
		}
	}
}
