using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 Npc 오브젝트.
    /// </summary>
    public class MiniMap_Npc : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapNpc";

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="objtrans"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            base.Init(handle, objtrans, leftup, rightdown, mapsize);

            _type = Type.Npc;
            //기본 깊이 96.
            _setDepth(96);
        }

        /// <summary>
        /// 오브젝트의 위치정보를 지속적으로 갱신하는 함수.
        /// </summary>
        /// <param name="elapsed_time"></param>
        public override void DataUpdate(float elapsed_time)
        {
            if (_objTrans == null)
            {
                return;
            }

            if (_prePos != _objTrans.position)
            {
                _myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
                _prePos = _objTrans.position;
            }
        }

        /// <summary>
        /// 해당 NPC가 가지고있는 퀘스트의 상태에 따라 Icon을 변경한다.
        /// jobID에 맞는 아이콘으로 변경해준다.
        /// </summary>
        /// <param name="questMarkType"></param>
        /// <param name="jobID"></param>
        public void IconUpdate(QuestMarkType questMarkType, PParam3.PParamData_One._ID_NpcJob jobID = 0)
        {
            string icon_name = string.Empty;
            // Gray marks are treated as no quest, so these NPCs fall through to the job icon.
            if (questMarkType == QuestMarkType.GrayExclamation || questMarkType == QuestMarkType.GrayQuestion)
            {
                questMarkType = QuestMarkType.Hide;
            }
            icon_name = _getQuestMarkIconName(questMarkType);

            //퀘스트가 없으면.
            if (questMarkType == QuestMarkType.Hide)
            {
                // The job icon overrides the name from _getQuestMarkIconName, which is the plain
                // NPC icon for Hide.
                _getJobIconName(jobID, ref icon_name);
				// This path requires _objTrans to be set; the null check in DataUpdate does not
				// cover it.
				_myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
            }
            else
            {
                // Resetting _prePos makes the next DataUpdate recompute the position, unless the
                // NPC sits exactly at the world origin.
                _prePos = Vector3.zero;
            }

            //! ※아이콘+퀘스트 상태가 같이 있을 경우 NPC를 더 앞쪽에 보여준다.
            if (questMarkType != QuestMarkType.Hide || jobID != 0)
            {
                // Depth 97 lifts NPCs with a quest or a job above plain NPCs at 96 but keeps them
                // under other heroes at 98.
                _setDepth(97);
            }
            else
            {
                _setDepth(96);
            }

            // _setIcon returns early if the name has not changed, so repeated calls are cheap.
            _setIcon(icon_name);
        }

        /// <summary>
        /// Npc에게 있는 퀘스트 상태에 따른 아이콘 Name을 리턴한다.
        /// </summary>
        /// <param name="markerType"></param>
        /// <returns></returns>
        private string _getQuestMarkIconName(QuestMarkType markerType)
        {
            string icon_name = string.Empty;

            switch (markerType)
            {
                case QuestMarkType.YellowQuestion:
                    icon_name = "minimap_quest_2";
                    break;
                case QuestMarkType.YellowExclamation:
                    icon_name = "minimap_quest_1";
                    break;
                case QuestMarkType.BlueQuestion:
                    icon_name = "minimap_quest_4";
                    break;
                case QuestMarkType.BlueExclamation:
                    icon_name = "minimap_quest_3";
                    break;
                // Green marks and any unlisted value show the plain NPC icon.
                case QuestMarkType.GreenQuestion:
                case QuestMarkType.GreenExclamation:
                default:
                    icon_name = "minimap_npc_1";
                    break;
            }

            return icon_name;
        }

        /// <summary>
        /// 퀘스트가 없으면 직업 유무에 맞는 아이콘 Name을 설정한다.
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="iconName"></param>
        private void _getJobIconName(PParam3.PParamData_One._ID_NpcJob jobID, ref string iconName)
        {
            //직업이 없을 때.
            if (jobID == 0)
            {
                iconName = "minimap_npc_1";
                return;
            }

            // Any nonzero job ID gets the same job icon.
            iconName = "minimap_npc_2";
        }
    }
}
