/*
 * Shows up to two icon textures above a unit, positioned and scaled from a UnitTag that
 * UnitTagManager refreshes every frame. Init binds the icon to the UnitTag with the given tag
 * index and starts it hidden. lateUpdate then runs a chain of hide checks (missing data, disabled
 * tag, forced hide, zero distance ratio, off camera, blocked view) before it shows the icon,
 * rescales and fades it by distance ratio, and moves it to the tag's UI position. The blocked-view
 * raycast runs only once per 0.22-second interval, and SetIcon, Show and Hide can change textures
 * and the forced-hide flag at any time.
 */
using UnityEngine;

namespace PO.UI
{
	/// <summary>
	/// 유닛 네임태그 아이콘
	/// 주의
	/// - 카메라 Culling 갱신을 주기적으로 하므로 이름표가 바로 사라지지 않을 수 있다.
	/// - 캐릭터나 몬스터 주변의 Collider 레이어를 제대로 설정해야 한다.
	/// </summary>
	public class UnitNameTagIcon : MonoBehaviour
	{
		/// <summary>
		/// Below this distance ratio the icons fade linearly, so a ratio of 0.15 gives alpha 0.5.
		/// </summary>
		private const	float	FADE_OUT_DIST_RATIO		= 0.3f;
		/// <summary>
		/// Static, so the first Init builds the mask once and all icons share it; 0 means it has
		/// not been built yet.
		/// </summary>
		private static	int		COLLISION_LAYERS		= 0;
		private const	float	LOADING_IMG_OFFSET_Y	= 80.0f;

		[SerializeField]
		private UITexture		_loadingImg		= null;
		[SerializeField]
		private UITexture		_loadingImg2	= null;

		/// <summary>
		/// Counts down to the next raycast; Init sets it to a full interval, and _Reset raycasts on
		/// its own when the icon is shown.
		/// </summary>
		private float			_cameraCheckTimer	= 0.0f;
		private float			_cameraCheckInterval;
		private bool			_camCollision		= false;

		private UnitTag			_baseData		= null;
		private float			_preDistRatio	= 0.0f;

		// Hide(), Show()
		private bool			_isForceHide	= false;

		/// <summary>
		/// When true, the raycast never hides the icon and both images are drawn at raised depths.
		/// </summary>
		private bool			_myHero			= false;

		private Transform		_thisTransform;

		Vector3 _prePos = Vector3.zero;
		
		public void Init( bool myHero, int tagIdx )
		{
			_thisTransform = transform;
			_myHero = myHero;

			if ( myHero )
			{
				// 내 캐릭터의 경우 depth를 조금 높인다.
				_loadingImg.depth += 100;
				// Higher depths make this hero's icons draw over those of other units.
				_loadingImg2.depth += 101;
			}

			_loadingImg.transform.localPosition = new Vector3( 0.0f, LOADING_IMG_OFFSET_Y, 0.0f );
			_loadingImg2.transform.localPosition = new Vector3( 0.0f, LOADING_IMG_OFFSET_Y , 0.0f );

			_cameraCheckInterval	= 0.22f;
			_cameraCheckTimer		= _cameraCheckInterval;

			if ( COLLISION_LAYERS == 0 )
			{
				COLLISION_LAYERS	= LayerMask.GetMask( "Terrain", "Lightmapped_hi", "Cam_Collider", "Hero" );
			}

			_baseData = Singleton<UnitTagManager>.Instance.GetUnitTagBase( tagIdx );

			// Starting inactive makes the first visible frame go through _Reset.
			this._SetActive( false );
		}

		public void lateUpdate( float elapsed_time )
		{
			// _baseData is fetched only in Init, so an index missing from UnitTagManager keeps
			// this object inactive until Init runs again.
			if ( this._baseData == null )
			{
				this.gameObject.SetActive( false );
				return;
			}

			// Unit의 강제 숨김 체크
			if ( this._baseData.IsEnabled == false )
			{
				this._SetActive( false );
				return;
			}

			// Hide()로 숨김설정
			if ( this._isForceHide )
			{
				this._SetActive( false );
				return;
			}

			// 거리 체크
			if ( this._baseData.DistRatio == 0.0F )
			{
				this._SetActive( false );
				return;
			}

			// UnitTag Base가 설정한 카메라 영역체크

			if ( this._baseData.CameraEnable == false )
			{
				this._SetActive( false );
				return;
			}

			// 현재 카메라와 캐릭터가 충돌상태인지 체크 (0.22초간격)
			if ( this._cameraCheckTimer > 0.0f )
			{
				// Between checks the last raycast result is reused, so a blocking object can hide
				// or reveal the icon up to 0.22 seconds late.
				this._cameraCheckTimer -= elapsed_time;
			}
			else
			{
				this._cameraCheckTimer = this._cameraCheckInterval;
				this._camCollision = this._cameraCheck( _baseData.WorldPos );
			}

			// 갱신된 카메라 충돌체크
			if ( this._camCollision == true )
			{
				this._SetActive( false );
				return;
			}

			this._SetActive( true );

			#region 월드 거리에 따른 스케일 조절
			if ( this._preDistRatio != this._baseData.DistRatio )
			{
				// Rescales only when the ratio moved by more than 0.01, so 0.500 to 0.505 keeps
				// the old scale; the scale runs from Config.NameTagMinScale at ratio 0 to 1 at
				// ratio 1.
				if ( this._preDistRatio - this._baseData.DistRatio > 0.01F ||
						this._preDistRatio - this._baseData.DistRatio < -0.01F )
				{
					this._preDistRatio = this._baseData.DistRatio;
					this._thisTransform.localScale = Vector3.one * Mathf.Lerp( Config.NameTagMinScale, 1.0f, this._preDistRatio );

					if ( this._preDistRatio < FADE_OUT_DIST_RATIO )
					{
						this._SetAlphaColor( this._preDistRatio / FADE_OUT_DIST_RATIO );
					}
				}
			}
			#endregion

			#region UI 포지션 갱신
			// The transform is written only when the tag's UI position has changed.
			if ( this._prePos != this._baseData.TagUIPos )
			{
				this._prePos = this._baseData.TagUIPos;
				this._thisTransform.position = this._prePos;
			}
			#endregion

		}

