/*
 * Drives the collection window. On open it shows its entry and stat widgets, asks the collection
 * logic for fresh info, and fills one progress slider per collection type from the account's
 * collection container. Each frame it counts down the time to the next update in seconds and shows
 * it as days and hours. An entry press opens the detail window on that type, and a help press
 * opens a popup listing per-stat completed and total values. In sandbox mode the sliders,
 * countdown start and help popup are skipped.
 */
using System;
using PO;
using UnityEngine;
using System.Collections.Generic;
using PParam3;
using Shared;
using PO.UI;

namespace PO.UI
{
public class WinCollection : WindowBase 
{
	#region [Inspector] variables & functions.

	[SerializeField] private GameObject					_go_wig_collection_entry;
	[SerializeField]	private GameObject				_go_wig_stat;
	[SerializeField]	private UISliderText		_slider_material;
	[SerializeField]	private UISliderText		_slider_equipment;
	[SerializeField]	private UISliderText		_slider_adventure;
	[SerializeField]	private UISliderText		_slider_shortterm;

	#endregion [Inspector] variables & functions.

	private WigCollectionEntry				_wig_collection_entry;
	private WigStat										_wig_stat;
	private UILabel										_label_nextupdate_unixtime;
	/// <summary>
	/// Seconds left until the next collection update. update subtracts frame time from it, and the
	/// Req_CollectionInfo callback sets it when not in sandbox.
	/// </summary>
	private float											_cur_nextupdate_unixtime;

	/// <summary>
	/// Called after an entry press has opened the detail window. The getter is private, so only
	/// this class reads and invokes it.
	/// </summary>
	public System.Action Callback_UI_Test
	{ private get; set; }

	// 카테고리별로 총/완료를 가지고 있다.
	private Dictionary<PParamData_One.CollectionType, UISliderText> _dic_slider_text = new Dictionary<PParamData_One.CollectionType, UISliderText>();

	// 남은 시간 표시를 위한~
	private System.Text.StringBuilder _string_remain_time = new System.Text.StringBuilder();


	#region Window Dependent Functions.
	public WinCollection() : base( WinID.Collection, PO.UpdateType.Update ) {}


	protected override void Awake()
	{
		base.Awake();
		// Both widgets stay hidden until OnOpenWindow activates them.
		_go_wig_collection_entry.SetActive( false );
		_go_wig_stat.SetActive( false );
		_wig_collection_entry = _go_wig_collection_entry.GetComponent< WigCollectionEntry >();
		_wig_stat = _go_wig_stat.GetComponent< WigStat >();

		_label_nextupdate_unixtime = Utility.findChildComponent< UILabel >(gameObject, "Label_NextUpdateUnixTime", true);

		// _UpdateSliderInfo looks sliders up by every CollectionType value, so each value it loops
		// over needs an entry here or the indexer throws.
		_dic_slider_text.Add( PParamData_One.CollectionType.CollectionType_Material, _slider_material );
		_dic_slider_text.Add( PParamData_One.CollectionType.CollectionType_Equip, _slider_equipment );
		_dic_slider_text.Add( PParamData_One.CollectionType.CollectionType_Adventure, _slider_adventure );
		_dic_slider_text.Add( PParamData_One.CollectionType.CollectionType_ShortTerm, _slider_shortterm );
	}


	protected override void Start()
	{
		base.Start();
		// Wired in Start because Awake must first fetch the component from its GameObject.
		_wig_collection_entry.Callback_Button = this.OnCollectionEntryButton;
		_wig_collection_entry.Callback_Help_Button = this.OnCollectionEntryHelpButton;
	}


	protected override void OnOpenWindow()
	{
		base.OnOpenWindow();
		_go_wig_collection_entry.SetActive( true );
		_go_wig_stat.SetActive( true );

		// _UpdateSliderInfo runs right after this request is issued, not inside the callback, so
		// it reads whatever the container holds at that moment.
		PO.Logic.Collection.Req_CollectionInfo( false,
			delegate () {
				_wig_stat.UpdateStat();

				if( !PO.Main.IsSandbox )
				{
					_cur_nextupdate_unixtime = Singleton<Account>.Instance.CollectionContainer.GetNextUpdateUnixTime();
				}
			});

		this._UpdateSliderInfo();
	}


	private void _UpdateSliderInfo()
	{
		if( Main.IsSandbox )
		{
			return;
		}

		var dbList = Singleton<Account>.Instance.CollectionContainer.GetDBCollectionList();
		var container_infodic = Singleton<Account>.Instance.CollectionContainer.Dic_Collectiontype_List;

		// Casts loop indices to CollectionType, so the enum values must run 0 to N-1 without gaps.
		// Each index also needs a list in Dic_Collectiontype_List.
		for( int idx = 0; idx < Enum.GetNames( typeof( PParamData_One.CollectionType ) ).Length; ++idx )
		{
			int slider_complete = 0;
			var ctype = (PParamData_One.CollectionType)idx;

			List<PParamData_One.Data_CollectionInfo> list_colInfo = container_infodic[(int)ctype];

			foreach( PParamData_One.Data_CollectionInfo info in list_colInfo )
			{
				// An info counts as done only if the DB list holds an entry with the same index
				// and its complete flag set. The DB list is scanned once per info.
				if( dbList.Exists( t => t.index == info.Index && t.complete ) )
				{
					slider_complete += 1;
				}
			}
			// For example, 3 done out of 10 infos gives UpdateProgress(3, 10).
			_dic_slider_text[ctype].UpdateProgress( slider_complete, list_colInfo.Count );
		}
	}

