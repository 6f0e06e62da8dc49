/*
 * Lets the player tick item categories and grades in a popup, then turns those picks into a capped
 * list of items or talismans that is added to the account's selection, in either a decompose mode
 * or a sell mode. Awake builds one grade checkbox per active grade, and Init shows the category
 * tabs for the chosen mode. Opening the window restores the last tab and grade picks from a
 * bitmask saved per account and hero. Pressing Yes gathers the matching entries, adds them to a
 * container and runs the callbacks before closing. Closing saves the bitmask and then resets the
 * toggles.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using PO.Logic;
using Shared;

namespace PO.UI
{
    public class WinItemGradeSelector : WindowBase
    {
        //============================================================================================================
        //                                                    DEFINITIONS
        //============================================================================================================
        #region Definitions

        #region // Fields: Serialized

        [SerializeField] GameObject _objButtonYes;
        [SerializeField] GameObject _objButtonNo;
        [SerializeField] UIGrid _tabGrid; // 1 : 장비, 2 : 정령, 3 : 스킬, 4 : 재료, 5 : 소모품, 6 : 기타
        [SerializeField] UIGrid _gradeGrid;
        [SerializeField] GameObject _prefab_checkbox;
        [SerializeField] UILabel _titleLabel;
        [SerializeField] UILabel _guideLabel;
        [SerializeField] UILabel _warningLabel;

        #endregion // Fields: Serialized

        #region // Fields
        private System.Action _yesBtnCallback;
        private System.Action _closeCallback;
        /// <summary>
        /// Set from Init's onlyEquipment flag; picks the decompose or sell save file and makes
        /// period items be skipped.
        /// </summary>
        private bool _isDecompose;
        /// <summary>
        /// Upper bound on how many entries either gather method returns.
        /// </summary>
        private int _maxCount;
        private bool _isTalisman;
        /// <summary>
        /// Holds only the tabs Init made visible; Clear empties it so the next Init starts fresh.
        /// </summary>
        private List<UIToggle> _tabCheckBoxList = new List<UIToggle>();
        /// <summary>
        /// Index j stands for grade j+1 in both gather methods.
        /// </summary>
        private List<UIToggle> _gradeCheckBoxList = new List<UIToggle>();

        private readonly string FOLDER_NAME = "itemSelectFillter";
        /// <summary>
        /// {0} is the account index and {1} the hero index, so each hero keeps its own filter per
        /// mode.
        /// </summary>
        private readonly string ITEM_SELECT_FILLTER_FORMAT_DECOMPOSE = "decompose_{0}_{1}";
        private readonly string ITEM_SELECT_FILLTER_FORMAT_SELL = "sell_{0}_{1}";
        /// <summary>
        /// Tab bits start at bit 20 and grade bits at bit 1, which keeps the two groups apart in
        /// one int.
        /// </summary>
        private readonly int TAB_BIT_OFFSET = 20;
        #endregion // Fields
        #endregion // Definitions


        public WinItemGradeSelector() : base(WinID.ItemGradeSelector, UpdateType.Update)
        {
        }
        protected override void Awake()
        {
            base.Awake();

            //// Delegates
            ButtonHandler.Click(_objButtonYes, OnTouchYes);
            ButtonHandler.Click(_objButtonNo, OnTouchNo);

            // 체크 박스 Max 셋팅
            for (int i = 0; i < Config.Max_Item_Active_Grade; i++)
            {
                // One checkbox is cloned from the template for each active grade and parented
                // under the grade grid.
                var v = GameObject.Instantiate(_prefab_checkbox);
                v.SetActive(true);
                v.transform.parent = _gradeGrid.transform;
                v.transform.localPosition = Vector3.zero;
                v.transform.localScale = Vector3.one;
                // The label is colored with the grade's color markup and shows the name of grade
                // i+1.
                v.GetComponentInChildren<UILabel>().text = string.Format("[{0}]{1}[-]", Config.TxtGradeColors[i], ItemHelper.GetStringGrade((PParam3.PParamData_One.ItemGrade)(i+1)));
                var toggle = v.GetComponent<UIToggle>();
                _gradeCheckBoxList.Add(toggle);
                toggle.onChange.Add(new EventDelegate(OnToggleGradeCheckBox));
                // Checkboxes for grade 8 and above are unchecked, hidden and destroyed, yet their
                // entry stays in the grade list, so index j still matches grade j+1.
                if (i + 1 >= 8)
                {
                    toggle.value = false;                               
                    v.SetActive(false);
                    GameObject.Destroy(v);
                }
            }
            _gradeGrid.Reposition();
            // The template is hidden after cloning so it is not shown beside the real checkboxes.
            _prefab_checkbox.SetActive(false);

            SetDevAllSelector();
        }

        protected override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            // The saved picks are loaded each time the window opens, after Init has chosen the
            // mode that names the save file.
            _SetToggles();
        }

        protected override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();
            // Saving must come before Clear, because Clear resets the grade toggles and the saved
            // bits would then lose the player's picks.
            _SaveFillterValue();
            Clear();
        }

        public void Init(bool onlyEquipment, WinBag.eTabCategory tab, int max, bool isTalismanData = false)
        {
            _isDecompose = onlyEquipment;
            // Decompose mode shows the first 3 tabs and sell mode all 6; talisman mode shows none.
            var tabCount = onlyEquipment ? 3 : 6;
            _maxCount = max;
            _isTalisman = isTalismanData;
            if (isTalismanData)
                tabCount = 0;

            // Inactive children are included so that tabs hidden by an earlier Init can be shown
            // again.
            var toggles = _tabGrid.GetComponentsInChildren<UIToggle>(true);
            for (int i = 0; i < toggles.Length; i++)
            {                              
                if (i < tabCount)
                {
                    toggles[i].gameObject.SetActive(true);
                    _tabCheckBoxList.Add(toggles[i]);
                    toggles[i].onChange.Add(new EventDelegate(OnToggleTabCheckBox));
                }
                else
                {
                    toggles[i].gameObject.SetActive(false);      
                }
            }
            _SetGradeGridPos(isTalismanData);
            _tabGrid.Reposition();
        }

        public void SetLabel(string title, string desc, string warning)
        {
            _titleLabel.text = title;
            _guideLabel.text = desc;
            _warningLabel.text = warning;
        }

        public List<long> GetSelectedItemIDXList()
        {
            List<long> resultList = new List<long>();
            for (int i = 0; i < _tabCheckBoxList.Count; i++)
            {
                if (_tabCheckBoxList[i].value)
                {
                    for (int j = 0; j < _gradeCheckBoxList.Count; j++)
                    {
                        if (_gradeCheckBoxList[j].value)
                        {
                            // The tab index is cast straight to a bag category and paired with
                            // grade j+1; FindAll drops items whose data ID is in the current
                            // hero's quick slots.
                            List<Item> itemList = Singleton<Account>.Instance.ItemContainer.GetAllItemsByCategory((WinBag.eTabCategory)i, j + 1, true, _isDecompose,true).FindAll(x => !Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs.Contains(x.Data.ID));
                            for (int k = 0; k < itemList.Count; k++)
                            {
                                // The cap is checked before each add, so the result never exceeds
                                // _maxCount, and a max of 0 returns an empty list; tabs are walked
                                // first, then grades, so earlier tabs and lower grades fill the
                                // cap first.
                                if (resultList.Count >= _maxCount)
                                    return resultList;
                                if (_isDecompose && itemList[k].IsPeriod())
                                    continue;
                                // Items already in the account's selection are skipped, so
                                // pressing Yes again does not add duplicates.
                                if (!Singleton<Account>.Instance.ItemContainer.IsContainSelectItemList(itemList[k].Idx))
                                {
                                    if (itemList[k].Data.MainCategory == 1)
                                    {
                                        // 장착중인 장비만 ID 비교에서는 찾을 수 없기 때문에 여기서 체크
                                        if (Jewellery.IsJewelContain(itemList[k]))
                                            continue;
                                    }


                                    resultList.Add(itemList[k].Idx);
                                }
                            }
                        }
                    }
                }

            }
            return resultList;
        }

        public List<TalismanData> GetSelectedTalisman()
        {
            List<TalismanData> resultList = new List<TalismanData>();
            for (int j = 0; j < _gradeCheckBoxList.Count; j++)
            {
                if (_gradeCheckBoxList[j].value)
                {
                    // Talismans are matched by level group instead of item grade, and no category
                    // tabs are used.
                    var invenTalismanData = Singleton<Account>.Instance.TalismanContainer.GetInvenList();
                    for (int i = 0; i < invenTalismanData.Count; i++)
                    {
                        // As with items, the cap stops the scan early, so lower level groups fill
                        // it first.
                        if (resultList.Count >= _maxCount)
                            return resultList;

                        // An entry is kept only if it is unlocked, in level group j+1 and not
                        // already among the selected talismans.
                        if (invenTalismanData[i].IsLock == false && invenTalismanData[i].TalismanLvGroup == j + 1 &&
                            Singleton<Account>.Instance.TalismanContainer.GetSelectTalisman().Find(v => v.ItemIdx == invenTalismanData[i].ItemIdx) == null
                            )
                            resultList.Add(invenTalismanData[i]);
                    }
                }
            }
            return resultList;
        }

        public void SetYesBtnCallback(System.Action callback)
        {
            _yesBtnCallback = callback;
        }

        public void SetCloseCallback(System.Action callback)
        {
            _closeCallback = callback;
        }

        private void OnTouchYes(ButtonHandler touchedButton)
        {
            // Which container receives the picks depends on the talisman flag passed to Init.
            if (_isTalisman == false)
                Singleton<Account>.Instance.ItemContainer.AddSelectItem(GetSelectedItemIDXList());
            else
                Singleton<Account>.Instance.TalismanContainer.AddSelectTalisman(GetSelectedTalisman());
            // The picks are stored before the callbacks run, so the callbacks can read the updated
            // selection.
            _yesBtnCallback?.Invoke();
            _closeCallback?.Invoke();
            Close(false);
        }

        private void OnTouchNo(ButtonHandler touchedButton)
        {
            _closeCallback?.Invoke();
            Close(false);
        }

        public void OnToggleTabCheckBox()
        {
        }

        public void OnToggleGradeCheckBox()
        {
        }

        public void Clear()
        {
            _tabCheckBoxList.Clear();
            for (int i = 0; i < _gradeCheckBoxList.Count; i++)
                _gradeCheckBoxList[i].value = i == 0 ? true : false;
        }

        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            var panel = GetComponent<UIPanel>();

            // The back shield uses this panel's depth and is not drawn fully transparent.
            return new UIBackShield.DisplayInfo { Depth = panel.depth, AlphaZero = false };
        }


        private void _SetToggles()
        {
            // When nothing has been saved yet, the default ticks tab 0 (bit 20) and the grade
            // checkbox at index 1 (bit 1).
            int bits = (1 << TAB_BIT_OFFSET) + 2;
            object loadedValue = Utility.LoadFileToPersistentDataPath(string.Format(_isDecompose ? ITEM_SELECT_FILLTER_FORMAT_DECOMPOSE : ITEM_SELECT_FILLTER_FORMAT_SELL, Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroData.HIDX), FOLDER_NAME);
            if (loadedValue != null)
                bits = (int)loadedValue;
  
            var tabs= _tabGrid.GetComponentsInChildren<UIToggle>(true);
            for (int i = 0; i < tabs.Length; i++)
            {
                var slideBit = (uint)(i + TAB_BIT_OFFSET);
                var value = 1 << (int)(slideBit);
                // A tab is ticked when its bit is set; for example, loaded bits (1<<21)+(1<<3)
                // tick tab 1 and grade checkbox 3 only.
                tabs[i].value = ((uint)bits & (uint)(1 << (int)slideBit)) == value;
            }
            var grades = _gradeGrid.GetComponentsInChildren<UIToggle>(true);
            // The loop starts at grade checkbox 1, so checkbox 0 is neither loaded nor saved and
            // keeps the value Clear gave it.
            for (int i = 0; i < grades.Length - 1; i++)
            {
                var slideBit = (uint)(i + 1);
                var value = 1 << (int)(slideBit);
                grades[i + 1].value = ((uint)bits & (uint)(1 << (int)slideBit)) == value;
            }
        }

        private void _SaveFillterValue()
        {
            // Each set bit is a distinct power of two, so adding them gives the same result as
            // OR-ing them; tabs 0 and 2 with grade checkbox 3 give (1<<20)+(1<<22)+(1<<3).
            int bits = 0;
            var tabs = _tabGrid.GetComponentsInChildren<UIToggle>(true);
            for (int i = 0; i < tabs.Length; i++)
            {
                if (tabs[i].value)
                {
                    var slideBit = (uint)(i + TAB_BIT_OFFSET);
                    var value = 1 << (int)(slideBit);
                    bits += value;
                }
            }
            var grades = _gradeGrid.GetComponentsInChildren<UIToggle>(true);
            for (int i = 0; i < grades.Length - 1; i++)
            {
                if (grades[i + 1].value)
                {
                    var slideBit = (uint)(i+1);
                    var value = 1 << (int)(slideBit);
                    bits += value;
                }
            }

            var folder = FOLDER_NAME;
            var fileName = string.Format(_isDecompose ? ITEM_SELECT_FILLTER_FORMAT_DECOMPOSE : ITEM_SELECT_FILLTER_FORMAT_SELL, Singleton<Account>.Instance.AccountIDX, Singleton<Account>.Instance.CurrentHeroData.HIDX);
            // The file name uses the same format as the load step, so the next open in the same
            // mode reads this value back.
            Utility.SaveFileToPersistentDataPath(bits, fileName, folder);
        }

        private void _SetGradeGridPos(bool isTalisman)
        {
            // In talisman mode no tabs are shown, so the grade grid sits higher than in the item
            // modes.
            if (isTalisman)
                _gradeGrid.transform.localPosition = new Vector3(-270f, 20f, 0f);
            else
                _gradeGrid.transform.localPosition = new Vector3(-270f, -63.5f, 0f);
        }

        private void _SetAllToggles()
        {
        }

        private bool _GetTogglesAllChecked()
        {
            // Without the includeInactive flag, hidden tabs and grades are left out of the
            // all-ticked check.
            var tabToggles = _tabGrid.GetComponentsInChildren<UIToggle>();
            foreach (UIToggle widget in tabToggles)
            {
                if (widget.value == false)
                    return false;
            }
            var gradeToggles = _gradeGrid.GetComponentsInChildren<UIToggle>();
            foreach (UIToggle widget in gradeToggles)
            {
                if (widget.value == false)
                    return false;
            }
            return true;
        }

        private void SetCheckToggles()
        {
            var tempValue = _GetTogglesAllChecked();
            // The "imgCheck" mark is shown only while every visible tab and grade is ticked.
            var checkMark = base.transform.FindInChild("imgCheck");
            checkMark.gameObject.SetActive(tempValue);
        }

        private void SetDevAllSelector()
        {
        }

        public override void update(float elapsed_time)
        {
            // Runs every frame; while the decompose content check returns false, the grade
            // checkboxes at index 6 and 7 are unticked and hidden, so those grades stay out of any
            // selection.
            if (Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParam3.PParamData_One.ContentName.CN_ItemDecompse) == false)
            {
                if (this._gradeCheckBoxList[6].value == true)
                {
                    this._gradeCheckBoxList[6].value = false;
                }
                this._gradeCheckBoxList[6].gameObject.SetActive(false);

                // The null check covers the entry whose object Awake destroyed, since a destroyed
                // Unity object compares equal to null.
                if (this._gradeCheckBoxList[7] != null)
                {
                    if (this._gradeCheckBoxList[7].value == true)
                    {
                        this._gradeCheckBoxList[7].value = false;
                    }
                    this._gradeCheckBoxList[7].gameObject.SetActive(false);
                }

            }

        }
    }
}
