/*
 * Head battle standings: two reusable grids, one per team, with a decoration icon and a name above
 * each. Init empties both grids and deactivates the item prefab. SetTeamTitle loads the icons and
 * localized team names. BuildRankListInfo turns each team's point list into cell data with
 * tie-aware ranks, fills the grid and refreshes all cells once at the end.
 */
using System.Collections.Generic;
using UnityEngine;
using static PO.Logic.HeadBattle;
using PParam3;

namespace PO.UI
{
	// 헤드배틀 전황
	public class WigHeadBattle_State_RankInfo : Widget
	{
		[SerializeField] private UIReuseGrid		_grid_Left;
		[SerializeField] private UIReuseGrid		_grid_Right;
		[SerializeField] private GameObject			_prefabRankItem;

		[SerializeField] private UITexture			_texDecoLeft;
		[SerializeField] private UITexture			_texDecoRight;

		[SerializeField] private UILabel			_label_LeftTeamName;
		[SerializeField] private UILabel			_label_RightTeamName;


		public WigHeadBattle_State_RankInfo()
			: base(UpdateType.None)
		{
		}
		public void Init( int max_entry_number )
		{
			if( _grid_Left == null || _grid_Right == null )
			{
				Logger.error( "WigHeadBattle_State_RankInfo::Init, Grid중에 널인게 있다!!!" );
			}

			_grid_Left.InitData( null );
			_grid_Right.InitData( null );

			_prefabRankItem.SetActive( false );
		}
		public void RefreshLeft()
		{
		}
		public void RefreshRight()
		{
		}
		public void SetTeamTitle( string leftDecoIconName, string rightDecoIconName,
													PParamData_One._ID_TextTable leftTeamNameID,
													PParamData_One._ID_TextTable rightTeamNameID )
		{
			// Icons are looked up by name through the resource manager; the team names come from
			// text table ids.
			_texDecoLeft.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(leftDecoIconName);
			_texDecoRight.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(rightDecoIconName);

			// 팀이름 출력
			_label_LeftTeamName.text = StringTable.GetString(leftTeamNameID);
			_label_RightTeamName.text = StringTable.GetString(rightTeamNameID);
		}

		// 랭킹정보 반영
		public void BuildRankListInfo( List<PointInfo> leftTeamRankSortedList, List<PointInfo> rightTeamRankSortedList )
		{
			_BuildRankListInfo( ref _grid_Left, ref leftTeamRankSortedList );
			_BuildRankListInfo( ref _grid_Right, ref rightTeamRankSortedList );
		}
		private void _BuildRankListInfo( ref UIReuseGrid destGrid, ref List<PointInfo> destRankSortedList )
		{
			// Each rebuild clears the grid first, so the grid only ever shows the latest list.
			destGrid.ClearItem( false );

			int rank = 1;
			// Maps a rank number to how many entries share it, so the rank after a tie can skip
			// ahead.
			var rankTable = new Dictionary<int, int>();
			rankTable[rank] = 1;

			for( int i = 0; i < destRankSortedList.Count; ++i )
			{
				// Entries whose unit cannot be found or is not a hero are left out of the grid
				// entirely.
				var unit = Singleton<UnitManager>.Instance.getUnit(destRankSortedList[i].UnitIdx);
				if( Ref.check(unit) == false )
				{ continue; }

				var hero = unit.asHero();
				if( hero == HeroRef.Null )
				{ continue; }

				var resultInfo = new HeadBattle_State_RankItem.ResultInfo( destRankSortedList[i] );

				// Flags the row belonging to the account's current unit.
				resultInfo.MyInfo = (Singleton<Account>.Instance.CurrentUnitIdx == destRankSortedList[i].UnitIdx);

				// Ties are found only between neighbours, so the list must already be ordered by
				// total points. Totals 50, 50, 40 give ranks 1, 1, 3: the second 50 raises
				// rankTable[1] to 2, and 40 moves the rank to 1 + 2 = 3.
				if( i != 0 )
				{
					var prevPoint = destRankSortedList[i - 1].GetTotalPoint();
					var nowPoint = destRankSortedList[i].GetTotalPoint();
					if( prevPoint == nowPoint )
					{
						rankTable[rank]++;
					}
					else
					{
						rank += rankTable[rank];
						rankTable[rank] = 1;
					}
				}

				resultInfo.Rank			= rank;
				resultInfo.Name			= hero.@get().Name;
				resultInfo.PParamID		= hero.@get().PParamID;
				resultInfo.UnitIDX		= destRankSortedList[i].UnitIdx;

				var cellData = new HeadBattleStateReuseItemCellData();
				cellData.RankingResultData	= resultInfo;

				// Cells are added without refreshing; the single UpdateAllCellData call after the
				// loop redraws them together.
				destGrid.AddItem( cellData, false );
			}

			destGrid.UpdateAllCellData( false );
		}
	}
}
