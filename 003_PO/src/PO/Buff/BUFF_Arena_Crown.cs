/*
 * Attaches a crown effect to a unit for as long as the buff is active: activate fetches the effect
 * from the shared FX container and places it at the owner's root transform, update moves it to
 * that transform every frame, and deactivate destroys it. An invalid owner deactivates the buff at
 * once, while a missing transform or effect leaves the buff running with nothing to follow.
 */
using UnityEngine;
using PParam3;
using Shared;
using PO.Skill;

namespace PO
{
	namespace Buff
	{
		//Arena 1.0 랭킹 버프이펙트
		public class BUFF_Arena_Crown : PO.Buff.Base
		{
			#region member var
			private FXHelper _buffFX;
			private const string CROWN_BUFF_FX_NAME = "FX_Event_Arena_Crown";

			private Transform _targetTrans = null;

			private Vector3 _prePos = Vector3.zero;
			#endregion member var

			//---------------------------------------
			// public functions
			//---------------------------------------

			#region Constructor
			public BUFF_Arena_Crown(UnitRef owner, UnitRef caster)
				: base(owner, caster)
			{
			}
			#endregion Constructor

			public override void activate(Property property)
			{
				base.activate(property);

				if (!Ref.check(_owner))
				{
					Logger.error("왕관 버프가 생성 됬는데 버프 주인의 Ref.Check = false 이다");
					deactivate();
					return;
				}

				_targetTrans = _owner.get().getRootTransform();

				if (_targetTrans == null)
				{
					Logger.error("왕관 버프가 생성 됬는데 오너의 RootTransform을 가져오는데 실패했다.");
					return;
				}

				_buffFX = HideSingletonMB<FXContainer>.Instance.getFX(CROWN_BUFF_FX_NAME, FXHelper.eFxLodLevel.High, true);

				if (_buffFX != null)
				{
					_buffFX.setPosition(_targetTrans.position);
					_buffFX.SetLod(true, FXHelper.eFxLodLevel.High);
				}
				else
				{
					Logger.error("왕관 버프가 생성 됬는데 왕관 버프의 fx생성 실패 FXName : {0}", CROWN_BUFF_FX_NAME);
				}
			}

			/// <summary>
			/// Left empty so no FX is started through this hook; the only visual is the crown
			/// effect created in activate.
			/// </summary>
			protected override void _startFX(Property.FXData fx_data, bool isLoop = false)
			{
			}

			public override void update(float elapsed_time)
			{
				base.update(elapsed_time);

				if (_targetTrans == null)
					return;
				if (_buffFX == null)
					return;

					_buffFX.setPosition(_targetTrans.position);
			}

			public override void deactivate()
			{
				base.deactivate();

				if (_buffFX != null)
				{
					_buffFX.destroy(true);
				}
			}

		}
	}
}
