/*
 * Binds the common widgets of a wide scroll-view row by child name in Awake: icon, frame, titles,
 * three description lines with icons, a condition line, a progress slider and a decoration line.
 * It exposes setters that each activate the widget they fill. On the first OnEnable every content
 * widget is hidden through the virtual _InactiveComponents, so a slot shows only what callers set
 * afterwards. A shift mode moves four widgets 65 units right and swaps the background for its
 * shifted variant, and SetSelected reads Is_Shift to choose which selection frame to show.
 */
#define _ENABLE_ASSERT_
using PO;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
	public class ScrollViewSlot_Wide : ScrollViewSlot
	{
		#region Util
		public enum DESC_NUM
		{
			_1 = 0,
			_2 = 1,
			_3 = 2
		};

		#endregion

		#region Shift Bool
		/// <summary>
		/// Transforms moved by Shift: main icon, title, slider and condition label, in that order.
		/// </summary>
		protected List<Transform> _list_shift_components = new List<Transform>();
		/// <summary>
		/// Fixed order set in Awake: 0 Background, 1 SelectFrame, 2 Background_Shift, 3
		/// SelectFrame_Shift; SetSelected and Shift index it by these positions.
		/// </summary>
		protected List<UISprite> _list_shift_sprite = new List<UISprite>();

		public bool Is_Shift { get; private set; }
		#endregion

		#region virtual_Methods
		/// <summary>
		/// At most one selection frame is visible: the unshifted one when Is_Shift is false, the
		/// shifted one otherwise, and the other is always hidden.
		/// </summary>
		public override void SetSelected(bool select)
		{
			if(!this.Is_Shift)
			{
				this._list_shift_sprite[1].gameObject.SetActive(select);
				this._list_shift_sprite[3].gameObject.SetActive(false);
			}
			else
			{
				this._list_shift_sprite[1].gameObject.SetActive(false);
				this._list_shift_sprite[3].gameObject.SetActive(select);
			}
		}
		#endregion

		#region Life_Cycle
		protected override void Awake()
		{
			base.Awake();

			this._main_icon = Utility.findChildComponent<UITexture>(this.gameObject, "MainIcon", true);
			this._frame = Utility.findChildComponent<UISprite>(this.gameObject, "MainIcon_Frame", true);
			this._title = Utility.findChildComponent<UILabel>(this.gameObject, "Title", true);
			this._sub_title = Utility.findChildComponent<UILabel>(this.gameObject, "SubTitle", true);
			this._desc_1 = Utility.findChildComponent<UILabel>(this.gameObject, "Desc_1", true);
			this._desc_1_icon = Utility.findChildComponent<UITexture>(this.gameObject, "Desc_1_Icon", true);
			this._desc_2 = Utility.findChildComponent<UILabel>(this.gameObject, "Desc_2", true);
			this._desc_2_icon = Utility.findChildComponent<UITexture>(this.gameObject, "Desc_2_Icon", true);
			this._desc_3 = Utility.findChildComponent<UILabel>(this.gameObject, "Desc_3", true);
			this._desc_3_icon = Utility.findChildComponent<UITexture>(this.gameObject, "Desc_3_Icon", true);
			this._desc_condigion = Utility.findChildComponent<UILabel>(this.gameObject, "Desc_Condition", true);
			this._slider_go = Utility.findChild(this.gameObject, "Slider", true, false);
			this._slider = Utility.findChildComponent<UISlider>(this.gameObject, "Slider", true);
			this._slider_label = Utility.findChildComponent<UILabel>(this.gameObject, "Slider_Label", true);

			this._deco_line_go = Utility.findChild(this.gameObject, "DecoLine", true, false);

			// Shift Component 들
			this._list_shift_components.Add(this._main_icon.transform);
			this._list_shift_components.Add(this._title.transform);
			this._list_shift_components.Add(this._slider_go.transform);
			this._list_shift_components.Add(this._desc_condigion.transform);

			this._list_shift_sprite.Add(Utility.findChildComponent<UISprite>(this.gameObject, "Background", true));
			this._list_shift_sprite.Add(Utility.findChildComponent<UISprite>(this.gameObject, "SelectFrame", true));
			this._list_shift_sprite.Add(Utility.findChildComponent<UISprite>(this.gameObject, "Background_Shift", true));
			this._list_shift_sprite.Add(Utility.findChildComponent<UISprite>(this.gameObject, "SelectFrame_Shift", true));

			// Starts in the unshifted look with the selection frame shown; the first OnEnable then
			// hides the frame through SetSelected(false).
			this._list_shift_sprite[0].gameObject.SetActive(true);
			this._list_shift_sprite[1].gameObject.SetActive(true);
			this._list_shift_sprite[2].gameObject.SetActive(false);
			this._list_shift_sprite[3].gameObject.SetActive(false);
		}

		protected override void Start()
		{
			base.Start();
		}

		protected override void OnEnable()
		{
			base.OnEnable();

			// Guards the reset so it runs once per object lifetime; re-enabling the same slot
			// keeps whatever content it had.
			if(this._is_ever_enabled)
			{
				return;
			}
			this._is_ever_enabled = true;

			this._InactiveComponents();

			this.SetSelected(false);
		}
		#endregion

		#region Method
		/// <summary>
		/// Set on the first OnEnable and never cleared.
		/// </summary>
		private bool _is_ever_enabled = false;
		protected virtual void _InactiveComponents()
		{
			this._main_icon.gameObject.SetActive(false);
			this._title.gameObject.SetActive(false);
			this._sub_title.gameObject.SetActive(false);
			this._desc_1.gameObject.SetActive(false);
			this._desc_1_icon.gameObject.SetActive(false);
			this._desc_2.gameObject.SetActive(false);
			this._desc_2_icon.gameObject.SetActive(false);
			this._desc_3.gameObject.SetActive(false);
			this._desc_3_icon.gameObject.SetActive(false);
			this._desc_condigion.gameObject.SetActive(false);

			this._slider_go.gameObject.SetActive(false);

			this._deco_line_go.SetActive(false);
		}

		protected UITexture _main_icon;
		protected UISprite _frame;
		protected UILabel _title;
		protected UILabel _sub_title;
		protected UILabel _desc_1;
		protected UITexture _desc_1_icon;
		protected UILabel _desc_2;
		protected UITexture _desc_2_icon;
		protected UILabel _desc_3;
		protected UITexture _desc_3_icon;
		protected UILabel _desc_condigion;
		protected GameObject _slider_go;
		protected UISlider _slider;
		protected UILabel _slider_label;
		protected GameObject _deco_line_go;

		public void UpdateMainIcon(string iconName, bool grayIcon = false)
		{
			this._main_icon.gameObject.SetActive(true);

			// The texture is fetched by name from ResourceManager. Both the game object and the
			// texture component are switched on, so the icon shows even if either was off.
			Texture2D texIcon = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
			this._main_icon.mainTexture = texIcon;
			this._main_icon.enabled = true;
			this._main_icon.SetGray(grayIcon);
		}

		public void UpdateTitle(string str)
		{
			this._title.gameObject.SetActive(true);

			this._title.text = str;
			// Setting a title also shows the decoration line, which _InactiveComponents hides.
			this._deco_line_go.SetActive(true);
		}

		public void UpdateSubTitle(string str)
		{
			this._sub_title.gameObject.SetActive(true);

			this._sub_title.text = str;
		}

		public void UpdateConditionText(bool is_active, string str)
		{
			// The text is assigned even when is_active is false, so the label already holds it if
			// it is shown later.
			this._desc_condigion.gameObject.SetActive(is_active);

			this._desc_condigion.text = str;
		}

		public void UpdateDesc(DESC_NUM desc_num, string str)
		{
			// Each case activates only its own label; the other description lines keep their
			// current state.
			switch(desc_num)
			{
				case DESC_NUM._1:
					this._desc_1.gameObject.SetActive(true);
					this._desc_1.text = str;
					break;
				case DESC_NUM._2:
					this._desc_2.gameObject.SetActive(true);
					this._desc_2.text = str;
					break;
				case DESC_NUM._3:
					this._desc_3.gameObject.SetActive(true);
					this._desc_3.text = str;
					break;
				default:
					Logger.error("SetDesc : {0} is Invalid", desc_num);
					break;
			}
		}

		public void UpdateSubIcon(bool is_active, DESC_NUM desc_num, string iconName, bool grayIcon = false)
		{
			UITexture sub_icon = null;
			switch (desc_num)
			{
				case DESC_NUM._1:
					sub_icon = this._desc_1_icon;
					break;
				case DESC_NUM._2:
					sub_icon = this._desc_2_icon;
					break;
				case DESC_NUM._3:
					sub_icon = this._desc_3_icon;
					break;
				default:
					Logger.error("SetSubIcon : {0} is Invalid", desc_num);
					break;
			}

			// Hiding clears nothing: the previous texture stays assigned.
			if (!is_active)
			{
				sub_icon.gameObject.SetActive(false);
				return;
			}

			sub_icon.gameObject.SetActive(true);

			Texture2D texIcon = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
			sub_icon.mainTexture = texIcon;
			sub_icon.enabled = true;
			sub_icon.SetGray(grayIcon);
		}

		public void UpdateFrame(int grade, int sub_grade)
		{
			// A zero or negative grade leaves the current sprite. The listed sub_grade values
			// switch to the unique frame set with the grade lowered by 3: grade 5 with sub_grade 2
			// gives unique_slot_2, while grade 5 with sub_grade 3 gives window_slot_5.
			if(grade <= 0)
			{
				return;
			}

			string frame_str = string.Format("window_slot_{0}", grade);
			if(sub_grade == 1 || sub_grade == 2 || sub_grade == 4 || sub_grade == 7 || sub_grade == 6)
			{
				frame_str = string.Format("unique_slot_{0}", grade - 3);
			}

			this._frame.spriteName = frame_str;
		}

		public void UpdateSlider(bool is_active, int cur_value, int max_value)
		{
			this._slider_go.SetActive(is_active);

			// With is_active false the slider is hidden and its value and label are left as they
			// were.
			if (!is_active)
			{
				return;
			}

			// Example: cur 1500 and max 2000 give value 0.75 and, through the #,##0 format, the
			// label 1,500/2,000.
			this._slider.value = (float)cur_value / (float)max_value;
			this._slider_label.text = string.Format("{0}/{1}", cur_value.ToString("#,##0"), max_value.ToString("#,##0"));
		}

		public void Shift(bool is_shift)
		{
			// Returning early on an unchanged state keeps the offset from being applied twice, so
			// each real change moves positions by exactly one SHIFT_VALUE.
			if(this.Is_Shift == is_shift)
			{
				return;
			}

			this.Is_Shift = is_shift;

			const float SHIFT_VALUE = 65f;
			// Positions are relative: a component at x 10 moves to 75 on shift and back to 10 on
			// unshift.
			foreach(var component in this._list_shift_components)
			{

				if(this.Is_Shift)
				{
					component.transform.SetLocalPositionX(component.transform.localPosition.x + SHIFT_VALUE);
				}
				else
				{
					component.transform.SetLocalPositionX(component.transform.localPosition.x - SHIFT_VALUE);
				}
			}

			// Only the backgrounds are swapped here; the selection frames keep their state until
			// SetSelected is called again.
			this._list_shift_sprite[0].gameObject.SetActive(!this.Is_Shift);
			this._list_shift_sprite[2].gameObject.SetActive(this.Is_Shift);
		}
		#endregion
	}
}
