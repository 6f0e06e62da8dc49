/*
 * Result window for a suppression run that lists rewards round by round and plays each round's
 * effect in turn. OnOpenWindow resets state, disables confirm and shows icons for active hot-time
 * buffs. SetReward then builds the exp and gold summary and the reward rows, and sets _ready once
 * the list has centered on the first row. StartEffect resets playback; update then starts each
 * round's first-row FX and advances when it finishes, calling FinishEffect at the end to enable
 * confirm and dragging. Closing destroys all rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Shared;

namespace PO.UI
{
    public class WinSuppressionResult : WindowBase
    {
        // buff
        [UnityEngine.SerializeField] private UnityEngine.GameObject _group1 = null;
        /// <summary>
        /// _group1 is the exp and gold layout and _group2 adds a beyond-exp line; _setExpAndGold
        /// activates exactly one of them.
        /// </summary>
        [UnityEngine.SerializeField] private UnityEngine.GameObject _group2 = null;
        // exp, gold
        [UnityEngine.SerializeField] private UILabel _group1_expAmountLabel = null;
        [UnityEngine.SerializeField] private UILabel _group1_goldAmountLabel = null;
        [UnityEngine.SerializeField] private UISprite _group1_spriteExpBuffIcon = null;
        [UnityEngine.SerializeField] private UISprite _group1_spriteGoldBuffIcon = null;

        [UnityEngine.SerializeField] private UILabel _group2_expAmountLabel = null;
        [UnityEngine.SerializeField] private UILabel _group2_beyondExpAmountLabel = null;
        [UnityEngine.SerializeField] private UILabel _group2_goldAmountLabel = null;
        [UnityEngine.SerializeField] private UISprite _group2_spriteExpBuffIcon = null;
        [UnityEngine.SerializeField] private UISprite _group2_spriteBeyondExpBuffIcon = null;
        [UnityEngine.SerializeField] private UISprite _group2_spriteGoldBuffIcon = null;
        // list
        [UnityEngine.SerializeField] private UnityEngine.GameObject _resultListPrefab = null;
        [UnityEngine.SerializeField] private UIGrid _resultListGrid = null;
        [UnityEngine.SerializeField] private UIScrollView _itemRootScrollView = null;

        // button
        private ButtonHandler _skipBtn = null;
        private ButtonHandler _confirmBtn = null;

        // effect
        private List<SuppressionResultList> _resultItemList = new List<SuppressionResultList>();
        /// <summary>
        /// Playback state. _resultItemList holds one row per slice of up to six rewards, in round
        /// order. _currentEffectIndex is the row whose FX plays, or -1 once no round remains.
        /// _effectFinished stops update after FinishEffect.
        /// </summary>
        private bool _effectFinished = false;
        private int _currentEffectIndex = 0;
        /// <summary>
        /// Keeps update idle until SetReward has built the list and the first row has finished
        /// centering.
        /// </summary>
        private bool _ready = false;
        [UnityEngine.SerializeField] private float _intervalWhenBuffAndNotBuff;

        /// <summary>
        /// Starts at -1 so the row at index 0 counts as new and its FX starts on the first ready
        /// update.
        /// </summary>
        private int _preEffectIndex = -1;
        private List<int> roundStartIndices = new List<int>();

        // golden FX
        private UnityEngine.GameObject suppressionFX_background;

        public WinSuppressionResult() : base(WinID.SuppressionResult, PO.UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _confirmBtn = ButtonHandler.Click(gameObject, "ConfirmBtn",
                e =>
                {
                    Close();
                }
            );

            _skipBtn = ButtonHandler.Click(gameObject, "SkipBtn",
                e =>
                {
                    Skip();
                }
            );

            _skipBtn.UseOffset = false;
        }

        protected override void OnOpenWindow()
        {
            base.OnOpenWindow();

            UISprite mainFrame = Utility.findChildComponent<UISprite>(gameObject, "MainFrame");

            if (mainFrame != null)
            {
                // The background FX is created once under MainFrame and reused on later opens. Its
                // local transform is reset on every open so it sits at the frame's origin.
                if (suppressionFX_background == null)
                {
                    suppressionFX_background = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_subjugation_1_3", mainFrame.transform, mainFrame, 0);
                }
                suppressionFX_background.SetActive(true);
                suppressionFX_background.transform.localPosition = UnityEngine.Vector3.zero;
                suppressionFX_background.transform.localRotation = UnityEngine.Quaternion.identity;
                suppressionFX_background.transform.localScale = UnityEngine.Vector3.one;
            }

            _ready = false;

            // Confirm stays disabled until FinishEffect, which also keeps the escape key from
            // closing the window.
            _confirmBtn.IsEnabledWithColor = false;

            // The hot-time exp buff toggles both exp icons in group2, including the beyond-exp
            // one. MakePixelPerfect then sizes each sprite to its image.
            Buff.Manager buffMgr = SingletonMB<World>.Instance.getMainHero().@get().getBuffManager();
            bool isApplyExpBuff = buffMgr.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_ExpBoost);
            bool isApplyGoldBuff = buffMgr.HasBuff(PParam3.PParamData_One._ID_Buff.BUFF_HotTime_GoldBoost);

            _group1_spriteExpBuffIcon.enabled = isApplyExpBuff;
            _group1_spriteGoldBuffIcon.enabled = isApplyGoldBuff;
            _group2_spriteExpBuffIcon.enabled = isApplyExpBuff;
            _group2_spriteBeyondExpBuffIcon.enabled = isApplyExpBuff;
            _group2_spriteGoldBuffIcon.enabled = isApplyGoldBuff;

            _group1_spriteExpBuffIcon.MakePixelPerfect();
            _group1_spriteGoldBuffIcon.MakePixelPerfect();
            _group2_spriteExpBuffIcon.MakePixelPerfect();
            _group2_spriteBeyondExpBuffIcon.MakePixelPerfect();
            _group2_spriteGoldBuffIcon.MakePixelPerfect();

            roundStartIndices.Clear();
        }

       /// <summary>
       /// Restarts playback from row 0, enables skip and turns off each row's BoxCollider while
       /// effects play. update still does nothing until _ready is also set.
       /// </summary>
       public void StartEffect()
        {
            _preEffectIndex = -1;
            _currentEffectIndex = 0;
            _effectFinished = false;

            _skipBtn.IsEnabled = true;
            _dragControll(false);       //드래그 false로 해야지 체크가 안됨
        }

        /// <summary>
        /// Ends playback: update returns early from now on, skip is disabled, and confirm and the
        /// row colliders are enabled.
        /// </summary>
        public void FinishEffect()
        {
            _effectFinished = true;

            _skipBtn.IsEnabled = false;

            _confirmBtn.IsEnabledWithColor = true;
            _dragControll(true); 
        }

        void _dragControll(bool useDrag)
        {
            for(int i = 0; i < _resultItemList.Count; i++)
            {
                var boxCollider = _resultItemList[i].GetComponent<UnityEngine.BoxCollider>();
                if (boxCollider != null)
                {
                    boxCollider.enabled = useDrag;
                }
            }
        }

        public void Skip()
        {
            
        }

        /// <summary>
        /// Escape is ignored until the confirm button is enabled.
        /// </summary>
        public override void OnEscapeKeyByListner()
        {
            if (_confirmBtn.IsEnabled == false)
            {
                return;
            }

            Close();
        }
        
        /// <summary>
        /// Each ready call handles one row. It starts the current row's FX once, detected by
        /// _preEffectIndex differing, and when IsFxFinish reports done it jumps to the next row
        /// flagged IsFirst. For example, rows with first flags [true, false, true] play index 0,
        /// then 2; NextEffectIndex then returns -1 and the following call finishes. Continuation
        /// rows never get StartFX.
        /// </summary>
        public override void update(float elapsed_time)
        {
            Func<int> NextEffectIndex = () =>
            {
                for (int i = _currentEffectIndex + 1; i < _resultItemList.Count; ++i)
                {
                    if (_resultItemList[i].IsFirst)
                    {
                        return i;
                    }
                }
                return -1;
            };

            if (_ready == false) { return; }

            if (_effectFinished) { return; }

            if (_currentEffectIndex == -1 || _currentEffectIndex >= _resultItemList.Count)
            {
                FinishEffect();
                return;
            }

            var item = _resultItemList[_currentEffectIndex];
            if (item == null)
            {
                FinishEffect();
                return;
            }
            if (_preEffectIndex != _currentEffectIndex)
            {
                _preEffectIndex = _currentEffectIndex;
                item.StartFX();
            }                       

            if (item.IsFxFinish())
            {
                _currentEffectIndex = NextEffectIndex();
            }
        }

        /// <summary>
        /// Builds rows for each QuickClearReward in order, fills the summary, lays out the grid and
        /// resets the scroll. With no rows, _ready is set at once. Otherwise the first row's
        /// UICenterOnChild callback sets it and disables centering so the list can scroll freely.
        /// </summary>
        public void SetReward(int exp, int beyondExp, int gold, List<QuickClearReward> rewardList, int preExp, int preGold)
        {
            // quick & round
            int cnt = rewardList.Count;

            for (int i = 0; i < cnt; ++i)
            {
                this._addReward(rewardList[i].Round, rewardList[i].Rewards);
            }

            // exp, gold
            this._setExpAndGold(exp, beyondExp, gold, preExp, preGold);

            this._resultListGrid.Reposition();
            this._itemRootScrollView.ResetPosition();

            //셋팅시 첫번째로 이동
            SuppressionResultList firstResult = _resultItemList.GetFirst();
            if(firstResult != null)
            {                
                var center = firstResult.GetComponent<UICenterOnChild>();
                if(center != null)
                {
                    center.springStrength = 100.0f;
                    center.enabled = true;
                    center.onFinished = () => {
                        _ready = true;
                        center.enabled = false;
                    };
                }
            }
            else
            {
                _ready = true;
            }
        }

        private void _setExpAndGold(int exp, int beyondExp, int gold, int preExp, int preGold)
        {
            CultureInfo ci = Utility.GetCultureInfo();

            // A positive beyondExp switches to the three-value layout, while zero or a negative
            // value shows only exp and gold. Values use N0 in the utility culture, for example
            // 1234567 as 1,234,567 with comma grouping.
            if (beyondExp <= 0)
            {
                this._group1.SetActive(true);
                this._group2.SetActive(false);

                this._group1_expAmountLabel.text = exp.ToString("N0", ci);
                this._group1_goldAmountLabel.text = gold.ToString("N0", ci);
            }
            else
            {
                this._group1.SetActive(false);
                this._group2.SetActive(true);

                this._group2_expAmountLabel.text = exp.ToString("N0", ci);
                this._group2_beyondExpAmountLabel.text = beyondExp.ToString("N0", ci);
                this._group2_goldAmountLabel.text = gold.ToString("N0", ci);
            }
        }

        /// <summary>
        /// Splits one round's rewards into rows of at most six: 14 rewards give slices (0,6), (6,6)
        /// and (12,2). Each row gets the round number via SetCount, and only the slice starting at
        /// 0 is marked first, which is what update steps between. An empty list adds no row. A
        /// failed instantiate or a missing component returns early, dropping the round's remaining
        /// slices.
        /// </summary>
        private void _addReward(int count, List<CostSet> resultData)
        {
            int totalRewardCount = resultData.Count;
            int restRewardCount = totalRewardCount;
            int rewardArrayIndex = 0;
            int rewardRangeCount = 0;

            while (restRewardCount != 0)
            {
                rewardRangeCount = System.Math.Min(restRewardCount, 6);
                List<CostSet> tempList = resultData.GetRange(rewardArrayIndex, rewardRangeCount);

                UnityEngine.GameObject resultListObject = UnityEngine.Object.Instantiate(this._resultListPrefab);
                if (resultListObject == null)
                {
                    return;
                }
                // Parented under the grid with a scale of one so Reposition lays it out with the
                // other rows.
                resultListObject.transform.SetParent(_resultListGrid.transform);
                resultListObject.transform.localScale = UnityEngine.Vector3.one;

                SuppressionResultList resultListComponent = resultListObject.GetComponent<SuppressionResultList>();
                if (resultListComponent == null)
                {
                    return;
                }

                for(int i = 0; i < tempList.Count; i++)
                {
                    resultListComponent.AddReward(tempList[i]);
                }

                resultListComponent.RefreshUI();
                resultListComponent.SetCount(count);
                resultListComponent.SetFirst(rewardArrayIndex == 0);
                this._resultItemList.Add(resultListComponent);

                restRewardCount -= rewardRangeCount;
                rewardArrayIndex += rewardRangeCount;
            }
        }

        /// <summary>
        /// Rows are cleared and destroyed immediately so none remain under the grid when SetReward
        /// builds a fresh list on a later open.
        /// </summary>
        private void _clearAllReward()
        {
            int cnt = this._resultItemList.Count;
            for (int i = 0; i < cnt; ++i)
            {
                this._resultItemList[i].Clear();
                UnityEngine.Object.DestroyImmediate(_resultItemList[i].gameObject);
            }
            this._resultItemList.Clear();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            if (suppressionFX_background != null)
            {
                suppressionFX_background.SetActive(false);
            }
            
            this._clearAllReward();

            //창 닫을때 드래그 해제
            this._itemRootScrollView.onDragFinished = null;
        }
    }
}
