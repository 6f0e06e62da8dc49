/*
 * Draws the local player's marker at depth 100, above every other minimap icon here, and turns a
 * separate direction sprite to match where the player faces. DataUpdate moves the marker from the
 * world position and then recomputes the heading each call, so the interval is set to zero to run
 * it on every tick.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 나의 히어로 오브젝트.
    /// </summary>
    public class MiniMap_MyHero : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapMyHero";

        [SerializeField]
        GameObject _directionGO;

        float _preAngle;
        float _rotateAngle;

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, Vector3 leftup, Vector3 rightdown, float mapsize, float rotateAngle)
        {
            base.Init(handle, objtrans, leftup, rightdown, mapsize);
            _intervalCheckTime = 0;
            _type = Type.Hero;

            _rotateAngle = rotateAngle;

            _setDepth(100);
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

            // Atan2 of forward z over x gives the heading in the XZ plane in degrees; subtracting
            // 90 makes facing +z come out as 0, e.g. forward (0,0,1) gives 90 - 90 = 0, plus
            // _rotateAngle from init.
            float targetAngle = (Mathf.Atan2(_objTrans.forward.z, _objTrans.forward.x) * Mathf.Rad2Deg) - 90 + _rotateAngle;
            if (targetAngle != _preAngle)
            {
                _directionGO.transform.rotation = Quaternion.Euler(0, 0, targetAngle);
                _preAngle = targetAngle;
            }
        }

        /// <summary>
        /// 본인 캐릭터 Icon 이미지 변경.
        /// </summary>
        /// <param name="isPartyLeader"></param>
        public void IconUpdate(bool isPartyLeader)
        {
            _setIcon("minimap_point");
        }

        /// <summary>
        /// depth 갱신.
        /// </summary>
        /// <param name="depth"></param>
        protected override void _setDepth(int depth)
        {
            base._setDepth(depth);

            // Keeps the direction sprite one step below the icon so the icon draws over it;
            // _directionGO must be set in the inspector before InitObject calls this.
            _directionGO.GetComponent<UISprite>().depth = depth - 1;
        }
    }
}
