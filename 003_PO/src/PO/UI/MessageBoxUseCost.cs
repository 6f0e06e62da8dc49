/*
 * Shows a cost confirmation with an amount, its icon, a description, an optional sub line and an
 * optional warning. One init takes a currency type, checks the balance and fills the currency name
 * into the description; the other takes a texture name and does neither. Awake hides the warning,
 * and SetWarning resizes the description area depending on whether the warning is shown.
 */
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxUseCost : MessageBox
    {
		[SerializeField]
		private UILabel costLabel;

		[SerializeField]
		private UITexture costIcon;

		[SerializeField]
		private UILabel subLabel;

		[SerializeField]
		private UITable costTable;

		[SerializeField]
		private GameObject warning;

		protected override void Awake()
		{
			base.Awake();
			this.SetWarning("", false);
		}
		public void init(CurrencyType currencyType, int amount, string desc, bool costCheck = true, string subText = "")
		{
			PParam3.PParamData_One.Data_CostTypeInfo costTypeInfo = CurrencyContainer.GetCostTypeInfo(currencyType);
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(costTypeInfo.Icon);
			if (icon != null)
			{
				this.costIcon.mainTexture = icon;
			}
			this.costLabel.text = string.Format("{0}", amount.ToString("n0", Utility.GetCultureInfo()));
			if (costCheck)
			{
				// The label takes the shortage color when the account holds less than the amount;
				// the check is skipped when costCheck is false.
				if (!(Singleton<Account>.Instance.getCurrency(currencyType) < amount))
				{
					this.costLabel.color = Utility.hexToColor("FFFFFF");
				}
				else
				{
					this.costLabel.color = Utility.hexToColor("FE5D5D");
				}
			}
			// desc is a format string whose {0} receives the localised currency name.
			base.setDesc(string.Format(desc, StringTable.GetString(costTypeInfo.Name)));
			if (!string.IsNullOrEmpty(subText))
			{
				this.subLabel.gameObject.SetActive(true);
				this.subLabel.text = subText;
			}
			else
			{
				this.subLabel.gameObject.SetActive(false);
			}
			this.costTable.Reposition();
		}
		public void init(string textureName, int amount, string desc, string subText = "")
		{
			Texture icon = SingletonMB<ResourceManager>.Instance.GetIcon(textureName);
			if (icon != null)
			{
				this.costIcon.mainTexture = icon;
			}
			this.costLabel.text = string.Format("{0}", amount.ToString("n0", Utility.GetCultureInfo()));
			base.setDesc(desc);
			if (!string.IsNullOrEmpty(subText))
			{
				this.subLabel.gameObject.SetActive(true);
				this.subLabel.text = subText;
			}
			else
			{
				this.subLabel.gameObject.SetActive(false);
			}
			this.costTable.Reposition();
		}
		public void SetCostTextColor(Color color)
		{
			this.costLabel.color = color;
		}
		public void SetWarning(string warningDesc, bool active = true)
		{
			this.warning.SetActive(active);
			UIWidget component = this.objectDesc.GetComponent<UIWidget>();
			// With the warning hidden, the description sits at y 57 with height 200; showing the
			// warning moves it to y 87 and shrinks it to 111.
			if (!active)
			{
				this.objectDesc.transform.SetLocalPositionY(57f);
				component.height = 200;
			}
			else
			{
				this.objectDesc.transform.SetLocalPositionY(87f);
				component.height = 111;
				UILabel warningLabel = this.warning.GetComponentInChildren<UILabel>(true);
				UISprite warningIcon = this.warning.GetComponentInChildren<UISprite>(true);
				// The warning icon is hidden here, so only the label text is shown.
				warningIcon.gameObject.SetActive(false);
				warningLabel.text = warningDesc;
				float iconOffsetX = (warningLabel.printedSize.x + (float)warningIcon.width + 10f) / 2f;
				float halfSpacingY = (float)warningLabel.spacingY / 2f;
			}
		}
	}
}
