/*
 * Tracks one unit's tag anchor, a point offsetY along a followed transform's up axis. On each
 * lateUpdate it turns that point into a world position, a distance ratio to the main camera, a
 * position in UI-camera space and an on-screen flag, which icons then read through the getters.
 * Both cameras are captured once in the constructor.
 */
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// - 각종 유닛 이름태그들을 관리하는 매니저인 UnitTagManager 의 데이터다.
	/// </summary>
	public class UnitTag
	{
		private Transform				_followTransform	= null;
		private Camera					_MainCam			= null;
		private Camera					_UICam				= null;
		private float					_offsetY			= 0;

		private int						_tagIdx				= -1;

		private Vector3					_worldPos			= Vector3.zero;
		private Vector3					_tagUIPos			= Vector3.zero;
		private float					_distRatio			= 0.0f;
		private bool					_cameraEnable		= true;
		private bool					_enable				= true;

		// One tick 시간 계산에 쓰이는 데이터
		private Transform				_mainCamTransform;

		#region Getter
		public int TagIdx { get { return this._tagIdx; } }
		public Vector3 WorldPos { get { return this._worldPos; } }
		public Vector3 TagUIPos { get { return this._tagUIPos; } }
		public float DistRatio { get { return this._distRatio; } }
		public bool CameraEnable { get { return this._cameraEnable; } }
		public bool IsEnabled { get { return this._enable; } }
		public float OffsetY { get { return this._offsetY; } }
		#endregion

		/// <summary>
		/// The current main camera and UI camera are captured here, so a later camera switch is not
		/// picked up by this tag.
		/// </summary>
		public UnitTag( int tagIdx, Transform followTransform, float offsetY )
		{
			this._tagIdx = tagIdx;

			this._followTransform = followTransform;
			this._offsetY = offsetY;

			_MainCam = CameraAnchor.Instance.CurrentCamera;
			_UICam = Singleton<Manager>.Instance.GetUICamera();

			// One tick 시간 계산에 쓰이는 데이터
			this._mainCamTransform = this._MainCam.transform;
		}

		// Unity Update has finished.
		public void lateUpdate( float elapsed_time )
		{
			// A destroyed followed transform compares equal to null in Unity, so the last computed
			// values stay frozen.
			if ( this._followTransform == null )
			{
				return;
			}

			// 백그라운드 전환시 예외처리
			if ( _MainCam == null || _UICam == null )
			{
				return;
			}

            // 월드 좌표
			this._worldPos = this._calcPosition();

			// 카메라와의 거리 비율
			this._distRatio = Utility.CalcDistanceRatio( this._mainCamTransform.position, this._worldPos, Config.UnitTagMaxDistance, Config.UnitTagThreshold );

			// 화면 포지션
			this._tagUIPos = this._calcUIPosition( this._worldPos );

			// 카메라 범위 체크
			this._cameraEnable = this._cameraRangeCheck( ref this._tagUIPos );
		}

		public void SetUnitTagEnable( bool enable )
		{
			this._enable = enable;
		}

		public void SetOffsetY( float offsetY )
		{
			this._offsetY = offsetY;
		}

		#region 기능 함수
		/// <summary>
		/// The main camera projects the world point to screen space and the UI camera maps that
		/// screen point back into its own world space, keeping the screen point's z.
		/// </summary>
		private Vector3 _calcUIPosition( Vector3 worldPosition )
		{
			var pos = this._MainCam.WorldToScreenPoint( worldPosition );
			pos = this._UICam.ScreenToWorldPoint( pos );
			return pos;
		}

		/// <summary>
		/// Screen coordinates are taken before z is zeroed; a negative z rejects the tag. Otherwise
		/// the point must lie inside the screen widened by UnitTagScreenOffsetRatio on each side,
		/// so with ratio 0.1 and width 1920 any x from -192 to 2112 passes.
		/// </summary>
		private bool _cameraRangeCheck( ref Vector3 tagUIPos )
		{
			var screenPos = this._UICam.WorldToScreenPoint( tagUIPos );

			if ( tagUIPos.z < 0.0F )
			{
				// 카메라 뒤쪽에 있을떈 보여주지 않아도 됨.
				return false;
			}

			tagUIPos.z = 0.0F;

			var offsetX = Screen.width * Config.UnitTagScreenOffsetRatio;
			var offsetY = Screen.height * Config.UnitTagScreenOffsetRatio;

			if ( screenPos.x < -offsetX ||
				screenPos.x > Screen.width + offsetX ||
				screenPos.y < -offsetY ||
				screenPos.y > Screen.height + offsetY )
			{
				return false;
			}
			return true;
		}

		private Vector3 _calcPosition()
		{
			// The offset follows the unit's tilt: with an upright transform and offsetY 2 the
			// anchor sits 2 units straight above the pivot.
			return this._followTransform.position + this._followTransform.up * this._offsetY;
		}
		#endregion
	}
}
