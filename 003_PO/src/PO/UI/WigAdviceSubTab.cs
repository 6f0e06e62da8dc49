using PParam3;
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// One advice entry row under a type header. WinAdvice reads AdviceID to load its contents, and
	/// Select swaps the background sprite to mark it.
	/// </summary>
	public class WigAdviceSubTab : Widget
	{
		[SerializeField]
		private UILabel _labelTitle;
		[SerializeField]
		private UISprite _spriteTab;

		public PParamData_One._ID_Advice AdviceID { get; set; }

		public WigAdviceSubTab() : base(UpdateType.None)
		{ }

		public void Init(string title)
		{
			_labelTitle.text = title;
		}

		public void Select(bool select = true)
		{
			if (select)
				_spriteTab.spriteName = "window_select_2";
			else
				_spriteTab.spriteName = "button_tap_4";
		}
	}
}
