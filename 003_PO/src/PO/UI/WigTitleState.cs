/*
 * Shows title collection progress for four categories and a popup listing one category's per-step
 * bonuses. `Awake` caches child widgets by name into arrays indexed by category and step.
 * `SetTitleCurrentState` fills one category's percent, count, gauge, step marker and accumulated
 * bonus from `TitleBonus` rows whose `Category` is index + 1. Each info button carries its
 * category index into `OnTouchInfoButton`. That handler fills the popup via `_setPopup`, shows it,
 * and sizes its background on the next frame while the main panel is faded. `_onClickPopup` and
 * `CloseByEsc` reset the scroll layout and hide the popup.
 */
using System.Collections.Generic;
using PParam3;
using UnityEngine;

namespace PO.UI
{
	public class WigTitleState : Widget
	{
		public WigTitleState()
            : base(PO.UpdateType.None)
        {
	    }

		protected override void Awake()
		{
			base.Awake();

			for ( int i = 0; i < MAX_CATEGORY; i++ )
			{
				// Child names embed the indices; for example, category 2 step 3 looks for
				// `labelPercent_2_3`, so scene objects must follow these names.
				string findChild = string.Format("GradeGraph_{0}", i);
				_spriteGradeGraph[i] = Utility.findChildComponent<UISprite>(this.gameObject, findChild);

				for ( int j = 0; j < STEP; j++ )
				{
					findChild = string.Format("labelPercent_{0}_{1}", i, j);
					_spriteGraphPoint[i, j] = Utility.findChildComponent<UISprite>(this.gameObject, findChild);
				}

				findChild = string.Format("labelPercent_{0}", i);
				_labelPercent[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);

				findChild = string.Format("labelTitleCount_{0}", i);
				_labelTitleCount[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);
				
				findChild = string.Format("btnTitleInfo_{0}", i);
				_btnTitleInfo[i] = Utility.findChild(this.gameObject, findChild);
				// The button's `Index` stores the category, so one handler serves all four
				// buttons.
				ButtonHandler.Click(_btnTitleInfo[i], OnTouchInfoButton).Index = i;
				
				findChild = string.Format("labelBounsName_{0}", i);
				_labelBounsName[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);
				
				findChild = string.Format("labelStatBount_{0}", i);
				_labelStatBount[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);
			}

			for ( int i = 0; i < STEP; i++)
			{
				string findChild = string.Format("labelStep_popup_{0}", i);
				_labelStep_popup[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);

				findChild = string.Format("labelStatName_popup_{0}", i);
				_labelStatName_popup[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);

				findChild = string.Format("labelStatValue_popup_{0}", i);
				_labelStatValue_popup[i] = Utility.findChildComponent<UILabel>(this.gameObject, findChild);
			}

			_grid.repositionNow = true;
			_scrollView.ResetPosition();
			
			Popup.SetActive(false);
		}

		#region Event Function

		public void SetCurrentTitle(string title)
		{
			this.CurrentTitle.text = title;
		}

		public void SetTitleCurrentState(int index, int currentTitleCount, int max)
		{
			// 퍼센트.
			float percent = 0.0f;
			// With `max` 0 the percentage stays 0, avoiding a division by zero.
			if( max != 0 )
			{
				percent = ( float ) currentTitleCount / ( float ) max;
			}
			// For example, 7 of 20 gives 0.35, shown as 35%.
			int intPercent = ( int ) Mathf.Round( percent * 100 );
			this._labelPercent[index].text = string.Format( "{0}%", intPercent.ToString() );

			// 숫자 표시
			this._labelTitleCount[index].text = string.Format( "{0} / {1}", currentTitleCount, max );

			// 보너스 정보
			List<PParamData_One.Data_TitleBonus> bonusList = PParam.FindDataList(PParam.Instance.GetAllData_TitleBonus(), v => v.Category == ( index + 1 ));
			int step = Logic.Title.CalcStatBonusStep(index+1, currentTitleCount);
			
			PParamData_One.Data_TitleBonus nowBonusData = bonusList.Find(v => v.Step == step);
			// A missing step row counts as 0 terms, for both the current and the next step.
			int nowTerms = (nowBonusData != null) ? nowBonusData.Terms : 0;

			PParamData_One.Data_TitleBonus nextBonusData = bonusList.Find(v => v.Step == step + 1);
			int nextTerms = (nextBonusData != null) ? nextBonusData.Terms : 0;
			
			// For example, at step 2 with terms 10 (step 2) and 17 (step 3) and 13 titles, this
			// passes remainder 3 and span 7.
			this._setGradeGauge(index, step, (currentTitleCount - nowTerms), (nextTerms - nowTerms));
			this._setGraphPoint(index, step);

			int calcBonus = 0;
			// Sums `Bonus` over steps 1..step. If any step row is missing, the method returns
			// before the bonus labels are written, so they keep their previous text.
			for ( int i = 1; i <= step; i++ )
			{
				PParamData_One.Data_TitleBonus bonus = bonusList.Find(v => v.Step == i);
				if( bonus == null )
				{
					return;
				}

				calcBonus += bonus.Bonus;
			}

			string bonusNameValue = string.Empty;
			string bonusStatValue = string.Empty;
			// The stat type is taken from the first row, so `bonusList` must have at least one row
			// here.
			Utility.GetStatNameAndValueToStringFormat((PParamData_One._ID_StatInfo)bonusList[0].StatType, calcBonus, out bonusNameValue, out bonusStatValue);

			this._labelBounsName[index].text = bonusNameValue;
			this._labelStatBount[index].text = string.Format("+ {0}", bonusStatValue);	
		}
		
