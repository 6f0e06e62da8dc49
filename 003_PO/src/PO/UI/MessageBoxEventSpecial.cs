/*
 * A message box whose icon, icon background, item name and two descriptions are each set by the
 * caller through separate setters, and which hands its top and bottom widgets to the caller.
 */
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxEventSpecial : MessageBox
	{
		#region SerializedField
		[SerializeField] private UITexture _goodsIcon;
		[SerializeField] private UISprite _icon_back;
		[SerializeField] private UILabel _item_name;
		[SerializeField] private UILabel _desc_main;
		[SerializeField] private UILabel _desc_sub;
		[SerializeField] private UIWidget _botton_widget;
		[SerializeField] private UIWidget _top_widget;
		#endregion SerializedField

		#region Public Method
		public void SetIcon(string icon)
		{
			// The texture is fetched by name from ResourceManager.
			Texture2D icon_tex = SingletonMB<ResourceManager>.Instance.GetIcon(icon);
			_goodsIcon.mainTexture = icon_tex;
		}
		public void SetIconBack(string icon_back)
		{
			// The name must match a sprite in the atlas this UISprite uses.
			_icon_back.spriteName = icon_back;
		}
		public void SetItemName(string item_name)
		{
			_item_name.text = item_name;
		}
		public void SetMainDesc(string desc)
		{
			// The main description label is enabled here, so the text that is set is drawn.
			_desc_main.enabled = true;
			_desc_main.text = desc;
		}
        public void SetSubDesc(string desc)
		{
			_desc_sub.text = desc;
		}
		public UIWidget GetBottomWidget()
		{
			return _botton_widget;
		}

		public UIWidget GetTopWidget()
		{
			return _top_widget;
		}
		#endregion Public Method
	}
}
