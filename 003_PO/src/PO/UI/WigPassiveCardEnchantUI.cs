/*
 * Drives a popup where the player picks how many enchant levels to apply to one passive card at
 * once, shows the summed item and gold cost, and sends the request. SetData stores the starting
 * level and card position. It caps the selectable count by both the levels left to the maximum and
 * what the player can afford, then resets the counter to 1 and refreshes the cost and buttons. The
 * Min, Max and counter callbacks each change _currentEnchnatCount and then rerun the cost display
 * and button checks. Pressing enchant hides the popup behind a shield, plays the card effect, then
 * requests the enchant and opens the result popup when the server answers.
 */
using PO.UI.Internal;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PO.UI
{
    public class WigPassiveCardEnchantUI : Widget, IEscapeKeyListener, IConnectListner
    {
		[SerializeField]
		private GameObject _btnClose;
		[SerializeField]
		private UILabel _labelDesc;
		[SerializeField]
		private WigEnchantCounter _wigEnchantCounter;
		[SerializeField]
		private GameObject _btnMin;
		[SerializeField]
		private GameObject _btnMax;
		[SerializeField]
		private GameObject _btnCancel;
		[SerializeField]
		private GameObject _btnEnchant;
		[SerializeField]
		private List<UI.PassiveCardPopupCostSlot> _passiveCardPopupCostSlotList;


		ButtonHandler _bhEnchant = null;
		ButtonHandler _buttonHandlerMin = null;
		ButtonHandler _buttonHandlerMax = null;

		/// <summary>
		/// Number of levels to enchant in one request; starts at 1 and the counter callback clamps
		/// it to _enchantEnableCount.
		/// </summary>
		int _currentEnchnatCount = 1;

		int _cardOrder;
		int _cardDirection;

		int _initLevel;
		int _maxLevel;
		int _round;
		/// <summary>
		/// Upper bound for _currentEnchnatCount, set in SetData to the smaller of the levels left
		/// to the maximum and the levels the player can pay for.
		/// </summary>
		int _enchantEnableCount = 0;

		/// <summary>
		/// Running totals that _GetEnchantEnableCount writes as a side effect; each call resets
		/// them to zero.
		/// </summary>
		int _requireGold = 0;
		int _requireItemCount = 0;

		public WigPassiveCardEnchantUI()
			: base(UpdateType.None)
		{

		}


		protected override void Awake()
		{
			base.Awake();

			// Battle power is read and the card stats are removed with ApplyPassiveCardStat(false)
			// only after the effect finishes and before the request, so UpdateUI can compare the
			// new power against prevBattlePower. The shield shown here stays up until the server
			// callback hides it.
			_bhEnchant = ButtonHandler.Click(_btnEnchant, (ButtonHandler buttonHandler) =>
			{
				Singleton<Manager>.Instance.ShowShield();
				Close();
				// True only when more than one level is requested, so the card effect can differ
				// for a multi-level enchant.
				bool multiple = (_currentEnchnatCount > 1) ? true : false;
				PO.Logic.PassiveCard.ShowPassiveCardEnchantFX(_cardOrder, _cardDirection, multiple, () =>
				{
					int prevBattlePower = (int)SingletonMB<World>.Instance.getMainHero().get().GetStatForBattlePower().getStat(PParam3.PParamData_One._ID_StatInfo.STAT_BattlePower);
					PO.Logic.PassiveCard.ApplyPassiveCardStat(false);
					PO.Logic.PassiveCard.ReqPassiveCardEnchant(_cardOrder, _cardDirection, _currentEnchnatCount, (List<Shared.IntPair> resultList, List<Shared.PassiveCard> passiveCardList) =>
					{
						Singleton<Manager>.Instance.HideShield();

						PO.Logic.PassiveCard.UpdateUI(passiveCardList, prevBattlePower);
						// _initLevel is the level before enchanting, not the level reached.
						PO.Logic.PassiveCard.OpenPassiveCardEnchantResultUI(_cardOrder, _cardDirection, _initLevel, resultList);
						PO.Logic.PassiveCard.CheckProudPassiveCard(_cardOrder, _cardDirection);
					});
				});
			});
			ButtonHandler.Click(_btnClose, (ButtonHandler buttonHandler) =>
			{
				Close();
			});
			ButtonHandler.Click(_btnCancel, (ButtonHandler buttonHandler) =>
			{
				Close();
			});

			// Min returns to a single level: minus off, plus on, then cost and buttons are
			// recomputed.
			_buttonHandlerMin = ButtonHandler.Click(_btnMin, (ButtonHandler buttonHandler) =>
			{
				buttonHandler.IsEnabledWithColor = false;
				_buttonHandlerMax.IsEnabledWithColor = true;
				_currentEnchnatCount = 1;
				_wigEnchantCounter.SetCount(_currentEnchnatCount);
				_wigEnchantCounter.SetEnableBtnMinus(false);
				_wigEnchantCounter.SetEnableBtnPlus(true);

				_SetCostInfo();
				_CheckEnchatButton();
				_CheckMinMaxButton();
			});
			// Max jumps to the affordable count. This can never exceed _enchantEnableCount,
			// because _GetEnchantEnableCount loops at most that many times.
			_buttonHandlerMax = ButtonHandler.Click(_btnMax, (ButtonHandler buttonHandler) =>
			{
				buttonHandler.IsEnabledWithColor = false;
				_buttonHandlerMin.IsEnabledWithColor = true;

				int ecount = _GetEnchantEnableCount();
				_currentEnchnatCount = ecount;
				_wigEnchantCounter.SetCount(_currentEnchnatCount);


				_wigEnchantCounter.SetEnableBtnMinus(true);
				_wigEnchantCounter.SetEnableBtnPlus(false);

				_SetCostInfo();
				_CheckEnchatButton();
				_CheckMinMaxButton();
			});
			_wigEnchantCounter.SetOnClickBtnCallback((int count) =>
			{
				// The counter may report any value, so it is clamped to the cap before cost and
				// buttons are recomputed.
				_currentEnchnatCount = Math.Min(count, _enchantEnableCount);
				_SetCostInfo();
				_CheckEnchantCounterButton(_currentEnchnatCount);
				_CheckEnchatButton();
				_CheckMinMaxButton();
			});


			_wigEnchantCounter.Init();
		}

		/// <summary>
		/// Walks the levels upward from _initLevel, adding each level's gold and item cost, and
		/// returns how many consecutive levels the player can pay for. Example: _initLevel 3, cap
		/// 4, gold 100, item cost 0, gold costs 30, 30, 50: totals are 30, 60, then 110 &gt; 100 at
		/// i = 2, so it returns 2. The item id is taken from the level 1 cost row for every level.
		/// </summary>
		int _GetEnchantEnableCount()
		{
			int enableCount = 0;
			// On the first call from SetData this still holds the maximum level minus the starting
			// level.
			int count = _enchantEnableCount;
			int currency = 0;
			int itemCount = 0;

			_requireGold = 0;
			_requireItemCount = 0;

			var info = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveCardCost>
			(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (v.PassiveCardLv == 1)
				{
					return true;
				}
				return false;
			});

			currency = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			itemCount = Account.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)info.EnchantCostItem);
			// If count is zero or negative, the loop is skipped and 0 is returned.
			for (int i = 0; i < count; i++)
			{
				int level = _initLevel + i;

				_requireGold += _GetRequireGold(level);
				_requireItemCount += _GetRequireItemCount(level);
				if ((currency < _requireGold) || (itemCount < _requireItemCount))
				{
					// Only the i earlier levels were affordable. The stored totals still include
					// the cost of the level that broke the limit.
					enableCount = i;
					break;
				}
				++enableCount;
			}
			return enableCount;
		}

		/// <summary>
		/// Looks up the cost row whose PassiveCardLv equals level and returns its gold cost.
		/// </summary>
		int _GetRequireGold(int level)
		{
			var info = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveCardCost>
			(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (v.PassiveCardLv == level)
				{
					return true;
				}
				return false;
			});

			return info.EnchantCostGold;
		}

		int _GetRequireItemCount(int level)
		{
			var info = PParam.FindData<int, PParam3.PParamData_One.Data_PassiveCardCost>
			(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (v.PassiveCardLv == level)
				{
					return true;
				}
				return false;
			});

			return info.EnchantCostItemValue;
		}
		/// <summary>
		/// Plus stays enabled only while the count is below the cap. Minus is disabled only at
		/// exactly 1.
		/// </summary>
		void _CheckEnchantCounterButton(int count)
		{
			_wigEnchantCounter.SetEnableBtnPlus(count < _enchantEnableCount);
			_wigEnchantCounter.SetEnableBtnMinus(count == 1 ? false : true);
		}

		void _CheckEnchatButton()
		{
			SetEnableButtonEnchant(_CheckCosts());
		}

		void SetEnableButtonEnchant(bool bEnchant)
		{
			// _bhEnchant is assigned only in Awake, so this guards calls made before then.
			if (_bhEnchant == null)
			{
				return;
			}

			_bhEnchant.IsEnabledWithColor = bEnchant;
		}

		/// <summary>
		/// Callers run this after _CheckEnchantCounterButton, so its plus and minus settings
		/// replace the earlier ones.
		/// </summary>
		void _CheckMinMaxButton()
		{

			// Min button control
			bool bEnable = (_currentEnchnatCount == 1 || _enchantEnableCount <= 0) ? false : true;
			_wigEnchantCounter.SetEnableBtnMinus(bEnable);
			_buttonHandlerMin.IsEnabledWithColor = bEnable;

			// Max button control
			int enablecount = _GetEnchantEnableCount();
			// Max is compared against a freshly computed affordable count, not against
			// _enchantEnableCount.
			bool bMax = (_currentEnchnatCount >= enablecount) ? true : false;
			_wigEnchantCounter.SetEnableBtnPlus(!bMax);
			_buttonHandlerMax.IsEnabledWithColor = !bMax;
		}

		public void SetData(int level, int cardOrder, int cardDirection)
		{
			_initLevel = level;
			_cardOrder = cardOrder;
			_cardDirection = cardDirection;
			_maxLevel = PO.Logic.PassiveCard.GetMaxPassiveCardLevel();

			_labelDesc.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_MESSAGE_PASSIVE_CARD_ENCHANT_INFO, level, _maxLevel);
			// Example: starting level 5 with maximum 10 leaves 5 levels before affordability is
			// considered.
			_enchantEnableCount = _maxLevel - _initLevel;
			// _GetEnchantEnableCount uses _enchantEnableCount as its loop bound, so the previous
			// line must run first.
			_enchantEnableCount = Math.Min(_GetEnchantEnableCount(), _enchantEnableCount);

			// Counter
			_currentEnchnatCount = 1;
			_wigEnchantCounter.SetCount(_currentEnchnatCount);
			_CheckEnchantCounterButton(_currentEnchnatCount);

			// Enchat/Min/Max button
			_CheckEnchatButton();
			_CheckMinMaxButton();

			// Cost info
			_SetCostInfo();
		}

		/// <summary>
		/// Sums item and gold cost over the cost rows with levels in [_initLevel, _initLevel +
		/// _currentEnchnatCount). For example, start 3 and count 2 select levels 3 and 4. Slot 0
		/// shows the item of the first matched row and slot 1 shows the gold total.
		/// </summary>
		void _SetCostInfo()
		{
			List<PParam3.PParamData_One.Data_PassiveCardCost> infoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_PassiveCardCost>
				(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (_initLevel <= v.PassiveCardLv && v.PassiveCardLv < (_initLevel + _currentEnchnatCount))
				{
					return true;
				}
				return false;
			});

			int cost1 = 0;
			int cost2 = 0;
			for (int i = 0; i < infoList.Count; i++)
			{
				cost1 += infoList[i].EnchantCostItemValue;
			}
			for (int i = 0; i < infoList.Count; i++)
			{
				cost2 += infoList[i].EnchantCostGold;
			}

			_passiveCardPopupCostSlotList[0].SetItemCostSlot(infoList[0].EnchantCostItem, cost1, true);
			_passiveCardPopupCostSlotList[1].SetItemCostSlot(CurrencyType.Gold, cost2, false);

			// Re-derives affordability for the new count so the enchant button matches the
			// displayed cost.
			_RefreshEnchantBtnState();
		}
		void _RefreshEnchantBtnState()
		{
			bool bEnchant = true;

			if (!_CheckCosts())
			{
				bEnchant = false;
			}

			_bhEnchant.IsEnabledWithColor = bEnchant;
		}

		/// <summary>
		/// Uses the same level range and sums as _SetCostInfo. Returns false if either the held
		/// item total or the gold is below its summed cost.
		/// </summary>
		bool _CheckCosts()
		{
			List<PParam3.PParamData_One.Data_PassiveCardCost> infoList = PParam.FindDataList<int, PParam3.PParamData_One.Data_PassiveCardCost>
			(PParam.Instance.GetAllData_PassiveCardCost(), (PParam3.PParamData_One.Data_PassiveCardCost v) =>
			{
				if (_initLevel <= v.PassiveCardLv && v.PassiveCardLv < (_initLevel + _currentEnchnatCount))
				{
					return true;
				}
				return false;
			});

			int cost1 = 0;
			int cost2 = 0;
			for (int i = 0; i < infoList.Count; i++)
			{
				cost1 += infoList[i].EnchantCostItemValue;
			}
			for (int i = 0; i < infoList.Count; i++)
			{
				cost2 += infoList[i].EnchantCostGold;
			}

			// The item id comes from the first row in the range; infoList[0] needs at least one
			// matching row.
			if (Singleton<Account>.Instance.ItemContainer.GetItemTotalCount((PParam3.PParamData_One._ID_Item)infoList[0].EnchantCostItem) < cost1)
			{
				return false;
			}
			if (Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) < cost2)
			{
				return false;
			}

			return true;
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			// Registers for the escape key on every enable. The registration is released on
			// disable, on server disconnect and when the window finishes closing.
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
		}
		protected override void OnDisable()
		{
			base.OnDisable();

			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}

		public void Close()
		{
			// Deactivating triggers OnDisable, which releases the escape listener.
			gameObject.SetActive(false);
		}

		public void OnTouchEscapeKey()
		{
			Close();
		}

		#region Connection handle
		public void OnReconnectedGameServer()
		{

		}
		public void OnDisconnectedGameServer()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}
		#endregion
		EscapeListenerInfo _escapeInfo = null;
		public override void OnCloseWindowDone()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
			}
		}
	}
}
