/*
 * Shows the wing total-effect panel: the stat bonus for the current range of summed wing levels,
 * the next range's bonus or a maximum notice, and bonuses accumulated from the number of wings
 * owned. A caller passes the total level and owned count to SetTotalEffectInfo. It reads the
 * WingStatEffect and WingBonus tables from PParam and fills the labels and a grid of StatInfo
 * items. An open button toggles the panel between Open and Close by tweening _tweenRoot, and
 * blocks further clicks until the tween ends. Each window open collapses the panel at once if it
 * was left open.
 */
#region Using
using PO;
using PParam3;
using System.Collections.Generic;
using System;
using UnityEngine;
#endregion

namespace PO.UI
{
	public class WigWingTotalEffectInfo : Widget
	{
		#region Field

		[SerializeField]
		private GameObject _currentStatRoot;
		[SerializeField]
		private UILabel _currentTotalLevel;
		[SerializeField]
		private UILabel _currentStep;
		[SerializeField]
		private UILabel _currentStat_name_1;
		[SerializeField]
		private UILabel _currentStat_value_1;
		[SerializeField]
		private UILabel _currentStat_name_2;
		[SerializeField]
		private UILabel _currentStat_value_2;
		[SerializeField]
		private GameObject _nextStatRoot;
		[SerializeField]
		private UILabel _nextTotalLevel;
		[SerializeField]
		private UILabel _nextStep;
		[SerializeField]
		private UILabel _nextStat_name_1;
		[SerializeField]
		private UILabel _nextStat_value_1;
		[SerializeField]
		private UILabel _nextStat_name_2;
		[SerializeField]
		private UILabel _nextStat_value_2;

		[SerializeField]
		private GameObject _tweenRoot;

		[SerializeField]
		private UILabel _notHaveWingLabel;
		[SerializeField]
		private UILabel _maxTotalLevelLabel;
		[SerializeField]
		private GameObject _lineGO;

		[SerializeField]
		private UISprite _openBtn;
		[SerializeField]
		private GameObject _closeContents;
		[SerializeField]
		private GameObject _openContents;
		[SerializeField]
		private GameObject _scrollRoot;

		[SerializeField]
		private UIGrid _bonusStatGrid;
		[SerializeField]
		private GameObject _bonusStatPrefab;
		[SerializeField]
		private UILabel _bonusCntLabel;

		/// <summary>
		/// Starts as Close, matching the closed contents that Awake activates.
		/// </summary>
		private State _state = State.Close;

		private TweenPosition _tweenPos = null;
		private ButtonHandler _openBtnHandler = null;
		/// <summary>
		/// True while a tween runs. _onClickOpen ignores clicks until the finish callback clears
		/// it.
		/// </summary>
		private bool _isChanging = false;

		private const float MoveDuration = 0.0001f;
		/// <summary>
		/// The closed offset: the root sits MoveHeight (380) units below its open position at zero.
		/// </summary>
		private const float MoveHeight = 380.0f;

		#endregion

		public enum State {
			Open,
			Close,
		}

		public WigWingTotalEffectInfo() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			_openBtnHandler = ButtonHandler.Click (_openBtn.gameObject, (_) => {
				this._onClickOpen();
			});

			_nextTotalLevel.color = Utility.hexToColor("41b98f");

			_openContents.SetActive(false);
			_closeContents.SetActive(true);
		}

