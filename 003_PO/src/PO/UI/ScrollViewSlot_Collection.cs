/*
 * Extends the wide scroll slot with three action buttons, a completion icon, a badge and three
 * sub-item graphics. All of them are found by child name in Awake, after the base class has bound
 * its own widgets. Each button's click handler looks up its callback in a dictionary keyed by
 * eArgument at click time, so callbacks can be set or replaced with SetSlotBtnCallback at any
 * point after Awake. A click with no callback only logs. The same keys (_1 register, _2 dia, _3
 * cheat) select the button handlers that the enable, active and label setters use.
 */
#define _ENABLE_ASSERT_
using PO;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class ScrollViewSlot_Collection : ScrollViewSlot_Wide
	{
		private GameObject _go_completed_icon;
		private GameObject _go_btn_register;
		private GameObject _go_btn_dia;
		private GameObject _go_btn_cheat;
		private UISprite _badge;

		/// <summary>
		/// Holds the three sub-item objects in a fixed order so that UpdateSubItemIcon can switch
		/// them together.
		/// </summary>
		private List<GameObject> _list_subitem_icon = new List<GameObject>();

		private Dictionary<eArgument, Action<ScrollViewSlot>> _dic_callback = new Dictionary<eArgument, System.Action<ScrollViewSlot>>();
		private Dictionary<eArgument, ButtonHandler> _dic_button_handler = new Dictionary<eArgument, ButtonHandler>();

		#region Life_Cycle
		protected override void Awake()
		{
			base.Awake();

			this._list_subitem_icon.Add(Utility.findChild(this.gameObject, "SubItem_Icon", true, false));
			this._list_subitem_icon.Add(Utility.findChild(this.gameObject, "SubItem_BG1", true, false));
			this._list_subitem_icon.Add(Utility.findChild(this.gameObject, "SubItem_BG2", true, false));

			this._go_btn_register = Utility.findChild(this.gameObject, "Btn_Register", true, false);
			this._go_completed_icon = Utility.findChild(this.gameObject, "Completed_Icon", true, false);
			this._go_btn_dia = Utility.findChild(this.gameObject, "Btn_Dia", true, false);
			this._go_btn_cheat = Utility.findChild(this.gameObject, "Btn_Cheat", true, false);
			this._badge = Utility.findChildComponent<UISprite>(this.gameObject, "Badge", true);

			// The delegate reads the dictionary when clicked instead of capturing a callback now,
			// which is what lets SetSlotBtnCallback run later.
			ButtonHandler component = ButtonHandler.Click(this._go_btn_register, delegate (ButtonHandler t)
			{
				if (this._dic_callback.ContainsKey(eArgument._1))
				{
					this._dic_callback[eArgument._1](this);
					return;
				}
				Debug.LogFormat(this.gameObject, "eArgument._1 이 버튼 콜백 등록이 안됨 {0}", new object[]
				{
					this.gameObject.name
				});
			});
			this._dic_button_handler.Add(eArgument._1, component);

			component = ButtonHandler.Click(this._go_btn_dia, delegate (ButtonHandler t)
			{
				if (this._dic_callback.ContainsKey(eArgument._2))
				{
					this._dic_callback[eArgument._2](this);
					return;
				}
				Debug.LogFormat(this.gameObject, "eArgument._2 이 버튼 콜백 등록이 안됨 {0}", new object[]
				{
					this.gameObject.name
				});
			});
			this._dic_button_handler.Add(eArgument._2, component);

			component = ButtonHandler.Click(this._go_btn_cheat, delegate (ButtonHandler t)
			{
				if (this._dic_callback.ContainsKey(eArgument._3))
				{
					this._dic_callback[eArgument._3](this);
					return;
				}
				Debug.LogFormat(this.gameObject, "eArgument._2 이 버튼 콜백 등록이 안됨 {0}", new object[]
				{
					this.gameObject.name
				});
			});
			this._dic_button_handler.Add(eArgument._3, component);


			// The cheat button starts hidden; UpdateBtnActive with _3 is the way to show it.
			this._go_btn_cheat.SetActive(false);
		}

		protected override void Start()
		{
			base.Start();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
		}
		#endregion

		#region
		/// <summary>
		/// The base OnEnable calls this only on the first enable, so the completed icon is hidden
		/// once; later enables leave it as the last caller set it.
		/// </summary>
		protected override void _InactiveComponents()
		{
			base._InactiveComponents();

			this._go_completed_icon.SetActive(false);
		}

		public void UpdateSubItemIcon(bool is_active)
		{
			for (int i = 0; i < this._list_subitem_icon.Count; i++)
			{
				this._list_subitem_icon[i].SetActive(is_active);
			}
		}
		#endregion

		public void UpdateCompleteIconActive(bool is_active)
		{
			this._go_completed_icon.SetActive(is_active);
		}

		/// <summary>
		/// Uses the indexer, so a second call for the same key replaces the earlier callback
		/// instead of throwing.
		/// </summary>
		public override void SetSlotBtnCallback(eArgument argument, Action<ScrollViewSlot> callbackBtn)
		{
			this._dic_callback[argument] = callbackBtn;
		}

		/// <summary>
		/// Throws KeyNotFoundException for any key other than _1, _2 or _3, since only those are
		/// added in Awake.
		/// </summary>
		public override void UpdateBtnEnable(eArgument argument, bool is_enable)
		{
			this._dic_button_handler[argument].IsEnabledWithColor = is_enable;
		}

		public override void UpdateBtnActive(eArgument argument, bool is_active)
		{
			this._dic_button_handler[argument].gameObject.SetActive(is_active);

			// Showing a button also re-enables it, so a button disabled earlier comes back
			// clickable; hiding leaves its enabled state as it was.
			if (is_active)
			{
				this.UpdateBtnEnable(argument, true);
			}
		}

		public void UpdateBtnLabel(eArgument argument, string str)
		{
			// Takes the first UILabel under the button; if the button has none, the text is not
			// set and nothing is logged.
			UILabel label = this._dic_button_handler[argument].gameObject.GetComponentInChildren<UILabel>();
			if (label != null)
			{
				label.text = str;
			}
		}

		public void UpdateBadgeActive(bool is_active)
		{
			this._badge.gameObject.SetActive(is_active);
		}
	}

}
