/*
 * Renders one cell of a reusable scroll list in the relay shop window. A cell points either at a
 * shop base or, when its ID is a defined ShopADBase value, at an ad banner that links to a shop
 * base and tab. UpdateData stores the cell data and refreshes text, image and badge. The update
 * override recomputes only the badge, so the badge follows the account's shop data after the cell
 * is filled. A touch opens the linked shop with the cell's group index and relay shop ID.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class RelayShopSlot : UIReuseScrollViewCell
	{
		[SerializeField]
		private UILabel _nameLabel;

		[SerializeField]
		private UITexture _imageTexture;

		[SerializeField]
		private UILabel _descLabel;

		[SerializeField]
		private BadgeItem _badge;

		private WinRelayShop.RelayShopSlotCellData _currentCellData;

		public override int Index
		{
			get
			{
				// Reads the cell data without a null check, so it needs UpdateData to have run.
				return this._currentCellData.Index;
			}
		}

		public bool IsADBanner
		{
			get
			{
				// The raw shopBaseID is tested against the ShopADBase enum values; the same ID
				// field is read as an ad banner or a shop base depending only on this check.
				return Enum.IsDefined(typeof(PParamData_One._ID_ShopADBase), this._currentCellData.shopBaseID);
			}
		}

		public RelayShopSlot() : base(global::PO.UpdateType.Update)
		{
		}

		private void Awake()
		{
			ButtonHandler.Click(base.gameObject, new ButtonHandler.listener(this._OnTouch)).UseOffset = false;
		}

		public override void update(float elapsed_time)
		{
			this._UpdateBadge();
		}

		public override void UpdateData(IReuseCellData CellData)
		{
			this._currentCellData = (WinRelayShop.RelayShopSlotCellData)CellData;
			this._UpdateUI();
		}

		private void _UpdateUI()
		{
			string title = string.Empty;
			string imageName = string.Empty;
			string descText = string.Empty;
			// Ad banners read their description from the ShopBase table like shop bases, not from the ShopADBase table
			// used for the title.
			if (this.IsADBanner)
			{
				PParamData_One.Data_ShopADBase data_ShopADBase = PParam.Instance.GetData_ShopADBase(this._currentCellData.shopBaseID);
				title = StringTable.GetString((int)PParam._Table_ID.ShopADBase, 0, data_ShopADBase.ID);
				imageName = data_ShopADBase.Image;
				descText = StringTable.GetString((int)PParam._Table_ID.ShopBase, 1, data_ShopADBase.ID);
			}
			else
			{
				PParamData_One.Data_ShopBase data_ShopBase = PParam.Instance.GetData_ShopBase(this._currentCellData.shopBaseID);
				title = StringTable.GetString((int)PParam._Table_ID.ShopBase, 0, data_ShopBase.ID);
				imageName = data_ShopBase.Image;
				descText = StringTable.GetString((int)PParam._Table_ID.ShopBase, 1, data_ShopBase.ID);
			}
			this._nameLabel.text = title;
			this._imageTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(imageName);
			// An empty description hides the label instead of leaving a blank line.
			this._descLabel.gameObject.SetActive(!string.IsNullOrEmpty(descText));
			this._descLabel.text = descText;
			this._UpdateBadge();
		}

		private void _OnTouch(ButtonHandler buttonHandler)
		{
			int shopBase = 0;
			// tabNum stays 0 for a plain shop base; only an ad banner supplies a tab.
			int tabNum = 0;
			if (this.IsADBanner)
			{
				PParamData_One.Data_ShopADBase data_ShopADBase = PParam.Instance.GetData_ShopADBase(this._currentCellData.shopBaseID);
				shopBase = data_ShopADBase.ShopBase;
				tabNum = data_ShopADBase.TabNum;
			}
			else
			{
				shopBase = this._currentCellData.shopBaseID;
			}
			global::PO.Logic.Shop.OpenShop(shopBase, tabNum, this._currentCellData.currentShopGroupIndex, false, true, WinID.RelayShop, this._currentCellData.relayShopUniqueID, null);
		}

		private void _UpdateBadge()
		{
			// update can run before any cell data arrives; until then the badge is left unchanged.
			if (this._currentCellData == null)
			{
				return;
			}
			// An ad banner's badge follows the shop base it links to.
			int shopBaseID = this.IsADBanner ? PParam.Instance.GetData_ShopADBase(this._currentCellData.shopBaseID).ShopBase : this._currentCellData.shopBaseID;
			PParamData_One.Data_ShopBase data_ShopBase = PParam.Instance.GetData_ShopBase(shopBaseID);
			// Stays Hide unless one of the two checks below finds a match.
			BadgeState state = BadgeState.Hide;
			List<int> shopTabsWithFreeShopGoods = Singleton<Account>.Instance.ShopDataContainer.GetShopTabsWithFreeShopGoods();
			List<BadgeShopGoods> badgeGoodsList = Singleton<Account>.Instance.ShopDataContainer.GetBadgeGoodsList();
			// If either list is null, or both are empty, the badge is hidden and no tab matching
			// is done.
			if (shopTabsWithFreeShopGoods == null || badgeGoodsList == null || (shopTabsWithFreeShopGoods.Count == 0 && badgeGoodsList.Count == 0))
			{
				this._badge.SetBadge(BadgeState.Hide);
				return;
			}
			// Any free-goods tab found in this shop base's comma-separated TabIDs turns the badge
			// on, e.g. TabIDs "3,7" with free tab 7 matches.
			if (shopTabsWithFreeShopGoods.Exists(delegate(int v)
			{
				string[] array = data_ShopBase.TabIDs.Split(new char[]
				{
					','
				});
				for (int i = 0; i < array.Length; i++)
				{
					string s = array[i];
					if (Utility.IntParse(s) == v)
					{
						return true;
					}
				}
				return false;
			}))
			{
				state = BadgeState.Always;
			}
			// A badge goods entry also turns the badge on, but only when its Show flag is set and
			// its goods' TabIndex is in the same TabIDs list.
			if (badgeGoodsList.Exists(delegate(BadgeShopGoods v)
			{
				bool inBannerTab = false;
				string[] tabIDs = data_ShopBase.TabIDs.Split(new char[]
				{
					','
				});
				for (int i = 0; i < tabIDs.Length; i++)
				{
					string s = tabIDs[i];
					if (Utility.IntParse(s) == v.Goods.TabIndex)
					{
						inBannerTab = true;
						break;
					}
				}
				return v.Show && inBannerTab;
			}))
			{
				state = BadgeState.Always;
			}
			this._badge.SetBadge(state);
		}
	}
}
