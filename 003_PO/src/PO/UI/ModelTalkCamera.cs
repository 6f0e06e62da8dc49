/*
 * Shows one unit inside a dialogue camera rig. Setup comes first, storing the pivot's x and z
 * offsets and the layer the camera and light cull to; Play then moves the unit out of the scene,
 * places this rig at it, starts a looping animation and, once the model has loaded, moves the
 * model onto that layer and enables its Animator. LateUpdate finishes that step for slow loads,
 * and Stop releases the unit.
 */
using UnityEngine;

using PO;

namespace PO.UI
{
    public sealed class ModelTalkCamera : MonoBehaviour
    {
        // pivot 메인 모델은 여기 자식으로 들어가서 위치함
        [SerializeField]
        private Transform _pivot;

        // 전투 이펙트 팩토리는 여기를 본다
        [SerializeField]
        private Camera _talkCamera;

        [SerializeField]
        private PoPostFx _bloom;

        [SerializeField]
        private Light _light;

        // 라이트 셋터는 없는 경우도 있다
        [SerializeField]
        private ChangeLightSetter _lightSetter;


        private float _offset_x;
        private float _offset_z;
        //
        private UnitRef _owner;

        /// <summary>
        /// Layer name from Setup; Play relies on it when moving the model, so Setup must run first.
        /// </summary>
        private string _layer;

        private bool _isPlaying = false;
        private string _aniName;
        private bool _ownerLoadComplted;

        public void Setup(float offset_x, float offset_z, string layerName, bool useBloom, float cameraDepth)
        {
            _offset_x = offset_x;
            _offset_z = offset_z;

            _layer = layerName;

            _talkCamera.cullingMask = LayerMask.GetMask(layerName);            
            _talkCamera.depth = cameraDepth;

            _light.cullingMask = LayerMask.GetMask(layerName);
            if (_lightSetter != null)
                _lightSetter.enabled = false;

            _bloom.enabled = useBloom;
        }

        // 승급 캐릭터 레이아웃 변경이라든가 모델 준비가 천천히 끝나는 경우에 기다렸다가 애니메이션을 해주기 위한 조치
        private void LateUpdate()
        {
            // Polls every frame while a unit is playing but not yet loaded; the first frame it
            // reports loaded applies the layer and Animator.
            if (_isPlaying && Ref.check(_owner) && !_ownerLoadComplted)
            {
                _ownerLoadComplted = _owner.get().isLoadCompleted();

                if (_ownerLoadComplted)
                    _OwnerLoadCompleted();
            }
		}

        public void ReplaySameModel(float offset_y, float rot_x, float rot_y, float cam_fov, string aniName, bool important)
        {
            // Replays with the stored unit; since it equals _owner, Play does not stop it first.
            if (Ref.check(_owner))
            {
                Play(_owner, offset_y, rot_x, rot_y, cam_fov, aniName, important);
            }
            else
            {
                Logger.error("대화를 다시 재생 하려는 유닛이 없어졌다니!");
            }
        }

        // 대화 카메라안에서 보여주고 싶은 유닛을 세팅하는 명령
        //  - 매번 생성하지 않고 재활용처리
        public void Play(UnitRef unit, float offset_y, float rot_x, float rot_y, float cam_fov, string aniName, bool important)
        {
            // A different, still valid unit is released with Stop before the new one takes over;
            // replaying the same unit skips this and only restarts its setup.
            bool different = Ref.check(_owner) && _owner.get() != unit.get();

            if (different)
                Stop();

            _isPlaying = true;
            _owner = unit;  
            _aniName = aniName;

            // 화면 밖으로 위치시킨다
            unit.get().setPosition(new Vector3(0f, -1000f, 0f));

            // The rig position set just after this is read from the unit already moved to (0,
            // -1000, 0), so the rig sits there too.
            unit.get().EnableRender(true, false);

            // 카메라 위치를 잡아준다 ( 캐릭터 위치 )
            transform.position = _owner.get().getPosition();

            // 회전 세팅 (X는 -가 위로)
            transform.localRotation = Quaternion.Euler(rot_x, rot_y, 0f);

            // 다이나믹본 끄고
            unit.get().disableBaseDynamicBones();

            // 세팅 유닛 거리 체크도 여긴 예외처리
            if (unit.Is<Hero>() || unit.Is<Monster>())
            {
                unit.get().setState(UnitState.Type.Abnormal, true, null);
            }

            // 대화 애니메이션은 반복 재생한다
            _owner.get().playAni(aniName, true);

            // Load state is taken after the animation request, so an already loaded model gets its
            // layer and Animator set up at once; otherwise LateUpdate waits.
            _ownerLoadComplted = unit.get().isLoadCompleted();

            if (_ownerLoadComplted)
                _OwnerLoadCompleted();

            // 피벗 위치 세팅
            _pivot.localPosition = new Vector3(_offset_x, offset_y, _offset_z);

            // 카메라 각도 세팅
            _talkCamera.fieldOfView = cam_fov;
        }

        // 대화창 닫을때 clean_up
        public void Stop()
        {
            // Resetting the load flag here lets the next Play redo the layer and Animator setup.
            _isPlaying = false;
            _aniName = string.Empty;
            _ownerLoadComplted = false;

            // 대화중인 캐릭터도 free
            if (Ref.check(_owner))
            {
                // The unit is made to disappear before the ref is cleared, so ReplaySameModel
                // afterwards logs an error instead of replaying.
                _owner.get().disappear(true);
                _owner = UnitRef.Null;
            }
        }

        private void _OwnerLoadCompleted()
        {
            // 레이어 설정
            _ChangeOwnerLayer(_layer);

            // 다시 활성화 시키면서 오토멈춘 Animator 재생시킴
            _owner.get().getModelGameObject().GetComponent<Animator>().enabled = true;

            if (!_owner.get().isExistAni(_aniName))
            {
                Logger.error("대화에 설정된 캐릭터 애니메이션을 찾을수 없다, {0}/{1}", _owner.get().getModelFileName(), _aniName);
            }
        }

        private void _ChangeOwnerLayer(string layerName)
        {
            if (_owner.get().isLoadCompleted())
            {
                int layer = LayerMask.NameToLayer(layerName);

                // The model object's layer decides whether work is needed, but the root and all
                // its children are the ones changed; a hero's wing object is set as well.
                if (_owner.get().getModelGameObject().layer != layer)
                {
                    _owner.get().getRootGameObject().layer = layer;
                    NGUITools.SetChildLayer(_owner.get().getRootGameObject().transform, layer);

                    if (_owner.Is<Hero>())
                    {
                        var wingObject = _owner.asHero().get().GetWingObject();
                        if (null != wingObject)
                        {
                            wingObject.SetLayer(layerName);
                        }
                    }
                }
            }
        }

        public void Enable()
        {
            this.gameObject.SetActive(true);
        }

        public void Disable()
        {
            this.gameObject.SetActive(false);
        }
    }
}
