/*
 * Holds tutorial scripts keyed by an int quest ID, each a list of steps with timing, effect,
 * target and talk settings. It also tracks the current quest ID and step number. GetFXPath turns a
 * StepFxType into a prefab path by array index.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO
{
    public class TutorialData
    {
        public string QuestID = string.Empty;
        public List<TutorialStepData> StepList = new List<TutorialStepData>();
        public bool Skippable = true;
    }

    public class TutorialStepData
    {
        public float StepStartDelay = 0f;
        public bool DisableDimmed = false;
        public StepFxType StepFXType = StepFxType.NONE;
        /// <summary>
        /// Each step gets its own target data object, so editing one step's target does not affect
        /// another.
        /// </summary>
        public TutorialStepTargetData StepTargetData = new TutorialStepTargetData();
        public string TalkID = string.Empty;
        public bool IsPlaySound = true;
        public string GimmickName = string.Empty;
        public string InteractionPoint = string.Empty;
        public bool DontMove = false;
        public float FrameAlpha = 1.0f;

        public float FXPositionOffset_X = 0.0f;
        public float FXPositionOffset_Y = 0.0f;
        public float FXDuration = 0.0f;
    }

    public class TutorialStepTargetData
    {
        public GameObject Target;
        public string TargetPath = string.Empty;
    }

    public class TutorialContainer
    {
        /// <summary>
        /// GetFXPath indexes this array by the enum's integer value, so the array order must follow
        /// StepFxType's values. A value outside 0 to 4 throws IndexOutOfRangeException.
        /// </summary>
        private string[] _arrFXPath = { "UI/Prefabs/UIPrefab_Tutorial_item_Circle",
                                        "UI/Prefabs/UIPrefab_Tutorial_item_Ractangle_01",
                                        "UI/Prefabs/UIPrefab_Tutorial_item_Ractangle_02",
                                        "UI/Prefabs/UIPrefab_Tutorial_item_Ractangle_03",
                                        "UI/Prefabs/UIPrefab_Tutorial_item_NonTarget"};

        private Dictionary<int, TutorialData> _dicTutorialData = new Dictionary<int, TutorialData>();
        private int _currTutorialQuestPParamID = 0;
        private int _currTutorialStep = 0;

        public Dictionary<int, TutorialData> TutorialDatas
        {
            get
            {
                return _dicTutorialData;
            }
            set
            {
                // The setter swaps the whole dictionary, and Clear then empties whichever
                // dictionary is currently set.
                _dicTutorialData = value;
            }
        }

        public int CurrTutorialQuestPParamID
        {
            get
            {
                return _currTutorialQuestPParamID;
            }
            set
            {
                _currTutorialQuestPParamID = value;
            }
        }

        public int CurrTutorialStep
        {
            get
            {
                return _currTutorialStep;
            }
            set
            {
                _currTutorialStep = value;
            }
        }

        #region Function
        public string GetFXPath(StepFxType fxType)
        {
            return _arrFXPath[(int)fxType];
        }

        public void Clear()
        {
            // Only the dictionary is emptied; the current quest ID and step keep their values.
            _dicTutorialData.Clear();
        }
        #endregion
    }
}
