/*
 * Detects heroes entering and leaving a polygon outlined by this object's children, posting enter
 * and exit messages through MessageCenter. Register caches the children's positions once. Update
 * then polls every 0.2 seconds, checking the main hero or all heroes, and tracks who is inside by
 * unit handle in _triggerList. Entry waits for AreaManager.IsTriggerEnabled unless
 * triggerImmediately is set and is posted in a LateUpdate callback; exits are posted at once.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public class Area_TriggerPolygon : Area
    {
        [SerializeField]
        protected bool triggerImmediately = false;

        private const float RepeatTime = 0.2f;

        public bool CheckAllHero { get; set; }

        private Transform[] _pointTransList;
        private float _checkTimer = 0.0f;
        private List<int> _triggerList = new List<int>();

        private List<Vector3> _pointList = new List<Vector3>();

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);

            _pointTransList = _FindTransformInChildren();
            for (int i = 0; i < _pointTransList.Length; ++i)
            {
                // Positions are copied once here, so moving child points afterwards does not
                // change the tested polygon.
                _pointList.Add(_pointTransList[i].position);
            }
        }

        protected virtual void Update()
        {
            // Unscaled time keeps the polling rate when the time scale changes. The timer starts
            // at 0, so the first Update checks at once and then every 0.2 seconds.
            _checkTimer -= Time.unscaledDeltaTime;
            if (_checkTimer <= 0)
            {
                _checkTimer = RepeatTime;

                _Update_CheckTrigger();
            }
        }

        public override void activate()
        {
            // Unity's overloaded equality makes a destroyed component compare equal to null, so
            // calls on a destroyed area return early.
            if (this == null)
            {
                return;
            }

            base.activate();

            if (gameObject != null)
            {
                gameObject.SetActive(true);
            }
        }

        public override void deactivate()
        {
            if (this == null)
            {
                return;
            }

            base.deactivate();

            if (gameObject != null)
            {
                // An inactive GameObject gets no Update, so heroes listed as inside stay listed
                // until the area is active again.
                gameObject.SetActive(false);
            }
        }

        public void Reset()
        {
            deactivate();
            activate();
            // The list is cleared without posting exits, so a hero still inside gets a fresh enter
            // message on the next check, and the zeroed timer makes that check run on the next
            // Update.
            _triggerList.Clear();
            _checkTimer = 0;
        }

        private void _Update_CheckTrigger()
        {
            if (SingletonMB<World>.Instance == null)
            {
                return;
            }

            if (_pointTransList == null)
            {
                return;
            }

            if (CheckAllHero == true)
            {
                var heroes = Singleton<UnitManager>.Instance.getAllHeroes();
                for (int i = 0; i < heroes.Count; ++i)
                {
                    var hero = heroes[i];
                    _CheckLogic(hero);
                }
            }
            else
            {
                var hero = SingletonMB<World>.Instance.getMainHero();
                _CheckLogic(hero);
            }
        }

        private void _CheckLogic(HeroRef hero)
        {
            if (false == Ref.check(hero))
            {
                return;
            }

            bool isInArea = _CheckPointInPolygon(hero.get().getPosition());
            bool isTriggered = _triggerList.Exists(v => v == hero.get().getHandle());

            if (isInArea == true && isTriggered == false)
            {
                if (triggerImmediately == false)
                {
                    if (AreaManager.IsTriggerEnabled == false)
                    {
                        // Returning before the handle is recorded lets the hero be retried each
                        // tick, so entry is reported once the flag turns on while the hero is
                        // still inside.
                        return;
                    }
                }

                _triggerList.Add(hero.get().getHandle());

                // The handle is recorded now so later checks don't repeat the entry, but the
                // message and its area name are built later in the frame.
                HideSingletonMB<CoroutineDelegate>.Instance.LateUpdateCallback(() =>
                {
                    Message_EnterArea msg = new Message_EnterArea();
                    msg.AreaObjName = GetAreaName();
                    msg.TriggerUnit = hero.asUnit();
                    Singleton<MessageCenter>.Instance.Post(gameObject, msg);
                });
            }
            else if (isInArea == false && isTriggered == true)
            {
                _triggerList.Remove(hero.get().getHandle());

                Message_ExitArea msg = new Message_ExitArea();
                msg.AreaObjName = GetAreaName();
                msg.TriggerUnit = hero.asUnit();
                Singleton<MessageCenter>.Instance.Post(gameObject, msg);
            }
        }

        private bool _CheckPointInPolygon(Vector3 checkPostion)
        {
            return Utility.PointInPolygon(_pointList, checkPostion);
        }

        private Transform[] _FindTransformInChildren()
        {
            List<Transform> transformList = new List<Transform>();
            for (int i = 0; i < transform.childCount; ++i)
            {
                transformList.Add(transform.GetChild(i));
            }
            return transformList.ToArray();
        }
    }
}
