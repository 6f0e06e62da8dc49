using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 파티원 오브젝트.
    /// </summary>
    public class MiniMap_PartyMember : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapPartyMember";

        public void InitObject(string handle, Vector3 pos, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            // No transform at first; the position comes from pos until SetTransform supplies one.
            base.Init(handle, null, leftup, rightdown, mapsize);

            _type = Type.Hero;

            _setDepth(98);
            _setIcon("minimap_party");

            // Must come after Init, because SetPosition needs the map bounds and map size.
            SetPosition(pos);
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

            // Only runs once SetTransform has provided a transform; until then the marker stays
            // where SetPosition put it.
            if (_prePos != _objTrans.position)
            {
                _myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
                _prePos = _objTrans.position;
            }
        }

        /// <summary>
        /// 파티원 Trasform을 재등록.
        /// </summary>
        /// <param name="objTrans"></param>
        public void SetTransform(Transform objTrans)
        {
            // After this, DataUpdate tracks the transform and SetPosition is ignored. Passing null
            // returns the marker to manual positioning.
            _objTrans = objTrans;
        }

        /// <summary>
        /// 파티원 Position 정보를 재등록.
        /// </summary>
        /// <param name="pos"></param>
        public void SetPosition(Vector3 pos)
        {
            //파티원의 Trasform 객체 정보가 있을시에는 SetPosition을 할 수 없다.
            if (_objTrans != null)
            {
                // The tracked transform takes precedence over pushed positions.
                return;
            }

            _myTr.localPosition = _calcPosition(pos, _leftUp, _rightDown);
        }
    }
}
