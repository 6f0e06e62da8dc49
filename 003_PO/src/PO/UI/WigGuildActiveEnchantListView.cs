/*
 * Builds a scrollable grid of guild active-enchant entries and tracks which one is selected.
 * SetData groups the given entries by enchant type and orders each group by Id. It then lays each
 * group out in rows of up to five slots, each row a copy of the _goEnchantTree template placed
 * under _grid. Every created slot is appended to _listEnchantItem, and its index there is the one
 * SelectItem later uses to move _ItemSelector and to report through the static
 * SelectEnchantCallback. RefreshItemData marks slots whose PParam ID matches current enchant data,
 * and Leave hides the selector and destroys the grid rows.
 */
using PParam3;
using Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.UI
{
    public class WigGuildActiveEnchantListView : Widget
    {
        /// <summary>
        /// Static, so one handler is shared by every instance; it receives the slot's index in
        /// _listEnchantItem.
        /// </summary>
        public static System.Action<int> SelectEnchantCallback;
        [SerializeField] private GameObject     _ItemSelector;
        [SerializeField] private GameObject     _goEnchantTree;
        [SerializeField] private UIGrid         _grid;
        [SerializeField] private UIScrollView   _scrollView;

        /// <summary>
        /// Holds each created slot in creation order: types from lowest to highest enum value, then
        /// ascending Id within a type.
        /// </summary>
        private List<GameObject>                _listEnchantItem;

        public WigGuildActiveEnchantListView() : base(UpdateType.None){}

        public void Leave() 
        {
            _ItemSelector.SetActive(false);
            _RemoveGridChildAll();
        }
        public void SetData(List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> listEnchantData)
        {
            // A fresh list is needed before building, because the creation callbacks append to it
            // and use its count as each slot's index.
            _listEnchantItem = new List<GameObject>();

            _CreateEnchantTree(listEnchantData);
        }

        /// <summary>
        /// For every slot that has a WigGuildSkillTreeItem, looks for an entry whose
        /// CurGAEnchantPParamID equals the slot's PParam ID. On a match it reloads the slot from
        /// PParam with both state flags true; slots with no match keep their current state.
        /// </summary>
        public void RefreshItemData(List<GuildActiveEnchantData> list_GAEData)
        {           
            foreach(var item in _listEnchantItem)
            {
                WigGuildSkillTreeItem itemData = item.GetComponentInChildren<WigGuildSkillTreeItem>();
                if(itemData != null)
                {
                    foreach (var QItem in list_GAEData) 
                    {
                        bool isDone = itemData.GetPParamID() == QItem.CurGAEnchantPParamID;
                        if(isDone)
                        {
                            var v = PParam.Instance.GetData_GuildActiveEnchant(itemData.GetPParamID());
                            // idle,complete
                            itemData.SetData(v.IconName, v.EnchantLevel, isDone, isDone, v.Id);
                        }
                    }
                    
                }
            }
        }

        void _CreateEnchantTree(List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> listEnchantData)
        {
            // An empty list builds nothing and leaves the scroll view's drag setting unchanged.
            if(listEnchantData.Count <= 0)
                return;

            // The loop walks every integer value from the lowest to the highest enum member, so
            // values between members yield empty groups and are skipped.
            var enumMin = (PParamData_One.GuildActiveEnchantType)(Enum.GetValues(typeof(PParamData_One.GuildActiveEnchantType)).Cast<PParamData_One.GuildActiveEnchantType>().Min());
            var enumMax = (PParamData_One.GuildActiveEnchantType)(Enum.GetValues(typeof(PParamData_One.GuildActiveEnchantType)).Cast<PParamData_One.GuildActiveEnchantType>().Max());

            // Overwritten for each non-empty type, so after the loop it holds the row count of the
            // last type that had entries, not a sum.
            int makeLineSlots = 0;
            for (PParamData_One.GuildActiveEnchantType type = enumMin; type <= enumMax; ++type)
            {
                List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> enchantData = _Sort_By_Type_List_EnchantData(listEnchantData, type);
                if (enchantData.Count > 0)
                {
                    // 최대 5라인
                    int MaxLine = ((enchantData.Count - 1) / 5) + 1;
                    // MaxLine is a ceiling division by five: 7 entries give MaxLine (6/5)+1 = 2
                    // and 7 % 5 = 2 slots on the last row. 5 entries give one row and 0 here, so a
                    // full last row keeps its normal background.
                    int lastLineRemainSlots = enchantData.Count % 5;
                    int EnchantIdx = 0;
                    
                    for (int line = 0; line < MaxLine; ++line)
                    {
                        // One template copy per row; SetParent with false keeps the copy's local
                        // layout instead of its world position.
                        GameObject skillTreeGO = UnityEngine.Object.Instantiate(_goEnchantTree);
                        skillTreeGO.SetActive(true);
                        skillTreeGO.transform.SetParent(_grid.transform, false);

                        // 마지막 줄일때
                        if (line == (MaxLine - 1) && lastLineRemainSlots > 0)
                        {
                            UISprite bg = skillTreeGO.GetComponentInChildren<UISprite>();
                            if(bg != null)
                            {
                                // Integer math shrinks the background to the filled slots minus
                                // 30: a width of 500 with 2 slots becomes 500/5*2-30 = 170.
                                bg.width = (bg.width / 5 * lastLineRemainSlots) - 30;
                            }

                            // 마지막 줄 슬롯수 단 하나만 있을때
                            if( lastLineRemainSlots == 1 )
                            {
                                // A single slot on the last row shows no background at all.
                                bg.gameObject.SetActive(false);
                            }
                                
                        }

                        WigGuildSkillTree skillTree = skillTreeGO.GetComponent<WigGuildSkillTree>();

                        // The slot range only caps each row at five; the entry placed comes from
                        // EnchantIdx, which stops advancing once the group is used up.
                        for (int slot = (line * 5); slot < ((line + 1) * 5); ++slot)
                        {
                            if (enchantData.Count > EnchantIdx)
                            {
                                // The callback appends the new slot and captures its position in
                                // _listEnchantItem at that moment, so the click handler calls
                                // SelectItem with the index that points back to this same slot.
                                skillTree.CreateEnchantTreeItem(enchantData[EnchantIdx], (enchantItem) => {
                                    _listEnchantItem.Add(enchantItem);
                                    // 액션 생성 전 순서번호 부여
                                    int total_idx = _listEnchantItem.Count-1;
                                    // 버튼핸들러 등록
                                    ButtonHandler.Click(enchantItem, e => {
                                        SelectItem(total_idx);
                                    }
                                    ).UseOffset = false;
                                });                        
                                EnchantIdx++;
                            }
                        }
                        skillTree.Reposition();
                        makeLineSlots = MaxLine;
                    }                    
                }
            }
            // Repositioned once, after all rows exist, so the grid lays them out together.
            _grid.Reposition();

            // 5줄이상 스크롤이 작동하도록 설정
            bool linelimit = makeLineSlots < 5;
            // For example, a last group of 12 entries gives 3 rows, so dragging is disabled when
            // the content fits.
            _scrollView.disableDragIfFits = linelimit;
        }

        /// <summary>
        /// idx is a position in _listEnchantItem; the selector moves to that slot's world position
        /// before the callback runs.
        /// </summary>
        public void SelectItem(int idx)
        {
            _ItemSelector.SetActive(true);
            _ItemSelector.transform.position = _listEnchantItem[idx].transform.position;

            if(SelectEnchantCallback != null)
            {
                SelectEnchantCallback(idx);
            }            
        }

        /// <summary>
        /// Object.Destroy takes effect after the current frame's update, and _listEnchantItem is
        /// not cleared here.
        /// </summary>
        void _RemoveGridChildAll()
        {
            List<Transform> list = _grid.GetChildList();

            for (int i = 0; i < list.Count; i++)
            {
                UnityEngine.Object.Destroy(list[i].gameObject);
            }
        }

        /// <summary>
        /// Returns a new list holding only entries of the given type, ordered by
        /// data_guildActiveEnchant.Id ascending; the input list keeps its order.
        /// </summary>
        List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> _Sort_By_Type_List_EnchantData(List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> list, PParamData_One.GuildActiveEnchantType type)
        {
            List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo> GAEInfoList = new List<WigGuildActiveEnchant.GuildActiveEnchantItemInfo>();
            foreach (var item in list)
            {
                if (item.type == type)
                    GAEInfoList.Add(item);
            }

            WigGuildActiveEnchant.GuildActiveEnchantItemInfo temp = new WigGuildActiveEnchant.GuildActiveEnchantItemInfo();

            // Each element is compared with every earlier one and swapped whenever the earlier Id
            // is larger, which keeps the prefix sorted: Ids 3,1,2 become 1,3,2 after left=1 and
            // 1,2,3 after left=2.
            for (int left = 0; left < GAEInfoList.Count; ++left)
            {
                if (left > 0)
                {
                    for (int right = 0; right < left; ++right)
                    {
                        if (GAEInfoList[right].data_guildActiveEnchant.Id > GAEInfoList[left].data_guildActiveEnchant.Id)
                        {
                            temp = GAEInfoList[right];
                            GAEInfoList[right] = GAEInfoList[left];
                            GAEInfoList[left] = temp;
                        }
                    }
                    temp = null;
                }
            }
            
            return GAEInfoList;
        }
    }
}
