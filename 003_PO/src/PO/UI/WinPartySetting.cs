/*
 * Edits the party's settings: a comment, a minimum acceptable level entered through an on-screen
 * keypad, whether applications are accepted, and a map-type filter. OnOpenWindow copies the
 * current party info into the controls. The keypad and filter handlers then change only the local
 * fields and labels. OK checks the comment for bad words, then writes the fields back to the party
 * info and sends a settings request if any of them differs. Awake wires every button once; the
 * keypad responds only after the level area is touched, and closing turns that mode off again.
 */
using UnityEngine;
using PO.Logic;
using PParam3;

namespace PO.UI
{
	public class WinPartySetting : WindowBase
	{
		/// <summary>
		/// Loaded from the party info in OnOpenWindow and then changed by _OnTouchFilterKindButton.
		/// </summary>
		private WinPartyFind.FilterType _selectFilterType;
		public WinPartySetting() : base(WinID.PartySetting, PO.UpdateType.None)
		{
		}

		/// <summary>
		/// Drives the two check marks; _changeApplication is the only method that sets it, and it
		/// keeps both checks in step with the value.
		/// </summary>
		bool                    _receiveApplicant = true;

		[SerializeField]
		UIInput                 _inputComment;		//	コメントエリア
		[SerializeField]
		GameObject              _objInput;			//	入力エリア
		[SerializeField]
		UISprite                _spriteBackground;	//	入力背景
		[SerializeField]
		UILabel                 _labelLevel;		//	入力

		[SerializeField]
		GameObject              _applicantOK;		//	許可
		[SerializeField]
		GameObject              _applicantNO;		//	不可
		[SerializeField]
		GameObject              _okCheck;			//	チェック
		[SerializeField]
		GameObject              _noCheck;			//	チェック
		[SerializeField]
		GameObject              _buttonOK;			//	OKボタン
		[SerializeField]
		GameObject              _buttonCancel;		//	キャンセルボタン

		//	入力部分
		private const int       MAX = 100;			//	最大レベル
		/// <summary>
		/// Every path that writes the level label clamps it to MIN..MAX, except backspace, which
		/// can leave it empty; OK turns an empty label into MIN.
		/// </summary>
		private const int       MIN = 1;			//	最低レベル
		/// <summary>
		/// Set only by touching the level area and cleared on close; every keypad handler returns
		/// at once while it is false.
		/// </summary>
		bool                    _isInputEnabled;	//	入力を受け付け中か？

		/// <summary>
		/// Found by child name in Awake; the part of the name after "Button_" is also what
		/// _OnTouchNumberButton parses as the digits to append.
		/// </summary>
		GameObject              _objBtnNumber1;		//	数字ボタン1
		GameObject              _objBtnNumber2;		//	数字ボタン2
		GameObject              _objBtnNumber3;		//	数字ボタン3
		GameObject              _objBtnNumber4;		//	数字ボタン4
		GameObject              _objBtnNumber5;		//	数字ボタン5
		GameObject              _objBtnNumber6;		//	数字ボタン6
		GameObject              _objBtnNumber7;		//	数字ボタン7
		GameObject              _objBtnNumber8;		//	数字ボタン8
		GameObject              _objBtnNumber9;		//	数字ボタン9
		GameObject              _objBtnNumber0;		//	数字ボタン0
		GameObject              _objBtnNumber00;	//	数字ボタン00
		GameObject              _objBtnNumber000;	//	数字ボタン000
		GameObject              _objBtnBackSpace;	//	バックスペースボタン
		GameObject              _objBtnMax;			//	最大ボタン
		GameObject              _objBtnMin;			//	最小ボタン

		//	種類ボタン
		[SerializeField]		ControllerFilterButton		_controller_Filter;

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(_buttonOK,     _OnTouchOK);
			ButtonHandler.Click(_buttonCancel, _OnTouchCancel);
			ButtonHandler.Click(_applicantOK, (v) => { _changeApplication( true ); }).UseOffset = false;
			ButtonHandler.Click(_applicantNO, (v) => { _changeApplication( false ); }).UseOffset = false;
			ButtonHandler.Click(_objInput, _OnTouchLevelInput).UseOffset = false;
			ButtonHandler.Click(_inputComment.gameObject, _OnTouchEdit).UseOffset = false;

			// Syncs the check marks with the default of true before any party info has been read.
			_changeApplication(_receiveApplicant);

