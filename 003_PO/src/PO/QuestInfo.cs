/*
 * Builds one quest's read-only description from the static table row that matches its quest type
 * and, for most types, the account's current alliance. The constructor reads the alliance once,
 * then copies one row: main and sub quests share a table, as do daily and repeat, each split by
 * alliance; event quests use a single table; guild quests use a per-alliance table that fills
 * fewer fields. Title, description and target text come from the string table, keyed by table ID,
 * column and quest ID. DungeonAuto, a missing row or an unknown type leave every field except
 * QuestType at its default (0, false or null).
 */
using static PParam3.PParamData_One;

namespace PO
{
	public class QuestInfo
	{
		/// <summary>
		/// Set before any other check, so it is the only field that holds its value on every path,
		/// including DungeonAuto and failed lookups.
		/// </summary>
		public readonly QuestType QuestType;
		public readonly int QuestPParamID;
		/// <summary>
		/// Main and sub quests take the row's PrevID, while daily, repeat and event quests take
		/// PrevMainID. Guild quests leave it 0.
		/// </summary>
		public readonly int PrevMainQuestPParamID;
		public readonly int NextQuestPParamID;
		/// <summary>
		/// Daily and repeat quests set 0 and guild quests leave the default, so only main, sub and
		/// event rows supply a group type.
		/// </summary>
		public readonly QuestGroupType GroupType;
		/// <summary>
		/// The source differs by type: the row's Index for main and sub, EventID for event, the
		/// quest ID for guild, and 0 for daily and repeat.
		/// </summary>
		public readonly int Index;
		public readonly int GroupID;
		/// <summary>
		/// For guild quests this holds the required guild level (DemandGuildLevel), not a hero
		/// level.
		/// </summary>
		public readonly int OpenLevel;
		/// <summary>
		/// Read from the table only for daily and repeat quests. Main, sub and event use the hero
		/// max level from Logic.Account, and guild quests leave it 0.
		/// </summary>
		public readonly int OpenLevelMax;
		public readonly int RecommandLv;	// 추천 레벨
		public readonly string Title;
		public readonly string Desc;
		/// <summary>
		/// Only main, sub and event rows fill this; for daily, repeat and guild quests it stays
		/// null.
		/// </summary>
		public readonly string QuestNum;	// 호칭명
		/// <summary>
		/// For guild quests this is copied from the row's TargetMapID.
		/// </summary>
		public readonly int StartMapID;
		public readonly _ID_Npc StartNpcID;
		public readonly QuestAcceptType AcceptType;
		public readonly _ID_Talk StartTalkID;
		public readonly int TargetMapID;
		public readonly int TargetDungeonID; // 던전 특성 조건
		public readonly QuestTargetType TargetType;
		public readonly int TargetPParamID;	// 타겟팅 되는 대상 (어떤 이벤트냐에 따라 알맞은 대상이 들어간다.)
		public readonly int TargetValue;        // 퀘스트 완료에 지정 목표 수치
		public readonly int TargetPercent;		// 퀘스트 완료에 지정 목표 퍼센트(몹 체력 사용시)
		public readonly string TargetDesc;
		public readonly QuestMoveType TargetMoveType;
		public readonly int TargetOptionID;
		public readonly int CompleteMapID;
		/// <summary>
		/// Guild quests leave the completion map, NPC and talk at 0, as they do the start NPC,
		/// accept type and start talk.
		/// </summary>
		public readonly _ID_Npc CompleteNpcID;
		public readonly _ID_Talk CompleteTalkID;
		public readonly int RewardIndex;
		/// <summary>
		/// True only when the row's column is exactly 1, so 0, 2 or any other value gives false.
		/// Guild quests leave it false.
		/// </summary>
		public readonly bool IsOpenBackCover;
		/// <summary>
		/// Event and guild quests set this and ShowAutoCount to false directly instead of reading a
		/// column.
		/// </summary>
		public readonly bool ShowAutoAcceptBox; // 자동 수행 선택 할 수 있는지
		public readonly bool ShowAutoCount; // 자동 수행 횟수를 표시할지

