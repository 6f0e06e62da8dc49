/*
 * Adventure dungeon selection window that hides mode entries for content that is switched off.
 * OnEnable caches one ModeItem per mode type from the base class's GetModeItems. Each update call
 * then deactivates the parent object of any cached item whose content GetContentHideInfo reports
 * as false, and repositions the grid so the remaining entries close up. Closing the window asks
 * the account's DungeonManager to refresh its badge.
 */
using System;

namespace PO.UI
{
    public class WinDungeonSelectAdventure : WinDungeonSelect
    {
        [UnityEngine.SerializeField] private UIGrid _grid = null;

        /// <summary>
        /// Set in OnEnable. Any of these may be null when GetModeItems has no entry of that type,
        /// and _SetHideModeItemButton checks for that before use.
        /// </summary>
        private ModeItem _modeItemIT = null;
        private ModeItem _modeItemGD = null;
        private ModeItem _modeItemOC = null;
        private ModeItem _modeItemDaily = null;
        private ModeItem _modeItemCT = null;
        private ModeItem _modeItemElite = null;
        private ModeItem _modeItemGM = null;

        /// <summary>
        /// Passes UpdateType.Update, where the challenge window passes None; this window applies
        /// content hiding from update.
        /// </summary>
        public WinDungeonSelectAdventure() : base(WinID.DungeonSelectAdventure, PO.UpdateType.Update)
        {
        }

        protected override void OnEnable()
        {
            base.OnEnable();

            _modeItemIT = _FindModeItem(ModeItem.ModeItemType.Infinity_Tower);
            _modeItemGD = _FindModeItem(ModeItem.ModeItemType.GuildDungeon);
            _modeItemOC = _FindModeItem(ModeItem.ModeItemType.Ordeal_Cave);
            _modeItemDaily = _FindModeItem(ModeItem.ModeItemType.Golem_Ruin);
            _modeItemCT = _FindModeItem(ModeItem.ModeItemType.Challenge_Tower);
            _modeItemElite = _FindModeItem(ModeItem.ModeItemType.Elite_Dungeon);
            _modeItemGM = _FindModeItem(ModeItem.ModeItemType.Gob_GoldMine);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            Singleton<Account>.Instance.DungeonManager.RefreshBadge();
        }

        /// <summary>
        /// Returns the first item of the given type, or null when the base has no item array or
        /// nothing matches.
        /// </summary>
        private ModeItem _FindModeItem(ModeItem.ModeItemType modeItemType)
        {
            ModeItem[] items = GetModeItems();
            if (items != null)
            {
                return items.Find(item => item.Type == modeItemType);
            }
            return null;
        }

        /// <summary>
        /// Only hides: an entry whose content reports true is not reactivated here. The parent is
        /// deactivated rather than the item, so the whole grid cell drops out. The Daily field
        /// holds the Golem_Ruin item and is gated by CN_Daily.
        /// </summary>
        private void _SetHideModeItemButton()
        {
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_InfinityTower) == false &&
                _modeItemIT != null)
            {
                _modeItemIT.transform.parent.gameObject.SetActive(false);
            }
            
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_GuildDungeon) == false &&
                _modeItemGD != null)
            {
                _modeItemGD.transform.parent.gameObject.SetActive(false);
            }

            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_OrdealCave) == false &&
                _modeItemOC != null)
            {
                _modeItemOC.transform.parent.gameObject.SetActive(false);
            }
            
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_Daily) == false &&
                _modeItemDaily != null)
            {
                _modeItemDaily.transform.parent.gameObject.SetActive(false);
            }
            
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_GoldMine) == false &&
                _modeItemGM != null)
            {
                _modeItemGM.transform.parent.gameObject.SetActive(false);
            }
            
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_ChallengeTower) == false &&
                _modeItemCT != null)
            {
                _modeItemCT.transform.parent.gameObject.SetActive(false);
            }
            
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(
                    PParam3.PParamData_One.ContentName.CN_Elite) == false &&
                _modeItemElite != null)
            {
                _modeItemElite.transform.parent.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Hiding runs before Reposition so the grid lays out only the entries that are still
        /// active.
        /// </summary>
        public override void update(float elapsed_time)
        {
            _SetHideModeItemButton();
            _grid.Reposition();
        }
    }
}
