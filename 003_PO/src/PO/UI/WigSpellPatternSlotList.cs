/*
 * Lays out the slots of one spell-pattern page. All pages share a single serialized slot list.
 * SetSlotList hides and clears every slot, then uses the SpellPatternEXP table to find the page's
 * first slot index and its slot count. It activates those slots: open ones get the account's stone
 * data, and locked ones get the EXP row index whose level unlocks them. Every slot receives the
 * shared static touch callback.
 */
using System.Collections.Generic;
using UnityEngine;
using PParamData = PParam3.PParamData_One;
using PParam3;
using Shared;

namespace PO.UI
{
    //[v]=================================[/v]
    // 마법문양창의 슬롯 리스트 UI 정보 Wigget
    //[^]=================================[^]
    class WigSpellPatternSlotList : Widget
    {
        /// <summary>
        /// Static, so all instances share it. It must be set before SetSlotList, because each slot
        /// stores the value at setup.
        /// </summary>
        public static System.Action<int> OnTouchSpellPatternSlotCallback = null;

        [SerializeField]
        private List<WigSpellPatternSlot> _spellPatternSlotList = new List<WigSpellPatternSlot>();  // 마법문양창의 슬롯 리스트

        /// <summary>
        /// The hero's current spell-pattern EXP row. Its Page is one-based, and its OpenSlot gives
        /// how many slots of that page are open.
        /// </summary>
        private PParamData.Data_SpellPatternEXP _currentSpellPatternEXP = null;

        /// <summary>
        /// _startIndex is where the current page begins in _spellPatternSlotList. _slotCount is the
        /// OpenSlot of the last table row for that page.
        /// </summary>
        private int _startIndex = 0;
        private int _slotCount  = 0;

        public WigSpellPatternSlotList() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();
        }

        /// <summary>
        /// Clearing the slots when the window finishes closing also destroys their effects.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            _resetSlotList();

            base.OnCloseWindowDone();
        }

        // 현재 페이지의 슬롯들을 설정한다.
        public void SetSlotList(PParamData.Data_SpellPatternEXP currentSpellPatternEXP, bool isChange = false)
        {
            _currentSpellPatternEXP = currentSpellPatternEXP;

            _resetSlotList();
            _setStartIndexAndSlotCount();

            List<SpellPatternData> spellPatternData = Singleton<Account>.Instance.CurrentHeroSpellPatternData;

            // page is zero-based and indexes CurrentHeroSpellPatternData. slotIndex starts at the
            // current EXP row and grows before each locked slot, so each locked slot shows a later
            // row.
            int page        = _currentSpellPatternEXP.Page - 1;
            int slotIndex   = currentSpellPatternEXP.Index;

            // 잠금 플래그.
            int delayAdd    = 0;

            for (int i = 0; i < _slotCount; i++)
            {
                int tempIndex = _startIndex + i;

                if (_spellPatternSlotList[tempIndex] != null)
                {
                    // 비활성화 되었던 프리팹 활성화
                    _spellPatternSlotList[tempIndex].gameObject.SetActive(true);

                    // 개방되어 있는 슬롯의 경우
                    if (i < _currentSpellPatternEXP.OpenSlot)
                    {
                        // Slots with i below the current OpenSlot are open. If the page has stone
                        // data, each gets Stones[i]; otherwise the slot falls back to the locked
                        // layout.
                        if (spellPatternData[page] != null)
                        {
                            // 새 슬롯 개방시 플래그 처리
                            if (spellPatternData[page].Stones[i] != null && spellPatternData[page].Stones[i].IsLock == true)
                            {
                                // Counts the pinned stones met so far on this page, including this
                                // one. Each stone's reveal delay subtracts this count from its
                                // Index, so pinned stones take no delay step.
                                delayAdd = delayAdd + 1;
                            }

                            _spellPatternSlotList[tempIndex].Setup(page, tempIndex, OnTouchSpellPatternSlotCallback, spellPatternData[page].Stones[i], true, 0, isChange, delayAdd);
                        }
                        // 잠겨있는 슬롯인 경우
                        else
                        {
                            slotIndex++;
                            _spellPatternSlotList[tempIndex].Setup(page, tempIndex, OnTouchSpellPatternSlotCallback, null, false, slotIndex, false);
                        }
                    }
                    // 잠겨있는 슬롯의 경우
                    else
                    {
                        // Each locked slot advances slotIndex. With current row 4 and two locked
                        // slots, they show the levels of rows 5 and 6.
                        slotIndex++;
                        _spellPatternSlotList[tempIndex].Setup(page, tempIndex, OnTouchSpellPatternSlotCallback, null, false, slotIndex, false);
                    }
                }
            }
        }

        // 슬롯을 초기화한다.
        private void _resetSlotList()
        {
            // Walks the whole list, so slots of other pages stay hidden.
            for (int i = 0; i < _spellPatternSlotList.Count; i++)
            {
                _spellPatternSlotList[i].Clear();
                _spellPatternSlotList[i].gameObject.SetActive(false);
            }
        }

        // 현재 슬롯의 시작 인덱스와 슬롯의 개수를 계산한다.
        private void _setStartIndexAndSlotCount()
        {
            // Rows are read by keys 1 through Count, so keys must be consecutive from 1 and rows
            // ordered by Page.
            Dictionary<int, PParamData.Data_SpellPatternEXP> data_SpellPatternEXP = PParam.Instance.GetAllData_SpellPatternEXP();

            int tempPage = 1;

            // Keeps the OpenSlot of the last row on the current page and stops at the first row of
            // a later page.
            for (int i=1; i<= data_SpellPatternEXP.Count; i++)
            {
                if (data_SpellPatternEXP[i].Page == _currentSpellPatternEXP.Page)
                {
                    _slotCount = data_SpellPatternEXP[i].OpenSlot;
                }

                if (data_SpellPatternEXP[i].Page > _currentSpellPatternEXP.Page)
                {
                    break;
                }
            }

            _startIndex = 0;

            // Adds, for each earlier page, the OpenSlot of its last row, found where Page changes.
            // If page 1 ends at 4 slots and page 2 at 6, page 3 starts at index 10.
            for (int i = 1; i <= data_SpellPatternEXP.Count; i++)
            {
                // 페이지에 따른 시작 인덱스를 찾는다.
                if (tempPage != data_SpellPatternEXP[i].Page)
                {
                    _startIndex += data_SpellPatternEXP[i-1].OpenSlot;

                    tempPage = data_SpellPatternEXP[i].Page;
                }

                // 현재 페이지와 동일한 경우, 시작 인덱스의 탐색 종료
                if (data_SpellPatternEXP[i].Page == _currentSpellPatternEXP.Page)
                {
                    break;
                }
            }
        }
    }
}
