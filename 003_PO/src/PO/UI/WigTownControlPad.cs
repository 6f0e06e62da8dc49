/*
 * Shows a horizontally scrolling row of town control pad slots for the town area the player is in,
 * with previous and next buttons that step the row one slot at a time. Show fetches and caches the
 * area's entries, sorted by Control_Pad, and fills the reuse grid. Awake records the scroll view's
 * starting position and clip offset, and _FocusSlot later shifts them in opposite directions by 90
 * units per slot.
 */
using PO;
using PParam3;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class WigTownControlPad : Widget
	{
		// TownControlPad Grid目印
		[SerializeField] private UIReuseGrid _reuseGridItemList;
		[SerializeField] private ButtonHandler _prevJobIcon;
		[SerializeField] private ButtonHandler _nextJobIcon;

		// 1slotサイズA width size
		private const float _SLOT_SIZE = 90f;
		// 左右 show eachスロット count
		private const int _SHOW_SIZE = 3;
		// 測量スロット counts
		private int _townSlot_Counts;
		// 原点位置
		private float _origin_x_pos_		= 0f;
		// 原点オフセットposition
		private float _origin_x_clipoffset_ = 0f;
		// TownControlPad cellData
		public class TownControlSlotCellData : IReuseCellData 
		{
			private int _index;
			public int Index 
			{ 
				get { return _index; }
				set { _index = value; }
			}

			public bool Selected { get; set; }

			// 外部データ用
			public PParamData_One.Data_TownControlPad pparamData;
		}

		/// <summary>
		/// Static, so every pad shares the per-area lists and keeps them for the life of the
		/// process. Each area is searched once, and an empty result is cached too.
		/// </summary>
		private static Dictionary<string, List<PParamData_One.Data_TownControlPad>> dataTownControlPads = new Dictionary<string, List<PParamData_One.Data_TownControlPad>>();

		public WigTownControlPad() : base(UpdateType.None) { }

		protected override void Awake()
		{
			if (_prevJobIcon != null)
			{
				_prevJobIcon	= ButtonHandler.Click(this._prevJobIcon.gameObject, this._onTouch);
				// _onTouch treats Index 0 as previous and any higher Index as next.
				_prevJobIcon.Index		= 0;
				_prevJobIcon.UseOffset	= false;
			}
			if (_nextJobIcon != null)
			{
				_nextJobIcon	= ButtonHandler.Click(this._nextJobIcon.gameObject, this._onTouch);
				_nextJobIcon.Index		= 1;
				_nextJobIcon.UseOffset	= false;
			}

			// Captured before any scrolling, so _FocusSlot always works from the unscrolled
			// origin.
			_InitGridBound();
		}

		protected override void Start()
		{
			base.Start();

			// モデルUIPrefabオフ
			_reuseGridItemList.m_ScrollViewPrefab.SetActive(false);

			Hide();
		}

		// スクロール量整理
		private void _InitGridBound()
		{
			_origin_x_pos_ = _reuseGridItemList.m_ReuseScrollView.transform.localPosition.x;
			_origin_x_clipoffset_ = _reuseGridItemList.m_ReuseScrollView.panel.clipOffset.x;
		}

		// 目印山車focus
		private void _FocusSlot(int slot_index)
		{
			// Moving the transform left and the clip offset right by the same amount keeps the
			// visible window fixed on screen while the content slides. Example: slot 2 puts the
			// position at the origin minus 180 and the clip offset at the origin plus 180.
			float move_pos_x = 0f;

			// 山車座標指定 -x軸
			move_pos_x = _origin_x_pos_ - (slot_index * _SLOT_SIZE);
			Vector3 move_to = Vector3.zero;
			move_to.Set(move_pos_x, 0f, 0f);
			_reuseGridItemList.m_ReuseScrollView.transform.localPosition = move_to;

			float clip_pos_x = 0f;

			// 事前クリックオフセットposition +x軸
			clip_pos_x = _origin_x_clipoffset_ + (slot_index * _SLOT_SIZE);
			move_to.Set(clip_pos_x, 0f, 0f);
			_reuseGridItemList.m_ReuseScrollView.panel.clipOffset = move_to;
		}

		// buttonクリック時 操作
		private void _onTouch(ButtonHandler touchedButton)
		{
			//　測量focus対象indexposition
			int find_index = 0;
			//　測量座標検索用
			float find_x_pos = 0f;

			// focus対象外時return
			if (_townSlot_Counts <= _SHOW_SIZE)
			{
				// With three or fewer slots everything fits, so the buttons do nothing.
				return;
			}

			// 目印focus描画
			if (touchedButton.Index > 0)
			{
				// 右側描画(Bに行く方向)
				find_index = 1;
				// Walks the clip offset down one slot at a time to find the current slot, then
				// adds one. Example: clip offset 180 gives find_index 3. The loop stops at
				// _townSlot_Counts - _SHOW_SIZE.
				find_x_pos = _reuseGridItemList.m_ReuseScrollView.panel.clipOffset.x;
				for (int slot_index = 2; slot_index <= _townSlot_Counts - _SHOW_SIZE; slot_index++)
				{
					if (find_x_pos < _SLOT_SIZE)
					{
						break;
					}

					find_x_pos -= _SLOT_SIZE;
					find_index++;
				}
			}
			else
			{
				// 左側描画(Aに行く方向)
				find_index = -1;
				// The negated clip offset is used here, so the loop stops as soon as it is zero or
				// positive. From a zero clip offset find_index is held at 0.
				find_x_pos = -_reuseGridItemList.m_ReuseScrollView.panel.clipOffset.x;
				// Example: a clip offset of 180 starts find_x_pos at -180, which steps to -90 and
				// then 0 as find_index reaches 1, one slot left of slot 2.
				for (int slot_index = _townSlot_Counts; slot_index > _SHOW_SIZE; slot_index--)
				{
					if (find_x_pos >= 0)
					{
						break;
					}

					find_x_pos += _SLOT_SIZE;
					find_index++;
				}
				// Clamped so previous never scrolls past the first slot.
				find_index = Mathf.Max(find_index, 0);
			}

			_FocusSlot(find_index);
		}

		// show目印山車
		public void Show()
		{
			// PParam資料取得
			List<PParamData_One.Data_TownControlPad> cachedTownControlPad = null;
			// The lookup and the cache key both read the area name from World each time.
			if (dataTownControlPads.ContainsKey(SingletonMB<World>.Instance.InTownAreaName))
			{
				cachedTownControlPad = dataTownControlPads[SingletonMB<World>.Instance.InTownAreaName];
			}
			else
			{
				var allData = PParam.Instance.GetAllData_TownControlPad();
				cachedTownControlPad = PParam.FindDataList(allData, v => v.Area_Name == SingletonMB<World>.Instance.InTownAreaName);
				// Ascending by Control_Pad: -1 when x is lower, 0 when equal, 1 when higher.
				cachedTownControlPad.Sort((x, y) => 
				{
					// ここで指定した順序に並び変わる
					return x.Control_Pad <= y.Control_Pad ? x.Control_Pad < y.Control_Pad ? -1 : 0 : 1;
				});
				dataTownControlPads.Add(SingletonMB<World>.Instance.InTownAreaName, cachedTownControlPad);
			}

			// The slot count is stored only after this check and the alliance check pass, so an
			// early return leaves the previous count for _onTouch.
			if (cachedTownControlPad.Count == 0)
			{
				return;
			}

			// Only the first entry's Alliance is checked. A value of 0 shows the pad to everyone;
			// any other value shows it only when it matches the account's current alliance.
			if (cachedTownControlPad[0].Alliance != 0 && cachedTownControlPad[0].Alliance != (int)Singleton<Account>.Instance.CurrentAlliance)
			{
				return;
			}

			// 探知数セーブ
			_townSlot_Counts = cachedTownControlPad.Count;

			// TownControlPadを表示
			base.gameObject.SetActive(true);

			// ClearItem
			_reuseGridItemList.ClearItem(false);

			// AddItem
			for (int item_index = 0; item_index < _townSlot_Counts; item_index++)
			{
				TownControlSlotCellData cellData = new TownControlSlotCellData();
				cellData.pparamData = cachedTownControlPad[item_index];
				_reuseGridItemList.AddItem(cellData, false);
			}
			
			// 更新
			_reuseGridItemList.UpdateAllCellData(false);
		}

		// 目印山車非show化
		public void Hide()
		{
			base.gameObject.SetActive(false);
		}
	}
}
