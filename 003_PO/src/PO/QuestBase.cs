/*
 * Tracks one quest's table definition (_info) and its live state (_simpleInfo plus a progress
 * count), moving it through None, MainRegister, Ready, Progress, Achieve and Completed. Init must
 * run first, because every other method reads _info and _simpleInfo. Each transition method first
 * checks the allowed prior states; on a mismatch it logs an error and leaves the quest unchanged.
 * Otherwise it updates the state, may push a system message while the world is loaded, and posts a
 * main- or sub-quest-changed message. Ready and Achieve can pass auto-accept or auto-complete work
 * to the account's QuestContainer through PlayOrHoldQuest callbacks.
 */
namespace PO
{
    using PParam3;
    using System;
    using System.Runtime.CompilerServices;

    public class QuestBase
    {
        /// <summary>
        /// Holds the quest definition set by Init; it is protected so that subclasses overriding
        /// the virtual transitions can read it.
        /// </summary>
        protected QuestInfo _info;
        private SimpleQuestInfo _simpleInfo;
        /// <summary>
        /// Progress toward TargetValue, as last set by Progress, Achieve or Completed.
        /// </summary>
        private int _currentTargetCount;
        private static readonly UnityEngine.Color DebugColor = new UnityEngine.Color(0.5f, 0.3f, 0f);

        /// <summary>
        /// Accepted only when the quest is in None or Progress.
        /// </summary>
        public virtual void Achieve(int currTargetCount)
        {
            if ((this._simpleInfo.QuestState != QuestState.None) && (this._simpleInfo.QuestState != QuestState.Progress))
            {
                Logger.error("퀘스트Achieve, 이전 상태값이 잘못되었다.Title:{0}", new object[] { this._info.Title });
            }
            else
            {
                this._currentTargetCount = currTargetCount;
                // A count other than TargetValue is logged and then corrected to TargetValue, so
                // an achieved quest always stores the full count.
                if (currTargetCount != this._info.TargetValue)
                {
                    Logger.error("퀘스트Achieve, 완료개수가 틀리다. Title:{0}/curr:{1}/tar:{2}", new object[] { this._info.Title, currTargetCount, this._info.TargetValue });
                    this._currentTargetCount = this._info.TargetValue;
                }
                this._simpleInfo.QuestState = QuestState.Achieve;
                // Automatic completion handling runs only for quests that have no completing NPC.
                if (this._info.CompleteNpcID == PParamData_One._ID_Npc.NONE)
                {
                    // True when the player is not on their own alliance's map, or when the game
                    // mode is not Field.
                    bool outsideOwnAllianceField = !Logic.Map.IsOurAllianceMap() || (SingletonMB<World>.Instance.getCurrentGameModeType() != GameMode.Type.Field);
                    // A UIPortal quest is queued only while the player is in Field mode on their
                    // own alliance's map; quests with any other move type are queued everywhere.
                    // For example, a UIPortal quest achieved outside Field mode skips this block.
                    if ((this._info.TargetMoveType != QuestMoveType.UIPortal) || !outsideOwnAllianceField)
                    {
                        // The callback runs when the QuestContainer plays the quest, not at the
                        // moment of this call.
                        Singleton<Account>.Instance.QuestContainer.PlayOrHoldQuest(this.GetSimpleInfo(), QuestState.Achieve, delegate {
                            // Without a completion talk, or for a tutorial quest, completion is
                            // requested directly; otherwise a talk box is shown first.
                            if ((this._info.CompleteTalkID == PParamData_One._ID_Talk.NONE) || (this._info.TargetType == QuestTargetType.Tutorial))
                            {
                                Logic.Quest.QuestCompleteByUI(this, true, true);
                            }
                            else if (SingletonMB<UI.TalkBoxManager>.Instance.Show(this._info.CompleteTalkID, 0x7fffffff, this._simpleInfo, PParamData_One._ID_Talk.NONE, false) == null)
                            {
                                // When the talk box cannot be shown (Show returns null), the hold
                                // is released so the quest does not stay held.
                                Singleton<Account>.Instance.QuestContainer.ReleaseHoldingQuest(this._simpleInfo);
                            }
                        });
                    }
                }
                // Only these counted target types push a progress line. TargetDesc is formatted
                // with the count as {0} and TargetValue as {1}; for example, 3 and 10 with the
                // text "{0}/{1}" give "3/10".
                switch (this._info.TargetType)
                {
                    case QuestTargetType.MonsterKill:
                    case QuestTargetType.MonsterKillCollect:
                    case QuestTargetType.GimmickTouch:
                    case QuestTargetType.ItemDecompose:
                    case QuestTargetType.ItemEnchant:
                    case QuestTargetType.ItemBreakLimit:
                    case QuestTargetType.ItemPromotion:
                    case QuestTargetType.ItemSell:
                    case QuestTargetType.ModeClear:
                    case QuestTargetType.ModeEnter:
                    case QuestTargetType.EnemyAllianceKill:
                    case QuestTargetType.SkillUse:
                    case QuestTargetType.ItemUse:
                        if (SingletonMB<World>.Instance.LoadCompleted)
                        {
                            SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(string.Format(this._info.TargetDesc, currTargetCount, this._info.TargetValue), "", false);
                        }
                        break;
                }
                // Both posts are always called, but each one checks QuestType, so at most one
                // message is posted and other quest types post none.
                this._Post_MainQuestChanged();
                this._Post_SubQuestChanged();
            }
        }

