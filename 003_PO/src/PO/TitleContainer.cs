/*
 * Holds a flat list of titles and tracks which acquired title is selected. AddTitleInfo appends
 * each entry and updates the selection as it goes. Lookups filter the list by ID, category,
 * acquisition and Title.HasSameOrNoneAllianceType, and Clear resets the list and all IDs together.
 */
using PO.Logic;
using System;
using System.Collections.Generic;

namespace PO
{
    public class TitleInfo
    {
        public int ID;
        public string Name;
        public int Category;
        public int AllianceType;
        public bool Select;
        public bool IsAcquired;

        public TitleInfo(){}
        public TitleInfo(int id, string name, int categry, int allianceType, bool select, bool isAcquired)
        {
            ID = id;
            Name = name;
            Category = categry;
            AllianceType = allianceType;
            Select = select;
            IsAcquired = isAcquired;
        }
    }

    public class TitleContainer
    {
        private List<TitleInfo> _titleList = new List<TitleInfo>();
        public int CurrentTitlePParamID { get; set; }
        public bool SelectedTitle { get; set; }
        public int TempTitlePParamID { get; set; }

        #region Function
        public void Clear()
        {
            _titleList.Clear();
            CurrentTitlePParamID = 0;
            SelectedTitle = false;
            TempTitlePParamID = 0;
        }

        public void AddTitleInfo(TitleInfo titleInfo)
        {
            _titleList.Add(titleInfo);
            // Only an entry that is both selected and acquired sets the current title, and a later
            // such entry replaces an earlier one. Other entries never clear it.
            if (titleInfo.Select && titleInfo.IsAcquired)
            {
                SelectedTitle = true;
                CurrentTitlePParamID = titleInfo.ID;
            }
        }

        public List<TitleInfo> GetTitleList()
        {
            return _titleList;
        }

        public List<TitleInfo> GetTitleListByCategory(int category, bool acquire = false)
        {
            // With acquire false, owned and unowned titles are returned alike; true keeps only
            // acquired ones.
            return _titleList.FindAll(v => (v.Category == category) && (acquire == false || v.IsAcquired) && Title.HasSameOrNoneAllianceType(v.AllianceType));
        }

        public TitleInfo GetCurrentTitle()
        {
            // Returns null while no title is selected, and also when CurrentTitlePParamID matches
            // no entry.
            if (SelectedTitle == false)
                return null;

            return _titleList.Find(v => v.ID == CurrentTitlePParamID);
        }

        public TitleInfo GetTitleByID(int id)
        {
            return _titleList.Find(v => v.ID == id);
        }

        public List<TitleInfo> SortTitleList(List<TitleInfo> list)
        {
            // Sorts the given list in place and returns that same list: acquired titles first,
            // then ascending ID. For example, ID 5 (acquired) with IDs 2 and 9 (not acquired) ends
            // up as 5, 2, 9.
            list.Sort(
                delegate(TitleInfo a, TitleInfo b)
                {
                    if (a.IsAcquired == true && b.IsAcquired == false)
                        return -1;

                    if (a.IsAcquired == false && b.IsAcquired == true)
                        return 1;

                    if (a.ID > b.ID)
                        return 1;

                    if (a.ID < b.ID)
                        return -1;

                    return 0;
                }
            );

            return list;
        }
        #endregion
    }
}
