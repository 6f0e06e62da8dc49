/*
 * Builds a tab bar from children named Label_Tab_1, Label_Tab_2 and so on, treating each label's
 * parent as the clickable tab. Clicks are forwarded to Callback_TabClick as zero-based
 * eTabArgument values. The lists of labels, tabs and button handlers share one index, which the
 * setters use after checking it against the label count.
 */
using PO;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class TabGroup : MonoBehaviour
	{
		#region Util
		public enum eTabArgument
		{
			_1 = 0,
			_2 = 1,
			_3 = 2,
			_4 = 3,
			_5 = 4,
			_6 = 5
		}

		/// <summary>
		/// Set by the owner. Clicks call it directly, so it needs a value before any tab is
		/// clicked.
		/// </summary>
		public System.Action<eTabArgument> Callback_TabClick { private get; set; }
		#endregion

		#region Member
		private List<GameObject> _list_tab = new List<GameObject>();
		private List<UILabel> _list_label = new List<UILabel>();
		private List<ButtonHandler> _list_button_handler = new List<ButtonHandler>();
		#endregion

		#region Life_Cycle
		void Awake()
		{
			// The scan stops at the first missing number. With Label_Tab_1 to Label_Tab_3 present
			// it ends at Label_Tab_4, and a Label_Tab_5 after that gap would be ignored.
			int tabNumber = 1;
			while (true)
			{
				string tab_str = string.Format("Label_Tab_{0}", tabNumber++);
				GameObject go_tab = Utility.findChild(this.gameObject, tab_str, true, false);
				if(go_tab == null)
				{
					break;
				}

				this._list_label.Add(go_tab.GetComponent<UILabel>());
				this._list_tab.Add(go_tab.transform.parent.gameObject);
			}

			for(int index = 0; index < this._list_tab.Count; ++index)
			{
				// Declared inside the loop so each click delegate captures its own value; index 0
				// maps to _1.
				eTabArgument arg = (eTabArgument)index;

				ButtonHandler btn = ButtonHandler.Click(this._list_tab[index].gameObject, delegate (ButtonHandler t)
				{
					this._OnTabClick(arg);
				});

				btn.UseTab(null, "SpriteDecoActive", "LabelButton");
				
				this._list_button_handler.Add(btn);
			}
		}

		void Start()
		{
		}

		void _OnTabClick(eTabArgument arg)
		{
			this.Callback_TabClick(arg);
		}

		void Update()
		{

		}
		#endregion

		#region Method
		/// <summary>
		/// Labelling a tab also shows it, through SetTabActive.
		/// </summary>
		public void SetTabLabel(eTabArgument arg, string tab_title)
		{
			int index = (int)arg;
			// Example: with three tabs, _4 is index 3, which is not below 3, so the call only
			// logs.
			if (index >= this._list_label.Count)
			{
				Logger.error("SetTabLabel : {0} / {1} OutofRange", arg, this._list_label.Count);
				return;
			}

			// Label
			this.SetTabActive(arg, true);
			this._list_label[index].text = tab_title;
		}

		public void SetTabActive(eTabArgument arg, bool is_active)
		{
			int index = (int)arg;
			if (index >= this._list_label.Count)
			{
				Logger.error("SetTabLabelActive : {0} / {1} OutofRange", arg, this._list_label.Count);
				return;
			}

			this._list_tab[index].SetActive(is_active);
		}

		public void EnableTab(eTabArgument arg, bool is_enable)
		{
			int index = (int)arg;
			if (index >= this._list_label.Count)
			{
				Logger.error("TabEnable : {0} / {1} OutofRange", arg, this._list_label.Count);
				return;
			}

			this._list_button_handler[index].IsEnabledWithColor = is_enable;
		}

		public void EnableAllTab(bool is_enable)
		{
			for(int i =0; i < this._list_button_handler.Count; ++i)
			{
				this._list_button_handler[i].IsEnabledWithColor = is_enable;
			}
		}

		public void ResetState()
		{
			for(int i = 0; i < this._list_button_handler.Count; ++i)
			{
				ButtonHandler handler = this._list_button_handler[i];

				// Only the first tab gets the active decoration; every other tab has it cleared.
				if(i == 0)
				{
					handler.SetActiveDecoState(true);
				}
				else
				{
					handler.SetActiveDecoState(false);
				}
			}
		}

		public void ChangeTabManually(eTabArgument arg)
		{
			for(int i = 0; i < this._list_button_handler.Count; ++i)
			{
				UIToggle toggle = this._list_button_handler[i].GetComponent<UIToggle>();
				// Tabs without a UIToggle are skipped and keep their current state.
				if(toggle == null)
				{
					continue;
				}

				if(i == (int)arg)
				{
					toggle.Set(true, true);
				}
				else
				{
					toggle.Set(false, true);
				}
			}
		}
		#endregion
	}
}
