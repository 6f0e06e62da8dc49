/*
 * Drives a quest waypoint that fires a move-to-gimmick quest request when the local hero's
 * collider enters its trigger close enough to the centre. Register loads an optional model and an
 * effect as children, hides the object, and adds it to GimmickManager. activate and deactivate
 * switch the whole GameObject on and off. Every half second Update toggles the collider off and
 * on, so a hero already standing inside gets trigger entry again. A flag blocks further requests
 * until the previous one answers.
 */
using UnityEngine;

namespace PO
{
    public sealed class Gimmick_Waypoint : Gimmick
    {
        /// <summary>
        /// Exposed through GimmickPoint; it is not read anywhere else in this class.
        /// </summary>
        [SerializeField] private GameObject gimmickPoint;
        /// <summary>
        /// Horizontal radius for the distance check in OnTriggerEnter. SetColliderRadius is the
        /// separate call that sets the physics collider.
        /// </summary>
        [SerializeField] private float radius = 0.5f;

        private Collider _collider;
        /// <summary>
        /// Counts unscaled seconds since the last collider toggle.
        /// </summary>
        private float _check_reset_timer;

        /// <summary>
        /// Set while a quest request is awaiting its reply. It is cleared in the callback whether
        /// the request succeeded or failed.
        /// </summary>
        private bool _waitingResponsePacket = false;

        //=============================================================================
        // Get / Set
        //=============================================================================
        public GameObject GimmickPoint { get => gimmickPoint; set => gimmickPoint = value; }
        //=============================================================================
        // Callback method
        //=============================================================================
        public override void Register()
        {
            base.Register();

            if (_pparam == null)
                return;
            
            _collider = GetComponent<Collider>();

            // If no prefab name is set, resourceName is emptied so no model is loaded.
            if (string.IsNullOrEmpty(_pparam.PrefabName1) && string.IsNullOrEmpty(_pparam.PrefabName2) && string.IsNullOrEmpty(_pparam.PrefabName3))
            {
                resourceName = string.Empty;
            }

            if (string.IsNullOrEmpty(resourceName) == false)
            {
                _baseObj = ResourceManager.Instance.Load("Maps/Gimmick/Quest/Prefab", resourceName) as GameObject;
                _baseObj.transform.parent = transform;
                _baseObj.transform.localPosition = Vector3.zero;
                _baseObj.transform.localRotation = Quaternion.identity;
                _baseObj.transform.localScale = Vector3.one;
            }

            _baseFx = ResourceManager.Instance.Load("Fx/Prefabs/EventFX", _pparam.FxName) as GameObject;
            _baseFx.transform.parent = transform;
            _baseFx.transform.localPosition = Vector3.zero;
            // Sets world rotation, not local rotation, so the effect keeps an identity orientation
            // whatever rotation the parent has.
            _baseFx.transform.rotation = Quaternion.identity;
            _baseFx.transform.localScale = Vector3.one;

            // Waypoints start hidden until activate is called.
            deactivate();

            GimmickManager.Instance.AddGimmick(this);
        }

        void Update()
        {
            // Uses unscaled time, so the toggling continues while the game's time scale is zero.
            _check_reset_timer += Time.unscaledDeltaTime;
            if (_check_reset_timer >= 0.5f)
            {
                _check_reset_timer = 0.0f;

                // 강제로 업데이트 호출
                if (_collider != null)
                {
                    // Disabling and re-enabling a collider makes the physics system report trigger
                    // entry again for objects that are already overlapping.
                    _collider.enabled = false;
                    _collider.enabled = true;
                }
            }
        }

        public override void activate()
        {
            base.activate();

            // Unity's overloaded equality makes `this == null` true once the component has been
            // destroyed, so SetActive is never called on a destroyed object.
            if (this == null || gameObject == null)
                return;

            gameObject.SetActive(true);
        }

        public override void deactivate()
        {
            base.deactivate();

            if (this == null || gameObject == null)
                return;

            gameObject.SetActive(false);
        }

        //=============================================================================
        // Unity event
        //=============================================================================
        void OnTriggerEnter(Collider other)
        {
            if (_waitingResponsePacket)
                return;

            if (AreaManager.IsTriggerEnabled == false)
                return;

            // A parameter id of zero means no quest target is configured.
            if (GetGimmickPParamID() == 0)
                return;

            UnitColliderData d = other.gameObject.GetComponent<UnitColliderData>();
            if (d == null)
                return;

            if ((SingletonMB<World>.Instance) != null)
            {
                if (Ref.check(d.OwnerUnit) == false)
                    return;

                // The +0.5 shrinks the accepted area. With radius 2, the squared distance must be
                // below 4 − 0.5 = 3.5, which is a distance of about 1.87.
                if ((SingletonMB<World>.Instance.isMyHero(d.OwnerUnit)) && ((getPosition2D() - d.OwnerUnit.get().getPosition2D()).sqrMagnitude + 0.5f < radius * radius))
                {
                    _waitingResponsePacket = true;
                    Logic.Quest.Req_Gimmick(QuestTargetType.MoveToGimmick, this, (bool success) =>
                    {
                        _waitingResponsePacket = false;
                    });
                }
            }
        }

        public float GetRadius()
        {
            return radius;
        }
        public void SetRadius(float radius)
        {
            this.radius = radius;
        }

        /// <summary>
        /// 어그로 관련 캡슐 컬라이더도 radius 를 설정 해 주어야 한다.
        /// </summary>
        /// <param name="radius"></param>
        public void SetColliderRadius(float radius)
        {
            // Only a CapsuleCollider is resized; if the object has none, nothing changes.
            CapsuleCollider col = GetComponent<CapsuleCollider>();
            if (col != null)
            {
                col.radius = radius;
            }
        }
        //=============================================================================
    }
}
