/*
 * Keeps the client-side talisman collection as two lists, equipped and inventory, together with a
 * snapshot of the equipped list and a separate selection list. Input_Data installs the two main
 * lists, and AddData, RemoveData and ChangeData then edit them by ItemIdx. Each edit of the
 * equipped list is followed by a call to Logic.Talisman.UpdateTalismanStatToMainHero(false).
 * Lookups by ItemIdx check the inventory before the equipped list, and the free-slot count charges
 * both lists against InvenSize. GetSortBySortType reorders both lists in place and settles ties
 * with GetDefaultSortByTalisman.
 */
using System.Collections.Generic;

namespace PO
{
    public class TalismanContainer
    {
        private int _current_equip_size;

        private int _current_inven_size;

        public int EquipSize
        {
            get
            {
                return _current_equip_size;
            }
            set
            {
                _current_equip_size = value;
            }
        }

        /// <summary>
        /// Total capacity. GetRemainInvenSize subtracts both the inventory count and the equipped
        /// count from it, and the setter accepts any value without checks.
        /// </summary>
        public int InvenSize
        {
            get
            {
                return _current_inven_size;
            }
            set
            {
                _current_inven_size = value;
            }
        }

        /// <summary>
        /// 비어있는 인벤토리 칸 수
        /// </summary>
        public int GetRemainInvenSize()
        {
            // Equipped talismans take capacity too. With InvenSize 50, 30 in the inventory and 5
            // equipped, the result is 50 - (30 + 5) = 15. It goes negative when the lists hold
            // more than InvenSize.
            return InvenSize - (GetInvenList().Count + GetEquipList().Count);
        }

        public void Input_Data(List<Shared.TalismanData> list_db_data_equip, List<Shared.TalismanData> list_db_data_inven)
        {
            // The passed lists themselves are kept, not copies, so the caller and this container
            // see each other's later changes. No stat refresh runs here, and the previous-equip
            // snapshot is left as it was.
            _list_db_data_equip = list_db_data_equip;
            _list_db_data_inven = list_db_data_inven;
        }

        /// <summary>
        /// 장비착용목록 리턴하기
        /// </summary>
        public List<Shared.TalismanData> GetEquipList()
        {
            // Returns the live list, so adding to or removing from it directly skips the stat
            // refresh that AddData and RemoveData perform.
            return _list_db_data_equip;
        }

        public List<Shared.TalismanData> GetEquipPrvList()
        {
            // Holds what the last SetEquipPrvList call copied, and is empty before the first call.
            return _list_db_data_equip_prv;
        }

        public void SetEquipPrvList()
        {
            // Copying into a separate list means later edits of the equipped list leave the
            // snapshot alone, though both lists still share the same TalismanData objects.
            _list_db_data_equip_prv.Clear();
            _list_db_data_equip_prv.AddRange(_list_db_data_equip);
        }

        /// <summary>
        /// 아이템보관함목록 리턴하기
        /// </summary>
        public List<Shared.TalismanData> GetInvenList()
        {
            return _list_db_data_inven;
        }

        /// <summary>
        /// 리스트에 아이템 추가하기
        /// </summary>
        public void AddData(Shared.TalismanStorageType storage_type, Shared.TalismanData data)
        {
            // Storage types other than Equip and Inven are dropped silently here, while RemoveData
            // logs them. The stat refresh runs after the Add, so it sees the new talisman.
            if (storage_type == Shared.TalismanStorageType.Equip)
            {
            _list_db_data_equip.Add(data);
                Logic.Talisman.UpdateTalismanStatToMainHero(false);
            }
            else if (storage_type == Shared.TalismanStorageType.Inven)
            {
                _list_db_data_inven.Add(data);
            }
        }

        /// <summary>
        /// 리스트에서 아이템을 제거
        /// </summary>
        public void RemoveData(Shared.TalismanStorageType storage_type, long idx)
        {
            switch (storage_type)
            {
                case Shared.TalismanStorageType.Equip:
                // Matches by ItemIdx. The stat refresh on the next line runs whether or not any
                // entry matched.
                _list_db_data_equip.RemoveOne(t => t.ItemIdx == idx);
                    Logic.Talisman.UpdateTalismanStatToMainHero(false);
                    break;
                case Shared.TalismanStorageType.Inven:
                _list_db_data_inven.RemoveOne(t => t.ItemIdx == idx);
                    break;
                default:
            // Only logs, and both lists stay unchanged.
            Logger.error("TalismanStorageType이 {0}인데, 데이터 제거를 시도했다!", storage_type);
                    break;
            }
        }

