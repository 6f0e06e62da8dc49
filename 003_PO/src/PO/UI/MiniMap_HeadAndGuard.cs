/*
 * Marks a head or guard unit on the minimap with one of four icons chosen by team and by head or
 * not, and keeps the marker placed from the target transform's local position. Heads get depth 99
 * and an update interval of zero; others get depth 94 and keep the random interval set in Awake.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 얼굴 및 수호석 오브젝트.
    /// </summary>
    public class MiniMap_HeadAndGuard : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapHeadAndGuard";

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="myTeam"></param>
        /// <param name="isHead"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, bool myTeam, bool isHead, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            base.Init(handle, objtrans, leftup, rightdown, mapsize);

            _type = Type.Monster;

            if (myTeam == true)
            {
                if (isHead == true)
                {
                    _setDepth(99);
                    _setIcon("minimap_king_01");
                    // With a zero interval, UpdateCheck in the base class returns true on every
                    // call while the object is active, so this marker refreshes each tick instead
                    // of every 0.05 to 0.08 seconds.
                    _intervalCheckTime = 0;
                }
                else
                {
                    _setDepth(94);
                    _setIcon("minimap_rvr_npc_01");
                }
            }
            else
            {
                if(isHead == true)
                {
                    _setDepth(99);
                    _setIcon("minimap_king_02");
                    _intervalCheckTime = 0;
                }
                else
                {
                    _setDepth(94);
                    _setIcon("minimap_rvr_npc_02");
                }
            }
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

            // Unlike the hero and NPC markers, this reads localPosition, so the leftUp and
            // rightDown bounds are compared against the tracked transform's parent-space
            // coordinates.
            if (_prePos != _objTrans.localPosition)
            {
                _myTr.localPosition = _calcPosition(_objTrans.localPosition, _leftUp, _rightDown);
                _prePos = _myTr.localPosition;
            }
        }
    }
}
