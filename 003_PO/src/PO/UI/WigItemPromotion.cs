/*
 * Lets the player register an item for promotion, previews the promoted item, shows the stone and
 * gold cost and sends the promotion request. SetItemInfo marks the item valid and builds a preview
 * result item. SetCostInfo looks up costs and sets the two "enough" flags. Those three flags drive
 * the run button (CheckPromotionCondition) and the slot effects (_checkSlotFX), and Clear resets
 * them all. After the request, ActiveWorkEffect plays the run effect and then clears the panel.
 * ShowResult opens the separate result widget. The slot and run effects are created one frame
 * after Start, and the effect helpers do nothing until they exist.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
	public class WigItemPromotion : Widget, IEscapeKeyListener, IConnectListner
	{
		const string RUN_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Gear_Upgrade_Slot";
		const string SLOT_SELECT_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Select";
		const string SLOT_COMPLETE_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete";
		const string SLOT_COMPLETE_BACK_FX_NAME = "FX/Prefabs/FXUI/FX_UI_Slot_Complete_Back";

		[SerializeField]
		private Transform _promotionItemTr;
		[SerializeField]
		private Transform _resultItemTr;

		[SerializeField]
		private UILabel _promotionItemLabel;
		[SerializeField]
		private UILabel _resultItemLabel;

		[SerializeField]
		private ItemSlot _stoneSlot;

		[SerializeField]
		private GameObject _btnPurchase;

		[SerializeField]
		private ItemSlot _goldSlot;

		[SerializeField]
		private GameObject _guideText;

		[SerializeField]
		private GameObject _runButton;

		[SerializeField]
		private WigPromotionResult _wigPromotionResult;

		private GameObject _objPromotionRunFX;
		private ItemSlot _promotionItem;
		private ItemSlot _resultItem;

		private GameObject _objSlotSelectFX_target;
		private GameObject _objSlotComplete;
		private GameObject _objSlotComplete_back;

		/// <summary>
		/// Shared state read by the run button, the touch handler and the slot effects. It is only
		/// set by SetItemInfo and SetCostInfo and reset by Clear.
		/// </summary>
		bool validDestItem = false;
		bool enoughPromotionStone = false;
		bool enoughGold = false;

		EscapeListenerInfo _escapeInfo;


		public WigItemPromotion()
			: base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			_wigPromotionResult.gameObject.SetActive (false);

			ButtonHandler.Click(_runButton, OnTouchPromotionRun);


			_promotionItem = ItemHelper.CreateItemSlot(_promotionItemTr);
			_promotionItem.SetCallbackWhenTouch(OnTouchItemUnregister);
			_promotionItemLabel.text = "";

			_resultItem = ItemHelper.CreateItemSlot(_resultItemTr);
			_resultItem.SetCallbackWhenTouch(OnTouchItemUnregister);
			_resultItemLabel.text = "";
		}

		protected override void Start()
		{
			base.Start();

			// Deferred to the next frame. Until the lambda runs, these effect fields are null and
			// the null checks in _checkSlotFX and _hideSlotFX make them return without effect.
			HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(
				() => {
					_objSlotSelectFX_target = FXUIHelper.GetFxUI(
						SLOT_SELECT_FX_NAME,
						_promotionItemTr, 
						_promotionItem.GetFrameSprite());
					_objSlotSelectFX_target.SetActive(false);
					
					_objSlotComplete = FXUIHelper.GetFxUI(
						SLOT_COMPLETE_FX_NAME,
						_resultItemTr, 
						_resultItem.GetIconTexture());
					_objSlotComplete.SetActive(false);
					
					_objSlotComplete_back = FXUIHelper.GetFxUI(
						SLOT_COMPLETE_BACK_FX_NAME,
						_resultItemTr, 
						_resultItem.GetFrameSprite(), 0, -1);
					_objSlotComplete_back.SetActive(false);
					
					_objPromotionRunFX = FXUIHelper.GetFxUI(
						RUN_FX_NAME, 
						_promotionItemTr.transform,
						_promotionItem.GetIconTexture());
					_objPromotionRunFX.SetActive(false);
				}
			);
		}

		/// <summary>
		/// Registers this widget as an escape listener while the effect plays; its OnTouchEscapeKey
		/// does nothing. One timer fires after the effect's duration to clear the panel and run the
		/// callback. A second timer fires one second later and only hides the run effect.
		/// </summary>
		public void ActiveWorkEffect (System.Action effectDoneCallback)
		{
			_objPromotionRunFX.SetActive(true);
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);

			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(
				Utility.GetFXDuration(_objPromotionRunFX), 
				() => {
					_ActiveWorkEffect(effectDoneCallback);
				});
			// 강화 FX가 발동하는 도중에 End Click을 하면 강화 실행 FX가 그대로 유지되기 때문에
			// 추가로 강화 FX 숨김 코드를 추가한다
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(
				Utility.GetFXDuration(_objPromotionRunFX) + 1.0f, // 실행 FX를 다보여준 직후 1초간에 걸쳐 나머지 FX가 나타나고 사라지게 됨.
				_HideRunFX);
		}

		/// <summary>
		/// Clears the panel before invoking the callback, then releases the escape listener
		/// registered in ActiveWorkEffect.
		/// </summary>
		void _ActiveWorkEffect (System.Action effectDoneCallback)
		{
			Clear();

			if(effectDoneCallback != null)
			{
				effectDoneCallback();
			}

			if (_escapeInfo != null) 
			{
				_escapeInfo.Release();
			}
		}

		void _HideRunFX ()
		{
			if(_objPromotionRunFX != null)
			{
				_objPromotionRunFX.SetActive(false);
			}
			else
			{
				Logger.error("WigItemPromotion의 _objPromotionRunFX가 null 이다!!!");
			}
		}

		public void SetItemInfo (Item destItem)
		{
			_promotionItem.SetInfo(
				destItem.Idx, 
				destItem.SubGrade, 
				destItem.Data, 
				destItem.ItemStack,
				destItem.EnchantLV, 
				(int)destItem.ExtraLevel,
				ItemHelper.IsEnchantMax(destItem)
				);

			_promotionItem.SetLock(destItem.IsLock);
			_promotionItem.SetNowEquip(destItem.IsEquipped());
			_promotionItem.SetSockets(destItem);
			_promotionItemLabel.text = _promotionItem.GetName();
			int itemNumber = ItemHelper.GetItemGradeNumberZeroBase(
				(PParamData_One.ItemGrade)destItem.Data.Grade);
			_promotionItemLabel.color = Utility.hexToColor(Config.TxtGradeColors[itemNumber]);

			PParamData_One.Data_Item destItemData = PParam.Instance.GetData_Item(destItem.PParamID);
			PParamData_One.Data_Item resultItemData = PParam.Instance.GetData_Item(destItemData.PromotionResultID);

			// Set before the preview is built, so the run button and effects treat the item as
			// registered even when no cost info has been applied yet.
			validDestItem = true;

			// The preview item uses the invalid item index and a break count of 0. It copies
			// enchant level, lock, stack, options, extra level and jewel links from the source,
			// with the result item's ID and sub-grade.
			Shared.ItemData data = new Shared.ItemData();
			data.ItemIdx = Constants.INVALID_ITEM_IDX;
			data.PParamID = resultItemData.ID;
			data.IsEquipped = destItem.IsEquipped();
			data.EnchantLevel = (short)destItem.EnchantLV;
			data.IsLock = destItem.IsLock;
			data.ItemStack = destItem.ItemStack;
			data.BreakCount = 0;
			data.UniqueOptionDataList = destItem.UniqueOptionList;
			data.OptionSkillDataList = destItem.UniqueOptionSkillList;
			data.SubGrade = (byte)resultItemData.EquipmentSubGrade;
			data.AcquireType = (byte)destItem.AcquireType;
			data.ExtraLevel = destItem.ExtraLevel;
			data.ExtraEnchantPoint = destItem.ExtraEnchantPoint;
			if (destItem.DBData != null)
			{
				data.JewelLinkList = destItem.DBData.JewelLinkList;
			}


			// The first branch tests the result grade and the second tests the source grade.
			// Example: a Unique result for a weapon or robe gets sub-grade 5 and armor gets 7. A
			// non-Unique result from an Epic-or-higher weapon or robe gets 3 and armor gets 2.
			// Other categories keep EquipmentSubGrade.
			if(resultItemData.Grade == (byte)PParamData_One.ItemGrade.Unique)
			{
				if(destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon
					|| 	destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.Robe)
				{
					data.SubGrade = 5;
				}
				else if(destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				{
					data.SubGrade = 7;
				}
			}
			else if(destItem.Data.Grade >= (byte)PParamData_One.ItemGrade.Epic) 
			{
				if(destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon
					|| 	destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.Robe)
				{
					data.SubGrade = 3;
				}
				else if(destItem.Data.MiddleCategory == (byte)PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
				{
					data.SubGrade = 2;
				}
			}



			Item resultItem = new Item (data);

			_resultItem.SetInfo(
				resultItem.Idx,
				resultItem.SubGrade,
				resultItem.Data,
				resultItem.ItemStack,
				resultItem.EnchantLV,
				(int)resultItem.ExtraLevel,
				ItemHelper.IsEnchantMax(resultItem)
				);

			_resultItem.SetLock(resultItem.IsLock);
			_resultItem.SetNowEquip(resultItem.IsEquipped());
			_resultItem.SetSockets(resultItem);
			_resultItemLabel.text = _resultItem.GetName();
			itemNumber = ItemHelper.GetItemGradeNumberZeroBase(
				(PParamData_One.ItemGrade)resultItem.Data.Grade);
			_resultItemLabel.color = Utility.hexToColor(Config.TxtGradeColors[itemNumber]);

			// The "before" stats passed to the result widget are the base, bonus and unique stat
			// lists joined in that order.
			List<ItemStatInfo> statList = new List<ItemStatInfo>();
			statList.AddRange(destItem.GetBaseStatInfoList());
			statList.AddRange(destItem.GetBonusStatInfoList());
			statList.AddRange(destItem.GetUniqueStatInfoList());
			_wigPromotionResult.SetBeforeStat (statList);
			
			_checkSlotFX();
		}

		public void SetCostInfo (Item item)
		{
			// Returns before anything is set if Awake has not yet created the slot.
			if(_promotionItem == null)
			{
				return;
			}

			// Unlike the break-limit lookup, this one matches both grade and promotion type.
			PParamData_One.Data_ItemEnchantBase promotionData 
				= PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(
					PParam.Instance.GetAllData_ItemEnchantBase(),
					v => 
					v.Grade == item.Data.Grade
					&& v.PromotionType == item.Data.ItemPromotionType
				);

			// When both costs are zero, the cost slots are emptied and the method returns. The two
			// "enough" flags, the run button and the effects keep their previous state.
			if(promotionData.ProCostGradeStone == 0
				&& promotionData.ProCostGold == 0)
			{
				_stoneSlot.EmptySlot();
				_goldSlot.EmptySlot();
				return;
			}

			PParamData_One.Data_Item stoneData = PParam.FindData<int, PParamData_One.Data_Item>(
				PParam.Instance.GetAllData_Item(),
				v => 
				v.MainCategory == (byte)PParamData_One.ItemMainCategory.IC_Main_Material
				&& v.MiddleCategory == promotionData.GradeStone
				&& v.SubCategory == ItemHelper.GetStoneSubByPromotion(
					(PParamData_One.ItemMiddleCategory)promotionData.GradeStone, item)
			);

			int haveStoneCount = ItemHelper.GetHavePromotionStoneCount(
				(PParamData_One.ItemMiddleCategory)promotionData.GradeStone, item);
			int needStoneCount = promotionData.ProCostGradeStone;

			// Equal counts are enough. For example, having 3 stones with 3 needed sets the flag
			// true. The gold check below follows the same rule.
			if(haveStoneCount >= needStoneCount)
			{
				enoughPromotionStone = true;
			}
			else
			{
				enoughPromotionStone = false;
			}


			_showCostInfo(true);
			_stoneSlot.SetInfo(stoneData, needStoneCount);
			_stoneSlot.SetCountCheckLabel(haveStoneCount, needStoneCount);
			_stoneSlot.SetNameLabel("· " + _stoneSlot.GetName());

			// The purchase button opens the item shortcut for the stone found above, so it always
			// points at the stone from the latest call.
			ButtonHandler.Click(_btnPurchase, 
				(touchedButton)=>{
					PO.Logic.Shortcut.Execute(PO.Logic.Shortcut.TargetType.Item, stoneData.ID);
				});




			int haveGold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			int needGold = promotionData.ProCostGold;

			if(haveGold >= needGold)
			{
				enoughGold = true;
			}
			else
			{
				enoughGold = false;
			}

			_goldSlot.SetInfo(768, needGold);
			_goldSlot.SetCountCheckLabel(haveGold, needGold, false);
			_goldSlot.SetNameLabel("· " + _goldSlot.GetName());


			CheckPromotionCondition();
			_checkSlotFX();
		}


		/// <summary>
		/// All three flags must be true for the button to be fully active. Callers also use the
		/// return value.
		/// </summary>
		public bool CheckPromotionCondition ()
		{
			if(validDestItem == true
				&& enoughGold == true
				&& enoughPromotionStone == true)
			{
				SetActiveRunButton(true);
				return true;
			}
			else
			{
				SetActiveRunButton(false);
				return false;
			}
		}


		/// <summary>
		/// Empties every slot, hides the cost area in favour of the guide text, resets all three
		/// flags and refreshes the button and effects from that empty state.
		/// </summary>
		public void Clear ()
		{
			_showCostInfo(false);

			_stoneSlot.EmptySlot();
			_goldSlot.EmptySlot();
			if(_promotionItem != null)
			{
				_promotionItem.EmptySlot();
			}
			if(_resultItem != null)
			{
				_resultItem.EmptySlot();
			}
			_promotionItemLabel.text = "";
			_resultItemLabel.text = "";
			
			validDestItem = false;
			enoughPromotionStone = false;
			enoughGold = false;
			CheckPromotionCondition();
			
			_checkSlotFX();
		}

		public void ShowResult (Item item)
		{
			_wigPromotionResult.Open();
			_wigPromotionResult.SetResultInfo(item);
			_wigPromotionResult.ActiveWorkEffect();
			// Re-evaluating effects on close matters because _checkSlotFX hides them all while the
			// result widget is open.
			_wigPromotionResult.SetCloseCallback (() => {
				_checkSlotFX();
			});
		}

		/// <summary>
		/// The selection effect shows while no item is registered. The two completion effects show
		/// only when the item is valid and both costs are met.
		/// </summary>
		void _checkSlotFX ()
		{
			if(_objSlotSelectFX_target == null
				|| _objSlotComplete == null
				|| _objSlotComplete_back == null)
			{
				return;
			}
			if(_wigPromotionResult.IsOpen())
			{
				_hideSlotFX();
				return;
			}
			_objSlotSelectFX_target.SetActive(!validDestItem);

			bool b = validDestItem
				&& enoughGold
				&& enoughPromotionStone;
			_objSlotComplete.SetActive(b);
			_objSlotComplete_back.SetActive(b);
		}

		void _hideSlotFX ()
		{
			if(_objSlotSelectFX_target == null
				|| _objSlotComplete == null
				|| _objSlotComplete_back == null)
			{
				return;
			}
			_objSlotSelectFX_target.SetActive(false);
			_objSlotComplete.SetActive(false);
			_objSlotComplete_back.SetActive(false);
		}


		/// <summary>
		/// The button can still be touched when costs are short (see SetActiveRunButton), so this
		/// reports each shortage. Both messages can appear on one touch, and no request is sent
		/// unless both costs are met.
		/// </summary>
		void OnTouchPromotionRun(ButtonHandler touchedButton)
		{
			if(enoughGold == false)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage (50630);
			}
			if(enoughPromotionStone == false)
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage (188442);
			}


			if(enoughPromotionStone == true
				&& enoughGold == true)
			{
				bool needExtraCheckForPromotion = false;

				Item needCheckItem = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_promotionItem.GetItemIdx());
				// A registered item with sub-grade 1 must be confirmed in a Yes/No dialog first.
				// Only the confirm button sends the request; cancel does nothing.
				if(needCheckItem != null && needCheckItem.SubGrade == 1)
				{
					needExtraCheckForPromotion = true;
				}

				if(needExtraCheckForPromotion == true)
				{
					MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(
						StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_WARNING),
						StringTable.GetString(PParamData_One._ID_TextTable.T_MESSAGE_UNIQUE_UPGRADE_CAUTION), 
						eMessageBox.YesNo,
						"SndUI_Popup_01",
						6,
						true, 980
					);
					messageBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () => {
						// Effects are hidden and the owner window records the current battle power
						// before the request is sent.
						_hideSlotFX();
						((WinItemWork)_ownerWindow).CheckPrevBattlePower();

						PO.Logic.Items.RequestPromotionItem(_promotionItem.GetItemIdx());
					});
					messageBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
			
				}
				else
				{
					_hideSlotFX();
					((WinItemWork)_ownerWindow).CheckPrevBattlePower();

					PO.Logic.Items.RequestPromotionItem(_promotionItem.GetItemIdx());
				}
			}

		}

		/// <summary>
		/// Applies the enabled or disabled look through IsEnabledWithColor. When inactive but an
		/// item is registered and a cost is short, IsEnabled is set true afterwards so touches
		/// still reach OnTouchPromotionRun and show the shortage messages.
		/// </summary>
		void SetActiveRunButton(bool active)
		{
			if(_runButton == null)
			{
				return;
			}

			ButtonHandler buttonHandler = _runButton.GetComponent<ButtonHandler>();
			if(buttonHandler == null)
			{
				return;
			}

			buttonHandler.IsEnabledWithColor = active;
			Utility.SetColorAtButtonSpriteAndLabel(_runButton, active, true, 
                "button_1_3", "button_1_2");

			if(active == false
				&& validDestItem == true)
			{
				if(enoughGold == false
					|| enoughPromotionStone == false)
				{
					buttonHandler.IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Both the source and preview slots use this handler. It does nothing when the touched
		/// slot is empty or no item is registered; otherwise the owner window unregisters the
		/// source item and the panel is cleared.
		/// </summary>
		void OnTouchItemUnregister(ItemSlot slot)
		{
			if(slot.GetItemID() == 0
				|| _promotionItem.GetItemIdx() == 0)
			{
				return;
			}

			Item item = Singleton<Account>.Instance.ItemContainer.GetItemByIdx(_promotionItem.GetItemIdx());
			((WinItemWork)_ownerWindow).Unregister(item);
			Clear();
		}

		public void OnTouchEscapeKey()
		{
			// nothing to do
		}

		/// <summary>
		/// The guide text shows exactly when the cost slots are hidden.
		/// </summary>
		private void _showCostInfo (bool active)
		{
			_stoneSlot.gameObject.SetActive(active);
			_goldSlot.gameObject.SetActive(active);

			_guideText.SetActive(!active);
		}

		public void OnReconnectedGameServer()
		{
			// nothing to do
		}

		/// <summary>
		/// The field is nulled after release so _ActiveWorkEffect will not release the same
		/// listener again.
		/// </summary>
		public void OnDisconnectedGameServer()
		{
			if(_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}
	}
}
