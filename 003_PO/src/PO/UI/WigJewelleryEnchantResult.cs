/*
 * Shows the outcome of a jewellery enchant in a popup: the enchanted item's slot and name, a
 * success or failure headline, and the jewel's stat values before and after. SetData is the entry
 * point. It initializes on demand, registers with the escape manager, picks the single- or
 * multi-attempt layout from the size of resultList, and passes before and after levels to
 * _SetStatInfo. _SetStatInfo looks up the jewellery stat table and fills the labels. The OK button
 * and the escape key both reach _Close, which hides the popup and its effects and releases the
 * escape registration.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using PO.UI;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
	/// <summary>
	/// Per-attempt row data; this class never reads the fields itself and hands the whole list to
	/// _wigJewelEnchantResultList.SetData in the multi-attempt layout.
	/// </summary>
	public class JewelEnchantResultInfo
	{
		public bool				bSuccess;
		public string 			strEnchantResult;
		public string			strEnchantProb;
		public string			strEnchantLevel;
	}

	/// <summary>
	/// Popup for enchant results; SetData must be called each time it is opened, and it stays
	/// registered as an escape-key listener until _Close runs.
	/// </summary>
	public class WigJewelleryEnchantResult : Widget , IEscapeKeyListener
	{
		[SerializeField]
		UISprite								_imgBack;

		[SerializeField]
		GameObject								_objJewelEnchantResultInfo;

		// 강화한 아이템 정보
		[SerializeField]
		Transform								_enchantItemSlotTr;

		[SerializeField]
		UISprite								_enchantItemSlotBack;

		[SerializeField]
		UILabel									_lblItemName;


		// 강화 결과
		[SerializeField]
		UILabel									_lblEnchantResult;

		[SerializeField]
		UILabel									_lblWarning;

		[SerializeField]
		UILabel									_lblEnchantLevel;


		// 재등급 스탯명
		[SerializeField]
		UILabel									_lblEnchantStat_1;

		[SerializeField]
		UILabel									_lblEnchantStat_2;


		// 스탯값 정보
		[SerializeField]
		GameObject								_spriteToIcon;

		[SerializeField]
		UILabel									_lblEnchantBeforeLevelValue;

		[SerializeField]
		UILabel									_lblEnchantBeforeStatValue_1;

		[SerializeField]
		UILabel									_lblEnchantBeforeStatValue_2;


		[SerializeField]
		UILabel									_lblEnchantAfterLevelValue;

		[SerializeField]
		UILabel									_lblEnchantAfterStatValue_1;

		[SerializeField]
		UILabel									_lblEnchantAfterStatValue_2;


		// 0인 경우 표시하는 X 아이콘
		[SerializeField]
		UISprite								_spriteNone_1;

		[SerializeField]
		UISprite								_spriteNone_2;

		[SerializeField]
		UITable 								_tableResult;

		[SerializeField]
		WigJewelEnchantResultList				_wigJewelEnchantResultList;

		[SerializeField]
		GameObject 								_btnOK;

		/// <summary>
		/// X positions for the result panel: 0 when the attempt list is hidden, and -140 (140 units
		/// to the left) when the list is shown beside it.
		/// </summary>
		private const int _RESULT_INFO_SINGLE_POSX = 0;
		private const int _RESULT_INFO_MULTI_POSX  = -140;

		/// <summary>
		/// Created in _Init under _enchantItemSlotTr; SetData refills it with the enchanted item
		/// every time.
		/// </summary>
		private ItemSlot						_enchantItemSlot;

		/// <summary>
		/// Set by SetData when the popup opens and released in _Close.
		/// </summary>
		private EscapeListenerInfo				_escapeInfo		= null;

		private GameObject 						_fxEnchantResultSuccessBack;
		private GameObject 						_fxEnchantSlotBack;
		/// <summary>
		/// Guards _Init so the slot, effects and button handler are created only once, whether
		/// Awake or SetData runs first.
		/// </summary>
		private bool							_initialized									  = false;

		public WigJewelleryEnchantResult() : base( UpdateType.None ) 
		{
		}

		/// <summary>
		/// Unity runs Awake on first activation, which can happen inside SetData's SetActive(true)
		/// after SetData has already called _Init; the flag prevents a second set of effects and
		/// handlers.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			if( this._initialized == false )
			{
				_Init();
			}
		}

		private void _Init()
		{
			_enchantItemSlot           = ItemHelper.CreateItemSlot( _enchantItemSlotTr, 0.8f );
			// Both effect objects are created hidden; SetData turns on the slot effect, and the
			// success effect is turned on only by the success branch of _SetStatInfo.
			_fxEnchantResultSuccessBack= FXUIHelper.GetFxUI( "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_Success", transform, _imgBack, 0, -1 );
			_fxEnchantResultSuccessBack.SetActive(false);
			_fxEnchantSlotBack		   = FXUIHelper.GetFxUI( "FX/Prefabs/FXUI/FX_UI_Jewellery_Enchant_Slot_L", _enchantItemSlotBack.transform, _enchantItemSlotBack, 0, 1 );
			_fxEnchantSlotBack.SetActive(false);
			// The OK button closes the popup the same way the escape key does.
			ButtonHandler.Click( _btnOK, (buttonHandler) =>
			{
				_Close();
			} );
			this._initialized = true;
		}

		/// <summary>
		/// data.ResultItemData is treated as the item after enchanting, so the before level is
		/// derived from it rather than passed in; the caller does not need to call anything else
		/// first.
		/// </summary>
		public void SetData( List<byte> resultList, List<JewelEnchantResultInfo> JewelEnchantResultInfoList, WigJewelleryEnchant.JewelEnchatData data )
		{
			if( this._initialized == false )
			{
				_Init();
			}

			gameObject.SetActive( true );
			// Registers this popup for escape-key handling; _Close releases the registration, so
			// each open must be paired with a close.
			_escapeInfo	= World.Instance.EscapeManager.AddListner( this, 0 );

			// 강화 아이템 설정
			PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item( data.ResultItemData.PParamID );
			_enchantItemSlot.SetInfo( data.ResultItemData.ItemIdx, (int)data.ResultItemData.SubGrade, itemData, 0, (int)data.ResultItemData.EnchantLevel, (int)data.ResultItemData.ExtraLevel, false, false );
			_enchantItemSlot.SetLock( false );
			string itemNameText = StringTable.GetString( 14, 0, data.ResultItemData.PParamID );
			_lblItemName.text = itemNameText;

			// 강화 아이템 슬롯 효과
			_fxEnchantSlotBack.SetActive( true );
			
			// Exactly one result uses the single layout; any other count, including an empty list,
			// uses the multi layout with the attempt list.
			if( resultList.Count == 1 ) // 단일 강화인 경우
			{
				_objJewelEnchantResultInfo.transform.SetLocalPositionX( _RESULT_INFO_SINGLE_POSX );
				_wigJewelEnchantResultList.gameObject.SetActive( false );

				if( resultList[0] == (byte)JewelleryEnchantResult.Success ) // 강화 성공
				{
					_lblEnchantResult.text = StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_SUCCESS );
					_lblEnchantResult.color = Utility.hexToColor( "41B98F" );
					_lblWarning.gameObject.SetActive( false );

					// A single success raised the level by one: for example, EnchantLevel 5 shows
					// 4 → 5.
					int beforeLevel = data.ResultItemData.EnchantLevel - 1; 
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( true, itemData, beforeLevel, afterLevel );

				}
				else if( resultList[0] == (byte)JewelleryEnchantResult.Failure ) // 강화 실패
				{
					_lblEnchantResult.text =  StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_FAIL );
					_lblEnchantResult.color = Utility.hexToColor( "FE5D5D" );
					_lblWarning.gameObject.SetActive( false );

					// On failure the level is unchanged, so before and after are equal and only
					// the current stats are shown.
					int beforeLevel = data.ResultItemData.EnchantLevel;
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( false, itemData, beforeLevel, afterLevel );

				}else if( resultList[0] == (byte)JewelleryEnchantResult.FailureAndDeath) // 강화 실패, 아이템 파괴
				{
					_lblEnchantResult.text =  StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_BIG_FAIL );
					_lblEnchantResult.color = Utility.hexToColor( "FE5D5D" );

					// The warning label is shown only for the destroyed-item outcomes, here and in
					// the multi-attempt IsBroken branch.
					_lblWarning.gameObject.SetActive( true );

					int beforeLevel = data.ResultItemData.EnchantLevel;
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( false, itemData, beforeLevel, afterLevel );

				} else
				{
					Logger.error( "" );
				}
			}
			else // 다수 강화인 경우
			{
				_objJewelEnchantResultInfo.transform.SetLocalPositionX( _RESULT_INFO_MULTI_POSX );
				_wigJewelEnchantResultList.gameObject.SetActive( true );

				_wigJewelEnchantResultList.SetData( JewelEnchantResultInfoList );

				// A broken item takes priority over any successes in the batch. The success count
				// is checked only when nothing was destroyed.
				if( data.IsBroken == true )
				{
					_lblEnchantResult.text = StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_BIG_FAIL );
					_lblEnchantResult.color = Utility.hexToColor( "FE5D5D" );
					
					_lblWarning.gameObject.SetActive( true );
					
					int beforeLevel = data.ResultItemData.EnchantLevel;
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( false, itemData, beforeLevel, afterLevel );
				}
				else if( data.successCount > 0 )
				{
					// 강화 성공이 몇 회 성공했는지 표시해준다.
					string nameSheet = StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_SUCCESS );
					// Uses inline colour markup around the count. For example, successCount 3
					// shows "+3" followed by the success text in the same colour that the single
					// success branch uses.
					_lblEnchantResult.text = string.Format( "+[41b98f]{0} {1}[-]", data.successCount, nameSheet );
					_lblEnchantResult.color = Utility.hexToColor( "41B98F" );
					
					_lblWarning.gameObject.SetActive( false );
					
					// Levels gained across the batch are subtracted: EnchantLevel 7 with
					// successCount 3 shows 4 → 7.
					int beforeLevel = data.ResultItemData.EnchantLevel - data.successCount;
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( true, itemData, beforeLevel, afterLevel );
				}
				else
				{
					_lblEnchantResult.text = StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_FAIL );
					_lblEnchantResult.color = Utility.hexToColor( "FE5D5D" );
					
					_lblWarning.gameObject.SetActive( false );
					
					int beforeLevel = data.ResultItemData.EnchantLevel;
					int afterLevel = data.ResultItemData.EnchantLevel;
					_SetStatInfo( false, itemData, beforeLevel, afterLevel );
				}
			}

			// Re-lays out the table after labels and rows were shown or hidden above.
			_tableResult.Reposition();
		}

		/// <summary>
		/// Fills the stat rows for one before/after level pair. Success shows both columns and the
		/// arrow. Failure shows only the before column, with the per-row X icons. A jewellery stat
		/// row must exist for the item's ID at each level looked up.
		/// </summary>
		private void _SetStatInfo( bool bSuccess, PParamData_One.Data_Item itemData, int enchantLvBefore, int enchantLvAfter )
		{
			if( bSuccess ) // 강화 성공이면
			{
				// X 아이콘 숨기기
				_spriteNone_1.gameObject.SetActive( false );
				_spriteNone_2.gameObject.SetActive( false );

				// 강화 전후 항목 활성화
				_lblEnchantAfterStatValue_1.gameObject.SetActive( true );
				_lblEnchantAfterStatValue_2.gameObject.SetActive( true );
				_lblEnchantLevel.gameObject.SetActive( true );
				_lblEnchantBeforeLevelValue.gameObject.SetActive( true );
				_lblEnchantAfterLevelValue.gameObject.SetActive( true );

				// 스프라이트 화살표 활성화
				_spriteToIcon.gameObject.SetActive( true );

				// 강화 전후 스탯 스탯값이 표시되도록 변경
				PParamData_One.Data_JewelleryStat jewelStatBefore = PParam.FindData<int, PParamData_One.Data_JewelleryStat>( PParam.Instance.GetAllData_JewelleryStat(), v => v.JewelleryID == itemData.ID && v.JewelleryLevel == enchantLvBefore );

				_lblEnchantBeforeLevelValue.text = enchantLvBefore.ToString();
				// A zero or negative option value leaves its label empty, so that row shows no
				// number.
				_lblEnchantBeforeStatValue_1.text = ( jewelStatBefore.Option1_Value > 0 )? jewelStatBefore.Option1_Value.ToString() : string.Empty;
				_lblEnchantBeforeStatValue_2.text = ( jewelStatBefore.Option2_Value > 0 )? jewelStatBefore.Option2_Value.ToString() : string.Empty;

				PParamData_One.Data_JewelleryStat jewelStatAfter = PParam.FindData<int, PParamData_One.Data_JewelleryStat>( PParam.Instance.GetAllData_JewelleryStat(), v => v.JewelleryID == itemData.ID && v.JewelleryLevel == enchantLvAfter );

				_lblEnchantAfterLevelValue.text   = enchantLvAfter.ToString();
				_lblEnchantAfterStatValue_1.text  = ( jewelStatAfter.Option1_Value > 0 ) ? jewelStatAfter.Option1_Value.ToString() : string.Empty;
				_lblEnchantAfterStatValue_2.text  = ( jewelStatAfter.Option2_Value > 0 ) ? jewelStatAfter.Option2_Value.ToString() : string.Empty;

				// When a second option first appears at the new level, the before value is shown
				// as "0", so the row reads 0 → value instead of blank → value.
				if( jewelStatAfter.Option2_Value > 0 && _lblEnchantBeforeStatValue_2.text.Equals( string.Empty ) )
				{
					_lblEnchantBeforeStatValue_2.text = "0";
				}

				_lblEnchantLevel.text = StringTable.GetString( _ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_LEVEL );

				// Stat names come from the after-level row, so an option gained at the new level
				// is named. A missing stat entry gives an empty name.
				PParamData_One.Data_StatInfo enchantStat_1			= PParam.Instance.GetData_StatInfo( jewelStatAfter.Option1 );
				string enchantStat_1Text = ( enchantStat_1 != null ) ? StringTable.GetString( enchantStat_1.Name ) : string.Empty;
				_lblEnchantStat_1.text = enchantStat_1Text;

				PParamData_One.Data_StatInfo enchantStat_2			= PParam.Instance.GetData_StatInfo( jewelStatAfter.Option2 );
				string enchantStat_2Text = ( enchantStat_2 != null ) ? StringTable.GetString( enchantStat_2.Name ) : string.Empty;
				_lblEnchantStat_2.text = enchantStat_2Text;

				_fxEnchantResultSuccessBack.SetActive(true);
			}
			else
			{
				// X 아이콘 보이기
				_spriteNone_1.gameObject.SetActive( true );
				_spriteNone_2.gameObject.SetActive( true );

				// 강화 전후 항목 숨기기
				_lblEnchantAfterStatValue_1.gameObject.SetActive( false );
				_lblEnchantAfterStatValue_2.gameObject.SetActive( false );
				_lblEnchantLevel.gameObject.SetActive( false );
				_lblEnchantBeforeLevelValue.gameObject.SetActive( false );
				_lblEnchantAfterLevelValue.gameObject.SetActive( false );

				// 스프라이트 화살표 숨기기
				_spriteToIcon.gameObject.SetActive( false );

				// 강화 전 스탯과, 0 표시 변경
				PParamData_One.Data_JewelleryStat jewelStat = PParam.FindData<int, PParamData_One.Data_JewelleryStat>( PParam.Instance.GetAllData_JewelleryStat(), v => v.JewelleryID == itemData.ID && v.JewelleryLevel == enchantLvBefore );

				// The X icon stays active in the failure layout but is hidden by alpha 0 when its
				// row has no positive value, so it appears only beside rows that have a stat.
				if( jewelStat.Option1_Value > 0 )
				{
					_lblEnchantBeforeStatValue_1.text = jewelStat.Option1_Value.ToString();
					_spriteNone_1.alpha = 1f;
				}
				else
				{
					_lblEnchantBeforeStatValue_1.text = string.Empty;
					_spriteNone_1.alpha = 0f;
				}

				if( jewelStat.Option2_Value > 0 )
				{
					_lblEnchantBeforeStatValue_2.text = jewelStat.Option2_Value.ToString();
					_spriteNone_2.alpha = 1f;
				}
				else
				{
					_lblEnchantBeforeStatValue_2.text = string.Empty;
					_spriteNone_2.alpha = 0f;
				}

				// In failure the level did not change, so names come from the same row as the
				// values.
				PParamData_One.Data_StatInfo enchantStat_1= PParam.Instance.GetData_StatInfo( jewelStat.Option1 );
				string enchantStat_1Text = ( enchantStat_1 != null ) ? StringTable.GetString( enchantStat_1.Name ) : string.Empty;
				_lblEnchantStat_1.text = enchantStat_1Text;

				PParamData_One.Data_StatInfo enchantStat_2= PParam.Instance.GetData_StatInfo( jewelStat.Option2 );
				string enchantStat_2Text = ( enchantStat_2 != null ) ? StringTable.GetString( enchantStat_2.Name ) : string.Empty;
				_lblEnchantStat_2.text = enchantStat_2Text;
			}
		}

		#region IEscapeKeyListener implementation
		/// <summary>
		/// Escape-key callback; it behaves the same as pressing OK.
		/// </summary>
		public void OnTouchEscapeKey()
		{
			_Close();
		}
		#endregion

		/// <summary>
		/// Hides the popup and both effects, so the next SetData starts with the success effect
		/// off. It then releases the escape registration.
		/// </summary>
		private void _Close()
		{
			gameObject.SetActive( false );
			// The effects are created in _Init, so these checks cover a close before
			// initialization.
			if( _fxEnchantResultSuccessBack != null ) _fxEnchantResultSuccessBack.SetActive(false);
			if( _fxEnchantSlotBack != null ) _fxEnchantSlotBack.SetActive(false);
			if( _escapeInfo != null )
				_escapeInfo.Release();
		}
	}
}
