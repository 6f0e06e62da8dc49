/*
 * Guide window that lists guide sections as tabs and shows the selected section's contents. Init
 * must run before the window opens. It sets the title, removes tabs left by an earlier Init while
 * keeping the sample, creates one tab per GuideList row in the given group, and remembers the
 * first tab. Opening selects that tab, resets the scroll, and a frame later sizes the back-drag
 * widget to the table. Closing clears the initialized flag, so every open needs a new Init.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine;

namespace PO.UI
{
    public class WinGuide : WindowBase
    {
        [SerializeField]
        UIScrollView _scrollView;

        [SerializeField]
        UITable _table;

        [SerializeField]
        GameObject _objMainTabSample;

        [SerializeField]
        UILabel _labelTitle;

        [SerializeField]
        WigGuideContents _wigGuideContents;

        [SerializeField]
        GameObject _objBackDrag;

        WigGuideMainTab _currentMainTab;
        int _currentMainTabIndex;

        bool _isInitialized;

        public WinGuide() : base(WinID.Guide, UpdateType.None) { }

        public void Init(PParam3.PParamData_One._ID_GuideInfo guideInfoID)
        {
            _isInitialized = true;
            // 타이틀.
            _labelTitle.text = StringTable.GetString((int)PParam._Table_ID.GuideInfo, 0, (int)guideInfoID);

            // 가이드 리스트.
            List<PParam3.PParamData_One.Data_GuideList> guideList = PParam.FindDataList<int,PParam3.PParamData_One.Data_GuideList>(PParam.Instance.GetAllData_GuideList(),(PParam3.PParamData_One.Data_GuideList v)=> { return (v.GuideListGroup == (int)guideInfoID); });

            // Children are walked from last to first while they are destroyed, and the sample is
            // kept because it is cloned below. Each child is deactivated first because Destroy
            // takes effect only at the end of the frame.
            for (int c = _table.transform.childCount - 1; c >= 0; c--)
            {
                GameObject oldTab = _table.transform.GetChild(c).gameObject;
                if (oldTab != _objMainTabSample)
                {
                    oldTab.SetActive(false);
                    Destroy(oldTab);
                }
            }

            for (int i = 0; i < guideList.Count; i++)
            {
                PParam3.PParamData_One.Data_GuideList guide = guideList[i];

                // Tabs from a previous Init are removed above, and new tabs are instantiated under
                // the table.
                GameObject goTab = Instantiate(_objMainTabSample, _table.transform) as GameObject;
                goTab.transform.localScale = Vector3.one;
                goTab.SetActive(true);

                // Tab.
                ButtonHandler.Click(goTab, (ButtonHandler e) =>
                {
                    // The lambda captures guide, which is declared inside the loop, so each tab
                    // passes its own row Index.
                    _SelectMainTab(e.GetComponent<WigGuideMainTab>(), guide.Index);
                }).UseOffset = false;

                WigGuideMainTab goWigGuideMainTab = goTab.GetComponent<WigGuideMainTab>();

                // 타이틀.
                string title = StringTable.GetString((int)PParam._Table_ID.GuideList, 0, guide.Index);

                // 탭 아이콘.
                string tabIcon = guide.GuideListIcon;

                goWigGuideMainTab.Init(title, tabIcon);

                // Only the first row becomes the tab that is selected when the window opens.
                if (i == 0)
                {
                    _currentMainTab = goWigGuideMainTab;
                    _currentMainTabIndex = guide.Index;
                }
            }

            // The table lays out the new tabs on its next update rather than immediately.
            _table.repositionNow = true;
        }

        protected override void OnOpenWindow()
        {
            // Opening without Init logs an error and returns before the base open logic runs.
            if (!_isInitialized)
            {
                Logger.error("WinGuide를 초기화하지 않고 열려고 한다!!!");
                return;
            }

            base.OnOpenWindow();

            _SelectMainTab(_currentMainTab, _currentMainTabIndex);

            // 맨 위로 올려준다.
            _scrollView.ResetPosition();

            // Bounds are measured one frame later, after the table has repositioned. Sizes are
            // truncated to ints, so a table 400.7 units wide gives a widget 400 wide.
            CoroutineDelegate.Instance.nextFrame(() =>
            {
                Bounds tableBounds = NGUIMath.CalculateRelativeWidgetBounds(_table.transform);

                UIWidget backDragWidget = _objBackDrag.GetComponent<UIWidget>();

                backDragWidget.width = (int)tableBounds.size.x;
                backDragWidget.height = (int)tableBounds.size.y;
            });
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            _isInitialized = false;

            // When this global flag is set, each close also destroys the window object and cleans
            // up loaded resources.
            if (Main.s_unloadIngamePopupWindow)
            {
                m_wndManager.DestroyWindowObj(WinID.Guide);
                SingletonMB<ResourceManager>.Instance.Cleanup();
            }
        }

        /// <summary>
        /// Deselects the previous tab, then selects the new one and loads its contents. Selecting
        /// the same tab again reloads its contents, and a null tab leaves nothing selected.
        /// </summary>
        void _SelectMainTab(WigGuideMainTab maintab, int index)
        {
            // 이전 탭해제
            if (_currentMainTab != null)
            {
                _currentMainTab.Select(false);
            }

            _currentMainTab = maintab;

            if (_currentMainTab != null)
            {
                _currentMainTab.Select();
                _wigGuideContents.SetContents(index);
            }
        }

      
        protected override UIBackShield.DisplayInfo _GetBackShieldDisplayInfo()
        {
            return new UIBackShield.DisplayInfo
            {
                Depth = GetComponent<UIPanel>().depth,
                AlphaZero = false,
                CallbackTouch = null
            };
        }
    }
}
