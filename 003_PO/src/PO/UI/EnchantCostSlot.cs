using UnityEngine;

namespace PO.UI
{
	public class EnchantCostSlot : MonoBehaviour
	{
		#region member var

		[SerializeField] UITexture _iconTexture;
		[SerializeField] UISprite _slotSprite;
		[SerializeField] UILabel _nameLabel;
		[SerializeField] UILabel _amountLabel;

		#endregion


		#region member func
		
		/// <summary>
		/// 슬롯을 비워줍니다.
		/// </summary>
		public void EmptySlot()
		{
			_iconTexture.enabled = false;
			_slotSprite.spriteName = "slot_bg";
			_nameLabel.text = string.Empty;
			_amountLabel.text = string.Empty;
		}

		/// <summary>
		/// 골드이고 개수는 별도 정보로 셋팅해 줍니다.
		/// </summary>
		/// <param name="haveGold"> 내가 가진 골드 수</param>
		/// <param name="needGold"> 필요한 골드 수</param>
		public void SetGoldInfo( int haveGold, int needGold)
		{
			const int goldID = 768;
			_iconTexture.enabled = true;
			Texture2D goldTexture = ItemHelper.GetCurrencyOrItemIcon(goldID);
			_iconTexture.mainTexture = goldTexture;
			_nameLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD);

			Color amountColor = Color.white;
			if (haveGold < needGold)
			{
				amountColor = Utility.hexToColor("F77373FF");
			}
			_amountLabel.color = amountColor;
			_amountLabel.text = needGold.ToString("#,##0", Utility.GetCultureInfo());
		}

		/// <summary>
		/// 강화석과 관련된 컬러, 스프라이트, 명칭을 셋팅합니다.
		/// </summary>
		/// <param name="itemName"> 아이템 이름</param>
		/// <param name="iconName"> 아이템 아이콘 이름</param>
		/// <param name="haveAmount"> 인벤창 소유개수</param>
		/// <param name="needAmount"> 강화 필요개수</param>
		public void SetStoneInfo(string itemName, string iconName, int haveAmount, int needAmount)
		{
			_iconTexture.enabled = true;

			Texture2D stoneTexture = SingletonMB< ResourceManager >.Instance.GetIcon(iconName);
			_iconTexture.mainTexture = stoneTexture;

			_nameLabel.text = itemName;

			string color = "FFFFFFFF";
			if (haveAmount < needAmount)
			{
				color = "F77373FF";
			}

			System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
			// Only the owned amount takes the shortage colour; the "/ need" part is always drawn
			// white. For example, 3 / 10 shows the 3 in red.
			_amountLabel.text = string.Format(@"[{0}]{1}[-][{2}] / {3}[-]"
				, color
				, haveAmount.ToString("#,##0", culture)
				, "FFFFFFFF"
				, needAmount.ToString("#,##0", culture)
			);
		}

		#endregion
	}
}
