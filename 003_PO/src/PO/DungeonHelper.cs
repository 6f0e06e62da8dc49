/*
 * Static lookups over the dungeon tables in PParam.Instance. Some turn a dungeon info or represent
 * record into the list of dungeon IDs that share its scene and type, pick today's daily dungeons,
 * or resolve the three difficulty IDs of a story list. Others map records to display data: a sort
 * rank for a difficulty text ID, a rank icon sprite name, a count of item-type reward rows, and
 * whether a dungeon type or ID is single or story. None of the methods keeps state between calls.
 */
using UnityEngine;
using PParam3;
using System.Collections.Generic;

namespace PO
{
public class DungeonHelper
{
	/// <summary>
	/// Returns the IDs of every dungeon info with the same SceneName and Type as dungeonData, its
	/// own ID included. A null list from FindDataList yields an empty list instead.
	/// </summary>
	public static List<PParamData_One._ID_DungeonInfo> GetSameDungeonIDList(PParamData_One.Data_DungeonInfo dungeonData)
	{
		List<PParamData_One._ID_DungeonInfo> list = new List<PParamData_One._ID_DungeonInfo>();

		List<PParamData_One.Data_DungeonInfo> dungeonInfoList = PParam.FindDataList(PParam.Instance.GetAllData_DungeonInfo(),
					v => v.SceneName == dungeonData.SceneName && v.Type == dungeonData.Type);
		if (null != dungeonInfoList)
		{
			for( int i=0;i< dungeonInfoList.Count; ++i)
			{
				list.Add((PParamData_One._ID_DungeonInfo)dungeonInfoList[i].ID);
			}
		}
		return list;
	}

	// FindDataList를 사용하면서 _ID_DungeonInfo 리스트를 구하는 코드가 반복적으로 나옴. 통일시킴.
	public static List<PParamData_One._ID_DungeonInfo> GetDungeonIDList(PParamData_One.Data_DungeonRepresent representData)
	{
		List<PParamData_One._ID_DungeonInfo> list = new List<PParamData_One._ID_DungeonInfo>();

		List<PParamData_One.Data_DungeonInfo> list_dungeonInfo = null;

		// A story represent with a nonzero StoryListIndex returns its list's Normal, Nightmare and
		// Hell IDs in that order. Index 0 falls back to the dungeon info that Find returns for a
		// matching SceneName, without checking Type, and adds nothing when that yields null.
		if (representData.Type == (int)PParamData_One.DungeonType.Story)
		{
			if(representData.StoryListIndex != 0)
			{
				PParamData_One.Data_StoryDungeonList storyDungeonList = PParam.Instance.GetData_StoryDungeonList(representData.StoryListIndex);
				list.Add((PParamData_One._ID_DungeonInfo)storyDungeonList.Normal);
				list.Add((PParamData_One._ID_DungeonInfo)storyDungeonList.Nightmare);
				list.Add((PParamData_One._ID_DungeonInfo)storyDungeonList.Hell);

				return list;
			}
			else
			{
				PParamData_One.Data_DungeonInfo dungInfo = PParam.Instance.GetAllData_DungeonInfo().Find(x => x.Value.SceneName.Equals(representData.SceneName)).Value;
				if(dungInfo != null)
				{
					list.Add((PParamData_One._ID_DungeonInfo)dungInfo.ID);
				}

				return list;
			}
			
		}

		// 데일리 던전
		if (representData.Type == (int)PParamData_One.DungeonType.Daily)
		{
			// DayOfWeek counts Sunday as 0 through Saturday as 6, so the order runs 1 to 7. On a
			// Wednesday it is 4, and only daily dungeons whose ContentsOpenParam is 4 are listed.
			// DateTime.Now ties this to the device's local clock.
			int todayDailyOrder = (int)System.DateTime.Now.DayOfWeek + 1;

			list_dungeonInfo = PParam.FindDataList(PParam.Instance.GetAllData_DungeonInfo(), v => 
				v.ContentsOpenParam == todayDailyOrder &&
				v.Type == representData.Type);
		}
		else
		{
			// Every other type lists the dungeons sharing the represent's SceneName and Type, the
			// same match that GetSameDungeonIDList uses for a dungeon info.
			list_dungeonInfo = PParam.FindDataList(PParam.Instance.GetAllData_DungeonInfo(),
					v => v.SceneName == representData.SceneName && v.Type == representData.Type);
		}

		if (null != list_dungeonInfo)
		{
			for (int i = 0; i < list_dungeonInfo.Count; ++i)
			{
				list.Add((PParamData_One._ID_DungeonInfo)list_dungeonInfo[i].ID);
			}
		}
		return list;
	}