			//	入力ボタン
			_objBtnNumber1   = Utility.findChild( gameObject, "Button_1",   true, false );
			_objBtnNumber2   = Utility.findChild( gameObject, "Button_2",   true, false );
			_objBtnNumber3   = Utility.findChild( gameObject, "Button_3",   true, false );
			_objBtnNumber4   = Utility.findChild( gameObject, "Button_4",   true, false );
			_objBtnNumber5   = Utility.findChild( gameObject, "Button_5",   true, false );
			_objBtnNumber6   = Utility.findChild( gameObject, "Button_6",   true, false );
			_objBtnNumber7   = Utility.findChild( gameObject, "Button_7",   true, false );
			_objBtnNumber8   = Utility.findChild( gameObject, "Button_8",   true, false );
			_objBtnNumber9   = Utility.findChild( gameObject, "Button_9",   true, false );
			_objBtnNumber0   = Utility.findChild( gameObject, "Button_0",   true, false );
			_objBtnNumber00  = Utility.findChild( gameObject, "Button_00",  true, false );
			_objBtnNumber000 = Utility.findChild( gameObject, "Button_000", true, false );
			_objBtnBackSpace = Utility.findChild( gameObject, "Button_Back",true, false );
			_objBtnMax       = Utility.findChild( gameObject, "Button_Max", true, false );
			_objBtnMin       = Utility.findChild( gameObject, "Button_Min", true, false );

			ButtonHandler.Click( _objBtnNumber1,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber2,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber3,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber4,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber5,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber6,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber7,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber8,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber9,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber0,   _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber00,  _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnNumber000, _OnTouchNumberButton );
			ButtonHandler.Click( _objBtnBackSpace, _OnTouchBackSpace );
			ButtonHandler.Click( _objBtnMax,       _OnTouchMax );
			ButtonHandler.Click( _objBtnMin,       _OnTouchMin );

			// Normal and Raid are the two filter choices offered; the ids registered here are the
			// FilterType values later stored in _selectFilterType.
			if (_controller_Filter != null)
			{
				//	フィルター初期化
				_controller_Filter.AddFilterButton((int)WinPartyFind.FilterType.Normal, PParamData_One._ID_TextTable.T_WINDOW_PARTYFIND_FILTER_AROUND, _OnTouchFilterKindButton);
				_controller_Filter.AddFilterButton((int)WinPartyFind.FilterType.Raid, PParamData_One._ID_TextTable.T_WINDOW_PARTYFIND_FILTER_RAID, _OnTouchFilterKindButton);
				_controller_Filter.SetDisplayFilter((int)WinPartyFind.FilterType.Normal);
				_controller_Filter.SetFilterDirection(ControllerFilterButton.Direction.DOWN);
			}
		}

		protected override void OnOpenWindow()
		{
			base.OnOpenWindow();

			//	パーティ情報取得
			Shared.PartyInfoBase info = Account.Instance.PartyDataContainer.GetPartyInfoBase();

			//	コメント
			_inputComment.value = info.PartyComment;

			// The stored level is parsed through short and clamped only for display, so a stored 0
			// shows as 1 and a stored 250 as 100.
			int input_level = (int)short.Parse(info.AcceptableLevel.ToString());
			_labelLevel.text = Mathf.Min(MAX, Mathf.Max(MIN, input_level)).ToString();
			// EnableApply is numeric: any nonzero value reads as true, and OK writes it back as 1
			// or 0.
			_receiveApplicant = System.Convert.ToBoolean(info.EnableApply);

			//	募集種別フィルター
			_selectFilterType = (WinPartyFind.FilterType)info.MapType;
			if (_controller_Filter != null)
			{
				_controller_Filter.SetDisplayFilter(info.MapType);
                // 基本的には表示させない
                _controller_Filter.SetActive_FilterButtons(false);
            }

			//	公開設定
			_changeApplication(_receiveApplicant);
		}

		protected override void OnCloseWindow()
		{
			base.OnCloseWindow();
			_isInputEnabled = false;
			// Restores the unselected background that _OnTouchLevelInput swapped in, so the next
			// open starts outside keypad mode.
			_spriteBackground.spriteName = "window_08";	//	ハードコード

			if (_controller_Filter != null)
				_controller_Filter.SetActive_FilterButtons(false);
		}

		//	コメント編集
		void _OnTouchEdit( ButtonHandler touched )
		{
			_inputComment.isSelected = true;
		}

		//	レベル入力（モードチェンジ１）
		void _OnTouchLevelInput( ButtonHandler touched )
		{
			_isInputEnabled = true;
			_spriteBackground.spriteName = "window_select_1"; //	ハードコード
		}

		//	募集チェック
		void _changeApplication( bool application )
		{
			_receiveApplicant = application;
			_okCheck.SetActive( application );
			_noCheck.SetActive( ! application );
		}

