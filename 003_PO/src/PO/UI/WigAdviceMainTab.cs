using PParam3;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// Header tab for one advice type, showing its title and icon. The arrow sprite's name is the
	/// tab's only expand state: Select sets it outright, and Toggle flips it by reading it back.
	/// </summary>
	public class WigAdviceMainTab : Widget
	{
		[SerializeField]
		private UILabel _labelTitle;
		[SerializeField]
		private UISprite _spriteArrow;
        [SerializeField]
        private UISprite _spriteTabIcon;

		public PParamData_One._ID_AdviceType AdviceTypeID { get; set; }

		public WigAdviceMainTab() : base(UpdateType.None)
		{ }

		public void Init(string title, string iconName)
		{
            _labelTitle.text = title;
            _spriteTabIcon.spriteName = iconName;
		}

		public void Select(bool select = true)
		{
			if (select)
				_spriteArrow.spriteName = "icon_movemark_3";
			else
				_spriteArrow.spriteName = "icon_movemark_2";
		}

		public void Toggle()
		{
			// Any name other than the "_3" sprite, including the initial one, toggles to "_3".
			if (_spriteArrow.spriteName.Equals("icon_movemark_3"))
				_spriteArrow.spriteName = "icon_movemark_2";
			else
				_spriteArrow.spriteName = "icon_movemark_3";	
		}
	}
}
