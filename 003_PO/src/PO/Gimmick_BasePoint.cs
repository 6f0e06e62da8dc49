/*
 * Runs an occupiable base point with separate neutral, first-faction and second-faction visuals.
 * Register loads and hides six objects, flags the three main-base-point IDs, adds the point to
 * GimmickManager and caches the RVROccupy game mode. ArrivedGimmick picks one of four occupy
 * buttons from the player's role in that mode and the main-point flag, and hides the button when
 * the point is already ours. StateUpdate plays an occupying loop on entering OCCUPY or REPAIR. The
 * _Set*State overrides switch visuals and push main- or sub-point capture messages with text
 * looked up by this point's parameter ID.
 */
using UnityEngine;

using PO.UI;
using Shared;

using PParam3;

namespace PO
{
	public sealed class Gimmick_BasePoint : Gimmick_Strategy
	{
		/// <summary>
		/// Serialized so they can be set on the component; each property reads and writes its field
		/// directly.
		/// </summary>
		[SerializeField]
		int pointInterval;
		public int PointInterval
		{
			get { return pointInterval; }
			set { pointInterval = value; }
		}
		[SerializeField]
		int point;
		public int Point
		{
			get { return point; }
			set { point = value; }
		}
		[SerializeField]
		float cameraAreaRadius;
		public float CameraAreaRadius
		{
			get { return cameraAreaRadius; }
			set { cameraAreaRadius = value; }
		}

		GameObject _ourFx = null;
		GameObject _ourObj = null;
		
		GameObject _enemyFx = null;
		GameObject _enemyObj = null;

		/// <summary>
		/// True for the three main-base-point gimmick IDs; it selects both the button variant and
		/// which capture message is pushed.
		/// </summary>
		bool _isMainBasePoint = false;

		//방해
		SoundHelper _responsedSoundHelper = null;

		/// <summary>
		/// Cached once in Register; ArrivedGimmick asks it for the local player's role.
		/// </summary>
		GameMode.RVROccupy _occupyMode = null;
		
		public override void Register()
		{
			base.Register();
			
			if ( _pparam == null ) {
				return;
			}
			
			// 중립 상태 FX
			_baseFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.FxName, false ) as GameObject;

			_baseFx.transform.parent = this.transform;
			_baseFx.transform.localPosition = Vector3.zero;
			_baseFx.transform.localRotation = Quaternion.identity;
			_baseFx.transform.localScale = Vector3.one;
			
			_baseFx.SetActive( false );

			// 중립 상태 Obj
			_baseObj = SingletonMB<ResourceManager>.Instance.Load( "Maps/Gimmick/Quest/Prefab", this.resourceName, false ) as GameObject;

			_baseObj.transform.parent = this.transform;
			_baseObj.transform.localPosition = Vector3.zero;
			_baseObj.transform.localRotation = Quaternion.identity;
			_baseObj.transform.localScale = Vector3.one;
			
			_baseObj.SetActive( false );

			// 1팩션이 장악 FX
			_ourFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.CustomFxName1, false ) as GameObject;

			_ourFx.transform.parent = this.transform;
			_ourFx.transform.localPosition = Vector3.zero;
			_ourFx.transform.localRotation = Quaternion.identity;
			_ourFx.transform.localScale = Vector3.one;
			
			_ourFx.SetActive( false );

			// 1팩션이 장악 Obj
			_ourObj = SingletonMB<ResourceManager>.Instance.Load( "Maps/Gimmick/Quest/Prefab", _pparam.PrefabName2, false ) as GameObject;

			_ourObj.transform.parent = this.transform;
			_ourObj.transform.localPosition = Vector3.zero;
			_ourObj.transform.localRotation = Quaternion.identity;
			_ourObj.transform.localScale = Vector3.one;
			
			_ourObj.SetActive( false );

			// 2팩션이 장악 FX
			_enemyFx = SingletonMB<ResourceManager>.Instance.Load( "Fx/Prefabs/EventFX", _pparam.CustomFxName2, false ) as GameObject;

			_enemyFx.transform.parent = this.transform;
			_enemyFx.transform.localPosition = Vector3.zero;
			_enemyFx.transform.localRotation = Quaternion.identity;
			_enemyFx.transform.localScale = Vector3.one;
			
			_enemyFx.SetActive( false );

			// 2팩션이 장악 Obj
			_enemyObj = SingletonMB<ResourceManager>.Instance.Load( "Maps/Gimmick/Quest/Prefab", _pparam.PrefabName3, false ) as GameObject;

			_enemyObj.transform.parent = this.transform;
			_enemyObj.transform.localPosition = Vector3.zero;
			_enemyObj.transform.localRotation = Quaternion.identity;
			_enemyObj.transform.localScale = Vector3.one;
			
