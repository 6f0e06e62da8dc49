/*
 * Runs the window for a hero's spell pattern pages (up to three): each page's imprint level and
 * EXP progress, its total-grade bonus, its count of locked stones (pins), and its imprint cost in
 * four currencies, plus sending an imprint request after the player confirms. Refresh reads the
 * selected page from Account.CurrentHeroSpellPatternData and recomputes in a fixed order, because
 * later steps read fields set by earlier ones. _setPage checks a page's open level against the
 * previous page's AccEXP, and may append an empty page to the account first. When Refresh(true)
 * finds a level or grade rise, the popups are delayed by one effect gap per unlocked stone. The
 * level-up popup then checks whether the next page has just opened. Every frame, update hides tabs
 * for hidden content and falls back to page 1.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using PO.Logic;
using Shared;

namespace PO.UI
{
	internal class WinSpellPattern : WindowBase
	{
		/// <summary>
		/// One object per page; _setHaveCurrency shows only the entry at index page - 1.
		/// </summary>
		[SerializeField] List<GameObject> _have_currencyList = new List<GameObject>();

		[SerializeField]
		WigSpellPatternSlotList _wigSpellPatternSlotList;

		[SerializeField]
		GameObject _totalGradeBonus;
		[SerializeField]
		GameObject _totalGradeBonusInfo;
		[SerializeField] 
		UILabel _totalGradeBonusTitle;
		[SerializeField] 
		UILabel _totalGradeBonusTitleSub;
		[SerializeField] 
		UILabel _totalGradeBonusName;
		[SerializeField] 
		UILabel _totalGradeBonusStat;
		[SerializeField] 
		GameObject _currencyDia;
		[SerializeField] 
		GameObject _currencyGold;
		[SerializeField] 
		GameObject _currencyRuby;
		[SerializeField] 
		GameObject _currencyPatternStone;

		[SerializeField] 
		UILabel _costDia;
		[SerializeField] 
		UILabel _costGold;
		[SerializeField] 
		UILabel _costRuby;
		[SerializeField] 
		UILabel _costPatternStone;

		[SerializeField]
		UILabel _pinCount;
		[SerializeField]
		GameObject _randomRateInfoButton;

		/// <summary>
		/// One object per page; Refresh activates only the entry at index _currentPage - 1.
		/// </summary>
		[SerializeField]
		List<GameObject> _spellPatternPageList = new List<GameObject>();

		[SerializeField]
		UISlider _progressSlider;
		[SerializeField]
		UISprite _progressForground;

		[SerializeField]
		UILabel _progressRate;
		[SerializeField]
		UILabel _progressState;

		[SerializeField]
		UILabel _progressLv;

		/// <summary>
		/// Tab buttons for pages 1 to 3; Awake indexes entries 0 to 2, so the list needs at least
		/// three.
		/// </summary>
		[SerializeField]
		List<GameObject> _pageButtonList = new List<GameObject>();

		/// <summary>
		/// 1-based page number; every lookup into CurrentHeroSpellPatternData uses _currentPage -
		/// 1.
		/// </summary>
		private int _currentPage = 1;
		private int _maxPage = 0; //유저가 도달해 있는 최대 페이지 값
		/// <summary>
		/// Count of locked stones on the current page, set by _setPinCount and read by the cost
		/// formula and the cost buttons.
		/// </summary>
		private int _lockedCount = 0;
		/// <summary>
		/// Level of the EXP row chosen by the second loop of _setCurrentSpellPatternEXP.
		/// </summary>
		private int _imprintLevel = 0;
		/// <summary>
		/// Level from the first loop of _setCurrentSpellPatternEXP; compared with _imprintLevel to
		/// detect a level-up.
		/// </summary>
		private int _prevImprintLevel = 0;
		/// <summary>
		/// Total AccEXP of the page as read in the last refresh, kept before _imprintEXP is made
		/// relative to the previous level.
		/// </summary>
		private int _prevImprintEXP = 0;
		/// <summary>
		/// After _setCurrentSpellPatternEXP, this is the EXP gained inside the current level, not
		/// the page total.
		/// </summary>
		private int _imprintEXP = 0;
		/// <summary>
		/// Width of the current level in EXP; _setProgressRate treats the value 1 as the MAX state.
		/// </summary>
		private int _imprintMAXEXP = 0;

		//각인 비용
		private int _priceDia = 0;
		/// <summary>
		/// Prices recomputed by _setCosts; the click lambdas in Awake read these fields at click
		/// time, so they always pass the latest values.
		/// </summary>
		private int _priceGold = 0;
		private int _priceRuby = 0;
		private int _priceItem = 0;

		//등급에 따른 주의할 90% 이상의 등급이 있는가? 있으면 비용을 지불한 후에 각인에 주의를 요망. Caution변수
		private bool _haveHighGrade = false;

		//각인 버튼 클릭후 연출중일때 각인버튼을 보호하기 위한 변수
		private bool _isDisable = false;

		//비교를 위해서 이전 총합 등급 레벨을 가지고 있음
		int _prevTotalGradeLv = 0; 

		//각인 AccEXP
		PParam3.PParamData_One.Data_SpellPatternEXP _currentSpellPatternEXP = null;

		/// <summary>
		/// Page data of the selected page, replaced on every Refresh; the stone counts behind the
		/// FX timers come from here.
		/// </summary>
		private SpellPatternData _spellPatternData;

		/// <summary>
		/// Registers the window ID and the Update update type; the per-frame work is in the update
		/// override.
		/// </summary>
		public WinSpellPattern() : base(WinID.SpellPattern, PO.UpdateType.Update)
		{
		}

		/// <summary>
		/// Wires every button once; the lambdas call back into fields, so later refreshes need no
		/// rewiring.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_totalGradeBonusInfo.SetActive(false);

			// The summary and the detail view share one handler, which swaps which of the two is
			// visible.
			ButtonHandler.Click(_totalGradeBonus, v => {
				_onClickTotalGradeBonus();
			});
			ButtonHandler.Click(_totalGradeBonusInfo, v => {
				_onClickTotalGradeBonus();
			});

			ButtonHandler.Click(_currencyDia, v => {
				_onClickCost(SpellPatternCost.Dia, CurrencyType.Dia, _priceDia);
			});
			ButtonHandler.Click(_currencyGold, v => {
				_onClickCost(SpellPatternCost.Gold, CurrencyType.Gold, _priceGold);
			});
			ButtonHandler.Click(_currencyRuby, v => {
				_onClickCost(SpellPatternCost.Ruby, CurrencyType.Ruby, _priceRuby);
			});
			ButtonHandler.Click(_currencyPatternStone, v => {
				_onClickCost(SpellPatternCost.Item, CurrencyType.Item, _priceItem);
			});

			ButtonHandler.Click(_randomRateInfoButton, _OnRandomRateInfo);

			// The three tabs map to pages 1, 2 and 3; _setPage ignores a click on the page already
			// shown.
			ButtonHandler.Click(_pageButtonList[0], v => { _setPage(1); })
				.UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_pageButtonList[1], v => { _setPage(2); })
				.UseTab(null, "SpriteDecoActive", "LabelButton");
			ButtonHandler.Click(_pageButtonList[2], v => { _setPage(3); })
				.UseTab(null, "SpriteDecoActive", "LabelButton");

			// _currentPage starts at 1, so the page-2 open level is loaded before any tab is
			// pressed.
			_setNextPatternOpenLevel(1);
		}

		/// <summary>
		/// Shows the bonus summary again and refreshes with isChange false, so opening the window
		/// never starts level-up or grade-up popups.
		/// </summary>
		protected override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			_totalGradeBonus.SetActive(true);
			_totalGradeBonusInfo.SetActive(false);

			Refresh(false);
			_setTitle(_currentPage);
			_setHaveCurrency(_currentPage);
		}

		protected override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
		}

		/// <summary>
		/// Runs every frame; if elemental or battle content is hidden, the matching tab is hidden
		/// and the window falls back to page 1.
		/// </summary>
		public override void update(float elapsed_time)
		{
			_SetHideContentSpellPatternPage();
		}

		//다음 페이지 여는 레벨
		private int _next_pattern_open_level;
		/// <summary>
		/// Page 1 loads the level that opens page 2, and pages 2 and 3 load the page-3 level; any
		/// other value gives 1. _setPage and _CheckRemovalPage index EXP rows with this value minus
		/// 2, so a level of L points at the (L-1)th row of the previous page's list.
		/// </summary>
		private void _setNextPatternOpenLevel(int page)
		{
			switch(page)
			{
				case 1:
					_next_pattern_open_level = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.SPELL_PATTERN_OPEN_PAGE_2_LV).Value;
					break;
				case 2:
				case 3:
					_next_pattern_open_level = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.SPELL_PATTERN_OPEN_PAGE_3_LV).Value;
					break;
				default:
					_next_pattern_open_level = 1;
					break;
			}
		}
		/// <summary>
		/// Validates the target page, updates the pattern-stone icon, title, gold button and
		/// currency display, then refreshes. On failure it re-checks the previous tab and shows a
		/// message without changing _currentPage.
		/// </summary>
		private void _setPage(int page)
		{
			if(_currentPage == page)
			{
				return;
			}

			_setNextPatternOpenLevel(page);

			//이전 페이지
			int prev_page = _currentPage;

			var PParams = PParam.Instance.GetAllData_SpellPatternEXP();
			// For page 2 or 3 this is the AccEXP of the previous page (page 3 reads index 1), or 0
			// if the account lacks that page. Page 1 reads its own AccEXP.
			var AccEXP = page >= 2 ? (Singleton<Account>.Instance.CurrentHeroSpellPatternData.Count >= page - 1 ? Singleton<Account>.Instance.CurrentHeroSpellPatternData[page-2].AccEXP : 0) : Singleton<Account>.Instance.CurrentHeroSpellPatternData[0].AccEXP;
			// EXP rows of the previous page, or page 1's rows when the target is page 1; the
			// open-level row is taken from this list.
			var PParamList = page >= 2 ? PParam.FindDataList<int, PParam3.PParamData_One.Data_SpellPatternEXP>(PParams, x => x.Page == page - 1) : PParam.FindDataList<int, PParam3.PParamData_One.Data_SpellPatternEXP>(PParams, x => x.Page == 1);

			//첫 플레이 - 초기 페이지 진입 체크
			//초기 페이지 정보가 없으면 새로운 페이지 추가
			if (Singleton<Account>.Instance.CurrentHeroSpellPatternData.Count < page)
			{
				//오픈 레벨 체크
				if (AccEXP >= PParamList[_next_pattern_open_level - 2].AccEXP - 1) // 아이템 생성 시, AccEXP = 0으로 세팅하기 때문
				{
					//새로운 페이지 추가 처리
					_AddSpellPatternPage(page);
				}
				else
				{
					//오픈 레벨 진입 못함에 따른 체크
					_pageButtonList[prev_page - 1].GetComponentInChildren<UIToggle>().value = true;
					// Reached when the account lacks the page and the previous page's AccEXP is
					// below the open threshold minus 1; the toggle on the old tab is set back
					// first, so the tab highlight stays on the page still shown.
					MessageBox msgBoxOK = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
					string title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_ELEMENTALPATTERN_CANT_GO);
					string description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ELEMENTALPATTERN_CANT_GO);
					msgBoxOK.setTitleAndDesc(title, description);
					return;
				}
			}

			//AccEXP 체크
			if (page >= 2 && AccEXP < PParamList[_next_pattern_open_level - 2].AccEXP)
			{
				// This second check uses the threshold without the minus 1 and runs whether or not
				// a page was just appended, so a page-2 or page-3 switch needs the full AccEXP of
				// the open-level row.
				_pageButtonList[prev_page - 1].GetComponentInChildren<UIToggle>().value = true;
				MessageBox msgBoxOK = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
				string title = string.Empty;
				string description = string.Empty;
				switch (page)
				{
					case 2:
						title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_ELEMENTALPATTERN_CANT_GO);
						description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ELEMENTALPATTERN_CANT_GO);
						break;
					case 3:
						title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_BATTLEPATTERN_CANT_GO);
						description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_BATTLEPATTERN_CANT_GO);
						break;
				}
				msgBoxOK.setTitleAndDesc(title, description);
				return;
			}
			
			_currentPage = page;

			// The stone cost button shows the page's own item icon, taken from the page table row
			// for the new page.
			var spellData = PParam.Instance.GetData_SpellPatternPage(_currentPage);
			var itemPParam = PParam.Instance.GetData_Item(spellData.ItemID);
			string iconName = itemPParam.IconName;
			_currencyPatternStone.GetComponentInChildren<UIUseResourceManagerTexture>().mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);


			// _SetButtonByPage must run before Refresh, so the gold button's visibility is set
			// before _setCostButtons styles it.
			_setTitle(_currentPage);

			_SetButtonByPage(page);
			Refresh();
			_setHaveCurrency(page);
		}

		/// <summary>
		/// Page values other than 1 to 3 leave the current title unchanged.
		/// </summary>
		private void _setTitle(int page)
		{
			string nomal = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_SPELL_ARTIFACT);
			string e_pattern = StringTable.GetString((int) PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_ELEMENTALPATTERN);
			string b_pattern = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_BATTLEPATTERN);
			switch (page)
			{
				case 1:
					SetWindowTitleName(nomal);
					break;
				case 2:
					SetWindowTitleName(e_pattern);
					break;
				case 3:
					SetWindowTitleName(b_pattern);
					break;
			}
		}

		/// <summary>
		/// Shows only the currency display of the given page; a page beyond the list's length hides
		/// all of them.
		/// </summary>
		private void _setHaveCurrency(int page)
		{
			for(int i = 0; i < _have_currencyList.Count; ++i)
			{
				if (i == page - 1)
					_have_currencyList[i].SetActive(true);
				else
					_have_currencyList[i].SetActive(false);
			}
		}

		public void SetSpellPatternData(SpellPatternData spellPatternData)
		{
			_spellPatternData = spellPatternData;
		}

		/// <summary>
		/// The order here is required: _setCurrentSpellPatternEXP sets _imprintLevel, and
		/// _setPinCount sets _lockedCount, before _setCosts uses both in the price formula.
		/// _setCostButtons then reads the colors that _setCosts chose. With isChange true, grade-up
		/// and level-up popups may be scheduled.
		/// </summary>
		public void Refresh(bool isChange = false)
		{
			SetSpellPatternData(Singleton<Account>.Instance.CurrentHeroSpellPatternData[_currentPage - 1]);
			_setCurrentSpellPatternEXP();
			_setPinCount();

			_setCosts();

			_setProgressRate();

			_setGradeBonus(isChange);

			_checkHighGrade();

			_setCostButtons();

			for(int i = 0; i < _spellPatternPageList.Count; ++i)
			{
				if(_currentPage == i + 1)
				{
					_spellPatternPageList[i].SetActive(true);
				}
				else
				{
					_spellPatternPageList[i].SetActive(false);
				}
			}

			// The slot list receives the EXP row chosen for the current level, along with the
			// change flag.
			_wigSpellPatternSlotList.SetSlotList(_currentSpellPatternEXP, isChange);

			if(isChange)
			{
				_checkSealLevelUp();
			}
		}

		/// <summary>
		/// Computes the current imprint level, the previous level, and the progress inside the
		/// level from the page's AccEXP and the EXP table.
		/// </summary>
		private void _setCurrentSpellPatternEXP()
		{
			var genesData = Singleton<Account>.Instance.CurrentHeroSpellPatternData;
			var PParams = PParam.Instance.GetAllData_SpellPatternEXP();
			_currentSpellPatternEXP = null;
			// _imprintEXP starts as the page total; it is made relative to the previous level only
			// after a row is chosen below.
			_imprintEXP = genesData[_currentPage - 1].AccEXP;
			_prevImprintEXP = _imprintEXP;

			var list = PParam.FindDataList<int, PParam3.PParamData_One.Data_SpellPatternEXP>(PParams, x => x.Page == _currentPage);
			// maxLv also serves as the number of rows per page in the ID range of the second loop.
			int maxLv = ExtensionMethods.Max<PParam3.PParamData_One.Data_SpellPatternEXP>(list, x => x.Level);

			//이전 각인 레벨 찾기
			foreach(var param in list)
			{
				//CheckSealLevelUP에서 레벨업을 이미 한 상황에서 이 루틴을 돌기때문에
				//_imprintEXP는 돌파 전이거나 돌파는 안되고 이펙트가 진행중이거나 이펙트가 모두 끝난 상황 이다.
				//  ㄴ이펙트 때문에 _imprintLevel (즉, param의 Level 변수)을 직접 변경했다
				if(param.AccEXP >= _imprintEXP)
				{
					//최종 돌파 10이면 이전 레벨은 9레벨이지만 위의 if문은 항상 true를 리턴함 (해당 조건은 레벨이 낮을 때)
					//AccEXP 이미 최고 맥스를 찍은 case => 이전 값이 없음(prevLevel) 이펙트는 10줄진 9레벨에서 시작함 = MAX레벨
					//ㄴ최종 돌파 10이후 MAX을 찍은 case가 아닌 chase는 위의 if문에문맥에 sealLevelUp으로 흘러감

					//최종 돌파시 if문이 항상 true라서 MAX레벨로 고정!!! (if문아래는 else구문이라 AccEXP가 MAX라서 가능함.)
					if (_imprintEXP >= list[6].AccEXP && _imprintMAXEXP == 1) // _imprintMAXEXP 1로 고정값임.
					{
						// This branch is taken only once the EXP reaches list[6] (so the page
						// needs at least seven rows) and the _imprintMAXEXP left by the previous
						// refresh is 1; the loop does not stop here, so every later matching row
						// also sets maxLv.
						_prevImprintLevel = maxLv;
					}
					else
					{
						//나머지 동적 계산이라면 param[레벨]의 Level값을 취함
						_prevImprintLevel = param.Level;
						// First loop: takes the first row with AccEXP >= the total. With rows L1 =
						// 10 and L2 = 20 and a total of 20, this gives 2, while the second loop's
						// strict > picks L3, so _imprintLevel becomes 3.
						break;
					}
				}
			}

			//현재 각인 페이지에서 현재 각인 레벨의 데이터를 찾는다.
			for(int pparam_id = 1 + (_currentPage - 1) * maxLv; pparam_id <= maxLv * _currentPage; ++pparam_id)
			{
				// IDs are assumed to be consecutive with maxLv rows per page; with maxLv 10, page
				// 2 scans IDs 11 to 20.
				if(PParams[pparam_id].Page == _currentPage)
				{
					// Picks the first row whose AccEXP exceeds the total. If no such row exists
					// before the page's last row (no next ID, or the next ID is on another page),
					// the last row is picked. Only one row is ever chosen, because every branch
					// requires _currentSpellPatternEXP to be null.
					if((PParams[pparam_id].AccEXP > genesData[_currentPage - 1].AccEXP && _currentSpellPatternEXP == null) 
						|| (_currentSpellPatternEXP == null && !PParams.ContainsKey(pparam_id + 1)) 
						|| (_currentSpellPatternEXP == null && PParams.ContainsKey(pparam_id + 1) && PParams[pparam_id + 1].Page != _currentPage) //돌파하는 마지막 단계를 위해 추가적인 조건 PParams[pparam_id + 1].Page != _currentPage
						)
					{
						_currentSpellPatternEXP = PParams[pparam_id];
						_imprintLevel = PParams[pparam_id].Level;
						_imprintMAXEXP = PParams[pparam_id].AccEXP;
						
						//현재 AccExp를 포함하는 각인 레벨 이전의 누적된 AccEXP를 actMAXEXP에서 뺀다. (레벨은 1부터 시작)
						//즉 각 각인 레벨 마다 현재 AccExp의 진척도를 0~100으로 표시 할 수 있다.
						if (_imprintLevel > 1)
						{
							// Example: previous row at 30, chosen row at 50, total 38 gives
							// _imprintEXP 8 and _imprintMAXEXP 20, so the progress bar shows 0.4.
							// Level 1 has no previous row, so its values stay absolute.
							_imprintEXP           -= PParams[pparam_id - 1].AccEXP;
							_imprintMAXEXP        -= PParams[pparam_id - 1].AccEXP;
						}
					}
				}

				// Tracks the highest Page value among the scanned IDs.
				if(_maxPage < PParams[pparam_id].Page)
				{
					_maxPage = PParams[pparam_id].Page;
				}
			}
		}

		/// <summary>
		/// Called only from Refresh(true), after the level values are recomputed.
		/// </summary>
		private void _checkSealLevelUp()
		{	
			if(_spellPatternData == null)
			{
				Logger.error("WinSpellPattern의 _spellPatternData가 null 이다!!!");
				return;
			}
			
			//기존 스펠 패턴 레벨보다 높다. 각인이 여러 개 선택 됐을 경우 레벨이 많이 오를 수 있기 때문에 >로 처리
			if(_prevImprintLevel < _imprintLevel)
			{
				// The delay is one effect gap per unlocked stone plus one, so the popup follows
				// the slot effects. With 10 stones and 3 locked, the delay is 8 gaps.
				HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.SpellPatternFXGap * (_spellPatternData.Stones.Count - _getLockedCount() + 1), _ShowLevelupMessageBox);					
			}
		}

		/// <summary>
		/// Checks whether the level-up just crossed the open level of the next page; if so, makes
		/// sure the account holds that page and announces it with an effect.
		/// </summary>
		private void _CheckRemovalPage()
		{
			//신규 페이지 오픈 체크
			var PParams = PParam.Instance.GetAllData_SpellPatternEXP();
			int currentPageOpenLevel = _next_pattern_open_level;
			// A zero _prevImprintLevel (no row found in the first loop) skips the check.
			if (_prevImprintLevel != 0 && _prevImprintLevel < currentPageOpenLevel && _imprintLevel >= currentPageOpenLevel)
			{
				int nextPage = 0;

				//각인 페이지에 [최고점 - 1]을 하여 체크. ex) 2 페이지면 16점 즉, +4
				var tmpPage1List = PParam.FindDataList<int, PParam3.PParamData_One.Data_SpellPatternEXP>(PParams, x => x.Page == _currentPage);
				// AccEXP of the open-level row on the current page; the next page opens only if
				// the total before the level-up was at or below this value.
				int prevMaxLevelValue = tmpPage1List[currentPageOpenLevel - 2].AccEXP;
				if(_prevImprintEXP <= prevMaxLevelValue)
				{
					// Otherwise nextPage stays 0, and the page-table lookup below decides whether
					// anything happens.
					nextPage = _currentPage + 1;
				}

				//다음 페이지가 존재하는지 체크
				if(PParam.Instance.GetAllData_SpellPatternPage().ContainsKey(nextPage))
				{
					var pageDataList = Singleton<Account>.Instance.CurrentHeroSpellPatternData;
					// The page is appended when the list is too short or the entry is null;
					// appending puts it at the end of the list, not at a chosen index.
					if(pageDataList.Count < nextPage || pageDataList[nextPage - 1] == null)
					{
						_AddSpellPatternPage(nextPage);
					}

					//메시지 박스
					MessageBox msgBoxOK = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
					// Page numbers other than 2 or 3 leave the title and description empty.
					string title = string.Empty;
					string description = string.Empty;
					switch(nextPage)
					{
						case 2:
							title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_PATTERN2_OPEN);
							description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_PATTERN2_OPEN);
							break;
						case 3:
							title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_TITLE_PATTERN3_OPEN);
							description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_PATTERN3_OPEN);
							break;
					}
					msgBoxOK.setTitleAndDesc(title, description);
					msgBoxOK.ShowFX("FX/Prefabs/FXUI/FX_UI_Antiquity_Open_L");
				}
			}
		}

		/// <summary>
		/// Appends an empty page to the account: the given page number, AccEXP 0, and 10 unlocked
		/// stones with index and table ID 0.
		/// </summary>
		private void _AddSpellPatternPage(int removalPage)
		{
			SpellPatternData newPagedData = new SpellPatternData(); 
			// The page number is stored as a byte.
			newPagedData.PageNum = (byte)removalPage;
			newPagedData.AccEXP = 0;

			for(int i = 0; i < 10; ++i)
			{
				newPagedData.Stones.Add(new SpellPatternStone());
				newPagedData.Stones[i].Index = 0;
				newPagedData.Stones[i].IsLock = false;
				newPagedData.Stones[i].PParamID = 0;
			}

			Singleton<Account>.Instance.CurrentHeroSpellPatternData.Add(newPagedData);
		}

		/// <summary>
		/// The popup is skipped when page 1 is at the highest table level and elemental content is
		/// hidden, or when page 2 is at the highest level and battle content is hidden. A skipped
		/// popup also skips _CheckRemovalPage.
		/// </summary>
		private void _ShowLevelupMessageBox()
		{
			//새로운 업데이트 내용 체크
			if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_ElementalSpellPattern)
			    && _currentSpellPatternEXP.Page == 1)
			{
				// The maximum is taken over all pages' rows, not only the current page.
				int maxLv = ExtensionMethods.Max<PParam3.PParamData_One.Data_SpellPatternEXP>(
					PParam.Instance.GetAllData_SpellPatternEXP().Values, x => x.Level);
				if (_currentSpellPatternEXP.Level == maxLv)
				{
					return;
				}
			}

			if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_BattleSpellPattern)
			    && _currentSpellPatternEXP.Page == 2)
			{
				int maxLv = ExtensionMethods.Max<PParam3.PParamData_One.Data_SpellPatternEXP>(
					PParam.Instance.GetAllData_SpellPatternEXP().Values, x => x.Level);
				if (_currentSpellPatternEXP.Level == maxLv)
				{
					return;
				}
			}
			
			// The page-open check runs only after the level-up notice has been shown.
			if(SingletonMB<MessageBoxManager>.Instance != null)
			{
				MessageBox msgBoxStatPoint = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(
					 StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE)
					, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_LEVELUP)
					, eMessageBox.OK, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
				_CheckRemovalPage();
			}
			else
			{
				Logger.error("MessageBoxManager.Instance가 null 이다!!!");
			}
		}

		//고정핀 카운트를 세팅한다
		private void _setPinCount()
		{
			// Counts the locked stones of the current page and shows them against the configured
			// lock limit.
			var spellPatterns = Singleton<Account>.Instance.CurrentHeroSpellPatternData[_currentPage - 1].Stones;

			_lockedCount = 0;
			for(int i = 0; i < spellPatterns.Count; ++i)
			{
				if(spellPatterns[i].IsLock)
				{
					++_lockedCount;
				}
			}

			int MAX_PinCount = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.SPELL_PATTERN_LOCK_COUNT).Value;
			_pinCount.text = string.Format("{0} / {1}", _lockedCount, MAX_PinCount);

			// At or above the limit the counter turns red.
			if(_lockedCount >= MAX_PinCount)
			{
				_pinCount.color = Utility.hexToColor("#FE5D5D");
			}
			else
			{
				_pinCount.color = Color.white;
			}
		}

		//각인 비용 세팅을 한다
		private void _setCosts()
		{
			//Dia
			var socketCost = PParam.Instance.GetData_SpellPatternPage(_currentPage);
			// With no page row, every price keeps its previous value and only an error is logged.
			if(socketCost != null)
			{
				var currentCulture = Utility.GetCultureInfo();

				// Once the locked count reaches this constant, each currency also adds its
				// Fixed_Add surcharge.
				int fixedCount = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.SPELL_PATTERN_CHARGE_COST_COUNT_VALUE).Value;

				int haveCurrency = 0;

				// Example: base 100, level cost 20, lock cost 50, level 3 and 2 locked stones give
				// 100 + 40 + 100 = 240, plus Dia_Fixed_Add if 2 reaches the threshold.
				_priceDia = _calcurateCost(socketCost.Dia, socketCost.Dia_Level, socketCost.Dia_Fixed);
				if(_lockedCount >= fixedCount)
				{
					_priceDia += socketCost.Dia_Fixed_Add;
				}
				_costDia.text = string.Format(currentCulture, "{0:N0}", _priceDia);
				haveCurrency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia);
				_costDia.color = _getCostColor(haveCurrency, _priceDia);

				_priceGold = _calcurateCost(socketCost.Gold, socketCost.Gold_Level, socketCost.Gold_Fixed);
				if(_lockedCount >= fixedCount)
				{
					_priceGold += socketCost.Gold_Fixed_Add;
				}
				_costGold.text = string.Format(currentCulture, "{0:N0}", _priceGold);
				haveCurrency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
				_costGold.color = _getCostColor(haveCurrency, _priceGold);

				_priceRuby = _calcurateCost(socketCost.Ruby, socketCost.Ruby_Level, socketCost.Ruby_Fixed);
				if(_lockedCount >= fixedCount)
				{
					_priceRuby += socketCost.Ruby_Fixed_Add;
				}
				_costRuby.text = string.Format(currentCulture, "{0:N0}", _priceRuby);
				haveCurrency = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Ruby);
				_costRuby.color = _getCostColor(haveCurrency, _priceRuby);

				haveCurrency = 0;
				// The stone label compares against the ItemStack of the single item found, or 0
				// when the account has none.
				Item item = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(socketCost.ItemID);
				if(item != null)
				{
					haveCurrency = item.ItemStack;
				}

				_priceItem = _calcurateCost(socketCost.ItemAmount, socketCost.Item_Level, socketCost.Item_Fixed);
				if(_lockedCount >= fixedCount)
				{
					_priceItem += socketCost.Item_Fixed_Add;
				}
				_costPatternStone.text = string.Format(currentCulture, "{0:N0}", _priceItem);
				_costPatternStone.color = _getCostColor(haveCurrency, _priceItem);
			}
			else
			{
				Logger.error("마법문양 각인 Cost에 대한 데이터가 없다 _currentPage : {0}는 테이블에 없는 값이다.", _currentPage);
			}
		}

		/// <summary>
		/// Red only when the owned amount is below the cost; an equal amount stays white.
		/// </summary>
		private Color _getCostColor(int value, int cost)
		{
			if (value < cost)
			{
				return Color.red;
			}
			return Color.white;
		}

		/// <summary>
		/// Counts locked stones in _spellPatternData, i.e. the page loaded by the last Refresh.
		/// </summary>
		private int _getLockedCount()
		{
			int lockedPins = 0;
			for(int i = 0; i < _spellPatternData.Stones.Count; ++i)
			{
				if(_spellPatternData.Stones[i].IsLock)
				{
					++lockedPins;
				}
			}

			return lockedPins;
		}

		//'[기본비용]+([각인레벨]-1)X[각인레벨추가비용]+([잠긴문양개수]X[잠긴문양추가비용])'
		private int _calcurateCost(int baseCost, int levelCost, int fixedCost)
		{
			// The result depends on the _imprintLevel and _lockedCount fields, so it is only
			// correct after both have been refreshed.
			return baseCost + ((_imprintLevel - 1) * levelCost) + _lockedCount * fixedCost;
		}

		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
		// << Event >>
		private void _onClickTotalGradeBonus()
		{
			// The second line reads the state just set, so the two views always end up opposite.
			_totalGradeBonus.SetActive(!_totalGradeBonus.activeSelf);
			_totalGradeBonusInfo.SetActive(!_totalGradeBonus.activeSelf);
		}

		/// <summary>
		/// The probability popup does not depend on the current page.
		/// </summary>
		private void _OnRandomRateInfo(ButtonHandler buttonHandler)
		{
			HivePromotion.showProbabilityPopup();
		}

		/// <summary>
		/// Validates the click, then opens a confirmation box; the imprint request for the current
		/// page is sent only when the player confirms.
		/// </summary>
		private void _onClickCost(Shared.SpellPatternCost costType, CurrencyType priceType, int cost)
		{
			// Set during the imprint effects, so a second request cannot be sent mid-animation.
			if(_isDisable)
			{
				return;
			}

			//Are all stones already locked?
			if (_lockedCount >= _spellPatternData.Stones.Count)
			{
				// Imprinting needs at least one unlocked stone.
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.CANNOT_USE_SPELLPATTERN_SEAL);
				return;
			}

			//Do you have to charge?
			if (_checkMustCharge(priceType, cost))
			{
				// _checkMustCharge has already shown its own message.
				return;
			}

			var spellPage = PParam.Instance.GetData_SpellPatternPage(_currentPage);
			string title = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_SPELLPATTERN_SEAL_NAME);
			MessageBoxSpellPatternSeal msgBoxSpellSeal = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxSpellPatternSeal>(eMessageBox.SpellPatternSeal, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);

			string description = "";
			// The caution text is used when an unlocked stone at or above the caution grade could
			// be replaced.
			if(_haveHighGrade)
			{
				description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_NOTICE_CAUTION);
			}
			else
			{
				description = StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_NOTICE);
			}
			//Confirm the purchase
			description += "\n";

			if (priceType == CurrencyType.Dia)
			{
				description += StringTable.GetString((int) PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_DIA);
			}

			if (priceType == CurrencyType.Gold)
			{
				description += StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_GOLD);
			}

			if (priceType == CurrencyType.Ruby)
			{
				description += StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_RUBY);
			}

			if (priceType == CurrencyType.Item)
			{
				description += StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.WINDOW_SPELLPATTERN_USE_STONE);
			}

			msgBoxSpellSeal.setTitle(title);
			msgBoxSpellSeal.Init(priceType, spellPage.ItemID, cost, description);

			msgBoxSpellSeal.setButtonInfo(MessageBox.ButtonType._1
				, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM)
				, () => {
				// _currentPage is read when the button is pressed, not when the box opens.
				PO.Logic.SpellPattern.ReqTurnSpellPatternData((byte)_currentPage, costType, null);
			});

			// Cancel has no callback.
			msgBoxSpellSeal.setButtonInfo(MessageBox.ButtonType._2
				, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL));
		}

		/// <summary>
		/// Returns true, after showing a message, when the owned amount is below the cost. Only a
		/// Dia shortfall offers to open the currency shop.
		/// </summary>
		private bool _checkMustCharge(CurrencyType priceType, int cost)
		{
			var spellPage = PParam.Instance.GetData_SpellPatternPage(_currentPage);

			//currency
			int own = 0;

			if (priceType == CurrencyType.Dia)
			{
				own = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Dia);
				if (own < cost)
				{
					MessageBox msgBoxYesNo2 = SingletonMB<MessageBoxManager>.Instance.Show<MessageBox>(eMessageBox.YesNo, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
					msgBoxYesNo2.setTitleAndDesc(StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP_TITLE)
						, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_ASKMOVECHARGESHOP));
					msgBoxYesNo2.setButtonInfo(MessageBox.ButtonType._1
						, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_YES)
						, () => { PO.Logic.Shop.OpenCurrencyShop(CurrencyType.Dia); });
					msgBoxYesNo2.setButtonInfo(MessageBox.ButtonType._2
						, StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_NO));
					return true;
				}
			}
			else if (priceType == CurrencyType.Gold)
			{
				own = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
				if (own < cost)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD_LACK);
					return true;
				}
			}
			else if (priceType == CurrencyType.Ruby)
			{
				own = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Ruby);
				if (own < cost)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD_LACK);
					return true;
				}
			}
			else if (priceType == CurrencyType.Item)
			{
				own = 0;
				// Stones are counted with GetItemTotalCount, and only if the item exists at all.
				if (Singleton<Account>.Instance.ItemContainer.GetItemByPParam(spellPage.ItemID) != null)
				{
					own = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(spellPage.ItemID);
				}

				if (own < cost)
				{
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage((int)PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD_LACK);
					return true;
				}
			}

			// Enough currency, or a price type outside the four handled ones.
			return false;
		}

		private void _setProgressRate()
		{
			// Level label; the format receives _imprintLevel.
			var strLV = StringTable.GetString((int)PParam._Table_ID.TextTable, (int)PParam_TextTable._Column.Desc, 757292);
			_progressLv.text = string.Format(strLV, _imprintLevel);
			// Float division keeps the fraction; on the MAX path the slider is then forced to 1.
			var ratio = (float)_imprintEXP / _imprintMAXEXP;
			_progressSlider.value = ratio;

			// A level width of exactly 1 is shown as MAX, with the full-bar sprite.
			if(_imprintMAXEXP == 1)
			{
				//MAX 레벨
				_progressState.text = "MAX";
				_progressForground.spriteName = "window_24";
				_progressSlider.value = 1;
			}
			else
			{
				//다음레벨 상태 및 증가 분
				_progressState.text = string.Format("{0} / {1}", _imprintEXP, _imprintMAXEXP);
				_progressForground.spriteName = "window_15";
			}
		}

		/// <summary>
		/// Finds the grade-sum bonus row of the page, fills the bonus labels and, on a change,
		/// schedules the grade-up popup.
		/// </summary>
		private void _setGradeBonus(bool isChange = false)
		{
			int currentGradeSumLv = 0;
			var data = Singleton<Account>.Instance.CurrentHeroSpellPatternData[_currentPage - 1];

			///Current Total Grade
			currentGradeSumLv = data.HighestGradeSum + 1000 * _currentPage;
			// Row key is HighestGradeSum + 1000 * page; a sum of 7 on page 2 looks up 2007.
			var currentGradeSum = PParam.Instance.GetData_SpellPatternGradeSum(currentGradeSumLv);
			PParam3.PParamData_One.Data_SpellPatternGradeSum prevGradeSum = null;
			// _prevTotalGradeLv is a single field shared by all pages.
			if(_prevTotalGradeLv > 0)
			{
				currentGradeSumLv = _prevTotalGradeLv + 1000 * _currentPage;
				prevGradeSum = PParam.Instance.GetData_SpellPatternGradeSum(currentGradeSumLv);
			}

			//목표 찾기. 7에서 이전 레벨로 내려가면서 가장 높은 레벨을 찾는다
			if(currentGradeSum == null)
			{
				// With no row for the exact sum, the loop walks down from the sum to 1 and uses
				// the first defined row. It also sets _prevTotalGradeLv to that row's sum, so no
				// grade-up popup follows in this case.
				if(data.HighestGradeSum != 0)
				{
					for(int i = data.HighestGradeSum; i > 0; --i)
					{
						currentGradeSumLv = i + 1000 * _currentPage;
						currentGradeSum = PParam.Instance.GetData_SpellPatternGradeSum(currentGradeSumLv);
						if(currentGradeSum != null)
						{
							//최초 한번만 _prevTotalGradeLv에다가 값을 넣어준다.
							_prevTotalGradeLv = currentGradeSum.GradeSum;
							break;
						}
					}
				}
			}
			
			// The title shows the raw HighestGradeSum, even when a lower row was used.
			_totalGradeBonusTitle.text = string.Format(StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_SPELLPATTERN_SUM_GRADE),
				data.HighestGradeSum);
			_totalGradeBonusTitleSub.text = _totalGradeBonusTitle.text;
			_totalGradeBonusName.text = "";
			_totalGradeBonusStat.text = "";

			if(currentGradeSum != null )
			{
				string description = "";
				// Only stats with a non-zero value are named, while the value column below always
				// has three lines.
				if(currentGradeSum.StatValue_01 != 0)
				{
					description = PParam.GetStatName((PParam3.PParamData_One._ID_StatInfo) currentGradeSum.StatID_01);
				}

				if(currentGradeSum.StatValue_02 != 0)
				{
					description += "\n\n" + PParam.GetStatName((PParam3.PParamData_One._ID_StatInfo) currentGradeSum.StatID_02);
				}

				if(currentGradeSum.StatValue_03 != 0)
				{
					description += "\n\n" + PParam.GetStatName((PParam3.PParamData_One._ID_StatInfo) currentGradeSum.StatID_03);
				}

				_totalGradeBonusName.text = description;

				string value = "";
				var currentCulture = Utility.GetCultureInfo();
				value = string.Format(currentCulture, "{0:N0}", currentGradeSum.StatValue_01);
				value += "\n\n" + string.Format(currentCulture, "{0:N0}", currentGradeSum.StatValue_02);
				value += "\n\n" + string.Format(currentCulture, "{0:N0}", currentGradeSum.StatValue_03);

				_totalGradeBonusStat.text = value;

				//연출을 한번에 하기 위해 등급평균 변화가 일어난 시점에 스킵
				if (_prevTotalGradeLv < currentGradeSum.GradeSum)
				{
					// The popup is scheduled only for real changes, with the same delay as the
					// level-up popup.
					if (isChange)
					{
						// With no earlier row, the previous values are shown as three zeros.
						string prevValue = "0";
						if(prevGradeSum != null)
						{
							prevValue = string.Format(currentCulture, "{0:N0}", prevGradeSum.StatValue_01);
							prevValue += "\n\n" + string.Format(currentCulture, "{0:N0}", prevGradeSum.StatValue_02);
							prevValue += "\n\n" + string.Format(currentCulture, "{0:N0}", prevGradeSum.StatValue_03);
						}
						else
						{
							//초최로 1레벨 만들 때 프로그레스바로 
							prevValue = "0\n\n0\n\n0";
						}

						string prevLv = _prevTotalGradeLv.ToString();

						if(_spellPatternData != null)
						{
							HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.SpellPatternFXGap * (_spellPatternData.Stones.Count - _getLockedCount() + 1), () => {
								_ShowGradeUpMessageBox(prevLv, currentGradeSum.GradeSum.ToString(), description, prevValue, value);
							});
						}
						else
						{
							Logger.error("WinSpellPattern의 _spellPatternData가 null 이다!!!");
						}
					}
				}
				// Stored even when no popup is shown, so the next refresh compares against this
				// grade.
				_prevTotalGradeLv = currentGradeSum.GradeSum;
			}
		}

		/// <summary>
		/// Shows the grade-up box with the previous and new sums, stat names and both value
		/// columns.
		/// </summary>
		private void _ShowGradeUpMessageBox(string prevLv, string gradeSum, string description, string prevValue, string value)
		{
			if(SingletonMB<MessageBoxManager>.Instance != null)
			{
				MessageBoxSpellPatternTGradeUp msgBoxSpellTGradeUp = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxSpellPatternTGradeUp>(eMessageBox.SpellPatternTGradeUp, "SndUI_Popup_01", 6, true, POProjectDefine.eSystemLayer_MessageBox);
				msgBoxSpellTGradeUp.setTitle(StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_WINDOW_RIDE_SPELLPATTERN_ALLGRADEUP));
				msgBoxSpellTGradeUp.Init(prevLv, gradeSum, description, prevValue, value);
			}
			else
			{
				Logger.error("UI.MessageBoxManager.Instance가 null 이다!!!");
			}
		}

		/// <summary>
		/// Sets the caution flag if any unlocked stone's table grade reaches
		/// Config.SpellPatternCautionGrade; stones with no table row are skipped.
		/// </summary>
		private void _checkHighGrade()
		{
			_haveHighGrade = false;
			var spellPatterns = Singleton<Account>.Instance.CurrentHeroSpellPatternData[_currentPage - 1].Stones;
			for(int i = 0; i < spellPatterns.Count; ++i)
			{
				var spellPatternPParam = PParam.Instance.GetData_SpellPattern(spellPatterns[i].PParamID);
				if(spellPatternPParam != null)
				{
					if(!spellPatterns[i].IsLock && spellPatternPParam.Grade >= Config.SpellPatternCautionGrade)
					{
						_haveHighGrade = true;
						break;
					}
				}
			}
		}

		//각인 비용 버튼을 맥시멈 레벨 이면 비활성화를 한다
		private void _setCostButtons()
		{
			bool isMaxPin = false;
			Color costColor = Color.white;

			// All stones locked gives the cost buttons their disabled look.
			if(_lockedCount >= _spellPatternData.Stones.Count)
			{
				isMaxPin = true;
			}

			if(_currencyDia != null)
			{
				//isDisableColor를 셋할 때 색을 캐싱한다
				costColor = _costDia.color;
				// Setting the disabled look changes the label color, so the color chosen by
				// _setCosts is saved before and restored after.
				_currencyDia.gameObject.transform.GetComponent<ButtonHandler>().IsDisableColor = isMaxPin;

				_costDia.color = costColor;
			}

			if(_currencyGold != null)
			{
				//isDisableColor를 셋할 때 색을 캐싱한다
				costColor = _costGold.color;
				// On pages 2 and 3 gold is always disabled, whatever the pin count.
				_currencyGold.gameObject.transform.GetComponent<ButtonHandler>().IsEnabledWithColor = (_currentPage >= 2 ? false : true);
				_currencyGold.gameObject.transform.GetComponent<ButtonHandler>().IsDisableColor = (_currentPage >= 2 ? true : isMaxPin);

				_costGold.color = costColor;
			}

			if(_currencyRuby != null)
			{
				//isDisableColor를 셋할 때 색을 캐싱한다
				costColor = _costRuby.color;
				_currencyRuby.gameObject.transform.GetComponent<ButtonHandler>().IsDisableColor = isMaxPin;

				_costRuby.color = costColor;
			}

			if(_currencyPatternStone != null)
			{
				//isDisableColor를 셋할 때 색을 캐싱한다
				costColor = _costPatternStone.color;
				_currencyPatternStone.gameObject.transform.GetComponent<ButtonHandler>().IsDisableColor = isMaxPin;

				_costPatternStone.color = costColor;
			}

		}

		//SpellPatternSlot에서 이걸 콜하고 Refresh 받고 업이 되었을 때 autoDisable을 꺼주지 않으면
		//클릭 콜백이 전달이 되지 않는다... ... 
		public bool IsButtonDisable()
		{
			// Lets the slot list see whether the effects are still running.
			return _isDisable;
		}

		/// <summary>
		/// True when every stone is locked; this differs from CheckMAXPin, which uses the
		/// configured lock limit.
		/// </summary>
		public bool PinIsFull()
		{
			return _lockedCount >= _spellPatternData.Stones.Count;
		}

		public void SetButtonDisable(bool isDisable)
		{
			_isDisable = isDisable;
		}

		/// <summary>
		/// Blocks imprint clicks, then re-enables them after one gap per unlocked stone. That is
		/// one gap earlier than the level-up and grade-up popups.
		/// </summary>
		public void SetButtonDisableForFX()
		{
			SetButtonDisable(true);
			
			int lockedPins = 0;

			if(_spellPatternData == null)
			{
				Logger.error("WinSpellPattern의 _spellPatternData가 null 이다!!!");
				return;
			}

			for(int i = 0; i < _spellPatternData.Stones.Count; ++i)
			{
				if(_spellPatternData.Stones[i].IsLock)
				{
					++lockedPins;
				}
			}

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Config.SpellPatternFXGap * (_spellPatternData.Stones.Count - _getLockedCount()), _DisableButton);
		}
	
		/// <summary>
		/// Timer callback that releases the click lock.
		/// </summary>
		private void _DisableButton()
		{
			SetButtonDisable(false);
		}

		/// <summary>
		/// True when the locked stones of the current page reach the configured lock limit.
		/// </summary>
		public bool CheckMAXPin()
		{
			var spellPatterns = Singleton<Account>.Instance.CurrentHeroSpellPatternData[_currentPage - 1].Stones;
			
			int lockedPins = 0;
			for(int i = 0; i < spellPatterns.Count; ++i)
			{
				if(spellPatterns[i].IsLock)
				{
					++lockedPins;
				}
			}

			//Max Lock Count
			int MAX_PinCount = PParam.Instance.GetData_ShareConstant((int)PParam3.PParamData_One._ID_ShareConstant.SPELL_PATTERN_LOCK_COUNT).Value;

			if(lockedPins >= MAX_PinCount)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Public entry for recomputing prices without a full Refresh; it uses the current
		/// _imprintLevel and _lockedCount.
		/// </summary>
		public void SetCosts()
		{
			_setCosts();
		}


		/// <summary>
		/// 마법문양 페이지별 결제수단 필터링
		/// </summary>
		/// <param name="page">마법문양 페이지</param>
		private void _SetButtonByPage(int page)
		{
			// Gold is offered only on page 1; other page numbers leave the button as it is.
			if (page == 1)			// 각인 페이지
			{
				_currencyGold.SetActive(true);
			}
			else if (page == 2		// 원소/전투 페이지
				|| page == 3)
			{
				_currencyGold.SetActive(false);
			}
		}

		/// <summary>
		/// Called every frame by update; _setPage returns at once when page 1 is already shown, so
		/// repeated calls do no work.
		/// </summary>
		private void _SetHideContentSpellPatternPage()
		{
			//체크
			if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_ElementalSpellPattern))
			{
				// A hidden tab stays hidden; nothing here shows it again.
				_pageButtonList[1].SetActive(false);
				if(_currentPage == 2)
				{
					// _setPage switches the page objects, title and currency back to page 1.
					_setPage(1);
				}
			}

			//체크
			if (!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_BattleSpellPattern))
			{
				_pageButtonList[2].SetActive(false);
				if(_currentPage == 3)
				{
					_setPage(1);
				}
			}
		}
		//////////////////////////////////////////////////////////////////////////
		//////////////////////////////////////////////////////////////////////////
	}
}
