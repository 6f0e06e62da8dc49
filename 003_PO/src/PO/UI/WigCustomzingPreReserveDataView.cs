/*
 * Shows a read-only summary of the character's customization, with buttons to cancel, save, open
 * an external page and finish. Awake wires the buttons and, once, maps every widget ID to its kind
 * and to a face, body or makeup DNA entry across all listed tabs. Init needs Awake to have run
 * first. It stores the Customizing, routes the escape key to cancel, discards earlier rows and
 * builds one row per listed tab, titled from the same index in _titleList. Each row joins its
 * widgets' current values as integers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
	internal class WigCustomzingPreReserveDataView : Widget
	{
		public Action OnCancelPreReserve;
		public Action OnSavePreReserve;
		public Action OnCompletePreReserve;

		[SerializeField]
		private GameObject _completePopup;
		[SerializeField]
		private GameObject _btnCancel;
		[SerializeField]
		private GameObject _btnSave;
		[SerializeField]
		private GameObject _btnTwitter;
		[SerializeField]
		private GameObject _btnFinish;
		[SerializeField]
		private UIGrid _grid;
		[SerializeField]
		private WigCustomzingPreReserveDataItem _preReserveDataItem;
		
		private Customizing _customizing;
		private Dictionary<int, WigCustomizingSubMenu.WidgetType> _dictAllWidgetType = new Dictionary<int, WigCustomizingSubMenu.WidgetType>();
		private Dictionary<int, FaceDNAType> _dictFaceDNA = new Dictionary<int, FaceDNAType>();
		private Dictionary<int, BodyDNAType> _dictBodyDNA = new Dictionary<int, BodyDNAType>();
		private Dictionary<int, MakeupDNAType> _dictMakeupDNA = new Dictionary<int, MakeupDNAType>();
		/// <summary>
		/// Tab pages summarized, in row order; paired by index with _titleList, so both lists must
		/// stay the same length, thirteen each.
		/// </summary>
		private readonly List<int> _tabPageIDList = new List<int>() 
 		{
 			152819,
 			152822,
 			191300,
 			191301,
 			191302,
 			191294,
 			191295,
 			191296,
 			191297,
 			191298,
 			191299,
 			191303,
 			191304
 		};
		
 		/// <summary>
 		/// String table IDs for row titles; entry i titles the row for _tabPageIDList[i].
 		/// </summary>
 		private readonly List<int> _titleList = new List<int>() 
 		{
 			319924,
 			319925,
 			319926,
 			319927,
 			319928,
 			319929,
 			319930,
 			319931,
 			319932,
 			319933,
 			319934,
 			319935,
 			319936
 		};
		
		/// <summary>
		/// Rows made by the last Init, destroyed at the start of the next one.
		/// </summary>
		private List<GameObject> _preReserveDataItemList = new List<GameObject>();
		
		public WigCustomzingPreReserveDataView() : base(UpdateType.None)
		{
		}
		
		
		protected override void Awake()
		{
			base.Awake();
			
			ButtonHandler.Click(_btnCancel, (x) => {if (null != OnCancelPreReserve) OnCancelPreReserve();} );
			ButtonHandler.Click(_btnSave, (x) => 
			{ 
				Destroy( ScreenCapture.CaptureScreenshotAsTexture() );
				
				if (null != OnSavePreReserve) 
					OnSavePreReserve();
				
				// The completion popup opens after the save callback; Init hides it again.
				_completePopup.SetActive( true );
			} );
			
			ButtonHandler.Click(_btnTwitter, (x) => 
			{
				Application.OpenURL( "https://twitter.com/ExampleGameOfficial" );
			} );
			
			ButtonHandler.Click(_btnFinish, (x) => 
			{
				// Drops the escape-key handler Init installed, since the view is being left.
				CharacterSelectUI.OnTouchEscapeKey = null;
				
				if (null != OnCompletePreReserve) 
					OnCompletePreReserve();
			} );
			
			// The DNA dictionaries here cover all listed tabs at once and are never cleared; a
			// widget ID present in two listed tabs would throw on Add.
			_SetPParamData();
			
			for( int i = 0; i < _tabPageIDList.Count; ++i )
			{
				Data_CustomizingTabInfo tabData = PParam.Instance.GetData_CustomizingTabInfo(_tabPageIDList[i]);
				
				for( int j = 1; j <= 10; ++j )
				{
					int widgetID = (int)tabData.GetType().GetField(string.Format("WidgetID_{0}", j)).GetValue(tabData);
					
					if (widgetID == 0)
						break;
					
					_SetDNATypeDictionary( widgetID );	
				}
			}
		}
		
		
		public void Init( Customizing customizing )
		{
			_customizing = customizing;
			
			gameObject.SetActive( true );
			_completePopup.SetActive( false );
			// While the view is open, the escape key acts like the cancel button.
			CharacterSelectUI.OnTouchEscapeKey = () =>
			{
				if (null != OnCancelPreReserve) 
					OnCancelPreReserve();
			};
			
			for( int i = 0; i < _preReserveDataItemList.Count; ++i )
			{
				_preReserveDataItemList[i].SetActive( false );
				Destroy( _preReserveDataItemList[i] );
			}
			
			_preReserveDataItemList.Clear();
			
			for( int i = 0; i < _tabPageIDList.Count; ++i )
				_CreateItem( i, _tabPageIDList[i] );
			
			_grid.Reposition();
		}
		
		private void _SetPParamData()
		{
			var allPickerData = PParam.Instance.GetAllData_CustomizingPickerInfo();
			var enumerator1 = allPickerData.GetEnumerator();
			
 			while (enumerator1.MoveNext())
 				_dictAllWidgetType.Add(enumerator1.Current.Key, WigCustomizingSubMenu.WidgetType.Picker);
 
 			var allColorPickerData = PParam.Instance.GetAllData_CustomizingColorPickerInfo();
			var enumerator2 = allColorPickerData.GetEnumerator();
 
 			while (enumerator2.MoveNext())
 				_dictAllWidgetType.Add(enumerator2.Current.Key, WigCustomizingSubMenu.WidgetType.ColorPicker);
 
 			var allSliderData = PParam.Instance.GetAllData_CustomizingSliderInfo();
			var enumerator3 = allSliderData.GetEnumerator();
 			while (enumerator3.MoveNext())
 				_dictAllWidgetType.Add(enumerator3.Current.Key, WigCustomizingSubMenu.WidgetType.Slider);
		}

		/// <summary>
		/// Same filing rule as the sub-menu: first of face, body, makeup whose field does not hold
		/// 49, 19 or 49.
		/// </summary>
		private void _SetDNATypeDictionary(int widgetID)
		{
			var widgetType = _dictAllWidgetType[widgetID];
			Type type = null;
			object instance = null;
			
			if (widgetType == WigCustomizingSubMenu.WidgetType.Slider)
			{
				var data = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);
				instance = data;
				type = data.GetType();
			}
			else if (widgetType == WigCustomizingSubMenu.WidgetType.Picker)
			{
				var data = PParam.Instance.GetData_CustomizingPickerInfo(widgetID);
				instance = data;
				type = data.GetType();
			}
			else if (widgetType == WigCustomizingSubMenu.WidgetType.ColorPicker)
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
		/// Face and body values are rescaled through the slider group owned by the current hero.
		/// The DNA, with body DNA first passed through the 0, 2, 0, 200 remap, goes to
		/// ValueReMapping with the group's Min and Max and 0 to 100. The group lookup yields null
		/// when nothing matches, so this relies on _CreateItem having skipped those sliders.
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
				
				var foundData = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);
				
				var sliderGroupData = PParam.FindData<int, Data_CustomizingSliderGroupInfo>( PParam.Instance.GetAllData_CustomizingSliderGroupInfo(), (groupData) =>
				{
					if (groupData.GroupID == foundData.SliderGroupInfo && groupData.Owner == (int)Account.Instance.CurrentHeroID)
						return true;
					else
						return false;
				} );

				float oldMin = 0;
				float oldMax = 100f;
				float newMin = sliderGroupData.Min;
				float newMax = sliderGroupData.Max;
				return _customizing.GetEachDNA( faceDNAtype ).ValueReMapping( newMin, newMax, oldMin, oldMax );
			}
			
			if (_dictBodyDNA.ContainsKey(widgetID))
			{
				var bodyDNAtype = _dictBodyDNA[widgetID];
				
				var foundData = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);
				
				var sliderGroupData = PParam.FindData<int, Data_CustomizingSliderGroupInfo>( PParam.Instance.GetAllData_CustomizingSliderGroupInfo(), (groupData) =>
				{
					if (groupData.GroupID == foundData.SliderGroupInfo && groupData.Owner == (int)Account.Instance.CurrentHeroID)
						return true;
					else
						return false;
				} );

				float oldMin = 0;
				float oldMax = 100f;
				float newMin = sliderGroupData.Min;
				float newMax = sliderGroupData.Max;
				return _customizing.GetEachDNA( bodyDNAtype ).ValueReMapping(0f, 2f, 0f, 200f).ValueReMapping( newMin, newMax, oldMin, oldMax );
			}
			
			if (_dictMakeupDNA.ContainsKey(widgetID))
			{
				var widgetType = _dictAllWidgetType[widgetID];
				
				if (widgetType == WigCustomizingSubMenu.WidgetType.Picker)
					return _customizing.GetMakeupDNAIndex(_dictMakeupDNA[widgetID]);
				
				else if (widgetType == WigCustomizingSubMenu.WidgetType.ColorPicker)
				{
					Color color = _customizing.GetMakeupDNAColor(_dictMakeupDNA[widgetID]);
					return CustomizingDNAValueConverter.ConvertColorToIndex(widgetID, _dictMakeupDNA[widgetID], color);
				}
			}
			
			return 0;
		}
		
		/// <summary>
		/// Builds one row by walking WidgetID_1 to WidgetID_10 until the first zero, skipping
		/// sliders with no slider-group entry for the current hero, and appending each value
		/// truncated toward zero by the int cast.
		/// </summary>
		private void _CreateItem( int titleIdx, int tabPageID )
		{
			string title = StringTable.GetString(_titleList[titleIdx]);
			string values = string.Empty;

			var tabData = PParam.Instance.GetData_CustomizingTabInfo(tabPageID);
			
			for (int index = 1; index <= 10; ++index)
			{
				int widgetID = (int)tabData.GetType().GetField(string.Format("WidgetID_{0}", index)).GetValue(tabData);
				
				if (widgetID == 0)
					break;

				if (_dictAllWidgetType[widgetID] == WigCustomizingSubMenu.WidgetType.Slider)
				{
				    var foundData = PParam.Instance.GetData_CustomizingSliderInfo(widgetID);
				   
				    if (PParam.FindData<int, Data_CustomizingSliderGroupInfo>( PParam.Instance.GetAllData_CustomizingSliderGroupInfo(), (sliderGroupData) =>
 				    {
 				        if (sliderGroupData.GroupID == foundData.SliderGroupInfo && sliderGroupData.Owner == (int)Account.Instance.CurrentHeroID)
 				            return true;
 				        else
 				            return false;
 				     } ) == null )
 				         continue;
				}
				
				var str = string.Empty;
				
				// Slot 1 writes the bare number and later slots write ", " plus the number; values
				// 12.7, 30 and 5 give "12, 30, 5".
				if (index == 1)
					str = ((int)_GetWidgetIDToDNAValue(widgetID)).ToString();
				else
					str = string.Format("{0}, {1}", str, (int)_GetWidgetIDToDNAValue(widgetID));

				values += str;
			}
			
			// Cloned from the serialized template row and tracked so the next Init can destroy it.
			var itemObj = GameObject.Instantiate(_preReserveDataItem.gameObject);
			itemObj.SetActive(true);
			itemObj.transform.SetParent(_grid.transform, false);
			itemObj.GetComponent<WigCustomzingPreReserveDataItem>().SetData(title, values);
			_preReserveDataItemList.Add(itemObj);
		}
	}
}