        /// <summary>
        /// Accepted only when the quest is in None or Achieve; on success the count is forced to
        /// TargetValue.
        /// </summary>
        public virtual void Completed()
        {
            if ((this._simpleInfo.QuestState != QuestState.None) && (this._simpleInfo.QuestState != QuestState.Achieve))
            {
                Logger.error("퀘스트Completed, 이전 상태값이 잘못되었다.Title:{0}/{1}", new object[] { this._info.Title, this._simpleInfo.QuestState });
            }
            else
            {
                this._currentTargetCount = this._info.TargetValue;
                this._simpleInfo.QuestState = QuestState.Completed;
                if (SingletonMB<World>.Instance.LoadCompleted)
                {
                    SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(PParamData_One._ID_TextTable.T_QUEST_COMPLETE, new object[] { this._info.Title }), "", false);
                }
                this._Post_MainQuestChanged();
                this._Post_SubQuestChanged();
            }
        }

        /// <summary>
        /// Builds the snapshot as a Shared.HeroQuestData. The enum casts keep numeric values, so
        /// QuestType must match the category byte codes and QuestState must match Shared.QuestState
        /// value for value.
        /// </summary>
        public Shared.HeroQuestData CurrentQuestData() => 
            new Shared.HeroQuestData { 
                QuestCategory = (byte) this._info.QuestType,
                QuestPParamID = this._info.QuestPParamID,
                ProgressCount = this._currentTargetCount,
                State = (Shared.QuestState) this._simpleInfo.QuestState
            };

        public int CurrentTargetValue() => 
            this._currentTargetCount;

        public string GetDescription() => 
            this._info.Desc;

        public int GetGroupID() => 
            this._info.GroupID;

        public int GetIndex() => 
            this._info.Index;

        public PParamData_One.QuestGroupType GetGroupType() => 
            this._info.GroupType;

        public int GetNextQuestPParamID() => 
            this._info.NextQuestPParamID;

        public int GetOpenLevel() => 
            this._info.OpenLevel;

        public int GetOpenMaxLevel() => 
            this._info.OpenLevelMax;

        public string GetQuestNum() => 
            this._info.QuestNum;

        public int GetQuestPParamID() => 
            this._info.QuestPParamID;

        public QuestType GetQuestType() => 
            this._info.QuestType;

        public int GetRecommandLevel() => 
            this._info.RecommandLv;

        public int GetRewardIndex() => 
            this._info.RewardIndex;

        public PParamData_One._ID_Talk GetCompleteTalkID() => 
            this._info.CompleteTalkID;

        public PParamData_One._ID_Npc GetCompleteNpcID() => 
            this._info.CompleteNpcID;

        public int GetCompleteMapID() => 
            this._info.CompleteMapID;

        public PParamData_One._ID_Npc GetStartNpcID() => 
            this._info.StartNpcID;

