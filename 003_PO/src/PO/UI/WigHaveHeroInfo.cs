/*
 * Shows one hero's portrait, level, name and ability, with a gray portrait and lock icon when the
 * hero is not active. A touch anywhere on the object is passed to whatever callback was last set.
 */
using System;
using UnityEngine;

namespace PO.UI
{
    public class WigHaveHeroInfo : MonoBehaviour
    {
        /// <summary>
        /// Set in the inspector and limited there to 0 through 3.
        /// </summary>
        [SerializeField]
        [Range(0, 3)]
        int index;
        public int Index { get { return index; } }

        [SerializeField]
        UITexture Portrait;

        [SerializeField]
        UILabel Level;

        [SerializeField]
        UILabel Name;

        [SerializeField]
        UILabel Ability;

        [SerializeField]
        UISprite SpriteLockIcon;

        public bool ActiveHero { get; private set; }


        /// <summary>
        /// Active heroes get a full-color portrait, a level and no lock icon. Inactive ones get a
        /// gray portrait, an empty level and the lock icon. The lock icon may be absent, in which
        /// case it is skipped.
        /// </summary>
        public void SetInfo(bool isActiveHero, int level, string portraitName, string name, string ability)
        {

            Portrait.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(portraitName);

            if (isActiveHero == true)
            {
                
                Portrait.SetGray(false);
                Level.text = level.ToString();

                if(SpriteLockIcon != null)
                {
                    SpriteLockIcon.enabled = false;
                }
            }
            else
            {
                Portrait.SetGray(true);
                Level.text = "";

                if (SpriteLockIcon != null)
                {
                    SpriteLockIcon.enabled = true;
                }
            }

            ActiveHero = isActiveHero;
            Name.text = name;
            Ability.text = ability;
        }

        Action<WigHaveHeroInfo> _touchCallback;
        /// <summary>
        /// Replaces any earlier callback; only the latest one is called.
        /// </summary>
        public void SetTouchCallback(Action<WigHaveHeroInfo> callback)
        {
            _touchCallback = callback;
        }

        void Awake()
        {
            // Registers the click on this object once at startup, so a callback set at any time
            // before a touch is used.
            ButtonHandler.Click(gameObject, OnTouched);
        }

        void OnTouched(ButtonHandler handler)
        {
            if (_touchCallback != null)
            {
                _touchCallback(this);
            }
        }
    }
}
