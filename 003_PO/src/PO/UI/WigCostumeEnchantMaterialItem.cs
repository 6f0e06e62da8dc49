/*
 * Shows one enchant material slot: the item icon, an owned/needed count that is tinted when short,
 * a grade frame and a selection mark. SetData enables the slot's own ButtonHandler and
 * SetEmptyData disables it. The plus button forwards its handler's Index to the single callback
 * stored by SetSlotSelectCallBack.
 */
using System;
using UnityEngine;

namespace PO.UI
{
	class WigCostumeEnchantMaterialItem : Widget
	{
		[SerializeField] private UITexture _imgItemIcon;
		[SerializeField] private UILabel _lblCount;
		[SerializeField] private GameObject _plusButton;
		[SerializeField] private UISprite _gradeIcon;
		[SerializeField] private UISprite _selectedMark;

		private ButtonHandler _button_handler;

		private Action<int> _onSelectCostumeMaterialSlotCallback;

		public WigCostumeEnchantMaterialItem() : base(PO.UpdateType.None)
		{
		}


		protected override void Awake()
		{
			base.Awake();

			// Expects a ButtonHandler on the same object; SetData and SetEmptyData skip it if it
			// is absent.
			_button_handler = this.gameObject.GetComponent<ButtonHandler>();
			_button_handler.UseOffset = false;

			ButtonHandler.Click(_plusButton, _click);
		}

		public void SetData( string iconName, int currCount, int requirCount, int grade )
		{
			_imgItemIcon.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
			_imgItemIcon.gameObject.SetActive(true);

			string strCount = string.Empty;
			// Example: 1 owned of 3 needed shows the 1 in the tint colour, followed by /3.
			if(currCount < requirCount)
			{
				strCount = "[FE5D5D]{0}[-]/{1}";
			}
			else
			{
				strCount = "{0}/{1}";
			}

			// Every refill clears the selection mark.
			DeSelect();

			_lblCount.text = string.Format(strCount, currCount, requirCount);

			if(_gradeIcon != null)
			{
				string spriteName = string.Format("window_slot_{0}", grade);
				_gradeIcon.spriteName = spriteName;
			}

			if(_button_handler != null)
			{
				_button_handler.IsEnabled = true;
			}
		}

		public void SetEmptyData()
		{
			_imgItemIcon.gameObject.SetActive(false);
			_lblCount.text = string.Empty;

			DeSelect();

			if(_gradeIcon != null)
			{
				// Empty slots use the grade 0 frame.
				string spriteName = string.Format("window_slot_{0}", 0);
				_gradeIcon.spriteName = spriteName;
			}

			if(_button_handler != null)
			{
				// Disabled so that empty slots take no touches.
				_button_handler.IsEnabled = false;
			}
		}

		public void DeSelect()
		{
			if(_selectedMark != null)
			{
				_selectedMark.enabled = false;
			}
		}

		public void Select()
		{
			if(_selectedMark != null)
			{
				_selectedMark.enabled = true;
			}
		}

		public void SetSlotSelectCallBack(Action<int> p_callback)
		{
			// Only the first callback is kept, and later calls are ignored.
			if(_onSelectCostumeMaterialSlotCallback == null)
			{
				_onSelectCostumeMaterialSlotCallback = p_callback;
			}
		}

		private void _click(ButtonHandler p_button_handler)
		{
			if(_onSelectCostumeMaterialSlotCallback != null)
			{
				_onSelectCostumeMaterialSlotCallback(p_button_handler.Index);
			}
		}
	}
}
