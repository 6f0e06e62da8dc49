using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 다른유저 히어로 오브젝트.
    /// </summary>
    public class MiniMap_OtherHero : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapOtherHero";

        private bool _enemy;                        //본인 캐릭터기준 상대방 적군 여부.
        private bool _party;                        //본인 캐릭터기준 상대방 파티원 여부.

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            // Depth 98 puts other heroes above NPCs and below bosses, heads and the player.
            base.Init(handle, objtrans, leftup, rightdown, mapsize);
            _type = Type.Hero;
            _setDepth(98);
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

            // Recalculates only when the world position has changed.
            if (_prePos != _objTrans.position)
            {
                _myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
                _prePos = _objTrans.position;
            }
        }

        /// <summary>
        /// 본인 캐릭터를 기준으로한 적군 / 파티원 유무, 파티장 유무 체크 후 outline의 color 값을 바꾸어 Object Icon을 갱신.
        /// </summary>
        /// <param name="isPartyMember"></param>
        /// <param name="enemy"></param>
        public void IconUpdate(bool isPartyLeader, bool isPartyMember, bool enemy)
        {
            _enemy = enemy;

            // The interval is re-randomized first; party members keep it, and every other branch
            // sets it to 0.
            _intervalCheckTime = Random.Range(0.05f, 0.08f);
            // Leaders and members share the same icon and both count as party.
            if (isPartyLeader == true)
            {
                _party = true;
                _setIcon("minimap_party");
            }
            else if (isPartyMember == true)
            {
                _party = true;
                _setIcon("minimap_party");
            }
            else
            {
                _party = false;
                // Non-party heroes, both enemy and friendly, update on every call.
                _intervalCheckTime = 0;

                if (_enemy == true)
                {
                    _setIcon("minimap_enemy");
                }
                else
                {
                    _setIcon("minimap_friendly");
                }
            }
        }

        /// <summary>
        /// 파티원인지 여부를 체크.
        /// </summary>
        /// <returns></returns>
        public bool IsPartyHero()
        {
            return _party;
        }

        /// <summary>
        /// 적군인지 여부를 체크.
        /// </summary>
        /// <returns></returns>
        public bool IsEnemy()
        {
            return _enemy;
        }
    }
}
