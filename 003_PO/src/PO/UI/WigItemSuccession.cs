/*
 * Runs the equipment succession screen, where a resource item and a target item are registered and
 * the resource's enchant level is carried onto the target. SetItemSlot fills a slot, then calls
 * _showInfo, SetSuccessionInfo, _refreshToggleUI, _refreshRunBtn and _checkSlotFX in that order.
 * SetSuccessionInfo derives the success rate, the result level and the gold, stone and stat-stone
 * costs, and stores them in the shared _valid*, _enough*, _extraLvSuccession and _cancel flags.
 * The toggles and the run button read those flags. OnTouchRun checks the flags again and opens
 * ShowPreview, whose confirm callback sends the request and saves a copy of the target. The public
 * ActiveWorkEffect and ShowResult then play the effect and show the before and after result.
 */
namespace PO.UI {
	using System;
	using UnityEngine;
	using PO;
	using static PParam3.PParamData_One;

	/// <summary>
	///  전승 창을 위한 클래스 (기능은 소멸 및 할당창을 재사용)
	/// </summary>
	public class WigItemSuccession : Widget, IEscapeKeyListener, IConnectListner {
		
		[SerializeField] private GameObject _objRunButton;							// 전승 버튼
		
		[Header("소멸 재료"), SerializeField] private Transform _resourceItemTr;	// 소멸 재료가 표시될 아이콘 UI
		[SerializeField] private UILabel _rscName;									// 이름
		
		[Header("전승 대상"), SerializeField] private Transform _successionItemTr;// 전승 대상이 표시될 아이콘 UI
		[SerializeField] private UILabel _targetName;								// 이름

 		[Header("전승에 필요한 소개"), SerializeField] private UILabel _rateLabel;			// 전승 확률
 		[SerializeField] private UILabel _beforeLvLabel;							// 이전 강화도
		[SerializeField] private UILabel _afterLvLabel;								// 이후 강화도
		[SerializeField] private GameObject _beforeInfoObject;						// Before 영역
		[SerializeField] private GameObject _afterInfoObject;						// After 영역
		[SerializeField] private GameObject _rateObject;							// 전승 확률 영역 표시 Object
		[SerializeField] private UILabel _stoneLabel;								// 강화의 돌
		[SerializeField] private ItemSlot _stoneSlot;								// 강화의 돌 필요 개수 표시 아이콘
		[SerializeField] private GameObject _btnPurchase;							// 강화의 돌 간접구매
		[SerializeField] private ItemSlot _goldSlot;								// 골드에 대한 UI Slot
		[SerializeField] private UIToggle _toggle;									// 강화 위치의 돌 사용토글
		[SerializeField] private GameObject _infoLabel;								// 전승대상과 소멸재료를 선택해주세요 라벨정보
		[SerializeField] private UILabel _guideLabel;								// 가이드라벨

		[SerializeField] private UILabel _statStoneLabel;							// 부여마석
		[SerializeField] private ItemSlot _statStoneSlot;							// 부여마석 슬롯
		[SerializeField] private GameObject _statStoneBtnPurchase;					// 부여마석 간접구매
		[SerializeField] private UIToggle _statStoneToggle;							// 부여마석 토글

		[SerializeField] private WigSuccessionResult _wigResult;					// 전승 결과창 위젯
		[SerializeField] private WigSuccessionSkillSelect _wigSkillSelect;			// 신규스킬 위젯
		[SerializeField] private WigUniqueCraftResult _wigUniqueCraftResult;		// 결과창 (장비)
		private const string RUN_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Gear_Unlimit_Slot";
		private const string SLOT_SELECT_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Select";
		private const string SLOT_COMPLETE_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete";
		private const string SLOT_COMPLETE_BACK_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete_Back";

		/// <summary>
		/// Created in Awake. The item idx stored in each slot decides which items are registered;
		/// SetSuccessionInfo, OnTouchRun and the request read the idx back from the slot and look
		/// up the live Item in the account container.
		/// </summary>
		private ItemSlot _rscItemSlot;												// 소멸(전승 재료) 장비 아이템 정보
		private ItemSlot _targetItemSlot;											// 전승 대상 장비 아이템 정보
		/// <summary>
		/// Set from a copy of the target taken inside the ShowPreview confirm callback. ShowResult
		/// treats it as the before state and looks up the live item by its Idx, so ShowResult needs
		/// a confirmed preview first.
		/// </summary>
		private Item _targetItem;													// 전승 대상 아이템
		
		private GameObject _objRunFX;												// 소멸 시 FX
		private GameObject _objStoneFX;												// 강화석 사용 FX (사용 시에만 붙음)
		private GameObject _objStatStoneFX;											// 부여마석 사용 FX

		/// <summary>
		/// These four slot effects are created in Start one frame after the slots exist and stay
		/// null until then, so _checkSlotFX and _hideSlotFX return early while any of them is null.
		/// </summary>
		private GameObject _objSlotSelectFX_target;
		private GameObject _objSlotSelectFX_resource;
		private GameObject _objSlotComplete;
		private GameObject _objSlotComplete_back;

