/*
 * Runs a top-left HUD widget with up to four optional buttons (event, one-day mission, news, ad
 * reward), each with a matching badge, all assigned in the Inspector. Awake binds each assigned
 * button's click to opening its window, sets the one-day button's initial visibility, requests the
 * news status to set the news badge, and hands SetAdRewardBtn to PO.Logic.AdReward.SetChoiceAdBtn.
 * The public badge setters let other code update badges, and each does nothing when its badge
 * field is unassigned.
 */
using UnityEngine;
using System;
using ZENMERO;

namespace PO.UI
{
	public class WigLeftTopField : PO.UI.Widget
	{
		public WigLeftTopField() : base(PO.UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			if (_buttonEventMission != null)
			{
				ButtonHandler.Click(_buttonEventMission, (ButtonHandler v) =>
				{
					_clickEventWindow();
				}).UseOffset = false;
			}

			if (_buttonOnedayMission != null)
			{
				ButtonHandler.Click(_buttonOnedayMission, (ButtonHandler e) =>
				{
					_clickOnedayMission();
				});
				// The one-day button's visibility is set once here from the achievement state;
				// nothing else in this class changes it afterwards.
				_buttonOnedayMission.SetActive(PO.Logic.Achievement.IsOpenOnedayMission());
			}

			if (_buttonHiveNews != null){

				ButtonHandler.Click(_buttonHiveNews, (e) =>
				{
					_clickHiveNews();
				});
			}

			if(_buttonAdReward != null){
				ButtonHandler.Click(_buttonAdReward, e => {
					_clickAdReward();
				});

			}

			// Runs even when the news button is unassigned; a true result shows the New badge and
			// false hides it, and setHiveNewsBadge ignores a missing badge.
			HivePromotion.checkNews( (flag) => {
				setHiveNewsBadge( flag ? BadgeState.New : BadgeState.Hide );
			});

			PO.Logic.AdReward.SetChoiceAdBtn(SetAdRewardBtn);
		
			//hive 프로모션 컨텐츠 숨기기
			var isHiveContentOn = Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_Announcement_Button);
			// Skipped when _buttonHiveNews is null, like the null-guarded click binding above.
			// The news button's visibility is decided here by the content-hide config, after the
			// checkNews request has been sent.
			if (_buttonHiveNews != null)
			{
				_buttonHiveNews.SetActive(isHiveContentOn);
			}
		}





		/// <summary>
		/// Dungeon maps give the value 5 without a table lookup; any other map takes its Type from
		/// the map table entry for the current ResourceID.
		/// </summary>
		private PParam3.PParamData_One.MapType _getCurrentMapType()
		{
			var mapType = 0;
			var current = SingletonMB<World>.Instance.CurrentMapInfo;
			if (current.MapType == MapType.Dungeon)
			{
				mapType = 5;
			}
			else
			{
				mapType = PParam.Instance.GetData_Map(current.ResourceID).Type;
			}

			return (PParam3.PParamData_One.MapType)mapType;
		}


		/// <summary>
		/// Takes a ButtonHandler so it fits the click-callback signature; the touched button itself
		/// is not read.
		/// </summary>
		private void OpenPartySetting(ButtonHandler touchedBtn)
		{
			var window = SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.PartySetting) as WinPartySetting;
			window.Open(WinID.NONE, true, 0, false);
		}


		private void _clickHiveNews () {
			// On success the news window object is shown and the badge is cleared; the second
			// callback hides that object and resets both WebviewManager callbacks to null.
			HivePromotion.showNews( (success) => {
				if ( success ) {
					_setNewsWindow( true );
					setHiveNewsBadge( BadgeState.Hide );
				}

			} , () => {
				_setNewsWindow( false );
				WebviewManager.OpenCallback = null;
				WebviewManager.CloseCallback = null;
			});
		}
		private void _setNewsWindow ( bool isOpen ) {
			_objNewsWindow.SetActive( isOpen );
		}



		private void _clickOnedayMission()
		{
			// When the one-day content is not open, the click returns without opening the window.
			if (!Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Oneday, true))
			{
				return;
			}

			SingletonMB<World>.Instance.getMainUI().GetWindow<WinOnedayMission>(WinID.OnedayMission).Open(WinID.NONE, true, 0, false);
		}
		private void _clickEventWindow()
		{
			SingletonMB<World>.Instance.getMainUI().GetWindow<WinEvent>(WinID.Event).Open(WinID.NONE, true, 0, false);
		}

		private void _clickAdReward()
		{
			SingletonMB<World>.Instance.getMainUI().GetWindow<WinAdReward>(WinID.AdReward).Open(WinID.NONE, true, 0, false);
		}

		public void SetAdRewardBtn(bool on_off){
			if (_buttonAdReward == null)
			{
				return;
			}
			_buttonAdReward.SetActive(on_off);
		}

		public void SetOnedayBadge(bool active)
		{
			if (_badgeOnedayMission == null)
			{
				return;
			}
			// true maps to New and false to Hide, so callers can only show or clear this badge.
			BadgeState state = active ? BadgeState.New : BadgeState.Hide;
			_badgeOnedayMission.SetBadge(state);
		}
		public void SetEventBadge(BadgeState state)
		{
			if (_badgeEventMission == null)
			{
				return;
			}
			_badgeEventMission.SetBadge(state);
		}
		public void setHiveNewsBadge(BadgeState state)
		{
			if (_badgeHiveNews == null)
			{
				return;
			}
			_badgeHiveNews.SetBadge(state);
		}

		public void setAdRewardBadge(BadgeState state)
		{
			if (_badgeAdReward == null)
			{
				return;
			}
			_badgeAdReward.SetBadge(state);
		}

		[SerializeField]
		private GameObject _buttonOnedayMission;

		[SerializeField]
		private GameObject _buttonEventMission;

		[SerializeField]
		private GameObject _buttonHiveNews;

		[SerializeField]
		private GameObject _buttonAdReward;

		[SerializeField]
		private BadgeItem _badgeOnedayMission;

		[SerializeField]
		private BadgeItem _badgeEventMission;

		[SerializeField]
		private BadgeItem _badgeHiveNews;

		[SerializeField]
		private BadgeItem _badgeAdReward;

		[SerializeField]
		private GameObject _objNewsWindow;
	}
}
