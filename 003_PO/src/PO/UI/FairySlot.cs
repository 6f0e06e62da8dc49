/*
 * Draws one fairy in a reused scroll list: icon, level and max-level marks, equip mark, grade,
 * shard count, badge, up to two skill icons and an energy mark. UpdateData takes the new cell
 * data, looks up the fairy window once, then runs the _Update steps in turn, each reading the same
 * fairy info. A touch asks the fairy window to select the fairy, and only if it agrees is the cell
 * marked selected and the selection effect shown. The cell owns the selection effect object and
 * destroys it when the cell is deselected, disabled or destroyed.
 */
namespace PO.UI
{
	using UnityEngine;
	using System.Collections.Generic;
	using System.Linq;
	using static PParam3.PParamData_One;

	public class FairySlot : UIReuseScrollViewCell
	{
		#region Private variables and properties

		[SerializeField]
		private UIWidget _main;

		[SerializeField]
		private UITexture _iconTexture;

		[SerializeField]
		private UILabel _levelLabel;

		[SerializeField]
		private GameObject _levelMax;

		[SerializeField]
		private UITable _levelTable;

		[SerializeField]
		private UITexture _fairyPartIcon;

		[SerializeField]
		private UILabel _fairyPartCountLabel;

		[SerializeField]
		private GameObject _selectObject;

		[SerializeField]
		private List<GameObject> _gradeObjects;

		[SerializeField]
		private GameObject _equipObject;

		[SerializeField]
		private BadgeItem _badgeSlot;

		[SerializeField]
		private UIGrid _skilGrid;

		[SerializeField]
		private List<UITexture> _skillIcons;

		[SerializeField]
		private GameObject _energyObject;

		[SerializeField]
		private GameObject _notObtianObject;

		[SerializeField]
		private GameObject _fxAnchor;

		// 미획득 요정의 경우 이것을 켜서 보여준다
		// 미획득 인데, 조각을 가지고 있을 때도 켜준다
		[SerializeField]
		private GameObject _haveItem;

		[SerializeField]
		private UITable _countTable;

		[SerializeField]
		private GameObject _cheatBtn;

		/// <summary>
		/// Replaced on each UpdateData; every _Update step reads the fairy info from it.
		/// </summary>
		[SerializeField]
		private WinFairyUI.FairySlotCellData _currentCellData;

		/// <summary>
		/// Looked up from the main UI the first time UpdateData runs, then kept for later touches.
		/// </summary>
		private WinFairyUI _currentWindFairyUI;

		private ButtonHandler _buttonHandler;

		/// <summary>
		/// Created on the first selection and reused until the cell is deselected, disabled or
		/// destroyed.
		/// </summary>
		private GameObject _selectFX;

		#endregion // Private variables and properties

		#region Public variables and properties

		public override int Index
		{
			// The index comes from the current cell data, so it only means something after
			// UpdateData has run.
			get { return _currentCellData.Index; }
		}
		public WinFairyUI.FairySlotCellData CellData { get { return _currentCellData; } }
		#endregion // Public variables and properties

		#region Methods

		private void Awake()
		{
			// Clicks go to _OnTouch, and the selection mark starts hidden until the cell data says
			// otherwise.
			_buttonHandler = ButtonHandler.Click(this.gameObject, this._OnTouch);
			_buttonHandler.UseOffset = false;
			_selectObject.SetActive(false);
		}

		protected override void OnDisable()
		{
			base.OnDisable();
			if(_selectFX != null)
			{
				// DestroyImmediate removes the effect at once, so a cell brought back into use
				// never finds a stale one.
				DestroyImmediate(_selectFX);
				_selectFX = null;
			}
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			if(_selectFX != null)
			{
				DestroyImmediate(_selectFX);
				_selectFX = null;
			}
		}

		#region --- interface

		public override void UpdateData(IReuseCellData CellData)
		{
			if(_currentWindFairyUI == null)
			{
				_currentWindFairyUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().GetWindow<WinFairyUI>(WinID.Fairy);
			}

			// Cells are reused for other rows, so a leftover effect is hidden and moved back under
			// this cell before the new data decides whether it shows.
			if(_selectFX != null)
			{
				_selectFX.SetActive(false);
				_selectFX.transform.SetParent(this.transform);
			}

			_currentCellData = (WinFairyUI.FairySlotCellData)CellData;
			// Click-locked rows keep their looks but ignore touches.
			_buttonHandler.IsEnabled = !_currentCellData.isClickLock;

			_UpdateSelected();
			_UpdateObtained();
			_UpdateIcon();
			_UpdateLevelAndEquip();
			_UpdateGrade();
			_UpdateFairyPartItem();
			_UpdateBadge();
			_UpdateSkillIcons();
			_UpdateEnergy();

			bool isView = false;

			_cheatBtn.SetActive(isView);
		}

		#endregion // interface

		private void _UpdateSelected()
		{
			if(_currentCellData.isSelected)
			{
				if(_selectFX == null)
				{
					// The effect is created under _selectObject and zeroed there, then moved under
					// this cell with its world position kept, so it sits where _selectObject is.
					_selectFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_FourBM_Select", _selectObject.transform, _iconTexture, 0, -9);
					_selectFX.transform.localPosition = Vector3.zero;
					_selectFX.transform.SetParent(this.transform);
				}
				_selectFX.SetActive(true);
			}
			else
			{
				// Deselecting destroys the effect rather than hiding it, so only selected cells
				// carry one.
				if(_selectFX != null)
				{
					DestroyImmediate(_selectFX);
					_selectFX = null;
				}
			}
		}

