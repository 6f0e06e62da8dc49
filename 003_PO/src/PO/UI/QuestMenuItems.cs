using Shared;
using System;
using UnityEngine;
using PO.Logic;
using PO;

namespace PO.UI
{
    public class NpcQuestListItem : MonoBehaviour
    {
        [SerializeField] UILabel _labelTitle = null;        
        [SerializeField] UILabel _labelState = null;
        [SerializeField] GameObject _slotSelected = null;

        private SimpleQuestInfo _simpleInfo;

        public Action<SimpleQuestInfo> ClickItemCallback { private get; set; }

        //============================================================
        // MonoBehaviour Func
        //============================================================
        void Start()
        {
            ButtonHandler.Click(gameObject, (e) => {
                _ClickItem();
            }).UseOffset = false;
        }

        //============================================================
        // public Func
        //============================================================
        public void UpdateItem(QuestBase quest)
        {
            _slotSelected.SetActive(false);
            _simpleInfo = quest.GetSimpleInfo();

            if (quest.GetQuestType() == QuestType.Main)
            {
                // Title is prefixed with the localized quest type tag, for example "[Main] Title",
                // and colored by type.
                _labelTitle.text = string.Format("[{0}] {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_MAIN), quest.GetTitle());
                _labelTitle.color = Constants.COLOR_QUEST_MAIN;
            }
            else if (quest.GetQuestType() == QuestType.Sub)
            {
                _labelTitle.text = string.Format("[{0}] {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_SUB), quest.GetTitle());
                _labelTitle.color = Constants.COLOR_QUEST_SUB;
            }
            else if (quest.GetQuestType() == QuestType.Daily)
            {
                _labelTitle.text = string.Format("[{0}] {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_DAILY), quest.GetTitle());
                _labelTitle.color = Constants.COLOR_QUEST_DAILY;
            }
            else if (quest.GetQuestType() == QuestType.Repeat)
            {
                _labelTitle.text = string.Format("[{0}] {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_REPEAT), quest.GetTitle());
                _labelTitle.color = Constants.COLOR_QUEST_REPEAT;
            }
            else if (quest.GetQuestType() == QuestType.Event)
            {
                _labelTitle.text = string.Format("[{0}] {1}", StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_EVENT), quest.GetTitle());
                _labelTitle.color = Constants.COLOR_QUEST_EVENT;
            }
            else
            {
                Logger.error("알수 없는 퀘스트 타입 questType:{0}", quest.GetQuestType());
            }

            // Only the register and progress UI states have a label; any other state is logged and
            // the label keeps its old text.
            QuestState uiQuestState = Logic.Quest.CheckQuestStateForUI(quest.GetTargetType(), quest.GetState());
            if (uiQuestState == QuestState.MainRegister)
            {
                _labelState.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_NPCQUEST_STATE_REGISTER);
                _labelState.color = Color.yellow;
            }
            else if (uiQuestState == QuestState.Progress)
            {
                _labelState.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_NPCQUEST_STATE_PROGRESS);
                _labelState.color = new Color32(255, 150, 0, 255);
            }
            else
            {
                Logger.error("알수 없는 퀘스트 상태 pparamId:{0}/questState:{1}", _simpleInfo.QuestPParamID, uiQuestState);
            }
        }

        //============================================================
        // priavte Func
        //============================================================
        private void _ClickItem()
        {
            _slotSelected.SetActive(true);
            // Short delay so the selected highlight is visible before the callback acts, which may
            // close or replace this list.
            HideSingletonMB<CoroutineDelegate>.Instance.startTimer(0.1f, () =>
            {
                if (ClickItemCallback != null)
                {
                    ClickItemCallback(_simpleInfo);
                }
            });
        }
    }
}

namespace PO.UI
{
    public class QuestAutoProgressCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }
        public SimpleQuestInfo SimpleInfo { get; set; }
        public WinQuestMenu.TabType TabType { get; set; }
        public int EnableAutoProgress = 0;
        public bool IsAutoProgress = false;
        public bool IsAutoProcessing = false;
        public bool EnableTouchButton = false;
    }
}

namespace PO.UI
{
    public class QuestAutoProgressItem : UIReuseScrollViewCell
    {
        [SerializeField] private UILabel questTitle = null;
        [SerializeField] private UILabel questTargetDesc = null;
        [SerializeField] private UILabel questDesc = null;
        [SerializeField] private UILabel rewardGold = null;
        [SerializeField] private UILabel rewardExp = null;
        [SerializeField] private UILabel rewardBeyondExp = null;
        [SerializeField] private UIGrid _rewardSlotGrid = null;
        [SerializeField] private UILabel _questStateLabel = null;
        [SerializeField] private GameObject _checkAutoProgressQuestButton = null;
        [SerializeField] private GameObject _checkAutoProgressQuestIcon = null;
        [SerializeField] private GameObject _checkIcon = null;
        [SerializeField] private GameObject _progressImg = null;
        [SerializeField] private UISprite _backGroundImg = null;

        private SimpleQuestInfo _simpleInfo;
        /// <summary>
        /// Slot count comes from REWARD_ITEM_COUNT, but UpdateData reads indexes 0 to 2, so that
        /// constant must be at least 3.
        /// </summary>
        private ItemSlot[] _rewardSlot = new ItemSlot[QuestConstants.REWARD_ITEM_COUNT];
        private bool _isAutoProgress = false;
        bool _enableAutoProgress = false;
        bool _enableTouchButton = false;
        int index = -1;

