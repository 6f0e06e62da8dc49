/*
 * Declares two buffs: one that only forwards activation and deactivation to the base, and one that
 * turns the RVR occupation supply flag on when it starts and off when it ends.
 */
using UnityEngine;
using PParam3;
using Shared;
using PO.Skill;

namespace PO
{
    namespace Buff
    {
        public sealed class BUFF_PerfectCritical : Base
        {
            public BUFF_PerfectCritical(UnitRef owner, UnitRef caster)
                : base(owner, caster)
            {
            }

			public override void activate(Property property)
			{
				base.activate(property);
			}

			public override void deactivate()
			{
				base.deactivate();
			}
        }

        public sealed class BUFF_RVR_Occupy_Supply : Base
        {
            public BUFF_RVR_Occupy_Supply(UnitRef owner, UnitRef caster)
                : base(owner, caster)
            {
            }

            public override void activate(Property property)
            {
                base.activate(property);

                // Only the local player's hero sets the flag, so the same buff on other units
                // changes nothing.
                if( SingletonMB<World>.Instance.isMyHero( _owner ) )
                {
                    // 메시지 전송
                    Logic.RVROccupy.SetSupplyBuff( true );
                }
            }

            public override void deactivate()
            {
                base.deactivate();

                if( SingletonMB<World>.Instance.isMyHero( _owner ) )
                {
                    // 메시지 전송
                    Logic.RVROccupy.SetSupplyBuff( false );	
                }
            }
        }
    }
}
