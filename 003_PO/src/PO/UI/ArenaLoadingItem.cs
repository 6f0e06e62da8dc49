/*
 * Draws one arena roster row. It shows a portrait icon, a combined level-and-name label and a
 * grouped battle-power figure. The label is tinted when the row belongs to the current account's
 * hero. The battle-power block can be hidden.
 */
using PParam3;
#region using

using UnityEngine;
using Shared;

#endregion using

namespace PO.UI
{
  public class ArenaLoadingItem : MonoBehaviour
  {
    #region public fields

    #endregion public fields

    #region private fields and properties

    [SerializeField]
    private UITexture _classIcon;

    [SerializeField]
    private UILabel _levelAndName;

    [SerializeField]
    private GameObject _battlePowerGORoot;

    [SerializeField]
    private UILabel _battlePower;

    [SerializeField]
    private UIGrid _grid;

    /// <summary>
    /// Joins the formatted level and the hero name with a single space.
    /// </summary>
    private const string TEXT_FORMAT = "{0} {1}";
    #endregion private fields and properties

    #region public methods

    public void SetPlayerInfo(Shared.HeroSimpleData2 playerInfo, bool showBattlePower)
    {
      // 아이콘
      string iconName = PO.Logic.Heroes.GetHeroPortraitIconName((PParamData_One._ID_Hero)playerInfo.PParamID, playerInfo.SecondClassID);
      // When no icon is found, the texture set by any earlier call stays on the reused row.
      Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
      if (icon != null)
      {
        _classIcon.mainTexture = icon;
      }

      // 이름
      string levelFormat = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
      // The level shown is Level plus BeyondLevel, put into the text-table format. For example, 80
      // and 5 give 85 in that format, followed by the name.
      string levelText = string.Format(TEXT_FORMAT, string.Format(levelFormat, playerInfo.Level + playerInfo.BeyondLevel) , playerInfo.HeroName);
      _levelAndName.text = levelText;

      // 전투력
      _battlePower.text = playerInfo.BattlePower.ToString("N0", Utility.GetCultureInfo());

      // 색
      if (playerInfo.HIDX == Singleton<Account>.Instance.CurrentHeroData.HIDX)
      {
        _levelAndName.color = Utility.hexToColor("ED8D2AFF");
      }
      else
      {
        _levelAndName.color = Color.white;
      }

      // The grid is repositioned after the battle-power block is toggled, so the row layout
      // follows its visibility.
      _battlePowerGORoot.SetActive(showBattlePower);
      _grid.Reposition();
    }

    #endregion public methods

    #region private methods


    #endregion private methods
  }
}
