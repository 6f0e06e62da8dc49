/*
 * Creates, shows, updates and closes talk boxes of each type, and keeps the per-model camera
 * settings that are read from JSON. Every box type except Bubble uses one preloaded instance that
 * is opened again for each talk. Bubbles are cloned from their prefab for each talk, so several
 * can be on screen at once. Show wires every new box to _ClosedBoxCallback. That callback queues
 * closed bubbles, and lateUpdate destroys them at the end of the frame, after every box has been
 * updated. The manager also holds the shared pause and hide flags, plus a one-shot next-talk
 * reservation that the cutscene box uses.
 */
using UnityEngine; 
using PParam3;
using System.Collections.Generic;
using System;
using _ID_Talk = PParam3.PParamData_One._ID_Talk;

namespace PO.UI
{
    /// <summary>
    /// Camera and pivot settings for one model, filled by ParseJsonModelTalk and looked up by
    /// prefab name through GetModelTalkData.
    /// </summary>
    public class ModelTalkData
    {
        public float PivotY;
        public float FOV;
        public float RotationX;
        public float RotationY_L;
        public float RotationY_R;
    }

    public class TalkBoxManager : SingletonMB<TalkBoxManager>
    {
        /// <summary>
        /// Maps each box type to its loaded instance. Non-bubble types are shown from this instance
        /// directly, and Bubble's entry is only the template that gets cloned.
        /// </summary>
        private Dictionary<eTalkBoxType, TalkBox> _prefabBoxTable = new Dictionary<eTalkBoxType, TalkBox>(Comparer.TalkBoxTypeComparer.Instance);

        //SimpleBubbleType이 여러개 표시될수 있어서 별로이 관리
        private List<TalkBox> _bubbleBoxList = new List<TalkBox>();
        /// <summary>
        /// Holds closed bubbles until the end of lateUpdate. Closing a bubble while _bubbleBoxList
        /// is being looped over adds it here rather than removing it from the list in the middle of
        /// that loop.
        /// </summary>
        private List<TalkBox> _removeBubbleBoxList = new List<TalkBox>();

        private Dictionary<string, ModelTalkData> _modelTalkDataTable = new Dictionary<string, ModelTalkData>();
        /// <summary>
        /// Holds the boxes that get lateUpdate each frame: MiniPortrait, Portrait, Quest and
        /// TutorialMiniPortrait. The CutScene and Model instances are not in this list.
        /// </summary>
        private List<TalkBox> _updateList = new List<TalkBox>();


        /// <summary>
        /// Fraction of the MiniPortrait auto-advance duration during which a non-forced skip is
        /// ignored.
        /// </summary>
        public const float FAST_SKIP_BLOCK_RATE = 0.05f;

        public string TestModelPrefabName_L;
        public string TestModelPrefabName_R;

        /// <summary>
        /// The most recently started talk sound, kept so that the next PlaySound can fade it out.
        /// </summary>
        private SoundHelper _old_sound;
	
        /// <summary>
        /// Loads each box prefab, puts it under this manager, deactivates it, and registers its
        /// TalkBox by type. Dictionary.Add throws if a type is registered twice.
        /// </summary>
        private void Awake()
        {
            // 토크 박스 프리팹 로드
			GameObject goBubble = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_Bubble", false) as GameObject;
            goBubble.transform.parent = transform;
            goBubble.SetActive(false);
            TalkBox tb = goBubble.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.Bubble, tb);

			GameObject goMiniPortrait = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_MiniPortrait", false);
            goMiniPortrait.transform.parent = transform;
            goMiniPortrait.SetActive(false);
            tb = goMiniPortrait.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.MiniPortrait, tb);
            _updateList.Add(tb);