		/// <summary>
		/// There is no success flag. A failed lookup shows only as fields left at default, such as
		/// QuestPParamID 0, plus an error log except for guild quests.
		/// </summary>
		public QuestInfo(QuestType questType, int questPParamId)
		{
			// Read once up front. Only Arkand and Belzabue have branches, so any other alliance
			// passes through the main, daily and guild blocks with nothing filled and no error
			// logged.
			AllianceType alliance = Singleton<Account>.Instance.CurrentAlliance;
			QuestType = questType;

			if (questType == QuestType.DungeonAuto)	// 이 타입은 실제 데이터(PParamData_QuestMain_Arkand 등)로 들어가지 않으므로 예외처리해준다.
				return;
			
			// Main and sub quests read the same QuestMain table and differ here only in the stored
			// QuestType.
			if (questType == QuestType.Main || questType == QuestType.Sub)
			{
				if (alliance == AllianceType.Arkand)
				{
					Data_QuestMain_Arkand pparamData = PParam.Instance.GetData_QuestMain_Arkand(questPParamId);
					// A missing row logs an error and returns with every field but QuestType at
					// default.
					if (pparamData == null)
					{
						Logger.error("메인퀘스트 pparamData가 없다, questPParamId:{0}", questPParamId);
						return;
					}
					
					QuestPParamID = pparamData.ID;
					PrevMainQuestPParamID = pparamData.PrevID;
					NextQuestPParamID = pparamData.NextID;
					GroupType = (QuestGroupType) pparamData.GroupType;
					Index = pparamData.Index;
					GroupID = pparamData.GroupID;
					OpenLevel = pparamData.OpenLevel;
					// The upper bound is not read from the row but taken from the hero max level
					// at construction time.
					OpenLevelMax = Logic.Account.GetHeroMaxLevel();
					RecommandLv = pparamData.RecommandLv;
					// Main-quest string columns are 1, 2 and 3 for title, description and target
					// text, whereas the daily, event and guild tables start at column 0.
					Title = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, 1, questPParamId);
					Desc = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, 2, questPParamId);
					QuestNum = pparamData.QuestNum;
					StartMapID = pparamData.StartMapID;
					StartNpcID = (_ID_Npc)pparamData.StartNpcID;
					AcceptType = (QuestAcceptType)pparamData.AcceptType;
					StartTalkID = (_ID_Talk)pparamData.StartTalkID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.QuestMain_Arkand, 3, questPParamId);
					TargetMoveType = (QuestMoveType) pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					CompleteMapID = pparamData.CompleteMapID;
					CompleteNpcID = (_ID_Npc)pparamData.CompleteNpcID;
					CompleteTalkID = (_ID_Talk)pparamData.CompleteTalkID;
					RewardIndex = pparamData.RewardID;
					IsOpenBackCover = pparamData.OpenBackCover == 1;
					ShowAutoAcceptBox = pparamData.AutoAcceptBox == 1;
					ShowAutoCount = pparamData.ShowAutoCount == 1;
				}
				else if (alliance == AllianceType.Belzabue)
				{
					// Uses the same field mapping as the Arkand branch against the Belzebue table
					// and string table, so a change to one branch needs the same change here.
					Data_QuestMain_Belzebue pparamData = PParam.Instance.GetData_QuestMain_Belzebue(questPParamId);
					if (pparamData == null)
					{
						Logger.error("메인퀘스트 pparamData가 없다, questPParamId:{0}", questPParamId);
						return;
					}

					QuestPParamID = pparamData.ID;
					PrevMainQuestPParamID = pparamData.PrevID;
					NextQuestPParamID = pparamData.NextID;
					GroupType = (QuestGroupType)pparamData.GroupType;
					Index = pparamData.Index;
					GroupID = pparamData.GroupID;
					OpenLevel = pparamData.OpenLevel;
					OpenLevelMax = Logic.Account.GetHeroMaxLevel();
					RecommandLv = pparamData.RecommandLv;
					Title = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, 1, questPParamId);
					Desc = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, 2, questPParamId);
					QuestNum = pparamData.QuestNum;
					StartMapID = pparamData.StartMapID;
					StartNpcID = (_ID_Npc)pparamData.StartNpcID;
					AcceptType = (QuestAcceptType)pparamData.AcceptType;
					StartTalkID = (_ID_Talk)pparamData.StartTalkID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.QuestMain_Belzebue, 3, questPParamId);
					TargetMoveType = (QuestMoveType)pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					CompleteMapID = pparamData.CompleteMapID;
					CompleteNpcID = (_ID_Npc)pparamData.CompleteNpcID;
					CompleteTalkID = (_ID_Talk)pparamData.CompleteTalkID;
					RewardIndex = pparamData.RewardID;
					IsOpenBackCover = pparamData.OpenBackCover == 1;
					ShowAutoAcceptBox = pparamData.AutoAcceptBox == 1;
					ShowAutoCount = pparamData.ShowAutoCount == 1;
				}
			}
			else if (questType == QuestType.Daily || questType == QuestType.Repeat)
			{
				if (alliance == AllianceType.Arkand)
				{
					Data_QuestDaily_Arkand pparamData = PParam.Instance.GetData_QuestDaily_Arkand(questPParamId);
					if (pparamData == null)
					{
						Logger.error("일일퀘스트 pparamData가 없다, questPParamId:{0}", questPParamId);
						return;
					}

					QuestPParamID = pparamData.ID;
					PrevMainQuestPParamID = pparamData.PrevMainID;
					NextQuestPParamID = pparamData.NextID;
					// Daily rows supply no group type or index here, so both are fixed at 0.
					// QuestNum is never set and stays null.
					GroupType = 0;
					Index = 0;
					GroupID = pparamData.GroupID;
					// Unlike the other types, both level bounds come from the row, as OpenLevelMin
					// and OpenLevelMax.
					OpenLevel = pparamData.OpenLevelMin;
					OpenLevelMax = pparamData.OpenLevelMax;
					RecommandLv = pparamData.RecommandLv;
					// String columns 0, 1 and 2 give title, description and target text.
					Title = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Arkand, 0, questPParamId);
					Desc = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Arkand, 1, questPParamId);
					StartMapID = pparamData.StartMapID;
					StartNpcID = (_ID_Npc)pparamData.StartNpcID;
					AcceptType = (QuestAcceptType)pparamData.AcceptType;
					StartTalkID = (_ID_Talk)pparamData.StartTalkID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Arkand, 2, questPParamId);
					TargetMoveType = (QuestMoveType)pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					CompleteMapID = pparamData.CompleteMapID;
					CompleteNpcID = (_ID_Npc)pparamData.CompleteNpcID;
					CompleteTalkID = (_ID_Talk)pparamData.CompleteTalkID;
					RewardIndex = pparamData.RewardID;
					IsOpenBackCover = pparamData.OpenBackCover == 1;
					ShowAutoAcceptBox = pparamData.AutoAcceptBox == 1;
					ShowAutoCount = pparamData.ShowAutoCount == 1;
				}
				else if (alliance == AllianceType.Belzabue)
				{
					// Mirrors the Arkand daily branch against the Belzebue tables.
					Data_QuestDaily_Belzebue pparamData = PParam.Instance.GetData_QuestDaily_Belzebue(questPParamId);
					if (pparamData == null)
					{
						Logger.error("일일퀘스트 pparamData가 없다, questPParamId:{0}", questPParamId);
						return;
					}

					QuestPParamID = pparamData.ID;
					PrevMainQuestPParamID = pparamData.PrevMainID;
					NextQuestPParamID = pparamData.NextID;
					GroupType = 0;
					Index = 0;
					GroupID = pparamData.GroupID;
					OpenLevel = pparamData.OpenLevelMin;
					OpenLevelMax = pparamData.OpenLevelMax;
					RecommandLv = pparamData.RecommandLv;
					Title = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Belzebue, 0, questPParamId);
					Desc = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Belzebue, 1, questPParamId);
					StartMapID = pparamData.StartMapID;
					StartNpcID = (_ID_Npc)pparamData.StartNpcID;
					AcceptType = (QuestAcceptType)pparamData.AcceptType;
					StartTalkID = (_ID_Talk)pparamData.StartTalkID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.QuestDaily_Belzebue, 2, questPParamId);
					TargetMoveType = (QuestMoveType)pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					CompleteMapID = pparamData.CompleteMapID;
					CompleteNpcID = (_ID_Npc)pparamData.CompleteNpcID;
					CompleteTalkID = (_ID_Talk)pparamData.CompleteTalkID;
					RewardIndex = pparamData.RewardID;
					IsOpenBackCover = pparamData.OpenBackCover == 1;
					ShowAutoAcceptBox = pparamData.AutoAcceptBox == 1;
					ShowAutoCount = pparamData.ShowAutoCount == 1;
				}
			}
			else if (QuestType == QuestType.Event)
			{
				// Event quests use one table whatever the alliance.
				Data_QuestEvent pparamData = PParam.Instance.GetData_QuestEvent(questPParamId);
				if (pparamData == null)
				{
					Logger.error("메인퀘스트 pparamData가 없다, questPParamId:{0}", questPParamId);
					return;
				}
				
				QuestPParamID = pparamData.ID;
				PrevMainQuestPParamID = pparamData.PrevMainID;
				NextQuestPParamID = pparamData.NextID;
				GroupType = (QuestGroupType) pparamData.GroupType;
				Index = pparamData.EventID;
				GroupID = pparamData.GroupID;
				OpenLevel = pparamData.OpenLevel;
				OpenLevelMax = Logic.Account.GetHeroMaxLevel();
				RecommandLv = pparamData.RecommandLv;
				// Strings use columns 0, 1 and 2, as in the daily tables.
				Title = StringTable.GetString((int)PParam._Table_ID.QuestEvent, 0, questPParamId);
				Desc = StringTable.GetString((int)PParam._Table_ID.QuestEvent, 1, questPParamId);
				QuestNum = pparamData.QuestNum;
				StartMapID = pparamData.StartMapID;
				StartNpcID = (_ID_Npc)pparamData.StartNpcID;
				AcceptType = (QuestAcceptType)pparamData.AcceptType;
				StartTalkID = (_ID_Talk)pparamData.StartTalkID;
				TargetMapID = pparamData.TargetMapID;
				TargetType = (QuestTargetType)pparamData.TargetType;
				TargetPParamID = pparamData.TargetPParamID;
				TargetValue = pparamData.TargetValue;
				TargetPercent = pparamData.TargetPercent;
				TargetDesc = StringTable.GetString((int)PParam._Table_ID.QuestEvent, 2, questPParamId);
				TargetMoveType = (QuestMoveType) pparamData.TargetMoveType;
				TargetOptionID = pparamData.TargetOption1;
				CompleteMapID = pparamData.CompleteMapID;
				CompleteNpcID = (_ID_Npc)pparamData.CompleteNpcID;
				CompleteTalkID = (_ID_Talk)pparamData.CompleteTalkID;
				RewardIndex = pparamData.RewardID;
				IsOpenBackCover = pparamData.OpenBackCover == 1;
				ShowAutoAcceptBox = false;
				ShowAutoCount = false;
			}
			else if (QuestType == QuestType.Guild)
			{
				// Guild quests fill only the ID, level, title, map, target and reward fields.
				// Description, NPCs, talks, quest links and group stay at default.
				if (alliance == AllianceType.Arkand)
				{
					Data_GuildQuest_Arkand pparamData = PParam.Instance.GetData_GuildQuest_Arkand(questPParamId);
					// Unlike the other branches, a missing guild row returns without logging.
					if (pparamData == null)
						return;

					QuestPParamID = pparamData.ID;
					Index = pparamData.ID;
					OpenLevel = pparamData.DemandGuildLevel;
					Title = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Arkand, 0, questPParamId);
					// The start map is the target map, so StartMapID and TargetMapID are always
					// equal for guild quests.
					StartMapID = pparamData.TargetMapID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Arkand, 1, questPParamId);
					TargetMoveType = (QuestMoveType) pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					RewardIndex = pparamData.RewardID;
					ShowAutoAcceptBox = false;
					ShowAutoCount = false;
				}
				else if (alliance == AllianceType.Belzabue)
				{
					// Mirrors the Arkand guild branch against the Belzebue tables.
					Data_GuildQuest_Belzebue pparamData = PParam.Instance.GetData_GuildQuest_Belzebue(questPParamId);
					if (pparamData == null)
						return;

					QuestPParamID = pparamData.ID;
					Index = pparamData.ID;
					OpenLevel = pparamData.DemandGuildLevel;
					Title = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Belzebue, 0, questPParamId);
					StartMapID = pparamData.TargetMapID;
					TargetMapID = pparamData.TargetMapID;
					TargetType = (QuestTargetType)pparamData.TargetType;
					TargetPParamID = pparamData.TargetPParamID;
					TargetValue = pparamData.TargetValue;
					TargetPercent = pparamData.TargetPercent;
					TargetDesc = StringTable.GetString((int)PParam._Table_ID.GuildQuest_Belzebue, 1, questPParamId);
					TargetMoveType = (QuestMoveType)pparamData.TargetMoveType;
					TargetOptionID = pparamData.TargetOption1;
					RewardIndex = pparamData.RewardID;
					ShowAutoAcceptBox = false;
					ShowAutoCount = false;
				}
			}
			else
			{
				// Any other type logs the type and ID and leaves the fields at default.
				// DungeonAuto was already handled above.
				Logger.error("알수 퀘스트 타입으로 퀘스트 정보생성, questType:{0}/questPParamId:{1}", questType, questPParamId);
			}

			return;
		}
	}
}
