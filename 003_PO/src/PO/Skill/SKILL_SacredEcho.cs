 /*
  * After the base instant start, places the named FX on the closest enemy. With no enemy, it
  * places the FX 5 units ahead of the caster, snapped to the navmesh.
  */
 using UnityEngine;

namespace PO.Skill
{
    // 성스러운 간섭
    public sealed class SKILL_SacredEcho : Object
    {
        #region CONSTRUCTOR
        public SKILL_SacredEcho(UnitRef caster, CastingInfo casting_info, Property skill_property) : base(caster, casting_info, skill_property)
        {
        }
        #endregion // CONSTRUCTOR


        #region CONST
        const float FX_DIST = 5f;
        #endregion // CONST


        #region INTERFACE
        public override void startInstant()
        {
            base.startInstant();

            FXHelper fx = _GetFX("FX_PC_Mg_Skill_01_01");
            if (fx != null)
            {
                if (Ref.check(_casting_info.ClosestEnemy))
                {
                    fx.setPosition(_casting_info.ClosestEnemy.get().getPosition());
                }
                else
                {
                    Vector3 fx_pos = _caster.get().getPosition() + _caster.get().getDirection() * FX_DIST;
                    // Casts down from 100 units above the point, so the FX takes the navmesh
                    // height there.
                    var hit = Utility.raycastToNavMesh(fx_pos + Vector3.up * 100f, Vector3.down, float.MaxValue);                    
                    if (hit != null)
                    {
                        fx_pos = hit.position;
                    }
                    // A second cast runs from just above the caster toward that point, up to 5
                    // units; if it hits, the FX moves to the first navmesh hit on the way.
                    var hit2 = Utility.raycastToNavMesh(_caster.get().getPosition() + Vector3.up, (fx_pos - _caster.get().getPosition()).normalized, FX_DIST);
                    if (hit2 != null)
                    {
                        fx_pos = hit2.position;
                    }

                    fx.setPosition(fx_pos);
                }
            }
        }
        #endregion // INTERFACE        
    }
}
