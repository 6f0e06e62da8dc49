/*
 * Displays one socket of an item in the jewellery window. The socket is shown either as empty or
 * locked, or as the jewel set in it with its name, enchant level and two stat options. The jewel
 * overload of SetSocketInfo stores the item index and a callback, and the registration button
 * passes that index to the callback when touched. SetChecked, SetDimmed and SetNowEquip forward to
 * the ItemSlot created in Awake, so they do nothing if called before Awake.
 */
using UnityEngine;

using PParam3;

namespace PO.UI
{
	public class SocketSelectSlot : MonoBehaviour
	{
		[SerializeField]
		private Transform _itemSlotTr = null;

		[SerializeField]
		private UILabel _labelItemName = null;

		[SerializeField]
		private GameObject _objSocketStats = null;

		[SerializeField]
		private UILabel _labelStat_1 = null;

		[SerializeField]
		private UILabel _labelStatValue_1 = null;

		[SerializeField]
		private UILabel _labelStat_2 = null;

		[SerializeField]
		private UILabel _labelStatValue_2 = null;

		[SerializeField]
		private UILabel _labelBroken = null;

		[SerializeField]
		private GameObject _btnRegistration = null;

		private ItemSlot _itemInfoSlot = null;

		public long ItemIdx { get; private set; }

		private System.Action<long> _callback = null;

		void Awake()
		{
			_itemInfoSlot = ItemHelper.CreateItemSlot (_itemSlotTr);
			ButtonHandler.Click (_btnRegistration, this._OnTouchRegistration);
			// Starts with no item index; only the jewel overload of SetSocketInfo assigns a real
			// one.
			ItemIdx = Constants.INVALID_ITEM_IDX;
		}

		/// <summary>
		/// Resets the slot to the empty-socket look, with the stats and broken label hidden and the
		/// button disabled. ItemIdx and _callback are left as they were.
		/// </summary>
		public void SetSocketInfo(PParamData_One.SocketType socketType)
		{
			_objSocketStats.SetActive (false);
			_labelBroken.gameObject.SetActive (false);
			_btnRegistration.GetComponent<ButtonHandler> ().IsEnabledWithColor = false;
			Utility.SetColorAtButtonSpriteAndLabel (_btnRegistration, false, true, "button_1_3", "button_1_2");

			// Socket_None shows a lock icon and lock text, and each shaped socket shows its furrow
			// icon with the no-equip text. Any other value leaves the name and icon unchanged.
			switch (socketType)
			{
			case PParamData_One.SocketType.Socket_None:
				_labelItemName.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_SOCKET_LOCK);
				_itemInfoSlot.SetIcon ("item/icon_lock_socket");
				break;
			case PParamData_One.SocketType.Quadrangle:
				_labelItemName.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_NONE_EQUIP);
				_itemInfoSlot.SetIcon ("item/Icon_Furrow_Quadrangle");
				break;
			case PParamData_One.SocketType.Triangle:
				_labelItemName.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_NONE_EQUIP);
				_itemInfoSlot.SetIcon ("item/Icon_Furrow_Triangle");
				break;
			case PParamData_One.SocketType.Circle:
				_labelItemName.text = StringTable.GetString (PParamData_One._ID_TextTable.T_WINDOW_JEWELLERY_NONE_EQUIP);
				_itemInfoSlot.SetIcon ("item/Icon_Furrow_Circle");
				break;
			}
		}

		public void SetSocketInfo(PParamData_One.Data_Item itemData, int enchantLV, bool isBroken, bool isEnchantable, long itemIdx, System.Action<long> callback)
		{
			ItemIdx = itemIdx;
			_callback = callback;

			// The name is looked up in the item table by the jewel's ID.
			_labelItemName.text = StringTable.GetString ((int)PParam._Table_ID.Item, 0, itemData.ID);
			_itemInfoSlot.SetInfo (itemData);
			if (isBroken)
			{
				_itemInfoSlot.SetLabelEnchantJewelLevel (enchantLV, "FE5D5DFF");
			}
			else
			{
				_itemInfoSlot.SetLabelEnchantJewelLevel (enchantLV, "FFFFFFFF");
			}

			// Finds the stat row that matches both this jewel's ID and its enchant level, so each
			// level carries its own two options.
			PParamData_One.Data_JewelleryStat jewelleryStat = PParam.FindData<int, PParamData_One.Data_JewelleryStat> (PParam.Instance.GetAllData_JewelleryStat (),
				(v) => {return v.JewelleryID == itemData.ID && v.JewelleryLevel == enchantLV;});
			PParamData_One.Data_StatInfo statInfo_1 = PParam.Instance.GetData_StatInfo (jewelleryStat.Option1);
			// A stat ID with no StatInfo entry gives an empty name.
			string statName_1 = statInfo_1 != null ? StringTable.GetString (statInfo_1.Name) : string.Empty;
			PParamData_One.Data_StatInfo statInfo_2 = PParam.Instance.GetData_StatInfo (jewelleryStat.Option2);
			string statName_2 = statInfo_2 != null ? StringTable.GetString (statInfo_2.Name) : string.Empty;
			_labelStat_1.text = statName_1;
			// An option value of 0 or less is shown as blank text, not as "0".
			_labelStatValue_1.text = jewelleryStat.Option1_Value > 0 ? jewelleryStat.Option1_Value.ToString () : string.Empty;
			_labelStat_2.text = statName_2;
			_labelStatValue_2.text = jewelleryStat.Option2_Value > 0 ? jewelleryStat.Option2_Value.ToString () : string.Empty;

			_labelBroken.gameObject.SetActive (isBroken);

			// The button is disabled when the jewel is not enchantable and enabled otherwise.
			if (!isEnchantable)
			{
				_btnRegistration.GetComponent<ButtonHandler> ().IsEnabledWithColor = false; 
				Utility.SetColorAtButtonSpriteAndLabel (_btnRegistration, false, true, "button_1_3", "button_1_2");
			}
			else
			{
				_btnRegistration.GetComponent<ButtonHandler> ().IsEnabledWithColor = true;
				Utility.SetColorAtButtonSpriteAndLabel (_btnRegistration, true, true, "button_1_3", "button_1_2");
			}
			// Registers the touch handler again after each fill. The handler reads ItemIdx and
			// _callback at touch time, so it reports the jewel set last.
			ButtonHandler.Click (_btnRegistration, this._OnTouchRegistration);
		}

		public void SetChecked(bool check)
		{
			if (_itemInfoSlot == null)
				return;

			_itemInfoSlot.SetChecked (check);
		}

		public void SetDimmed(bool dim)
		{
			if (_itemInfoSlot == null)
				return;

			_itemInfoSlot.SetDimmed (dim);
		}

		public void SetNowEquip(bool visible)
		{
			if (_itemInfoSlot == null)
				return;

			_itemInfoSlot.SetNowEquip (visible);
		}

		private void _OnTouchRegistration(ButtonHandler touchedButton)
		{
			// With no callback, as before any jewel has been set, a touch does nothing.
			if (_callback != null)
				_callback (ItemIdx);
		}
	}
}
