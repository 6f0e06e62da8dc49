/*
 * Collapsible panel that lists a wing's equip stats in a fixed set of EquipWingStatItem rows. The
 * button toggles between Open, where the stat group sits at its rest position, and Close, where it
 * is moved up by MoveHeight, using a position tween. While a tween runs, the button is disabled
 * and clicks are ignored. Opening the window brings a closed panel back to Open without animation.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigWingEquipEffectInfo : Widget
	{
		public enum State
		{
			Open = 0,
			Close = 1,
		}

		[SerializeField]
		private List<EquipWingStatItem> _statItem;

		[SerializeField]
		private GameObject _statGridGroup;

		[SerializeField]
		private UISprite _openBtn;
		private ButtonHandler _openBtnHandler;

		private TweenPosition _tweenPos;

		private State _state;
		private bool _isChanging;

		private const float MoveDuration = 0.3f;
		private const float MoveHeight = 250f;

		/// <summary>
		/// This delegate is static and is read when SetStatList runs, so rows keep whichever
		/// delegate was set at that moment.
		/// </summary>
		public static System.Action<int, Vector3> OnClickEquipStatItem;

		public WigWingEquipEffectInfo() : base(PO.UpdateType.None) { }

		protected override void Awake()
		{
			base.Awake();

			// A zero-duration tween places the group at the open position at once.
			_tweenPos = TweenPosition.Begin(_statGridGroup, 0, Vector3.zero);
			_openBtnHandler = ButtonHandler.Click(_openBtn.gameObject, _onClickBtn);
		}
		
		public void SetEnable(bool enable)
		{
			gameObject.SetActive(enable);
		}

		public void SetStatList(List<WingStatInfo_Equip> statList)
		{
			// With more stats than rows, nothing is updated and the rows keep their old content.
			// Otherwise, for example, 3 stats with 5 rows fill rows 0–2 and hide rows 3–4.
			if (_statItem.Count < statList.Count)
			{
				return;
			}

			for (int i = 0; i < _statItem.Count; ++i)
			{
				if (i < statList.Count)
				{
					_statItem[i].SetStat(statList[i], OnClickEquipStatItem);
					_statItem[i].gameObject.SetActive(true);
				}
				else
				{
					_statItem[i].gameObject.SetActive(false);
				}
			}
		}

		private void _onClickBtn(ButtonHandler btnHandler)
		{
			if (_isChanging)
			{
				return;
			}

			if (_state == State.Open)
			{
				_close();
			}
			else
			{
				_open();
			}
		}

		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			if (_state == State.Close)
			{
				_open(true);
			}
		}

		private void _open(bool immediately = false)
		{
			if (_state == State.Open)
			{
				return;
			}
			_state = State.Open;

			_openBtn.spriteName = "icon_movemark_2";

			_isChanging = true;
			_openBtnHandler.enabled = false;

			float duration = MoveDuration;
			if (immediately)
			{
				duration = 0;
			}
			_tweenPos = TweenPosition.Begin(_statGridGroup, duration, Vector3.up * MoveHeight);
			// The later Begin call on the same object sets the tween's final target, so the group
			// ends at the open position.
			_tweenPos = TweenPosition.Begin(_statGridGroup, duration, Vector3.zero);

			if (immediately)
			{
				_isChanging = false;
				_openBtnHandler.enabled = true;
				return;
			}
			// The button is re-enabled only when the tween's onFinished fires; the immediate path
			// does this at once because no animation runs.
			_tweenPos.onFinished.Add(new EventDelegate(
				delegate ()
				{
					_isChanging = false;
					_openBtnHandler.enabled = true;
				}));
		}

		private void _close(bool immediately = false)
		{
			if (_state == State.Close)
			{
				return;
			}
			_state = State.Close;

			_openBtn.spriteName = "icon_movemark_3";

			_isChanging = true;
			_openBtnHandler.enabled = false;

			float duration = MoveDuration;
			if (immediately)
			{
				duration = 0;
			}
			_tweenPos = TweenPosition.Begin(_statGridGroup, duration, Vector3.zero);
			_tweenPos = TweenPosition.Begin(_statGridGroup, duration, Vector3.up * MoveHeight);
			if (immediately)
            {
                _isChanging = false;
                _openBtnHandler.enabled = true;
                return;
            }
            _tweenPos.onFinished.Add(new EventDelegate(
				delegate ()
				{
					_isChanging = false;
					_openBtnHandler.enabled = true;
				}));
		}
	}
}
