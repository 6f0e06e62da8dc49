/*
 * Runs a gimmick with a single visual. Register loads a hidden effect and adds the gimmick to
 * GimmickManager. HitPointUpdate shows that effect while durability is above zero, and
 * ArrivedGimmick offers the OccupyResponse action only in that case. StateUpdate plays a looping
 * start sound on entering RESPONSE and stops it on any other update.
 */
using UnityEngine;

using PO.UI;
using Shared;

using PParam3;

namespace PO
{
	public sealed class Gimmick_AncientPower : Gimmick_Strategy
	{
		SoundHelper _responseSoundHelper = null;

		public override void Register()
		{
			base.Register();
			
			if ( _pparam == null ) {
				return;
			}
			
			// 고대의 힘 FX
			_baseFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.FxName, false ) as GameObject;

			_baseFx.transform.parent = this.transform;
			_baseFx.transform.localPosition = Vector3.zero;
			_baseFx.transform.localRotation = Quaternion.identity;
			_baseFx.transform.localScale = Vector3.one;
			
			_baseFx.SetActive( false );

			GimmickManager.Instance.AddGimmick(this);
		}
		
		public override void ArrivedGimmick()
		{
			if( false == IsTutorialTargetGimmick() )
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				return;
			}

			if ( _currentHitPoint == 0 ) // 현재 내구도가 0이면
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
			}
			else // 0 보다 크면
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.OccupyResponse , this);
			}
		}

		public override void HandleEvent( int unitIdx , Obj_Handing_Action factionType )
		{
		}

		public override void StateUpdate( int unitIdx , PParamData_One.FactionGroupType allianceType , Obj_Handing_State handingState , int remainSec )
		{
			// Only entry into RESPONSE starts the loop, and the null check prevents a second loop
			// while one is held; any other call stops it.
			if ( _responseSoundHelper == null && 
				 _handingState != Obj_Handing_State.RESPONSE 
				 && handingState == Obj_Handing_State.RESPONSE )
			{
				_responseSoundHelper = SoundHelper.startSound( "Snd_Gimmick_Ancient_Power_Start" , null , this.getPosition() , false , 0f , true , true );
				if( _responseSoundHelper != null )
				{
					_responseSoundHelper.setLoop();
				}
			}
			else
			{
				_responsedSoundStop();
			}

			//상태 설정
			base.StateUpdate( unitIdx , allianceType , handingState , remainSec );
		}

		private void _responsedSoundStop()
		{
			//+ 방해
			if ( _responseSoundHelper != null )
			{
				_responseSoundHelper.stop();
				_responseSoundHelper = null;
			}
		}

		public override void HitPointUpdate( int unitIdx , int nAddHit , int nCurHit)
		{
			base.HitPointUpdate( unitIdx , nAddHit , nCurHit );

			// Reads _currentHitPoint after base.HitPointUpdate has run; at zero or below, the
			// effect hides and the response loop is also stopped.
			if ( _currentHitPoint > 0 )
			{
				_baseFx.SetActive( true );
			}
			else
			{
				_responsedSoundStop();
				_baseFx.SetActive( false );
			}
		}
	}
}