        public PParamData_One._ID_Talk GetStartTalkID() => 
            this._info.StartTalkID;

        public int GetStartMapID() => 
            this._info.StartMapID;

        public QuestTargetType GetTargetType() => 
            this._info.TargetType;

        public int GetTargetPParamID() => 
            this._info.TargetPParamID;

        public int GetTargetValue() => 
            this._info.TargetValue;

        public QuestMoveType GetTargetMoveType() => 
            this._info.TargetMoveType;

        public int GetTargetOptionID() => 
            this._info.TargetOptionID;

        public string GetTargetDesc() => 
            this._info.TargetDesc;

        public int GetTargetMapID() => 
            this._info.TargetMapID;

        public string GetTitle() => 
            this._info.Title;

        public bool IsOpenBackCover() => 
            this._info.IsOpenBackCover;

        public bool ShowAutoAcceptBox() => 
            this._info.ShowAutoAcceptBox;

        public bool ShowAutoCount() => 
            this._info.ShowAutoCount;

        public int GetPrevMainQuestPParamID() => 
            this._info.PrevMainQuestPParamID;

        public QuestAcceptType GetAcceptType() => 
            this._info.AcceptType;

        public SimpleQuestInfo GetSimpleInfo() => 
            this._simpleInfo;

        public QuestState GetState() => 
            this._simpleInfo.QuestState;

        /// <summary>
        /// Must run before any other member. Calling it again replaces both the definition and the
        /// SimpleQuestInfo.
        /// </summary>
        public virtual void Init(QuestInfo info)
        {
            this._info = info;
            this._simpleInfo = new SimpleQuestInfo(this._info.QuestType, this._info.QuestPParamID);
            // A FromNpc quest without a start NPC is only logged; initialization still completes.
            if ((this._info.AcceptType == QuestAcceptType.FromNpc) && (this._info.StartNpcID == PParamData_One._ID_Npc.NONE))
            {
                Logger.error("퀘스트가 npc 수락인데 퀘스트 테이블 npcID설정을 안했다, Title:{0}", new object[] { this._info.Title });
            }
        }

        private void _Post_MainQuestChanged()
        {
            if (this._info.QuestType == QuestType.Main)
            {
                Message_MainQuestChanged msg = new Message_MainQuestChanged {
                    SimpleQuestInfo = this.GetSimpleInfo()
                };
                Singleton<MessageCenter>.Instance.Post<Message_MainQuestChanged>(null, msg);
            }
        }

        private void _Post_SubQuestChanged()
        {
            if (this._info.QuestType == QuestType.Sub)
            {
                Message_SubQuestChanged msg = new Message_SubQuestChanged {
                    SimpleQuestInfo = this.GetSimpleInfo()
                };
                Singleton<MessageCenter>.Instance.Post<Message_SubQuestChanged>(null, msg);
            }
        }

        /// <summary>
        /// Accepted from None or Progress. A Repeat quest in Completed is also accepted, so it can
        /// be counted again.
        /// </summary>
        public virtual void Progress(int currTargetCount)
        {
            // A completed Repeat quest fails this outer test and so skips the prior-state check
            // entirely.
            if ((this._simpleInfo.QuestType != QuestType.Repeat) || (this._simpleInfo.QuestState != QuestState.Completed))
            {
                if ((this._simpleInfo.QuestState != QuestState.None) && (this._simpleInfo.QuestState != QuestState.Progress))
                {
                    Logger.error("퀘스트Progress, 이전 상태값이 잘못되었다.Title:{0}/{1}", new object[] { this._info.Title, this._simpleInfo.QuestState });
                    return;
                }
            }
            // The count is stored exactly as given, without the correction to TargetValue that
            // Achieve applies.
            this._currentTargetCount = currTargetCount;
            this._simpleInfo.QuestState = QuestState.Progress;
            switch (this._info.TargetType)
            {
                case QuestTargetType.MonsterKill:
                case QuestTargetType.MonsterKillCollect:
                case QuestTargetType.GimmickTouch:
                case QuestTargetType.ItemDecompose:
                case QuestTargetType.ItemEnchant:
                case QuestTargetType.ItemBreakLimit:
                case QuestTargetType.ItemPromotion:
                case QuestTargetType.ItemSell:
                case QuestTargetType.ModeClear:
                case QuestTargetType.ModeEnter:
                case QuestTargetType.EnemyAllianceKill:
                case QuestTargetType.SkillUse:
                case QuestTargetType.ItemUse:
                    if (SingletonMB<World>.Instance.LoadCompleted)
                    {
                        SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(string.Format(this._info.TargetDesc, currTargetCount, this._info.TargetValue), "", false);
                    }
                    break;

                default:
                    break;
            }
            this._Post_MainQuestChanged();
            this._Post_SubQuestChanged();
        }

