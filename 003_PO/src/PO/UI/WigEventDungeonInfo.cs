/*
 * Shows one event dungeon's stage list and the details of the selected stage: stage buttons,
 * prev/next arrows, picture, labels, clear rewards, and the enter button with its ticket cost.
 * Setting the dungeon data rebuilds the stage buttons and then selects the given stage. Each
 * selection refreshes every detail part from that stage's dungeon info. Clicks are not acted on
 * here; they are passed out through the three public callbacks as a stage index, a move offset of
 * -1 or +1, or the dungeon ID to enter.
 */
using System;
using System.Collections.Generic;
using PParam3;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigEventDungeonInfo : Widget
    {
        public WigEventDungeonInfo() : base(UpdateType.None)
        {

        }

        [SerializeField] GameObject _stageButtonItem;
        [SerializeField] UIGrid _stageButtonGrid;
        [SerializeField] UIGrid _rewardGrid;
        [SerializeField] GameObject _Lock;
        [SerializeField] GameObject _UnLock;

        [SerializeField] GameObject _btnPrev;
        [SerializeField] GameObject _btnNext;
        [SerializeField] GameObject _btnEnter;
        
        [SerializeField] UITexture _texCurrency;
        [SerializeField] UILabel _lblStageType;
        [SerializeField] UILabel _lblEnterCost;

        [SerializeField] UITexture _imgRepresent;
        [SerializeField] UILabel _lblStageTitle;
        [SerializeField] UILabel _lblStageDesc;
        [SerializeField] UILabel _lblRecommendLevel;
        [SerializeField] UILabel _lblRecommendBattlePower;
        [SerializeField] UILabel _lblRecommendBattlePowerValue;
        
        [SerializeField] GameObject _Dev_btnClear;
        
        readonly string REQUIRE_COST_FORMAT = "[FE5d5d]{0}[-]";
        
        public Action<int> OnClickStageButton;
        public Action<int> OnClickMoveStageButton;
        public Action<_ID_DungeonInfo> OnClickEnterButton;

        private Logic.EventDungeon.EventDungeonData _eventDungeonData;
        private List<WigEventDungeonStageButtonItem> _stageButtons = new List<WigEventDungeonStageButtonItem>();

        /// <summary>
        /// Index of the selected stage within the data's stage list. The title label numbers stages
        /// from it as index + 1.
        /// </summary>
        private int _stageIdx = 0;

        /// <summary>
        /// Handler of the enter button, registered again on each stage selection. The enter-state
        /// refresh reads it, so it must be set before that refresh runs.
        /// </summary>
        private ButtonHandler _enterBtnHandler;
        
        protected override void Awake()
        {
            base.Awake();

            // The arrows only report an offset. WinEventDungeon adds it to its own stage index and
            // calls SelectStage back.
            ButtonHandler.Click(_btnPrev, (x) => { _OnClickMoveStage(-1); });
            ButtonHandler.Click(_btnNext, (x) => { _OnClickMoveStage(1); });
        }

        private void _OnClickMoveStage(int offset)
        {
            OnClickMoveStageButton?.Invoke(offset);
        }

        public void SetLock(bool bLock)
        {
            _Lock.SetActive(bLock);
            _UnLock.SetActive(!bLock);
        }

        /// <summary>
        /// Enables the enter button with normal color, then greys it out when the entry cost maps
        /// to a ticket currency and the account holds none. A cost that converts to
        /// CurrencyType.None never disables the button.
        /// </summary>
        void _refreshEnterBtnState( PParamData_One.Data_DungeonInfo dungeonInfo)
        {
            _enterBtnHandler.IsEnabledWithColor = true;
            var costType = CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost);
            if (costType != CurrencyType.None && Account.Instance.getCurrency(costType) <= 0)
            {
                _enterBtnHandler.IsEnabledWithColor = false;
            }
        }
        
        /// <summary>
        /// The lock overlay follows IsEnterable directly. Stage buttons are rebuilt on every call,
        /// so switching dungeons never leaves the previous dungeon's buttons behind.
        /// </summary>
        public void SetEventDungeonInfo(Logic.EventDungeon.EventDungeonData eventDungeonData, int stageIdx)
        {
            _eventDungeonData = eventDungeonData;
            
            _Lock.SetActive(!eventDungeonData.IsEnterable);
            _CreateStageButtons();
            
            SelectStage(stageIdx);
        }

        public void SelectStage(int stageIdx)
        {
            // stageIdx is used unchecked, both here and as an index into the button list, so it
            // must fall within the stage ID list.
            _ID_DungeonInfo dungeonID = (_ID_DungeonInfo)_eventDungeonData.StageDungeonIDList[stageIdx];
            PParamData_One.Data_DungeonInfo dungeonInfo = PParam.Instance.GetData_DungeonInfo((int)dungeonID);

            _stageIdx = stageIdx;
            _SetStageButtonState(stageIdx);
            _SetMoveStageButtonState(stageIdx);
            _SetStageRepresentImage(dungeonInfo);
            _SetStageLabels(dungeonInfo);
            _SetStageReward(dungeonID);
            // The enter button is wired before its state is refreshed, because the refresh uses
            // the handler created in this step.
            _SetStageEnterButton(dungeonInfo);
            _refreshEnterBtnState( dungeonInfo);
        }

        /// <summary>
        /// Marks a stage button as new. Selecting that stage later hides the badge again.
        /// </summary>
        public void SetBadge(int stageIdx)
        {
            _stageButtons[stageIdx].SetBadge(BadgeState.New);
        }

        void _SetMoveStageButtonState(int stageIdx)
        {
            // Prev is hidden on stage 0. Next is hidden on the last stage and on the last opened
            // stage, so the arrows never reach a locked stage. For example, with 5 stages and last
            // open index 2, selecting stage 2 hides Next.
            _btnPrev.SetActive(stageIdx != 0);
            _btnNext.SetActive((stageIdx != _eventDungeonData.StageCount - 1) && (stageIdx != _eventDungeonData.LastOpenStageIdx));
        }
        
        void _SetStageRepresentImage(PParamData_One.Data_DungeonInfo dungeonInfo)
        {
            // Skips reloading when the shown texture already has the requested name, so
            // reselecting a stage with the same picture neither unloads nor reloads it.
            if (_imgRepresent.mainTexture != null)
            {
                if (_imgRepresent.mainTexture.name.Equals(dungeonInfo.RepresentTexture))
                {
                    return;
                }
            }
            
            Texture tex = SingletonMB<ResourceManager>.Instance.GetUITexture(dungeonInfo.RepresentTexture);
            // The old texture is released only after the new one has been fetched, then the new
            // one is assigned.
            ResourceManager.unloadTexture(_imgRepresent.mainTexture);
            _imgRepresent.mainTexture = tex;
        }

        void _SetStageEnterButton(PParamData_One.Data_DungeonInfo dungeonInfo)
        {
            var costInfo = CurrencyContainer.GetCostTypeInfo(CurrencyContainer.ConvertToCurrencyType(PParamData_One.CostType.CT_ModeTicket, dungeonInfo.EnterCost));
            if (costInfo != null)
            {
                Texture2D iconTex = SingletonMB<ResourceManager>.Instance.GetIcon(costInfo.Icon);
                _texCurrency.mainTexture = iconTex;
            }
            // Type 6 is the same check that gives stage buttons their elite sprite; here it picks
            // which stage type text is shown.
            _lblStageType.text = (dungeonInfo.Type == 6) ? StringTable.GetString(50572) : StringTable.GetString(764813);
            _lblEnterCost.text = $"X {dungeonInfo.EnterCostAmount}";

            // Each selection registers a click whose lambda captures that stage's dungeon info, so
            // the callback sends the ID of the stage selected at that moment.
            _enterBtnHandler = ButtonHandler.Click(_btnEnter, (x) =>
            {
                OnClickEnterButton?.Invoke((_ID_DungeonInfo)dungeonInfo.ID);
            }, String.Empty,true);
        }
        
        void _SetStageLabels(PParamData_One.Data_DungeonInfo dungeonInfo)
        {
            string fmt = StringTable.GetString(757292);
            _lblRecommendLevel.text  = string.Format(fmt, dungeonInfo.RecommandLevel);

            // A recommended power of 0 hides both power labels and leaves the value text as it
            // was.
            bool usedRecAttack = (dungeonInfo.RecommandAttack != 0);
            _lblRecommendBattlePower.gameObject.SetActive(usedRecAttack);
            _lblRecommendBattlePowerValue.gameObject.SetActive(usedRecAttack);
            if (usedRecAttack)
                _lblRecommendBattlePowerValue.text = dungeonInfo.RecommandAttack.ToString("N0", Utility.GetCultureInfo());
            
            // With several stages, the title is numbered from the selected index, so index 1 shows
            // as stage 2. A single-stage dungeon shows only its name.
            if (_eventDungeonData.StageCount > 1)
                _lblStageTitle.text  = string.Format(StringTable.GetString(768659), _stageIdx + 1, StringTable.GetString(dungeonInfo.Name));
            else
                _lblStageTitle.text  = StringTable.GetString(dungeonInfo.Name);

            _lblStageDesc.text  = StringTable.GetString(dungeonInfo.Desc);
        }

        void _SetStageReward(_ID_DungeonInfo dungeonID)
        {
            // Old reward slots are deactivated as well as destroyed, because Unity's Destroy takes
            // effect only at the end of the frame and they would stay visible until then.
            List<Transform> existSlotList = _rewardGrid.GetChildList();
            for (int i = 0; i < existSlotList.Count; i++)
            {
                existSlotList[i].gameObject.SetActive(false);
                Destroy(existSlotList[i].gameObject);
            }

            var dungeonManager = Account.Instance.DungeonManager;

            // 클리어 보상 정보를 들고 온다.
            bool showFirstReward = false;
            // Reads the clear reward list for this dungeon from the account's dungeon manager.
            var clearRewardList = dungeonManager.GetDungeonClearRewardList(dungeonID, ref showFirstReward);
            for (int i = 0; i < clearRewardList.Count; i++)
            {
                ItemSlot itemSlot = ItemHelper.CreateItemSlot(_rewardGrid.transform, 0.8f);
                // Each slot gets a drag-scroll component, so dragging over a reward scrolls the
                // surrounding scroll view.
                itemSlot.gameObject.AddComponent<UIDragScrollView>();

                Logic.Items.SetReward(itemSlot, (PParamData_One.CostType)clearRewardList[i].RewardType, clearRewardList[i].RewardParam, 0);
            }

            // After the grid lays out the new slots, the parent scroll view, if there is one, is
            // reset so the list starts at its beginning.
            _rewardGrid.Reposition();
            UIScrollView scrollView = _rewardGrid.transform.parent.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }

        void _SetStageButtonState(int stageIdx)
        {
            for (int i = 0; i < _stageButtons.Count; i++)
            {
                // Highlights only the button at stageIdx. Selecting a stage also hides that
                // stage's badge.
                _stageButtons[i].SelectButton(i == stageIdx);
            }
            
            _stageButtons[stageIdx].SetBadge(BadgeState.Hide);
        }

        /// <summary>
        /// Destroys all earlier buttons, then clones one button per stage from the template and
        /// parents it under the grid in local space.
        /// </summary>
        void _CreateStageButtons()
        {
            for (int i = 0; i < _stageButtons.Count; i++)
            {
                _stageButtons[i].gameObject.SetActive(false);
                Destroy(_stageButtons[i].gameObject);
            }
            
            _stageButtons.Clear();

            for (int i = 0; i < _eventDungeonData.StageCount; i++)
            {
                // Copies the loop index so that each click lambda captures its own stage index
                // instead of the loop's final value.
                int idx = i;
                // Stages up to and including LastOpenStageIdx are open. With last open index 1,
                // stages 0 and 1 open and the rest are locked, with their clicks disabled.
                bool isOpenStage = i <= _eventDungeonData.LastOpenStageIdx;
                
                GameObject stageButtonObj = GameObject.Instantiate(_stageButtonItem);
                stageButtonObj.transform.SetParent(_stageButtonGrid.transform, false);
                stageButtonObj.SetActive(true);
                WigEventDungeonStageButtonItem stageButton = stageButtonObj.GetComponent<WigEventDungeonStageButtonItem>();

                var dungeonData = PParam.Instance.GetData_DungeonInfo(_eventDungeonData.StageDungeonIDList[i]);
                // Buttons are labelled from 1, and buttons for type 6 dungeons get the elite
                // sprite.
                stageButton.SetData(idx + 1, dungeonData.Type == 6);
                stageButton.SetLock(!isOpenStage);

                ButtonHandler.Click(stageButtonObj,
                    (x) =>
                    {
                        OnClickStageButton?.Invoke(idx);
                    }).IsEnabled = isOpenStage;
                
                _stageButtons.Add(stageButton);
            }
            
            _stageButtonGrid.Reposition();
        }
    }
}
