/*
 * Fills the arena loading screen with two team rosters: the left column from the Arkand list and
 * the right from the Belzabue list. Each column reuses a fixed set of row widgets. Only one side
 * shows battle power, and the side is chosen by where the current account's hero appears.
 */
#region using

using UnityEngine;
using System.Collections.Generic;
using Shared;

#endregion using

namespace PO.UI
{
  class ArenaLoading : LoadingScreenController
  {
    #region public fields

    #endregion public fields

    #region private fields and properties

    [SerializeField]
    private List<ArenaLoadingItem> _leftLoadingItemList;

    [SerializeField]
    private List<ArenaLoadingItem> _rightLoadingItemList;

    [SerializeField]
    private UIGrid _leftGrid;

    [SerializeField]
    private UIGrid _rightGrid;

    #endregion private fields and properties

    #region public methods

    public override void Show(LoadingScreenData data)
    {
      base.Show(data);

      long heroIDX = Singleton<Account>.Instance.CurrentHeroData.HIDX;
      bool canShowLeftScreenBattlePower = false;
      bool canShowRightScreenBattlePower = false;

      // Every other member of the payload is read from this cast, so Show must receive an
      // ArenaLoadingData.
      ArenaLoadingData arenaLoadingData = data as ArenaLoadingData;
      List<Shared.HeroSimpleData2> teamData_Arkand = arenaLoadingData.TeamData_Arkand;
      List<Shared.HeroSimpleData2> teamData_Belzabue = arenaLoadingData.TeamData_Belzabue;

      // The left side shows battle power only when the current hero is in the Arkand list. In
      // every other case the right side shows it, including when the hero is in neither list.
      if (teamData_Arkand.Find(v => v.HIDX == heroIDX) != null)
      {
        canShowLeftScreenBattlePower = true;
      }
      else
      {
        canShowRightScreenBattlePower = true;
      }

      for (int i = 0; i < _leftLoadingItemList.Count; i++)
      {
        // Rows beyond the team size are hidden. For example, with 5 rows and 3 heroes, rows 0 to 2
        // are filled and rows 3 and 4 are turned off. Teams larger than the row list are cut to
        // the row count.
        if (i + 1 > teamData_Arkand.Count)
        {
          _leftLoadingItemList[i].gameObject.SetActive(false);
        }
        else
        {
          _leftLoadingItemList[i].gameObject.SetActive(true);
          _leftLoadingItemList[i].SetPlayerInfo(teamData_Arkand[i], canShowLeftScreenBattlePower);
        }
      }
      // Repositioning after the rows are toggled lets the grid close the gaps left by hidden rows.
      _leftGrid.Reposition();
      for (int i = 0; i < _rightLoadingItemList.Count; i++)
      {
        if (i + 1 > teamData_Belzabue.Count)
        {
          _rightLoadingItemList[i].gameObject.SetActive(false);
        }
        else
        {
          _rightLoadingItemList[i].gameObject.SetActive(true);
          _rightLoadingItemList[i].SetPlayerInfo(teamData_Belzabue[i], canShowRightScreenBattlePower);
        }
      }
      _rightGrid.Reposition();

    }

    #endregion public methods

    #region private methods
    #endregion private methods
  }
}