		//	OK確定
		void _OnTouchOK( ButtonHandler touched )
		{
			//	不正文字チェック
			string badWord = null;
			// On a bad word the message box is shown and the method returns before Close, so the
			// window stays open for editing.
			if (Utility.CheckBadWords( _inputComment.value, false, out badWord))
			{
				//	不正文字あり
				string title = StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_NOTICE );
				string body  = StringTable.GetString( PParamData_One._ID_TextTable.T_PARTY_COMMENT_CONTAIN_BADWORD );
				SingletonMB<MessageBoxManager>.Instance.Show(
					title,
					body,
					eMessageBox.OK,
					"SndUI_Popup_01",
					6,
					true,
					980
				);
				return;
			}
			else
			{
				//	話しかけて、パーティ情報更新
				Shared.PartyInfoBase info = Account.Instance.PartyDataContainer.GetPartyInfoBase();
				// The info is overwritten and a request sent only when at least one of the four
				// values differs; otherwise the window just closes. An empty level label always
				// counts as different, since a stored number never prints as empty.
				if (_inputComment.value != info.PartyComment ||
				    _labelLevel.text    != info.AcceptableLevel.ToString() ||
				    _receiveApplicant   != System.Convert.ToBoolean(info.EnableApply) ||
				    (byte)_selectFilterType != info.MapType
				)
				{
					info.PartyComment = _inputComment.value;

					// Backspace can empty the label; an empty label is saved as MIN.
					if (_labelLevel.text == "")
						_labelLevel.text = MIN.ToString();

					int input_level = (int)short.Parse(_labelLevel.text);
					// Clamped again before the cast to short, so the level sent is always 1 to
					// 100.
					info.AcceptableLevel = (short)Mathf.Min(MAX, Mathf.Max(MIN, input_level));
					info.EnableApply = System.Convert.ToByte(_receiveApplicant);
					info.MapType = (byte)_selectFilterType;

					//	PARTY_SETTING送信
					Logic.Party.RequestPartySetting( info );
				}
			}

			// Reached both after sending a request and when nothing changed.
			Close(false);
		}

		//	キャンセル
		void _OnTouchCancel( ButtonHandler touched )
		{
			Close(false);
		}

		/// <summary>
		/// 数字ボタンタッチ
		/// </summary>
		/// <param name="touchedButton"></param>
		void _OnTouchNumberButton( ButtonHandler touchedButton )
		{
			if( _isInputEnabled == false ) return;

			// The digits come from the touched button's object name, e.g. Button_7 gives "7" and
			// Button_000 gives "000".
			string numberString = touchedButton.gameObject.name.Replace("Button_","");
			int intNumber = 0;

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder( _labelLevel.text );
			if( numberString == "00" || numberString == "000" )
			{
				// "00" and "000" need existing digits, so they cannot start the number.
				if( _labelLevel.text == "" ) return;
				stringBuilder.Append( numberString );
			}
			else
			{
				int.TryParse( numberString, out intNumber );

				// A leading 0 is refused; other digits are appended. Example: label 5, then 3
				// gives 53; label 50, then 0 gives 500, clamped to 100.
				if( intNumber == 0 && _labelLevel.text == "" ) return;
				stringBuilder.Append( intNumber );
			}

			// After clamping the label holds at most three digits, so even with "000" appended the
			// string has at most six digits and fits in an int. Example: 1 then 000 gives 1000,
			// shown as 100.
			int input_level = System.Convert.ToInt32(stringBuilder.ToString());
			_labelLevel.text = Mathf.Min(MAX, Mathf.Max(MIN, input_level)).ToString();
		}

		/// <summary>
		/// バックスペースボタンタッチ
		/// </summary>
		/// <param name="touchedButton"></param>
		void _OnTouchBackSpace( ButtonHandler touchedButton )
		{
			if( _isInputEnabled == false ) return;
			if( _labelLevel.text == "" ) return;

			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder( _labelLevel.text );
			// Drops the last character; from a single digit this leaves an empty label, after
			// which a 0 cannot start the number again.
			stringBuilder.Remove( stringBuilder.Length - 1, 1 );
			_labelLevel.text = stringBuilder.ToString();
		}

		/// <summary>
		/// 最大値ボタンタッチ
		/// </summary>
		/// <param name="touchedButton"></param>
		void _OnTouchMax( ButtonHandler touchedButton )
		{
			if( _isInputEnabled == false ) return;
			_labelLevel.text = MAX.ToString();
		}

		/// <summary>
		/// 最小値ボタンタッチ
		/// </summary>
		/// <param name="touchedButton"></param>
		void _OnTouchMin( ButtonHandler touchedButton )
		{
			if( _isInputEnabled == false ) return;
			_labelLevel.text = MIN.ToString();
		}


		/// <summary>
		/// 募集種別選択
		/// </summary>
		/// <param name="filterID"></param>
		void _OnTouchFilterKindButton(int filterID)
		{
			// Only records the choice; it is saved to the party info when OK is pressed.
			_selectFilterType = (WinPartyFind.FilterType)filterID;
		}

		
	}
}