		private bool _validTargetItem = false;										// 등록한 아이템(소멸 대상 장비)이 유효한지
		private bool _validRscItem = false;											// 소멸(전승 재료) 장비 아이템이 유효한지
		private bool _enoughGold = false;											// 골드가 충분한지
		private bool _enoughStone = false;											// 강화석이 충분한지
		private bool _enoughStatStone = false;										// 부여마석이 충분한지
		/// <summary>
		/// True when the resource's ExtraLevel is above the target's. It forces the stone toggle on
		/// and makes enough stones a requirement for the run button, whatever the toggle state.
		/// </summary>
		private bool _extraLvSuccession = false;									// 추가강화 전승인지
		private bool _useSubItem = false;											// 강화석 사용 유무
		private bool _useKeepStatOption = false;									// 부여마석 사용 유무
		/// <summary>
		/// True when the computed level does not exceed the target's current level and no extra
		/// level moves. OnTouchRun then shows a message box instead of the preview.
		/// </summary>
		private bool _cancel = false;												// 전승을 취소해야하는 경우 체크
		/// <summary>
		/// Filled by ActiveWorkEffect while the run effect plays. It is released after the effect,
		/// or released and cleared on disconnect.
		/// </summary>
		private EscapeListenerInfo _escapeInfo = null;

		// 생성자
		public WigItemSuccession() : base(PO.UpdateType.None) {

		}

		// 수퍼 클래스의 Awake 함수를 오버라이드
		protected override void Awake() {
			// Both child windows start hidden. Each slot is built at 0.8 scale, and touching a
			// filled slot unregisters its item through the owner window.
			base.Awake();

			_wigResult.gameObject.SetActive(false);
			_wigSkillSelect.gameObject.SetActive(false);
			
			ButtonHandler.Click(_objRunButton, OnTouchRun);
			
			_rscItemSlot = ItemHelper.CreateItemSlot(_resourceItemTr, 0.8f);					// 아이템 슬롯 생성
			_rscItemSlot.SetCallbackWhenTouch(OnTouchRscItemUnregister);
			_rscName.text = "";

			_targetItemSlot = ItemHelper.CreateItemSlot(_successionItemTr, 0.8f);				// 아이템 슬롯 생성
			_targetItemSlot.SetCallbackWhenTouch(OnTouchTargetItemUnregister);
			_targetName.text = "";

			_beforeInfoObject.SetActive(false);
			_afterInfoObject.SetActive(false);
			_rateObject.SetActive(false);

			// 강화의 돌, 부여 마석 사용 UI 초기화
			_toggle.value = false;
			// Each toggle handler copies the toggle value into its use flag and recomputes
			// everything through SetSuccessionInfo.
			_toggle.onChange.Add(new EventDelegate(_changeToggle));
			
			_statStoneToggle.value = false;
			_statStoneToggle.onChange.Add(new EventDelegate(_changeStatToggle));
			
			// 기본정보 초기화
			_showInfo();	
			_refreshToggleUI();
			_refreshRunBtn();

			// When the result window closes, the slot effects are checked again, because
			// _checkSlotFX hides them all while that window is open.
			_wigResult.SetCloseCallback(_checkSlotFX);
		}

		protected override void Start() {
			base.Start();

			// The effects are built one frame later and sized from the slots' frame sprite or icon
			// texture. Effects drawn behind the slot use -1 as the last argument; the others use
			// 1.
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() => {
				// sprite의 길이를 얻어오는 함수를 몰라 아이템 슬롯의 정보를 가지고왔습니다.
				_objSlotSelectFX_target = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, _successionItemTr, _targetItemSlot.GetFrameSprite(), 0, 1);
				_objSlotSelectFX_target.SetActive(false);

				_objSlotSelectFX_resource = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, _resourceItemTr, _rscItemSlot.GetFrameSprite(), 0, 1);
				_objSlotSelectFX_resource.SetActive(false);

				_objSlotComplete = FXUIHelper.GetFxUI(SLOT_COMPLETE_FX_NAME, _successionItemTr, _targetItemSlot.GetIconTexture(), 0, 1);
				_objSlotComplete.SetActive(false);

				_objSlotComplete_back = FXUIHelper.GetFxUI(SLOT_COMPLETE_BACK_FX_NAME, _successionItemTr, _targetItemSlot.GetFrameSprite(),0 ,-1);
				_objSlotComplete_back.SetActive(false);