		/// <summary>
		/// Every section is made visible first, so a previous zero-level call does not leave any
		/// hidden. A zero total level shows only the not-have label. Example: a total of 23 with a
		/// row covering 20 to 29 at step 2 shows 23 and step 2. A row with step 3 and MinLevelSum
		/// 30 then makes the next section show 30 and step 3.
		/// </summary>
		public void SetTotalEffectInfo(int totalLevel, int possessionCnt)
		{
			this._scrollRoot.SetActive (true);
			_currentStatRoot.SetActive (true);
			_nextStatRoot.SetActive(true);
			_lineGO.SetActive(true);
			_notHaveWingLabel.gameObject.SetActive(false);
			_maxTotalLevelLabel.gameObject.SetActive(false);

			if(totalLevel == 0)
			{
				_currentStatRoot.SetActive (false);
				_nextStatRoot.SetActive(false);
				_lineGO.SetActive(false);
				_notHaveWingLabel.gameObject.SetActive(true);
				this._scrollRoot.SetActive (false);
				return;
			}

			// 총합 스탯정보를 구해온다.
			PParam3.PParamData_One.Data_WingStatEffect currStat = PParam.FindData<int, PParam3.PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), (x) =>
				{
					return x.MinLevelSum <= totalLevel && totalLevel <= x.MaxLevelSum;
				});

			// With no matching range, the method returns before any label or the bonus grid is
			// rewritten, so they keep their earlier contents.
			if(currStat == null)
			{
				return;
			}

			this._setTotalLevelStep(ref this._currentTotalLevel, ref this._currentStep, totalLevel, currStat.LevelEffectStep);
			this._setStatInfo(ref this._currentStat_name_1, ref this._currentStat_value_1, (int)currStat.EffectStat_1, currStat.EffectStatValue_1);
			this._setStatInfo(ref this._currentStat_name_2, ref this._currentStat_value_2, (int)currStat.EffectStat_2, currStat.EffectStatValue_2);

			// 다음 스탭의 총합 스탯을 구해온다.
			int nextEffectStep = currStat.LevelEffectStep + 1;
			PParam3.PParamData_One.Data_WingStatEffect statStatEffect = PParam.FindData<int, PParam3.PParamData_One.Data_WingStatEffect>(PParam.Instance.GetAllData_WingStatEffect(), (x) =>
				{
					return x.LevelEffectStep == nextEffectStep;
				});

			// No row for the next step means the top range has been reached, so the max-level
			// label replaces the next section.
			if(statStatEffect == null)
			{
				this._nextStatRoot.SetActive(false);
				this._maxTotalLevelLabel.gameObject.SetActive(true);
			}
			else
			{
				this._setTotalLevelStep(ref this._nextTotalLevel, ref this._nextStep, statStatEffect.MinLevelSum, statStatEffect.LevelEffectStep);
				this._setStatInfo(ref this._nextStat_name_1, ref this._nextStat_value_1, (int)statStatEffect.EffectStat_1, statStatEffect.EffectStatValue_1);
				this._setStatInfo(ref this._nextStat_name_2, ref this._nextStat_value_2, (int)statStatEffect.EffectStat_2, statStatEffect.EffectStatValue_2);
			}

			_refreshBonusStat(possessionCnt);
		}

		/// <summary>
		/// Every WingBonus row whose WingPossession is at most the owned count contributes its
		/// three options, summed per stat. Example: rows at 5 (attack 10) and at 10 (attack 15, HP
		/// 100) with 12 owned give attack 25 and HP 100, listed in order of first appearance.
		/// </summary>
		void _refreshBonusStat(int possessionCnt)
		{
			/*
			 * 현재 인벤에서 소유한 날개 개수
보유한 수가 클수록 채워지는 스탯들의 성장
			 */
			Utility.GetCultureInfo();
			this._bonusCntLabel.text = string.Format("{0}",possessionCnt.ToString("n0", Utility.GetCultureInfo()));

			// Old items are destroyed before new ones are instantiated, so repeated calls do not
			// stack duplicate entries.
			NGUITools.DestroyChildren(this._bonusStatGrid.transform);

			var lstBonusStat = new List<BonusStatInfo>();
			List<PParam3.PParamData_One.Data_WingBonus> data = PParam.FindDataList<int, PParam3.PParamData_One.Data_WingBonus> (PParam.Instance.GetAllData_WingBonus (),
				(x) => { return x.WingPossession <= possessionCnt; }
			);

			for(int i = 0; i < data.Count; ++i)
			{
				this._calcBonusStatList ((PParam3.PParamData_One._ID_StatInfo)data[i].BonusOption_1, data[i].BonusOption_1Value, ref lstBonusStat);
				this._calcBonusStatList ((PParam3.PParamData_One._ID_StatInfo)data[i].BonusOption_2, data[i].BonusOption_2Value, ref lstBonusStat);
				this._calcBonusStatList ((PParam3.PParamData_One._ID_StatInfo)data[i].BonusOption_3, data[i].BonusOption_3Value, ref lstBonusStat);
			}

			for(int i = 0; i < lstBonusStat.Count; ++i)
			{
				GameObject go = GameObject.Instantiate(this._bonusStatPrefab, this._bonusStatGrid.transform) as GameObject;
				if(go != null)
				{
					StatInfo statInfo = go.GetComponent<StatInfo>();
					if(statInfo != null)
					{
						statInfo.SetInfo(lstBonusStat[i].Type, lstBonusStat[i].Value);
					}
				}
			}

			this._bonusStatGrid.Reposition();
		}

		/// <summary>
		/// Empty option slots are skipped. A stat already in the list has its value added;
		/// otherwise a new entry is appended.
		/// </summary>
		void _calcBonusStatList (PParam3.PParamData_One._ID_StatInfo statType, int statValue, ref List<BonusStatInfo> bonusStatList)
		{
			if(statType == PParam3.PParamData_One._ID_StatInfo.Empty)
			{
				return;
			}

			BonusStatInfo sameOptionInfo = bonusStatList.Find (x =>
				{
					return x.Type == statType;
				});

			if(sameOptionInfo != null)
			{
				sameOptionInfo.Value += statValue;
			}
			else
			{
				bonusStatList.Add(new BonusStatInfo(statType, statValue));
			}
		}


		/// <summary>
		/// A mutable holder, so that _calcBonusStatList can add to a found entry in place.
		/// </summary>
		class BonusStatInfo
		{
			public PParam3.PParamData_One._ID_StatInfo Type;
			public int Value;

			public BonusStatInfo(PParam3.PParamData_One._ID_StatInfo type, int value)
			{
				this.Type = type;
				this.Value = value;
			}
		}


		public void SetPossessionCnt(int possessionCnt)
		{
		}

		/// <summary>
		/// Fills both labels from text-table format strings, with the number as the single
		/// argument.
		/// </summary>
		private void _setTotalLevelStep(ref UILabel totalLevelLabel, ref UILabel levelEffectStep, int totalLevel, int effectStep)
		{
			totalLevelLabel.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WING_SUM_LEVEL), totalLevel);
            levelEffectStep.text = string.Format(StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WING_LEVEL_STAT_EFFECT_STEP), effectStep);
		}

		private void _setStatInfo(ref UILabel statNameLabel, ref UILabel statValuelabel, int statID, int value)
		{
			string statName = string.Empty;
			string statValue = string.Empty;

			Utility.GetStatNameAndValueToString((PParam3.PParamData_One._ID_StatInfo)statID, value, out statName, out statValue);
			statNameLabel.text = statName;
			statValuelabel.text = statValue;
		}

		private void _onClickOpen()
		{
			if (this._isChanging == true) {
				return;
			}

			if (this._state == State.Open) {
				this._close ();
			} else {
				this._open ();
			}
		}

		/// <summary>
		/// Does nothing unless the panel is closed. The handler is disabled and _isChanging stays
		/// set until the tween's finish callback runs. When immediately is true, the duration is
		/// zero and both are restored at once. The second Begin call targets zero, the open
		/// position, and its tween is the one that gets the callback.
		/// </summary>
		private void _open(bool immediately = false)
		{
			if (this._state != State.Close) {
				return;
			}

			this._state = State.Open;
			this._openBtn.spriteName = "icon_movemark_2";


			this._isChanging = true;
			this._openBtnHandler.enabled = false;
			float duration = MoveDuration;
			if (immediately == true) {
				duration = 0.0f;
			}
			this._tweenPos = TweenPosition.Begin(this._tweenRoot, duration, Vector3.down * MoveHeight);
			this._tweenPos = TweenPosition.Begin(this._tweenRoot, duration, Vector3.zero);
			if (immediately == true) {
				this._isChanging = false;
				this._openBtnHandler.enabled = true;
			} else {
				this._tweenPos.onFinished.Add (new EventDelegate (()=>
					{
						this._isChanging = false;
						this._openBtnHandler.enabled = true;
					}));
			}

			this._openContents.SetActive (true);
			this._closeContents.SetActive (false);
		}

		/// <summary>
		/// Mirrors _open, ending MoveHeight below zero, and does nothing when the panel is already
		/// closed.
		/// </summary>
		private void _close(bool immediately = false)
		{
			if (this._state == State.Close) {
				return;
			}

			this._state = State.Close;
			this._openBtn.spriteName = "icon_movemark_3";

			this._isChanging = true;
			this._openBtnHandler.enabled = false;

			float duration = MoveDuration;
			if (immediately == true) {
				duration = 0.0f;
			}
			this._tweenPos = TweenPosition.Begin (this._tweenRoot, duration, Vector3.zero);
			this._tweenPos = TweenPosition.Begin (this._tweenRoot, duration, Vector3.down * MoveHeight);
			if (immediately) {
				this._isChanging = false;
				this._openBtnHandler.enabled = true;
			} else {
				this._tweenPos.onFinished.Add (new EventDelegate (()=>
					{
						this._isChanging = false;
						this._openBtnHandler.enabled = true;
					}));
			}

			this._openContents.SetActive (false);
			this._closeContents.SetActive (true);
		}


		/// <summary>
		/// Collapses without animation, so the panel starts closed on each window open.
		/// </summary>
		public override void OnOpenWindowDone()
		{
			base.OnOpenWindowDone();

			if (this._state == State.Open) {
				this._close (true);
			}
		}
	}
}