		private void _UpdateObtained()
		{
		}

		private void _UpdateIcon()
		{
			_iconTexture.mainTexture = ResourceManager.Instance.GetIcon(_currentCellData.fairyInfo.IconName);
			// The _haveItem mark shows for any fairy not yet obtained.
			_haveItem.SetActive(_currentCellData.fairyInfo.IsObtained == false);
		}

		private void _UpdateEnergy()
		{
			// The energy mark needs both an obtained fairy and a stored energy above zero.
			_energyObject.SetActive(_currentCellData.fairyInfo.IsObtained && (_currentCellData.fairyInfo.DBData.energy > 0));
		}

		private void _UpdateLevelAndEquip()
		{
			_levelLabel.gameObject.SetActive(_currentCellData.fairyInfo.IsObtained);
			if(_currentCellData.fairyInfo.IsObtained)
			{
				_levelLabel.text = string.Format(StringTable.GetString(300500), _currentCellData.fairyInfo.DBData.EnchantLevel);
			}

			// The max-level mark follows IsMaxLevel alone, even for fairies not obtained. The
			// table is repositioned after the toggles so the visible parts close up.
			_levelMax.SetActive(_currentCellData.fairyInfo.IsMaxLevel);
			_equipObject.SetActive(_currentCellData.fairyInfo.IsObtained && _currentCellData.fairyInfo.DBData.IsEquipped);

			_levelTable.Reposition();
		}

		private void _UpdateFairyPartItem()
		{
			var fairyPartIcon = ItemHelper.GetCurrencyOrItemIcon(_currentCellData.fairyInfo.NeedFairyPartID);
			_fairyPartIcon.mainTexture = fairyPartIcon;

			var currentPartItemCount = Account.Instance.ItemContainer.GetItemTotalCount(_currentCellData.fairyInfo.NeedFairyPartID);
			// Obtained fairies show the shard count alone. Otherwise the count is shown against
			// the number needed, yellow once enough are held and red while short, using colour
			// tags in the label text. Example: 3 of 5 gives "[ff0000]3[-] / 5".
			if(_currentCellData.fairyInfo.IsObtained)
			{
				_fairyPartCountLabel.text = currentPartItemCount.ToString();
			}
			else if(currentPartItemCount >= _currentCellData.fairyInfo.NeedFairyPartCnt)
			{
				_fairyPartCountLabel.text = string.Format("[ffd908]{0}[-] / {1}", currentPartItemCount, _currentCellData.fairyInfo.NeedFairyPartCnt);
			}
			else
			{
				_fairyPartCountLabel.text = string.Format("[ff0000]{0}[-] / {1}", currentPartItemCount, _currentCellData.fairyInfo.NeedFairyPartCnt);
			}

			_countTable.Reposition();
		}

		private void _UpdateGrade()
		{
			// Fairies not obtained show grade 1. Grades start at 1 and the list at 0, so grade 3
			// turns on only the third object, while grade 0 or a grade above the list size turns
			// them all off.
			var grade = 1;
			if(_currentCellData.fairyInfo.IsObtained)
			{
				grade = _currentCellData.fairyInfo.DBData.grade;
			}

			grade -= 1;

			for(int i = 0; i < _gradeObjects.Count(); ++i)
			{
				_gradeObjects[i].SetActive(i == grade);
			}
		}

		private void _UpdateSkillIcons()
		{
			System.Action<UITexture, FairySkillInfo> show = (icon, skillInfo) =>
			    {
				    // An icon shows only for an obtained fairy whose grade has reached the skill's
				    // grade and whose skill info is valid. For example, a grade 2 fairy hides a
				    // grade 3 skill.
				    if(_currentCellData.fairyInfo.IsObtained == false || skillInfo.IsValid == false || (_currentCellData.fairyInfo.DBData.grade < skillInfo.Grade))
				    {
					    icon.gameObject.SetActive(false);
					    return;
				    }

				    icon.gameObject.SetActive(true);
				    var data = PParam.Instance.GetData_Skill(skillInfo.SkillID);
				    icon.mainTexture = ResourceManager.Instance.GetIcon(data.Icon);
			    };

			// The two skill slots map to the first two icons in the list, so the list must hold at
			// least two.
			show(_skillIcons[0], _currentCellData.fairyInfo.SkillInfo_00);
			show(_skillIcons[1], _currentCellData.fairyInfo.SkillInfo_01);

			_skilGrid.Reposition();
		}

		private void _UpdateBadge()
		{
			// When the row is not meant to show badges, the badge is hidden whatever the fairy's
			// badge flags say.
			if(_currentCellData.isUpdateBadge == false)
			{
				_badgeSlot.SetBadge(BadgeState.Hide);
				return;
			}

			_badgeSlot.SetBadge(_currentCellData.fairyInfo.IsNewBadge, _currentCellData.fairyInfo.IsActiveBadge);
		}

		private void _OnTouch(ButtonHandler buttonHandler)
		{
			// Touching the row that is already selected does nothing.
			if(_currentCellData.isSelected)
			{
				return;
			}

			// The window decides whether the selection is allowed; when it refuses, the row stays
			// unselected and shows no effect.
			if( !_currentWindFairyUI.SelectedFairySlot(_currentCellData.fairyInfo) )
			{
				return;
			}

			_currentCellData.isSelected = true;

			_UpdateSelected();
			return;
		}

		public Vector3 GetFXPosition()
		{
			return _fxAnchor.transform.position;
		}

		#endregion // Methods
	}
}
