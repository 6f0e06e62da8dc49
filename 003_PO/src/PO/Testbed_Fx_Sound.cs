using UnityEngine;
using Random = System.Random;
using System;
using UnityEngine.Serialization;

namespace PO
{
    /// <summary>
    /// Test scene component. Awake sets up the resource, coroutine and sound singletons, and each
    /// press of the 1 key spawns a copy of the _fx prefab.
    /// </summary>
    public class Testbed_Fx_Sound : MonoBehaviour {
        [SerializeField]
        private GameObject _fx;
        
        private void Awake() {
            
            SingletonMB<ResourceManager>._createSingleton();
            SingletonMB<ResourceManager>.Instance.Init();
            
            HideSingletonMB<CoroutineDelegate>._createSingleton();

            Singleton<SoundManager>._createSingleton();
            Singleton<SoundManager>.Instance.initialize();

            Main.EnableSound = true;
            Main.EnableLog = true;
        }
        
        // Start is called before the first frame update
        private void Start() {
        }

        // Update is called once per frame
        private void Update() {
            // GetKeyDown is true only in the frame the key goes down, so holding the key spawns
            // one instance.
            if (Input.GetKeyDown(KeyCode.Alpha1)) {
                Instantiate(_fx);
            }
        }
    }
}