		private void _setGraphPoint(int index, int step)
		{
			for ( int i = 0; i < STEP; i++ )
			{
				// Only marker step - 1 is shown; step 0 hides all five markers.
				_spriteGraphPoint[index, i].enabled = ( i == step - 1 );
			}
		}

		private void _setGradeGauge(int idx, int current_step, int remainder, int next_step_count)
		{
			// Fill is 0.2 per reached step plus up to 0.094 for progress toward the next step. For
			// example, step 2, remainder 3 and `next_step_count` 7 give 0.4 + 0.094 × 3/6 = 0.447.
			// When `next_step_count` is 1 or less, only the step offset applies.
			float currentOffSet = 0.2f * current_step;
			float nextStepCount = 0.094f;

			float calcNextStep = 0.0f;
			if( next_step_count - 1 > 0 )
			{
				calcNextStep = nextStepCount * ( ( ( float ) remainder / ( float ) ( next_step_count - 1 ) ) );
			}
			
			float fillAmount = currentOffSet + calcNextStep;
			_spriteGradeGraph[idx].fillAmount = fillAmount;
		}
			
		#endregion

		#region Popup
		[SerializeField]
		private UILabel CurrentTitle;
		[SerializeField]
		private UnityEngine.GameObject Popup;
		[SerializeField]
		private UIPanel _mainPanel;
		[SerializeField]
		private UILabel PopupName;
		[SerializeField]
		private UIScrollView _scrollView;
		[SerializeField]
		private UIGrid _grid;
		[SerializeField]
		private GameObject _boundObject;
		[SerializeField]
		private UISprite _spriteBackGround;

		// 카테고리
		private UISprite[]      _spriteGradeGraph = new UISprite[MAX_CATEGORY];
		private UISprite[,]     _spriteGraphPoint = new UISprite[MAX_CATEGORY, STEP];
		private UILabel[]       _labelPercent     = new UILabel[MAX_CATEGORY];
		private UILabel[]       _labelTitleCount  = new UILabel[MAX_CATEGORY];
		private GameObject[]    _btnTitleInfo     = new GameObject[MAX_CATEGORY];
		private UILabel[]       _labelBounsName   = new UILabel[MAX_CATEGORY];
		private UILabel[]       _labelStatBount   = new UILabel[MAX_CATEGORY];
		
		// 팝업
		private UILabel[]       _labelStep_popup     = new UILabel[STEP];
		private UILabel[]       _labelStatName_popup = new UILabel[STEP];
		private UILabel[]       _labelStatValue_popup= new UILabel[STEP];
		
		/// <summary>
		/// These constants size every widget array and loop, so changing them needs matching child
		/// objects and table rows.
		/// </summary>
		private const int MAX_CATEGORY = 4;
		private const int STEP = 5;

		/// <summary>
		/// Measured widths of 270 or more are used as is; narrower ones get 19 added.
		/// </summary>
		private const int GRID_MAXIMUM_X = 270;
		private const int PADDING_X = 19;
		
