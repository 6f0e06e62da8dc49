/*
 * Refreshes a taunt from server data by swapping in the caster the server names and telling
 * auto-play to start taunting toward it.
 */
using UnityEngine;
using PO.AI;
using Shared;

namespace PO
{
    namespace Buff
    {
        public sealed class BUFF_Taunt : Base
        {
            #region Constructor
            public BUFF_Taunt(UnitRef owner, UnitRef caster)
                : base(owner, caster)
            {
            }
            #endregion Constructor

            #region function
            public override void UpdateFromServer(Shared.BuffData buff_data)
            {
                UnitRef tauntCaster = Singleton<UnitManager>.Instance.getUnit(buff_data.CasterObjIdx);

                // If the named caster cannot be resolved, the previous caster stays and auto-play
                // is told nothing.
                if (!Ref.check(tauntCaster))
                    return;

                _caster = tauntCaster;

                Auto.Object autoPlay = SingletonMB<World>.Instance.AutoPlayManager.GetAutoPlay();
                if (null != autoPlay)
                {
                    autoPlay.message(new PO.Auto.Message_StartTaunt(this._caster));
                }
            }
            #endregion function
        }
    }
}
