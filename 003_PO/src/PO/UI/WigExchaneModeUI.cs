/*
 * Drives a popup that trades a chosen number of exchanges of one owned material item for a target
 * item, with a counter and min and max buttons setting how many to run. A caller sets the two
 * items with SetDestAndMaterialItems, then SetInfos fills the slots and labels and registers for
 * the escape key. Every count change goes through _SetExchangeInfo and then the counter, exchange
 * and min/max button checks. _requireItemCount and _requireCurrency are shared and overwritten by
 * both _SetExchangeInfo and _GetExchangableCount, so call order decides which totals the exchange
 * button sees. Pressing exchange sends a request, plays the slot effect for its duration, then
 * reports the gain to the exchange window and closes.
 */
using PO.Logic;
using static PParam3.PParamData_One;
using System;
using UnityEngine;

namespace PO.UI
{
	public class WigExchaneModeUI : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject _btnClose;				// 닫기 버튼
		[SerializeField]
		private GameObject _btnRunExchange;     // 교환 버튼
		[SerializeField]
		private GameObject _btnMin;
		[SerializeField]
		private GameObject _btnMax;
		[SerializeField]
		private GameObject _devDummyButton;
		/// <summary>
		/// Not serialized: loaded in Start from a prefab path under _fxTagetWidget and shown only
		/// while the exchange effect plays.
		/// </summary>
		private GameObject _fxExchangeRun;              // 슬롯 돌아가는 효과

		[SerializeField]
		private UIWidget _fxTagetWidget;
		[SerializeField]
		private WigEnchantCounter _wigEnchantCounter;   // 교환 넣는 수

		[SerializeField]
		private Transform _targetItemTr;        // <-- 얻어갈 아이템
		[SerializeField]
		private Transform _materialItemTr;      // <-- 대가로 시러갈 아이템
		[SerializeField]
		private UILabel _targetName;        // 얻는 아이템 이름
		[SerializeField]
		private UILabel _materialName;      // 시러갈 아이템 이름
		[SerializeField]
		private UILabel _gainDescLabel;   // 아이템 몇 개 얻음 라벨
		[SerializeField]
		private UILabel _consumeDescLabel;        // 아이템 몇 개 사용됨 라벨
		[SerializeField]
		private UILabel _costValueLabel;          // 필요한 canda 값
		[SerializeField]
		private UITexture _texture_Currency;

		private ButtonHandler bhBtnExchange;
		private ButtonHandler _buttonHandlerMin;
		private ButtonHandler _buttonHandlerMax;

		private ItemSlot _rscItemSlot;          // 자신 시러갈 아이템 슬롯
		private ItemSlot _targetItemSlot;   // 얻어갈 아이템 슬롯

		private Data_Item _targetItem;      // 얻어갈 아이템(레시피 기반)
		private Item _materialItem;         // 시러갈 아이템
		private Data_ItemExchangeInfo _targetExchangeData;      // 얻어갈 아이템 교환 테이블 정보
		private Data_ItemExchangeInfo _materialExchangeData;        // 시러갈 아이템 교환 테이블 정보

		EscapeListenerInfo _escapeInfo;

		private int _requireCurrency;       // 필요한 재화
		private int _requireItemCount;          // 필요한 아이템 갯수
		private int _gainItemCount;         // 얻는 아이템 갯수
		private int _exchangableCount;      // 시러갈 아이템 기준으로 get 가능한 아이템 갯수
		/// <summary>
		/// Count currently chosen on the counter; Close resets it to 1, and SetInfos keeps it only
		/// when it must shrink to a smaller cap.
		/// </summary>
		private int _formerExchanged;           // 이전 교환 갯수

		private bool overExchange;
		/// <summary>
		/// Both flags are written as side effects of _CheckEnoughCurrency and _CheckEnoughItem; the
		/// exchange click reads them without checking again.
		/// </summary>
		private bool _enoughCost;            // 소모 재화가 충분한지 여부
		private bool _enoughMaterial;            // 필요한 재료가 충분한지 여부
		private bool _enoughSpace;				// 인벤토리 용량 체크

