/*
 * Runs an altar in the RVR occupy mode. Register loads the altar's visuals and a guide effect and
 * parents them to the altar. It then fixes which side the altar is pinned to, from its gimmick ID
 * and the local player's faction, and adds the altar to GimmickManager. ArrivedGimmick turns the
 * pinned side, current durability and occupation state into the casting bar and a Repair, Destroy
 * or hidden strategy button. StateUpdate starts or stops a looping occupying sound before passing
 * the state to the base class. The _Set*State overrides swap the active visuals, announce captures
 * and stop that loop. Register has to run first, because every other method uses the objects it
 * loads.
 */
using UnityEngine;

using PO.UI;
using Shared;

using PParam3;

namespace PO
{
	public sealed class Gimmick_Alter : Gimmick_Strategy
	{
		/// <summary>
		/// Altar body shown in both captured states; only _ourFx versus _enemyFx tells the two
		/// apart visually.
		/// </summary>
		GameObject _activeObj = null;

		GameObject _ourFx = null;
		GameObject _enemyFx = null;

		/// <summary>
		/// Guide effect, the only object Register leaves visible; HitPointUpdate keeps it shown
		/// only on an Ours-pinned altar below full durability.
		/// </summary>
		GameObject _gimmickGuidFx = null;
		
		//+방해
		SoundHelper _responsedSoundHelper = null;

		public override void Register()
		{
			base.Register();
			
			// Returns before any hit-point setup or loading when base.Register left no parameters,
			// so none of the visual fields are assigned on that path.
			if ( _pparam == null ) {
				return;
			}

			// Durability always starts at zero here, so the first ArrivedGimmick on an Ours-pinned
			// altar offers Repair; the maximum is a shared constant, not a per-gimmick value.
			_currentHitPoint = 0;
			_maxHitPoint = SharedConstants.RVR_OCCUPY_ALTAR_MAX_DURATION;

			// 중립 상태 FX
			_baseFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.FxName, false ) as GameObject;

			// Each loaded object is parented to the altar and reset to local origin, identity
			// rotation and unit scale so it sits exactly on the gimmick; the same four steps
			// repeat for every visual below.
			_baseFx.transform.parent = this.transform;
			_baseFx.transform.localPosition = Vector3.zero;
			_baseFx.transform.localRotation = Quaternion.identity;
			_baseFx.transform.localScale = Vector3.one;
			
			// All state visuals start hidden; one of the _Set*State overrides later enables the
			// matching set.
			_baseFx.SetActive( false );

			// 1팩션이 장악 FX
			_ourFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.CustomFxName1, false ) as GameObject;

			_ourFx.transform.parent = this.transform;
			_ourFx.transform.localPosition = Vector3.zero;
			_ourFx.transform.localRotation = Quaternion.identity;
			_ourFx.transform.localScale = Vector3.one;
			
			_ourFx.SetActive( false );

