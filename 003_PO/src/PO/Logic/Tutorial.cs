/*
 * Runs a tutorial tied to a main quest as a sequence of steps, loaded from a JSON resource and
 * keyed by quest ID. prepare loads that data and the sender, InitTutorial stores the quest and
 * resets the step to 0, and StartTutorial shows step 0. Each completion, from the manager's
 * callback or a direct StepComplete call, moves CurrTutorialStep on until the step list runs out.
 * Skipping and finishing both go through _CompleteTutorial, which closes talk boxes, shows the
 * quest's completion talk and reports to the server. Account.Instance.TutorialContainer holds the
 * shared state throughout.
 */
using System.Collections.Generic;
using PO.GameMode;
using PO.Network;
using PO.UI;
using PParam3;

namespace PO.Logic
{
    public static class Tutorial
    {
        #region Sender 

        private static IGameSender _game_Sender;
        
        #endregion
        
        public static void prepare()
        {
            _game_Sender = Interface.sender<IGameSender>();

            _LoadTutorialData();
        }
    
        /// <summary>
        /// Must be called before StartTutorial: it registers the manager callbacks and sets the
        /// quest ID that StartTutorial looks up in TutorialDatas.
        /// </summary>
        public static void InitTutorial(int questPParamID)
        {
            TutorialManager.Instance.StepCompleteCallback = _StepCompleteCallback;
            TutorialManager.Instance.SkipCallback = _SkipCallback;
            
            Account.Instance.TutorialContainer.CurrTutorialQuestPParamID = questPParamID;
            Account.Instance.TutorialContainer.CurrTutorialStep = 0;
        }
    
    
        public static void StartTutorial()
        {
            TalkBoxManager.Instance.CloseImmediatelyAll(false);
            
            var tutorialData = Account.Instance.TutorialContainer.TutorialDatas[Account.Instance.TutorialContainer.CurrTutorialQuestPParamID];
            bool skippable = tutorialData.Skippable;
            TutorialManager.Instance.StartTutorial(skippable);
            
            _StartStep( Account.Instance.TutorialContainer.CurrTutorialQuestPParamID, 0);

        }

        public static  void StepComplete(int step)
        {
            int tutorialQuestPParamID = Account.Instance.TutorialContainer.CurrTutorialQuestPParamID;
            // ++step also increments step, so the check below compares the next step number with
            // the step count.
            int nextStep = ++step;
            
            // 단계 완료 후 토크박스 Instant하게 끔.
            TalkBoxManager.Instance.CloseImmediatelyAll(false);
            
            // With 3 steps, finishing step 1 starts step 2; finishing step 2 gives 3, which is not
            // below the count, so the tutorial completes instead.
            if (step >= Account.Instance.TutorialContainer.TutorialDatas[tutorialQuestPParamID].StepList.Count)
            {
                _CompleteTutorial();
                return;
            }

            Account.Instance.TutorialContainer.CurrTutorialStep = nextStep;
            _StartStep(tutorialQuestPParamID, nextStep );
        }


        private static void _SkipCallback()
        {
            _CompleteTutorial();
        }

        /// <summary>
        /// The manager reports no step number, so the stored current step is used.
        /// </summary>
        private static void _StepCompleteCallback()
        {
            StepComplete(Account.Instance.TutorialContainer.CurrTutorialStep);
        }
        
        /// <summary>
        /// Shows the step's popup. If the step names a talk, it shows that talk with auto close
        /// off, and a failed Show releases the quest hold for the same quest. It then registers the
        /// step's gimmick when the tutorial game mode is active.
        /// </summary>
        private static void _StartStep(int questPParamID, int step)
        {
            // Tutorial PopupMessage Show
            TutorialManager.Instance.ShowStep(Account.Instance.TutorialContainer.TutorialDatas[questPParamID].StepList[step]);
            
            // TalkMiniPortrait Show
            var stepData = Account.Instance.TutorialContainer.TutorialDatas[questPParamID].StepList[step];
            if (stepData.TalkID.Length != 0)
            {
                // TalkID holds an _ID_Talk member name; Enum.Parse throws if it matches none.
                var enumTalkID = (PParamData_One._ID_Talk)System.Enum.Parse(typeof(PParamData_One._ID_Talk), stepData.TalkID);
                    
                var debugData = new SimpleQuestInfo(QuestType.Main, questPParamID);
                var tutorialTalkBox = TalkBoxManager.Instance.Show(enumTalkID, int.MaxValue, debugData,
                    PParamData_One._ID_Talk.QUEST_XXX_Start, stepData.IsPlaySound);

                var tutorialTalkBoxMiniPortrait = (TalkBox_TutorialMiniPortrait)tutorialTalkBox;
                if (tutorialTalkBoxMiniPortrait != null)
                    tutorialTalkBoxMiniPortrait.SetAutoClose(false);

                if (tutorialTalkBox == null)
                {
                    Account.Instance.QuestContainer.ReleaseHoldingQuest(debugData);
                }
            }
            
            // Gimmick 
            var tutorialGameMode = World.Instance.getGameMode<RVROccupyTutorial>();
            if (tutorialGameMode != null)
            {
                tutorialGameMode.RegistTutorialGimmick(stepData.GimmickName);
            }
        }

