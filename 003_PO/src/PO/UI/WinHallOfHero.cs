/*
 * Hall of heroes window. On open it asks Logic.HallOfHero to refresh the slots, exp info, awaken
 * level and rewards from the account's awaken data, and on close it refreshes the badge.
 */
using UnityEngine;


namespace PO.UI
{
    public class WinHallOfHero : WindowBase
    {
        public WinHallOfHero() : base(WinID.HallOfHero, UpdateType.None) { }
        
        protected override void OnOpenWindow() {
            base.OnOpenWindow();

            Logic.HallOfHero.UpdateHallOfHeroSlotsUI();
            // Exp info uses the slots widget's static selection, which still holds the last value
            // set.
            Logic.HallOfHero.UpdateExpInfo(WigHallOfHeroSlots.SelectedHeroID, Account.Instance.AwakenData.BonusExp);
            Logic.HallOfHero.UpdateAwakenLevelUI(Account.Instance.AwakenData.AwakenLevel, Account.Instance.AwakenData.AwakenExp);
            Logic.HallOfHero.UpdateRewardUI(Account.Instance.AwakenData.AwakenRewardLowAmount, Account.Instance.AwakenData.AwakenRewardHightAmount);
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            Logic.HallOfHero.RefreshBadge();
        }     
    }
}