    // 난이도 텍스트로 정렬을 수행하려고 하면 [D동부]를 먼저 정렬하는 등의 문제가 있으서 이렇게 처리함
    // 난이도에 따른 순차 정렬 숫자 리턴
    // None 인 경우 가장 크게 return 함
	public static int GetDifficultySortOrder(PParamData_One.Data_DungeonInfo dungeonData)
	{
        // A null record sorts last, the same as any DifficultyText not listed below.
        if ( null == dungeonData)
        {
            return int.MaxValue;
        }

        // Several text IDs share one rank; for example, 769742 and 839372 both return 5. An
        // ascending sort on the result orders ranks 1 to 22, then every unmatched ID.
        switch (dungeonData.DifficultyText)
        {
            case 24355:
            case 769738:
            case 839368:
                return 1;
            case 24356:
            case 769739:
            case 839369:
                return 2;
            case 24357:
            case 769740:
            case 839370:
                return 3;
            case 24358:
            case 769741:
            case 839371:
                return 4;
            case 769742:
            case 839372:
                return 5;
            case 769743:
            case 839373:
                return 6;
            case 769744:
            case 839374:
                return 7;
            case 769745:
            case 839375:
                return 8;
            case 769746:
            case 839376:
                return 9;
            case 769747:
            case 839377:
                return 10;
            case 777131:
            case 839378:
                return 11;
            case 839379:
            case 908861:
                return 12;
            case 839380:
            case 908862:
                return 13;
            case 839381:
                return 14;
            case 839382:
                return 15;
            case 839383:
                return 16;
            case 839384:
                return 17;
            case 839385:
                return 18;
            case 861140:
                return 19;
            case 861141:
                return 20;
            case 908859:
                return 21;
            case 908860:
                return 22;
            default:
                return int.MaxValue;
        }
    }
	/// <summary>
	/// 해당 던전을 최초 클리어할 경우 획득 가능한 QT:8 아이템 보상의 최소 갯수를 구한다.
	/// </summary>
	public static int GetAcquirableItemRewardMinCount(PParamData_One._ID_DungeonInfo dungeonID)
	{
		// Counts reward rows, not the quantities inside them. Each row of type
		// OpenBoxOrItemListIDOrCurrency adds 1, first from the first-clear group and then from the
		// rank C group. A first-clear group with three rows, two of that type, plus a rank C group
		// with one such row gives 3.
		int itemRewardCount = 0;

		// 최초 클리어 보상
		PParamData_One.Data_DungeonClearInfo rewardData = PParam.Instance.GetData_DungeonClearInfo((int)dungeonID);
		// A dungeon with no clear info has no reward groups to read, so the count is 0.
		if (null == rewardData)
		{
			return 0;
		}

		List<PParamData_One.Data_RewardGroupInfo> firstRewardList = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(),
			 v => v.Group == rewardData.FirstClear_RewardGroup);

		for (int i = 0; i < firstRewardList.Count; i++)
		{
			if (firstRewardList[i].RewardType == (int)PParamData_One._ID_RewardType.OpenBoxOrItemListIDOrCurrency)
			{
				itemRewardCount += 1;
            }
		}

		// C 랭크 보상
		List<PParamData_One.Data_RewardGroupInfo> rankCRewardList = PParam.FindDataList(PParam.Instance.GetAllData_RewardGroupInfo(),
			 v => v.Group == rewardData.Rank_C_RewardGroup);

		for (int i = 0; i < rankCRewardList.Count; i++)
		{
			if (rankCRewardList[i].RewardType == (int)PParamData_One._ID_RewardType.OpenBoxOrItemListIDOrCurrency)
			{
				itemRewardCount += 1;
			}
		}

		return itemRewardCount;
	}


    public static string GetRankSpriteName(PParamData_One.ClearRankType rankType)
    {
        string fileName = "";

        // Any rank other than C, B, A or S, including values not listed here, falls through to
        // icon_rank_F.
        switch (rankType)
        {
            case PParamData_One.ClearRankType.Rank_C:
            {
                fileName = "icon_rank_C";

            }
            break;
            case PParamData_One.ClearRankType.Rank_B:
            {
                fileName = "icon_rank_B";

            }
            break;
            case PParamData_One.ClearRankType.Rank_A:
            {
                fileName = "icon_rank_A";
            }
            break;
            case PParamData_One.ClearRankType.Rank_S:
            {
                fileName = "icon_rank_S";

            }
            break;
            default:
            {
                fileName = "icon_rank_F";

            }
            break;
        }

        return fileName;
    }

    // 단일 인던(입장 후 이동할 수 없는 던전)
    public static bool IsSingleDungeon(PParamData_One.DungeonType type)
    {
        // Exactly these six types return true. A type added to the enum counts as not single until
        // it is listed here.
        switch(type)
        {
            case PParamData_One.DungeonType.Story:
            case PParamData_One.DungeonType.ChallengeTower:
            case PParamData_One.DungeonType.GoldMine:
            case PParamData_One.DungeonType.OrdealCave:
            case PParamData_One.DungeonType.Daily:
            case PParamData_One.DungeonType.InfinityTower:
                return true;
            default:
                return false;
        }
    }

	// 입력된 인던 id가 스토리 인던인지 확인함
	public static bool IsStoryDungeon(int dugeonID)
	{
		// True when any story list names dugeonID as its Normal, Nightmare or Hell dungeon.
		return PParam.ExistsData(PParam.Instance.GetAllData_StoryDungeonList(),
			v => v.Normal == dugeonID || v.Nightmare == dugeonID || v.Hell == dugeonID );
	}
}
}
