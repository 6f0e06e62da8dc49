/*
 * Shows guild war rewards in list entries. GuildWarPlayRewardItem fills one slot and a given text
 * from a reward group ID. GuildWarRankRewardItem is a reusable scroll cell. Its UpdateData takes
 * the RewardIndex from the cell data and finds the matching guild war reward row. _setReward then
 * draws the rank or score range, a currency reward from RewardGroup_1 and an item reward from
 * RewardGroup_2, logging an error and stopping when a lookup fails.
 */
using UnityEngine;
using PParam3;
using Shared;

namespace PO.UI
{
	public class GuildWarPlayRewardItem : MonoBehaviour
	{
		[SerializeField]
		ItemSlot _itemSlot;
		[SerializeField]
		UILabel _rewardDesc;

		public void SetReward(int rewardGroupID, string rewardDesc)
		{
			// The description is set before the lookup, so it still shows when the group ID is
			// missing and the slot is left untouched.
			_rewardDesc.text = rewardDesc;

			var rewardGroupData =
				PParam.Instance.GetData_RewardGroupInfo(rewardGroupID);
			if (rewardGroupData == null)
			{
				Logger.error("길드전 {0} 설정중 리워드그룹ID 가 테이블에 없다. ID : {1}", rewardDesc, rewardGroupID);
				return;
			}

			Logic.Items.SetReward(_itemSlot, (PParamData_One.CostType)rewardGroupData.RewardType, rewardGroupData.RewardParam);
		}
	}

	public class GuildWarRankRewardItemCellData : IReuseCellData
	{
		public int Index { get; set; }
		public bool Selected { get; set; }
		/// <summary>
		/// Matched against the Index column of the guild war reward table, not against the cell's
		/// own Index.
		/// </summary>
		public int RewardIndex;
	}

	public class GuildWarRankRewardItem : UIReuseScrollViewCell
	{
		[SerializeField]
		UISprite _rankIcon;
		[SerializeField]
		UILabel _rankLabel;
		[SerializeField]
		UITexture _currencyIcon;
		[SerializeField]
		UILabel _currencyValue;

		[SerializeField]
		ItemSlot _itemSlot;
		[SerializeField]
		UILabel _itemName;

		public override void UpdateData(IReuseCellData CellData)
		{
			var cell = CellData as GuildWarRankRewardItemCellData;

			// Searches all guild war reward rows for one whose Index equals RewardIndex. On a miss
			// only an error is logged and no widget is redrawn.
			var rewardData = PParam.FindData<int, PParamData_One.Data_GuildWarReward>(PParam.Instance.GetAllData_GuildWarReward(), x => x.Index == cell.RewardIndex);

			if (rewardData != null)
			{
				_setReward(rewardData);
				return;
			}

			Logger.error("길드전 랭킹보상 리스트 갱신중 보상Index : {0}는 테이블에 없는 값이다.", cell.RewardIndex);
		}

		void _setReward(PParamData_One.Data_GuildWarReward rewardData)
		{
			// Both are hidden first because cells are reused; exactly one of them is enabled again
			// below.
			_rankIcon.enabled = false;
			_rankLabel.enabled = false;

			if (rewardData.RewardCalc == 1)//등수
			{
				int topRankCount = 3;

				bool valid = false;
				// MinValue is exclusive and MaxValue inclusive. With 0 and 1 only i = 1 matches,
				// giving icon_number_1. With 0 and 3 all three match and the last, icon_number_3,
				// wins. With 3 and 10 none match, so the label reads 4-10.
				for (int i = 1; i <= topRankCount; ++i)
				{
					if (rewardData.MinValue < i && i <= rewardData.MaxValue)
					{
						_rankIcon.spriteName = string.Format("icon_number_{0}", i);
						valid = true;
					}
				}

				if (valid == true)
					_rankIcon.enabled = true;
				else
				{
					_rankLabel.enabled = true;
					_rankLabel.text = string.Format("{0}-{1}",
					rewardData.MinValue + 1, rewardData.MaxValue);
				}
			}
			else //점수
			{
				_rankLabel.enabled = true;
				// Score rows show only the lower bound, MinValue + 1, through the text table
				// format.
				_rankLabel.text =
					string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_GUILDBATTLE_REWARD_GUIDE_RANK),
					rewardData.MinValue + 1);
			}
			
			// A missing currency group returns here, so the item reward below is not drawn either.
			var rewardData1 = PParam.Instance.GetData_RewardGroupInfo(rewardData.RewardGroup_1);
			if (rewardData1 == null)
			{
				Logger.error("길드전 랭킹보상 리스트 Index : {0} 설정중 재화 보상 리워드그룹ID 가 테이블에 없다. ID : {1}", rewardData.Index, rewardData.RewardGroup_1);
				return;
			}

			if (rewardData1.RewardType != (int)PParamData_One.CostType.CT_Item)
			{
				var costData = CurrencyContainer.GetCostTypeInfo((PParamData_One.CostType)rewardData1.RewardType, rewardData1.RewardParam);
				if (costData != null)
				{
					// When GetIcon returns null the texture from the cell's earlier use stays.
					var icon = ResourceManager.Instance.GetIcon(costData.Icon);
					if (icon != null)
						_currencyIcon.mainTexture = icon;
					// N0 adds group separators from the app's culture, e.g. 12000 shows as 12,000
					// under an English culture.
					_currencyValue.text = rewardData1.RewardMax.ToString("N0", Utility.GetCultureInfo());
				}
				else
				{
					Logger.error("길드전 랭킹 재화 보상 리스트(RewardParam) - RewardType : {0}, RewardParam : {1}의 데이터를 피파람테이블에서 찾을 수 없다.", (PParamData_One.CostType)rewardData1.RewardType, rewardData1.RewardParam);
				}
			}
			else
			{
				Logger.error("길드전 랭킹 재화 보상 리스트의 RewardType = CT_Item 이다.");
			}

			var rewardData2 = PParam.Instance.GetData_RewardGroupInfo(rewardData.RewardGroup_2);
			if (rewardData2 == null)
			{
				Logger.error("길드전 랭킹보상 리스트 Index : {0} 설정중 아이템 보상 리워드그룹ID 가 테이블에 없다. ID : {1}", rewardData.Index, rewardData.RewardGroup_2);
				return;
			}

			// The second group must be an item; its RewardParam serves as the item ID for both the
			// slot and the name lookup.
			if (rewardData2.RewardType == (int)PParamData_One.CostType.CT_Item)
			{
				var itemID = (PParamData_One._ID_Item)rewardData2.RewardParam;
				var itemData = PParam.Instance.GetData_Item((int)itemID);

				if (itemData != null)
				{
					Logic.Items.SetReward(_itemSlot, (PParamData_One.CostType)rewardData2.RewardType, rewardData2.RewardParam);
					_itemName.text = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM, PParamData_One._ID_TextItemPart.TITLE, itemData.ID);
				}
				else
				{
					Logger.error("길드전 랭킹 아이템 보상 리스트(RewardParam) - ItemID : {0}의 데이터를 피파람테이블에서 찾을 수 없다.", itemID);
				}
			}
			else
			{
				Logger.error("길드전 랭킹 아이템 보상 리스트의 RewardType = CT_Item이 아니다.");
			}
		}
	}
}
