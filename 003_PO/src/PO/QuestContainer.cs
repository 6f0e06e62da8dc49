/*
 * Holds the client's quest state in two forms: raw per-quest records from the server, and live
 * quest objects that Create builds through reflection on the quest's target type. Sort orders the
 * live list by a weighted score that combines the quest pinned for each type, the player's current
 * map and the quest state. It then lifts guild quests that the current hero is progressing to the
 * top. NPC lookups filter the live list and regroup it by type and state. A separate queue lets
 * only one quest message play at a time: PlayOrHoldQuest enqueues a message, and
 * ReleaseHoldingQuest must be called when a message finishes so the next one can start.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static PO.Comparer;
using PO.UI;

namespace PO {
    public class QuestContainer {
        /// <summary>
        /// Restores the pinned quest of each of the five pinnable types from PlayerPrefs without
        /// writing back. An absent key reads as 0, so the table always starts with five entries
        /// even when nothing was saved.
        /// </summary>
        public QuestContainer() {
            SetPriorityQuest(new SimpleQuestInfo(QuestType.Sub, PlayerPrefs.GetInt("PLAYER_PREFS__PRIORITY_SUB_QUEST")), false);
            SetPriorityQuest(new SimpleQuestInfo(QuestType.Daily, PlayerPrefs.GetInt("PLAYER_PREFS__PRIORITY_DAILY_QUEST")), false);
            SetPriorityQuest(new SimpleQuestInfo(QuestType.Repeat, PlayerPrefs.GetInt("PLAYER_PREFS__PRIORITY_REPEAT_QUEST")), false);
            SetPriorityQuest(new SimpleQuestInfo(QuestType.Event, PlayerPrefs.GetInt("PLAYER_PREFS__PRIORITY_EVENT_QUEST")), false);
            SetPriorityQuest(new SimpleQuestInfo(QuestType.Guild, PlayerPrefs.GetInt("PLAYER_PREFS__PRIORITY_GUILD_QUEST")), false);
        }

        /// <summary>
        /// Raw server records; AddServerData keeps each (QuestPParamID, QuestCategory) pair unique.
        /// </summary>
        private List<Shared.HeroQuestData> _serverDataList = new List<Shared.HeroQuestData>();
        /// <summary>
        /// Live quest objects; Create keeps each (quest type, pparamId) pair unique. Sort replaces
        /// this field with a new list instance, so a reference taken earlier from GetQuestList no
        /// longer reflects the sorted order.
        /// </summary>
        private List<QuestBase> _questList = new List<QuestBase>();
        /// <summary>
        /// At most one pinned quest per type, and only for Sub, Daily, Repeat, Event and Guild;
        /// read by the sort score and by FindNpcQuestOne.
        /// </summary>
        private Dictionary<QuestType, SimpleQuestInfo> _priorityQuestTable = new Dictionary<QuestType, SimpleQuestInfo>(QuestTypeComparer.Instance);

        /// <summary>
        /// When no server records are held, each live quest's current data is written back as a
        /// server record before the live list is dropped. This keeps the server-data fallback in
        /// FindCurrentMainQuestInfo and FindCurrentSubQuestInfo usable. Pinned quests survive;
        /// waiting and playing messages do not.
        /// </summary>
        public void Reset() {
            if (_serverDataList.Count == 0) {
                for (int index = 0; index < _questList.Count; index++) {
                    QuestBase temp = _questList[index];
                    AddServerData(temp.CurrentQuestData());
                }
            }
            _questList.Clear();
            _holdInfoList.Clear();
        }

        /// <summary>
        /// Unlike Reset, this also drops the server records, and it closes all open talk boxes
        /// first; pinned quests are kept.
        /// </summary>
        public void Clear() {
            // 퀘스트 컨테이너가 클리어할때 가지고 있던 말풍선창들을 강제종료시키자.
            if (SingletonMB<TalkBoxManager>.Instance != null)
            {
                SingletonMB<TalkBoxManager>.Instance.CloseImmediatelyAll(true);
            }
            _serverDataList.Clear();
            _questList.Clear();
            _holdInfoList.Clear();
        }

        public void Remove(QuestBase quest) {
            // Drops the first hold entry for this quest, even one whose message is playing; a
            // later ReleaseHoldingQuest for it then finds nothing and only tries to start the next
            // message.
            HoldInfo holdInfo = _holdInfoList.Find(v => v.SimpleInfo.IsSame(quest.GetSimpleInfo()));
            if (holdInfo != null)
            {
                _holdInfoList.Remove(holdInfo);
            }
            _questList.Remove(quest);
        }

        public void AddServerData(Shared.HeroQuestData data) {
            // A duplicate (PParamID, category) pair is never added. It is logged unless the world
            // is re-entering a zone through auto-reconnect, in which case it is ignored silently.
            if (_serverDataList.Exists(v => v.QuestPParamID == data.QuestPParamID && v.QuestCategory == data.QuestCategory) == false)
            {
                _serverDataList.Add(data);
            }
            else
            {
                if (SingletonMB<World>.Instance != null && SingletonMB<World>.Instance.AutoReconnEnterZone == true)
                {
                    // 직전 재연결과정에서 나왔다면 무시해도 될듯
                    return;
                }
                else
                {
                    Logger.error("이미 존재하는 퀘스트 데이타를 추가, {0}/{1}, 재연결 과정에서 나왔다면 무시해도 됨", data.QuestPParamID, data.QuestCategory);
                }
            }
        }

        /// <summary>
        /// Returns the live list itself, so callers see later additions and clears.
        /// </summary>
        public List<Shared.HeroQuestData> GetServerDataList() { return _serverDataList; }

        public QuestInfo CreateQuestInfo(QuestType questType, int pparamId) {
            QuestInfo result = new QuestInfo(questType, pparamId);
            if (result == null) {
                Logger.error("찾을수 없는 퀘스트정보를 생성하라니 pparamId:{0}", pparamId);
            }
            return result;
        }

        public QuestBase Create(QuestType questType, int pparamId) {
            QuestInfo info = CreateQuestInfo(questType, pparamId);
            if (info == null) {
                Logger.error("퀘스트정보 생성실패, pparamId:{0}", pparamId);
                return null;
            }

            // The quest class is resolved by name, so a TargetType value X needs a class
            // PO.Quest_X with a parameterless constructor. Type.GetType with a name that is not
            // assembly-qualified searches only the calling assembly and the core library.
            string className = string.Format("PO.Quest_{0}", info.TargetType.ToString());
            Type type = Type.GetType(className);
            if (type == null) {
                Logger.error("퀘스트객체 생성실패, className:{0}", className);
                return null;
            }

            QuestBase quest = (QuestBase)System.Activator.CreateInstance(type);
            quest.Init(info);

            // A duplicate by (quest type, pparamId) is built and initialised, then discarded; the
            // caller gets null and the existing quest stays.
            if (_questList.Exists(v => v.GetQuestType()  == quest.GetQuestType() && v.GetQuestPParamID() == quest.GetQuestPParamID()) == false)
            {
                // 여기를 들어와야하는데        
                _questList.Add(quest);
                return quest;
            }
            else
            {
                Logger.error("이미 있는 퀘스트를 추가하라니 questPParamId:{0}, 재연결 중 나와쓰면 일단 무시", quest.GetQuestPParamID());
                return null;
            }
        }

        /// <summary>
        /// Picks the Main quest with the highest GetIndex; on equal index the earlier one in list
        /// order wins, and it returns null when there is none.
        /// </summary>
        public QuestBase FindCurrentMainQuest() {
            QuestBase result = null;
            for (int index = 0; index < _questList.Count; index++) {
                QuestBase temp = _questList[index];
                if (temp.GetQuestType() == QuestType.Main) {
                    if (result == null) {
                        result = temp;
                    }
                    else {
                        if (result.GetIndex() < temp.GetIndex()) {
                            result = temp;
                        }
                    }
                }
            }
            return result;
        }

        public QuestBase FindCurrentSubQuest() {
            QuestBase result = null;
            for (int index = 0; index < _questList.Count; index++) {
                QuestBase temp = _questList[index];
                if (temp.GetQuestType() == QuestType.Sub) {
                    if (result == null) {
                        result = temp;
                    }
                    else {
                        if (result.GetIndex() < temp.GetIndex()) {
                            result = temp;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Answers from the live quests whenever any exist, even if none of them is Main. It falls
        /// back to server records only while the live list is empty.
        /// </summary>
        public SimpleQuestInfo FindCurrentMainQuestInfo(out int questIndex) {
            if (_questList.Count > 0) {
                QuestBase quest = FindCurrentMainQuest();
                if (quest != null) {
                    questIndex = quest.GetIndex();
                    return quest.GetSimpleInfo();
                }
            }
            else if (_serverDataList.Count > 0) {
                QuestInfo info = null;
                Shared.HeroQuestData serverData = null;
                for (int index = 0; index < _serverDataList.Count; index++) {
                    Shared.HeroQuestData temp = _serverDataList[index];
                    // Each Main record becomes a QuestInfo only so its Index can be read. The
                    // highest Index wins, ties keep the first record, and that record's server
                    // State is copied onto the returned info.
                    if (temp.QuestCategory == (int)QuestType.Main) {
                        QuestInfo tempInfo = CreateQuestInfo(QuestType.Main, temp.QuestPParamID);
                        if (info == null) {
                            info = tempInfo;
                            serverData = temp;
                        }
                        else {
                            if (info.Index < tempInfo.Index) {
                                info = tempInfo;
                                serverData = temp;
                            }
                        }
                    }
                }

                if (info != null) {
                    SimpleQuestInfo result = new SimpleQuestInfo(QuestType.Main, info.QuestPParamID);
                    result.QuestState = (QuestState)serverData.State;
                    questIndex = info.Index;
                    return result;
                }
            }
            // questIndex is 0 whenever null is returned.
            questIndex = 0;
            return null;
        }

        /// <summary>
        /// Mirrors FindCurrentMainQuestInfo for Sub quests, with the same live-first rule and
        /// fallback.
        /// </summary>
        public SimpleQuestInfo FindCurrentSubQuestInfo(out int questIndex) {
            if (_questList.Count > 0) {
                QuestBase quest = FindCurrentSubQuest();
                if (quest != null) {
                    questIndex = quest.GetIndex();
                    return quest.GetSimpleInfo();
                }
            }
            else if (_serverDataList.Count > 0) {
                QuestInfo info = null;
                Shared.HeroQuestData serverData = null;
                for (int index = 0; index < _serverDataList.Count; index++) {
                    Shared.HeroQuestData temp = _serverDataList[index];
                    if (temp.QuestCategory == (int)QuestType.Sub) {
                        QuestInfo tempInfo = CreateQuestInfo(QuestType.Sub, temp.QuestPParamID);
                        if (info == null) {
                            info = tempInfo;
                            serverData = temp;
                        }
                        else {
                            if (info.Index < tempInfo.Index) {
                                info = tempInfo;
                                serverData = temp;
                            }
                        }
                    }
                }

                if (info != null) {
                    SimpleQuestInfo result = new SimpleQuestInfo(QuestType.Sub, info.QuestPParamID);
                    result.QuestState = (QuestState)serverData.State;
                    questIndex = info.Index;
                    return result;
                }
            }
            questIndex = 0;
            return null;
        }

        public List<QuestBase> GetQuestList() { return _questList; }

        public QuestBase Find(QuestType questType, int pparamId) {
            // Matching compares only quest type and pparamId; QuestState is ignored.
            return _questList.Find(v => v.GetSimpleInfo().IsSame(questType, pparamId));
        }

        public QuestBase Find(SimpleQuestInfo simpleInfo) {
            return _questList.Find(v => v.GetSimpleInfo().IsSame(simpleInfo));
        }

        public void Sort() {
            List<QuestBase> tempList = new List<QuestBase>();
            tempList.From(_questList);

            // Sorts by descending score, then descending open level, then previous position. The
            // last key keeps equal quests in their old order, because List.Sort is not stable and
            // _questList still holds the old order while this comparer runs.
            tempList.Sort((QuestBase x1, QuestBase x2) => {
                int key1 = _GetSortNumber(x1);
                int key2 = _GetSortNumber(x2);
                int compareValue = key2.CompareTo(key1);
                if (compareValue == 0)
                {
                    compareValue = x2.GetOpenLevel().CompareTo(x1.GetOpenLevel());
                    if (compareValue == 0)
                    {
                        int xIndex1 = _questList.IndexOf(x1);
                        int xIndex2 = _questList.IndexOf(x2);
                        return xIndex1.CompareTo(xIndex2);
                    }
                    else
                    {
                        return compareValue;
                    }
                }
                else
                {
                    return compareValue;
                }
            });

            // The pull-up works in place on the sorted list and returns it, so the new order
            // becomes the live list.
            _questList = _Sort_GuildQuest_MyProgress_PullUp(tempList);
        }

        /// <summary>
        /// Moves each Progress guild quest carried by the current hero to the front, shifting the
        /// quests above it down by one.
        /// </summary>
        private List<QuestBase> _Sort_GuildQuest_MyProgress_PullUp(List<QuestBase> questList)
        {
            // 현재 유저가 받은 길드퀘스트를 리스트 최상위에 두고 싶다.
            // 1. 리스트에서 내길드퀘스트들을 찾아두자
            List<int> indexList = new List<int>();
            foreach (Shared.GuildQuestData gq in Account.Instance.GuildContainer.GetGuildQuestList())
            {
                if (gq.QuestproceedHeroIDX == Account.Instance.CurrentHeroData.HIDX)
                {
                    // 내 길드퀘스트다.
                    int index = questList.FindIndex(v => v.GetQuestPParamID() == gq.GuildQuestPParamID && v.GetState() == QuestState.Progress);
                    // FindIndex gives -1 when the quest is not live, and a match already at
                    // position 0 is left where it is.
                    if (index > 0)
                    {
                        indexList.Add(index);
                    }

                }
            }

            // 2. 찾은 인덱스만큼 맨 위로 땡겨 올리자.
            indexList.Sort();
            QuestBase select = new QuestBase();
            foreach (int index in indexList)
            {
                select = questList[index];

                for (int i = index - 1; i >= 0; i--)
                    questList[i + 1] = questList[i];

                questList[0] = select;
            }

            return questList;
        }

        /// <summary>
        /// The three parts form tiers. Priority adds 100 to 600, map adds 10 to 30 and state adds 1
        /// to 6, so the map spread of 20 never outweighs a priority step of 100, and the state
        /// spread of 5 never outweighs a map step of 10. A pinned Sub quest in Progress on the
        /// current map scores 400 + 30 + 3 = 433, while an unpinned Daily quest in Achieve
        /// elsewhere scores 100 + 20 + 5 = 125.
        /// </summary>
        private int _GetSortNumber(QuestBase quest) {
            int sortNumber = 0;

            sortNumber += _SortByPriorityInfo(quest.GetSimpleInfo(), 100);
            sortNumber += _SortByMap(quest.GetSimpleInfo(), quest.GetTargetMapID(), 10);
            sortNumber += _SortByQuestState(quest.GetSimpleInfo(), 1);

            return sortNumber;
        }

        /// <summary>
        /// Completed quests get 1×, Guild quests always get 3× whatever their map, and other quests
        /// get 3× on the current map and 2× elsewhere.
        /// </summary>
        private int _SortByMap(SimpleQuestInfo simpleInfo, int targetQuestMapId, int startSortNum) {
            if (simpleInfo.QuestState == QuestState.Completed) {
                return startSortNum;
            }
            if (simpleInfo.QuestType == QuestType.Guild)
            {
                return startSortNum * 3;
            }
            if (targetQuestMapId == World.Instance.CurrentMapResourceID) {
                return startSortNum * 3;
            }
            else {
                return startSortNum * 2;
            }
        }

        private int _SortByPriorityInfo(SimpleQuestInfo simpleInfo, int startSortNum) {
            // Only the quest pinned for its type is boosted, with Guild highest at 6×, then Event,
            // Sub, Daily and Repeat. The stored pin's own state is checked, so a pin recorded as
            // Completed gives no boost.
            SimpleQuestInfo priority = GetPriorityQuest(simpleInfo.QuestType);
            if (priority != null && simpleInfo.IsSame(priority)) {
                if (priority.QuestState == QuestState.Completed) {
                    return startSortNum;
                }

                switch (simpleInfo.QuestType) {
                    case QuestType.Event: return startSortNum * 5;
                    case QuestType.Sub: return startSortNum * 4;
                    case QuestType.Daily: return startSortNum * 3;
                    case QuestType.Repeat: return startSortNum * 2;
                    case QuestType.Guild: return startSortNum * 6;
                    default: return startSortNum;
                }
            }
            return startSortNum;
        }

        private int _SortByQuestState(SimpleQuestInfo simpleInfo, int startSortNum) {
            // Achieve ranks highest for most quests. A Guild quest in Progress rises to 6× only
            // when the guild list shows the current hero carrying it; otherwise it gets the usual
            // 3×.
            switch (simpleInfo.QuestState) {
                case QuestState.Achieve: return startSortNum * 5;
                case QuestState.Ready: return startSortNum * 4;
                case QuestState.Progress:
                {
                        if(simpleInfo.QuestType == QuestType.Guild)
                        {
                            Shared.GuildQuestData myGuildQuest = Account.Instance.GuildContainer.GetGuildQuestList().Find(x => x.GuildQuestPParamID == simpleInfo.QuestPParamID);

                            if(myGuildQuest == null)
                            {
                                return startSortNum * 3;
                            }

                            if(myGuildQuest.QuestproceedHeroIDX != Account.Instance.CurrentHeroData.HIDX)
                            {
                                return startSortNum * 3;
                            }

                            return startSortNum * 6;
                        }

                        return startSortNum * 3;
                }
                case QuestState.MainRegister: return startSortNum * 2;
                case QuestState.Completed: return startSortNum;
                default: return startSortNum;
            }
        }

        public void SetPriorityQuest(SimpleQuestInfo simpleInfo, bool saveData = true) {
            // Other quest types, such as Main, are ignored.
            if (simpleInfo.QuestType != QuestType.Sub
                && simpleInfo.QuestType != QuestType.Daily
                && simpleInfo.QuestType != QuestType.Repeat
                && simpleInfo.QuestType != QuestType.Event
                && simpleInfo.QuestType != QuestType.Guild)
                return;

            if (_priorityQuestTable.ContainsKey(simpleInfo.QuestType)) {
                // Re-pinning the same quest returns early without saving and without replacing the
                // stored object, so its recorded QuestState stays as it was because IsSame ignores
                // state.
                if (_priorityQuestTable[simpleInfo.QuestType].IsSame(simpleInfo)) {
                    return;
                }
                else {
                    _priorityQuestTable[simpleInfo.QuestType] = simpleInfo;
                }
            }
            else {
                _priorityQuestTable.Add(simpleInfo.QuestType, simpleInfo);
            }

            // The constructor passes false here, so restoring pins never rewrites PlayerPrefs.
            if (saveData) {
                if (simpleInfo.QuestType == QuestType.Sub) {
                    PlayerPrefs.SetInt("PLAYER_PREFS__PRIORITY_SUB_QUEST", simpleInfo.QuestPParamID);
                }
                else if (simpleInfo.QuestType == QuestType.Daily) {
                    PlayerPrefs.SetInt("PLAYER_PREFS__PRIORITY_DAILY_QUEST", simpleInfo.QuestPParamID);
                }
                else if (simpleInfo.QuestType == QuestType.Repeat) {
                    PlayerPrefs.SetInt("PLAYER_PREFS__PRIORITY_REPEAT_QUEST", simpleInfo.QuestPParamID);
                }
                else if (simpleInfo.QuestType == QuestType.Event) {
                    PlayerPrefs.SetInt("PLAYER_PREFS__PRIORITY_EVENT_QUEST", simpleInfo.QuestPParamID);
                }
                else if (simpleInfo.QuestType == QuestType.Guild)
                {
                    PlayerPrefs.SetInt("PLAYER_PREFS__PRIORITY_GUILD_QUEST", simpleInfo.QuestPParamID);
                }
            }
        }

        /// <summary>
        /// Returns null for types that are never pinned, such as Main.
        /// </summary>
        public SimpleQuestInfo GetPriorityQuest(QuestType questType) {
            if (_priorityQuestTable.ContainsKey(questType)) {
                return _priorityQuestTable[questType];
            }
            else {
                return null;
            }
        }

        public QuestBase FindNpcQuestOne(PParam3.PParamData_One._ID_Npc npcID, bool checkProgressCard) {
            // A selected quest helper card wins, and it is unselected as a side effect. Next comes
            // the pinned Sub quest's card if its progress effect is active. Both paths return
            // Find's result directly, which is null when the card's quest is not live, without
            // falling back to the NPC list.
            if (checkProgressCard) {
                HelperCard_Quest selectedQuestHelperCard;

                selectedQuestHelperCard = World.Instance.getMainUI().GetHelperCardManager().GetSelectedHelperCardQuest();
                if (selectedQuestHelperCard != null) {
                    World.Instance.getMainUI().GetHelperCardManager().UnselectHelperCardQuest();
                    return Find(selectedQuestHelperCard.GetSimpleInfo());
                }

                SimpleQuestInfo priorityInfo = GetPriorityQuest(QuestType.Sub);
                if (priorityInfo != null) {
                    HelperCardManager helperCardManager = World.Instance.getMainUI().GetHelperCardManager();
                    if (helperCardManager != null) {
                        selectedQuestHelperCard = helperCardManager.FindQuestHelperCard(priorityInfo);
                        if (selectedQuestHelperCard != null && selectedQuestHelperCard.IsActivatedProgressFX()) {
                            return Find(selectedQuestHelperCard.GetSimpleInfo());
                        }
                    }
                }
            }

            // Otherwise returns the first entry of GetNpcQuestList, which belongs to the
            // highest-ranked state group.
            List<QuestBase> subQuestList = GetNpcQuestList(npcID);
            if (subQuestList.Count > 0) {
                return subQuestList[0];
            }
            return null;
        }

        public List<QuestBase> GetNpcQuestList(PParam3.PParamData_One._ID_Npc npcId) {
            List<QuestBase> eventQuestList = new List<QuestBase>();
            List<QuestBase> mainQuestList = new List<QuestBase>();
            List<QuestBase> subQuestList = new List<QuestBase>();
            List<QuestBase> dailyQuestList = new List<QuestBase>();
            List<QuestBase> repeatQuestList = new List<QuestBase>();

            // The first pass keeps unfinished quests that start or end at this NPC and buckets
            // them by type in the order Event, Main, Sub, Daily, Repeat. Other types, such as
            // Guild, are dropped.
            for (int index = 0; index < _questList.Count; index++) {
                QuestBase quest = _questList[index];
                if (quest.GetState() != QuestState.None && quest.GetState() != QuestState.Completed) {
                    if (quest.GetStartNpcID() == npcId || quest.GetCompleteNpcID() == npcId) {
                        switch (quest.GetQuestType()) {
                            case QuestType.Event: eventQuestList.Add(quest); break;
                            case QuestType.Main: mainQuestList.Add(quest); break;
                            case QuestType.Sub: subQuestList.Add(quest); break;
                            case QuestType.Daily: dailyQuestList.Add(quest); break;
                            case QuestType.Repeat: repeatQuestList.Add(quest); break;
                        }
                    }
                }
            }

            List<QuestBase> tempList = new List<QuestBase>();
            tempList.From(eventQuestList);
            tempList.From(mainQuestList);
            tempList.From(subQuestList);
            tempList.From(dailyQuestList);
            tempList.From(repeatQuestList);

            // The buckets are emptied so the second pass can reuse them as state groups.
            eventQuestList.Clear();
            mainQuestList.Clear();
            subQuestList.Clear();
            dailyQuestList.Clear();
            repeatQuestList.Clear();

            // The state groups are Achieve at the completing NPC, then Ready, Progress and
            // MainRegister at the starting NPC. The repeat bucket stays empty, and a quest
            // matching none of these, such as one in Achieve that only starts here, is left out.
            // Type order is kept within each group, so a Ready Sub quest comes before a Progress
            // Event quest.
            for (int index = 0; index < tempList.Count; index++) {
                QuestBase quest = tempList[index];

                if (quest.GetCompleteNpcID() == npcId && quest.GetState() == QuestState.Achieve) {
                    eventQuestList.Add(quest);
                }
                else if (quest.GetStartNpcID() == npcId && quest.GetState() == QuestState.Ready) {
                    mainQuestList.Add(quest);
                }
                else if (quest.GetStartNpcID() == npcId && quest.GetState() == QuestState.Progress) {
                    subQuestList.Add(quest);
                }
                else if (quest.GetStartNpcID() == npcId && quest.GetState() == QuestState.MainRegister) {
                    dailyQuestList.Add(quest);
                }
            }

            tempList.Clear();
            tempList.From(eventQuestList);
            tempList.From(mainQuestList);
            tempList.From(subQuestList);
            tempList.From(dailyQuestList);
            tempList.From(repeatQuestList);
            return tempList;
        }

        /// <summary>
        /// One queued quest message. IsReadingMessage marks the entry whose message has been
        /// invoked and not yet released, and at most one entry is marked at a time.
        /// </summary>
        private class HoldInfo {
            public SimpleQuestInfo SimpleInfo;
            public Action Message;

            public bool IsReadingMessage;
        }
        /// <summary>
        /// Entries keep insertion order. Reset, Clear and ClearHoldQuest drop them all, including a
        /// playing entry, which lets the next PlayOrHoldQuest start at once.
        /// </summary>
        private List<HoldInfo> _holdInfoList = new List<HoldInfo>();

        public void ClearHoldQuest()
        {
            _holdInfoList.Clear();
        }
        public bool IsHoldQuest(SimpleQuestInfo simpleInfo) {
            return _holdInfoList.Exists(v => v.SimpleInfo.IsSame(simpleInfo));
        }

        /// <summary>
        /// Replaces any waiting entry for the same quest, so each quest holds at most one waiting message.
        /// The new message plays at once only if nothing is playing. Otherwise it waits in the
        /// queue.
        /// </summary>
        public void PlayOrHoldQuest(SimpleQuestInfo simpleInfo, QuestState state, Action holdMessage) {
            // A state mismatch is only logged; the entry is still queued.
            if (simpleInfo.QuestState != state) {
                Logger.error("퀘스트 홀드메세지에 서로 다른상태가 있네, {0}", simpleInfo.QuestPParamID);
            }

            // A waiting duplicate is replaced, but a playing one stays, so the same quest can have
            // one playing entry and one waiting entry.
            HoldInfo info = _holdInfoList.Find(v => v.SimpleInfo.IsSame(simpleInfo) && v.IsReadingMessage == false);
            if (info != null) {
                _holdInfoList.Remove(info);
            }

            HoldInfo newHold = new HoldInfo();
            newHold.SimpleInfo = simpleInfo;
            newHold.Message = holdMessage;
            _holdInfoList.Add(newHold);

            // Only this quest's new entry may start now, and only if nothing else is playing; a
            // null holdMessage is queued but never started.
            _ExecuteHoldingQuest(simpleInfo);
        }

        /// <summary>
        /// Removes the playing entry that matches releaseInfo, or else the last matching entry, then starts the first queued message
        /// that is not null, if one exists.
        /// </summary>
        public void ReleaseHoldingQuest(SimpleQuestInfo releaseInfo) {
            HoldInfo removeHoldInfo = null;
            if(releaseInfo == null)
            {
                Logger.error("심플정보가 없는데 추가하라니");
                return;
            }

            for (int index = 0; index < _holdInfoList.Count; index++) {
                HoldInfo temp = _holdInfoList[index];
                if (temp.SimpleInfo == null) {
                    Logger.error("홀드정보가 없는데?, pparamId:{0}", releaseInfo.QuestPParamID);
                    continue;
                }

                // Before a playing match is seen, each later match replaces the earlier one; once
                // a playing match is chosen it is kept. Both [A waiting, A playing] and [A
                // playing, A waiting] select the playing entry.
                if(temp.SimpleInfo.IsSame(releaseInfo) == true && (removeHoldInfo == null || removeHoldInfo.IsReadingMessage == false)) {
                    removeHoldInfo = temp;
                }
            }

            if (removeHoldInfo != null) {
                _holdInfoList.Remove(removeHoldInfo);
            }

            // Starts the oldest waiting entry that has a message. Nothing starts if another entry
            // is still playing, for example after only a waiting entry was released.
            _ExecuteHoldingQuest();
        }

        /// <summary>
        /// The flag is set before Invoke, so a PlayOrHoldQuest call made from inside the message
        /// finds a playing entry and queues instead of starting. The playing entry stays in the
        /// list until ReleaseHoldingQuest, Remove, Reset, Clear or ClearHoldQuest drops it, and
        /// every other message waits until then.
        /// </summary>
        private void _ExecuteHoldingQuest(SimpleQuestInfo forceExecuteInfo = null) {
            if (_holdInfoList.Exists(v => v.IsReadingMessage)) {
                return;
            }

            HoldInfo readMessage = null;
            if (forceExecuteInfo != null) {
                readMessage = _holdInfoList.Find(v => v.Message != null && v.SimpleInfo.IsSame(forceExecuteInfo));
            }
            else {
                readMessage = _holdInfoList.Find(v => v.Message != null);
            }

            if (readMessage != null) {
                readMessage.IsReadingMessage = true;
                readMessage.Message.Invoke();
            }
        }
    }
}
