/*
 * Shows the outcome of an item break-limit action: the item's slot and name, a success or failure
 * message, a max-level row and one row per base stat. SetBeforeInfo fills the "before" column and
 * SetInfo fills the slot, message, names and "after" column. Row 0 of every label array is the max
 * level, and row i from 1 upward mirrors base stat i. Open registers an escape listener. Closing
 * by button, escape key or window close hides the panel, lifts the ItemWork window's shield, runs
 * the close callback and releases the listener.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
	public class WigItemBreakLimitResult : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject _button;
		[SerializeField]
		private Transform _itemSlotTr;
		[SerializeField]
		private UILabel _itemNameLabel;
		[SerializeField]
		private UILabel _text;
		[SerializeField]
		private UILabel[] _nameLabel;
		[SerializeField]
		private UILabel[] _beforeLabel;
		[SerializeField]
		private UILabel[] _afterLabel;
		[SerializeField]
		private UISprite[] _spriteNoneIcon;

		private ItemSlot _slot;
		private GameObject _objBreakLimitLoopFX;
		System.Action _closeCallback;
		EscapeListenerInfo _escapeInfo;


		public WigItemBreakLimitResult()
            : base(UpdateType.None)
        {
		}

		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_button, Close);

			Init();
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();

			Close (null);
		}

		/// <summary>
		/// Creates the looping effect once, from Awake, and keeps it hidden until ActiveWorkEffect
		/// is called.
		/// </summary>
		private void Init ()
		{
			_objBreakLimitLoopFX = FXUIHelper.GetFxUI(
				"FX/Prefabs/FXUI/FX_UI_Gear_Unlimit_L", 
				transform, 
				GetComponentInChildren<UISprite>(), 0, -1);
			_objBreakLimitLoopFX.SetActive(false);
		}

		public void ActiveWorkEffect ()
		{
			_objBreakLimitLoopFX.SetActive(true);
		}

		public void SetBeforeInfo (Item item)
		{
			// Picks the enchant-base row whose Grade matches the item's grade. SetInfo repeats the
			// same lookup.
			PParamData_One.Data_ItemEnchantBase data = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(
				PParam.Instance.GetAllData_ItemEnchantBase (),
				v => v.Grade == item.Data.Grade
			);

			// Max level is MaxLV + BreakLimitCount * BreakAddLV. For example, MaxLV 20, count 2
			// and BreakAddLV 5 give 30.
			_beforeLabel[0].text = (data.MaxLV + item.BreakLimitCount * data.BreakAddLV).ToString();

			string statName = string.Empty;
			string statValue = string.Empty;
			List<ItemStatInfo> statList = item.GetBaseStatInfoList();
			// Starts at 1 because row 0 holds max level, so statList[0] is never shown. Stat i is
			// written to row i, so each label array needs at least statList.Count entries.
			for (int i = 1; i < statList.Count; i++)
			{
				ItemStatInfo statInfo = statList[i];

				Utility.GetStatNameAndValueToString(statInfo._type, statInfo._value, out statName, out statValue);
				_beforeLabel[i].text = statValue;
			}
		}

		public void SetInfo (bool result, Item item)
		{
			if(_slot == null)
			{
				_slot = ItemHelper.CreateItemSlot(_itemSlotTr);
			}
			
			_slot.SetInfo(
				item.Idx, 
				item.SubGrade, 
				item.Data, 
				item.ItemStack,
				item.EnchantLV, 
				(int)item.ExtraLevel,
				ItemHelper.IsEnchantMax(item)
				);


			_itemNameLabel.text = _slot.GetName();
			_slot.SetLock(item.IsLock);
			_slot.SetNowEquip(item.IsEquipped());
			_slot.SetSockets (item);


			PParamData_One.Data_ItemEnchantBase data = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(
				PParam.Instance.GetAllData_ItemEnchantBase (),
				v => v.Grade == item.Data.Grade
			);

			if (result) {
				_text.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_RESULT_INFO, data.BreakAddLV);
			} else {
				_text.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_RESULT_FAIL);
			}

			_nameLabel [0].text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT_RESULT_MAX_LEVEL);
			_afterLabel [0].text = (data.MaxLV + item.BreakLimitCount * data.BreakAddLV).ToString ();

			// An int's ToString is never empty, so on failure row 0 always shows the "none" icon
			// in place of the new max level.
			if(_afterLabel[0].text != string.Empty && !result)
			{
				_spriteNoneIcon[0].gameObject.SetActive(true);
				_afterLabel[0].gameObject.SetActive(false);
			}
			else
			{
				_spriteNoneIcon[0].gameObject.SetActive(false);
				_afterLabel[0].gameObject.SetActive(true);
			}
			
			
			string statName = string.Empty;
			string statValue = string.Empty;
			List<ItemStatInfo> statList = item.GetBaseStatInfoList();
			for (int i = 1; i < statList.Count; i++)
			{
				ItemStatInfo statInfo = statList [i];

				Utility.GetStatNameAndValueToString(statInfo._type, statInfo._value, out statName, out statValue);
				_nameLabel [i].text = statName;
				_afterLabel [i].text = statValue;

				// On failure, each non-empty stat value is swapped for the "none" icon. An empty
				// value keeps its label visible in either case.
				if(statValue != string.Empty && !result)
				{
					_spriteNoneIcon[i].gameObject.SetActive(true);
					_afterLabel[i].gameObject.SetActive(false);
				}
				else
				{
					_spriteNoneIcon[i].gameObject.SetActive(false);
					_afterLabel[i].gameObject.SetActive(true);
				}
			}
		}

		public void Open ()
		{
			gameObject.SetActive(true);
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
		}

		public void OnTouchEscapeKey ()
		{
			Close(null);
		}

		public bool IsOpen()
		{
			return gameObject.activeSelf;
		}

		public void SetCloseCallback (System.Action callback)
		{
			_closeCallback = callback;
		}

		/// <summary>
		/// The shield is lifted before the callback runs. The listener is released last but is not
		/// cleared, so a second Close releases it again.
		/// </summary>
		void Close (ButtonHandler touchedButton)
		{
			gameObject.SetActive(false);

			WinItemWork winItemWork = (WinItemWork)SingletonMB<World>.Instance.getMainUI().GetWindow(WinID.ItemWork);
			winItemWork.SetShield(false);

			if (_closeCallback != null)
			{
				_closeCallback();
			}

			if (_escapeInfo != null) 
			{
				_escapeInfo.Release();
			}
		}
	}
}
