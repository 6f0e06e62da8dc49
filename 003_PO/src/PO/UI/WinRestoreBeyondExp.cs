/*
 * Runs the restore window. It lists every restore record of the current hero in a reusable grid
 * and offers gold, dia, elixir and ad buttons priced from the first record's beyond level. Opening
 * the window runs InitData, which runs again after a successful restore through the confirm
 * popup's callback. Each button opens RestoreBeyondExpConfirmPopup with its cost and type; the
 * popup sets and clears _progressingState, which blocks the escape key meanwhile. update ticks the
 * ad cooldown once per whole second in shared account data and enables the ad button only when the
 * cooldown is over and an ad is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Globalization;

namespace PO
{
	namespace UI
	{
		public class WinRestoreBeyondExp : WindowBase
		{
			[SerializeField]
			private GameObject _restoreSlotPrefab;
			[SerializeField]
			private GameObject _restoreConfirmPrefab;
			[SerializeField]
			private UIReuseGrid _grid;
			[SerializeField]
			private GameObject _closeButton;
			[SerializeField]
			private UILabel _requiredGoldText;
			[SerializeField]
			private UILabel _requiredDiaText;
			[SerializeField]
			private UILabel _requiredElixirText;

			[SerializeField]
			private UISprite _adIcon;
			[SerializeField]
			private UILabel _adText;
			[SerializeField]
			private UILabel _adNotLoadedText;
			[SerializeField]
			private UILabel _adRemainingTimeText;
			[SerializeField]
			private UILabel _adRemainCoolTimeText;

			[SerializeField]
			private GameObject _restoreGoldButton;
			[SerializeField]
			private GameObject _restoreDiaButton;
			[SerializeField]
			private GameObject _restoreElixirButton;
			[SerializeField]
			private GameObject _restoreAdButton;

			/// <summary>
			/// Costs for the first record's beyond level, filled by _UpdateButton and passed to the
			/// popup as the amount it displays.
			/// </summary>
			private int _requiredGold;
			private int _requiredDia;
			private int _requiredElixir;
			/// <summary>
			/// True when the first ad data entry still has uses left, that is, curCount below
			/// maxCount; all ad handling in update depends on it.
			/// </summary>
			private bool _adBeyondExpDataExist;
			private bool _adLoadedComplete;
			/// <summary>
			/// The ad uses left, maxCount minus curCount; this is a count of uses, not a duration.
			/// </summary>
			private int _adRemainingTime;
			private bool _adCoolTimeDone;
			/// <summary>
			/// The fraction of a second carried between frames, so the cooldown drops in whole
			/// seconds.
			/// </summary>
			private float _time;
			private bool _progressingState = false;

			private ButtonHandler _restoreGoldButtonHandler;
			private ButtonHandler _restoreDiaButtonHandler;
			private ButtonHandler _restoreElixirButtonHandler;
			private ButtonHandler _restoreAdButtonHandler;

			private RestoreBeyondExpConfirmPopup _confirmPopup;

			private CultureInfo _cultureInfo = null;

			private const string AMOUNT_FORMAT = "{0:n0}";

			public WinRestoreBeyondExp() : base(WinID.RestoreBeyondExp, UpdateType.Update)
			{

			}

			protected override void OnOpenWindow()
			{
				base.OnOpenWindow();

				InitData();
			}

			protected override void Awake()
			{
				base.Awake();

				// The popup object belongs to this window; its component is cached once and reused
				// by every button.
				_confirmPopup = _restoreConfirmPrefab.GetComponent<RestoreBeyondExpConfirmPopup>();

				_cultureInfo = Utility.GetCultureInfo();

				// The handlers are kept so the buttons can be enabled or greyed out later.
				_restoreGoldButtonHandler = ButtonHandler.Click(_restoreGoldButton, this._restoreBeyondExpWithGold);
				_restoreDiaButtonHandler = ButtonHandler.Click(_restoreDiaButton, this._restoreBeyondExpWithDia);
				_restoreElixirButtonHandler = ButtonHandler.Click(_restoreElixirButton, this._restoreBeyondExpWithElixir);
				_restoreAdButtonHandler = ButtonHandler.Click(_restoreAdButton, this._restoreBeyondExpByAd);

				ButtonHandler.Click(_closeButton, b =>
				{
					Close(false);
				});

			}

			public override void update(float elapsedTime)
			{
				_time += elapsedTime;

				// Whole seconds are taken off and the fraction kept: 1.3 s removes 1 and leaves
				// 0.3, and a stall of 2.6 s removes 2.
				if(_time >= 1.0f)
				{
					int decreaseTime = (int)(_time);
					_time -= decreaseTime;

					if (_adBeyondExpDataExist)
					{
						if (_adCoolTimeDone == false)
						{
							// The countdown writes straight into the account's ad data, so other
							// readers of that entry see the same remaining time.
							Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].remainTime -= decreaseTime;
							_UpdateAdCoolTimeLabel();

							// At zero or below, the cooldown counts as done and its label is
							// hidden. It is not ticked again until _UpdateButton recomputes the
							// flag.
							if (Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].remainTime <= 0)
							{
								_adCoolTimeDone = true;
								_adRemainCoolTimeText.gameObject.SetActive(false);
							}
						}

						// The previous load state is kept so the ad labels switch only when
						// loading finishes or is lost.
						bool isLoadCompleteChanged = _adLoadedComplete;
						_adLoadedComplete = SingletonMB<PO.AdManager>.Instance.IsLoadedAd();

						if (isLoadCompleteChanged != _adLoadedComplete)
						{
							_UpdateAdLoadCompleteObj();
						}

						bool isEnabled = _adCoolTimeDone && _adLoadedComplete;

						// The button is set only when its state differs, so it is not recoloured
						// every second.
						if (_restoreAdButtonHandler.enabled != isEnabled)
						{
							_restoreAdButtonHandler.IsEnabledWithColor = isEnabled;
						}
					}
				}
			}

			public override void OnEscapeKeyByListner()
			{
				// While a restore request is pending, escape does nothing. Otherwise it first
				// closes an open confirm popup, and only then the window.
				if(_progressingState)
				{
					return;
				}

				if(_restoreConfirmPrefab.activeInHierarchy)
				{
					_restoreConfirmPrefab.SetActive(false);

					return;
				}

				Close(false);
			}

			public void InitData()
			{
				// Without restore records there is nothing to list or price, so the window closes.
				if (Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList == null || Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList.Count <= 0)
				{
					Close(false);
					return;
				}

				if (Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList.Count > 0 &&
					Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].curCount < Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].maxCount)
				{
					_adBeyondExpDataExist = true;
					_restoreAdButton.SetActive(true);
				}
				else
				{
					_adBeyondExpDataExist = false;
					_restoreAdButton.SetActive(false);
				}

				_AddSlotList();
				// Costs follow the first record's beyond level, the same record the confirm popup
				// receives.
				_UpdateButton(Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[0].restoreBeyondLevel);
			}

			public void SetProgressingState(bool state)
			{
				_progressingState = state;
			}

			private void _ClearAllCell()
			{
				// Existing cells, data and items are removed before the list is rebuilt, so a
				// reload does not stack new slots on old ones.
				_grid.RemoveCellAll();
				_grid.InitData(null);
				_grid.ClearItem(true);
			}

			private void _AddSlotList()
			{
				_ClearAllCell();

				for(int i = 0; i < Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList.Count; ++i)
				{
					RestoreBeyondExpCellData data = new RestoreBeyondExpCellData();

					// Index is the record's position in the account list; the cell copies the
					// fields the slot displays.
					data.Index = i;
					data.TableIndex = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].tableIndex;
					data.RemainTime = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].restoreRemainTime;
					data.BeyondLevel = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].restoreBeyondLevel;
					data.TargetHeroIDX = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].killHeroIDX;
					data.TargetHeroName = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].killHeroName;
					data.TargetHeroPParamID = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].killHeroPParamID;
					data.MonsterPParamID = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].monsterPParamID;
					data.TargetHeroName = Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[i].killHeroName;

					_grid.AddItem(data, false);
				}

				// All cells are refreshed once, after every record has been added.
				_grid.UpdateAllCellData(true);
			}

			private void _UpdateButton(int beyondLevel)
			{
				var beyondLevelData = PParam.Instance.GetData_BeyondLevel(beyondLevel);

				_requiredGold = beyondLevelData.RestoreExp_DemandGold;
				_requiredDia = beyondLevelData.RestoreExp_DemandDia;
				_requiredElixir = beyondLevelData.RestoreExp_DemandElixir;

				_SetButtonState();
				_SetCostText();

				if (_adBeyondExpDataExist)
				{
					// Example: maxCount 5 and curCount 2 leave 3 uses.
					_adRemainingTime = Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].maxCount - Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].curCount;
					_adCoolTimeDone = (Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].remainTime <= 0);

					_adLoadedComplete = SingletonMB<PO.AdManager>.Instance.IsLoadedAd();

					// Loading starts only when no ad is ready; update keeps polling IsLoadedAd and
					// refreshes the labels once that changes.
					if (_adLoadedComplete == false)
					{
						SingletonMB<PO.AdManager>.Instance.LoadAd();
					}

					_adRemainCoolTimeText.gameObject.SetActive(!_adCoolTimeDone);

					bool isEnabled = _adCoolTimeDone && _adLoadedComplete;

					if (_restoreAdButtonHandler.enabled != isEnabled)
					{
						_restoreAdButtonHandler.IsEnabledWithColor = isEnabled;
					}

					_SetAdButtonText();
					_UpdateAdLoadCompleteObj();
				}
			}

			private void _SetButtonState()
			{
				// Each button is enabled when the held amount meets its cost: holding 1000 gold
				// against a cost of 1000 enables gold, while 999 greys it out.
				int curGold = Singleton<Account>.Instance.getCurrency(CurrencyType.Gold);
				int curDia = Singleton<Account>.Instance.getCurrency(CurrencyType.Dia);
				var elixirItem = Singleton<Account>.Instance.ItemContainer.GetItemByPParam(StringTableID._866355_UI_RESTORE_ELIXIR_ITEM_NAME);
				// With no elixir item held the count stays 0, so any positive elixir cost disables
				// that button.
				int curElixir = 0;

				if(elixirItem != null)
				{
					curElixir = elixirItem.ItemStack;
				}

				if(_requiredGold > curGold)
				{
					_restoreGoldButtonHandler.IsEnabledWithColor = false;
				}
				else
				{
					_restoreGoldButtonHandler.IsEnabledWithColor = true;
				}

				if(_requiredDia > curDia)
				{
					_restoreDiaButtonHandler.IsEnabledWithColor = false;
				}
				else
				{
					_restoreDiaButtonHandler.IsEnabledWithColor = true;
				}

				if(_requiredElixir > curElixir)
				{
					_restoreElixirButtonHandler.IsEnabledWithColor = false;
				}
				else
				{
					_restoreElixirButtonHandler.IsEnabledWithColor = true;
				}
			}

			private void _SetCostText()
			{
				_requiredGoldText.text = string.Format(_cultureInfo, AMOUNT_FORMAT, _requiredGold);
				_requiredDiaText.text = string.Format(_cultureInfo, AMOUNT_FORMAT, _requiredDia);
				_requiredElixirText.text = string.Format(_cultureInfo, AMOUNT_FORMAT, _requiredElixir);
			}

			private void _restoreBeyondExpWithGold(ButtonHandler buttonHandler)
			{
				_showConfirmPopup(_requiredGold, Shared.RestoreBeyondExpCostType.Gold);
			}

			private void _restoreBeyondExpWithDia(ButtonHandler buttonHandler)
			{
				_showConfirmPopup(_requiredDia, Shared.RestoreBeyondExpCostType.Dia);
			}

			private void _restoreBeyondExpWithElixir(ButtonHandler buttonHandler)
			{
				_showConfirmPopup(_requiredElixir, Shared.RestoreBeyondExpCostType.Elixir);
			}

			private void _restoreBeyondExpByAd(ButtonHandler buttonHandler)
			{
				// For ads, the amount passed is the count of ad uses left.
				_showConfirmPopup(_adRemainingTime, Shared.RestoreBeyondExpCostType.Advertise);
			}

			private void _SetAdButtonText()
			{
				_adText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_EXPRECOVERY_01);
				_adNotLoadedText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_PREPARING);
				// The remaining-uses text takes _adRemainingTime as its format argument.
				_adRemainingTimeText.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_DESC_ADVERTISE_EXPRECOVERY_02, _adRemainingTime);
			}

			private void _UpdateAdCoolTimeLabel()
			{
				// Refreshes only while the label is visible and the cooldown is running;
				// Utility.GetRemainTime formats the seconds.
				if (_adRemainCoolTimeText.gameObject.activeSelf && _adCoolTimeDone == false)
				{
					int remainTime = Singleton<Account>.Instance.RestoreBeyondExpAdvertiseDataList[0].remainTime;
					_adRemainCoolTimeText.text = Utility.GetRemainTime(remainTime);
				}
			}

			private void _UpdateAdLoadCompleteObj()
			{
				// The ad text and icon show when an ad is loaded, and the not-loaded text shows
				// otherwise.
				_adText.gameObject.SetActive(_adLoadedComplete);
				_adIcon.gameObject.SetActive(_adLoadedComplete);
				_adNotLoadedText.gameObject.SetActive(!_adLoadedComplete);
			}

			private void _showConfirmPopup(int requiredCostAmount, Shared.RestoreBeyondExpCostType costType)
			{
				// The popup is activated before Init, so on first activation Unity runs its Awake
				// and sets the culture and formats Init relies on. It always receives the first
				// restore record.
				_restoreConfirmPrefab.SetActive(true);
				_confirmPopup.Init(Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList[0], requiredCostAmount, costType);
			}
		}
	}
}
