using System.Collections.Generic;
using PO;
using UnityEngine;

// 채팅 채널 선택 메시지 박스

namespace PO.UI
{
	/// <summary>
	/// Chat channel picker that keeps exactly one of its serialized check buttons marked.
	/// </summary>
	public class MessageBoxChatChannelSelect : MessageBox
	{
		[SerializeField] List< CheckButtonInfo > _checkButtonInfos;

		private CheckButtonInfo _selectedCheckButton;

		/// <summary>
		/// 초기화
		/// </summary>
		public void Init()
		{
			for ( var i = 0; i < _checkButtonInfos.Count; i++ )
			{
				var index = i;
				ButtonHandler.Click( _checkButtonInfos[i].button, e =>
				{
					this._SelecteCheckButton( index );
				} );
			}

			// The first entry is selected by default, so the list must not be empty.
			_SelecteCheckButton( 0 );
		}

		/// <summary>
		/// 체크 버튼 선택
		/// </summary>
		/// <param name="selectedIndex"></param>
		private void _SelecteCheckButton( int selectedIndex )
		{
			_selectedCheckButton = _checkButtonInfos[selectedIndex];
			for ( var i = 0; i < _checkButtonInfos.Count; i++ )
			{
				_checkButtonInfos[i].selected.SetActive( i == selectedIndex );
			}
		}

		/// <summary>
		/// 채팅 메시지 타입 리턴
		/// </summary>
		public ChatMsgType ChatMegType
		{
			get
			{
				// Before Init runs, the channel defaults to ALLIANCE.
				if ( _selectedCheckButton == null )
				{
					return ChatMsgType.ALLIANCE;
				}

				return _selectedCheckButton.msgType;
			}
		}

		/// <summary>
		/// 체크버튼 정보
		/// </summary>
		[System.Serializable]
		class CheckButtonInfo
		{
			public ChatMsgType msgType;
			public GameObject button;
			public GameObject selected;
		}
	}
}