		/// <summary>
		/// While true, the close button and escape key do nothing; set for the server request and
		/// effect, cleared in _RunExchange and Close.
		/// </summary>
		private bool _lockWidget;
		public bool LockWidget
		{
			get { return _lockWidget; }
			set { _lockWidget = value; }
		}

		public WigExchaneModeUI() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			_devDummyButton.SetActive(false);

			_targetItemSlot = ItemHelper.CreateItemSlot(_targetItemTr, 0.8f);
			_targetName.text = string.Empty;

			_rscItemSlot = ItemHelper.CreateItemSlot(_materialItemTr, 0.8f);
			_materialName.text = string.Empty;

			ButtonHandler.Click(_btnClose, (ButtonHandler buttonHandler) =>
			{
				if (!_lockWidget)
				{
					Close();
				}
			});

			// 계산 후 아이템 경동
			bhBtnExchange = ButtonHandler.Click(_btnRunExchange, delegate (ButtonHandler buttonHandler)
			{
				// These flags come from the last _CheckExchangeButton, not a fresh check; the
				// button stays clickable while drawn as disabled (see _SetEnableButtonExchange),
				// which is how these shortage messages are reached.
				if (!_enoughCost)
				{
					// 돈이 부족.
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);
					return;
				}

				if (!_enoughMaterial)
				{
					// 개료가 부족한데요
					SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);
					return;
				}
				// Space is checked only at click time; with no free storage slot a notice is shown
				// and the popup closes without sending a request.
				_enoughSpace = _CheckEnoughSpace();
				if (!_enoughSpace)
				{
					// 교환시, 아이템을 보관할 공간이 부족한데요~?
					string title = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					string body = string.Empty;
					body = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_FULLINVENTORY);
					SingletonMB<MessageBoxManager>.Instance.Show(title, body, eMessageBox.OK, "SndUI_Popup_01");

