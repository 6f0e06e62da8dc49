/*
 * Runs a tooltip popup that shows one description, registers itself with the escape manager on
 * Awake and reports its panel depth to the back shield. Escape, click and CloseDisconnected all
 * close it through OnTouchEscapeKey, which clears the main UI's Tooltip reference and destroys
 * this object on the MIDDLE layer by its game object name. OnDestroy releases the escape
 * registration and clears that reference again.
 */
using UnityEngine;

namespace PO.UI
{
    public class InfoTooltip : MonoBehaviour, IBackShieldHelper, IEscapeKeyListener
    {
        public const string PrefabName = "UIPrefab_InfoTooltip";

        [SerializeField]
        private UILabel _desc;

        [SerializeField]
        private UISprite _spriteFrame; // width, height 사용 목적

        /// <summary>
        /// When set, GetDisplayInfo asks the back shield to be drawn with zero alpha.
        /// </summary>
        private bool _isBackShieldOff = false;
        private EscapeListenerInfo _escapeInfo;

        public bool IsBackShieldOff
        {
            get
            {
                return _isBackShieldOff;
            }
            set
            {
                _isBackShieldOff = value;
            }
        }

        private void Awake()
        {
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);
        }

        private void OnDestroy()
        {
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
                _escapeInfo = null;
            }

            // These null checks let destruction finish even when the world or the main UI no
            // longer exists.
            if (SingletonMB<World>.Instance != null
                && SingletonMB<World>.Instance.getMainUI() != null)
                SingletonMB<World>.Instance.getMainUI().Tooltip = null;
        }

        public void SetDesc(string desc)
        {
            _desc.text = desc;
        }

        public void OnTouchEscapeKey()
        {
            if (SingletonMB<World>.Instance != null
                && SingletonMB<World>.Instance.getMainUI() != null)
            {
                SingletonMB<World>.Instance.getMainUI().Tooltip = null;
                SingletonMB<World>.Instance.getMainUI().DestroyUI<InfoTooltip>(Manager.Layer.MIDDLE, this.gameObject.name);
            }
        }

        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            // The depth comes from the UIPanel on this same object, so a missing panel would throw
            // here.
            var panel = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo()
            {
                Depth = panel.depth,
                AlphaZero = _isBackShieldOff
            };
        }

        private void OnClick()
        {
            OnTouchEscapeKey();
        }

        /// <summary>
        /// Both frame getters return the sprite's pixel size as float.
        /// </summary>
        public float GetFrameWidth()
        {
            return _spriteFrame.width;
        }

        public float GetFrameHeight()
        {
            return _spriteFrame.height;
        }

        public void CloseDisconnected()
        {
            OnTouchEscapeKey();
        }
    }
}
