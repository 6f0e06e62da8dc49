/*
 * Shows a confirmation popup for restoring lost beyond experience for one record, and sends the
 * restore request when OK is pressed. WinRestoreBeyondExp calls Init with the record, the cost
 * amount and the cost type. Init fills the amount, revenge target and notice labels, then sets
 * _isInit. That flag lets update count down each frame toward an end time fixed at Init. On OK,
 * the request callback reloads the owning window through InitData, clears its progressing flag and
 * hides this popup.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Globalization;

namespace PO
{
	namespace UI
	{
		public class RestoreBeyondExpConfirmPopup : Widget
		{
			[SerializeField]
			private UILabel _amountRestoreBeyondExp;
			[SerializeField]
			private UILabel _remainTime;
			[SerializeField]
			private UILabel _revengeTargetName;
			[SerializeField]
			private GameObject _revengeTargetInfoButton;
			[SerializeField]
			private UITexture _revengeTargetIcon;
			[SerializeField]
			private UISprite _revengeTargetMonsterIcon;
			[SerializeField]
			private UILabel _noticeText;
			[SerializeField]
			private GameObject _okButton;
			[SerializeField]
			private GameObject _cancelButton;
			[SerializeField]
			private GameObject _closeButton;

			/// <summary>
			/// Hours, minutes and seconds left, reused by update and rebuilt from zero on every
			/// call.
			/// </summary>
			private int _hours;
			private int _minutes;
			private int _seconds;

			/// <summary>
			/// These are placeholders until Awake loads the string table formats;
			/// _restoreTextFormat is replaced each time the notice text is built.
			/// </summary>
			private string _remainTimeTextFormat = "{0}";
			private string _targetNameTextFormat = "{0}";
			private string _restoreTextFormat = "{0}";

			/// <summary>
			/// Local clock time at which restoring stops being possible, set by Init from the
			/// record's remaining seconds.
			/// </summary>
			private System.DateTime _endTime = System.DateTime.Now;
			private System.TimeSpan _deltaTime = System.TimeSpan.Zero;

			/// <summary>
			/// Gates update. It is false until Init finishes and again after the window closes, so
			/// no countdown runs without record data.
			/// </summary>
			private bool _isInit = false;
			private Shared.RestoreBeyondExpData _restoreBeyondExpData = null;
			private Shared.RestoreBeyondExpCostType _costType = Shared.RestoreBeyondExpCostType.Gold;

			private CultureInfo _cultureInfo = null;

			/// <summary>
			/// Whole number with group separators, e.g. 12345 shown as 12,345 under a culture that
			/// groups with commas.
			/// </summary>
			private const string AMOUNT_FORMAT = "{0:n0}";

			private const string MONSTER_NORMAL_ICON = "icon_enemy_1";
			private const string MONSTER_ELITE_ICON = "icon_enemy_2";
			private const string MONSTER_BOSS_ICON = "icon_enemy_3";
			private const string MONSTER_RAID_ICON = "icon_enemy_4";

			/// <summary>
			/// Passing UpdateType.Update to the base makes this widget receive the per-frame update
			/// call.
			/// </summary>
			public RestoreBeyondExpConfirmPopup()
				: base(UpdateType.Update)
			{

			}

			public override void OnCloseWindowDone()
			{
				base.OnCloseWindowDone();
				_isInit = false;
			}

			protected override void Awake()
			{
				base.Awake();
				_cultureInfo = Utility.GetCultureInfo();

				_remainTimeTextFormat = StringTable.GetString(StringTableID._866361_UI_RESTORE_REMAIN_TIME);
				_targetNameTextFormat = StringTable.GetString(StringTableID._866362_UI_RESTORE_REVENGE_MONSTER_NAME);

				// OK sends the request, while cancel and close only deactivate the popup object
				// without sending anything.
				ButtonHandler.Click(_okButton, b =>
				{
					_restoreBeyondExp();
				});

				ButtonHandler.Click(_cancelButton, b => {
					gameObject.SetActive(false);
				});

				ButtonHandler.Click(_closeButton, b => {
					gameObject.SetActive(false);
				});
			}

			public override void update(float elapsedTime)
			{
				if(!_isInit)
				{
					return;
				}

				// Once the end time has passed, the span is negative and every component is zero
				// or less, so the checks below leave all three values at 0.
				_deltaTime = _endTime - System.DateTime.Now;

				_hours = 0;
				_minutes = 0;
				_seconds = 0;

				// Hours absorb whole days, so 1 day 2 h 3 m 4 s shows as 26, 3, 4. A span of
				// exactly 1 day 0 h still gives 24 through the else branch.
				if (_deltaTime.Hours > 0)
				{
					if (_deltaTime.Days > 0)
					{
						_hours += (_deltaTime.Days * 24);
					}

					_hours += _deltaTime.Hours;
				}
				else if(_deltaTime.Days > 0)
				{
					_hours += (_deltaTime.Days * 24);
				}

				if(_deltaTime.Minutes > 0)
				{
					_minutes += _deltaTime.Minutes;
				}

				if(_deltaTime.Seconds > 0)
				{
					_seconds += _deltaTime.Seconds;
				}

				// The format receives hours, minutes and seconds as its first, second and third
				// arguments.
				_remainTime.text = string.Format(_remainTimeTextFormat, _hours, _minutes, _seconds);
			}

			public void Init(Shared.RestoreBeyondExpData restoreBeyondExpData, int requireCostAmount, Shared.RestoreBeyondExpCostType costType)
			{
				// With no restore records the popup logs an error and stays uninitialised, so
				// update never counts down.
				if (Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList == null || Singleton<Account>.Instance.CurrentHeroRestoreBeyondExpDataList.Count <= 0)
				{
					Logger.error("복구 경험치 데이터를 불러올 수 없습니다!!");
					return;
				}

				// A fixed panel depth sets the popup's draw order among the NGUI panels.
				GetComponent<UIPanel>().depth = 820;

				_restoreBeyondExpData = restoreBeyondExpData;
				_costType = costType;

				_transRemainTimeToEndTime();
				_SetRestoreBeyondExpInfo();
				_SetNoticeText(requireCostAmount);

				_isInit = true;
			}

			private void _transRemainTimeToEndTime()
			{
				// restoreRemainTime is read as seconds, so 90 gives an end time 90 seconds from
				// now.
				_endTime = System.DateTime.Now.AddSeconds(_restoreBeyondExpData.restoreRemainTime);
			}

			private void _SetRestoreBeyondExpInfo()
			{
				_amountRestoreBeyondExp.text = _GetAmountRestoreBeyondExp();
				_SetRevengeTarget();
			}

			private string _GetAmountRestoreBeyondExp()
			{
				// The amount shown is DropBeyondExp from the beyond level table row for the
				// record's level.
				int beyondLevel = _restoreBeyondExpData.restoreBeyondLevel;

				PParam3.PParamData_One.Data_BeyondLevel beyondLevelData = PParam.Instance.GetData_BeyondLevel(beyondLevel);

				return string.Format(_cultureInfo, AMOUNT_FORMAT, beyondLevelData.DropBeyondExp);
			}
			private void _SetRevengeTarget()
			{
				string targetPortraitTextureName = string.Empty;

				// A positive killer hero id means a hero caused the loss; otherwise the record is
				// shown with monster data.
				if (_restoreBeyondExpData.killHeroPParamID > 0)
				{
					_revengeTargetIcon.gameObject.SetActive(true);
					_revengeTargetMonsterIcon.gameObject.SetActive(false);

					// If the id has a second class entry, it is passed as the second class with
					// H_Warrior as the hero. Otherwise the id itself is cast to a hero id with
					// second class 0.
					if (PParam.Instance.GetData_SecondClass(_restoreBeyondExpData.killHeroPParamID) != null)
					{
						targetPortraitTextureName = PO.Logic.Heroes.GetHeroPortraitIconName(PParam3.PParamData_One._ID_Hero.H_Warrior, _restoreBeyondExpData.killHeroPParamID);
					}
					else
					{
						targetPortraitTextureName = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)_restoreBeyondExpData.killHeroPParamID, 0);
					}

					_revengeTargetName.text = string.Format(_targetNameTextFormat, _restoreBeyondExpData.killHeroName);

					Texture targetTexture = SingletonMB<ResourceManager>.Instance.GetIcon(targetPortraitTextureName);

					// If no texture is found, the icon keeps whatever texture it showed before.
					if (targetTexture != null)
					{
						_revengeTargetIcon.mainTexture = targetTexture;
					}
				}
				else
				{
					_revengeTargetIcon.gameObject.SetActive(false);
					_revengeTargetMonsterIcon.gameObject.SetActive(true);

					PParam3.PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster(_restoreBeyondExpData.monsterPParamID);

					// NORMAL uses icon 1, ELITE and BOSS use icon 2, FIELD_BOSS uses icon 3, and
					// RAID and GUILD bosses use icon 4. Any other type falls back to icon 3.
					switch ((PParam3.PParamData_One.MonsterType)monsterData.Type)
					{
					case PParam3.PParamData_One.MonsterType.MONSTER_NORMAL:
						targetPortraitTextureName = MONSTER_NORMAL_ICON;
						break;
					case PParam3.PParamData_One.MonsterType.MONSTER_ELITE:
					case PParam3.PParamData_One.MonsterType.MONSTER_BOSS:
						targetPortraitTextureName = MONSTER_ELITE_ICON;
						break;
					case PParam3.PParamData_One.MonsterType.MONSTER_FIELD_BOSS:
						targetPortraitTextureName = MONSTER_BOSS_ICON;
						break;
					case PParam3.PParamData_One.MonsterType.MONSTER_RAID_BOSS:
					case PParam3.PParamData_One.MonsterType.MONSTER_GUILD_BOSS:
						targetPortraitTextureName = MONSTER_RAID_ICON;
						break;
					default:
						targetPortraitTextureName = MONSTER_BOSS_ICON;
						break;
					}

					// The monster name comes from the monster text table keyed by the monster id,
					// not through the target name format.
					_revengeTargetName.text = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monsterData.ID);
					_revengeTargetMonsterIcon.spriteName = targetPortraitTextureName;
				}
			}

			private void _SetNoticeText(int requiredCostAmount)
			{
				// Gold is the starting choice, so a cost type matching no case keeps the gold
				// text.
				int resultStringTableID = StringTableID._866368_UI_RESTORE_CONFIRM_WITH_GOLD;

				switch (_costType)
				{
				case Shared.RestoreBeyondExpCostType.Gold:
					resultStringTableID = StringTableID._866368_UI_RESTORE_CONFIRM_WITH_GOLD;
					break;
				case Shared.RestoreBeyondExpCostType.Dia:
					resultStringTableID = StringTableID._866369_UI_RESTORE_CONFIRM_WITH_DIA;
					break;
				case Shared.RestoreBeyondExpCostType.Elixir:
					resultStringTableID = StringTableID._866370_UI_RESTORE_CONFIRM_WITH_ELIXIR;
					break;
				case Shared.RestoreBeyondExpCostType.Advertise:
					// For ads, the text depends on whether ad skip data is present and reports
					// IsSkip.
					if (PO.Logic.AdReward.adSkipData != null &&
						PO.Logic.AdReward.adSkipData.IsSkip)
					{
						resultStringTableID = StringTableID._913565_UI_AD_BUY_OK_POPUP_DESCRIPTION_RESTORE;
					}
					else
					{
						resultStringTableID = StringTableID._910518_UI_AD_OK_POPUP_DESCRIPTION_RESTORE;
					}
					break;
				}

				// The amount is grouped before substitution, so the notice receives e.g. "1,500"
				// rather than 1500.
				string stringRequiredCostAmount = string.Format(_cultureInfo, AMOUNT_FORMAT, requiredCostAmount);
				_restoreTextFormat = StringTable.GetString(resultStringTableID);
				_noticeText.text = string.Format(_restoreTextFormat, stringRequiredCostAmount);
			}

			private void _restoreBeyondExp()
			{
				WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();

				if(ui != null)
				{
					WindowBase restoreBeyondExpWindowBase = ui.GetWindow(WinID.RestoreBeyondExp);

					if(restoreBeyondExpWindowBase != null)
					{
						// Marking the window as progressing makes it ignore the escape key until
						// the callback clears the flag.
						WinRestoreBeyondExp winBeyondExp = (WinRestoreBeyondExp)restoreBeyondExpWindowBase;
						winBeyondExp.SetProgressingState(true);

						// Ad restores use their own request; every other cost type passes
						// _costType to the currency request.
						if (_costType == Shared.RestoreBeyondExpCostType.Advertise)
						{
							Singleton<Account>.Instance.Req_RestoreExpAdvertise(
							() => {
								// The callback reloads the window's list and buttons from account
								// data, then hides this popup.
								winBeyondExp.InitData();
								winBeyondExp.SetProgressingState(false);
								gameObject.SetActive(false);
							});
						}
						else
						{
							Singleton<Account>.Instance.Req_RestoreBeyondExp(_costType,
								() => {
									winBeyondExp.InitData();
									winBeyondExp.SetProgressingState(false);
									gameObject.SetActive(false);
								});
						}
					}
				}
			}
		}
	}
}
