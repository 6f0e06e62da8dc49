/*
 * Runs the item limit-break panel. The player puts a target item in the left slot and a resource
 * item or limit-breaker material in the right slot. Each change recomputes a set of flags, and
 * those flags drive the guide texts, the cost slots, the probability label, the slot FX and
 * whether the run button is active. Every cost, probability and condition comes from the
 * break-info table row keyed by target grade, resource grade and whether the resource is a limit
 * breaker. Running shows a confirmation box, sends the server request and records the target's
 * prior state. ShowResult then opens the result widget, and closing that widget re-runs the slot
 * FX check.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    /// <summary>
    /// The escape-key handler is empty, so registering this widget with EscapeManager only keeps
    /// escape presses from reaching other listeners. The disconnect handler is the one place that
    /// releases and clears that registration.
    /// </summary>
    public class WigItemBreakLimit : Widget, IEscapeKeyListener, IConnectListner
    {
		//=============================================================//
		//	Component
		//=============================================================//
		[SerializeField]
		private GameObject _objRunButton;

		[SerializeField]
		private Transform _breakLimitItemTr;

		[SerializeField]
		private Transform _resourceItemTr;

		[SerializeField]
		private UILabel _itemName;

		[SerializeField]
		private UILabel _rscName;

		[SerializeField]
		private GameObject _objProbability;

		[SerializeField]
		private UILabel _labelProbability;

		[SerializeField]
		private ItemSlot _stoneSlot;

		[SerializeField]
		private GameObject _btnPurchase;

		[SerializeField]
		private ItemSlot _goldSlot;

		[SerializeField]
		private UILabel _guideText;

		[SerializeField]
		private UILabel _addLvLabel;

		[SerializeField]
		private UILabel _infoText;

		[SerializeField]
		private WigItemBreakLimitResult _wigBreakLimitResult;

        [SerializeField]
        private GameObject _goEventUpNotice;

        [SerializeField]
        private UILabel _labelEventUpNotice;

        [SerializeField]
        private UISprite _spriteEventUpNotice;

        //=============================================================//
        //	MemberVariable
        //=============================================================//

        // FX
        private GameObject _objBreakLimitRunFX;

		private GameObject _objSlotSelectFX_target;

		private GameObject _objSlotSelectFX_resource;

		private GameObject _objSlotComplete;

		private GameObject _objSlotComplete_back;

		// 아이템 슬롯
		
		private ItemSlot _breakLimitItem;

		private ItemSlot _resourceItem;

        /// <summary>
        /// Set by SetItemInfo when a target is placed. The cost text, probability, FX and
        /// run-button checks all read it.
        /// </summary>
        bool validDestItem;
		bool validResourceItem;
		
		// 재화 체크
		bool enoughStone;
		bool enoughGold;
		/// <summary>
		/// True when the resource's EnchantLV is at least BreakerEquipLV of the matching break-info
		/// row.
		/// </summary>
		bool enoughResourceItemEnchant;
		/// <summary>
		/// Always true for ordinary resources. For a limit breaker it compares the stack count
		/// against BreakerAmount.
		/// </summary>
		bool _enoughLimitBreaker;

        // Event
        bool _isProbEventActive = false;

        /// <summary>
        /// Holds the EscapeManager registration made in ActiveWorkEffect while the run FX plays.
        /// </summary>
        EscapeListenerInfo _escapeInfo = null;

        //=============================================================//
        //	Constant MemberVariable
        //=============================================================//

        // FX

        const string RUN_FX_NAME			= "FX/Prefabs/FXUI/FX_UI_Gear_Unlimit_Slot";

		const string SLOT_SELECT_FX_NAME	= "FX/Prefabs/FXUI/FX_UI_Slot_Select";

		const string SLOT_COMPLETE_FX_NAME	= "FX/Prefabs/FXUI/FX_UI_Slot_Complete";

		const string SLOT_COMPLETE_BACK_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete_Back";

        // Event
        PParam3.PParamData_One.ProbControlType _activeEventProbType = PParam3.PParamData_One.ProbControlType.ProbControlType_None;

        //=============================================================//
        //	Private unique function
        //=============================================================//

        public WigItemBreakLimit() : base(global::PO.UpdateType.None)
        {

        }

		/// <summary>
		/// All flags start false, so the two refresh calls below show the first-step guide, hide
		/// the cost slots and hide the probability.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();

			_wigBreakLimitResult.gameObject.SetActive(false);

            ButtonHandler.Click(_objRunButton, OnTouchRun);

			// 도전할 목표 아이템
			_breakLimitItem = ItemHelper.CreateItemSlot(_breakLimitItemTr, 0.8f);
			_breakLimitItem.SetCallbackWhenTouch(OnTouchDestItemUnregister);

			_itemName.text = "";

			// 확률에 필요한 재료 아이템
			_resourceItem = ItemHelper.CreateItemSlot(_resourceItemTr, 0.8f);
			_resourceItem.SetCallbackWhenTouch(OnTouchResourceItemUnregister);

			_rscName.text = "";

			_showCostInfo();
			_showProbInfo();

			// 연출 결과창
			_wigBreakLimitResult.SetCloseCallback(_checkSlotFX);

            // 확률 이벤트 설정에 따라 UI 활성화처리
            SetActive_BreakLimit_EventProbText(_isProbEventActive, PParam3.PParamData_One.ProbControlType.ProbControlType_None);
        }

		protected override void Start()
		{
			base.Start();

            // FX objects are made one frame late, after the slots exist. Until then these fields
            // are null, which is why _checkSlotFX and _hideSlotFX return early, and
            // ActiveWorkEffect assumes that frame has passed.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(() =>
            {
                _objSlotSelectFX_target = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, _breakLimitItemTr, _breakLimitItem.GetFrameSprite(), 0, 1);
                _objSlotSelectFX_target.SetActive(false);
                _objSlotSelectFX_resource = FXUIHelper.GetFxUI(SLOT_SELECT_FX_NAME, _resourceItemTr, _resourceItem.GetFrameSprite(), 0, 1);
                _objSlotSelectFX_resource.SetActive(false);


                _objSlotComplete = FXUIHelper.GetFxUI(SLOT_COMPLETE_FX_NAME, _breakLimitItemTr, _breakLimitItem.GetIconTexture(), 0, 1);
                _objSlotComplete.SetActive(false);
                _objSlotComplete_back = FXUIHelper.GetFxUI(SLOT_COMPLETE_BACK_FX_NAME, _breakLimitItemTr, _breakLimitItem.GetFrameSprite(), 0, -1);
                _objSlotComplete_back.SetActive(false);


                _objBreakLimitRunFX = FXUIHelper.GetFxUI(RUN_FX_NAME, _resourceItemTr, _resourceItem.GetIconTexture(), 0, 1);
                _objBreakLimitRunFX.SetActive(false);
            });

            // Places the notice sprite right of the label's centre: half the printed width plus
            // 15. For example, a width of 200 puts it at x = 115.
            if(_labelEventUpNotice != null)
            {
                float halfSize = _labelEventUpNotice.printedSize.x * 0.5f;

                if(_spriteEventUpNotice != null)
                {
                    _spriteEventUpNotice.transform.SetLocalPositionX(halfSize + 15f);
                }
            }
		}

		/// <summary>
		/// Runs two timers from the FX duration. At the duration it calls the callback and releases
		/// the escape registration, and one second later it hides the FX. For example, a 2.5 s FX
		/// gives the callback at 2.5 s and the hide at 3.5 s.
		/// </summary>
		public void ActiveWorkEffect(Action effectDoneCallback)
		{
			_objBreakLimitRunFX.SetActive(true);

			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objBreakLimitRunFX), () => _ActiveWorkEffect(effectDoneCallback));

			const float hideSec = 1f;

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_objBreakLimitRunFX) + hideSec, _HideRunFX);
		}

		/// <summary>
		/// The callback runs before the release. _escapeInfo is not set to null here, unlike in
		/// OnDisconnectedGameServer.
		/// </summary>
		private void _ActiveWorkEffect(Action effectDoneCallback)
		{
			if(effectDoneCallback != null)
			{
				effectDoneCallback();
			}

			if(_escapeInfo != null)
				_escapeInfo.Release();
		}

		/// <summary>
		/// Fires one second after _ActiveWorkEffect, so the FX stays visible briefly after the
		/// callback.
		/// </summary>
		void _HideRunFX()
		{
			if(_objBreakLimitRunFX != null)
				_objBreakLimitRunFX.SetActive(false);
			else
				global::PO.Logger.error("WigItemBreakLimit의 _objBreakLimitRunFX가 null 이다!!!");
		}

		// 좌측 슬롯 또는 우측 슬롯에 아이템 등록
		public void SetItemInfo(Item destItem, bool isResource = false)
		{
			// Both slots are created in Awake, so calls made before that are ignored.
			if((null == _breakLimitItem) || (null == _resourceItem))
				return;

			if(isResource == false)
			{
				// 목표 아이템의 경우
				if(destItem != null)
				{
					_breakLimitItem.SetInfo(destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem));
					_breakLimitItem.SetLock(destItem.IsLock);
					_breakLimitItem.SetNowEquip(destItem.IsEquipped());
					_breakLimitItem.SetSockets(destItem);

					_itemName.text = _breakLimitItem.GetName();
					// Zero-based grade index into Config.TxtGradeColors, which gives the name
					// label its colour.
					int gradeIdx = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)destItem.Data.Grade);
					_itemName.color = Utility.hexToColor(Config.TxtGradeColors[gradeIdx]);

					validDestItem = true;
				}
				else
				{
					// Emptying the target leaves the resource slot and its flags as they were.
					_breakLimitItem.EmptySlot();
					_itemName.text = "";
					validDestItem = false;
				}
			}
			else
			{
				// 재료의 경우
				if (destItem != null)
				{
					_resourceItem.SetInfo(
						destItem.Idx, destItem.SubGrade, destItem.Data, destItem.ItemStack, destItem.EnchantLV, (int)destItem.ExtraLevel, ItemHelper.IsEnchantMax(destItem));
					_resourceItem.SetLock(destItem.IsLock);
					_resourceItem.SetNowEquip(destItem.IsEquipped());
					_resourceItem.SetSockets(destItem);

					_rscName.text = _resourceItem.GetName();
					
					// 한계돌파재인 경우, ItemStack이 1이 아니라 BreakLimitCount가 실제 갯수이다.
					bool isBreaker = destItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker;
					
					// The row lookup reads the grade from the item already in the target slot, so
					// the target must be registered before the resource for the right row to be
					// found.
					var breakLimitItemData = PParam.Instance.GetData_Item(_breakLimitItem.GetItemID());
					// This key (target grade, breaker grade, BreakerSubCategory as LimitBreaker's
					// int value or 0) is repeated in SetCostInfo, OnTouchRun, _showCostInfo and
					// _showProbInfo. The lookups must stay in step.
					var breakInfo = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(
						PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.Grade == breakLimitItemData.Grade && v.BreakerGrade == destItem.Data.Grade && v.BreakerSubCategory == (isBreaker ? (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker : 0));

					if (isBreaker)
					{
						// For a breaker, the stack count is the usable amount. For example, stack
						// 3 with BreakerAmount 5 marks it short and turns the count label to the
						// second colour.
						_resourceItem.SetCountCheckLabel(destItem.ItemStack, breakInfo.BreakerAmount, true, "FFFFFFFF", "F77373FF");
						_enoughLimitBreaker = destItem.ItemStack >= breakInfo.BreakerAmount;
					}
					else
					{
						_enoughLimitBreaker = true;
					}

					int gradeIdx = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)destItem.Data.Grade);
					_rscName.color = Utility.hexToColor(Config.TxtGradeColors[gradeIdx]);

					validResourceItem = true;
					// For example, resource EnchantLV 7 against BreakerEquipLV 10 gives false, and
					// 10 gives true.
					enoughResourceItemEnchant = (destItem.EnchantLV < breakInfo.BreakerEquipLV) ?  false : true;
				}
				else
				{
					// Clearing the resource resets the enchant flag but not _enoughLimitBreaker.
					_resourceItem.EmptySlot();
					_rscName.text = "";

					validResourceItem = false;
					enoughResourceItemEnchant = false;
				}
			}

			// Texts and probability refresh first, then the run-button gate, then FX that read the
			// same flags.
			_showCostInfo();
			_showProbInfo();

			CheckBreakLimitCondition();

			_checkSlotFX();
		}

		/// <summary>
		/// Needs both items and exits silently otherwise. It fills the stone and gold cost slots
		/// and sets enoughStone and enoughGold, which SetItemInfo never touches, so the caller must
		/// invoke it after both slots are filled.
		/// </summary>
		public void SetCostInfo(Item destItem, Item resourceItem)
		{
			if((destItem == null) || (resourceItem == null))
				return;

			// 비용 정보 갱신

			bool isBreaker = resourceItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker;
			PParam3.PParamData_One.Data_ItemBreakInfo breakLimitData = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.Grade == destItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade && v.BreakerSubCategory == (isBreaker ? (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker : 0));

			// 돌파석
			PParam3.PParamData_One.Data_Item stoneData = PParam.FindData<int, PParam3.PParamData_One.Data_Item>(PParam.Instance.GetAllData_Item(), (v) => v.MainCategory == (int)PParam3.PParamData_One.ItemMainCategory.IC_MainSupplies && v.MiddleCategory == breakLimitData.CostItemMiddleCategory && v.SubCategory == ItemHelper.GetStoneSubByBreakLimit(destItem, (PParam3.PParamData_One.ItemMiddleCategory)breakLimitData.CostItemMiddleCategory));

			// The stone item is the supplies entry whose middle category comes from the break row
			// and whose subcategory ItemHelper derives from the target.
			int haveStoneCount = ItemHelper.GetHaveEnchantStoneCount(stoneData.ID);
			
			int needStoneCount = breakLimitData.CostItemAmount;
			// For example, having 4 stones against a need of 5 makes this false, which disables
			// the run condition.
			enoughStone = haveStoneCount >= needStoneCount;

			_stoneSlot.SetInfo(stoneData, needStoneCount, 0, 0, false);
			_stoneSlot.SetCountCheckLabel(haveStoneCount, needStoneCount, true, "FFFFFFFF", "F77373FF");
			_stoneSlot.SetNameLabel("· " + _stoneSlot.GetName(), "FFFFFFFF");

			// The purchase button is rebound on each call, so it always opens the shortcut for the
			// stone currently required.
			ButtonHandler.Click(_btnPurchase, (buttonHandler) => Logic.Shortcut.Execute(Logic.Shortcut.TargetType.Item, stoneData.ID), string.Empty, true);

            // 골드
			int haveGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			int needGold = breakLimitData.CostGold;
			enoughGold = haveGold >= needGold;

			_goldSlot.SetInfo(768, needGold);
			_goldSlot.SetCountCheckLabel(haveGold, needGold, false, "FFFFFFFF", "F77373FF");
			_goldSlot.SetNameLabel("· " + _goldSlot.GetName(), "FFFFFFFF");


			// 최대 강화 레벨 증가 정보
			var breakData = PParam.FindData<int, PParam3.PParamData_One.Data_ItemEnchantBase>(PParam.Instance.GetAllData_ItemEnchantBase(), (v) => v.Grade == destItem.Data.Grade);
			// The extra max enchant level comes from the enchant-base row for the target's grade,
			// not from the break row.
			_addLvLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_ADD_MAX_LEVEL, breakData.BreakAddLV);

			CheckBreakLimitCondition();

			_checkSlotFX();
		}

		/// <summary>
		/// Puts the given item, or nothing for null, in the target slot and empties the resource
		/// slot. enoughStone and enoughGold keep their values. The final call turns the run button
		/// off whatever CheckBreakLimitCondition decided.
		/// </summary>
		public void Clear(Item item = null)
		{
			SetItemInfo(item);
			SetItemInfo(null, true);
			_showCostInfo();
			_showProbInfo();
			SetActiveRunButton(false);
		}

		/// <summary>
		/// All six flags must hold. It both updates the run button and returns the result, so
		/// callers can use either.
		/// </summary>
		public bool CheckBreakLimitCondition()
		{
			if(validDestItem && validResourceItem && enoughGold && enoughStone && enoughResourceItemEnchant && _enoughLimitBreaker)
			{
				SetActiveRunButton(true);

				return true;
			}

			SetActiveRunButton(false);

			return false;
		}

		/// <summary>
		/// Picks one FX stage. With nothing registered it highlights the target slot. With only the
		/// target it highlights the resource slot. With both items and all costs met it shows the
		/// complete FX, which does not check _enoughLimitBreaker.
		/// </summary>
		private void _checkSlotFX()
		{
			if((_objSlotSelectFX_target == null) || (_objSlotSelectFX_resource == null) || (_objSlotComplete == null) || (_objSlotComplete_back == null))
				return;

			// While the result widget is open, no slot FX show. Its close callback calls this
			// method again.
			if(_wigBreakLimitResult.IsOpen() == true)
			{
				_hideSlotFX();

				return;
			}

			// 타겟 아이템
			_objSlotSelectFX_target.SetActive(validDestItem == false && validResourceItem == false);

			// 재료 아이템
			_objSlotSelectFX_resource.SetActive(validDestItem && validResourceItem == false);

			// 등록 완료
			bool bShowSlotComplete = (validDestItem && validResourceItem && enoughGold && enoughStone && enoughResourceItemEnchant);
			_objSlotComplete.SetActive(bShowSlotComplete);
			_objSlotComplete_back.SetActive(bShowSlotComplete);
		}

		private void _hideSlotFX()
		{
			if((_objSlotSelectFX_target == null) || (_objSlotSelectFX_resource == null) || (_objSlotComplete == null) || (_objSlotComplete_back == null))
				return;

			_objSlotSelectFX_target.SetActive(false);

			_objSlotSelectFX_resource.SetActive(false);

			_objSlotComplete.SetActive(false);
			_objSlotComplete_back.SetActive(false);
		}

		/// <summary>
		/// The button can still be touched when only gold or stone is short (see
		/// SetActiveRunButton), so each shortage pushes its own system message and both can appear
		/// before returning.
		/// </summary>
		private void OnTouchRun(ButtonHandler touchedButton)
		{
			if(false == enoughGold)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);
			}

			if(false == enoughStone)
			{
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
            }

			if((enoughGold == false) || (enoughStone == false))
				return;

			Item breakItem = Account.Instance.ItemContainer.GetItemByIdx(_breakLimitItem.GetItemIdx());

			Item resourceItem = Account.Instance.ItemContainer.GetItemByIdx(_resourceItem.GetItemIdx());

			// Guards against the same inventory item being used as both target and resource.
			if(breakItem.Idx == resourceItem.Idx)
			{
				global::PO.Logger.error(string.Format("한계돌파아이템과 재료 아이템이 같음, breakItem.Idx = {0}, resourceItem.Idx = {1}", breakItem.Idx, resourceItem.Idx));
				return;
			}



			bool isBreaker = resourceItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker;
			PParam3.PParamData_One.Data_ItemBreakInfo breakLimitData = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.Grade == breakItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade && v.BreakerSubCategory == (isBreaker ? (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker : 0));

            // 성공 확률
            int prob = breakLimitData.Prob;
            // An active event type replaces the base Prob with that event's column.
            if (_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_1)
                prob = breakLimitData.Break_Prob_Event1;
            else if (_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_2)
                prob = breakLimitData.Break_Prob_Event2;

            // 확인 메세지 출력
            string msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_CONFIRM);

			// A resource with BreakLimitCount above 0 selects the RED message variants. Within
			// each pair, a probability below 100 once divided selects the UNDERGRADE text; that
			// divided value is the one _showProbInfo prints as a percentage.
			if(resourceItem.BreakLimitCount > 0)
			{
				if((prob / Constants.DIVIDE_VALUE_HUNDRED_INT) < 100f)
				{
					msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_CONFIRM_RED_UNDERGRADE);
				}
				else
				{
					msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_CONFIRM_RED);
				}
			}

			else
			{
				if((prob / Constants.DIVIDE_VALUE_HUNDRED_INT) < 100f)
				{
					msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_CONFIRM_UNDERGRADE);
				}
				else
				{
					msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_CONFIRM);
				}
			}	

			MessageBox msgBox = SingletonMB<MessageBoxManager>.Instance.Show(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT), msg, eMessageBox.YesNo, "SndUI_Popup_01", 6, true, 980);
			{
				msgBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM),
					delegate()
					{
						// The confirm delegate runs later and uses the items captured at touch
						// time. It re-checks that the window is still active and both slots are
						// still filled before sending.
						if(_ownerWindow.IsActive() == false)
							return;

						if((_breakLimitItem.GetItemIdx() == Constants.INVALID_ITEM_IDX) || (_resourceItem.GetItemIdx() == Constants.INVALID_ITEM_IDX))
							return;

						_hideSlotFX();

						(_ownerWindow as WinItemWork).CheckPrevBattlePower();

						// The breaker path sends INVALID_ITEM_IDX in place of a resource index,
						// along with the breaker row's Index. The normal path sends the resource
						// slot's index.
						if(resourceItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker)
						{
							PParam3.PParamData_One.Data_ItemBreakInfo info = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.BreakerSubCategory == (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker && v.Grade == breakItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade);

							// 한계돌파재를 이용한 강화서버 호출
							Logic.Items.ReqBreakItemlimit(_breakLimitItem.GetItemIdx(), Constants.INVALID_ITEM_IDX, info.Index);
						}
						else
						{
							PParam3.PParamData_One.Data_ItemBreakInfo info = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.BreakerSubCategory == 0 && v.Grade == breakItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade);

							// 일반 강화서버 호출
							Logic.Items.ReqBreakItemlimit(_breakLimitItem.GetItemIdx(), _resourceItem.GetItemIdx(), info.Index);
						}

						// Records the target's pre-request state on the result widget before any
						// result arrives through ShowResult.
						_wigBreakLimitResult.SetBeforeInfo(breakItem);
					});
				msgBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			}
		}

		/// <summary>
		/// Open comes first so that IsOpen is true. Any _checkSlotFX call then keeps slot FX hidden
		/// until the result widget closes.
		/// </summary>
		public void ShowResult(bool result, Item item)
		{
			_wigBreakLimitResult.Open();

			_wigBreakLimitResult.SetInfo(result, item);

			_wigBreakLimitResult.ActiveWorkEffect();
		}

		/// <summary>
		/// Touching a filled target slot unregisters it with the owner window, closes any
		/// ItemDetailInfo_Have popup and clears both slots.
		/// </summary>
		private void OnTouchDestItemUnregister(ItemSlot slot)
		{
			if(slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
			{
				return;
			}

			Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
			{
				(_ownerWindow as WinItemWork).Unregister(item);
			}

			WorldMainUI worldUI = Manager.Instance.GetUIBase<WorldMainUI>();
			{
				if(worldUI.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have") != null)
				{
					worldUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
				}
			}

			Clear();

			CheckBreakLimitCondition();
		}

		/// <summary>
		/// Empties only the resource slot. It leaves enoughResourceItemEnchant and
		/// _enoughLimitBreaker unchanged and does not re-run _checkSlotFX.
		/// </summary>
		private void OnTouchResourceItemUnregister(ItemSlot slot)
		{
			if(slot.GetItemIdx() == Constants.INVALID_ITEM_IDX)
			{
				return;
			}

			Item item = Account.Instance.ItemContainer.GetItemByIdx(slot.GetItemIdx());
			{
				(_ownerWindow as WinItemWork).Unregister(item);
			}

			_resourceItem.EmptySlot();

			validResourceItem = false;

			_showCostInfo();
			_showProbInfo();

			CheckBreakLimitCondition();
		}

		// private

		private void SetActiveRunButton(bool active)
		{
			// Applies the active state to both the ButtonHandler and the sprite and label colours.
			ButtonHandler buttonHandler = _objRunButton.GetComponent<ButtonHandler>();
			if(null != buttonHandler)
			{
				buttonHandler.IsEnabledWithColor = active;
			}
            Utility.SetColorAtButtonSpriteAndLabel(_objRunButton, active);

			// When both items and the enchant level are fine and only gold or stone is lacking,
			// touch is re-enabled while the button stays inactive-coloured. OnTouchRun can then
			// report the shortage.
			if((false == active) && (true == validDestItem) && (true == validResourceItem) && (true == enoughResourceItemEnchant))
			{
				if(false == enoughGold || false == enoughStone)
				{
					buttonHandler.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// This overload only shows or hides the stone and gold cost slots.
		/// </summary>
		private void _showCostInfo(bool active)
		{
			_stoneSlot.gameObject.SetActive(active);
			_goldSlot.gameObject.SetActive(active);
		}

		/// <summary>
		/// Chooses among four guide states in order: no target, target only, resource enchant too
		/// low, and ready.
		/// </summary>
		private void _showCostInfo()
		{
			if(validDestItem == false)
			{
				_showCostInfo(false);
				_guideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_NEXT_STEP_DESC1);
				_addLvLabel.text = "";
				_infoText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_TOOLTIP_BASIC);
			}
			else if(validDestItem && !validResourceItem)
			{
				_showCostInfo(false);
				_guideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_INFO);
				_addLvLabel.text = "";
				_infoText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_TOOLTIP_BASIC);
			}
			else if(validDestItem && validResourceItem && !enoughResourceItemEnchant)
			{
				// Reloads both items from the container to find the break row whose BreakerEquipLV
				// the tooltip shows.
				var destItem = Account.Instance.ItemContainer.GetItemByIdx(_breakLimitItem.GetItemIdx());
				var resourceItem = Account.Instance.ItemContainer.GetItemByIdx(_resourceItem.GetItemIdx());
				bool isBreaker = resourceItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker;
				var breakData = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.Grade == destItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade && v.BreakerSubCategory == (isBreaker ? (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker : 0));

				_showCostInfo(false);
				_guideText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_FAIL_RESOURCE);
				_infoText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_TOOLTIP_RESOURCE, breakData.BreakerEquipLV);
			}
			else if(validDestItem && validResourceItem && enoughResourceItemEnchant)
			{
				// Only this state shows the cost slots. It leaves _addLvLabel as SetCostInfo last
				// set it.
				_showCostInfo(true);
				_guideText.text = "";
				_infoText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_TOOLTIP_BASIC);
			}
		}

		private void _showProbInfo()
		{
			if (validDestItem && validResourceItem)
			{
				_objProbability.SetActive(true);

				var destItem = Account.Instance.ItemContainer.GetItemByIdx(_breakLimitItem.GetItemIdx());
				var resourceItem = Account.Instance.ItemContainer.GetItemByIdx(_resourceItem.GetItemIdx());
				// If the resource is no longer in the container, the probability panel is hidden
				// instead of failing on the lookup.
				if (resourceItem == null)
				{
					_objProbability.SetActive(false);
					return;
				}

				bool isBreaker = resourceItem.SubCategory == PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker;
				PParam3.PParamData_One.Data_ItemBreakInfo breakLimitData = PParam.FindData<int, PParam3.PParamData_One.Data_ItemBreakInfo>(PParam.Instance.GetAllData_ItemBreakInfo(), (v) => v.Grade == destItem.Data.Grade && v.BreakerGrade == resourceItem.Data.Grade && v.BreakerSubCategory == (isBreaker ? (int)PParam3.PParamData_One.ItemSubCategory.IC_Sub_LimitBreaker : 0));

                int prob = breakLimitData.Prob;
                _labelProbability.color = Color.white;

                if(_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_1)
                {
                    prob = breakLimitData.Break_Prob_Event1;
                    // An event probability is shown in the event colour. Otherwise the colour
                    // resets to white.
                    _labelProbability.color = Utility.hexToColor("00FF5A");
                }
                else if(_activeEventProbType == PParam3.PParamData_One.ProbControlType.ProbControlType_BreakItem_2)
                {
                    prob = breakLimitData.Break_Prob_Event2;
                    _labelProbability.color = Utility.hexToColor("00FF5A");
                }

                // Displays the stored probability divided by DIVIDE_VALUE_HUNDRED_INT with a
                // percent sign.
                _labelProbability.text = string.Format("{0}%", prob / Constants.DIVIDE_VALUE_HUNDRED_INT);
			}
			else
				_objProbability.SetActive(false);
		}

        /// <summary>
        /// Deliberately empty: while the run FX holds the escape registration, escape does nothing.
        /// </summary>
        public void OnTouchEscapeKey()
        {

        }

        public void OnReconnectedGameServer()
        {

        }

        /// <summary>
        /// Releases the registration and nulls it, so a later _ActiveWorkEffect skips the release.
        /// </summary>
        public void OnDisconnectedGameServer()
        {
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }
        }

        /// <summary>
        /// Turning the event off forces None whatever type is passed; for example, (false,
        /// BreakItem_1) stores None. The probability label is not redrawn here, so it changes on
        /// the next _showProbInfo.
        /// </summary>
        public void SetActive_BreakLimit_EventProbText(bool active, PParam3.PParamData_One.ProbControlType activeEventType)
        {
            _isProbEventActive = active;

            if (active)
            {
                _activeEventProbType = activeEventType;
            }
            else
            {
                _activeEventProbType = PParam3.PParamData_One.ProbControlType.ProbControlType_None;
            }

            if (_goEventUpNotice != null)
            {
                _goEventUpNotice.SetActive(active);
            }
        }
	}
}
