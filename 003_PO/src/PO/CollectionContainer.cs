/*
 * Keeps the account's collection state: it indexes the static collection table from PParam by
 * group and by type, sums the stat bonuses those collections grant, and tracks which collections
 * the server reports as registered or completed. Init builds the group and type indexes and the
 * table-wide stat totals. Input_Data_Collections_Current stores the server list, and
 * Build_Collection_HaveItems snapshots usable inventory items and talismans.
 * Build_Completed_Collection_Stat recomputes completed-stat sums from the stored server list, and
 * IsChildCompletePossible reads the item snapshot. The remaining checks, counts and diamond costs
 * combine table rows with the current server list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static PParam3.PParamData_One;
using Shared;
using PO.UI;

namespace PO
{
	public class CollectionContainer
	{

		/// <summary>
		/// Server-reported collection entries (index, count, complete).
		/// Input_Data_Collections_Current replaces this reference with the caller's list rather
		/// than copying it.
		/// </summary>
		List<Shared.Collection> _list_db_collection_current = new List<Shared.Collection>();
		/// <summary>
		/// Separate server list kept by UpdatePrvCollection, which copies entries into this same
		/// list instance.
		/// </summary>
		List<Shared.Collection> _list_db_collection_for_stat_calc = new List<Shared.Collection>();
		/// <summary>
		/// Snapshot of owned items usable for registration, rebuilt by Build_Collection_HaveItems
		/// and read by IsChildCompletePossible.
		/// </summary>
		List<PO.UI.ItemCollectionCellData> _list_collection_haveitem = new List<PO.UI.ItemCollectionCellData>();

		/// <summary>
		/// Only overwritten by a positive value, so it keeps the last known time until a new one
		/// arrives.
		/// </summary>
		int _NextUpdateUnixTime;

		/// <summary>
		/// Group index to every table row in that group, main and children alike; filled once by
		/// Init.
		/// </summary>
		Dictionary<int, List<Data_CollectionInfo>> _dic_group_collection_list = new Dictionary<int, List<Data_CollectionInfo>>();
		/// <summary>
		/// Collection type to the rows of that type, excluding rows with GroupType 0.
		/// </summary>
		Dictionary<int, List<Data_CollectionInfo>> _dic_collectiontype_list = new Dictionary<int, List<Data_CollectionInfo>>();

		public Dictionary<int, List<Data_CollectionInfo>> Dic_Group_Collection_List { get { return _dic_group_collection_list; } }
		public Dictionary<int, List<Data_CollectionInfo>> Dic_Collectiontype_List { get { return _dic_collectiontype_list; } }

		//DB에 기록되는 회차마다 갱신되기 때문에 Container 안에서 관리.
		Dictionary<_ID_StatInfo, int> _dic_completed_collection_stat = new Dictionary<_ID_StatInfo, int>();
		public Dictionary<_ID_StatInfo, int> Dic_Completed_Collection_Stat { get { return _dic_completed_collection_stat; } }

		//PParam에 있는 데이터를 _ID_StatInfo별로 모아놓은 상태. 그대로 쓰면 안되고 Utility.GetAccountStatValueByCondition을 통해 가져와야한다.
		Dictionary<_ID_StatInfo, int> _dic_total_collection_stat = new Dictionary<_ID_StatInfo, int>();
		public Dictionary<_ID_StatInfo, int> Dic_Total_Collection_Stat { get { return _dic_total_collection_stat; } }

		//CollectionType에 따른 합계 패시브 능력치.

		//DB에 기록되는 회차마다 갱신되기 때문에 Container 안에서 관리.
		Dictionary<_ID_StatInfo, int> _dic_material_completed_collection_stat = new Dictionary<_ID_StatInfo, int>();
		/// <summary>
		/// Per-type splits of the completed and total stat sums, filled in the same pass as the
		/// overall dictionaries and returned by the two getters below.
		/// </summary>
		Dictionary<_ID_StatInfo, int> _dic_material_total_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_equip_completed_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_equip_total_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_adventure_completed_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_adventure_total_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_shortterm_completed_collection_stat = new Dictionary<_ID_StatInfo, int>();
		Dictionary<_ID_StatInfo, int> _dic_shortterm_total_collection_stat = new Dictionary<_ID_StatInfo, int>();

		/// <summary>
		/// Returns the live per-type totals dictionary, so callers see it change after
		/// _Build_Total_Collection_Stat refills it; any type not matched by these branches gets
		/// null, and an integer value of 0 selects the equip dictionary.
		/// </summary>
		public Dictionary<_ID_StatInfo, int> GetTotaCollectionDic(CollectionType collection_type)
		{
			if (collection_type == CollectionType.CollectionType_Material) return _dic_material_total_collection_stat;
			else if ((int)collection_type == 0) return _dic_equip_total_collection_stat;
			else if (collection_type == CollectionType.CollectionType_Adventure) return _dic_adventure_total_collection_stat;
			else if (collection_type == CollectionType.CollectionType_ShortTerm) return _dic_shortterm_total_collection_stat;
			return null;
		}
		/// <summary>
		/// Same mapping as GetTotaCollectionDic but for the completed sums, which
		/// Build_Completed_Collection_Stat clears and refills in place.
		/// </summary>
		public Dictionary<_ID_StatInfo, int> GetCompletedCollectionDic(CollectionType collection_type)
		{
			if (collection_type == CollectionType.CollectionType_Material) return _dic_material_completed_collection_stat;
			else if ((int)collection_type == 0) return _dic_equip_completed_collection_stat;
			else if (collection_type == CollectionType.CollectionType_Adventure) return _dic_adventure_completed_collection_stat;
			else if (collection_type == CollectionType.CollectionType_ShortTerm) return _dic_shortterm_completed_collection_stat;
			return null;
		}

		// Container init시 실행.
		public void Init()
		{
			// Both builders use Dictionary.Add on dictionaries they never clear, so a second Init
			// would throw on the first repeated key; Init is meant to run once.
			_Build_Group_Collection();
			_Build_Type_Collection();
			_Build_Total_Collection_Stat();
		}

		void _Build_Group_Collection()
		{
			Dictionary<int, Data_CollectionInfo> alldata_collection = PParam.Instance.GetAllData_CollectionInfo();
			// One list per distinct GroupIndex in the table; the selector yields null for rows
			// outside the current group.
			foreach (int group_index in alldata_collection.DistinctFieldSelector(t => t.Value.GroupIndex))
			{
				// Copies the loop variable into a local before the lambda captures it.
				var group_index_info = group_index;
				var lstgroup = alldata_collection.ListSelector(t => (t.Value.GroupIndex == group_index_info) ? t.Value : null);
				_dic_group_collection_list.Add(group_index_info, lstgroup);
			}
		}

		void _Build_Type_Collection()
		{
			Dictionary<int, Data_CollectionInfo> alldata_collection = PParam.Instance.GetAllData_CollectionInfo();
			foreach (int collection_type in alldata_collection.DistinctFieldSelector(t => t.Value.CollectionType))
			{
				var collection_type_info = collection_type;
				List<Data_CollectionInfo> lsttypecollection = alldata_collection.ListSelector(
					t =>
					{
						// Rows with GroupType 0 are left out of every type list, so these lists
						// hold only non-zero group types.
						if (t.Value.GroupType == 0) return null;

						return (t.Value.CollectionType == collection_type_info) ? t.Value : null;
					}
				);
				_dic_collectiontype_list.Add(collection_type_info, lsttypecollection);
			}
		}


		//컬렉션 종류 별 패시브 능력치 합계
		void _Build_Total_Collection_Stat()
		{
			//모두 클리어.
			_dic_total_collection_stat.Clear();

			_dic_material_total_collection_stat.Clear();
			_dic_equip_total_collection_stat.Clear();
			_dic_adventure_total_collection_stat.Clear();
			_dic_shortterm_total_collection_stat.Clear();

			Dictionary<int, Data_CollectionInfo> dic_pparam = PParam.Instance.GetAllData_CollectionInfo();
			// Sums StatValue per StatID across the whole table. Example: two rows with StatID 5,
			// values 10 (Material) and 20 (Adventure), give total[5]=30, material[5]=10,
			// adventure[5]=20.
			foreach (var info in dic_pparam.Values)
			{
				//StatID가 존재 할 때만
				if (info.StatID != 0)
				{
					// Rows with StatID 0 grant no stat and are skipped entirely.
					_ID_StatInfo st = (_ID_StatInfo)info.StatID;
					CollectionType collection_type = (CollectionType)info.CollectionType;
					if (_dic_total_collection_stat.ContainsKey(st) == false)
					{
						_dic_total_collection_stat.Add(st, info.StatValue);
					}
					else
						_dic_total_collection_stat[st] += info.StatValue;

					//CollectionType에 따른 _ID_StatInfo Data 모으기
					Dictionary<_ID_StatInfo, int> dic_collecionddata = null;
					switch (collection_type)
					{
						case CollectionType.CollectionType_Material:
							dic_collecionddata = _dic_material_total_collection_stat;
							break;
						case CollectionType.CollectionType_Equip:
							dic_collecionddata = _dic_equip_total_collection_stat;
							break;
						case CollectionType.CollectionType_Adventure:
							dic_collecionddata = _dic_adventure_total_collection_stat;
							break;
						case CollectionType.CollectionType_ShortTerm:
							dic_collecionddata = _dic_shortterm_total_collection_stat;
							break;
						// A row with an unlisted type is still added to the overall total above,
						// but the continue below keeps it out of every per-type dictionary.
						default:
							Logger.error("지원하지 않는 CollectionType : {0}", collection_type);
							break;
					}

					if (dic_collecionddata == null)
						continue;

					if (dic_collecionddata.ContainsKey(st) == false)
					{
						dic_collecionddata.Add(st, info.StatValue);
					}
					else
						dic_collecionddata[st] += info.StatValue;
				}
			}
		}

		//완료 컬렉션 기록
		public void Build_Completed_Collection_Stat()
		{
			// Everything is cleared first, so the result always reflects only the list currently
			// stored, not earlier calls; call it after Input_Data_Collections_Current to pick up a
			// new list.
			_dic_completed_collection_stat.Clear();

			_dic_material_completed_collection_stat.Clear();
			_dic_equip_completed_collection_stat.Clear();
			_dic_adventure_completed_collection_stat.Clear();
			_dic_shortterm_completed_collection_stat.Clear();

			// Every entry in the current list contributes, whether or not its complete flag is
			// set; entries whose index has no table row or whose StatID is 0 are skipped.
			foreach (var v in _list_db_collection_current)
			{
				int index = v.index;
				var colln_info = PParam.Instance.GetData_CollectionInfo(index);
				if (colln_info != null && colln_info.StatID != 0)
				{
					_ID_StatInfo st = (_ID_StatInfo)colln_info.StatID;
					CollectionType collection_type = (CollectionType)colln_info.CollectionType;
					if (_dic_completed_collection_stat.ContainsKey(st) == false)
					{
						_dic_completed_collection_stat.Add(st, colln_info.StatValue);
					}
					else
						_dic_completed_collection_stat[st] += colln_info.StatValue;

					//CollectionType에 따른 _ID_StatInfo Data 모으기
					Dictionary<_ID_StatInfo, int> dic_collecionddata = null;
					switch (collection_type)
					{
						case CollectionType.CollectionType_Material:
							dic_collecionddata = _dic_material_completed_collection_stat;
							break;
						case CollectionType.CollectionType_Equip:
							dic_collecionddata = _dic_equip_completed_collection_stat;
							break;
						case CollectionType.CollectionType_Adventure:
							dic_collecionddata = _dic_adventure_completed_collection_stat;
							break;
						case CollectionType.CollectionType_ShortTerm:
							dic_collecionddata = _dic_shortterm_completed_collection_stat;
							break;
						// As in the total-stat build, an unlisted type counts toward the overall
						// sum only.
						default:
							Logger.error("지원하지 않는 CollectionType : {0}", collection_type);
							break;
					}

					if (dic_collecionddata == null)
						continue;

					if (dic_collecionddata.ContainsKey(st) == false)
					{
						dic_collecionddata.Add(st, colln_info.StatValue);
					}
					else
						dic_collecionddata[st] += colln_info.StatValue;
				}
			}
		}

		public void Input_Data_Collections_Current(List<Shared.Collection> collection_list, int NextUpdateUnixTime = -1)
		{
			// Stores the caller's list reference, so later changes the caller makes to that list
			// show up here too.
			_list_db_collection_current = collection_list;

			// The default of -1, or 0, leaves the previous update time in place.
			if (NextUpdateUnixTime > 0)
				_NextUpdateUnixTime = NextUpdateUnixTime;
		}

		/// <summary>
		/// 서버로부터 받은 List를 저장한다.
		/// </summary>
		/// <param name="list_collection"></param>
		public void UpdatePrvCollection(List<Shared.Collection> list_collection)
		{
			// Clears and refills the existing list, so references already handed out by
			// GetDBPrvCollectionList see the new contents.
			_list_db_collection_for_stat_calc.Clear();
			_list_db_collection_for_stat_calc.AddRange(list_collection);
		}

		/// <summary>
		/// 가지고있는 아이템들을 collection container 내의 리스트에 집어 넣습니다.
		/// </summary>
		public void Build_Collection_HaveItems()
		{
			_list_collection_haveitem.Clear();

			List<Item> list_items = Singleton<Account>.Instance.ItemContainer.GetHaveItemList();
			foreach (var item in list_items)
			{
				//장착중이거나 잠긴아이템은 들어가지 않음.
				if (item.IsLock || item.IsEquipped()) continue;

				ItemCollectionCellData instance = new ItemCollectionCellData();
				instance.refItemIdx = item.Idx;
				instance.pParamID = (_ID_Item)item.PParamID;
				instance.have_count = item.ItemStack;
				// The Demand_* fields are filled with the item's own enchant, break and extra
				// levels, which IsChildCompletePossible compares against a row's required levels.
				instance.Demand_ItemEnchant = item.EnchantLV;
				instance.Demand_ItemBreak = item.BreakLimitCount;
				instance.Demand_ItemPlusEnchant = item.ExtraLevel;
				_list_collection_haveitem.Add(instance);
			}

			var talismanList = Singleton<Account>.Instance.TalismanContainer.GetInvenList();
			// Talismans are added without a lock or equip filter, and only their enchant level is
			// copied; break and plus-enchant values are not set.
			foreach (var talisman in talismanList)
			{
				ItemCollectionCellData instance = new ItemCollectionCellData();
				instance.refItemIdx = talisman.ItemIdx;
				instance.pParamID = (_ID_Item)talisman.PParamID;
				instance.have_count = talisman.StackCount;
				instance.Demand_ItemEnchant = talisman.EnchantLevel;
				_list_collection_haveitem.Add(instance);
			}
		}

		public List<ItemCollectionCellData> GetCollectionHaveItemList()
		{
			return _list_collection_haveitem;
		}

		public List<Shared.Collection> GetDBCollectionList()
		{
			return _list_db_collection_current;
		}

		public List<Shared.Collection> GetDBPrvCollectionList()
		{
			return _list_db_collection_for_stat_calc;
		}

		public void ClearPrvCollectionList()
		{
			_list_db_collection_for_stat_calc.Clear();
		}

		/// <summary>
		/// Answers whether one single or sub row can be registered now: always true in sandbox,
		/// false for GroupType 0 or an already complete row, otherwise true if a usable item or
		/// talisman meets the row's requirements.
		/// </summary>
		public bool IsSingleOrSubCollectionRegisterPossible(Data_CollectionInfo data_collection_info)
		{
			if (Main.IsSandbox)
				return true;

			if (data_collection_info.GroupType == 0)
				return false;
			//이미 _Completed_List이면, 레벨업 못함
			if (IsSingleOrSubComplete(data_collection_info.Index))
				return false;
			//아직 _Completed_List가 아니면, 강화, 돌파, 초월 조건 충족되면 가능.
			bool bIsItemOK = Singleton<Account>.Instance.ItemContainer.GetHaveItemList().Exists(t =>
			{
				// Reads the item container directly rather than the snapshot, applying the same
				// lock and equip exclusion.
				if (t.IsLock || t.IsEquipped()) return false;

				//서브일 경우 아이템3개 + 강화 합쳐서 체크
				if (data_collection_info.SubCategoryType == 0
					|| data_collection_info.SubCategoryType == 1
					|| data_collection_info.SubCategoryType == 2)
				{
					bool check_get_item = false;
					if (t.PParamID == data_collection_info.Demand_ItemID
						|| t.PParamID == data_collection_info.Demand_ItemID_02
						|| t.PParamID == data_collection_info.Demand_ItemID_03)
					{
						check_get_item = true;
					}

					bool bIsEnchantOK = check_get_item &&
										t.EnchantLV >= data_collection_info.Demand_ItemEnchant &&
										t.BreakLimitCount >= data_collection_info.Demand_ItemBreak &&
										t.ExtraLevel >= data_collection_info.Demand_ItemPlusEnchant;

					if (bIsEnchantOK)
						return true;
				}
				//그 외에는 단일 비교.
				else
				{
					//가지고 있는 아이템과 조건 일치하면.
					if (t.PParamID == data_collection_info.Demand_ItemID)
						return true;
				}

				return false;
			});

			//도깨비 장터용 장신구 가져옴
			if (bIsItemOK == false)
			{
				// Fallback when no regular item qualifies: a talisman matching Demand_ItemID only,
				// checked against the enchant requirement alone.
				Shared.TalismanData talisman = Singleton<Account>.Instance.TalismanContainer.GetHaveTalismanByPParamID(data_collection_info.Demand_ItemID);
				if (talisman != null)
				{
					if (talisman.EnchantLevel >= data_collection_info.Demand_ItemEnchant)
						bIsItemOK = true;
				}
			}
			return bIsItemOK;
		}

		public bool IsSingleOrSubComplete(int index)
		{
			// Uses the first entry with this index; a row absent from the server list counts as
			// not complete.
			Shared.Collection find_collection = _list_db_collection_current.Find(t =>
			{
				if (t.index == index)
					return true;
				return false;
			});
			if (find_collection == null)
				return false;

			return find_collection.complete;
		}

		public bool IsChildCompletePossible(int groupIndex)
		{
			if (Main.IsSandbox)
				return true;

			//컬렉션이 가진 아이템 리스트 build해서 담아놓기.
			List<ItemCollectionCellData> list_have_item = Singleton<Account>.Instance.CollectionContainer.GetCollectionHaveItemList();

			// Children are rows of the group with GroupType 1; main rows are not considered here.
			List<Data_CollectionInfo> list_child = PParam.Instance.GetAllData_CollectionInfo().ListSelector((t) =>
			{
				if (t.Value.GroupIndex == groupIndex && t.Value.GroupType == 1)
					return t.Value;
				return null;
			});

			//"단일" or "서브" 중 하나라도 레벨업이 가능할 때 종합 완료 가능.
			return list_child.Exists(lg =>
			{
				// A child qualifies when some owned item matches any of its three IDs, meets all
				// three level requirements and the child is not yet complete; the sub-category
				// split used in IsSingleOrSubCollectionRegisterPossible is not applied here.
				return list_have_item.Exists(lhi =>
				{
					bool check_have_item = false;
					if ((int)lhi.pParamID == lg.Demand_ItemID
						|| (int)lhi.pParamID == lg.Demand_ItemID_02
						|| (int)lhi.pParamID == lg.Demand_ItemID_03)
					{
						check_have_item = true;
					}

					bool bIsRegisterPossible = check_have_item &&
												lhi.Demand_ItemEnchant >= lg.Demand_ItemEnchant &&
												lhi.Demand_ItemBreak >= lg.Demand_ItemBreak &&
												lhi.Demand_ItemPlusEnchant >= lg.Demand_ItemPlusEnchant &&
												IsSingleOrSubComplete(lg.Index) == false;
					return bIsRegisterPossible;
				});
			});
		}

		public bool IsAllComplete(int index)
		{
			Data_CollectionInfo data_collection_info = PParam.Instance.GetData_CollectionInfo(index);
			int group_index = data_collection_info.GroupIndex;

			// The dictionary indexer throws if the group was never built, so Init must have run
			// before this.
			List<Data_CollectionInfo> group_list = _dic_group_collection_list[group_index];

			bool go_all = true;
			// True only when every row of the group, main included, has a complete server entry;
			// one missing or incomplete row stops the loop with false.
			foreach (Data_CollectionInfo one_data in group_list)
			{
				if (_list_db_collection_current.Exists(t => t.index == one_data.Index && t.complete) == false)
				{
					go_all = false;
					break;
				}
			}
			return go_all;
		}

		public int GetChildCompleteCount(int index)
		{
			Data_CollectionInfo data_collection_info = PParam.Instance.GetData_CollectionInfo(index);
			int group_index = data_collection_info.GroupIndex;

			List<Data_CollectionInfo> group_list = _dic_group_collection_list[group_index];

			int complete_count = 0;
			foreach (Data_CollectionInfo one_data in group_list)
			{
				// Counts rows that have any server entry at all, without looking at the complete
				// flag.
				if (_list_db_collection_current.Exists(t => t.index == one_data.Index))
					complete_count += 1;
			}

			return complete_count;
		}

		public int GetRegisterdCount(int index)
		{
			int count = 0;
			foreach (var one in _list_db_collection_current)
			{
				// Takes the count from the first entry with this index and returns 0 when there is
				// none.
				if (one.index == index)
				{
					count = one.count;
					break;
				}
			}
			return count;
		}

		public Data_CollectionInfo GetMainItemByGroupIndex(int group_index)
		{
			// The main row of a group is the one with GroupType 0 or 2.
			return PParam.FindData(PParam.Instance.GetAllData_CollectionInfo(), (Data_CollectionInfo t) =>
				{
					if (t.GroupIndex != group_index)
						return false;
					if (t.GroupType == 0 || t.GroupType == 2)
					{
						return true;
					}

					return false;
				});
		}

		public int GetMainItemDiaDemand(int group_index)
		{
			List<Data_CollectionInfo> lst_collection_info = _dic_group_collection_list[group_index];
			int total_demand_dia = 0;
			foreach (Data_CollectionInfo one_data in lst_collection_info)
			{
				// Main rows are skipped, so the group cost is the sum of its other rows' remaining
				// costs.
				if (one_data.GroupType == 0)
					continue;
				total_demand_dia += GetSubDiaDemand(one_data.Index);
			}

			return total_demand_dia;
		}

		public int GetSubDiaDemand(int index)
		{
			Data_CollectionInfo data_collection_info = PParam.Instance.GetData_CollectionInfo(index);
			int registerd_count = GetRegisterdCount(index);
			int demand_count = data_collection_info.DemandValue;
			// Cost scales with the unregistered share. Example: DiaValue 100, 3 of 10 registered
			// gives 100 × 0.7 = 70; DiaValue 5, 9 of 10 registered gives 0.5, which the next check
			// raises to 1 so a nearly finished row is never free.
			float dia_demand = (float)data_collection_info.DiaValue * (1f - (float)registerd_count / (float)demand_count);
			if(dia_demand > 0 && dia_demand < 1f)
				return 1;
			// Values of 1 or more are truncated, e.g. 70.8 becomes 70.
			return (int)dia_demand;
		}

		public int GetTotalChildItemCountByGroupIndex(int group_index)
		{
			// Counts every row in the group, including the main row.
			var child_data_list = PParam.Instance.GetAllData_CollectionInfo().ListSelector((t) =>
			{
				if (t.Value.GroupIndex == group_index)
					return t.Value;
				return null;
			});

			if (child_data_list == null)
				return 0;

			return child_data_list.Count;
		}


		public int GetNextUpdateUnixTime()
		{
			return _NextUpdateUnixTime;
		}

		/// <summary>
		/// True as soon as any single or sub row tied to this item ID can be registered; an empty
		/// row list gives false.
		/// </summary>
		public bool IsRegisterPossibleByPParamID(int collection_pparamid)
		{
			string item_name = ItemHelper.GetItemNameByPParamID(collection_pparamid);
			List<Data_CollectionInfo> list_data_collection = ItemHelper.GetCollectionSingleOrSubIndexList(collection_pparamid);

			foreach (var data_collection in list_data_collection)
			{
				if (IsSingleOrSubCollectionRegisterPossible(data_collection))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Shared result list, cleared on every call to GetCollectionProgressInfoByPParamID, so a
		/// list returned earlier is overwritten by the next call and callers should copy it if they
		/// need to keep it.
		/// </summary>
		List<CollectionProgressInfo> list_collection_progress = new List<CollectionProgressInfo>();
		public List<CollectionProgressInfo> GetCollectionProgressInfoByPParamID(int collection_pparamid)
		{
			list_collection_progress.Clear();

			string item_name = ItemHelper.GetItemNameByPParamID(collection_pparamid);
			List<Data_CollectionInfo> list_data_collection = ItemHelper.GetCollectionSingleOrSubIndexList(collection_pparamid);

			foreach (var data_collection in list_data_collection)
			{
				int total_count = data_collection.DemandValue;
				int registerd_count = GetRegisterdCount(data_collection.Index);
				//컬렉션 종류
				string category = ItemHelper.GetStringCollectionTitle(data_collection.CollectionType);
				//컬렉션 서브
				string sub_category = ItemHelper.GetStringCollectionCategory(data_collection.SubCategoryType);
				//강화 / 돌파 / 초진
				string conditions = string.Format("{0} {1} / {2} {3} / {4} {5}",
					data_collection.Demand_ItemEnchant, StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT),
					data_collection.Demand_ItemBreak, StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_BREAKLIMIT),
					data_collection.Demand_ItemPlusEnchant, StringTable.GetString(_ID_TextTable.T_WINDOW_ITEM_CONTENTS_PLUS_ENCHANT));

				// One entry per row tied to the item, pairing the registered count with
				// DemandValue as the total.
				list_collection_progress.Add(new CollectionProgressInfo { PParamData = data_collection, RegisterdCount = registerd_count, TotalCount = total_count, Title = category, Category = sub_category, Condition = conditions });
			}
			return list_collection_progress;
		}
	}
}
