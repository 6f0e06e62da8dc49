/*
 * Displays the options window with six tabs. Each tab button sets _currentTab through _selctTab,
 * and Refresh then updates the content for that tab. The Graphic, Sound, Push and Game tabs all
 * reuse _wigOptions, loaded with their own option category and row spacing. The Language and
 * Account tabs refresh their own widgets instead. On each open, the window requests remote push
 * info, sets the tab toggles to the remembered tab and refreshes; since _currentTab is a field,
 * the last chosen tab carries over between openings.
 */
using UnityEngine;
using PO;
using PO.Logic;
using PO.UI;
using PParam3;

namespace PO.UI
{
	public class WinOptions : WindowBase
	{
		[SerializeField]
		private GameObject _tabGraphic;

		[SerializeField]
		private GameObject _tabSound;

		[SerializeField]
		private GameObject _tabPush;

		[SerializeField]
		private GameObject _tabGame;

		[SerializeField]
		private GameObject _tabLanguage;

		[SerializeField]
		private GameObject _tabAccount;

		[SerializeField]
		private WigOptions _wigOptions;

		[SerializeField]
		private WigLanguageOptions _wigLanguage;

		[SerializeField]
		private WigAccountOptions _wigAccount;

		[SerializeField]
		private GameObject _line;

		/// <summary>
		/// Refresh passes these same values as the literals 8, 20 and 205 rather than through the
		/// constants.
		/// </summary>
		private const int TABLE_PADDING_Y = 8;

		private const int TABLE_PADDING_Y_SOUND = 20;

		private const float TABLE_POSITION_Y = 205f;

		/// <summary>
		/// Account is the tab shown on first opening; later openings keep the last selected tab.
		/// </summary>
		private WinOptions.TabType _currentTab = WinOptions.TabType.Account;

		public enum TabType
		{
			Graphic,
			Sound,
			Push,
			Game,
			Language,
			Account
		}

		public WinOptions() : base(WinID.Options, UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._tabGraphic, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Graphic);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(this._tabSound, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Sound);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(this._tabPush, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Push);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(this._tabGame, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Game);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(this._tabLanguage, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Language);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(this._tabAccount, delegate(ButtonHandler e)
			{
				this._selctTab(WinOptions.TabType.Account);
			}).UseTab(null, "SpriteDecoActive", "LabelButton");
			// Only the shared option widget is switched on here.
			this._wigOptions.gameObject.SetActive(true);
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();
			HiveNotifications.GetRemotePushInfo();
			this._open();
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();
		}

		private void _selctTab(WinOptions.TabType tab)
		{
			// Tapping the tab that is already active does not rebuild its content.
			if (this._currentTab == tab)
			{
				return;
			}
			this._currentTab = tab;
			this.Refresh();
		}

		private void _open()
		{
			// Each toggle is turned on only for the remembered tab, so the visible tab state
			// matches _currentTab before Refresh runs.
			this._tabGraphic.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Graphic, true);
			this._tabSound.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Sound, true);
			this._tabPush.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Push, true);
			this._tabGame.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Game, true);
			this._tabLanguage.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Language, true);
			this._tabAccount.GetComponent<UIToggle>().Set(this._currentTab == WinOptions.TabType.Account, true);
			// _selctTab refreshes only when the tab changes, so opening calls Refresh directly to
			// reload the current tab.
			this.Refresh();
		}

		public void Refresh()
		{
			switch (this._currentTab)
			{
			case WinOptions.TabType.Graphic:
				// Graphic uses 8 as the spacing and is the only tab that shows the divider line.
				this._wigOptions.SetGrid(8f, 205f);
				this._wigOptions.SetList(PParamData_One.GameOptionCategory.Graphic);
				this._line.SetActive(true);
				return;
			case WinOptions.TabType.Sound:
				// Sound uses the wider spacing of 20.
				this._wigOptions.SetGrid(20f, 205f);
				this._wigOptions.SetList(PParamData_One.GameOptionCategory.Sound);
				this._line.SetActive(false);
				return;
			case WinOptions.TabType.Push:
				this._wigOptions.SetGrid(8f, 205f);
				this._wigOptions.SetList(PParamData_One.GameOptionCategory.Push);
				this._line.SetActive(false);
				return;
			case WinOptions.TabType.Game:
				this._wigOptions.SetGrid(8f, 205f);
				this._wigOptions.SetList(PParamData_One.GameOptionCategory.Game);
				this._line.SetActive(false);
				return;
			case WinOptions.TabType.Language:
				// Language leaves _line as it was, so the line keeps the visibility set by the
				// previous tab.
				this._wigLanguage.Refresh();
				return;
			case WinOptions.TabType.Account:
				this._wigAccount.Refresh();
				this._line.SetActive(false);
				break;
			default:
				return;
			}
		}
	}
}
