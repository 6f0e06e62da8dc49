/*
 * Displays one restore record in a reusable scroll grid: the beyond experience amount, a
 * per-second countdown of the time left, and who caused the loss. The grid hands cell data to
 * UpdateData, which fixes an end time and fills the labels. While a record is held, update
 * recomputes the remaining time every frame. Clicking the revenge target button requests
 * information on the record's killer hero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Globalization;

namespace PO
{
	namespace UI
	{
		public class RestoreBeyondExpSlot : UIReuseScrollViewCell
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

			/// <summary>
			/// The last hours, minutes and seconds shown, rebuilt from zero on every update.
			/// </summary>
			private int _hours;
			private int _minutes;
			private int _seconds;

			private string _remainTimeTextFormat = "{0}";
			private string _targetNameTextFormat = "{0}";

			private System.DateTime _endTime = System.DateTime.Now;
			private System.TimeSpan _deltaTime = System.TimeSpan.Zero;

			/// <summary>
			/// The record this reused cell currently shows; it stays null until UpdateData receives
			/// a RestoreBeyondExpCellData.
			/// </summary>
			private RestoreBeyondExpCellData _refRestoreBeyondExpCellData = null;
			private Shared.RestoreBeyondExpCostType _costType = Shared.RestoreBeyondExpCostType.Gold;

			private CultureInfo _cultureInfo = null;

			private const string AMOUNT_FORMAT = "{0:n0}";

			private const string MONSTER_NORMAL_ICON = "icon_enemy_1";
			private const string MONSTER_ELITE_ICON = "icon_enemy_2";
			private const string MONSTER_BOSS_ICON = "icon_enemy_3";
			private const string MONSTER_RAID_ICON = "icon_enemy_4";

			public RestoreBeyondExpSlot() : base(UpdateType.Update)
			{

			}

			/// <summary>
			/// Formats and the click handler are set once per cell object, and later records reuse
			/// them.
			/// </summary>
			private void Awake()
			{
				_cultureInfo = Utility.GetCultureInfo();

				_remainTimeTextFormat = StringTable.GetString(StringTableID._866361_UI_RESTORE_REMAIN_TIME);
				_targetNameTextFormat = StringTable.GetString(StringTableID._866362_UI_RESTORE_REVENGE_MONSTER_NAME);

				ButtonHandler.Click(_revengeTargetInfoButton, this._clickRevengeTarget);

				// The cell widget's depth becomes five above the restore window's panel depth, if
				// that window exists when this cell wakes.
				UIWidget widget = GetComponent<UIWidget>();

				WorldMainUI ui = SingletonMB<World>.Instance.getMainUI();

				if(ui != null)
				{
					WindowBase restoreBeyondExpWindow = ui.GetWindow(WinID.RestoreBeyondExp);

					if(restoreBeyondExpWindow != null)
					{
						widget.depth = restoreBeyondExpWindow.GetComponent<UIPanel>().depth + 5;
					}
				}
			}

			public override void UpdateData(IReuseCellData CellData)
			{
				// A null cell data, or one of another type, sets the reference to null. That stops
				// update, while the labels keep their previous text.
				_refRestoreBeyondExpCellData = CellData as RestoreBeyondExpCellData;

				if(_refRestoreBeyondExpCellData == null)
				{
					return;
				}

				// The end time is reset on each reuse, so the countdown restarts from the new
				// record's RemainTime.
				_transRemainTimeToEndTime();
				_SetRestoreBeyondExpInfo();
			}

			public override void update(float elapsed_time)
			{
				if(_refRestoreBeyondExpCellData == null)
				{
					return;
				}

				_deltaTime = _endTime - System.DateTime.Now;

				_hours = 0;
				_minutes = 0;
				_seconds = 0;

				// Days fold into hours, e.g. 2 days 5 h gives 53, and an expired span shows 0, 0,
				// 0.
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

				_remainTime.text = string.Format(_remainTimeTextFormat, _hours, _minutes, _seconds);
			}

			private void _transRemainTimeToEndTime()
			{
				_endTime = System.DateTime.Now.AddSeconds(_refRestoreBeyondExpCellData.RemainTime);
			}

			private void _SetRestoreBeyondExpInfo()
			{
				_amountRestoreBeyondExp.text = _GetAmountRestoreBeyondExp();
				_SetRevengeTarget();
			}

			private string _GetAmountRestoreBeyondExp()
			{
				int beyondLevel = _refRestoreBeyondExpCellData.BeyondLevel;

				PParam3.PParamData_One.Data_BeyondLevel beyondLevelData = PParam.Instance.GetData_BeyondLevel(beyondLevel);

				return string.Format(_cultureInfo, AMOUNT_FORMAT, beyondLevelData.DropBeyondExp);
			}

			private void _SetRevengeTarget()
			{
				string targetPortraitTextureName = string.Empty;

				// The name label is made visible first because the branches below may hide it
				// again for this reused cell.
				_revengeTargetName.gameObject.SetActive(true);

				if (_refRestoreBeyondExpCellData.TargetHeroPParamID > 0)
				{
					_revengeTargetIcon.gameObject.SetActive(true);
					_revengeTargetMonsterIcon.gameObject.SetActive(false);

					// A second class id is passed with H_Warrior as the hero; other ids are cast
					// to a hero id with second class 0.
					if (PParam.Instance.GetData_SecondClass(_refRestoreBeyondExpCellData.TargetHeroPParamID) != null)
					{
						targetPortraitTextureName = PO.Logic.Heroes.GetHeroPortraitIconName(PParam3.PParamData_One._ID_Hero.H_Warrior, _refRestoreBeyondExpCellData.TargetHeroPParamID);
					}
					else
					{
						targetPortraitTextureName = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)_refRestoreBeyondExpCellData.TargetHeroPParamID, 0);
					}

					// The icon, shown at the start of this branch, is hidden again when no
					// portrait name is found or its texture can't be loaded.
					if (string.IsNullOrEmpty(targetPortraitTextureName))
					{
						_revengeTargetIcon.gameObject.SetActive(false);
					}
					else
					{
						Texture targetTexture = SingletonMB<ResourceManager>.Instance.GetIcon(targetPortraitTextureName);

						if (targetTexture != null)
						{
							_revengeTargetIcon.mainTexture = targetTexture;
						}
						else
						{
							_revengeTargetIcon.gameObject.SetActive(false);
						}
					}

					// An empty killer name hides the label instead of filling the format with
					// nothing.
					if (string.IsNullOrEmpty(_refRestoreBeyondExpCellData.TargetHeroName))
					{
						_revengeTargetName.gameObject.SetActive(false);
					}
					else
					{
						_revengeTargetName.text = string.Format(_targetNameTextFormat, _refRestoreBeyondExpCellData.TargetHeroName);
					}
				}
				else if(_refRestoreBeyondExpCellData.MonsterPParamID > 0)
				{
					_revengeTargetIcon.gameObject.SetActive(false);
					_revengeTargetMonsterIcon.gameObject.SetActive(true);

					PParam3.PParamData_One.Data_Monster monsterData = PParam.Instance.GetData_Monster(_refRestoreBeyondExpCellData.MonsterPParamID);

					// Missing monster data hides the icon and the name, then returns before the
					// type switch.
					if(monsterData == null)
					{
						_revengeTargetMonsterIcon.gameObject.SetActive(false);
						_revengeTargetName.gameObject.SetActive(false);
						return;
					}

					// Normal monsters use icon 1, elite and boss use icon 2, field boss uses icon
					// 3, raid and guild bosses use icon 4, and any other type uses icon 3.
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

					_revengeTargetMonsterIcon.spriteName = targetPortraitTextureName;
					_revengeTargetName.text = StringTable.GetString((int)PParam._Table_ID.Monster, 0, monsterData.ID);
				}
				else
				{
					_revengeTargetIcon.gameObject.SetActive(false);
					_revengeTargetMonsterIcon.gameObject.SetActive(false);
					_revengeTargetName.gameObject.SetActive(false);
				}
			}

			private void _clickRevengeTarget(ButtonHandler buttonHandler)
			{
				// Asks for the killer hero's details by the record's TargetHeroIDX.
				Logic.Heroes.RequestOtherHeroInfo(_refRestoreBeyondExpCellData.TargetHeroIDX);
			}
		}
	}
}
