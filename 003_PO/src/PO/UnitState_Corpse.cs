/*
 * Starts the death animation when a unit enters the Corpse state. Monsters take their dead type
 * from their monster data, which the world's forced dead-type setting replaces when that setting
 * is switched on. KNOCKBACK_DEAD starts no clip here; every other dead type, and every non-monster
 * owner, plays DIE.
 */
using UnityEngine;
using DG.Tweening;

namespace PO
{

    public sealed class UnitStateData_Corpse : UnitStateData
    {
        public UnitRef  Attacker;
        public bool     IsBuff                  = false;
        public bool     IsCritical              = false;

        /// <summary>
        /// Read by UnitState_Corpse_H to choose its DIE call; UnitState_Corpse does not read the
        /// data passed to enter.
        /// </summary>
        public bool     IsAreadyDead            = false;
    }


    public sealed class UnitState_Corpse : UnitState
    {
        public UnitState_Corpse(UnitRef owner) : base(owner, Type.Corpse)
        {

        }


        public override void        update(float elapsed_time)
        {
           
        }

        public override void        enter(Type prev_state_type, UnitStateData state_data, params object[] prev_state_data)
        {
            if(this._owner.get().getType() == UnitType.Monster)
            {
                var dead_type = (PParam3.PParamData_One.DeadType)this._owner.asMonster().get().getMonsterData().DeadType;

                GlobalFxSettingData.DeadTypeForcedSetting deadTypeForcedSetting = SingletonMB<PO.World>.Instance.m_fxSettingData.GetDeadTypeForcedSetting();
                // When the forced setting is on, its value replaces every monster's own dead type,
                // whatever that was.
                if (deadTypeForcedSetting.GetOnOff())
                {
                    dead_type = (PParam3.PParamData_One.DeadType)deadTypeForcedSetting.GetDeadTypeEnum();
                }

                switch(dead_type)
                {
                    // This state starts no clip for this dead type.
                    case PParam3.PParamData_One.DeadType.KNOCKBACK_DEAD:
                        break;
                    case PParam3.PParamData_One.DeadType.NORMAL_DEAD:
                        this._owner.get().playAni("DIE");
                        break;
                    case PParam3.PParamData_One.DeadType.KEEP_DEAD:
                        this._owner.get().playAni("DIE");
                        break;

                    // Values without their own case play DIE, the same as NORMAL_DEAD and
                    // KEEP_DEAD.
                    default:
                        this._owner.get().playAni("DIE");
                        break;
                }
            }
            else
            {
                this._owner.get().playAni("DIE");
            }
        }

        public override void        leave()
        {

        }  

        public override void        message(Message msg, params object[] args)
        {

        } 


        public override object[]    getExtraData()
        {
            return null;
        }
    }
}