					Close();
					return;
				}

				// Disabling and locking before the request stops a second send or a close
				// mid-exchange; the completion callback starts the effect and finish sequence.
				_SetEnableButtonExchange(false);
				_lockWidget = true;
				Logic.Logic_Exchange.RequestExchangedPieceItem(
					_materialExchangeData.ItemID,
					_targetExchangeData.ItemID,
					_formerExchanged,
					() => {
						RunExchange();
					}
				);
			});

			_buttonHandlerMin = ButtonHandler.Click(_btnMin, (ButtonHandler buttonHandler) =>
			{
				// Min sets the counter to one exchange; the Max handler mirrors it with the
				// computed cap. Without both items, both buttons are greyed out.
				if (_targetItem != null && _materialItem != null)
				{
					buttonHandler.IsEnabledWithColor = false;
					_buttonHandlerMax.IsEnabledWithColor = true;
					_formerExchanged = 1;
					_wigEnchantCounter.SetCount(_formerExchanged);

					_wigEnchantCounter.SetEnableBtnMinus(false);
					_wigEnchantCounter.SetEnableBtnPlus(true);

					_SetExchangeInfo(_formerExchanged);
				}
				else
				{
					_buttonHandlerMin.IsEnabledWithColor = false;
					_buttonHandlerMax.IsEnabledWithColor = false;
				}
			});

			_buttonHandlerMax = ButtonHandler.Click(_btnMax, (ButtonHandler buttonHandler) =>
			{
				if (_targetItem != null && _materialItem != null)
				{
					buttonHandler.IsEnabledWithColor = false;
					_buttonHandlerMin.IsEnabledWithColor = true;

					// When nothing is affordable the cap is 0, so the counter is set to 0 here.
					int count = _GetExchangableCount();
					_formerExchanged = count;
					_wigEnchantCounter.SetCount(_formerExchanged);

					_wigEnchantCounter.SetEnableBtnMinus(true);
					_wigEnchantCounter.SetEnableBtnPlus(false);
					_SetExchangeInfo(_formerExchanged);
				}
				else
				{
					_buttonHandlerMin.IsEnabledWithColor = false;
					_buttonHandlerMax.IsEnabledWithColor = false;
				}
			});
			// No items are set yet at Awake, so these calls leave the counter, exchange, min and
			// max buttons disabled, and _SetExchangeInfo logs its null-data error and returns.
			_wigEnchantCounter.Init();

			_CheckEnchantCounterButton(1);
			_SetExchangeInfo(1);
			_CheckExchangeButton();
			_CheckMinMaxButton();
		}

		protected override void Start()
		{
			base.Start();

			_fxExchangeRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_PieceExchange_Slot", _fxTagetWidget.transform, _fxTagetWidget);
			_fxExchangeRun.transform.localPosition = Vector3.zero;
			_fxExchangeRun.SetActive(false);
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
			gameObject.SetActive(false);
		}

		public void RunExchange()
		{
			// The effect object is captured for the delayed finish; the widget stays locked until
			// the timer fires after the effect's duration.
			GameObject slotFxObject = _fxExchangeRun;

			slotFxObject.SetActive(true);
			HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(slotFxObject), () => { _RunExchange(slotFxObject); });
		}

		private void _RunExchange(GameObject slotFxObject)
		{
			// Unlocks first; the result goes to the exchange window only if it is still active,
			// and Close runs only when the main UI exists.
			_lockWidget = false;

			if (slotFxObject != null)
			{
				slotFxObject.SetActive(false);
			}
			else
			{
				Logger.error("WigExchaneModeUI의 slotFxObject가 null 이다!!!");
			}

			if (SingletonMB<World>.Instance != null)
			{
				WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
				if (mainUI != null)
				{
					WinExchange exchangeWindow = (WinExchange)mainUI.GetWindow(WinID.Exchange);
					if (exchangeWindow != null && exchangeWindow.isActiveAndEnabled)
					{
						exchangeWindow.ShowExchangeResult(_gainItemCount);
					}
					Close();
				}
			}
			else
			{
				Logger.error("World.Instance가 null 이다!!!");
			}
		}

		public void SetDestAndMaterialItems(Data_Item taegetItem, Item materialItem)
		{
			// Must run before SetInfos: the target's exchange row is looked up by its data ID and
			// the material's by the owned item's PParamID; both rows feed the cost and ratio math.
			_targetItem = taegetItem;
			_materialItem = materialItem;
			_targetExchangeData = PParam.Instance.GetData_ItemExchangeInfo(_targetItem.ID);
			_materialExchangeData = PParam.Instance.GetData_ItemExchangeInfo(materialItem.PParamID);
		}

		public void SetInfos()
		{
			// Registers for the escape key on every call; Close releases the registration.
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

			if (_targetItem != null && _materialItem != null)
			{
				_targetItemSlot.SetInfo(_targetItem);
				_rscItemSlot.SetInfo(_materialItem.Idx, _materialItem.SubGrade, _materialItem.Data);

				_targetName.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ITEM_NAME, 0, _targetItem.ID);
				// Grade is used as a 1-based index into the grade color list.
				_targetName.color = Utility.hexToColor(Config.TxtGradeColors[_targetItem.Grade - 1]);
				_materialName.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_ITEM_NAME, 0, _materialItem.Data.ID);
				_materialName.color = Utility.hexToColor(Config.TxtGradeColors[_materialItem.Data.Grade - 1]);

				if (_targetExchangeData != null)
				{
					Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo((CostType)_targetExchangeData.CostType, _targetExchangeData.CostParam);
					if (costType != null)
					{
						Texture2D texture2d = ItemHelper.GetCurrencyOrItemIcon(costType.ID);
						_texture_Currency.mainTexture = texture2d;
					}
				}

				_gainDescLabel.text = string.Empty;
				_consumeDescLabel.text = string.Empty;
				_costValueLabel.text = string.Empty;

				/// 교환가능한 수량
				_exchangableCount = _GetExchangableCount();

				// The previous count survives only by shrinking to a smaller positive cap;
				// otherwise it resets to 1. E.g. previous 5, cap 3 gives 3; previous 2, cap 3
				// gives 1; cap 0 gives 1.
				if (_exchangableCount < _formerExchanged && _exchangableCount > 0)
				{
					_formerExchanged = _exchangableCount;
				}
				else
				{
					_formerExchanged = 1;
				}
				
				_CheckEnchantCounterButton(_formerExchanged);
				_SetExchangeInfo(_formerExchanged);
				_CheckExchangeButton();
				_CheckMinMaxButton();
			}
		}

		/// <summary>
		/// Returns how many exchanges the owned pieces and currency allow. The loop adds one
		/// exchange at a time and stops at the first that can't be paid, at most one step per owned
		/// piece. Example: 10 pieces, 3 per exchange, 100 currency each, 250 owned: 3/100 and 6/200
		/// pass, 9/300 fails, giving 2. It also leaves _requireItemCount and _requireCurrency at
		/// the failing step's totals (9 and 300 here), overwriting what _SetExchangeInfo stored.
		/// </summary>
		private int _GetExchangableCount()
		{
			int exchangableCount = 0;
			_requireItemCount = 0;
			_requireCurrency = 0;
			if (_targetItem != null && _materialItem != null && _targetExchangeData != null)
			{
				/// 필요한 재화 획득
				Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo((CostType)_targetExchangeData.CostType, _targetExchangeData.CostParam);
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costType.MainType, costType.SubType);
				int haveCurrencyCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType);

				/// 필요한 아이템 갯수 획득
				int haveMaterialItemCount = 0;
				if (_materialItem.Data != null)
				{
					haveMaterialItemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_materialItem.Data.ID);
				}

				// Pieces per exchange: target value over material value, scaled by the piece rate
				// and rounded up, so a scaled ratio of 2.5 needs 3 pieces; the check below lifts a
				// result of 0 to 1.
				int materialItemCount = (int)Math.Ceiling((_targetExchangeData.ValueGroup / (float)_materialExchangeData.ValueGroup) * SharedConstants.EXCHANGE_PIECE_RATE);
				if ((materialItemCount >= 0) && (materialItemCount < 1))
				{
					materialItemCount = 1;
				}
				int materialCost = _targetExchangeData.CostAmount;

				for (int i = 0; i < haveMaterialItemCount; ++i)
				{
					_requireItemCount += materialItemCount;
					_requireCurrency += materialCost;

					if (haveMaterialItemCount < _requireItemCount || haveCurrencyCount < _requireCurrency)
						break;

					exchangableCount++;
				}
			}

			return exchangableCount;
		}

		/// <summary>
		/// Builds totals for exchangeCount exchanges, stopping at the first step the player can't
		/// afford, so the totals then exceed what is owned; the gain shown is exchangeCount
		/// regardless.
		/// </summary>
		private void _SetExchangeInfo(int exchangeCount)
		{
			if (_targetExchangeData == null || _materialExchangeData == null)
			{
				Logger.error("(치트면 무시할것)아이템 교환하려는데 재료 혹은 목표 아이템 정보가 null이라 리턴.");
				return;
			}

			/// 필요한 아이템 갯수 획득
			int materialCost = _targetExchangeData.CostAmount;
			_requireItemCount = 0;
			_requireCurrency = 0;

			Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo((CostType)_targetExchangeData.CostType, _targetExchangeData.CostParam);
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costType.MainType, costType.SubType);
			int haveCurrencyCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType);

			int haveMaterialItemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_materialItem.PParamID);
			int materialItemCount = (int)Math.Ceiling((_targetExchangeData.ValueGroup / (float)_materialExchangeData.ValueGroup) * SharedConstants.EXCHANGE_PIECE_RATE);
			if ((materialItemCount >= 0) && (materialItemCount < 1))
			{
				materialItemCount = 1;
			}
			for (int i = 0; i < exchangeCount; ++i)
			{
				_requireItemCount += materialItemCount;
				_requireCurrency += materialCost;

				if (haveMaterialItemCount < _requireItemCount || haveCurrencyCount < _requireCurrency)
					break;
			}
			_gainItemCount = exchangeCount;

			_SetExchangeLabels(_gainItemCount, _requireCurrency, _requireItemCount);
			// Counter clicks land here: the new count is capped at _exchangableCount, which can
			// make it 0 when nothing is affordable, then totals and buttons refresh in the same
			// order as SetInfos.
			_wigEnchantCounter.SetOnClickBtnCallback((int count) => {

				_formerExchanged = count;
				overExchange = _exchangableCount < _formerExchanged ? true : false;
				if (overExchange)
				{
					_formerExchanged = _exchangableCount;
				}

				_SetExchangeInfo(_formerExchanged);
				_CheckEnchantCounterButton(_formerExchanged);
				_CheckExchangeButton();
				_CheckMinMaxButton();
			});
		}

		/// <summary>
		/// The material count is drawn red when owned pieces fall short and blue otherwise, using
		/// inline color tags closed by [-]; the cost label turns red when currency is short.
		/// </summary>
		private void _SetExchangeLabels(int exchangeCount, int costAmount, int materialCnt)
		{
			if (_gainDescLabel != null && _consumeDescLabel != null && _costValueLabel != null)
			{
				int haveCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_materialItem.PParamID);
				String missingColor = string.Empty;
				if (haveCount < materialCnt)
				{
					missingColor = string.Format("[F77373]{0}[-]", materialCnt);
				}
				else
				{
					missingColor = string.Format("[04CDFF]{0}[-]", materialCnt);
				}
				if (_rscItemSlot != null && _targetItemSlot != null)
				{
					_rscItemSlot.SetCountCheckLabel(haveCount, materialCnt, true);
					_targetItemSlot.SetCountLabel(exchangeCount);
				}
				_gainDescLabel.text = string.Format(StringTable.GetString(747323), exchangeCount);
				_consumeDescLabel.text = string.Format(StringTable.GetString(747324), missingColor);
				// Cost uses group separators for the player's culture; the currency icon is placed
				// afterwards from the label's width.
				_costValueLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", costAmount);
				_SetCostLabelAndTexture();

				Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo((CostType)_targetExchangeData.CostType, _targetExchangeData.CostParam);
				CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costType.MainType, costType.SubType);
                if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType) < costAmount)
                {
                    _costValueLabel.color = Utility.hexToColor("F77373FF");// F77373
                }
                else
                {
                    _costValueLabel.color = Utility.hexToColor("FFFFFFFF");
                }
			}
			else
			{
				_gainDescLabel.text = string.Empty;
				_consumeDescLabel.text = string.Empty;
				_costValueLabel.text = string.Empty;
			}
		}

		private void _SetCostLabelAndTexture()
		{
			if (_costValueLabel != null && _texture_Currency != null)
			{
				// Puts the icon 30 units left of the label's left edge, with localPosition taken
				// as the label center: x 100 and width 80 give 100 - 40 - 30 = 30.
				float x = _costValueLabel.transform.localPosition.x - _costValueLabel.width / 2 - 30;
                _texture_Currency.transform.SetLocalPositionX(x);
            }
		}

		private void _CheckEnchantCounterButton(int count)
		{
			if (_targetExchangeData == null || _materialExchangeData == null)
			{
				_wigEnchantCounter.SetEnableBtnPlus(false);
				_wigEnchantCounter.SetEnableBtnMinus(false);
				return;
			}

			// Plus stays enabled below the cap and minus is off at 1; every caller runs
			// _CheckMinMaxButton next, which sets both again.
			_wigEnchantCounter.SetEnableBtnPlus(count < _exchangableCount);
			_wigEnchantCounter.SetEnableBtnMinus(count == 1 ? false : true);
		}

		private void _CheckMinMaxButton()
		{
			bool active = _materialItem != null && _targetItem != null ? true : false;
			if (active)
			{
				// Min is enabled unless the count is already 1 or nothing is affordable.
				bool minBtnActive = (_formerExchanged != 1 && _exchangableCount > 0) ? true : false;

				_wigEnchantCounter.SetEnableBtnMinus(minBtnActive);
				_buttonHandlerMin.IsEnabledWithColor = minBtnActive;

				// Recomputing the cap also overwrites _requireItemCount and _requireCurrency,
				// which is why callers run _CheckExchangeButton before this. Max turns off once
				// the count reaches the cap.
				_exchangableCount = _GetExchangableCount();
				bool maxBtnActive = _formerExchanged >= _exchangableCount ? true : false;
				_wigEnchantCounter.SetEnableBtnPlus(!maxBtnActive);
				_buttonHandlerMax.IsEnabledWithColor = !maxBtnActive;
			}
			else
			{
				if (_buttonHandlerMin != null)
				{
					_buttonHandlerMin.IsEnabledWithColor = active;
					_buttonHandlerMax.IsEnabledWithColor = active;
				}
			}
		}

		private void _CheckExchangeButton()
		{
			// The checks also update _enoughCost and _enoughMaterial; with short-circuiting, a
			// failed currency check leaves _enoughMaterial at its earlier value.
			_SetEnableButtonExchange(_materialItem != null && _CheckEnoughCurrency(_requireCurrency) && _CheckEnoughItem(_materialExchangeData.ItemID, _requireItemCount));
		}

		private void _SetEnableButtonExchange(bool bEnchant)
		{
			if (bhBtnExchange == null)
			{
				return;
			}

			bhBtnExchange.IsEnabledWithColor = bEnchant;
			Utility.SetColorAtButtonSpriteAndLabel(_btnRunExchange, bEnchant);
			// When the player is short, the button keeps its disabled look but is made clickable
			// again so the click handler can report which resource is missing.
			if (_materialItem != null && _targetItem != null)
            {
                if (!_CheckEnoughCurrency(_requireCurrency) || !_CheckEnoughItem(_materialExchangeData.ItemID, _requireItemCount))
                {
                    bhBtnExchange.IsEnabled = true;
                }
            }
		}

		private bool _CheckEnoughCurrency(int requreCount)
		{
			Data_CostTypeInfo costType = CurrencyContainer.GetCostTypeInfo((CostType)_targetExchangeData.CostType, _targetExchangeData.CostParam);
			CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((CostType)costType.MainType, costType.SubType);
			int haveCurrencyCount = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(currencyType);
			// Stores the result in _enoughCost as well as returning it.
			return _enoughCost = haveCurrencyCount < requreCount ? false : true;
		}

		private bool _CheckEnoughItem(int materialPParamID, int needItemCount)
		{
			int haveItemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(materialPParamID);
			return _enoughMaterial = haveItemCount < needItemCount ? false : true;
		}

        private bool _CheckEnoughSpace()
        {
			// Needs at least one free storage slot; a remaining count of 0 or less fails.
			if (Singleton<Account>.Instance.ItemContainer.GetRemainStorageCount(false) < 1)
			{
				return false;
			}
			return true;
        }

		#region IEscapeKeyListener

		public void OnTouchEscapeKey()
		{
			if (!_lockWidget)
			{
				Close();
			}
		}

		#endregion IEscapeKeyListener

		/// <summary>
		/// Lifts the exchange window's shield, hides the popup and resets the count to 1 with the
		/// button checks, so the next opening starts from one exchange; the escape registration is
		/// released last.
		/// </summary>
		public void Close()
		{
			if (_fxExchangeRun != null)
			{
				_fxExchangeRun.SetActive(false);
			}

			WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
			if (mainUI != null)
			{
				WinExchange exchangeWindow = (WinExchange)mainUI.GetWindow(WinID.Exchange);
				if (exchangeWindow != null)
				{
					exchangeWindow.SetShield(false);
				}
			}

			gameObject.SetActive(false);
			_lockWidget = false;

			_formerExchanged = 1;
			_wigEnchantCounter.SetCount(_formerExchanged);
			_CheckEnchantCounterButton(_formerExchanged);
			_CheckExchangeButton();
			_CheckMinMaxButton();

			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}

		private void _CreateDummyFx()
		{
			if (_fxExchangeRun != null)
			{
				_fxExchangeRun.SetActive(false);
				_fxExchangeRun.SetActive(true);
			}
		}
	}
}
