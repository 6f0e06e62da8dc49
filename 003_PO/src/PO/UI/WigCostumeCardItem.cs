/*
 * Fills one costume card from CostumeCardItemData. It sets the card icon, badge, disabled overlay,
 * equipped mark and enchant level text. It also shows a piece count next to the icon of the
 * material item used by the card's enchant group. SetLevel also places the equipped mark under the
 * level label. HideCount removes the count area entirely.
 */
using System;
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeCardItem : Widget
		{
			[SerializeField] private UITexture _imgCardItem;
            [SerializeField] private BadgeItem _badgeItem = null;
			[SerializeField] private GameObject _EquippedIcon = null;
			[SerializeField] private UILabel _lblEnchantLevel = null;

			[SerializeField] private UILabel _lblCount = null;
			[SerializeField] private UITable _countTable;
			[SerializeField] private UITexture _texResourceItemIcon;
			[SerializeField] private GameObject _Disable;

			public WigCostumeCardItem() : base(UpdateType.None)
			{
			}
				
			public void SetData(CostumeCardItemData costumeCardItemData)
			{
                // The _Disable overlay marks cards that are not active.
                _Disable.SetActive(!costumeCardItemData.isActive);
				_imgCardItem.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(costumeCardItemData.pparamData.IconName);

                if (_badgeItem != null)
                {
                    _badgeItem.SetBadge(costumeCardItemData.IsNewBadge, costumeCardItemData.IsAlwayBadge);
                }

				// Without costumeData there is no equipped mark and no level text. Otherwise
				// SetLevel runs after the equipped mark's state is set, because it reads that
				// state to place the mark.
				if (costumeCardItemData.costumeData == null)
				{
					_EquippedIcon.SetActive(false);
                    _lblEnchantLevel.text = string.Empty;
				}
				else
				{
					_EquippedIcon.SetActive(costumeCardItemData.costumeData.IsEquipped);

					SetLevel(costumeCardItemData.costumeData.EnchantLevel, costumeCardItemData.isEnchantMax);
				}

                // 아이템 수
                System.Globalization.CultureInfo _CultureInfo = Utility.GetCultureInfo();  // 쉼표와 마침표를 위해

                string iCountText = string.Empty;

                // Example: an inactive card with 1234 of 2000 pieces, under a culture using
                // commas, gives "[FFD908]1,234[-] / 2,000", with the current count coloured by the
                // NGUI colour tag. An active card shows just "1,234".
                if (costumeCardItemData.isActive)
                {
                    iCountText = string.Format(_CultureInfo, "{0:N0}", costumeCardItemData.currPieceCount);
                }
                else
                {
                    iCountText = string.Format(_CultureInfo, "[FFD908]{0:N0}[-] / {1:N0}", costumeCardItemData.currPieceCount, costumeCardItemData.requirePieceCount);
                }

				// The icon beside the count is the first material item of the first entry in this
				// card's enchant group.
				PParam3.PParamData_One.Data_CoustumeEnchantInfo enchantInfo = Account.Instance.CostumeContainer.DicEnchantInfo[costumeCardItemData.pparamData.EnchantGroupID][0];

				if( enchantInfo != null )
				{
					PParam3.PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(enchantInfo.NeedItemID_1);

					if( itemData != null )
					{
						Texture2D texIcon = SingletonMB<ResourceManager>.Instance.GetIcon(itemData.IconName);
						if(_texResourceItemIcon != null)
                        	_texResourceItemIcon.mainTexture = texIcon;
					}
				}

				_lblCount.text = iCountText;
				// The table is repositioned after the text is set, so it lays out the label and
				// icon for the new width.
				_countTable.Reposition();
            }

            public void SetLevel(int level, bool isEnchantMax)
			{   
                string iLv = String.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_LEVEL), level);
                
				if (isEnchantMax)
					_lblEnchantLevel.text = string.Format("{0}\nMAX", iLv);
				else
                    _lblEnchantLevel.text = iLv;
			
                // 위치 이동.
                if (_EquippedIcon.activeInHierarchy == true)
				{
					// The mark moves only while it is shown in the hierarchy. For example, a label
					// at (10, 50) with height 20 and a 30x24 mark gives (25, 18).
					UIWidget widget = _EquippedIcon.GetComponent<UIWidget>();
					int halfWidth = (int)(widget.width * 0.5f);
					int halfHeight = (int)(widget.height * 0.5f);

					_EquippedIcon.transform.localPosition = new Vector3(_lblEnchantLevel.transform.localPosition.x + halfWidth, _lblEnchantLevel.transform.localPosition.y - _lblEnchantLevel.height - halfHeight, 0);
				}
			}

			/// <summary>
			/// Hides the whole count table. SetData does not turn it back on.
			/// </summary>
			public void HideCount()
			{
				_countTable.gameObject.SetActive(false);
			}
		}
	}
}
