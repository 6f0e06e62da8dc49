/*
 * Identifies a quest by its type and pparamId, and carries a mutable state alongside that IsSame
 * never compares.
 */
namespace PO {

    public class SimpleQuestInfo {
        public readonly QuestType QuestType;
        public readonly int QuestPParamID;
        /// <summary>
        /// Set after construction; until then it holds the enum's default value.
        /// </summary>
        public QuestState QuestState { get; set; }

        public SimpleQuestInfo(QuestType questType, int pparamId) {
            QuestType = questType;
            QuestPParamID = pparamId;
        }

        public bool IsSame(QuestType questType, int pparamId) {
            return (QuestType == questType && QuestPParamID == pparamId);
        }

        public bool IsSame(SimpleQuestInfo compareInfo) {
            return (QuestType == compareInfo.QuestType && QuestPParamID == compareInfo.QuestPParamID);
        }

        /// <summary>
        /// True only in Achieve state for Main, Daily, Repeat, Event or Guild quests; a Sub quest
        /// never shows the badge.
        /// </summary>
        public bool IsActiveBadge {
            get {
                if (QuestState == QuestState.Achieve) {
                    if (QuestType == QuestType.Main
                        || QuestType == QuestType.Daily
                        || QuestType == QuestType.Repeat
                        || QuestType == QuestType.Event
                        || QuestType == QuestType.Guild) {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}
