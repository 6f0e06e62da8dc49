/*
 * A result dialog for a collection registration: it shows one item slot and a reward text built
 * from a Data_CollectionInfo row. SetItemSlot creates the slot on first use and fills it again on
 * later calls. SetRewardInfo writes the demanded item's name and builds the reward text in a
 * reused StringBuilder, with one colored line per stat or reward.
 */
using System.Text;
using PO;
using UnityEngine;

namespace PO.UI
{
	public class MessageBoxCollectionRegistResult : MessageBox
	{
		[SerializeField] Transform  _slot;
		[SerializeField] UILabel    _itemName;
		[SerializeField] UILabel    _rewardInfo;

		ItemSlot                    _itemSlot;

		StringBuilder               _string_builder = new System.Text.StringBuilder();

		UnityEngine.GameObject      _fx;

		public void SetItemSlot( PParam3.PParamData_One.Data_Item itemData, int amount )
		{
			if ( _itemSlot == null )
			{
				// Created only once under _slot and reused by later calls.
				_itemSlot = ItemHelper.CreateItemSlot( _slot.transform, 1.0f );
			}

			_itemSlot.SetInfo( itemData, amount, 0, 0, false );
		}

		/// <summary>
		/// 도감 등록 완료 시 획득한 보상 정보 문자열 추가.
		/// </summary>
		/// <param name="data_collection_info"></param>
		public void SetRewardInfo( PParam3.PParamData_One.Data_CollectionInfo data_collection_info )
		{
			// Clears the reused builder so text from an earlier call is not carried over.
			_string_builder.Length = 0;

			var data_item = PParam.Instance.GetData_Item( data_collection_info.Demand_ItemID );
			// The name label shows the demanded item, not the reward.
			_itemName.text = StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_ITEM_NAME, 0, data_item.ID );

			string info = string.Empty;
			
			// 스탯 보상 있을 경우 추가
			if (data_collection_info.StatID != 0)
			{
				// Every StatID goes to the default branch, which puts the stat's name and value on
				// one line.
				switch (data_collection_info.StatID)
				{
					default:
						string stat_name = StringTable.GetString(PParam.Instance.GetData_StatInfo(data_collection_info.StatID).Name);

						// NGUI color markup wraps each line: the color code in brackets opens the
						// color and [-] closes it.
						info = string.Format( "[{0}]{1} {2}[-]", 
						                     Utility.colorToHex( Color.magenta ), 
						                     stat_name, 
						                     data_collection_info.StatValue );

						_string_builder.Append( info );
						_string_builder.Append( System.Environment.NewLine );
						break;
				}
			}
			
			// 보상 타입 1 ( 아이템, 재화(1:골드, 2:다이아) )
			if ( data_collection_info.RewardType1 > 0 )
			{
				// A nonzero param is read as an item id; when it is zero, the line is labelled
				// with the currency of the reward type (1: gold, 2: diamonds).
				if (data_collection_info.RewardParam1 != 0 )
				{
					var data_reward_item = PParam.Instance.GetData_Item( data_collection_info.RewardParam1 );

					info = string.Format( "[{0}]{1} {2}[-]", 
					                     Utility.colorToHex( Color.magenta ), 
					                     StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_ITEM_NAME, 0, data_reward_item.ID ) ,
					                     data_collection_info.RewardValue1 );

					_string_builder.Append( info );
					_string_builder.Append( System.Environment.NewLine );

				}
				else if ( data_collection_info.RewardType1 != 0 )
				{
					// With no item id, type 1 is labeled as gold and any other positive type gets
					// the diamond currency name.
					info = string.Format( "[{0}]{1} {2}[-]", 
					                     Utility.colorToHex( Color.magenta ), 
					                     data_collection_info.RewardType1 == 1 ? StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD ) : Utility.GetCostName( CurrencyType.Dia, 0 ),
					                     data_collection_info.RewardValue1 );

					_string_builder.Append( info );
					_string_builder.Append( System.Environment.NewLine );
				}
			}

			// 보상 타입 2 ( 아이템, 재화(1:골드, 2:다이아) )
			if ( data_collection_info.RewardType2 > 0 )
			{
				// Reward 2 follows the same rules as reward 1.
				if (data_collection_info.RewardParam2 != 0 )
				{
					var data_reward_item = PParam.Instance.GetData_Item( data_collection_info.RewardParam2 );

					info = string.Format( "[{0}]{1} {2}[-]", 
					                     Utility.colorToHex( Color.magenta ), 
					                     StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_ITEM_NAME, 0, data_reward_item.ID ) ,
					                     data_collection_info.RewardValue2 );

					_string_builder.Append( info );
					_string_builder.Append( System.Environment.NewLine );

				}
				else if ( data_collection_info.RewardType2 != 0 )
				{
					info = string.Format( "[{0}]{1} {2}[-]", 
					                     Utility.colorToHex( Color.magenta ), 
					                     data_collection_info.RewardType2 == 1 ? StringTable.GetString( PParam3.PParamData_One._ID_TextTable.T_COMMON_GOLD ) : Utility.GetCostName( CurrencyType.Dia, 0 ),
					                     data_collection_info.RewardValue2 );

					_string_builder.Append( info );
					_string_builder.Append( System.Environment.NewLine );
				}
			}

			// Each line ends with a newline, the last one included; with no stat and no rewards
			// the text is empty.
			_rewardInfo.text = _string_builder.ToString();
		}
	} // class MessageBoxCollectionRegistResult
} // namespace PO.UI
