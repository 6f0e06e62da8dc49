/*
 * Builds one customizing sub-menu page. On Awake it maps every widget ID from the picker,
 * color-picker and slider tables to its widget kind, and Init opens the menu's first tab page.
 * Opening a tab destroys the old widgets and reads up to ten widget IDs from the tab data. It
 * records each widget's face, body or makeup DNA kind, then instantiates a slider, picker or
 * color-picker prefab seeded with its preset default and its current value. Edits come back
 * through _OnChangeValue, which adds the DNA enum type and value before raising OnChangeValue.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	internal class WigCustomizingSubMenu : Widget
	{
		public enum WidgetType
		{
			Slider,
			Picker,
			ColorPicker
		}


		/// <summary>
		/// Raised with the tab page ID of the clicked tab button; the click itself does not change
		/// the page, SetTabPage does.
		/// </summary>
		public Action<int> OnClickTabButton;
 		/// <summary>
 		/// Raised with widget ID, DNA enum type, enum value as int and new value; type is null and
 		/// the int is -1 when the widget has no DNA entry on this page.
 		/// </summary>
 		public Action<int, Type, int, float> OnChangeValue;
 		/// <summary>
 		/// Handed unchanged to each picker's OnClickPresetItem.
 		/// </summary>
 		public Action<int, Action> OnClickPresetItem;

		[SerializeField]
		private UIGrid _tapButtonGrid;
		[SerializeField]
		private UITable _tapPageTable;
		[SerializeField]
		private UIScrollView _scrollView;
		[SerializeField]
		private GameObject _tabButtonGameobject;
		[SerializeField]
		private GameObject _sliderGameobject;
		[SerializeField]
		private GameObject _pickerGameobject;
		[SerializeField]
		private GameObject _colorPickerGameobject;
		
		/// <summary>
		/// Tab page opened by Init; the picker special case in _CreateWidget compares against it,
		/// and SetTabPage does not update it.
		/// </summary>
		private int _currTabPageID;
 		private Customizing _customizing;
 		private List<int> _listTabPageID = new List<int>();
		/// <summary>
		/// Widget ID to widget kind for every configured widget, filled once in Awake; looking up
		/// an ID that is in none of the three tables throws KeyNotFoundException.
		/// </summary>
		private Dictionary<int, WidgetType> _dictAllWidgetType = new Dictionary<int, WidgetType>();
		/// <summary>
		/// Each widget on the current page lands in at most one of these three dictionaries, chosen
		/// by _SetDNATypeDictionary.
		/// </summary>
		private Dictionary<int, FaceDNAType> _dictFaceDNA = new Dictionary<int, FaceDNAType>();
		private Dictionary<int, BodyDNAType> _dictBodyDNA = new Dictionary<int, BodyDNAType>();
		private Dictionary<int, MakeupDNAType> _dictMakeupDNA = new Dictionary<int, MakeupDNAType>();
		/// <summary>
		/// Widgets of the current page by ID, so the picker handler can reach a color picker on the
		/// same page.
		/// </summary>
		private Dictionary<int, GameObject> _dictWidgetGameObject = new Dictionary<int, GameObject>();
		
		public WigCustomizingSubMenu() : base(UpdateType.None)
		{
		}
		
		protected override void Awake()
		{
			base.Awake();
			// Must run before Init, because building widgets looks up their kinds here.
			_SetPParamData();
		}
		
		public void Init(int menuID, Customizing customizing)
		{
			var menuData = PParam.Instance.GetData_CustomizingMenuInfo(menuID);
			// Only TabPageID_1 is read, so Init always opens the menu's first tab; the field is
			// fetched by reflection from its name.
			int tapPageID = (int)menuData.GetType().GetField(string.Format("TabPageID_{0}", 1)).GetValue(menuData);
			_currTabPageID = tapPageID;
			_customizing = customizing;
			_SetTabPage(tapPageID);
		}

		public void SetTabPage( int tabPageID )
		{
			_SetTabPage( tabPageID );
		}

		/// <summary>
		/// Dictionary.Add throws if a widget ID appears in more than one of the three tables, so
		/// IDs must be unique across them.
		/// </summary>
		private void _SetPParamData()
		{
			var allPickerData = PParam.Instance.GetAllData_CustomizingPickerInfo();
			var enumerator1 = allPickerData.GetEnumerator();
			
 			while (enumerator1.MoveNext())
 				_dictAllWidgetType.Add(enumerator1.Current.Key, WidgetType.Picker);
 
 			var allColorPickerData = PParam.Instance.GetAllData_CustomizingColorPickerInfo();
			var enumerator2 = allColorPickerData.GetEnumerator();
 
 			while (enumerator2.MoveNext())
 				_dictAllWidgetType.Add(enumerator2.Current.Key, WidgetType.ColorPicker);
 
 			var allSliderData = PParam.Instance.GetAllData_CustomizingSliderInfo();
			var enumerator3 = allSliderData.GetEnumerator();
 			while (enumerator3.MoveNext())
 				_dictAllWidgetType.Add(enumerator3.Current.Key, WidgetType.Slider);
		}
		
		/// <summary>
		/// Rebuilds up to three tab buttons from TabPageID_n and TabIconName_n, stopping at the
		/// first zero ID; IDs 10, 11, 0 give two buttons. All share toggle group 1 so only one
		/// shows as selected, and the first is switched on.
		/// </summary>
		private void _SetTabButton(Data_CustomizingMenuInfo menuData)
		{
			_listTabPageID.Clear();
			var childs = _tapButtonGrid.GetChildList();
			
			for (int i = 0; i < childs.Count; i++)
			{
				// Destroy only takes effect at the end of the frame, so old objects are
				// deactivated first to vanish at once.
				childs[i].gameObject.SetActive(false);
				Destroy(childs[i].gameObject);
			}

			for(int index = 1; index <= 3; index++)
			{
				int tabPageID = (int)menuData.GetType().GetField(string.Format("TabPageID_{0}", index)).GetValue(menuData);
				
				if (tabPageID == 0)
					break;
				
				string spriteName = (string)menuData.GetType().GetField(string.Format("TabIconName_{0}", index)).GetValue(menuData);
				var tabButtonGameObject = Instantiate(_tabButtonGameobject);
				tabButtonGameObject.transform.SetParent(_tapButtonGrid.transform, false);
				tabButtonGameObject.SetActive(true);
				
				var uiSprite = tabButtonGameObject.transform.GetChild(0).GetComponent<UISprite>();
				uiSprite.spriteName = spriteName;
				
				var uiToggle = tabButtonGameObject.AddComponent<UIToggle>();
				uiToggle.group = 1;
				// tabPageID is declared inside the loop, so each closure keeps its own button's
				// ID.
				ButtonHandler.Click(tabButtonGameObject, (x) =>
				{
					if (OnClickTabButton != null)
						OnClickTabButton(tabPageID);
				})
					.UseTab(null, "SpriteDecoActive", "LabelButton");
				
				_listTabPageID.Add(tabPageID);

				if (index == 1)
					uiToggle.Set(true, true);
			}

			_tapButtonGrid.Reposition();
		}

		private void _SetTabPage(int tabPageID)
		{
			//각 탭페이지가 불러질때 아래 Dictionary 들을 초기화하여, 각 탭에 들어가는 Widget들의 DNA 타입을 기억한다.
			_dictFaceDNA.Clear();
			_dictBodyDNA.Clear();
			_dictMakeupDNA.Clear();
			_dictWidgetGameObject.Clear();

			var childs = _tapPageTable.GetChildList();
			
			for (int i = 0; i < childs.Count; i++)
			{
				childs[i].gameObject.SetActive(false);
				Destroy(childs[i].gameObject);
			}

			var tabData = PParam.Instance.GetData_CustomizingTabInfo(tabPageID);

			// Reads WidgetID_1 to WidgetID_10 by reflection and stops at the first zero; a tab
			// holding 5, 6, 0 gets two widgets and later slots are ignored.
			for (int index = 1; index <= 10; ++index)
			{
				int widgetID = (int)tabData.GetType().GetField(string.Format("WidgetID_{0}", index)).GetValue(tabData);
				
				if (widgetID == 0)
					break;

				// Must come before _CreateWidget, whose initial and current values are looked up
				// in the DNA dictionaries filled here; a widget ID repeated within one tab throws
				// on Add.
				_SetDNATypeDictionary(widgetID);
				_dictWidgetGameObject.Add(widgetID, _CreateWidget(widgetID));
			}
			
			// Lay out the new widgets, reset the scroll position and refresh colliders for the new
			// sizes.
			_tapPageTable.Reposition();
			_scrollView.ResetPosition();
			NGUITools.UpdateWidgetCollider(_tapPageTable.gameObject);
		}

		/// <summary>
		/// Instantiates the prefab for the widget's kind and wires its change handler. It seeds the
		/// preset default via SetInitValue and the current value via SetData, then parents the
		/// widget under the page table.
		/// </summary>
		private GameObject _CreateWidget(int widgetID)
		{
			var widgetType = _dictAllWidgetType[widgetID];
			GameObject widget = null;

			switch (widgetType)
			{
				case WidgetType.Slider:
					widget = Instantiate(_sliderGameobject);
					var widgetCustomizingSlider = widget.GetComponent<WigCustomizingSlider>();
					widgetCustomizingSlider.OnChangeValue = _OnChangeValue;
					widgetCustomizingSlider.SetInitValue(_GetInitValue(widgetID));
					_SetWidgetData<WigCustomizingSlider>(widget, widgetID, _GetWidgetIDToDNAValue(widgetID));
					break;
					
				case WidgetType.Picker:
					widget = Instantiate(_pickerGameobject);
					var widgetCustomizingPicker = widget.GetComponent<WigCustomizingPicker>();
					// Uses += because the special case below can attach a second handler.
					widgetCustomizingPicker.OnChangeValue += _OnChangeValue;
					widgetCustomizingPicker.OnClickPresetItem = OnClickPresetItem;
					
					// For widget 151673 on tab 151670 the picker skips SetInitValue. After each
					// change it re-reads the skin makeup color and selects the matching entry in
					// color picker 151685, when that widget is on the page.
					if (_currTabPageID == 151670 && widgetID == 151673)
					{
						widgetCustomizingPicker.OnChangeValue += (pickerWidgetID, pickeValue) =>
						{
							int colorPickerWidgetID = 151685;
							
							if (_dictWidgetGameObject.ContainsKey(colorPickerWidgetID) == true)
							{
								int colorIndex = CustomizingDNAValueConverter.ConvertColorToIndex(colorPickerWidgetID, 
									_dictMakeupDNA[colorPickerWidgetID], 
									_customizing.GetMakeupDNAColor(MakeupDNAType.MD_Skin_Color));
								var makeupColorPicker = _dictWidgetGameObject[colorPickerWidgetID].GetComponent<WigCustomizingColorPicker>();
								makeupColorPicker.SetInitValue(colorIndex);
								makeupColorPicker.SelectItem( colorIndex );
							}
						};
					}
					
					else
						widgetCustomizingPicker.SetInitValue(_GetInitValue(widgetID));
					
					_SetWidgetData<WigCustomizingPicker>(widget, widgetID, _GetWidgetIDToDNAValue(widgetID));
					break;
					
				case WidgetType.ColorPicker:
					widget = Instantiate(_colorPickerGameobject);
					var widgetCustomizingColorPicker = widget.GetComponent<WigCustomizingColorPicker>();
					widgetCustomizingColorPicker.OnChangeValue = _OnChangeValue;
					widgetCustomizingColorPicker.SetInitValue(_GetInitValue(widgetID));
					_SetWidgetData<WigCustomizingColorPicker>(widget, widgetID, _GetWidgetIDToDNAValue(widgetID));
					break;
			}
			
			widget.transform.SetParent(_tapPageTable.transform, false);
			widget.SetActive(true);

			return widget;
		}
		
		/// <summary>
		/// Calls the component's public SetData(int, float) by reflection on its runtime type;
		/// GetMethod returns null when no such method exists and throws when it is overloaded.
		/// </summary>
		private void _SetWidgetData<T>(GameObject widgetGameobject, int widgetID, float initValue)
		{
			var widgetInstance = widgetGameobject.GetComponent<T>();
			var methodInfo = widgetInstance.GetType().GetMethod("SetData");
			methodInfo.Invoke(widgetInstance, new object[] { widgetID, initValue });
		}
		
		/// <summary>
		/// Checks FaceDNAType, BodyDNAType and MakeupDNAType in that order and files the widget
		/// under the first field not holding 49, 19 or 49 respectively; a widget whose three fields
		/// all hold those values is filed nowhere.
		/// </summary>
		private void _SetDNATypeDictionary(int widgetID)
		{
			var widgetType = _dictAllWidgetType[widgetID];
			Type type = null;
			object instance = null;
			
			if (widgetType == WidgetType.Slider)
			{
				var data = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);
				instance = data;
				type = data.GetType();
			}
			else if (widgetType == WidgetType.Picker)
			{
				var data = PParam.Instance.GetData_CustomizingPickerInfo(widgetID);
				instance = data;
				type = data.GetType();
			}
			else if (widgetType == WidgetType.ColorPicker)
			{
				var data = PParam.Instance.GetData_CustomizingColorPickerInfo(widgetID);
				instance = data;
				type = data.GetType();
			}
			
			int faceDNAType = (int)type.GetField("FaceDNAType").GetValue(instance);
			
			if (faceDNAType != 49)
			{
				_dictFaceDNA.Add(widgetID, (FaceDNAType)faceDNAType);
				return;
			}
			
			int bodyDNAType = (int)type.GetField("BodyDNAType").GetValue(instance);
			
			if (bodyDNAType != 19)
			{
				_dictBodyDNA.Add(widgetID, (BodyDNAType)bodyDNAType);
				return;
			}
			
			int makeupDNAType = (int)type.GetField("MakeupDNAType").GetValue(instance);
			
			if (makeupDNAType != 49)
			{
				_dictMakeupDNA.Add(widgetID, (MakeupDNAType)makeupDNAType);
				return;
			}
		}
		
		/// <summary>
		/// Only one dictionary can hold the widget, so at most one branch matches.
		/// </summary>
		private void _OnChangeValue(int widgetID, float value)
		{
			Type type = null;
			int dnaType = -1;
			
			if (_dictFaceDNA.ContainsKey(widgetID))
			{
				type = _dictFaceDNA[widgetID].GetType();
				dnaType = (int)_dictFaceDNA[widgetID];
			}
			
			if (_dictBodyDNA.ContainsKey(widgetID))
			{
				type = _dictBodyDNA[widgetID].GetType();
				dnaType = (int)_dictBodyDNA[widgetID];
			}
			
			if (_dictMakeupDNA.ContainsKey(widgetID))
			{
				type = _dictMakeupDNA[widgetID].GetType();
				dnaType = (int)_dictMakeupDNA[widgetID];
			}
			
			if (OnChangeValue != null)
    			OnChangeValue(widgetID, type, dnaType, value);
		}
		
		/// <summary>
		/// Current value shown by a widget: the preset index for widgets 151673 and 151674, raw
		/// face DNA, body DNA passed through ValueReMapping(0, 2, 0, 200), the makeup index for
		/// pickers, the makeup color converted to an index for color pickers, else 0.
		/// </summary>
		private float _GetWidgetIDToDNAValue(int widgetID)
		{
			if (widgetID == 151673)
				return WigCharacterCustomizing.CurrentFacePresetIndex;
			if (widgetID == 151674)
				return WigCharacterCustomizing.CurrentBodyPresetIndex;

			if (_dictFaceDNA.ContainsKey(widgetID))
			{
				FaceDNAType faceDNAtype = _dictFaceDNA[widgetID];
				return _customizing.GetEachDNA(faceDNAtype);
			}
			
			if (_dictBodyDNA.ContainsKey(widgetID))
			{
				var bodyDNAtype = _dictBodyDNA[widgetID];
				return _customizing.GetEachDNA( bodyDNAtype ).ValueReMapping(0f, 2f, 0f, 200f);
			}
			
			if (_dictMakeupDNA.ContainsKey(widgetID))
			{
				var widgetType = _dictAllWidgetType[widgetID];
				
				if (widgetType == WidgetType.Picker)
					return _customizing.GetMakeupDNAIndex(_dictMakeupDNA[widgetID]);
				
				else if (widgetType == WidgetType.ColorPicker)
				{
					Color color = _customizing.GetMakeupDNAColor(_dictMakeupDNA[widgetID]);
					return CustomizingDNAValueConverter.ConvertColorToIndex(widgetID, _dictMakeupDNA[widgetID], color);
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Same dispatch as _GetWidgetIDToDNAValue but reading the initial preset description, and
		/// with no preset-index case for widgets 151673 and 151674.
		/// </summary>
		private float _GetInitValue(int widgetID)
		{
			if (_dictFaceDNA.ContainsKey(widgetID))
			{
				FaceDNAType faceDNAType = _dictFaceDNA[widgetID];
				return WigCharacterCustomizing.InitPresetDNADesc.GetEachDNA(faceDNAType);
			}
			
			if (_dictBodyDNA.ContainsKey(widgetID))
			{
				BodyDNAType bodyDNAType = _dictBodyDNA[widgetID];
				return WigCharacterCustomizing.InitPresetDNADesc.GetEachDNA(bodyDNAType).ValueReMapping(0f, 2f, 0f, 200f);
			}
			
			if (_dictMakeupDNA.ContainsKey(widgetID))
			{
				var widgetType = _dictAllWidgetType[widgetID];
				MakeupDNAType makeupDNAType = _dictMakeupDNA[widgetID];
				
				if (widgetType == WidgetType.Picker)
					return WigCharacterCustomizing.InitPresetDNADesc.GetMakeUpDNAIndex(makeupDNAType);
				
				else if (widgetType == WidgetType.ColorPicker)
				{
					Color color = WigCharacterCustomizing.InitPresetDNADesc.GetMakeUpColor(makeupDNAType);
					return CustomizingDNAValueConverter.ConvertColorToIndex(widgetID, makeupDNAType, (Color32)color );
				}	
			}

			return 0;
		}
	}
}
