/*
 * Turns a Unity trigger collider into area enter and exit messages posted through MessageCenter,
 * naming the area and the unit that touched it. Register caches the collider and adds the area to
 * AreaManager, and activate and deactivate switch that collider on and off. Entry is held back
 * until AreaManager.IsTriggerEnabled is set, unless triggerImmediately is true.
 */
using UnityEngine;
using PO;

namespace PO
{
	public  class Area_TriggerBox : Area
	{
        [SerializeField]
        protected bool triggerImmediately = false;
        public PParam3.PParamData_One.GimmickType gimmickType = PParam3.PParamData_One.GimmickType.GST_None;
        public int index;

        protected Collider _collider;

        public override void Register()
        {
            // Register must run before activate or deactivate can affect the collider, since both
            // skip a null _collider.
            _collider = GetComponent<Collider>();

            Singleton<AreaManager>.Instance.addArea(this);
        }

        public override void activate()
        {
            base.activate();

            if (_collider != null)
            {
                _collider.enabled = true;
            }
        }

        public override void deactivate()
        {
            base.deactivate();

            if (_collider != null)
            {
                _collider.enabled = false;
            }
        }

        public void Reset()
        {
            // Goes through the virtual deactivate and activate, so subclass overrides run too,
            // such as the waypoint that keeps its collider off until checked.
            deactivate();
            activate();
        }

        // 트리거 박스안에 들어왔을 때 메세지를 보냄
        void OnTriggerEnter(Collider other)
        {
            if (triggerImmediately == false)
            {
                if (AreaManager.IsTriggerEnabled == false)
                {
                    return;
                }
            }

            // Only colliders carrying UnitColliderData count. Capsules of radius 0.05 or less are
            // also skipped, while one of 0.06 passes.
            UnitColliderData ucd = other.gameObject.GetComponent<UnitColliderData>();
            if (ucd == null)
            {
                return;
            }

            // 쉴드 스킬때문에 초소형 Capsule 충돌을 제외
            if (other is CapsuleCollider && (other as CapsuleCollider).radius <= 0.05f)
            {
                return;
            }

            Message_EnterArea msg = new Message_EnterArea();
            msg.AreaObjName = GetAreaName();
            msg.TriggerUnit = ucd.OwnerUnit;
            Singleton<MessageCenter>.Instance.Post(gameObject, msg);
        }

        private void OnTriggerExit(Collider other)
        {
            // Exits skip the IsTriggerEnabled and small-capsule checks, so an exit can arrive for
            // a unit whose entry was never posted.
            UnitColliderData ucd = other.gameObject.GetComponent<UnitColliderData>();
            if (ucd == null)
            {
                return;
            }

            Message_ExitArea msg = new Message_ExitArea();
            msg.AreaObjName = GetAreaName();
            msg.TriggerUnit = ucd.OwnerUnit;
            Singleton<MessageCenter>.Instance.Post(gameObject, msg);
        }
    }
}
