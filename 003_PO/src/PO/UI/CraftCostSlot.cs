/*
 * Fills one cost row of a crafting display. SetCost looks up the icon by name through the
 * ResourceManager singleton and writes both labels, and Clear hides the icon and empties both
 * labels.
 */
using UnityEngine;

namespace PO.UI
{
    public class CraftCostSlot : MonoBehaviour
    {
        [SerializeField]
        private UITexture _iconTexture;
        [SerializeField]
        private UILabel _nameLabel;
        [SerializeField]
        private UILabel _valueLabel;

        public void SetCost(string iconName, string costName, string costValue)
        {
            Texture2D icon = SingletonMB<ResourceManager>.Instance.GetIcon(iconName);
            // If the lookup returns null, the texture and its enabled state stay as they were, so
            // a slot hidden by Clear stays hidden while its labels still get set.
            if (icon != null)
            {
                _iconTexture.mainTexture = icon;
                _iconTexture.enabled = true;
            }

            _nameLabel.text = costName;
            _valueLabel.text = costValue;
        }

        public void Clear()
        {
            _iconTexture.enabled = false;
            _nameLabel.text = string.Empty;
            _valueLabel.text = string.Empty;
        }
    }
}