        //============================================================
        // MonoBehaviour Func
        //============================================================
        private void Awake()
        {
            for (int i = 0; i < _rewardSlot.Length; i++)
            {
                _rewardSlot[i] = ItemHelper.CreateItemSlot(_rewardSlotGrid.transform, 0.8f);
            }
            _rewardSlotGrid.Reposition();
            
            ButtonHandler.Click(_checkAutoProgressQuestButton, (e) => {
                _CheckAutoProgress();
            }).UseOffset = false;
        }

        private void _CheckAutoProgress()
        {
            // Both gates must be open: the quest must be in a progressable state and the touch
            // button must be allowed by the cell data.
            if (_enableAutoProgress == false)
                return;

            if (_enableTouchButton == false)
                return;

            _isAutoProgress = !_isAutoProgress;

            //퀘스트푸쉬 하도록 컨트롤러에 전달
            transform.GetComponentInParent<WinAutoProgressDailyQuest>().CheckAutoProgressQuest(_isAutoProgress, index);

            _checkAutoProgressQuestIcon.SetActive(_isAutoProgress);
            _backGroundImg.color = _isAutoProgress ? Color.white : Color.gray;
        }

        //============================================================
        // public Func
        //============================================================
        public override void UpdateData(IReuseCellData CellData)
        {
            var cellData = CellData as QuestAutoProgressCellData;
            _simpleInfo = cellData.SimpleInfo;

            var questBase = Singleton<Account>.Instance.QuestContainer.Find(_simpleInfo);
            // Index is stored before any early return so clicks refer to the row this cell
            // currently shows.
            index = cellData.Index;

            //퀘스트 제목 + 맵 명칭
            var mapName = StringTable.GetString((int)PParam._Table_ID.Map, 0, questBase.GetTargetMapID());
            questTitle.text = string.Format("{0} [{1}]", questBase.GetTitle(), mapName);

            //tab타입에 따라 제목 색깔 변경
            if (cellData.TabType == WinQuestMenu.TabType.Daily)
                questTitle.color = Constants.COLOR_QUEST_DAILY;
            else if (cellData.TabType == WinQuestMenu.TabType.Repeat)
                questTitle.color = Constants.COLOR_QUEST_REPEAT;

            
            questTargetDesc.text = string.Format(questBase.GetTargetDesc(), questBase.CurrentTargetValue(), questBase.GetTargetValue());
            questDesc.text = questBase.GetDescription();            
            Logic.Quest.SetupQuestRewardData(_rewardSlot[0], _rewardSlot[1], _rewardSlot[2], _rewardSlotGrid, rewardGold, rewardExp, rewardBeyondExp, questBase.GetRewardIndex());
            
            var questState = Logic.Quest.CheckQuestStateForUI(questBase.GetTargetType(), questBase.GetState());
            _progressImg.SetActive(questState == QuestState.Progress);

            //헬퍼카드와 연결
            var cardManager = World.Instance.getMainUI().GetHelperCardManager();
            if (cardManager == null)
            {
                Logger.error("퀘스트윈도우를 이용하려면 카드매니저가 함께 있어야 하는데 없다. 점령전, 팀전투, 데스매치 같은경우는 없을 수 있으니 무시.");
                // Returning here leaves the toggle state, check icon and touch flag as they were
                // for this reused cell.
                return;
            }

            cardManager.FindQuestHelperCard(questBase.GetSimpleInfo());

            //다음번 위도우를 열때 활성화 할지 결정
            _enableAutoProgress = false;
            if (_checkAutoProgressQuestButton)
                _checkAutoProgressQuestButton.SetActive(true);
            // EnableAutoProgress: 0 means not possible, and 1 means possible while the quest is in
            // progress.
            if (cellData.EnableAutoProgress == 0)
            {
                if (_checkAutoProgressQuestButton)
                    _checkAutoProgressQuestButton.SetActive(false);
                _questStateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_AUTOPROGRESS_IMPOSSIBLE);
                _questStateLabel.color = Color.red;
            }
            else if (questState == QuestState.Completed)
            {
                _questStateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_COMPLETE);
                _questStateLabel.color = Color.green;
            }
            else if (questState == QuestState.Achieve)
            {
                _questStateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_COMPLETE);
                _questStateLabel.color = Color.green;
            }
            else if (cellData.IsAutoProcessing)
            {
                _questStateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_PROCESSING);
                _questStateLabel.color = Color.yellow;
            }
            else if (cellData.EnableAutoProgress == 1 && questState == QuestState.Progress)
            {
                _enableAutoProgress = true;
                _questStateLabel.text = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_PROGRESS_POSSIBLE);
                _questStateLabel.color = Color.white;
            }

            _isAutoProgress = cellData.IsAutoProgress;
            _checkAutoProgressQuestIcon.SetActive(_isAutoProgress);
            _backGroundImg.color = _isAutoProgress ? Color.white : Color.gray;

            _checkIcon.SetActive(cellData.IsAutoProcessing);

            _enableTouchButton = cellData.EnableTouchButton;
        }
    }
}

namespace PO.UI
{
    public class QuestMenuDailyCellData : IReuseCellData
    {
        public int Index { get; set; }
        public bool Selected { get; set; }
        public SimpleQuestInfo SimpleInfo { get; set; }
        public WinQuestMenu.TabType TabType { get; set; }
        public bool EnableSuppression = true;
    }
}
