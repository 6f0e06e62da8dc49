/*
 * Binds a cutscene actor track to the in-game camera rig when the main hero matches HeroID, so the
 * track's curves move the live camera offset object instead of the authored actor. Initialize
 * captures the anchor and offset transforms and the depth-of-field state, and Stop writes them
 * back, so Stop depends on Initialize having run first. While playing, shake entries are applied
 * to the current camera's local transform. An InGameFOV child lets the offset object's X scale
 * carry a field-of-view value.
 */
using PO;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using DepthOfField = UnityStandardAssets.ImageEffects.DepthOfField;

namespace CinemaDirector
{
	[TrackGroup("Actor Track Group InGame Camera", TimelineTrackGenre.ActorTrack)]
	public sealed class ActorTrackGroup_InGameCamera : ActorTrackGroup
	{
		public PParam3.PParamData_One._ID_Hero HeroID;

		/// <summary>
		/// Cut 음이 종료되었을 때, 원래의 위치로 Anchor, Offset을 돌릴지 설정할 수 있다.
		/// </summary>
		public bool SetOriginalTransformWhenStop;
		/// <summary>
		/// These are captured in Initialize and written back in Stop only when
		/// SetOriginalTransformWhenStop is set and _originalTransformCaptured is true.
		/// </summary>
		Vector3 _originalAnchorPos;
		Quaternion _originalAnchorRot;
		Vector3 _originalOffsetPos;
		Quaternion _originalOffsetRot;
		bool _originalDOFValue;
		/// <summary>
		/// Set in Awake when an InGameFOV child exists; it enables the FOV handover and the
		/// scale-to-FOV conversion in _UpdateScale.
		/// </summary>
		bool _existFOVCurve;
		/// <summary>
		/// These flags keep Stop from restoring default values when Initialize never captured
		/// anything.
		/// </summary>
		bool _originalTransformCaptured;
		bool _originalDOFCaptured;

		void Awake()
		{
			if( Actor != null )
			{
				Actor.gameObject.SetActive( false );
			}

			if( Utility.findChild( this.gameObject, "InGameFOV", true ) != null )
			{
				_existFOVCurve = true;
			}
		}

		public override void Initialize()
		{
			base.Initialize();
			_originalTransformCaptured = false;
			_originalDOFCaptured = false;

			// Without a World, the authored actor rig is used, and shakes go to the first Camera
			// found under it.
			if( SingletonMB<World>.Instance != null )
			{
				if( SingletonMB<World>.Instance.getMainHero().get().HeroID == HeroID )
				{
					if( CameraAnchor.Instance != null )
					{
						_originalAnchorPos = CameraAnchor.Instance.transform.position;
						_originalAnchorRot = CameraAnchor.Instance.transform.rotation;
						_originalTransformCaptured = true;

						GameObject offsetObj = CameraAnchor.Instance.GetCurrentCameraOffsetObj();
						Actor			 = offsetObj.transform;
						_originalOffsetPos = offsetObj.transform.position;
						_originalOffsetRot = offsetObj.transform.rotation;
						_shakeDestTr	 = CameraAnchor.Instance.CurrentCamera.transform;

						DepthOfField dofValue = CameraAnchor.Instance.CurrentCamera.GetComponent<DepthOfField>();
						if( dofValue != null )
						{
							_originalDOFValue = dofValue.enabled;
							_originalDOFCaptured = true;
							// Depth of field is switched off for the cutscene, and its previous
							// enabled state is restored in Stop.
							dofValue.enabled = false;
						}

						if( _existFOVCurve == true )
						{
							CameraAnchor.Instance.FOVControllByCutScene = true;
						}
					}
				}
				else
				{// 주인공의 카메라가 아니라면 Actor 연결을 끊는다
					Actor = null;
				}
			}
			else
			{
				_shakeDestTr = Actor.GetComponentInChildren<Camera>().transform;
			}
		}

		public override void Stop()
		{
			base.Stop();

			if( SetOriginalTransformWhenStop == true && _originalTransformCaptured == true )
			{
				if( CameraAnchor.Instance != null )
				{
					CameraAnchor.Instance.transform.position = _originalAnchorPos;
					CameraAnchor.Instance.transform.rotation = _originalAnchorRot;

					GameObject offsetObj = CameraAnchor.Instance.GetCurrentCameraOffsetObj();
					offsetObj.transform.position = _originalOffsetPos;
					offsetObj.transform.rotation = _originalOffsetRot;
				}
			}

			if( CameraAnchor.Instance != null )
			{
				DepthOfField dofValue = CameraAnchor.Instance.CurrentCamera.GetComponent<DepthOfField>();
				if( dofValue != null && _originalDOFCaptured == true )
				{
					dofValue.enabled = _originalDOFValue;
				}

				// This is cleared whenever an anchor exists, whether or not Initialize set it.
				CameraAnchor.Instance.FOVControllByCutScene = false;
			}

			if( Actor != null )
			{
				Actor.localScale = Vector3.one;
			}
		}

		protected override void _UpdateShake( float deltaTime )
		{
			for( int i = 0; i < _shakeList.Count; i++ )
			{
				_shakeList[i].update( deltaTime );

				if( _shakeList[i].IsStateIdle() == true )
				{
					_shakeList.Remove( _shakeList[i] );
				}
			}

			//리스트에 두 개 이상의 쉐이크 정보가 있다면, 찰랑찰랑하게 해준다.
			if( _shakeList.Count > 1 )
			{
				Vector3 offset = Vector3.zero;
				Quaternion rotation = Quaternion.identity;

				// For each adjacent pair, the larger offset by magnitude and the larger rotation
				// angle are written. Each pass overwrites the transform, so with three entries the
				// choice from the pair at indices 1 and 2 is what remains.
				for( int i = 0; i < _shakeList.Count - 1; i++ )
				{
					if( _shakeList[i].Offset.magnitude > _shakeList[i + 1].Offset.magnitude )
						offset = _shakeList[i].Offset;
					else
						offset = _shakeList[i + 1].Offset;

					float angleA = 0f; float angleB = 0f;
					Vector3 axisA = Vector3.zero; Vector3 axisB = Vector3.zero;

					_shakeList[i].Rotation.ToAngleAxis( out angleA, out axisA );
					_shakeList[i + 1].Rotation.ToAngleAxis( out angleB, out axisB );

					if( angleA > angleB )
						rotation = _shakeList[i].Rotation;
					else
						rotation = _shakeList[i + 1].Rotation;

					_shakeDestTr.localPosition = offset;
					_shakeDestTr.localRotation = rotation;
				}
			}
			else if( _shakeList.Count == 1 )
			{
				_shakeDestTr.localPosition = _shakeList[0].Offset;
				_shakeDestTr.localRotation = _shakeList[0].Rotation;
			}
		}

		protected override void _UpdateScale( float deltaTime )
		{
			if( _existFOVCurve == true && Actor != null )
			{
				// The X scale carries the field of view. If a curve sets it to 40, fieldOfView
				// becomes 40 and the scale goes back to 1, so a value of exactly 1 is never
				// applied.
				float rate = Actor.localScale.x;
				if( rate != 1f )
				{
					CameraAnchor.Instance.CurrentCamera.fieldOfView = rate;
					Actor.localScale = Vector3.one;
				}
			}
		}
	}
}
