/*
 * Keeps one QuestMarkItem per NPC id, each cloned from a prefab loaded in Awake, and drives them
 * every frame through lateUpdate. Create clones and registers an item. Refresh walks the NPC list,
 * recomputes each mark from the NPC's current quest, and passes important NPCs on to the minimap
 * widget. GetQuestMarkType turns a quest's state and type into a mark. IsHideAll is a global
 * switch that each item reads in its own update. Clear destroys every item and empties the table,
 * after which Create can register the same ids again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class QuestMarkManger : MonoBehaviour
    {
        /// <summary>
        /// Keyed by NPC id through a custom comparer, with one item per id. Create refuses to add a
        /// duplicate id.
        /// </summary>
        private Dictionary<PParam3.PParamData_One._ID_Npc, QuestMarkItem> _questMarkTable = new Dictionary<PParam3.PParamData_One._ID_Npc, QuestMarkItem>(Comparer.NpcIDComparer.Instance);

        /// <summary>
        /// Template object kept inactive under this manager. Each Create clones it.
        /// </summary>
        private GameObject _markPrefab;
        
        public bool IsHideAll { get; private set; }
        
        private void Awake()
        {
            // Puts the manager on the NGUI layer and makes sure a UIPanel exists, so the cloned
            // marks are drawn by NGUI.
            NGUITools.SetLayer(gameObject, LayerMask.NameToLayer("NGUI_UI"));
            gameObject.GetOrAddComponent<UIPanel>();

            string path = "UI/Prefabs/Component/UIPrefab_QuestMarkItem";
            _markPrefab = SingletonMB<ResourceManager>.Instance.Load(path, false) as GameObject;
            _markPrefab.transform.parent = this.transform;
            // Deactivated so the template itself never shows. Clones copy this inactive state and
            // are switched on by their own late_update.
            _markPrefab.SetActive(false);
        }

        /// <summary>
        /// QuestMarkItem has no Unity update method, so the marks change only when this method is
        /// called.
        /// </summary>
        public void lateUpdate(float elapsed_time)
        {
            var it = _questMarkTable.GetEnumerator();
            while (it.MoveNext())
            {
                it.Current.Value.late_update(elapsed_time);
            }
        }

        public void Clear()
        {
            var it = _questMarkTable.GetEnumerator();
            while (it.MoveNext())
            {
                DestroyImmediate(it.Current.Value.gameObject);
            }
            // The table is emptied after the loop, because it cannot be changed while it is being
            // enumerated.
            _questMarkTable.Clear();
        }

        public void ShowAll()
        {
            IsHideAll = false;
        }

        public void HideAll()
        {
            IsHideAll = true;
        }

        /// <summary>
        /// NPCs without an item are skipped inside SelectAndSetQuestMark, but important ones still
        /// reach the minimap branch below.
        /// </summary>
        public void Refresh()
        {
            var npcList = Singleton<NpcManager>.Instance.GetNpcList();
            for (int i = 0; i < npcList.Count; ++i)
            {
                var npc = npcList[i];
                if (Ref.check(npc))
                {
                    var pParamID = npc.get().GetPParamID();
                    // Goes through the manager held by Manager rather than calling this object
                    // directly.
                    Singleton<Manager>.Instance.QuestMarkManager.SelectAndSetQuestMark(pParamID);

                    if (npcList[i].get().IsImportantNpc())
                    {
                        WigMinimap wigMinimap = Singleton<Manager>.Instance.UIBase.GetWidget<WigMinimap>();
                        if (wigMinimap != null)
                        {
                            string unitIdx = npc.get().UnitIdx.ToString();
                            var markerType = Singleton<Manager>.Instance.QuestMarkManager.GetQuestMarkType(pParamID);

                            // Only the NPC's first job is sent to the minimap, and JOB_NONE when
                            // it has none.
                            var job = PParam3.PParamData_One._ID_NpcJob.JOB_NONE;
                            if (npc.get().HasJob())
                            {
                                job = npc.get().GetJobInfo(0).JobID;
                            }

                            wigMinimap.NpcObjectUpdate(unitIdx, markerType, job);
                        }
                    }
                }
            }
        }

        public void Create(NpcRef npc)
        {
            if (Ref.check(npc) == false)
                return;

            // The clone is parented with unit scale and zero local position. After that, the item
            // places itself each frame from its tag data.
            GameObject temp = (GameObject)GameObject.Instantiate(_markPrefab);
            temp.transform.parent = this.gameObject.transform;
            temp.transform.localScale = UnityEngine.Vector3.one;
            temp.transform.localPosition = UnityEngine.Vector3.zero;

            QuestMarkItem questMarkItem = temp.GetComponent<QuestMarkItem>();
            questMarkItem.Init(npc.get().GetUnitTagIdx());

            // On a duplicate id the error is logged and the new clone is not added to the table.
            if (_questMarkTable.ContainsKey(npc.get().GetPParamID()))
            {
                Logger.error("어째서 퀘스트 npc를 중복으로 만들었는가? pparamID:{0}", npc.get().GetPParamID());
                return;
            }

            _questMarkTable.Add(npc.get().GetPParamID(), questMarkItem);
        }

        public void SelectAndSetQuestMark(PParam3.PParamData_One._ID_Npc npcId)
        {
            QuestMarkItem questMarkItem = GetQuestMarkItem(npcId);

            if (questMarkItem != null)
            {
                var markerType = GetQuestMarkType(npcId);
                questMarkItem.SetQuestMark(markerType);
            }
        }

        /// <summary>
        /// Returns null for unknown ids, and callers treat null as no mark.
        /// </summary>
        public QuestMarkItem GetQuestMarkItem(PParam3.PParamData_One._ID_Npc npcId)
        {
            if (_questMarkTable.ContainsKey(npcId))
            {
                return _questMarkTable[npcId];
            }

            return null;
        }
        
        /// <summary>
        /// Achieve gives a question mark and Ready gives an exclamation mark, yellow for main
        /// quests, green for sub quests and blue for any other type. Progress gives a gray question
        /// whatever the type. No quest, or any other state, gives Hide. For example, a sub quest in
        /// Ready state gives GreenExclamation.
        /// </summary>
        public QuestMarkType GetQuestMarkType(PParam3.PParamData_One._ID_Npc npcId)
        {
            var targetQuest = Singleton<Account>.Instance.QuestContainer.FindNpcQuestOne(npcId, false);
            if(targetQuest != null)
            {
                var npcStatus = targetQuest.GetState();
                if (npcStatus == QuestState.Achieve)
                {
                    if (targetQuest.GetQuestType() == QuestType.Main)
                        return QuestMarkType.YellowQuestion;
                      
                    else if (targetQuest.GetQuestType() == QuestType.Sub)
                        return QuestMarkType.GreenQuestion;
                    else
                        return QuestMarkType.BlueQuestion;
                }

                if (npcStatus == QuestState.Ready)
                {
                    if (targetQuest.GetQuestType() == QuestType.Main)
                        return QuestMarkType.YellowExclamation;
                        
                    else if (targetQuest.GetQuestType() == QuestType.Sub)
                        return QuestMarkType.GreenExclamation;
                    else
                        return QuestMarkType.BlueExclamation;

                }

                if (npcStatus == QuestState.Progress)
                {
                    return QuestMarkType.GrayQuestion;
                }
            }

            return QuestMarkType.Hide;
        }
    }
}
