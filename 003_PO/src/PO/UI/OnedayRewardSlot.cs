/*
 * Shows one milestone reward of the daily mission window inside an ItemSlot and lets the player
 * claim it. SetRewardSlot rebuilds the slot from an AchievementInfo: it clears old effects, fills
 * the icon from item data or a currency type, dims a received reward and, for a completed one,
 * adds highlight effects. A touch then either requests the reward or opens the item's detail view.
 * While a request is pending, the static WinOnedayMission.DisplayFX flag is raised; on success the
 * daily list is refreshed and a reward effect is spawned.
 */
using Shared;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class OnedayRewardSlot : MonoBehaviour
        {
            [SerializeField]
            private ItemSlot _slot;

            [SerializeField]
            private Transform _fxParent;

            /// <summary>
            /// Effect instances are spawned under _fxParent. Clear destroys whichever of them
            /// exist.
            /// </summary>
            private GameObject _fx_fore;
            private GameObject _fx_back;
            private GameObject _fx_reward;

            private const string FX_FORE = "FX/Prefabs/FXUI/FX_UI_Daily_02";
            private const string FX_BACK = "FX/Prefabs/FXUI/FX_UI_Daily_03";
            private const string FX_REWARD = "FX/Prefabs/FXUI/FX_UI_Daily_Reward";

            /// <summary>
            /// True only while the shown reward is Completed and not yet claimed. The touch handler
            /// reads it to choose between claiming and showing details.
            /// </summary>
            private bool _enableReceive;

            public void Clear()
            {
                _slot.EmptySlot();
                _enableReceive = false;

                if (_fx_back != null)
                {
                    Destroy(_fx_back);
                }
                if (_fx_fore != null)
                {
                    Destroy(_fx_fore);
                }
                if (_fx_reward != null)
                {
                    Destroy(_fx_reward);
                }
            }
            public void SetRewardSlot(AchievementInfo info)
            {
                // Clearing first removes effects left from an earlier state, so a slot that moves
                // from Completed to Received loses its highlight.
                Clear();
                if (info == null)
                {
                    Hide();
                    return;
                }
                Show();

                // Item rewards need their item data row. Any other reward type is passed to the
                // slot as the integer value of its currency type.
                if (info.RewardType == CurrencyType.Item)
                {
                    var data = PParam.Instance.GetData_Item(info.RewardParamID);
                    _slot.SetInfo(data, info.RewardAmount, 0, 0);
                }
                else
                {
                    _slot.SetInfo((int)info.RewardType, info.RewardAmount);
                }
                _slot.SetCustom(info.State == AchievementState.Received);
                _slot.SetDimmed(info.State == AchievementState.Received);
                _enableReceive = (info.State == AchievementState.Completed);

                // The fore and back effects differ only in their prefab and in the last argument
                // (5 and -1).
                if (_enableReceive)
                {
                    _fx_fore = FXUIHelper.GetFxUI(FX_FORE, _fxParent, _slot.GetFrameSprite(), 0, 5);
                    _fx_back = FXUIHelper.GetFxUI(FX_BACK, _fxParent, _slot.GetFrameSprite(), 0, -1);
                }
                // The handler reads _enableReceive at touch time, not when it is registered. Once
                // the success callback clears the flag, a second touch opens the detail view
                // instead of sending another request.
                _slot.SetCallbackWhenTouch((s) =>
                {
                    if (_enableReceive)
                    {
                        WinOnedayMission.DisplayFX = true;
                        PO.Logic.Achievement.Req_AchievementReward(info.PParamID, true, () =>
                        {
                            _enableReceive = false;
                            WinOnedayMission.DisplayFX = false;
                            PO.Logic.Achievement.Refresh_Oneday();
                            _fx_reward = FXUIHelper.GetFxUI(FX_REWARD, _fxParent, _slot.GetFrameSprite(), 0, 10);
                        }); 
                    }
                    else ItemHelper.ShowSimpleView(info.RewardType, info.RewardParamID, info.RewardAmount, true, WinID.OnedayMission);
                });
            }
            public void Hide()
            {
                this.gameObject.SetActive(false);
            }
            public void Show()
            {
                this.gameObject.SetActive(true);
            }
        }
    }
}
