/*
 * Shows the outcome of an enchant attempt. SetBeforeStat keeps a copy of the item's stats before
 * the attempt, SetResult turns a server code into a result kind, and SetResultInfo then fills the
 * item slot, the result text and one row per stat comparing before and after values. SetResultInfo
 * reads both the stored list and the result kind, so those two calls must come first. Close hides
 * the panel, destroys the rows, empties the stored list, runs the close callback and releases the
 * escape registration made by Open.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 강화 결과
/// </summary>
namespace PO.UI
{
	public class WigItemEnchantPlusResult : Widget, IEscapeKeyListener
	{
		enum Result
		{
			Success,
			Fail,
			FailBreak
		}

		[SerializeField] private Transform	_slotTr;
        [SerializeField] private UILabel	_itemName;
        [SerializeField] private UILabel	_lblResult;

        [SerializeField] private GameObject	_prefab_statInfo;
        [SerializeField] private UIGrid _statInfo_grid;
        [SerializeField] private GameObject	_button;

		[SerializeField] private UIWidget	_slot_back;
		[SerializeField] private GameObject	_slot_parent;
        
		ItemSlot	_slot			=	null;
		Action		_closeCallback	=	null;

		EscapeListenerInfo	_escapeInfo	=	null;

		private List<ItemStatInfo> _beforeStatList = new List<ItemStatInfo>();

		/// <summary>
		/// Starts as Success, the enum's zero value, until SetResult assigns it; codes that
		/// SetResult does not map leave the previous value in place.
		/// </summary>
		Result _result;

		private readonly string SHAPE_01 = "shape_01";
		private readonly string SHAPE_02 = "shape_02";
		private readonly string SHAPE_03 = "shape_03";

		public WigItemEnchantPlusResult () : base(UpdateType.None)
		{
		}

		protected override void Awake ()
		{
			base.Awake();

			ButtonHandler.Click(_button, (v) =>
			{
				Close();
			});

			// The template row stays inactive; each clone made in _compareStatInfo is switched on
			// only after its labels are filled.
			_prefab_statInfo.SetActive(false);

			Init();
		}

		private void Init()
		{

		}

		public void ActiveWorkEffect()
		{

		}
		
		/// <summary>
		/// The rows and the stored list are cleared before the callback runs. This order matters
		/// because the enchant widget's callback reloads the item and calls SetBeforeStat; running
		/// the callback first would let _clearStat wipe that fresh list.
		/// </summary>
		private void Close()
		{
			this.gameObject.SetActive(false);

			_clearStat();

			((WinItemWork)World.Instance.getMainUI().GetWindow(WinID.ItemWork)).SetShield(false);

			if (_closeCallback != null)
				_closeCallback();
			
			if (_escapeInfo != null)
				_escapeInfo.Release();
		}

		// 24.03.22 이전 스탯 리스트
		public void SetBeforeStat(List<ItemStatInfo> statList)
		{
			// Copies the entries into the widget's own list, so the removals done during
			// comparison leave the caller's list untouched.
			_beforeStatList.Clear();
			for (int i = 0; i < statList.Count; ++i)
			{
				_beforeStatList.Add(statList[i]);
			}
		}
		
		// 페이지를 이후 변경된 결과 데이터로 갱신합니다.
		public void SetResultInfo( Item resultItem )
		{
			// A null item closes the panel, and closing also runs the close callback.
			if (resultItem == null)
			{
				Close();
				return;
			}

			// The slot is created once and reused by every later result.
			if (_slot == null)
				_slot = ItemHelper.CreateItemSlot(_slotTr, 0.8f);

			_slot.SetInfo(resultItem.Idx, resultItem.SubGrade, resultItem.Data, resultItem.ItemStack, resultItem.EnchantLV, (int)resultItem.ExtraLevel, ItemHelper.IsEnchantMax(resultItem), false);

			_itemName.text = _slot.GetName();
			_slot.SetLock (resultItem.IsLock);
			_slot.SetNowEquip (resultItem.IsEquipped ());
			_slot.SetSockets(resultItem);

			// The text depends on _result, so SetResult has to be called before this method.
			_lblResult.text = _GetResultText();

			List<ItemStatInfo> afterStatList = new List<ItemStatInfo>();
			afterStatList.AddRange(resultItem.GetBaseStatInfoList());
			afterStatList.AddRange(resultItem.GetBonusStatInfoList());
			// The third argument is the base stat count. Rows whose index is below it get white
			// names and the rest get green ones. For example, 3 base and 2 bonus stats give white
			// names at indices 0 to 2 and green names at 3 and 4.
			_compareStatInfo( _beforeStatList, afterStatList, resultItem.GetBaseStatInfoList().Count );

			return;
		}

		/// <summary>
		/// 강화 결과창을 활성화 합니다
		/// </summary>
		public void Open()
		{
			// Registering with the escape manager makes an Escape press call OnTouchEscapeKey,
			// which closes the panel.
			this.gameObject.SetActive(true);
			_escapeInfo = World.Instance.EscapeManager.AddListner(this);
		}

		public void OnTouchEscapeKey()
		{
			Close();
		}

		public bool IsOpen()
		{
			return this.gameObject.activeSelf;
		}

		/// <summary>
		/// 강화 결과창을 닫는 동작 호출시 추가로 발생시킬 콜백을 더할 수 있습니다.
		/// </summary>
		/// <param name="callback"></param>
		public void SetCloseCallback( Action callback )
		{
			_closeCallback = callback;
		}

		public void SetResult( Shared.Error_Extra result ) 
		{
			// Only success, plain failure and breaking failure are mapped. Every other code,
			// including the two lack-cost and not-possible cases, leaves _result unchanged.
			switch(result)
			{
				case Shared.Error_Extra.SUCCESS:
				{
					_result = Result.Success;
				}
				break;
				case Shared.Error_Extra.FAILED_ENCHANT:
				{
					_result = Result.Fail;
				}
				break;
				case Shared.Error_Extra.FAILED_BROKEN_ENCHANT:
				{
					_result = Result.FailBreak;
				}
				break;
				case Shared.Error_Extra.FAILED_LACK_COST_USE_CONTENTS:
				case Shared.Error_Extra.FAILED_NOT_POSSIBLE_CONTENTS:
				default:
				break;
			}
		}

		/// <summary>
		/// 변경 전 후 스탯 정보를 비교하여 표기합니다.
		/// 이전에 없던 항목은 New 표시를 활성화합니다.
		/// 이전 리스트와 이후 리스트 모두 베이스와 시너지옵션이 구별되어 있지 않습니다.
		/// </summary>
		/// <param name="beforeStatList"> 강화 전 스탯 </param>
		/// <param name="afterStatList"> 강화 후 스탯 </param>
		/// <param name="baseStatCount"> 강화 후 베이스 스탯의 수 </param>
		private void _compareStatInfo(List<ItemStatInfo> beforeStatList, List<ItemStatInfo> afterStatList, int baseStatCount)
		{
			//강화 후 스탯 정보를 기준으로 갯수만큼 반복한다.
			for ( int i = 0; i < afterStatList.Count; ++i)
			{
				// STAT_None entries get no row, but they still count toward the index compared
				// with baseStatCount.
				if ( afterStatList[i]._type != PParam3.PParamData_One._ID_StatInfo.STAT_None )
				{
					GameObject	go			=	UnityEngine.Object.Instantiate<GameObject>(_prefab_statInfo);
					go.name = string.Format("statInfo_{0}", afterStatList[i]._type);
					go.transform.parent = _statInfo_grid.transform;
					go.transform.localPosition = Vector3.zero;
					go.transform.localScale = Vector3.one;

					string statName	=	string.Empty;
					string beforeValue	=	string.Empty;
					string afterValue	=	string.Empty;
					Utility.GetStatNameAndValueToString(afterStatList[i]._type, afterStatList[i]._value, out statName, out afterValue);
					
					//강화 전 스텟 정보
					ItemStatInfo MatchinggBeforeStatInfo = beforeStatList.Find(v => v._type == afterStatList[i]._type);
					// The before value falls back to 0 when no entry of that type existed. Find
					// returns the first match, and that match is removed after the row is built.
					// So if a type appears twice in the after list, it pairs with two different
					// before entries.
					Utility.GetStatNameAndValueToString( afterStatList[i]._type, MatchinggBeforeStatInfo != null ? MatchinggBeforeStatInfo._value : 0, out statName, out beforeValue );

					UILabel lbl_name		=	Utility.findChildComponent<UILabel>(go, "Name");
					UILabel lbl_before		=	Utility.findChildComponent<UILabel>(go, "Before");
					UILabel lbl_after		=	Utility.findChildComponent<UILabel>(go, "After");
					lbl_name.text			=	statName;
					lbl_name.color			=	Utility.hexToColor(baseStatCount > i ? "FFFFFF" : "41B98F");
					lbl_before.text			=	beforeValue;
					lbl_after.text			=	afterValue;
					lbl_after.color			=	Utility.hexToColor(_GetAfterStatTextColor());

					// The New marker shows only when no before entry of the same type was found.
					Utility.findChild(go, "New").SetActive(MatchinggBeforeStatInfo == null);
					
					GameObject	go_arrow		=	Utility.findChild(go, "Arrow");
					
					if (go_arrow != null)
					{
						// 기본값, 화살표(->) 스프라이트 네임
						go_arrow.GetComponent<UISprite>().spriteName = _GetArrowSpriteName();
					}

					go.SetActive(true);

					//이전 정보를 지워준다. 중복될 경우가 없으니까
					if (MatchinggBeforeStatInfo != null)
						beforeStatList.Remove(MatchinggBeforeStatInfo);
				}
			}

			// Lays out the newly added rows inside the grid.
			_statInfo_grid.Reposition();
		}

		/// <summary>
		/// 강화 결과로 대한 텍스트 컬러를 구한다
		/// </summary>
		private string _GetAfterStatTextColor()
        {
			// The after value's color follows the result: green for success, white for failure,
			// red for breaking failure.
			switch( _result )
            {
				case Result.Success:
				{
					return "41B98F";
				}
				case Result.Fail:
				{
					return "FFFFFF";
				}
				case Result.FailBreak:
				{
					return "F77373FF";
				}
				default:
				{
					return string.Empty;
				}
            }
        }

		private void _clearStat()
		{
			List<Transform> allChilds = _statInfo_grid.GetChildList();
			// Walks backwards so that removing entries does not shift the ones still to be
			// visited. DestroyImmediate removes each row at once instead of at the end of the
			// frame.
			for (int i = allChilds.Count - 1; i >= 0 ; --i)
			{
				Transform trans = allChilds[i];
				allChilds.Remove(trans);
				// DestroyImmediate이 아니면 링크드 이슈가.. 날 수 있다.
				UnityEngine.Object.DestroyImmediate(trans.gameObject);
			}
			
			_beforeStatList.Clear();
		}
		
		/// <summary>
		/// 강화 결과에 대한 화살표 스프라이트 이름을 구한다.
		/// </summary>
		private string _GetArrowSpriteName()
        {
			// Success uses shape_01, failure uses shape_03 and breaking failure uses shape_02. Any
			// other value gives an empty sprite name.
			switch (_result)
			{
				case Result.Success:
				{
					return SHAPE_01;
				}
				case Result.Fail:
				{
					return SHAPE_03;
				}
				case Result.FailBreak:
				{
					return SHAPE_02;
				}
				default:
				{
					return string.Empty;
				}
			}
		}

		private string _GetResultText()
        {
			switch (_result)
			{
				case Result.Success:
				{
					return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_SUCCESS);
				}
				case Result.Fail:
				{
					return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_FAIL);
				}
				case Result.FailBreak:
				{
					return StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT_BIG_FAIL);
				}
				default:
				{
					return string.Empty;
				}
			}
		}
	}
}
