using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace PO
{
    /// <summary>
    /// Test scene component. It draws one button per animation state name down the right edge of
    /// the screen and cross-fades the Animator to the chosen state.
    /// </summary>
    public class Testbed_Animator : MonoBehaviour {
        [SerializeField]
        private List<string> _list_ani_name = new List<string>(new string[]{"N_IDLE", "N_RUN"});
        
        private Animator _animator;

        private int _screen_width;
        private int _screen_height;
        

        private void Awake() {
            Main.EnableLog = true;
            _animator = GetComponent<Animator>();
            _screen_width = Screen.width;
            _screen_height = Screen.height;
        }
        
        private void Start() {
            SingletonMB<ResourceManager>._createSingleton();
            SingletonMB<ResourceManager>.Instance.Init();

            Config.load();
        }

        /// <summary>
        /// The screen size is re-read every frame so the percentage-based buttons follow a resized
        /// window.
        /// </summary>
        private void Update() {
            _screen_width = Screen.width;
            _screen_height = Screen.height;
        }

        private Vector2 scrollPosition = Vector2.zero;

        private void OnGUI() {
            for (int i = 0; i < _list_ani_name.Count; i++) {
                // Buttons are spaced 10% of the screen height apart and are 9% tall, which leaves
                // a 1% gap. For example, index 2 starts at 20%.
                float yStart = i * 10;
                if (GUI.Button(SreenPctRect(80f, yStart, 20f, 9f), _list_ani_name[i])) {
                    // The blend time comes from Config, which Start loads before any OnGUI call.
                    _animator.CrossFade(_list_ani_name[i], Config.AnimationBlendTime);
                }
            }
        }

        /// <summary>
        /// Converts percentages (0–100) of the current screen into pixels. On a 1920x1080 screen,
        /// (80, 10, 20, 9) gives x 1536, y 108, width 384 and height 97.2.
        /// </summary>
        private Rect SreenPctRect(float x_pct, float y_pct, float width_pct, float height_pct) {
            return new Rect(
                _screen_width * x_pct / 100f,
                _screen_height * y_pct / 100f ,
                _screen_width * width_pct / 100f,
                _screen_height * height_pct / 100f
                );
        }

    }
}