            GameObject goPortrait = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_Portrait", false);
            goPortrait.transform.parent = transform;
            goPortrait.SetActive(false);
            tb = goPortrait.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.Portrait, tb);
            _updateList.Add(tb);

            GameObject goQuest = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_Quest", false);
            goQuest.transform.parent = transform;
            goQuest.SetActive(false);
            tb = goQuest.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.Quest, tb);
            _updateList.Add(tb);

            GameObject goCutScene = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_CutScene", false);
            goCutScene.transform.parent = transform;
            goCutScene.SetActive(false);
            tb = goCutScene.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.CutScene, tb);

            GameObject goModel = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_Model", false);
            goModel.transform.parent = transform;
            goModel.SetActive(false);
            tb = goModel.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.Model, tb);

            GameObject goTutorialMiniPortrait = (GameObject)SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_TalkBox_TutorialMiniPortrait", false);
            goTutorialMiniPortrait.transform.parent = transform;
            goTutorialMiniPortrait.SetActive(false);
            tb = goTutorialMiniPortrait.GetComponent<TalkBox>();
            _prefabBoxTable.Add(eTalkBoxType.TutorialMiniPortrait, tb);
            _updateList.Add(tb);

            // Loads the per-model settings right away, so GetModelTalkData can find them as soon
            // as Awake is done.
            var dic = SingletonMB<ResourceManager>.Instance.LoadJson<Dictionary<string, System.Object>>("GameData/TalkBoxData", "TalkBoxModel");
            ParseJsonModelTalk(dic);
        }

        /// <summary>
        /// Returns null when the prefab name has no entry.
        /// </summary>
        public ModelTalkData GetModelTalkData(string prefabName)
        {
            if (_modelTalkDataTable.ContainsKey(prefabName))
                return _modelTalkDataTable[prefabName];
            else
                return null;
        }

        /// <summary>
        /// Only one talk voice plays at a time. The previous one fades out over 0.3 s while the new
        /// one starts at the camera anchor's position.
        /// </summary>
        public void PlaySound(string soundName)
        {
            if (_old_sound != null)
            {
                _old_sound.stopFadeOut(0.3f);
            }

            _old_sound = SoundHelper.startSound(soundName, gameObject, SingletonMB<CameraAnchor>.Instance.transform.position);
        }

        /// <summary>
        /// Rebuilds the model table from the root's "Model" array, one entry per item, keyed by
        /// PrefabName. The table is cleared first, so parsing again replaces the old data. Two
        /// items with the same PrefabName make Dictionary.Add throw.
        /// </summary>
        public void ParseJsonModelTalk(Dictionary<string, object> root)
        {
            _modelTalkDataTable.Clear();

            object[] array = root["Model"] as object[];
            foreach (Dictionary<string, object> itemInfo in array)
            {
                string prefabName = (string)itemInfo["PrefabName"];
                ModelTalkData modelTalkData = new ModelTalkData();

                modelTalkData.PivotY = Utility.ConvertToSingle(itemInfo["PivotY"]);
                modelTalkData.FOV = Utility.ConvertToSingle(itemInfo["FOV"]);
                modelTalkData.RotationX = Utility.ConvertToSingle(itemInfo["RotationX"]);
                modelTalkData.RotationY_L = Utility.ConvertToSingle(itemInfo["RotationY_L"]);
                modelTalkData.RotationY_R = Utility.ConvertToSingle(itemInfo["RotationY_R"]);

                _modelTalkDataTable.Add(prefabName, modelTalkData);
            }
        }

        /// <summary>
        /// Updates bubbles first and then the listed fixed boxes, and only after that destroys the
        /// bubbles that closed. A bubble that closes during its own update is therefore still in
        /// the list until the loop is over.
        /// </summary>
        public void lateUpdate(float elapsed_time)
        {
            //bubble
            for (int i = 0; i < _bubbleBoxList.Count; ++i)
            {
                _bubbleBoxList[i].lateUpdate(elapsed_time);
            }

            //all
            for (int i = 0; i < _updateList.Count; ++i)
            {
                _updateList[i].lateUpdate(elapsed_time);
            }

            // Each queued bubble leaves the list and its GameObject is destroyed. Clearing the
            // queue afterwards stops the same box from being handled again next frame.
            for (int i = 0; i < _removeBubbleBoxList.Count; ++i)
            {
                var item = _removeBubbleBoxList[i];
                _bubbleBoxList.Remove(item);
                Destroy(_removeBubbleBoxList[i].gameObject);
            }
            _removeBubbleBoxList.Clear();
        }


        public TalkBox ShowSimpleBubble(string desc, int unitIdx)
        {
            TalkInfo info = new TalkInfo(desc, eTalkBoxType.Bubble, unitIdx);
            return Show(info);
        }
        
        /// <summary>
        /// Builds a TalkInfo from the talk table. It returns null for NONE or for an ID with no
        /// table data, and no box is touched in those cases.
        /// </summary>
        public TalkBox Show(_ID_Talk id, int unitIdx = int.MaxValue, SimpleQuestInfo questInfo = null, _ID_Talk prevTalkId = _ID_Talk.NONE, bool isMute = false)
        {
            if(id == _ID_Talk.NONE)
            {
                return null;
            }

            var talkData = PParam.Instance.GetData_Talk((int)id);
            if (talkData == null)
            {
                Logger.error("알 수 없는 _ID_Talk:{0}", id);
                return null;
            }

            TalkInfo info = new TalkInfo(talkData, unitIdx, questInfo, prevTalkId, isMute);
            return Show(info);
        }

        /// <summary>
        /// Opens a box for the talk and returns it. Any box type other than CutScene closes view
        /// mode first. Every type closes the other hero menu first.
        /// </summary>
        public TalkBox Show(TalkInfo info)
        {
            if (info.BoxType != eTalkBoxType.CutScene)
            {
                Singleton<Manager>.Instance.CloseViewMode();
            }

            PO.Logic.RefreshUI.CloseOtherHeroMenu();

            if (info.BoxType == eTalkBoxType.Bubble)
            {
                // A unit can own only one live bubble. The same talk ID still open is ignored and
                // returns null. Any other bubble for that unit is closed before the new one is
                // made.
                var old_box = _bubbleBoxList.Find((TalkBox v) => { return v.GetUnitHandle() == info.UnitIDX; }) as TalkBox_Bubble;
                if (old_box != null)
                {
                    //새로연결되는 데이터가 이미 뜬 버블과 동일하다면 
                    if ((old_box.GetTalkID() == info.TalkID) && old_box.IsBoxOpened)
                    {
                        //무시한다
                        return null;
                    }

                    //무시하지 않는 경우에는 기존것을 제거하고 새로 만든다.
                    old_box.CloseImmediately();
                }
            }


            //TalkBox Instantiate. Type에 따라 구분됨.
            var newBox = _CreateTalkBox(info.BoxType);

            //callback 처리
            // Assigned before Open, so a box that closes inside Open, such as a bubble whose unit
            // is gone, still reaches _ClosedBoxCallback and leaves _bubbleBoxList.
            newBox.ClosedCallback = _ClosedBoxCallback;

            newBox.Open(info);

            return newBox;
        }

        /// <summary>
        /// Closed bubbles are queued here rather than removed. Close loops over _bubbleBoxList and
        /// closes each one, and this queue keeps that loop from changing the list.
        /// </summary>
        private void _ClosedBoxCallback(TalkBox talkBox, TalkInfo talkInfo)
        {
            if (talkBox.GetBoxType() == eTalkBoxType.Bubble)
            {
                _removeBubbleBoxList.Add(talkBox);
            }

            PO.Logic.NPC.TalkBoxClosedCallback(talkInfo);
        }

        #region BoxHandle
        /// <summary>
        /// Clones a new instance for a bubble and adds it to the bubble list. Every other type gets
        /// the single shared instance back. Each box is then placed under the manager, given a
        /// position and an NGUI panel depth, and activated. A type that was not registered in Awake
        /// makes the dictionary indexer throw.
        /// </summary>
        private TalkBox _CreateTalkBox(eTalkBoxType type)
        {
            TalkBox talkBox = null;

            switch (type)
            {
                case eTalkBoxType.Bubble:
                    talkBox = Instantiate(_prefabBoxTable[type]) as TalkBox;
                    talkBox.transform.localScale = Vector3.one;
                    _bubbleBoxList.Add(talkBox);
                    break;
                default:
                    talkBox = _prefabBoxTable[type];
                    break;
            }

            talkBox.transform.parent = gameObject.transform;

            switch (type)
            {
                case eTalkBoxType.MiniPortrait:
                    talkBox.transform.localPosition = new Vector3(0, -29f, 0);
                    break;
                default:
                    talkBox.transform.localPosition = Vector3.zero;
                    break;
            }

            talkBox.gameObject.SetActive(true);

            // Higher depth draws on top. The order is TutorialMiniPortrait 890, then Portrait and
            // Model 620, MiniPortrait 610, Quest 600, CutScene 450, and Bubble 230.
            // TalkBox_Bubble.Open then overrides the bubble depth.
            switch (type)
            {
                case eTalkBoxType.Bubble:
                    talkBox.GetComponent<UIPanel>().depth = 230;
                    break;
                case eTalkBoxType.Quest:
                    talkBox.GetComponent<UIPanel>().depth = 600;
                    break;
                case eTalkBoxType.Portrait:
                    talkBox.GetComponent<UIPanel>().depth = 620;
                    break;
                case eTalkBoxType.MiniPortrait:
                    talkBox.GetComponent<UIPanel>().depth = 610;
                    break;
                case eTalkBoxType.CutScene:
                    talkBox.GetComponent<UIPanel>().depth = 450;
                    break;
                case eTalkBoxType.Model:
                    talkBox.GetComponent<UIPanel>().depth = 620;
                    break;
                //튜토리얼 용 토크
                case eTalkBoxType.TutorialMiniPortrait:
                    talkBox.GetComponent<UIPanel>().depth = 890;
                    break;
            }

            return talkBox;
        }

        /// <summary>
        /// Marks the boxes as force-closed and then closes them the normal way. For a fixed box
        /// this only happens when it is open. For bubbles it covers every entry in the list.
        /// </summary>
        public void Close(eTalkBoxType type)
        {
            if (type == eTalkBoxType.Bubble)
            {
                for (int i = 0; i < _bubbleBoxList.Count; ++i)
                {
                    _bubbleBoxList[i].SetForceClosed();
                    _bubbleBoxList[i].Close();
                }
            }
            else
            {
                if (_prefabBoxTable[type].IsBoxOpened)
                {
                    _prefabBoxTable[type].SetForceClosed();
                    _prefabBoxTable[type].Close();
                }
            }
        }
        
        /// <summary>
        /// Closes a type without animation. When clearClosedCallback is true, the callback is
        /// removed before the close, so _ClosedBoxCallback does not run and the NPC logic gets no
        /// closed notification.
        /// </summary>
        public void CloseImmediately(eTalkBoxType type, bool clearClosedCallback = false)
        {
            if (type == eTalkBoxType.Bubble)
            {
                for (int i = 0; i < _bubbleBoxList.Count; ++i)
                {
                    if (clearClosedCallback)
                    {
                        _bubbleBoxList[i].ClosedCallback = null;
                    }

                    _bubbleBoxList[i].SetForceClosed();
                    _bubbleBoxList[i].CloseImmediately();
                }
            }
            else
            {
                // For fixed boxes the callback is cleared even if the box is not open, so a later
                // close of this instance would not report either.
                if (clearClosedCallback)
                {
                    _prefabBoxTable[type].ClosedCallback = null;
                }

                if (_prefabBoxTable[type].IsBoxOpened)
                {
                    _prefabBoxTable[type].SetForceClosed();
                    _prefabBoxTable[type].CloseImmediately();
                }
            }
        }

        /// <summary>
        /// Also lifts any pause on auto-advance, so the next talk shown after this counts down
        /// normally.
        /// </summary>
        public void CloseImmediatelyAll(bool clearClosedCallback)
        {
            PauseAutoNextTalk = false;

            CloseImmediately(eTalkBoxType.Quest, clearClosedCallback);
            CloseImmediately(eTalkBoxType.MiniPortrait, clearClosedCallback);
            CloseImmediately(eTalkBoxType.Portrait, clearClosedCallback);
            CloseImmediately(eTalkBoxType.Bubble, clearClosedCallback);
            CloseImmediately(eTalkBoxType.CutScene, clearClosedCallback);
            CloseImmediately(eTalkBoxType.Model, clearClosedCallback);
            CloseImmediately(eTalkBoxType.TutorialMiniPortrait, clearClosedCallback);
        }

        /// <summary>
        /// A one-shot next-talk action. TalkBox_CutScene stores its _NextTalk here, and
        /// ExecuteReservedNextTalk runs it when the cutscene is done.
        /// </summary>
        public Action<bool> ReserveNextTalkCallback { private get; set; }

        public void ExecuteReservedNextTalk()
        {
            if (ReserveNextTalkCallback != null)
            {
                // Runs the reserved action with force false and then clears it, so it runs at most
                // once.
                ReserveNextTalkCallback(false);
                ReserveNextTalkCallback = null;
            }
        }


        /// <summary>
        /// MiniPortrait boxes stop their auto-advance countdown while this is true. The open timer
        /// that limits skipping keeps running.
        /// </summary>
        public bool PauseAutoNextTalk { get; private set; }
        public void Pause()
        {
            PauseAutoNextTalk = true;
        }
        public void Resume()
        {
            PauseAutoNextTalk = false;
        }

        /// <summary>
        /// Bubbles read this every frame and deactivate while it is true.
        /// </summary>
        public bool IsHideBubble { get; private set; }
        public void ShowBubble()
        {
            IsHideBubble = false;
        }
        public void HideBubble()
        {
            IsHideBubble = true;
        }

        /// <summary>
        /// For Bubble this counts list entries. A bubble that has closed stays in the list, and
        /// counts as open, until the end of the next lateUpdate.
        /// </summary>
        public bool IsBoxOpen(eTalkBoxType type)
        {
            if (type == eTalkBoxType.Bubble)
            {
                return _bubbleBoxList.Count > 0;
            }
            else
            {
                return _prefabBoxTable[type].IsBoxOpened;
            }
        }

        /// <summary>
        /// Checks only CutScene, MiniPortrait, Portrait, Quest and Model.
        /// </summary>
        public bool IsBoxOpenExceptBubbleType()
        {
            if (IsBoxOpen(eTalkBoxType.CutScene) ||
                IsBoxOpen(eTalkBoxType.MiniPortrait) ||
                IsBoxOpen(eTalkBoxType.Portrait) ||
                IsBoxOpen(eTalkBoxType.Quest) ||
                IsBoxOpen(eTalkBoxType.Model))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