				// 소멸, 전승이펙트
				_objRunFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Succession_Slot", _resourceItemTr.transform, _rscItemSlot.GetIconTexture(), 0, 1);
				_objRunFX.SetActive(false);
			});			
		}
		
		// 소멸, 전승 api를 받은 경우 소멸 및 전승 fx 처리
		public void ActiveWorkEffect(Action effectDoneCallback) {

			// Registers this widget as an escape listener, whose escape handler is empty. After
			// the run effect's duration it calls the callback and releases the listener. One
			// second after that it hides the effect.
			_objRunFX.SetActive(true);
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objRunFX), () => {
				_ActiveWorkEffect(effectDoneCallback);
			});
			// 시퀀스이팩트 딜레이 주어주기 위해 +1f
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objRunFX) + 1f, _HideRunFX);
		}
		
		// 실제소멸, 전승 로직 실행process실행 
		private void _ActiveWorkEffect(Action effectDoneCallback) {

			// The callback runs before the listener is released, so the escape listener stays
			// registered while the callback runs.
			if (null != effectDoneCallback) {
				effectDoneCallback();
			}

			if (null != _escapeInfo) {
				_escapeInfo.Release();
			}
		}

		// 소멸 fx끄기
		private void _HideRunFX() {
			if (null != _objRunFX ) {
				_objRunFX.SetActive(false);
			}
			else {
				Logger.error( "WigItemSuccession의 _objRunFX가 null 이다!!!");
			}
		}

		// 아이템 슬롯에 장비를 세팅하는 함수
		public void SetItemSlot(Item destItem, bool isResource) {
			// Before Awake has created the slots the call is ignored and nothing is refreshed.
			if (null == _rscItemSlot || null == _targetItemSlot) {
				return;
			}

			if (isResource) {
				// 장비정보가 있는 경우
				if (null != destItem) {
					_rscItemSlot.SetInfo(destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int) destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false);
					_rscItemSlot.SetLock(destItem.IsLock);
					_rscItemSlot.SetNowEquip(destItem.IsEquipped());
					_rscItemSlot.SetSockets(destItem);
					_rscName.text = _rscItemSlot.GetName();
					// Grade is used as a 1-based index into the colour table, so grade 1 reads
					// entry 0.
					_rscName.color = Utility.hexToColor(Config.TxtGradeColors[(destItem.Data.Grade - 1)]);

					_beforeInfoObject.SetActive(true);
					
					string enchant = $"+[7190CA]{destItem.EnchantLV}[-]";
					// Example: EnchantLV 7 with ExtraLevel 2 shows "+7" followed by the roman
					// "(+II)", each in its own colour markup.
					if(destItem.ExtraLevel > 0){
						enchant = $"[7190CA]+{destItem.EnchantLV}[-][FFC000](+{Utility.ToRoman(destItem.ExtraLevel)})[-]";
					}
					// 강화 정보
					_beforeLvLabel.text = enchant;

					_validRscItem = true;
				}
				else {
					// Emptying the resource leaves _beforeLvLabel text unchanged; the _showInfo
					// call below hides the before area instead.
					_rscItemSlot.EmptySlot();
					_rscName.text = "";
					
					_validRscItem = false;
				}
			}
			else {
				// 장비정보가 있는 경우
				if (null != destItem) {
					_targetItemSlot.SetInfo(destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int) destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem), false);
					_targetItemSlot.SetLock(destItem.IsLock);
					_targetItemSlot.SetNowEquip(destItem.IsEquipped());
					_targetItemSlot.SetSockets(destItem);
					_targetName.text = _targetItemSlot.GetName();
					_targetName.color = Utility.hexToColor(Config.TxtGradeColors[(destItem.Data.Grade - 1)]);

					// 타겟이 강화의 돌을 사용 시
					_validTargetItem = true;
					_toggle.value = true;
					_changeToggle();

					// 타겟이 부여 마석을 사용 시
					_statStoneToggle.value = true;
					_changeStatToggle();
				}
				else {
					_targetItemSlot.EmptySlot();
					_targetName.text = "";
					
					_validTargetItem = false;
				}
			}
			
			// The order matters: panel visibility first, then the flags are recomputed, then the
			// toggles and run button read the fresh flags, and the slot effects come last.
			_showInfo();
			SetSuccessionInfo();
			_refreshToggleUI();
			_refreshRunBtn();
			
			_checkSlotFX();
		}

		/// <summary>
		/// 전승정보를 갱신하는 함수
		/// </summary>
		public void SetSuccessionInfo() {
			// Both items must be registered. When either is missing, the flags and labels keep
			// their previous values.
			if (!_validRscItem || !_validTargetItem) {
				return;
			}
			
			// 전승할 대상 정보 얻기
			Item itemRsc = Account.Instance.ItemContainer.GetItemByIdx(_rscItemSlot.GetItemIdx());
			Item itemTarget = Account.Instance.ItemContainer.GetItemByIdx(_targetItemSlot.GetItemIdx());

			// 그레이드 차이를 계산
			int gradeDiff = (itemTarget.Data.Grade - itemRsc.Data.Grade);

			// 전승 성공 확률을 계산한다.
			float rate = (_useSubItem) ? 100 : (SharedConstants.SUCCESSION_BASIC_RATE + (SharedConstants.SUCCESSION_GRADE_PENALTY_RATE * gradeDiff));
			float originalRate = (SharedConstants.SUCCESSION_BASIC_RATE + (SharedConstants.SUCCESSION_GRADE_PENALTY_RATE * gradeDiff));
			
			// With the stone, the result starts from the higher of the two enchant levels. For
			// example, a resource at +5 and a target at +8 start from 8.
			int expectResultLevel = itemRsc.EnchantLV;
			if (_useSubItem && itemRsc.EnchantLV < itemTarget.EnchantLV) {
				expectResultLevel = itemTarget.EnchantLV;
			}

			// 기본적으로 소멸 재료의 강화도에 연산된 확률을 곱하여 강화도 변경을 계산하고 반올림 처리한다(강화의 돌, 부여 마석 적용 전 기준)
			int afterEnchant = (int) System.Math.Round(expectResultLevel * rate * Constants.DIVIDE_VALUE_HUNDRED, System.MidpointRounding.AwayFromZero);
			int originalEnchant = (int) System.Math.Round(itemRsc.EnchantLV * originalRate * Constants.DIVIDE_VALUE_HUNDRED, System.MidpointRounding.AwayFromZero);
 			
			// 성공률 UI
			_rateLabel.text = string.Format("{0}%", rate.ToString("N0", Utility.GetCultureInfo()));
			_rateLabel.color = Utility.hexToColor( _useSubItem ? "79F773FF" : "FFD908FF" );
			
			// 강화 후 연산된 강화도 UI
			int maxExtra = Mathf.Max((int) itemRsc.ExtraLevel, (int) itemTarget.ExtraLevel);
			string color = _useSubItem ? "41B98F" : "7190CA";
			string enchant = $"+[{color}]{afterEnchant}[-]";
			if(maxExtra > 0){
				enchant = $"[{color}]+{afterEnchant}[-][FFC000](+{Utility.ToRoman(maxExtra)})[-]";
			}
			// 강화 정보
			_afterLvLabel.text = enchant;
			
			//비용정보
			var contentsCostInfo = PParam.Instance.GetData_ContentsCostInfo(186486);

			Data_Item stoneData = PParam.Instance.GetData_Item(contentsCostInfo.CostParam);      // 강화의 돌
			Data_ItemRandOptionSuccession statStoneData;															// 부여하는 마석

			// For resource grades above 6 the stat-stone row must match both grade and middle
			// category. At grade 6 or below the category alone is matched.
			if (itemRsc.Data.Grade > 6) {
				statStoneData = PParam.FindData<int, Data_ItemRandOptionSuccession>(PParam.Instance.GetAllData_ItemRandOptionSuccession(), 
					delegate(Data_ItemRandOptionSuccession x) {
						return x.ItemGrade == itemRsc.Data.Grade && x.ItemMiddleCategory == (int)itemRsc.MiddleCategory;
					}
				);	
			}
			else {
				statStoneData = PParam.FindData<int, Data_ItemRandOptionSuccession>(PParam.Instance.GetAllData_ItemRandOptionSuccession(), 
					delegate(Data_ItemRandOptionSuccession x) {
						return x.ItemMiddleCategory == (int)itemRsc.MiddleCategory;
					}
				);
			}
			

			// 골드/재화 보유량
			int haveGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			int haveStone = Account.Instance.ItemContainer.GetItemTotalCount(stoneData.ID);
			int haveStatStone = Account.Instance.ItemContainer.GetItemTotalCount(statStoneData.MaterialItem01);
			
			// 필요 골드/재화량
			int needGold = 0;
			int needStone = 0;
			int needStatStone = 0;

			// extraLv stays 0 unless the resource's extra level is strictly higher. Equal extra
			// levels add no extra-level cost and do not set _extraLvSuccession.
			int extraLv = 0;
			if( itemRsc.ExtraLevel > itemTarget.ExtraLevel){
				extraLv = itemRsc.ExtraLevel;
			}
			// 소멸 재료의 강화레벨과 추가강화단계로 도달할 수 없는 강화레벨로 강제 성공하는 경우가 있음
			if(extraLv > 0 && afterEnchant <= itemTarget.EnchantLV){
				originalEnchant = 0; // 0을 대입해서 강화석 사용을 제외하지 못하면, 전승 후 소비된 강화석이 다시 추가되는 버그가 발생할 수 있음
			}
			// Costs are looked up by the target's grade and category. _getNeedCost takes gold from
			// the row for the computed level and stones from the row for the resource's own level.
			_getNeedCost(itemTarget.Data.Grade, itemTarget.MiddleCategory, originalEnchant, itemRsc.EnchantLV, extraLv, out needGold, out needStone);
			
			//같은 그레이드일 경우 마석 계산 추가.
			if (itemTarget.Data.Grade == itemRsc.Data.Grade) {
				if (itemTarget.SubGrade == 2 || itemTarget.SubGrade == 7) {
					needStatStone += statStoneData.MaterialItem01_Value;
					
					if (_useKeepStatOption) {
						needGold += statStoneData.Cost_Gold;
					}
				}
			}
				
			_enoughGold = (haveGold >= needGold);
			// When nothing is needed, the stone flag is false rather than true, so a zero cost
			// greys out and disables that toggle in _enableToggle. The stat-stone flag below works
			// the same way.
			_enoughStone = (needStone > 0) ? (haveStone >= needStone) : false;
			_enoughStatStone =  (needStatStone > 0) ? (haveStatStone >= needStatStone) : false;
			_extraLvSuccession = extraLv > 0;
			// 골드 정보
			_goldSlot.SetInfo(768, needGold);
			_goldSlot.SetCountCheckLabel(haveGold, needGold, false, "FFFFFFFF", "F77373FF");
			_goldSlot.SetNameLabel("· " + _goldSlot.GetName(), "FFFFFFFF");

			// 강화석 정보
			_stoneSlot.SetInfo(stoneData, needStone, 0, 0, false);
			string labelColor = (_enoughStone) ? "FFFFFFFF" : "808080FF";
			
			_stoneSlot.SetCountCheckLabel(haveStone, needStone, true, labelColor, labelColor);
			
			// 구매버튼
			ButtonHandler.Click(_btnPurchase, (buttonHandler) => { 
				PO.Logic.Shortcut.Execute(PO.Logic.Shortcut.TargetType.Item, stoneData.ID);
			}, string.Empty, true);
			
			// 부여마석 정보
			_statStoneSlot.SetInfo(statStoneData.MaterialItem01, needStatStone);
			
			string labelColorStat = (_enoughStatStone) ? "FFFFFFFF" : "808080FF";
			
			_statStoneSlot.SetCountCheckLabel(haveStatStone, needStatStone, true, labelColorStat, labelColorStat);
			
			ButtonHandler.Click(_statStoneBtnPurchase, (buttonHandler) => { 
				PO.Logic.Shortcut.Execute(PO.Logic.Shortcut.TargetType.Item, statStoneData.MaterialItem01);
			}, string.Empty, true);
			
			// Example: target at +10, computed level 8, no extra level, so _cancel becomes true.
			// If the resource had a higher extra level, the run would still go ahead.
			_cancel = (afterEnchant <= itemTarget.EnchantLV && 0 == extraLv);
			
			_refreshToggleUI();
			_refreshRunBtn();
			
			// 강화의 돌 이팩트 리셋 후 강화석 사용 시 강화의 돌 아이콘 위치에서 FX표시
			if (null != _objStoneFX) {
				GameObject.DestroyImmediate(_objStoneFX);
			}

			if (_useSubItem) {
				_objStoneFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_SuccessionStone_Use", _stoneSlot.GetIconTexture().transform, _stoneSlot.GetIconTexture(), 0, -1);
			}
			
			//마석 사용 시 강화의 돌 이팩트 리셋 후 강화석 사용 시 강화의 돌 아이콘 위치에서 FX표시
			if (null != _objStatStoneFX) {
				GameObject.DestroyImmediate(_objStatStoneFX);
			}

			//마석 사용유무 처리.
			if (_useKeepStatOption) {
				_objStatStoneFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_SuccessionStone_Use_02", _statStoneSlot.GetIconTexture().transform, _statStoneSlot.GetIconTexture(), 0, -1);	 
			}
		}
		
		// 등록해제
		public void Clear(Item item = null) {	
			// Puts the given item, or nothing, into the resource slot and empties the target.
			// SetSuccessionInfo returns early once the target is invalid, so the material and
			// extra-level flags are reset here directly.
			SetItemSlot(item, true);
			SetItemSlot(null, false);
			
			_enoughStone = false;
			_enoughStatStone = false;
			_extraLvSuccession = false;
			_refreshToggleUI();
			_refreshRunBtn();
		}

		// 강화의 돌 사용 유무 토글 UI 갱신
		private void _refreshToggleUI() {
			// An extra-level succession keeps the stone toggle usable even without enough stones;
			// _refreshRunBtn then keeps the run blocked.
			bool enableStone = _enoughStone;
			bool enableStatStone = _enoughStatStone;
			if (_extraLvSuccession) {
				enableStone = true;
			}
			_enableToggle(enableStone);
			_enableStatStoneToggle(enableStatStone);
		}

		// Run 버튼 갱신
		private void _refreshRunBtn() {
			// - 버튼 색상 변경
			// - disable 되어있어도 tooltip이 가능하게 해달라 함.
			if (null == _rscItemSlot || Constants.INVALID_ITEM_IDX == _rscItemSlot.GetItemIdx()) {
				SetActiveRunButton(false, false);

				return;
			}
			
			if (null == _targetItemSlot || Constants.INVALID_ITEM_IDX == _targetItemSlot.GetItemIdx()) {
				SetActiveRunButton(false, false);
				
				return;
			}
			
			if (false == _enoughGold) {
				SetActiveRunButton(false);
				
				return;
			}
			
			// With an extra level, stones are required whatever the toggle shows. Otherwise they
			// are required only while the toggle is on.
			if (_extraLvSuccession) {
				if (false == _enoughStone) {
					SetActiveRunButton(false);
					
					return;
				}
			}
			else if (_useSubItem && (false == _enoughStone)) {
				SetActiveRunButton(false);
				
				return;
			}
			
			if (_useKeepStatOption && (false == _enoughStatStone)) {
				SetActiveRunButton(false);
				
				return;
			}
			
			SetActiveRunButton(true);
		}

		private void _checkSlotFX() {
			if(_objSlotSelectFX_target == null 
			|| _objSlotSelectFX_resource == null 
			|| _objSlotComplete == null 
			|| _objSlotComplete_back == null)
			{
				return;	
			}


			// While the result window is open all slot effects stay hidden; its close callback
			// runs this check again.
			if(true == _wigResult.IsOpen() ) {
				_hideSlotFX();
				return;
			}

			// Example: resource registered and no target, so only the target's select effect is
			// on. The complete effects also need enough gold.
			_objSlotSelectFX_resource.SetActive(false == _validTargetItem && false == _validRscItem);
			_objSlotSelectFX_target.SetActive(false == _validTargetItem && true == _validRscItem);	

			bool bComplete = true == _validTargetItem && true == _validRscItem && true == _enoughGold;
			_objSlotComplete.SetActive(bComplete);
			_objSlotComplete_back.SetActive(bComplete);
		}

		private void _hideSlotFX() {
			if(_objSlotSelectFX_target == null 
			|| _objSlotSelectFX_resource == null 
			|| _objSlotComplete == null 
			|| _objSlotComplete_back == null)
			{
				return;	
			}
			
			_objSlotSelectFX_target.SetActive(false);
			_objSlotSelectFX_resource.SetActive(false);
			_objSlotComplete.SetActive(false);
			_objSlotComplete_back.SetActive(false);

		}

		private void OnTouchRun(ButtonHandler btn) {

			// The checks run in a fixed order: gold first, then stones, then the stat stone, then
			// the cancel message. Each failure pushes a system message and stops.
			if (false == _enoughGold) {
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);
				return;
			}
			
			if (_useSubItem && (false == _enoughStone)) {
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
				return;
			}			
			
			if (_useKeepStatOption && (false == _enoughStatStone)) {
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
				return;
			}
			
			if(_cancel) {
				SingletonMB<MessageBoxManager>.Instance.Show(
					_ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_CANCEL_TITLE,
					_ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_CANCEL_DESC,
					eMessageBox.OK,
					"SndUI_Popup_01",
					6,
					true,
					980
				);
				
				return;
			}

			Item itemRsc = Account.Instance.ItemContainer.GetItemByIdx(_rscItemSlot.GetItemIdx());
			Item itemTarget = Account.Instance.ItemContainer.GetItemByIdx(_targetItemSlot.GetItemIdx());
			
			// 전승할 대상 정보 얻기
			int gradeDiff = (itemTarget.Data.Grade - itemRsc.Data.Grade);
			// Unlike SetSuccessionInfo, this preview level is computed from the resource's
			// EnchantLV alone, even when the stone is used.
			float rate = (_useSubItem) ? 100 : (SharedConstants.SUCCESSION_BASIC_RATE + (SharedConstants.SUCCESSION_GRADE_PENALTY_RATE * gradeDiff));
			int expectResultLevel = (int) System.Math.Round(itemRsc.EnchantLV * rate * Constants.DIVIDE_VALUE_HUNDRED, System.MidpointRounding.AwayFromZero);
			int expectBreakLimitCount = itemRsc.BreakLimitCount;
			int maxExtra = Mathf.Max((int) itemTarget.ExtraLevel, (int) itemRsc.ExtraLevel);

			ShowPreview(itemTarget, itemRsc, expectResultLevel, expectBreakLimitCount, maxExtra, _useKeepStatOption);
		}

		/// <summary>
		/// 결과창에 프리뷰 노출 함수
		/// </summary>
		public void ShowPreview(Item item_target, Item item_rsc, int enchantLv, int breakLimitCount, int extraLv, bool useStatSuccession) {

			// 선택한 아이템의 카피본
			Item targetItem = item_target.GetCopyObject();
			Item rscItem = item_rsc.GetCopyObject();
			
			_wigResult.Open();
			_wigResult.SetPreviewInfo(item_target, item_rsc, enchantLv, breakLimitCount, extraLv, useStatSuccession);
			
			_wigResult.SetConfirmCallback(() => {
				// The confirm does nothing if the owner window is no longer active or a copy has
				// the invalid idx.
				if (false == _ownerWindow.IsActive() || targetItem.Idx == Constants.INVALID_ITEM_IDX || rscItem.Idx == Constants.INVALID_ITEM_IDX) {
					return;
				}
				_hideSlotFX();
				(_ownerWindow as WinItemWork).CheckPrevBattlePower();
				// For SubGrade 4 or 6 the result window closes and the request is sent from the
				// skill-select confirm with the chosen keepBlood. Otherwise the request is sent at
				// once with false.
				if (rscItem.SubGrade == 4 || rscItem.SubGrade == 6) {		// 트리거 및 데미지형 스킬 계승
						
					_wigResult.Close();
					
					_wigSkillSelect.Open();
					_wigSkillSelect.SetSkillSelectInfo(item_target, item_rsc);
					_wigSkillSelect.SetConfirmCallback((keepBlood) => {
						// A material flag is sent only when its material is sufficient and its
						// toggle is on. The last argument is true for target SubGrade 2 through 7.
						PO.Logic.Items.RequestSuccessionItem(_targetItemSlot.GetItemIdx(), 
							_rscItemSlot.GetItemIdx(), 
							(_enoughStone) ? _toggle.value : false,
							(_enoughStatStone) ? _statStoneToggle.value : false,
							keepBlood, 
							targetItem.SubGrade == 2 ||targetItem.SubGrade == 3 ||targetItem.SubGrade == 4 ||targetItem.SubGrade == 5 ||targetItem.SubGrade == 6 ||targetItem.SubGrade == 7
						);
						_wigSkillSelect.Close();
					});
				}
				else {
					PO.Logic.Items.RequestSuccessionItem(_targetItemSlot.GetItemIdx(), 
						_rscItemSlot.GetItemIdx(), 
						(_enoughStone) ? _toggle.value : false,
						(_enoughStatStone) ? _statStoneToggle.value : false,
						false,
						targetItem.SubGrade == 2 ||targetItem.SubGrade == 3 ||targetItem.SubGrade == 4 ||targetItem.SubGrade == 5 ||targetItem.SubGrade == 6 ||targetItem.SubGrade == 7
					);
					_wigResult.Close();
				}
				// This runs right after the request call or the skill-select setup, inside the
				// same confirm callback.
				_targetItem = targetItem;	
			});
		}
		
		/// <summary>
		/// 결과창에 결과 노출 함수
		/// </summary>
		public void ShowResult() {
			
			// Reads the live item by the saved copy's Idx, so the copy and the live item give the
			// before and after values.
			Item afterItem = Account.Instance.ItemContainer.GetItemByIdx(_targetItem.Idx);
			
			_wigResult.Open();
			_wigResult.SetResultInfo(_targetItem, afterItem, _useKeepStatOption);
			
			// For SubGrade 4 or 6, _targetItem is kept and the result window's callback opens the
			// unique craft result; otherwise it is cleared here.
			if (afterItem.SubGrade == 4 || afterItem.SubGrade == 6) {		// 트리거 및 데미지형 스킬 계승인 경우
				_wigResult.SetDBSkillResultCallback(() => {
					_wigUniqueCraftResult.ShowReulst(afterItem, false, true);
				});
			}
			else {
				_targetItem = null;
			}
			
			_wigResult.ActiveWorkEffect();
		}

		// 아이템 슬롯 터치 시
		private void OnTouchRscItemUnregister(ItemSlot slot) {
			// Removing the resource calls Clear, which also empties the target slot. Removing the
			// target, below, empties only the target.
			if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX) {
				return;
			}
		 	
			Item _item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			(_ownerWindow as WinItemWork).Unregister(_item);
			Clear();

			_refreshToggleUI();
			_refreshRunBtn();
		}
		
		// 아이템 슬롯 터치 시
		private void OnTouchTargetItemUnregister(ItemSlot slot) {
			if (slot.GetItemIdx() == Constants.INVALID_ITEM_IDX) {
				return;
			}
			
			Item _item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());

			(_ownerWindow as WinItemWork).Unregister(_item);
			
			// SetSuccessionInfo is not called here. The run button is disabled because the target
			// idx is now invalid, not because the flags change.
			_targetItemSlot.EmptySlot();
			_validTargetItem = false;
			
			_showInfo();
			_refreshToggleUI();
			_refreshRunBtn();
		}

		// 실행버튼의 활성화 관련
		private void SetActiveRunButton(bool active, bool enableCollider = true) {	
			ButtonHandler buttonHandler = _objRunButton.GetComponent<ButtonHandler>();
			
			if (null != buttonHandler) {					
				buttonHandler.IsDisableColor = active;
				buttonHandler.IsEnabled = enableCollider; 
			}
			
			Utility.SetColorAtButtonSpriteAndLabel(_objRunButton, active, true, "button_1_3", "button_1_2");
			
			if (false == active && _validRscItem && _validTargetItem && false == _enoughGold) {
				// This runs after the earlier assignment, so a gold shortfall with both items
				// valid keeps the collider even when the caller passed false.
				buttonHandler.IsEnabled = true;	// 골드가 부족한 경우는 콜라이더를 살려준다.
			}
		}
		
		private void _showCostInfo(bool active) {
			_stoneSlot.gameObject.SetActive(active);
			_stoneLabel.gameObject.SetActive(active);
			_toggle.gameObject.SetActive(active);
			
			_statStoneLabel.gameObject.SetActive(active);
			_statStoneSlot.gameObject.SetActive(active);
			_statStoneToggle.gameObject.SetActive(active);
			
			_goldSlot.gameObject.SetActive(active);
		}
		
		/// <summary>
		/// Shows one of three states: no resource shows the first guide, a resource without a
		/// target shows the second guide with the before area, and both registered show costs,
		/// rate, before and after.
		/// </summary>
		private void _showInfo() {
			
			if(!_validRscItem){
				_showCostInfo(false);
				
				_infoLabel.SetActive(true);
				_rateObject.SetActive(false);
				_beforeInfoObject.SetActive(false);
				_afterInfoObject.SetActive(false);
				
				_guideLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_NEXT_STEP_DESC1);
				
				return;
			}
			_infoLabel.SetActive(false);
			_beforeInfoObject.SetActive(true);

			if(!_validTargetItem){
				_showCostInfo(false);
				
				_rateObject.SetActive(false);
				_afterInfoObject.SetActive(false);
				
				_guideLabel.text = StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_SUCCESSION_NEXT_STEP_DESC2);
				return;
			}

			_showCostInfo(true);
			
			_rateObject.SetActive(true);
			_beforeInfoObject.SetActive(true);
			_afterInfoObject.SetActive(true);
			
			_guideLabel.text = "";
		}

		// 강화의 돌 토글 체인지
		private void _changeToggle() {
			// The stone toggle cannot be switched off during an extra-level succession, because it
			// is forced back on before its value is copied.
			if (_extraLvSuccession) {
				_toggle.value = true;
			}
			_useSubItem = _toggle.value;
			SetSuccessionInfo();
		}
		
		// 부여 마석 토글 체인지
		private void _changeStatToggle() {
			_useKeepStatOption = _statStoneToggle.value;
			SetSuccessionInfo();
		}
		
		// 강화의 돌 사용에 대한 제어
		private void _enableToggle(bool active) {
			// Turns the collider and label colour on or off. If a child whose name contains
			// "Check" is found and the toggle is on while disabled, the toggle is turned off; the
			// loop stops at the first such child, and with none the value is left alone.
			_toggle.gameObject.GetComponent<BoxCollider>().enabled = active;
			_stoneLabel.color = active ? Color.white : Utility.hexToColor("808080FF");
			
			foreach (var item in _toggle.gameObject.GetComponentsInChildren<UIWidget>(true)) {
				if (item.name.Contains("Check")) {
					
					if (_toggle.value && !active) {
						_toggle.value = active;
					}
					return; 
				}
			}
		}
		
		// 부여 마석 토글 사용 제어
		private void _enableStatStoneToggle(bool active) {
			_statStoneToggle.gameObject.GetComponent<BoxCollider>().enabled = active;
			_statStoneLabel.color = active ? Color.white : Utility.hexToColor("808080FF");
			
			foreach (var item in _statStoneToggle.gameObject.GetComponentsInChildren<UIWidget>(true)) {
				if (item.name.Contains("Check")) {
					if (_statStoneToggle.value && !active) {
						_statStoneToggle.value = active;
					}
					return; 
				}
			}
		}

		/// <summary>
		/// 강화석 + 추가강화에 필요한 재화/골드량을 계산해주는 함수
		/// </summary>
		/// <param name="target_grade">합성 타깃 아이템의 그레이드를 넣어줍니다.</param>
		/// <param name="middle_category">합성 타깃 아이템의 카테고리를 넣어줍니다.</param>
		/// <param name="succession_enchant_level">전승으로 연산된 강화레벨을 넣어줍니다(원본값)</param>
		/// <param name="resource_enchant_level">재료 아이템의 강화레벨을 넣어줍니다(원본값)</param>
		/// <param name="extraLv">추가강화 비용 계산을 위한 값</param>
		/// <param name="need_gold">필요한 골드</param>
		/// <param name="need_stone">필요한 강화석</param>
		private void _getNeedCost(int target_grade, ItemMiddleCategory middle_category, int succession_enchant_level, int resource_enchant_level, int extraLv, out int need_gold, out int need_stone) {
			// The result is the sum of two parts. First, for a computed level above 0, the
			// grade-specific gold and stone columns: grade 3 reads Succession_Gold_S3 and
			// Succession_Stone_S3, and grades outside 1 to 8 add nothing. Second, for extraLv
			// above 0, the plus-enchant cost from the first row matching grade, PlusLv and
			// category.
			need_gold = 0;
			need_stone = 0;
			if(0 < succession_enchant_level){
				var enchant_param = PParam.Instance.GetData_ItemEnchantInfo(succession_enchant_level);
				var enchant_param_res = PParam.Instance.GetData_ItemEnchantInfo(resource_enchant_level);
				switch (target_grade) {	//결과 아이템의 그레이드에 따라 전승돌은 결과 아이템의 강화 레벨 기준으로 변경합니다.
					case 1:
						need_gold += enchant_param.Succession_Gold_S1;
						need_stone += enchant_param_res.Succession_Stone_S1;
						break;

					case 2:
						need_gold += enchant_param.Succession_Gold_S2;
						need_stone += enchant_param_res.Succession_Stone_S2;
						break;

					case 3:
						need_gold += enchant_param.Succession_Gold_S3;
						need_stone += enchant_param_res.Succession_Stone_S3;
						break;

					case 4:
						need_gold += enchant_param.Succession_Gold_S4;
						need_stone += enchant_param_res.Succession_Stone_S4;
						break;

					case 5:
						need_gold += enchant_param.Succession_Gold_S5;
						need_stone += enchant_param_res.Succession_Stone_S5;
						break;

					case 6:
						need_gold += enchant_param.Succession_Gold_S6;
						need_stone += enchant_param_res.Succession_Stone_S6;
						break;
					
					case 7:
						need_gold += enchant_param.Succession_Gold_S7;
						need_stone += enchant_param_res.Succession_Stone_S7;
						break;
					
					case 8:
						need_gold += enchant_param.Succession_Gold_S8;
						need_stone += enchant_param_res.Succession_Stone_S8;
						break;

					default:
						break;
				}
			}

			if(0 < extraLv){
				int gold = 0;
				int stone = 0;
				var all_plus_enchant = PParam.Instance.GetAllData_PlusEnchantInfo();

				if (null != all_plus_enchant) {
					// Only the first matching row is added. With no match, or a null table, the
					// extra-level cost is 0.
					foreach( var kv in all_plus_enchant) {
						if(kv.Value.Grade == target_grade
						&& kv.Value.PlusLv == extraLv
						&& kv.Value.Equipment_ItemMiddleCategory == (int)middle_category)
						{
							gold += kv.Value.Succession_Gold_Plus;
							stone += kv.Value.Succession_Stone_Plus;
							break;
						}
					}
				}

				need_gold += gold;
				need_stone += stone;
			}
		}
		
		public void OnTouchEscapeKey() {
			
		}
		
		public void OnReconnectedGameServer() {
			
		}
		
		public void OnDisconnectedGameServer() {
			// Clears the listener only when one was registered by ActiveWorkEffect; after release
			// it is set to null so it is not released twice.
			if (null == _escapeInfo) {
				return;
			}
			
			_escapeInfo.Release();
			_escapeInfo = null;
		}
	}
}
