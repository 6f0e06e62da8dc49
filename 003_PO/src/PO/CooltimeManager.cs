/*
 * Tracks the remaining cooldown seconds for each item ID in a dictionary. RefreshCooltime adds or
 * resets entries, and update drains them, with a caller passing each frame's elapsed time. When
 * the refreshed item is an HP item, the same remaining time also goes to the items tied to every
 * skill in that skill's cooldown group, so one use puts the whole group on cooldown. An entry
 * leaves the dictionary once its time reaches zero or when ClearAllCooltime runs. So HasCoolTime
 * means the item is still cooling down, and it should be checked before calling GetCoolTime.
 */
namespace PO {
    using PParam3;
    using System.Collections.Generic;
    using System.Linq;

    public class CooltimeManager : Singleton<CooltimeManager>{
        /// <summary>
        /// Keyed by item data ID. Each key holds its own CoolTimeData instance, which update
        /// changes in place rather than replacing.
        /// </summary>
        Dictionary<int, CoolTimeData> _dic_cooltime = new Dictionary<int, CoolTimeData>();
        /// <summary>
        /// Buffer for the keys that expire during one update pass, kept as a field so each frame
        /// clears and reuses the same list.
        /// </summary>
        List<int> _list_to_delete = new List<int>();
        public CooltimeManager()
        {
        }

        public void RefreshCooltime(PParamData_One._ID_Skill skill_id, int item_pparam_id, float remain_time)
        {
            // Zero or negative times are ignored, so a zero refresh never adds an entry and never
            // clears an existing one.
            if (remain_time <= 0)
            {
                return;
            }

            PParamData_One.Data_Item item_data = PParam.Instance.GetData_Item(item_pparam_id);
            
            // An existing entry gets the new time through UpdateRemainTime, the same call update
            // uses to store its decremented value.
            if (_dic_cooltime.ContainsKey(item_pparam_id) == true)
            {
                _dic_cooltime[item_pparam_id].UpdateRemainTime(remain_time);
            }
            else
            {
                _dic_cooltime.Add(item_pparam_id, new CoolTimeData(remain_time));
            }

            if (_IsHPItem(item_data))
            {
                _RefreshCooltime_By_SkillCooolTimeGroup(skill_id, remain_time);
            }
        }

        /// <summary>
        /// Finds every skill that shares the given skill's CoolTimeGroup, including that skill
        /// itself. For each one it sets or adds a cooldown on the item that FindData returns for
        /// it, and skips skills with no item. The error is logged only when no skill in the group
        /// had any item.
        /// </summary>
        void _RefreshCooltime_By_SkillCooolTimeGroup(PParamData_One._ID_Skill skill_id, float remain_time)
        {
            PParamData_One.Data_Skill skill_data = PParam.Instance.GetData_Skill((int)skill_id);
            List<PParamData_One.Data_Skill> list_having_samecoolgroup = PParam.FindDataList(PParam.Instance.GetAllData_Skill(), it => it.CoolTimeGroup == skill_data.CoolTimeGroup);

            bool coolSkillFound = false;
            foreach (PParamData_One.Data_Skill item in list_having_samecoolgroup)
            {
                PParamData_One.Data_Item item_data = PParam.FindData(PParam.Instance.GetAllData_Item(), it => it.SkillID == item.ID);
                if (item_data != null)
                {
                    if (_dic_cooltime.ContainsKey(item_data.ID) == false)
                    {
                        _dic_cooltime.Add(item_data.ID, new CoolTimeData(remain_time));
                    }
                    else
                    {
                        _dic_cooltime[item_data.ID].UpdateRemainTime(remain_time);
                    }

                    coolSkillFound = true;
                }
            }
            if (!coolSkillFound)
            {
                Logger.error("{0} 에 해당하는 아이템이 Item.xlsx 의 item 시트에 존재하지 않음", skill_id);
            }
        }

        bool _IsHPItem(PParamData_One.Data_Item data_Item)
        {
            if (data_Item.SubCategory == (int)PParamData_One._ID_Item_SubCategory.HP)
            {
                return true;
			}
			return false;
        }

        /// <summary>
        /// Subtracts elapsed_time from every entry. With 1.5 left and 0.5 per call, the entry reads
        /// 1.0, then 0.5, then 0, and it is removed on the third call.
        /// </summary>
        public void update(float elapsed_time)
        {
            _list_to_delete.Clear();
            foreach (KeyValuePair<int, CoolTimeData> item in _dic_cooltime)
            {
                float remain_time = item.Value.GetRemainTime();
                remain_time -= elapsed_time;
                item.Value.UpdateRemainTime(remain_time);
                if (item.Value.GetRemainTime() <= 0)
                {
                    _list_to_delete.Add(item.Key);
                }
            }

            // Removal waits until after the loop because removing from a Dictionary while
            // enumerating it throws InvalidOperationException.
            foreach (int item in _list_to_delete)
            {
                _dic_cooltime.Remove(item);
            }
            
        }


        public void ClearAllCooltime()
        {
            _dic_cooltime.Clear();
        }

        
        public bool HasCoolTime(int item_pparam_id)
        {
            if (_dic_cooltime.ContainsKey(item_pparam_id) == true)
            {
                return true;
            }

            return false;
        }


        public float GetCoolTime(int item_pparam_id)
        {
            // Indexes the dictionary directly, so an ID without an entry throws
            // KeyNotFoundException; call HasCoolTime first.
            return _dic_cooltime[item_pparam_id].GetRemainTime();
        }

        public List<int> GetCoolTimeCountingIDList()
        {
            List<int> id_list = new List<int>();
            // Filters the values and then finds each value's key with FirstOrDefault matching on
            // Value == data, which scans the dictionary once per kept value.
            List<CoolTimeData> data_list = PParam.FindDataList(_dic_cooltime, v => v.GetRemainTime() > 0);
            foreach (var data in data_list)
            {
                id_list.Add(_dic_cooltime.FirstOrDefault(x => x.Value == data).Key);
            }

            return id_list;
        }

    }

}
