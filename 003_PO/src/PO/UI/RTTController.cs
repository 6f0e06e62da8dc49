/*
 * Drives the render-texture camera that shows the hero on the character creation screen. Init
 * loads the camera prefab under this object and reads the move bounds, FOV range and speeds from
 * Config. Init must run before the setters and GetTargetTexture, which use the camera without a
 * null check. Drag and zoom input move the camera and change its FOV, and update clamps both back
 * into range every frame. Finish releases the texture and destroys the object.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
    class RTTController : ManagedMonoBehaviour   // 캐릭터 생성창에서 RTT 카메라 조절 하는 스크립트
    {
        Camera _rttCamera = null;
        Vector3 _defaultPos = new Vector3(0, -10, 0);
        UnitRef _unitRef;

        Rect _cameraMoveBound = Rect.zero; // RTT 캐릭터로부터 카메라가 얼마움직일수잇는 범위를 저장하는 변수
        Vector2 _fovBound = Vector2.zero; // x : min, y : max

        float _zoomSpeed = 0f; // 카메라 줌 속도
        float _moveSpeed = 0f; // 카메라의 움직임 속도
        float _screenCorrection = 0f;

        public Transform UnitTransform
        {
            get { return _unitRef.get().getRootTransform(); } // 키우는 유닛
        }

        public Camera RTTCamera
        {
            get { return _rttCamera; }
            set { _rttCamera = value; }
        }

        public RTTController() : base(PO.UpdateType.Update) { }

        public override void update(float elapsed_time)
        {
            if (_rttCamera != null)
            {
                // Position is clamped to the bound rectangle around _defaultPos, and z is reset to
                // _defaultPos.z.
                float x = Mathf.Clamp(_rttCamera.transform.position.x, _defaultPos.x + _cameraMoveBound.xMin, _defaultPos.x + _cameraMoveBound.xMax);
                float y = Mathf.Clamp(_rttCamera.transform.position.y, _defaultPos.y + _cameraMoveBound.yMin, _defaultPos.y + _cameraMoveBound.yMax);

                _rttCamera.transform.position = new Vector3(x, y, _defaultPos.z);
                _rttCamera.fieldOfView = Mathf.Clamp(_rttCamera.fieldOfView, _fovBound.x, _fovBound.y);
            }
        }

        public void Init()
        {            
            // Centring the rect on zero makes the bounds symmetric. A size of (4, 2) allows x from
            // -2 to 2 and y from -11 to -9 around the default (0, -10, 0).
            _cameraMoveBound = new Rect(Vector2.zero, Config.RTTCameraMoveBound);
            _cameraMoveBound.center = Vector2.zero;

            _fovBound = Config.RTTCameraFOVBound;

            _zoomSpeed = Config.RTTCameraZoomSpeed;
            _moveSpeed = Config.RTTCameraMoveSpeed;
            // Zoom and move speeds scale with screen width: a 1440-wide screen over a base width
            // of 720 doubles them.
            _screenCorrection = (float)Screen.width / Config.BaseScreenWidth;

            transform.position = _defaultPos;

            GameObject obj = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_HeroRTTCamera", false) as GameObject;
            _rttCamera = obj.GetComponent<Camera>();

            obj.transform.SetParent(transform, false);
            obj.transform.localPosition = Vector3.zero;
        }

        public void Finish()
        {
            if (_rttCamera != null)
            {
                if (_rttCamera.targetTexture != null)
                {
                    _rttCamera.targetTexture.Release();
                }

                _rttCamera.targetTexture = null;
            }

            // The unit is detached first, so destroying this object does not also destroy the unit
            // that SetCharacter parented under it.
            if (Ref.check(_unitRef))
            {
                _unitRef.get().setParent(null, false);
            }

            gameObject.SetActive(false);
            Object.Destroy(gameObject);
        }

        public Texture GetTargetTexture()
        {
            return _rttCamera.targetTexture;
        }

        public void SetCharacter(UnitRef unitRef)
        {
            _unitRef = unitRef;

            // NOTE 캐릭터 생성하고 RTT RootTransform 에 카메라 달아주고 캐릭터는 타이틀맵 재활용
            _unitRef.get().getRootTransform().parent = transform;
        }

        /// <summary>
        /// offset 을 받아서 카메라의 Field Of View 를 설정합니다
        /// </summary>
        /// <param name="offset">FOV의 변화 정도</param>
        public void SetRTTCameraFOV(float offset)
        {
            // A positive offset narrows the FOV, which zooms in.
            _rttCamera.fieldOfView = Mathf.Clamp(_rttCamera.fieldOfView - offset * _zoomSpeed * _screenCorrection, _fovBound.x, _fovBound.y);
        }

        /// <summary>
        /// 캐릭터 점을 드래그했을 때 카메라 이동 속도, 방향 설정    
        /// fov 값에 비례해서 속도 변경
        /// </summary>
        public void SetRTTCameraPosition(Vector2 vecMove, float delta)
        {
            // The camera moves against the drag, and more slowly as the FOV narrows: at half the
            // maximum FOV it travels half as far.
            _rttCamera.transform.Translate(-vecMove * _moveSpeed * delta * (_rttCamera.fieldOfView / _fovBound.y) * _screenCorrection);
        }
    }
}