		#region Set
		private void _SetActive( bool enable )
		{
			// _Reset runs only on a real switch from inactive to active, so a newly shown icon
			// gets a fresh collision state, scale, position and alpha without waiting for the
			// thresholds above.
			if ( this.gameObject.activeSelf != enable )
			{
				this.gameObject.SetActive( enable );

				// Active 상태에서는 Update가 호출안되므로 Enable할 때 Reset
				if ( enable == true )
				{
					this._Reset();
				}
			}
		}

		private void _Reset()
		{
			this._camCollision = this._cameraCheck( _baseData.WorldPos );
			this._thisTransform.localScale = Vector3.one * Mathf.Lerp( Config.NameTagMinScale, 1.0f, this._baseData.DistRatio );
			this._thisTransform.position = this._baseData.TagUIPos;
			// Ratio 0.3 or more gives 0.3 / 0.3 = 1 or above, which _SetAlphaColor clamps to fully
			// opaque.
			this._SetAlphaColor( this._baseData.DistRatio / FADE_OUT_DIST_RATIO );
		}
		#endregion

		private bool _cameraCheck( Vector3 nameTagPos )
		{
			var cameraPos = CameraAnchor.Instance.CurrentCamera.transform.position;
			var cameraDirection = cameraPos - nameTagPos;
			var dist = Vector3.Magnitude( cameraDirection );

			// Any hit on the collision layers between the tag and the camera counts as blocked,
			// except for this player's own hero, which is never reported as blocked.
			if ( Physics.Raycast( new Ray( nameTagPos, Vector3.Normalize( cameraDirection ) ), dist, COLLISION_LAYERS ) )
			{
				if ( _myHero )
				{
					return false;
				}
				return true;
			}
			return false;
		}

		private void _SetAlphaColor( float alpha )
		{        
			// The early exit compares the unclamped value with the first image's alpha; after that
			// the value is clamped to 0..1 and written to both images only while the object is
			// active.
			if ( this._loadingImg.alpha == alpha )
			{
				return;
			}
			if ( alpha < 0.0F )
			{
				alpha = 0.0F;
			}
			else if ( alpha > 1.0F )
			{
				alpha = 1.0F;
			}
			
			if ( this.gameObject.activeSelf )
			{
				this._loadingImg.alpha = alpha;
				this._loadingImg2.alpha = alpha;
			}
		}

		/// <summary>
		/// A null or empty path hides that image; the rotation tweens are toggled in either case,
		/// so both images need a TweenRotation component.
		/// </summary>
		public void SetIcon( string iconPath, bool rotationAni, string iconPath2, bool rotationAni2 )
		{
			if ( string.IsNullOrEmpty( iconPath ) == false )
			{
				_loadingImg.gameObject.SetActive( true );

				_loadingImg.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon( iconPath );
			}
			else
			{
				_loadingImg.gameObject.SetActive( false );
			}

			if ( string.IsNullOrEmpty( iconPath2 ) == false )
			{
				_loadingImg2.gameObject.SetActive( true );

				_loadingImg2.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon( iconPath2 );
			}
			else
			{
				_loadingImg2.gameObject.SetActive( false );
			}

			_loadingImg.GetComponent<TweenRotation>().enabled = rotationAni;
			_loadingImg2.GetComponent<TweenRotation>().enabled = rotationAni2;
		}

		public void Show()
		{
			this._isForceHide = false;
		}

		public void Hide()
		{
			this._isForceHide = true;
		}

		void OnDestroy()
		{
			// Only the reference is dropped; the UnitTag itself stays in UnitTagManager's list.
			if ( this._baseData != null )
			{
				this._baseData = null;
			}
		}
	}
}
