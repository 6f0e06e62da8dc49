/*
 * Base component that ties its registration with Updater to the Unity lifecycle: it is added on
 * enable, started in Start, stopped on disable and removed on destroy. UpdateType records which
 * update kind it expects. Each of update, lateUpdate and fixedUpdate logs an error when called
 * unless a subclass overrides it.
 */
using UnityEngine;

namespace PO
{
    public class ManagedMonoBehaviour : MonoBehaviour, IUpdateListener
    {
        public UpdateType UpdateType { get; set; }

        public ManagedMonoBehaviour(UpdateType type)
        {
            UpdateType = type;
        }

        protected virtual void OnEnable()
        {
            // OnEnable runs before Start, so on first activation Add precedes Start; later
            // re-enables call Add again, while Unity does not run Start again.
            Updater.Instance.Add(this);
        }

        protected virtual void Start()
        {
            Updater.Instance.Start(this);
        }

        protected virtual void OnDisable()
        {
            Updater.Instance.Stop(this);
        }

        protected virtual void OnDestroy()
        {
            Updater.Instance.Remove(this);
        }

        public virtual void update(float elapsed_time)
        {
            Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
        }

        public virtual void lateUpdate(float elapsed_time)
        {
            Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
        }

        public virtual void fixedUpdate(float elapsed_time)
        {
            Logger.error("설정한 UpdateType으로 호출되지 않어야 하는 Update 가 호출되었다, {0}", this);
        }
    }
}