			// 2팩션이 장악 FX
			_enemyFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.CustomFxName2, false ) as GameObject;

			_enemyFx.transform.parent = this.transform;
			_enemyFx.transform.localPosition = Vector3.zero;
			_enemyFx.transform.localRotation = Quaternion.identity;
			_enemyFx.transform.localScale = Vector3.one;
			
			_enemyFx.SetActive( false );

			// 중립 상태 Obj
			_baseObj = SingletonMB<ResourceManager>.Instance.Load( "Maps/Gimmick/Quest/Prefab", _pparam.PrefabName1, false ) as GameObject;

			_baseObj.transform.parent = this.transform;
			_baseObj.transform.localPosition = Vector3.zero;
			_baseObj.transform.localRotation = Quaternion.identity;
			_baseObj.transform.localScale = Vector3.one;
			
			_baseObj.SetActive( false );

			// 오브젝트 몸체
			_activeObj = SingletonMB<ResourceManager>.Instance.Load( "Maps/Gimmick/Quest/Prefab", _pparam.PrefabName2, false ) as GameObject;

			_activeObj.transform.parent = this.transform;
			_activeObj.transform.localPosition = Vector3.zero;
			_activeObj.transform.localRotation = Quaternion.identity;
			_activeObj.transform.localScale = Vector3.one;
			
			_activeObj.SetActive( false );


			// Unlike the other visuals, this resource name is fixed rather than read from _pparam.
			_gimmickGuidFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", "FX_Event_RVR02_S_Statue", false ) as GameObject;

			_gimmickGuidFx.transform.parent = this.transform;
			_gimmickGuidFx.transform.localPosition = Vector3.zero;
			_gimmickGuidFx.transform.localRotation = Quaternion.identity;
			_gimmickGuidFx.transform.localScale = Vector3.one;

			_gimmickGuidFx.SetActive( true );

			/// 시작할때 고정되어있는 기믹의 팩션
			if ( gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_Alter_Arkand || 
				 gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Alter_Arkand)
			{
				// The pinned side is relative to the local player: an Arkand altar is Ours for an
				// FGT_PC_1 player and Enemys for anyone else, and a Belzabue altar mirrors that
				// with FGT_PC_2.
				if ( Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_1 )
				{
					_pinnedUnionType = GimmickUnionType.Ours;
				}
				else
				{
					_pinnedUnionType = GimmickUnionType.Enemys;
				}
			}
			else if( gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_Alter_Belzabue ||
					 gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_Alter_Belzabue)
			{
				if ( Account.Instance.CurrentFactionType == PParamData_One.FactionGroupType.FGT_PC_2 )
				{
					_pinnedUnionType = GimmickUnionType.Ours;
				}
				else
				{
					_pinnedUnionType = GimmickUnionType.Enemys;
				}
			}
			else
			{
				// An unknown ID only logs an error; _pinnedUnionType keeps whatever value it had
				// and the altar is still added to GimmickManager below.
				Logger.error( "기믹 제단의 알 수 없는 pparamId 가 들어옴, {0}", gimmickID );
			}

			GimmickManager.Instance.AddGimmick(this);
		}
		
		public override void ArrivedGimmick()
		{
			// A non-target gimmick only hides the button and leaves the casting bar untouched.
			if( false == IsTutorialTargetGimmick() )
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				return;
			}

			// The durability bar is set up only when the bar is not showing a cast timer, so a
			// running cast keeps its display; gauge colour follows the pinned side, not the
			// current occupier.
			if ( _wigCastingBar.GetBarType() != WigCastingBar.BarType.CastingTime )
			{
				string textCombine = StringTable.GetString( PParamData_One._ID_TextTable.T_WINDOW_RVR_OCCUPY_CASTING_DURABILITY );
				
				if ( _pinnedUnionType == GimmickUnionType.Ours )
				{
					_wigCastingBar.Enable( textCombine , "gauge_bar_1" );
					_wigCastingBar.SetSliderBar( _currentHitPoint , _maxHitPoint , false );
				}
				else
				{
					_wigCastingBar.Enable( textCombine , "gauge_bar_2" );
					_wigCastingBar.SetSliderBar( _currentHitPoint , _maxHitPoint , false );
				}
			}

			// While the local player is already repairing or destroying this altar, no further
			// action is offered.
			if ( _isMyHandling == true &&
				 ( _handingState == Obj_Handing_State.REPAIR ||
				   _handingState == Obj_Handing_State.DESTRUCTION) )
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				return;
			}

			// At zero durability an Ours-pinned altar offers Repair and an Enemys-pinned one
			// hides. At full, an Ours-pinned altar hides. In between, an Ours-pinned altar offers
			// Repair. Above zero, an Enemys-pinned altar offers Destroy only while _stateUnionType
			// is Enemys, so at full with any other state the button hides.
			if ( _currentHitPoint == 0 ) // 현재 내구도가 0이면
			{
				if ( _pinnedUnionType == GimmickUnionType.Ours )
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Repair , this);
				}
				else
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				}
			}
			else if( _currentHitPoint >= _maxHitPoint ) // 허용치 이상이면
			{
				if ( _pinnedUnionType == GimmickUnionType.Ours )
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				}
				else 
				{
					if ( _stateUnionType == GimmickUnionType.Enemys )
					{
						_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Destroy , this);
					}
					else
					{
						_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
					}
				}
			}
			else // 0 이 아니면서 허용치 이하일때 ( Ours 일 때 Repair , Enemys 일 때 Destroy )
			{
				if ( _pinnedUnionType == GimmickUnionType.Ours )
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Repair , this);
				}
				else 
				{
					if ( _stateUnionType == GimmickUnionType.Enemys )
					{
						_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Destroy , this);
					}
					else
					{
						_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
					}
				}
			}
		}

		public override void HandleEvent( int unitIdx , Obj_Handing_Action actionType )
		{
		}

		/// <summary>
		/// The test compares the incoming state with _handingState before base.StateUpdate runs, so
		/// it sees the previously stored state; any call that is not such an entry takes the else
		/// branch and stops the loop.
		/// </summary>
		public override void StateUpdate( int unitIdx , PParamData_One.FactionGroupType factionType , Obj_Handing_State handingState , int remainSec )
		{
			// Because && binds tighter than ||, the null check guards only the RESPONSE branch;
			// entering REPAIR starts a new loop even when one is already held, and the old loop
			// is stopped before its helper reference is replaced.
			if ( _responsedSoundHelper == null && 
				 _handingState != Obj_Handing_State.RESPONSE 
				 && handingState == Obj_Handing_State.RESPONSE ||
				 _handingState != Obj_Handing_State.REPAIR
				 && handingState == Obj_Handing_State.REPAIR )
			{
				_responsedSoundStop();
				_responsedSoundHelper = SoundHelper.startSound( "SndE_RVR_Altar_Occupying" , null , this.getPosition() , false , 0f , true , true );
				// startSound can return null; then no loop is set, the field stays null, and the
				// next entry tries again.
				if( _responsedSoundHelper != null )
				{
					_responsedSoundHelper.setLoop();
				}
			}
			else
			{
				_responsedSoundStop();
			}

			//상태 설정
			base.StateUpdate(unitIdx, factionType, handingState, remainSec);
			
		}
		
		/// <summary>
		/// Stops the loop and clears the reference so the null check in StateUpdate allows a new
		/// one; with nothing playing it does nothing.
		/// </summary>
		private void _responsedSoundStop()
		{
			//+ 방해
			if ( _responsedSoundHelper != null )
			{
				_responsedSoundHelper.stop();
				_responsedSoundHelper = null;
			}
		}

		/// <summary>
		/// Takes currHitPoint as the new durability directly instead of going through
		/// base.HitPointUpdate.
		/// </summary>
		public override void HitPointUpdate( int unitIdx , int addHitPoint , int currHitPoint)
		{
			_currentHitPoint = currHitPoint;

			// The bar animates only for updates from the local player's own unit, and only while
			// it is in two-value mode.
			if  ( Account.Instance.CurrentUnitIdx == unitIdx &&
				  _wigCastingBar.GetBarType() == WigCastingBar.BarType.ByTwoValue )
			{
				_wigCastingBar.SetSliderBar( currHitPoint , _maxHitPoint , true );
			}

			// On an Ours-pinned altar the guide shows until durability reaches the maximum; on an
			// altar pinned to the other side it is always hidden.
			if ( _pinnedUnionType == GimmickUnionType.Ours )
			{
				if( _currentHitPoint >= _maxHitPoint )
				{
					_gimmickGuidFx.SetActive( false );
				}
				else
				{
					_gimmickGuidFx.SetActive( true );
				}
			}
			else
			{
				_gimmickGuidFx.SetActive( false );
			}

			// Damage FX plays at the altar's world position on every hit-point update received
			// while the stored state is DESTRUCTION.
			if ( _handingState == Obj_Handing_State.DESTRUCTION )
			{
				FXHelper.startFX( "FX_Event_RVR02_ST_Damage" , this.transform.position , FXHelper.eFxLodLevel.High , false );
			}
		}

		protected override void _SetNeutralState()
		{
			base._SetNeutralState();

			_baseFx.SetActive( true );
			_baseObj.SetActive( true );

			_ourFx.SetActive( false );
			_activeObj.SetActive( false );
			
			_enemyFx.SetActive( false );

			// The neutral reset plays a one-shot boom effect parented to this object, then ends
			// any occupying loop.
			FXHelper.startFX( "FX_Event_RVR02_CA_Boom" , this.gameObject , Vector3.zero ,  FXHelper.eFxLodLevel.High , false );
			
			///+ 방해
			_responsedSoundStop();
		}

		protected override void _SetOursState()
		{
			base._SetOursState();

			_baseFx.SetActive( false );
			_baseObj.SetActive( false );

			_ourFx.SetActive( true );
			_activeObj.SetActive( true );

			_enemyFx.SetActive( false );

			// Ours and Enemys captures both show _activeObj, push their own system message, play
			// the capture sound once and stop the occupying loop.
			SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109285 );
			SoundHelper.startSound( "SndE_RVR_Altar_capture" , null , this.getPosition() , false , 0f , true , true );

			///+ 방해
			_responsedSoundStop();
		}

		protected override void _SetEnemysState()
		{
			base._SetEnemysState();

			_baseFx.SetActive( false );
			_baseObj.SetActive( false );

			_ourFx.SetActive( false );
			_activeObj.SetActive( true );

			_enemyFx.SetActive( true );

			SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109286 );
			SoundHelper.startSound( "SndE_RVR_Altar_capture" , null , this.getPosition() , false , 0f , true , true );

			///+ 방해
			_responsedSoundStop();
		}

		/// <summary>
		/// Unity calls OnDestroy when the object is destroyed; stopping here keeps the looping
		/// sound from outliving the altar.
		/// </summary>
		private void OnDestroy()
		{
			///+ 방해
			_responsedSoundStop();
		}
	}
}
