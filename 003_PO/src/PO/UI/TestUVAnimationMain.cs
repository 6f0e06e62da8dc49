/*
 * Drives a UV-animation test scene with the same update loop as the UI test, but without any
 * resource loading. Awake creates the NGUIUpdater and Updater singletons. Update ticks NGUIUpdater
 * with deltaTime, while LateUpdate and FixedUpdate tick both updaters.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class TestUVAnimationMain : MonoBehaviour
    {
        // Use this for initialization
        void Awake()
        {
            Singleton<NGUIUpdater>._createSingleton();
            Singleton<Updater>._createSingleton();
        }

        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
            Singleton<NGUIUpdater>.Instance.update(Time.deltaTime);
        }

        private void LateUpdate()
        {
            float smoothDeltaTime = Time.smoothDeltaTime;
            float unscaledDeltaTime = Time.unscaledDeltaTime;
            Singleton<NGUIUpdater>.Instance.lateUpdate(smoothDeltaTime);
            // NGUIUpdater is ticked with the smoothed delta and Updater with the unscaled one, so
            // Updater keeps running at real time even when Time.timeScale changes.
            Singleton<Updater>.Instance.lateUpdate(unscaledDeltaTime);
        }

        void FixedUpdate()
        {
            float smoothDeltaTime = Time.smoothDeltaTime;
            float unscaledDeltaTime = Time.unscaledDeltaTime;
            Singleton<NGUIUpdater>.Instance.fixedUpdate(smoothDeltaTime);
            Singleton<Updater>.Instance.fixedUpdate(unscaledDeltaTime);
        }
    }
}
