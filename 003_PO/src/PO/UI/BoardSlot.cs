/*
 * Keeps one board cell's grid position, its drag info and its lock state for the UI. The lock flag
 * and the lock object's visibility are changed together in SetLockState, so they stay in step.
 */
using System;
using Unity.Collections;
using UnityEngine;

namespace PO.UI
{
	// global board_slot
	public class BoardSlot : MonoBehaviour
	{
		/// <summary>
		/// Shown in the inspector but written only by SetXY, and read back through GetX and GetY.
		/// </summary>
		[SerializeField, ReadOnly]
		private Int32	X		/**< 게시판 슬롯의 X 인덱스 */;

		[SerializeField, ReadOnly]
		private Int32	Y		/**< 게시판 슬롯의 Y 인덱스 */;

		[SerializeField]
		private UISprite		_cover			/**< 커버 이미지 */;
		[SerializeField]
		private GameObject		_lock_obj		/**< 잠금상태 오브젝트 */;
		[SerializeField]
		private UILabel			_debug_label	/**< 디버깅용 라벨 */;

		private ButtonHandler		_button_handler		= null	/**< 버튼 핸들러 */;

		private DragUIBaseInfo		_drag_ui_info		/**< 드래그 정보 */;
		private Boolean				_isLocked			= false;

		/// <summary>
		/// Read-only: SetLockState is the only writer of the flag, so callers can't desync it from
		/// the lock object.
		/// </summary>
		public  Boolean				LockState
		{
			get { return _isLocked; }
		}


		private void Awake()
		{
			_button_handler = GetComponent<ButtonHandler>();
			_button_handler.UseOffset = false;
		}

		private void Start()
		{
			// Blanks the inspector-set label text when the slot first starts.
			_debug_label.text = string.Empty;
		}

		public void SetXY( Int32 x, Int32 y )
		{
			X = x;
			Y = y;
		}

		public Int32 GetX()
		{
			return X;
		}

		public Int32 GetY()
		{
			return Y;
		}

		public void SetDrgInfo( DragUIBaseInfo info )
		{
			_drag_ui_info = info;
		}

		public DragUIBaseInfo GetDragInfo()
		{
			return _drag_ui_info;
		}

		public void SetDebugText( string str )
		{
		}

		public void SetLockState( Boolean isLock )
		{
			_isLocked		= isLock;
			_lock_obj.SetActive( _isLocked );
		}
	}
}
