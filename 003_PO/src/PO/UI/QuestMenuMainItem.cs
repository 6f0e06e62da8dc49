/*
 * Drives one row of the main quest list for main, sub and event quests; unlike the other rows, it
 * is a plain MonoBehaviour filled through UpdateItem. The row keeps the bound SimpleQuestInfo, and
 * a click passes it to WigQuestMenuMain.ShowQuestMenuInfo. The selection and helper-registration
 * images are toggled from outside through ItemSelected and ItemRegisterHelper.
 */
namespace PO.UI {
	using UnityEngine;
	using System;

	public class QuestMenuMainItem : MonoBehaviour {
		#region Serialize Field
		[SerializeField] private UILabel _labelTitle;
		[SerializeField] private UILabel _labelDesc;
		[SerializeField] private GameObject _selectedImg;
	    [SerializeField] private GameObject _helperRegisterImg;
		[SerializeField] private GameObject _progressImg;
		[SerializeField] private BadgeItem _badgeItem;
        #endregion
        #region private
        private SimpleQuestInfo _simpleInfo;
        private ButtonHandler _thisButton;
		#endregion

		#region Mono
		void Start() {
			// The click binding returns the handler, which is kept so UpdateItem can set the
			// disabled colour on it.
			_thisButton = ButtonHandler.Click( this.gameObject, e => _ClickItem() );
			_thisButton.UseOffset = false;
			if ( _simpleInfo != null ) {
				UpdateItem( _simpleInfo );
			}
		}
		#endregion
		#region private Function
		void _ClickItem() {
			World.Instance.getMainUI().GetWidget<WigQuestMenuMain>().ShowQuestMenuInfo( _simpleInfo );
        }
		#endregion

		#region public Function
		public void UpdateItem( SimpleQuestInfo simpleInfo ) {
			// A null info clears the stored quest and hides the row, so GetSimpleInfo returns null
			// afterwards.
			if ( simpleInfo == null ) {
				_simpleInfo = null;
				this.gameObject.SetActive( false );
				return;
			}

			_simpleInfo = simpleInfo;
			QuestState questState = QuestState.None;
			// Only main, sub and event quests fill the labels and badge. Any other type is logged
			// and questState stays None, so the progress image is hidden and the labels keep their
			// old text.
			if ( simpleInfo.QuestType == QuestType.Main || simpleInfo.QuestType == QuestType.Sub || simpleInfo.QuestType == QuestType.Event ) {
				QuestBase quest = Account.Instance.QuestContainer.Find( simpleInfo );
				// ui 용도 status임.
				questState = Logic.Quest.CheckQuestStateForUI( quest.GetTargetType(), quest.GetState() );
				// A quest number, when present, prefixes the title, so number 3 and title T give
				// "3 T".
				if( string.IsNullOrEmpty( quest.GetQuestNum() ) ) {
					_labelTitle.text = string.Format( "{0}", quest.GetTitle() );
				}
				else {
					_labelTitle.text = string.Format( "{0} {1}", quest.GetQuestNum(), quest.GetTitle() );
				}

                // The current and target values fill {0} and {1} of the target text format.
                _labelDesc.text = string.Format( quest.GetTargetDesc(), quest.CurrentTargetValue(), quest.GetTargetValue() );
				_badgeItem.SetBadge( simpleInfo.IsActiveBadge ? BadgeState.New : BadgeState.Hide );
			}
			else {
				Logger.error( "퀘스트 메뉴 아이템에 잘못된 타입세팅 {0}", simpleInfo.QuestType );
			}

			_progressImg.SetActive( questState == QuestState.Progress );
			if ( simpleInfo.QuestType == QuestType.Main ) {
				_labelTitle.color = Constants.COLOR_QUEST_MAIN;
			}
			else if ( simpleInfo.QuestType == QuestType.Sub ) {
				_labelTitle.color = Constants.COLOR_QUEST_SUB;
			}
			else if ( simpleInfo.QuestType == QuestType.Event ) {
				_labelTitle.color = Constants.COLOR_QUEST_EVENT;
			}

			// _thisButton is null until Start runs, so Start refreshes the row to set the disabled
			// colour.
			if ( _thisButton != null ) {
				_thisButton.SetupUIWidget();
				// Completed quests render the row in the disabled colour; any other state turns
				// that colour off.
				_thisButton.IsDisableColor = (questState == QuestState.Completed);
            }
			// The row is shown again after every non-null update, undoing an earlier hide.
			this.gameObject.SetActive( true );
		}

		public void ItemSelected(bool select) {
			_selectedImg.SetActive( select);
        }
        
        public void ItemRegisterHelper( bool register ) {
            _helperRegisterImg.SetActive( register );
        }

        public SimpleQuestInfo GetSimpleInfo()
        {
            return _simpleInfo;
        }
		#endregion
	}


}; //end of namespace
