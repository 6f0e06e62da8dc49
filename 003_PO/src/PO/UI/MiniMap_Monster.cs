/*
 * Shows a monster on the minimap, using the boss icon at depth 99 with per-call refresh or the
 * plain monster icon at depth 94 with the default random interval. The boss flag given at init is
 * kept and exposed by IsBossMonster, and DataUpdate repositions the icon from the target's local
 * position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 몬스터 오브젝트.
    /// </summary>
    public class MiniMap_Monster : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapMonster";

        bool _isBossMonster;

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="isBossMonster"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, bool isBossMonster, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            base.Init(handle, objtrans, leftup, rightdown, mapsize);
            _type = Type.Monster;
            _isBossMonster = isBossMonster;

            if (_isBossMonster == true)
            {
                _setDepth(99);
                _setIcon("minimap_boss");
                _intervalCheckTime = 0;
            }
            else
            {
                _setDepth(94);
                _setIcon("minimap_monster");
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

            if (_prePos != _objTrans.localPosition)
            {
                // _calcPosition maps x and z into 0..1 ratios of the bounds, then onto a square
                // centred on zero; for bounds (0,0) to (100,200) in x,z, mapsize 200 and a target
                // at (25,50), both ratios are 0.25 and the icon lands at (-50, 50).
                _myTr.localPosition = _calcPosition(_objTrans.localPosition, _leftUp, _rightDown);
                _prePos = _myTr.localPosition;
            }
        }

        public bool IsBossMonster()
        {
            return _isBossMonster;
        }
    }
}
