/*
 * Places a minimap icon for a tracked world transform, picking the team icon by comparing the
 * given faction with the account's current faction, then moves the icon whenever the target's
 * world position changes. InitObject must run first, since DataUpdate does nothing until base Init
 * has stored a transform.
 */
using PO.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// 결계석 오브젝트 표시.
    /// </summary>
    public class MiniMap_Gimmick_Revive : MiniMap_Object
    {
        //===========================================================
        //Prefab Names.
        //===========================================================
        public static string PrefabName = "UIPrefab_MinimapGimmickRevive";

        private bool _isMyTeam;
        private bool _isAegis;

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        public void InitObject(string handle, Transform objtrans, PParam3.PParamData_One.FactionGroupType factionType, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            base.Init(handle, objtrans, leftup, rightdown, mapsize);

            _type = Type.Gimmick;
            // Depth 93 is below every other depth these minimap classes set (94 to 100), so other
            // icons draw over this one.
            _setDepth(93);

            if (factionType == PParam3.PParamData_One.FactionGroupType.FGT_PC_1)
            {
                _isAegis = true;
            }

            if (factionType == Account.Instance.CurrentFactionType)
            {
                _setIcon("minimap_rvr_league_team_01");
                _isMyTeam = true;
            }
            else
            {
                _setIcon("minimap_rvr_league_team_03");
            }
        }

        public void SetOccupyResultIcon()
        {
            // Sets the size directly; _setIcon skips a repeated name, but a later call with a new
            // name and no size would call MakePixelPerfect and undo this.
            _iconImage.width = 30;
            _iconImage.height = 30;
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
                // World position is both used here and saved as _prePos, so the next comparison is
                // in the same space.
                _myTr.localPosition = _calcPosition(_objTrans.position, _leftUp, _rightDown);
                _prePos = _objTrans.position;
            }
        }
    }
}
