/*
 * Shows the outcome of a wing promotion: the result wing, the stats the promotion adds, and each
 * previous stat next to its upgraded value. SetData checks the source and result wing data before
 * showing anything, then fills three pooled lists of WingStatItem rows. It then places the arrow
 * and sizes the table's BoxCollider from the stat counts. _show and _hide pair the background
 * effect and the escape listener with the widget's visibility, and both the OK button and the
 * escape key hide it.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    namespace UI
    {
        public class WigWingPromotionResult : Widget, IEscapeKeyListener
        {
#pragma warning disable 649
            // 간단한 날개 슬롯
            [SerializeField]
            private WingSlot_Promotion _wingSlot;

            // 신규 스텟 root
            [SerializeField]
            private GameObject _newStatRoot;

            // 신규 스탯 grid
            [SerializeField]
            private UIGrid _newStatGrid;
            // 신규 스텟 리스트
            [SerializeField]
            private List<WingStatItem> _newStatList;

            // 기존 스탯 grid
            [SerializeField]
            private UIGrid _curStatGrid;
            // 기존 스텟 리스트
            [SerializeField]
            private List<WingStatItem> _curStatList;

            // 강화
            [SerializeField]
            private UIGrid _nextStatGrid;
            // 강화 스텟 리스트
            [SerializeField]
            private List<WingStatItem> _nextStatList;

            // 기존 스텟 정보 + 강화 스텟 정보
            [SerializeField]
            private UITable _statInfoTable;

            // 스탯 좌표를 재조정 해주는 화살표 좌표
            [SerializeField]
            private GameObject _arrowGO;

            // 확인 버튼
            [SerializeField]
            private GameObject _okBtn;

            // FX
            [SerializeField]
            private UIWidget _fxAnchor;
#pragma warning restore 649

            /// <summary>
            /// Background effect built once in Awake and only toggled afterward.
            /// </summary>
            private GameObject _fx_background;

            // ESC 리스너
            private EscapeListenerInfo _escapeInfo;

            // =================================================================
            // FX Name
            // =================================================================
            private const string FX_NAME_BACKGROUND = "FX/Prefabs/FXUI/FX_UI_Wing_Unlimit_L";

            // The offset between UI with UI
            private const float GridOffset = 55f;

            public WigWingPromotionResult() : base(UpdateType.None)
            {

            }

            protected override void Awake()
            {
                base.Awake();

                // Created before the first _hide, because _hide calls SetActive on it.
                _fx_background = FXUIHelper.GetFxUI(FX_NAME_BACKGROUND, _fxAnchor.transform, _fxAnchor, 0, -1);
                _fx_background.SetActive(false);

                ButtonHandler.Click(_okBtn, new ButtonHandler.listener((e) =>
                {
                    _hide();
                }));

                // _escapeInfo is still null here, so this first _hide only deactivates the widget
                // and the effect.
                _hide();
            }

            public override void OnCloseWindowDone()
            {
                base.OnCloseWindowDone();
                
                // Deactivates the root directly, without going through _hide.
                base.gameObject.SetActive(false);
            }

            public void OnTouchEscapeKey()
            {
                _hide();
            }

            public void SetData(int selectWingPParamID, List<WingStatInfo> preStatList, List<WingStatInfo> upgradedStatList, List<WingStatInfo> addedStatList)
            {
                PParam3.PParamData_One.Data_WingInfo promotionSrcWingData = PParam.Instance.GetData_WingInfo(selectWingPParamID);
                if (promotionSrcWingData == null)
                {
                    return;
                }

                // Both lookups run before _show, so a missing row leaves the popup as it was.
                PParam3.PParamData_One.Data_WingInfo promotionResultWingData = PParam.Instance.GetData_WingInfo(promotionSrcWingData.TranscendenceResultID);
                if (promotionResultWingData == null)
                {
                    return;
                }

                _show();

                // The slot shows the source wing's MaxLevel, always in white, with the result
                // wing's grade and icon.
                _wingSlot.SetData(promotionSrcWingData.MaxLevel, Color.white, promotionResultWingData.Grade, promotionResultWingData.IconName);

                // Fills the first N pooled rows from addedStatList and hides the rest; entries
                // beyond the pool size are not shown. Added stats use the icon_lock_4 front image,
                // while the other two lists use none.
                for (int i = 0; i < _newStatList.Count; ++i)
                {
                    bool isActive = true;
                    if (i < addedStatList.Count)
                    {
                        _setStat(_newStatList[i], addedStatList[i], "icon_lock_4");
                    }
                    else
                    {
                        isActive = false;
                    }

                    _newStatList[i].gameObject.SetActive(isActive);
                }
                _newStatGrid.Reposition();

                // The whole new-stat block is hidden when the promotion adds no stats.
                _newStatRoot.SetActive(addedStatList.Count != 0);

                for (int i = 0; i < _curStatList.Count; ++i)
                {
                    bool isActive = true;
                    if (i < preStatList.Count)
                    {
                        _setStat(_curStatList[i], preStatList[i], string.Empty);
                    }
                    else
                    {
                        isActive = false;
                    }

                    _curStatList[i].gameObject.SetActive(isActive);
                }
                _curStatGrid.Reposition();

                for (int i = 0; i < _nextStatList.Count; ++i)
                {
                    bool isActive = true;
                    if (i < upgradedStatList.Count)
                    {
                        _setStat(_nextStatList[i], upgradedStatList[i], string.Empty);
                    }
                    else
                    {
                        isActive = false;
                    }

                    _nextStatList[i].gameObject.SetActive(isActive);
                }
                // After this grid is laid out, the arrow is moved to Y = -(55 × 0.5 × (count + 1))
                // for the upgraded stat count. For example, 3 upgraded stats put it at -110.
                _nextStatGrid.Reposition();

                // 화살표 좌표 재조정
                _arrowGO.transform.SetLocalPositionY((GridOffset * 0.5f * (upgradedStatList.Count + 1)) * -1f);

                // The table is repositioned before the grid positions are read below, so the
                // collider uses the laid-out positions.
                _statInfoTable.Reposition();

                BoxCollider statInfoTableCollider = _statInfoTable.GetComponent<BoxCollider>();
                if (statInfoTableCollider != null)
                {
                    float colliderHeight = 0f;

                    if (addedStatList.Count != 0)
                    {
                        // The height sums each visible block's distance from the table origin plus
                        // 55 per row. For example, no added stats, the next grid at y -40 and 2
                        // upgraded stats give 40 + 110 = 150.
                        colliderHeight += Mathf.Abs(_newStatGrid.transform.localPosition.y) + (GridOffset * addedStatList.Count);
                    }
                    colliderHeight += Mathf.Abs(_nextStatGrid.transform.localPosition.y) + (GridOffset * upgradedStatList.Count);

                    // Centering at half the height below the origin makes the box run down from
                    // the table's origin by colliderHeight, and across from x 0 to 400. A height
                    // of 150 gives a center of (200, -75).
                    statInfoTableCollider.center = new Vector3(200f, -colliderHeight / 2f, 0f);
                    statInfoTableCollider.size = new Vector3(400f, colliderHeight, 1f);
                }
            }

            private void _setStat(WingStatItem statItem, WingStatInfo statInfo, string frontImgName)
            {
                string statName = string.Empty;
                string statValue = string.Empty;
                // Utility turns the stat type and raw value into display strings through the out
                // parameters.
                Utility.GetStatNameAndValueToString(statInfo.StatType, statInfo.Value, out statName, out statValue);
                statItem.SetStat(statName, statValue, frontImgName);
            }

            private void _show()
            {
                base.gameObject.SetActive(true);
                _fx_background.SetActive(true);
                // Each _show registers a listener, and _hide releases the one stored last.
                _escapeInfo = World.Instance.EscapeManager.AddListner(this, EscapeType.CloseWindow);
            }

            private void _hide()
            {
                // Runs from the OK button, the escape key and the end of Awake; the effect is
                // turned off together with the root.
                base.gameObject.SetActive(false);
                _fx_background.SetActive(false);
                if (_escapeInfo != null)
                {
                    World.Instance.EscapeManager.Release(_escapeInfo);
                }
            }
                
        }
    }
}
