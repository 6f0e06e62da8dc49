/*
 * Shows one arena mission: its name, the reward of a given reward group as an icon and amount, and
 * whether the reward was received. SetMission stores the reward's currency type and parameter. The
 * click handler registered in Awake passes those on to open a simple item view.
 * RewardReceiveComplete toggles the clear mark and dims the row, and Clear destroys the object.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class ArenaMissionItem : MonoBehaviour
    {
        [SerializeField]
        private UIWidget _itemRootWidget;
        [SerializeField]
        private UITexture _itemIcon;
        [SerializeField]
        private UILabel _itemAmount;
        [SerializeField]
        private UISprite _clearMark;
        [SerializeField]
        private UILabel _misstionName;

        /// <summary>
        /// Set by SetMission and read on click; before SetMission, or after it returns early, they
        /// keep their default or earlier values.
        /// </summary>
        private CurrencyType _currencyType;
        private int _pparamID;

		private void Awake()
		{
            ButtonHandler.Click(gameObject, (ButtonHandler e) =>
            {
                ItemHelper.ShowSimpleView(_currencyType, _pparamID, 0, true, WinID.NONE, (int)STRING_TABLE.NOUN.ARENA, null);
            });
		}

		public void SetMission(string missionName, int rewardGroup)
        {
            _misstionName.text = missionName;
			// FindData takes one entry matching the group; a missing group returns before the icon
			// and amount are touched.
			PParam3.PParamData_One.Data_RewardGroupInfo rewardGroupData = PParam.FindData<int, PParam3.PParamData_One.Data_RewardGroupInfo>(PParam.Instance.GetAllData_RewardGroupInfo(), x => x.Group == rewardGroup);
            if (rewardGroupData == null)
            {
                return;
            }

            _pparamID = rewardGroupData.RewardParam;
            _currencyType = CurrencyContainer.ConvertToCurrencyType((PParam3.PParamData_One.CostType)rewardGroupData.RewardType, rewardGroupData.RewardParam);
            if (!Enum.IsDefined(_currencyType.GetType(), _currencyType))
            {
                return;
            }

            Texture2D icon = null;
            // Items use the reward parameter as their icon ID, while other currencies use the ID
            // from their cost type info.
            if(_currencyType == CurrencyType.Item)
            {
                icon = ItemHelper.GetCurrencyOrItemIcon(rewardGroupData.RewardParam);
            }
            else
            {
                icon = ItemHelper.GetCurrencyOrItemIcon(CurrencyContainer.GetCostTypeInfo(_currencyType).ID);
            }

            // A missing icon returns without setting either the icon or the amount.
            if (icon == null)
            {
                return;
            }

            _itemIcon.mainTexture = icon;
            _itemAmount.text = rewardGroupData.RewardMax.ToString("N0", Utility.GetCultureInfo());
        }

        public void RewardReceiveComplete(bool complete)
        {
            _clearMark.enabled = complete;
            if(complete)
            {
                // A received reward dims the whole row to half opacity; otherwise it is fully
                // opaque.
                _itemRootWidget.alpha = 0.5f;
            }
            else
            {
                _itemRootWidget.alpha = 1f;
            }
        }

        public void Clear()
        {
            // DestroyImmediate removes the object at once instead of at the end of the frame.
            DestroyImmediate(gameObject);
        }
    }
}