	public override void update( float elapsed_time )
	{
		_cur_nextupdate_unixtime -= elapsed_time;

		// Seconds become whole hours by truncation. For example, 130000 s gives 36 h, which is day
		// 1, hour 12. Once the countdown passes zero, day is no longer positive and no day part is
		// shown.
		int curTime = (int)(_cur_nextupdate_unixtime / 3600f);
		int day =  curTime / 24;
		int hour = curTime % 24;
		// Clearing Length reuses the same builder every frame instead of making a new one.
		_string_remain_time.Length = 0;

		// 15 Day / 10 Hour
		if( day > 0 )
		{
			_string_remain_time.Append( string.Format( "{0}{1}", day, StringTable.GetString( PParamData_One._ID_TextTable.T_COMMON_DAY ) ) );
		}
		// The space is added even when there is no day part, so the text then starts with it.
		_string_remain_time.Append( " " );

		_string_remain_time.Append( string.Format( StringTable.GetString( PParamData_One._ID_TextTable.T_FORMAT_REMAIN_TIME_WITH_HOUR ), hour ) );


		_label_nextupdate_unixtime.text = _string_remain_time.ToString();
	}


	protected override void OnCloseWindow()
	{
		base.OnCloseWindow();
	}


	protected override void OnOpenWindowDone()
	{
		base.OnOpenWindowDone();
	}


	protected override void OnCloseWindowDone()
	{
		base.OnCloseWindowDone();
	}
	#endregion Window Dependent Functions.


	private void OnCollectionEntryButton( PParamData_One.CollectionType collection_entry_type )
	{
		var ui_main = SingletonMB< World >.Instance.getMainUI();
		WinCollectionDetail win;
		
		// With no main UI, the detail window comes from the UI test widget instead.
		if( ui_main != null )
		{
			win = ui_main.GetWindow<WinCollectionDetail>(WinID.Collection_Detail); // 서브 카테고리가 없음.
		}
		else
		{
			win = UITestMain_Widget.Instance.GetNextOpenWindow( WinID.Collection_Detail ) as WinCollectionDetail;
		}
		win.Open( WinID.Collection, true, 0, false );

		win.OpenCategory( collection_entry_type, PParamData_One.SubCategoryType.SubCategoryType_MAX, -1 );

		if( Callback_UI_Test != null )
		{
			Callback_UI_Test();
		}
	}


	private void OnCollectionEntryHelpButton( PParamData_One.CollectionType collection_type )
	{
		if( Main.IsSandbox )
		{
			return;
		}

		// Shows a scroll-list popup of stat rewards for one collection type, each slot showing the
		// stat name and "(completed/total)".
		var collection_container = Singleton<Account>.Instance.CollectionContainer;

		sbyte emptyData_slotCount = 6;
		var list_messagebox_scroll_slotdata = new List< MessageBoxScrollList.MessageBoxScrollSlotData >();

		var messagebox_scrollist = SingletonMB< MessageBoxManager >.Instance.Show< MessageBoxScrollList >( eMessageBox.ScrollList, "SndUI_Popup_01", emptyData_slotCount, true, 980 );
		messagebox_scrollist.setTitle( StringTable.GetString( PParamData_One._ID_TextTable.T_COLLECTION_POPUP_TITLE_REWARDLIST ) );

		Dictionary<PParamData_One._ID_StatInfo, int> collection_dic = collection_container.GetTotaCollectionDic( collection_type );
		Dictionary<PParamData_One._ID_StatInfo, int> status_complete_dic = collection_container.GetCompletedCollectionDic( collection_type );
		List<MessageBoxScrollList.MessageBoxScrollSlotData> temp_list_exist = new List<MessageBoxScrollList.MessageBoxScrollSlotData>();
		MessageBoxScrollList.MessageBoxScrollSlotData temp_messagebox_scollslot_data;

		foreach( var kvp in collection_dic )
		{
			// Stats missing from the completed dictionary show 0 completed.
			int complete_stat_value = 0;
			int total_stat_value = collection_dic[kvp.Key];
			if( status_complete_dic.ContainsKey( kvp.Key ) )
			{
				complete_stat_value = status_complete_dic[kvp.Key];
			}

			int temp_stat_id = PParam.Instance.GetData_StatInfo( (int)kvp.Key ).ID;
			string str_name = StringTable.GetString( PParam.Instance.GetData_StatInfo( (int)kvp.Key ).Name );
			// The "#,##0" format adds group separators, e.g. 1250 and 3000 give "(1,250/3,000)"
			// under a culture that uses commas.
			string str_value = "(" + complete_stat_value.ToString( "#,##0" ) + "/" + total_stat_value.ToString( "#,##0" ) + ")";

			temp_messagebox_scollslot_data = new MessageBoxScrollList.MessageBoxScrollSlotData() { id_stat_info = (PParamData_One._ID_StatInfo)temp_stat_id, text_1 = str_name, text_2 = str_value, Is_Slot_Button_Active = false };
			temp_list_exist.Add( temp_messagebox_scollslot_data );
		}

		// The popup order follows the stat reward mark order table, not the dictionary order. If
		// no built slot matches a row, Find returns the default value, and that is added too.
		foreach( var iter in PParam.Instance.GetAllData_StatRewardMarkOrder() )
		{
			var found = temp_list_exist.Find( t =>
			{
				if( (int)t.id_stat_info == iter.Value.StatReward )
				{
					return true;
				}
				return false;
			});

			list_messagebox_scroll_slotdata.Add( found );
		}

		// Slots are built with their buttons inactive, and the slot handler does nothing.
		messagebox_scrollist.Input_Datas( list_messagebox_scroll_slotdata, delegate( MessageBoxScrollListSlot slot )
																											 {
																											 } );
	}

	public enum eTabCategory
	{
		Weapon = 0,
		Equip = 1,
		Accessory = 2,
		Rest = 3,
		Potion = 4,
		Jewelry = 5,
	}
}
}
