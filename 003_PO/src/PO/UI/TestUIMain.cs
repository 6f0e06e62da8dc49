/*
 * Drives a UI test scene and sets up what it needs in order. Awake creates the NGUIUpdater and
 * Updater singletons, and it initializes shared constants only when PParam.Instance is still null.
 * Start creates and inits the ResourceManager and then loads a test panel prefab under the UI
 * root. Update forwards deltaTime to NGUIUpdater only. LateUpdate and FixedUpdate give NGUIUpdater
 * smoothDeltaTime and Updater unscaledDeltaTime.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
    public class TestUIMain : MonoBehaviour
    {
        // Use this for initialization
        void Awake()
        {
            // The singletons are created in Awake so that their Instance already exists when
            // Update, LateUpdate and FixedUpdate first run.
            Singleton<NGUIUpdater>._createSingleton();
            Singleton<Updater>._createSingleton();

            if(PParam.Instance == null)
            {
                SharedConstants.init();
            }
        }

        void Start()
        {
            SingletonMB<ResourceManager>._createSingleton();
            SingletonMB<ResourceManager>.Instance.Init();

            if(_label != null)
            {
                _label.text = "Playing";
            }


            // Passing false to SetParent keeps the prefab's local position, rotation and scale
            // under _ui_root instead of preserving its world placement.
            GameObject objUIProgressbar = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/UIPrefab_1_TestPanel", false) as GameObject;
            objUIProgressbar.transform.SetParent(_ui_root.transform, false);
        }

        [SerializeField]UILabel _label;
        [SerializeField]GameObject _ui_root;

        // Update is called once per frame
        void Update()
        {
            // Updater gets no per-frame update here; it is only ticked from LateUpdate and
            // FixedUpdate.
            Singleton<NGUIUpdater>.Instance.update(Time.deltaTime);

        }

        private void LateUpdate()
        {
            float smoothDeltaTime = Time.smoothDeltaTime;
            float unscaledDeltaTime = Time.unscaledDeltaTime;
            Singleton<NGUIUpdater>.Instance.lateUpdate(smoothDeltaTime);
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