		private void OnTouchInfoButton(ButtonHandler btn)
		{
			// 팝업을 여는 처리를 시작하면 UI 를 잠깐 숨긴다.
			if ( this._mainPanel != null )
			{
				// A near-zero alpha hides the layout jump while the popup is measured on the next
				// frame.
				this._mainPanel.alpha = 0.01f;
			}

			this._setPopup(btn.Index);
			Popup.SetActive(true);
			
			// Bounds are measured a frame later, after the popup has been activated and filled.
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
			{
				// Skips the work if this widget was destroyed before the next frame.
				if( this.gameObject == null )
				{
					return;
				}
				
				if (this._spriteBackGround != null && PopupName != null)
				{
					_spriteBackGround.width = 0;
					PopupName.width = 0;
				}

				if ( _boundObject != null && _scrollView != null && _spriteBackGround != null && _boundObject != null )
				{
					Bounds widthBounds = NGUIMath.CalculateRelativeWidgetBounds( _boundObject.gameObject.transform );
					int width          = Mathf.CeilToInt( widthBounds.size.x );

					_spriteBackGround.width = ( width >= GRID_MAXIMUM_X ) ? width : width + PADDING_X;
				}

				if (this.PopupName != null)
				{
					// Re-anchors the name 10 units inside the left and right edges and applies the
					// new anchors at once.
					this.PopupName.leftAnchor.absolute = 10;
					this.PopupName.rightAnchor.absolute = -10;
					this.PopupName.UpdateAnchors();
				}				

				// UI를 다시 켜준다.
				if ( this._mainPanel != null )
				{
					// Restores full alpha once sizing is finished.
					this._mainPanel.alpha = 1.0f;
				}
			});
			
		}
		
		private void _setPopup(int index)
		{
			List<PParamData_One.Data_TitleBonus> bonusList = PParam.FindDataList(PParam.Instance.GetAllData_TitleBonus(), v => v.Category == ( index + 1 ));
			// Exactly `STEP` rows are required because the popup label arrays have five entries.
			// Otherwise the layout is reset, the popup hidden and nothing filled.
			if( bonusList.Count <= 0 || bonusList.Count != STEP)
			{
				_grid.repositionNow = true;
				_scrollView.ResetPosition();
				
				Popup.SetActive(false);
				return;
			}

            string titleName = StringTable.GetString((int)PParam._Table_ID.TitleBonus, 0, bonusList[0].Index);
			this.PopupName.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_POPUP_NAME, titleName);
			
			int calcBonus = 0;
			// Each row shows the running total; for example, bonuses 1, 2, 3 display as 1, 3, 6,
			// formatted with that row's own stat type.
			for ( int i = 0; i < bonusList.Count; i++ )
			{
				this._labelStep_popup[i].text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_TITLE_POPUP_STEP, bonusList[i].Step, bonusList[i].Terms);

				calcBonus += bonusList[i].Bonus;

				string bonusNameValue = string.Empty;
				string bonusStatValue = string.Empty;

				Utility.GetStatNameAndValueToStringFormat((PParamData_One._ID_StatInfo)bonusList[i].StatType, calcBonus, out bonusNameValue, out bonusStatValue);
				
				this._labelStatName_popup[i].text = bonusNameValue;
				this._labelStatName_popup[i].color = _textColorByCategory(index);

				this._labelStatValue_popup[i].text = string.Format("+ {0}", bonusStatValue);
				this._labelStatValue_popup[i].color = _textColorByCategory(index);
			}
		}

		public void _onClickPopup()
		{
			_grid.repositionNow = true;
			_scrollView.ResetPosition();
			
			Popup.SetActive(false);
		}
		
		public bool CloseByEsc()
		{
			if ( this.Popup.activeSelf )
			{
				this._onClickPopup();
				return true;
			}

			return false;
		}
		/// <summary>
		/// Returns a fixed text color for each of categories 0–3, and a fallback color for any
		/// other index.
		/// </summary>
		private Color _textColorByCategory(int index)
		{
			switch (index)
			{
				case 0:
					return Utility.hexToColor("32B0D9");
				case 1:
					return Utility.hexToColor("FFD908");
				case 2:
					return Utility.hexToColor("FE5D5D");
				case 3:
					return Utility.hexToColor("41B98F");
				default:
					return Utility.hexToColor("FFFFFF");
			}
		}
		#endregion
	}
}