        /// <summary>
        /// Ends in order: close the mini-portrait box, end the manager's tutorial, remove the
        /// gimmick, show the quest's completion talk, then report through ReqQuestTutorial.
        /// </summary>
        private static void _CompleteTutorial()
        {
            TalkBoxManager.Instance.CloseImmediately(eTalkBoxType.TutorialMiniPortrait, false);


            TutorialManager.Instance.EndTutorial();

            var tutorialGameMode = World.Instance.getGameMode<RVROccupyTutorial>();
            if (tutorialGameMode != null)
            {
                tutorialGameMode.UnregistTutorialGimmick();
            }

            var currTutorialQuestPParamID = Account.Instance.TutorialContainer.CurrTutorialQuestPParamID;
            var debugData = new SimpleQuestInfo(QuestType.Main, currTutorialQuestPParamID);
            var talkPParamID = (PParamData_One._ID_Talk)0;

            // The quest is looked up in the Arkand main quest table first and the Belzebue table
            // otherwise; a CompleteTalkID of 0 shows no talk.
            if (PParam.Instance.GetAllData_QuestMain_Arkand().ContainsKey(currTutorialQuestPParamID))
               talkPParamID = (PParamData_One._ID_Talk)PParam.Instance.GetData_QuestMain_Arkand(currTutorialQuestPParamID).CompleteTalkID;
            else
               talkPParamID = (PParamData_One._ID_Talk)PParam.Instance.GetData_QuestMain_Belzebue(currTutorialQuestPParamID).CompleteTalkID;

            if (talkPParamID != 0)
            {
                TalkBox_TutorialMiniPortrait tutorialTalkBoxMiniPortrait =
                    TalkBoxManager.Instance.Show(talkPParamID, int.MaxValue, debugData,
                        PParamData_One._ID_Talk.QUEST_XXX_Start, false) as
                        TalkBox_TutorialMiniPortrait;

                // Unlike step talks, the completion talk closes on its own.
                if (tutorialTalkBoxMiniPortrait != null)
                    tutorialTalkBoxMiniPortrait.SetAutoClose(true);
                if (tutorialTalkBoxMiniPortrait == null)
                {
                    Account.Instance.QuestContainer.ReleaseHoldingQuest(debugData);
                }
            }
            
            ReqQuestTutorial();

        }

        /// <summary>
        /// Reports only when a current main quest exists, is the tutorial's quest and is not in the
        /// Achieve state. The quest's target value is sent cast to byte. The tutorial quest and
        /// step reset to 0 only in the reply callback.
        /// </summary>
        private static void ReqQuestTutorial()
        {
            var currentMainQuest = Account.Instance.QuestContainer.FindCurrentMainQuest();
            if (currentMainQuest == null
                || Account.Instance.TutorialContainer.CurrTutorialQuestPParamID != currentMainQuest.GetQuestPParamID()
                || currentMainQuest.GetState() == QuestState.Achieve)
                return;

            _game_Sender.ReqQuestTutorial(Account.Instance.TutorialContainer.CurrTutorialQuestPParamID, (byte)currentMainQuest.GetTargetValue(), () =>
            {
                Account.Instance.TutorialContainer.CurrTutorialQuestPParamID = 0;
                Account.Instance.TutorialContainer.CurrTutorialStep = 0;
            });
        }

        /// <summary>
        /// Deserializes the JSON into a list of TutorialData. Each entry is keyed by its QuestID, a
        /// name checked first against the Arkand quest enum and then the Belzebue one, and entries
        /// matching neither are dropped. A missing asset or a failed parse logs an error and loads
        /// nothing.
        /// </summary>
        private static void _LoadTutorialData()
        {
            var textAsset =
                SingletonMB<ResourceManager>.Instance.Load(
                    "GameData/TutorialData/TutorialJson", false) as UnityEngine.TextAsset;

            if (textAsset == null)
            {
                Logger.error("Tutorial 데이터가 없다. Path = {0}", "GameData/TutorialData/TutorialJson.txt");
                return;
            }
            
            string strData = textAsset.text;
            if (string.IsNullOrEmpty(strData) == false)
            {
                object[] parsedData =
                    JsonFx.Json.JsonReader.Deserialize(strData, typeof(List<TutorialData>)) as object[];
                if (parsedData == null)
                {
                    Logger.error("parseData 가 null");
                    return;
                }

                for (int i = 0; i < parsedData.Length; i++)
                {
                    var tutorialData = (TutorialData) parsedData[i];
                    var enumType = typeof(PParamData_One._ID_QuestMain_Arkand);
                    int questPParamID = 0;
                    if (System.Enum.IsDefined(enumType, (tutorialData).QuestID) == false)
                    {
                        enumType = typeof(PParamData_One._ID_QuestMain_Belzebue);
                    }
                    if (System.Enum.IsDefined(enumType, (tutorialData).QuestID))
                    {
                        questPParamID = (int)System.Enum.Parse(enumType, (tutorialData).QuestID);
                        Account.Instance.TutorialContainer.TutorialDatas.Add(questPParamID, tutorialData);
                    }
                }
            }
        }
    }
}
