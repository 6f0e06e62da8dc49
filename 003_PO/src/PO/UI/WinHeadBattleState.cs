/*
 * Head battle state window: holds the point and rank widgets plus the roots where minimap
 * characters and head HP bars are created. Awake prepares the rank widget, the close button closes
 * the window, and a finished close tells HeadBattle logic that the state window is gone.
 */
using PO.Logic;
using UnityEngine;

namespace PO.UI
{
	public class WinHeadBattleState : WindowBase
	{
		[SerializeField] private WigHeadBattle_State_Info		_wigStateInfo;
		[SerializeField] private WigHeadBattle_State_RankInfo	_wigRankInfo;
		[SerializeField] private GameObject						_closeButton;
		[SerializeField] private GameObject						_minimapRoot;		// 캐릭터(미니맵) 생성될 루트
		[SerializeField] private GameObject						_headHPBarRoot;

		public WinHeadBattleState()
			: base(WinID.HeadBattleState, UpdateType.None)
		{
		}
		protected override void Awake()
		{
			base.Awake();

			_wigRankInfo.Init( 10 );
		}
		protected override void Start()
		{
			base.Start();

			// 바인딩
			ButtonHandler.Click( _closeButton, e => { Close( false ); } );
		}
		public Transform GetMinimapRootTransform()
		{
			return _minimapRoot.transform;
		}
		public Transform GetHeadHPBarRootTransform()
		{
			return _headHPBarRoot.transform;
		}
		public void Refresh()
		{
		}
		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
			// HeadBattle logic is notified only after the base close has completed.
			HeadBattle.CloseStateWindow();
		}
		void OnTouchHeroInfo( int idx, string name )
		{
			// Tapping your own hero does nothing; any other hero opens its menu with the index
			// widened to long.
			if( Singleton<Account>.Instance.CurrentHeroData.HIDX == idx )
			{
				return;
			}
			RefreshUI.OtherHeroMenu( (long)idx, name );
		}
	}
}
