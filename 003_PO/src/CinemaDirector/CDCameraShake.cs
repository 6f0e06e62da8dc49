using PO;
using UnityEngine;

namespace CinemaDirector
{
	/// <summary>
	/// 카메라 쉐이크
	/// Cut Scene 에서는 Cut Scene 카메라가, In Game 에서는 In Game 카메라가 흔들린다.
	/// </summary>
	[CutsceneItem( "ProjectOne", "CDCameraShake", CutsceneItemGenre.ActorItem )]
	public sealed class CDCameraShake : CinemaActorEvent
	{
		public enum AceeptDestCamera
		{
			InGameCamera,
			CutSceneCamera,
		}
		public AceeptDestCamera destCamera;

		private CameraShakeData _shakeData;
		private int _shakeIndex;

		public override void SetDefaults()
		{
			base.SetDefaults();
			if( _shakeData == null )
			{
				// The component is added once. Trigger fetches it again because _shakeData is
				// private and not serialized.
				_shakeData = this.gameObject.AddComponent<CameraShakeData>();
			}
		}

		public override void Trigger( GameObject actor )
		{
			if( actor == null )
			{
				return;
			}

			_shakeData = GetComponent<CameraShakeData>();

			if( destCamera == AceeptDestCamera.InGameCamera )
			{
				if( CameraAnchor.Instance != null )
				{
					// The returned index is kept so Stop can end this shake.
					_shakeIndex = CameraAnchor.Instance.shake( _shakeData );
				}
				else
				{
					PO.Logger.error( "CDCameraShake :: 적용카메라는 InGame 인데 CameraAnchor.Instance 가 없다!!!" );
				}
			}
			else
			{
				// The cutscene camera shake goes through this event's ActorTrackGroup.Shake, not
				// through CameraAnchor.
				ActorTrackGroup.Shake( _shakeData );
			}
		}

		public override void Stop( GameObject Actor )
		{
			base.Stop( Actor );

			if( Actor == null )
			{
				return;
			}

			if( CameraAnchor.Instance != null )
			{
				// This runs whatever destCamera is set to, using the last stored index.
				CameraAnchor.Instance.stopShake( _shakeIndex, 0f );
			}
		}
	}
}