			_enemyObj.SetActive( false );

			_isMainBasePoint = gimmickID == PParamData_One._ID_Gimmick.GM_RVR_1_MainBasePoint || gimmickID == PParamData_One._ID_Gimmick.GM_RVR_2_MainBasePoint|| gimmickID == PParamData_One._ID_Gimmick.GM_RVRFIELD_01_MainBasePoint;

			GimmickManager.Instance.AddGimmick(this);
			_occupyMode = SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>();
		}
		
		public override void ArrivedGimmick()
		{
			if( false == IsTutorialTargetGimmick() )
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				return;
			}

			// 내가 장악하고있는 기믹이면
			if ( IsOurStateUnionType() )
			{
				_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.Hide , null);
				return;
			}

			// The support role maps to the Support variants and any other role to the plain ones,
			// so a non-support player at a main point gets OccupyMain.
			if ( _occupyMode.GetMyRoleType() == Occupy_Role.OR_Support )
			{
				if ( _isMainBasePoint )
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.OccupyMainSupport , this);
				}
				else
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.OccupySubSupport , this);
				}
			}
			else
			{
				if ( _isMainBasePoint )
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.OccupyMain , this);
				}
				else
				{
					_wigStrategyButton.SetButtonState( WigRVRStrategyButton.State.OccupySub , this);
				}
				
			}
		}

		public override void HandleEvent( int unitIdx , Obj_Handing_Action actionType )
		{
		}

		/// <summary>
		/// Reuses the altar's occupying sound; the test reads the stored state before
		/// base.StateUpdate updates it, and any other update stops the loop.
		/// </summary>
		public override void StateUpdate( int unitIdx , PParamData_One.FactionGroupType factionType , Obj_Handing_State handingState , int remainSec )
		{
			// Same precedence as the altar: the null check applies only to the OCCUPY branch, so
			// entering REPAIR always starts a new loop, after the old one is stopped.
			if ( _responsedSoundHelper == null && 
				 _handingState != Obj_Handing_State.OCCUPY 
				 && handingState == Obj_Handing_State.OCCUPY ||
				 _handingState != Obj_Handing_State.REPAIR 
				 && handingState == Obj_Handing_State.REPAIR )
			{
				_responsedSoundStop();
				// startSound can return null, in which case no loop is set and the field stays
				// null.
				_responsedSoundHelper = SoundHelper.startSound( "SndE_RVR_Altar_Occupying" , null , this.getPosition() , false , 0f , true , true );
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
			base.StateUpdate( unitIdx , factionType , handingState , remainSec );
		}
		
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
		/// Neutral shows only the base pair; each faction state shows its own FX and object pair
		/// and hides the other four.
		/// </summary>
		protected override void _SetNeutralState()
		{
			base._SetNeutralState();

			_baseFx.SetActive( true );
			_baseObj.SetActive( true );

			_ourFx.SetActive( false );
			_ourObj.SetActive( false );

			_enemyFx.SetActive( false );
			_enemyObj.SetActive( false );
		}

		protected override void _SetOursState()
		{
			base._SetOursState();

			_baseFx.SetActive( false );
			_baseObj.SetActive( false );

			_ourFx.SetActive( true );
			_ourObj.SetActive( true );

			_enemyFx.SetActive( false );
			_enemyObj.SetActive( false );

			// The message ID depends on main versus sub point; the argument is text from table 8,
			// keyed by this point's parameter ID.
			if ( _isMainBasePoint )
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109279 , StringTable.GetString( 8,0, this._pparam.ID) );
			}
			else
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109277 , StringTable.GetString( 8,0, this._pparam.ID) );
			}

			SoundHelper.startSound( "SndE_RVR_Altar_capture" , null , this.getPosition() , false , 0f , true , true );
		}

		protected override void _SetEnemysState()
		{
			base._SetEnemysState();

			_baseFx.SetActive( false );
			_baseObj.SetActive( false );

			_ourFx.SetActive( false );
			_ourObj.SetActive( false );

			_enemyFx.SetActive( true );
			_enemyObj.SetActive( true );

			// Same split as the Ours capture, using the enemy-capture message IDs.
			if ( _isMainBasePoint )
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109280 , StringTable.GetString( 8,0, this._pparam.ID) );
			}
			else
			{
				SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage( 109278 , StringTable.GetString( 8,0, this._pparam.ID) );
			}
			
			SoundHelper.startSound( "SndE_RVR_Altar_capture" , null , this.getPosition() , false , 0f , true , true );
		}

		/// <summary>
		/// Stays false until Register has run past its _pparam check.
		/// </summary>
		public bool IsMainBasePoint()
		{
			return _isMainBasePoint;
		}
	}
}