        /// <summary>
        /// Moves a quest from None or Ready, or a completed Repeat quest, into Progress, and
        /// announces it with the accept text when the world is loaded.
        /// </summary>
        public virtual void ProgressStart()
        {
            if ((this._simpleInfo.QuestType != QuestType.Repeat) || (this._simpleInfo.QuestState != QuestState.Completed))
            {
                if ((this._simpleInfo.QuestState != QuestState.None) && (this._simpleInfo.QuestState != QuestState.Ready))
                {
                    Logger.error("퀘스트ProgressStart, 이전 상태값이 잘못되었다.Title:{0}/{1}", new object[] { this._info.Title, this._simpleInfo.QuestState });
                    return;
                }
            }
            this._simpleInfo.QuestState = QuestState.Progress;
            if (SingletonMB<World>.Instance.LoadCompleted)
            {
                SingletonMB<World>.Instance.SystemMsgDeliverer.PushSystemMessage(StringTable.GetString(PParamData_One._ID_TextTable.T_QUEST_ACCEPT, new object[] { this._info.Title }), "", false);
            }
            this._Post_MainQuestChanged();
            this._Post_SubQuestChanged();
        }

        /// <summary>
        /// Accepted from None or MainRegister, so a quest waiting in MainRegister is re-evaluated
        /// on each call.
        /// </summary>
        public virtual void Ready(Shared.HeroQuestData data)
        {
            if ((this._simpleInfo.QuestState != QuestState.None) && (this._simpleInfo.QuestState != QuestState.MainRegister))
            {
                Logger.error("퀘스트Ready, 이전 상태값이 잘못되었다.Title:{0}/{1}", new object[] { this._info.Title, this._simpleInfo.QuestState });
            }
            else
            {
                // For example, Level 30 and BeyondLevel 5 give 35. With OpenLevel 40, a category-1
                // quest stays in MainRegister; at a total of 40 or more it becomes Ready.
                int totalLevel = Singleton<Account>.Instance.CurrentHeroData.Level + Singleton<Account>.Instance.CurrentHeroData.BeyondLevel;
                if ((data.QuestCategory == 1) && (totalLevel < this._info.OpenLevel))
                {
                    this._simpleInfo.QuestState = QuestState.MainRegister;
                }
                else
                {
                    this._simpleInfo.QuestState = QuestState.Ready;
                    // Only auto-accept quests are queued for acceptance; all others just stay in
                    // Ready.
                    if (this._info.AcceptType == QuestAcceptType.Auto)
                    {
                        Singleton<Account>.Instance.QuestContainer.PlayOrHoldQuest(this.GetSimpleInfo(), QuestState.Ready, delegate {
                            // With no start talk, the quest is accepted directly; otherwise the
                            // talk box handles acceptance, and a null result from Show releases
                            // the hold.
                            if (this._info.StartTalkID == PParamData_One._ID_Talk.NONE)
                            {
                                Logic.Quest.QuestAcceptByUI(this, true, true);
                            }
                            else if (SingletonMB<UI.TalkBoxManager>.Instance.Show(this._info.StartTalkID, 0x7fffffff, this._simpleInfo, PParamData_One._ID_Talk.NONE, false) == null)
                            {
                                Singleton<Account>.Instance.QuestContainer.ReleaseHoldingQuest(this._simpleInfo);
                            }
                        });
                    }
                }
                this._Post_MainQuestChanged();
                this._Post_SubQuestChanged();
            }
        }
    }
}
