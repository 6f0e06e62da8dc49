/*
 * Shows one special event card with an icon, title, description, dim overlay and a "complete"
 * stamp. Start loads the stamp texture from a localized resource name. Complete shows the stamp
 * and replays its alpha and scale tweens from the start. DisableCompleteComponents hides the stamp
 * and switches the tweens off. EnableCompleteComponent shows the stamp without animating it.
 */
using UnityEngine;

namespace PO.UI
{
    public class EventSpecialItem : MonoBehaviour
    {
        [SerializeField] private UITexture _texture;
        [SerializeField] private UILabel _title;
        [SerializeField] private UILabel _desc;

        [SerializeField] private UITexture _complete_texture;
        [SerializeField] private UISprite _dim;

        [SerializeField] private TweenAlpha _tw_alpha;
        [SerializeField] private TweenScale _tw_scale;

        private void Start()
        {
            _InitCompleteTexture();
        }

        public void SetIcon(string icon)
        {
            var ic = SingletonMB<ResourceManager>.Instance.GetIcon(icon);
            _texture.mainTexture = ic;
        }

        public void SetTitle(string title)
        {
            _title.text = title;
        }

        public void SetDesc(string desc)
        {
            _desc.text = desc;
        }

        /// <summary>
        /// ResetToBeginning before PlayForward makes every call replay both tweens from their first
        /// frame instead of leaving them at their end state.
        /// </summary>
        public void Complete()
        {
            _complete_texture.enabled = true;
            _tw_alpha.enabled = true;
            _tw_scale.enabled = true;
            _tw_alpha.ResetToBeginning();
            _tw_scale.ResetToBeginning();
            _tw_alpha.PlayForward();
            _tw_scale.PlayForward();
        }

        public void DisableCompleteComponents()
        {
            _complete_texture.enabled = false;
            _tw_alpha.enabled = false;
            _tw_scale.enabled = false;
        }

        public void EnableCompleteComponent()
        {
            _complete_texture.enabled = true;
        }

        /// <summary>
        /// The icon texture is exposed as the card's top widget.
        /// </summary>
        public UIWidget GetTopWidget()
        {
            return _texture;
        }

        public void Dim(bool is_dim)
        {
            _dim.enabled = is_dim;
        }

        private void _InitCompleteTexture()
        {
            var complete_atlas = Utility.GetResourceLocalizationString(757499);

            // If the localized name lookup returns null, the stamp keeps whatever texture the
            // prefab already had.
            if (complete_atlas != null)
                _complete_texture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture(complete_atlas);
        }
    }
}