        public void ChangeData(Shared.TalismanData talismanData)
        {
            // Both lookups run whatever the storage type is. The old entry is taken out of the list
            // that holds it, so a talisman that moved between lists leaves the other list, and the
            // new data goes into the list named by its StorageType.
            Shared.TalismanData oldTalisman_inven = _list_db_data_inven.Find(x => x.ItemIdx == talismanData.ItemIdx);
            Shared.TalismanData oldTalisman_equip = _list_db_data_equip.Find(x => x.ItemIdx == talismanData.ItemIdx);

            // A StorageType that is neither Equip nor Inven changes nothing, even when an old
            // entry exists.
            if(talismanData.StorageType == Shared.TalismanStorageType.Equip) 
            {
                // Moving from Inven to Equip removes from the inventory with no refresh, then adds
                // with one refresh. Equip to Equip refreshes twice, once in RemoveData and once in
                // AddData. An ItemIdx found in neither list sends the removal to the inventory,
                // where no entry carries it.
                RemoveData(oldTalisman_equip != null ? Shared.TalismanStorageType.Equip : Shared.TalismanStorageType.Inven, talismanData.ItemIdx);
                AddData(Shared.TalismanStorageType.Equip, talismanData);
            }
            else if (talismanData.StorageType == Shared.TalismanStorageType.Inven)
            {
                // Mirror of the Equip case: leaving the equipped list refreshes stats once inside
                // RemoveData, and an inventory-to-inventory update triggers no refresh.
                RemoveData(oldTalisman_inven != null ? Shared.TalismanStorageType.Inven : Shared.TalismanStorageType.Equip, talismanData.ItemIdx);
                AddData(Shared.TalismanStorageType.Inven, talismanData);
            }
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 리턴
        /// </summary>
        public List<Shared.TalismanData> GetSelectTalisman()
        {
            return _listSelectTalisman;
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 추가
        /// </summary>
        public void AddSelectTalisman(Shared.TalismanData talismanData)
        {
            // The Contains check keeps this overload from selecting the same entry twice.
            if (_listSelectTalisman.Contains(talismanData))
                return;

            _listSelectTalisman.Add(talismanData);
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 리스트 추가
        /// </summary>
        public void AddSelectTalisman(List<Shared.TalismanData> talismanDataList)
        {
            // Unlike the single-item overload, this adds without a duplicate check. Entries
            // already selected, or repeated in the input, appear again, and
            // GetSelectTalismanUIDsList then returns their ItemIdx more than once. A null list is
            // ignored.
            if (talismanDataList == null)
                return;

            _listSelectTalisman.AddRange(talismanDataList);
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 제거
        /// </summary>
        public void RemoveSelectTalisman(Shared.TalismanData talismanData)
        {
            // List.Remove drops only the first equal entry and does nothing if none is found.
            _listSelectTalisman.Remove(talismanData);
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 모두 clear
        /// </summary>
        public void ClearSelectTalisman()
        {
            _listSelectTalisman.Clear();
        }

        /// <summary>
        /// 판매하기, 증축하기, 분해하기에 사용하는 선택된 탈리스만 UID List 변환
        /// </summary>
        public List<long> GetSelectTalismanUIDsList()
        {
            // Builds a new list on each call, in selection order, and returns an empty list when
            // nothing is selected.
            List<long> retVal = new List<long>();

            for(int idx = 0; idx < _listSelectTalisman.Count; idx++)
            {
                retVal.Add(_listSelectTalisman[idx].ItemIdx);
            }

            return retVal;
        }

        /// <summary>
        /// Talisman Idx값으로 소유하고 있는 Talisman Data를 반환합니다.
        /// </summary>
        /// <returns>없으면 null 반환</returns>
        public Shared.TalismanData GetTalismanDataByIdx(long talismanIdx)
        {
            Shared.TalismanData inven = null;
            Shared.TalismanData equip = null;

            // Both lists are searched every time. When the same ItemIdx sits in both, the
            // inventory entry wins, and null comes back when neither holds it.
            inven = _list_db_data_inven.Find(v => v.ItemIdx == talismanIdx);
            equip = _list_db_data_equip.Find(v => v.ItemIdx == talismanIdx);

            if (inven != null)
                return inven;

            if (equip != null)
                return equip;

            return null;
        }

        public bool ExistsInvenByPParamID(int pparamID)
        {
            // Only the inventory is searched, so an equipped talisman with this PParamID does not
            // count.
            return _list_db_data_inven.Exists(v => v.PParamID == pparamID);
        }

        public Shared.TalismanData GetHaveTalismanByPParamID(int pparamID)
        {
            // Returns the first inventory match in the current list order, which the last sort
            // decides, or null when there is none.
            return _list_db_data_inven.Find(v => v.PParamID == pparamID);
        }

        public void GetSortBySortType(UI.ItemSortType sortType, bool descending)
        {
            // Despite the name, this sorts both lists in place and returns nothing. order is 1
            // when descending is false and -1 when it is true, and each comparer multiplies its
            // result by it.
            int order = 0;
            if (descending)
                order = -1;
            else
                order = 1;

            // Sort
            switch (sortType)
            {
                // With descending false, a talisman with 3 options against one with 1 gives -1 * 1
                // = -1, so more options come first; descending true reverses that. Ties fall to
                // GetDefaultSortByTalisman, which ignores order.
                case UI.ItemSortType.OptionCount:
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        int countA = a.TalismanOptionDataList.Count;
                        int countB = b.TalismanOptionDataList.Count;

                        if(countA > countB)
                        {
                            return (-1 * order);
                        }
                        else if (countA < countB)
                        {
                            return order;
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });
                    _list_db_data_inven.Sort((a, b) =>
                    {
                        int countA = a.TalismanOptionDataList.Count;
                        int countB = b.TalismanOptionDataList.Count;

                        if (countA > countB)
                        {
                            return (-1 * order);
                        }
                        else if (countA < countB)
                        {
                            return order;
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    break;
                // This case runs the opposite way from OptionCount. With descending false,
                // TalismanLvGroup 2 against 1 gives 1 * 1 = 1, so the lower group comes first.
                case UI.ItemSortType.Grade:
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        byte gradeA = a.TalismanLvGroup;
                        byte gradeB = b.TalismanLvGroup;

                        if (gradeA > gradeB)
                        {
                            return (1 * order);
                        }
                        else if (gradeA < gradeB)
                        {
                            return (-1 * order);
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    _list_db_data_inven.Sort((a, b) =>
                    {
                        byte gradeA = a.TalismanLvGroup;
                        byte gradeB = b.TalismanLvGroup;

                        if (gradeA > gradeB)
                        {
                            return (1 * order);
                        }
                        else if (gradeA < gradeB)
                        {
                            return (-1 * order);
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    break;
                case UI.ItemSortType.Name:
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        // Each comparison looks up both display names through the item table and
                        // StringTable. String.CompareTo is culture-sensitive, and the extra factor
                        // of order * -1 puts "B" before "A" when descending is false: "A" against
                        // "B" gives -1 * 1 * -1 = 1.
                        string aName = StringTable.GetString(
                        (int)PParam._Table_ID.Item,
                        0,
                        PParam.Instance.GetData_Item(a.PParamID).ID);

                        string bName = StringTable.GetString(
                            (int)PParam._Table_ID.Item,
                            0,
                            PParam.Instance.GetData_Item(b.PParamID).ID);

                        if (aName.CompareTo(bName) == 0)
                            return GetDefaultSortByTalisman(a, b);

                        return aName.CompareTo(bName) * order * -1;
                    });

                    _list_db_data_inven.Sort((a, b) =>
                    {
                        string aName = StringTable.GetString(
                        (int)PParam._Table_ID.Item,
                        0,
                        PParam.Instance.GetData_Item(a.PParamID).ID);

                        string bName = StringTable.GetString(
                            (int)PParam._Table_ID.Item,
                            0,
                            PParam.Instance.GetData_Item(b.PParamID).ID);


                        if (aName.CompareTo(bName) == 0)
                            return GetDefaultSortByTalisman(a, b);

                        return aName.CompareTo(bName) * order * -1;
                    });

                    break;
                case UI.ItemSortType.Stat:
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        // ItemHelper recomputes the battle power of both sides on every
                        // comparison. With descending false the higher value comes first.
                        int battlePower1 = ItemHelper.GetBattlePowerByTalisman(a);
                        int battlePower2 = ItemHelper.GetBattlePowerByTalisman(b);

                        if (battlePower1 > battlePower2)
                        {
                            return (-1 * order);
                        }
                        else if (battlePower1 < battlePower2)
                        {
                            return order;    
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    _list_db_data_inven.Sort((a, b) =>
                    {
                        int battlePower1 = ItemHelper.GetBattlePowerByTalisman(a);
                        int battlePower2 = ItemHelper.GetBattlePowerByTalisman(b);
                        if (battlePower1 > battlePower2)
                        {
                            return (-1 * order);
                        }
                        else if (battlePower1 < battlePower2)
                        {
                            return order;
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    break;
                
                case UI.ItemSortType.TalismanSize:
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        // The value is the base table's TalismanWidth times TalismanHeight. With
                        // descending false, a 2 by 3 talisman (6) comes before a 2 by 2 one (4).
                        int valueA = PParam.Instance.GetData_TalismanBase(a.TalismanIndex).TalismanWidth * PParam.Instance.GetData_TalismanBase(a.TalismanIndex).TalismanHeight;
                        int valueB = PParam.Instance.GetData_TalismanBase(b.TalismanIndex).TalismanWidth * PParam.Instance.GetData_TalismanBase(b.TalismanIndex).TalismanHeight;

                        if (valueA > valueB)
                        {
                            return (-1 * order);
                        }
                        else if (valueA < valueB)
                        {
                            return order;
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });

                    _list_db_data_inven.Sort((a, b) =>
                    {
                        int valueA = PParam.Instance.GetData_TalismanBase(a.TalismanIndex).TalismanWidth * PParam.Instance.GetData_TalismanBase(a.TalismanIndex).TalismanHeight;
                        int valueB = PParam.Instance.GetData_TalismanBase(b.TalismanIndex).TalismanWidth * PParam.Instance.GetData_TalismanBase(b.TalismanIndex).TalismanHeight;

                        if (valueA > valueB)
                        {
                            return (-1 * order);
                        }
                        else if (valueA < valueB)
                        {
                            return order;
                        }
                        else
                        {
                            return GetDefaultSortByTalisman(a, b);
                        }
                    });
                    break;

                case UI.ItemSortType.Basic:
                    // The default order applies here whatever descending is.
                    _list_db_data_equip.Sort((a, b) =>
                    {
                        return GetDefaultSortByTalisman(a, b);
                    });

                    _list_db_data_inven.Sort((a, b) =>
                    {
                        return GetDefaultSortByTalisman(a, b);
                    });

                    break;
                // Set and any other type leave both lists untouched.
                case UI.ItemSortType.Set:
                default:
                    break;
            }
        }


        /// <summary>
        /// Orders by higher TalismanLvGroup, then higher EnchantLevel, then more options, then
        /// lower ItemIdx. For two talismans with equal group and enchant level, 4 options against 2
        /// gives -1, so the first one leads.
        /// </summary>
        public int GetDefaultSortByTalisman(Shared.TalismanData a, Shared.TalismanData b)
        {
            if (a.TalismanLvGroup > b.TalismanLvGroup)
            {
                return -1;
            }
            else if (a.TalismanLvGroup < b.TalismanLvGroup)
            {
                return 1;
            }

            if(a.EnchantLevel > b.EnchantLevel)
            {
                return -1;
            }
            else if (a.EnchantLevel < b.EnchantLevel)
            {
                return 1;
            }

            if (a.TalismanOptionDataList.Count > b.TalismanOptionDataList.Count)
            {
                return -1;
            }
            else if (a.TalismanOptionDataList.Count < b.TalismanOptionDataList.Count)
            {
                return 1;
            }

            // Zero comes back only for equal ItemIdx. When ItemIdx values are unique, the order is
            // fully determined even though List.Sort is not stable.
            if (a.ItemIdx < b.ItemIdx)
            {
                return -1;
            }
            else if (a.ItemIdx > b.ItemIdx)
            {
                return 1;
            }

            return 0;
        }

        #region 리스트정보
        // 장비착용목록
        private List<Shared.TalismanData> _list_db_data_equip = new List<Shared.TalismanData>();
        // 아이템보관함목록
        private List<Shared.TalismanData> _list_db_data_inven = new List<Shared.TalismanData>();

        // 이전 장비착용목록(Response 받기전)
        private List<Shared.TalismanData> _list_db_data_equip_prv = new List<Shared.TalismanData>();

        // 판매하기, 분해하기, 증축하기 선택된 탈리스만 리스트
        private List<Shared.TalismanData> _listSelectTalisman = new List<Shared.TalismanData>();
        #endregion

        #region 디버깅(치트키)
        /// <summary>
        /// Builds a detached TalismanData with only ItemIdx and PParamID set; it is not added to
        /// any list.
        /// </summary>
        public Shared.TalismanData Cheat_CreateTalismanData(long idx, PParam3.PParamData_One._ID_Item id)
        {
            return new Shared.TalismanData()
            {
                ItemIdx = idx,
                PParamID = (int)id,
            };
        }
        #endregion
    }
}
