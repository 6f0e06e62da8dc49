/*
 * Hides the tooltip when its background object is clicked; the click handler is registered once in
 * Awake.
 */
using UnityEngine;

namespace PO.UI 
{
    public class FairyEnergyToolTip : MonoBehaviour
    {
        [SerializeField]
        private GameObject _background;

        private void Awake()
        {
            ButtonHandler.Click(_background, e => _Close()).UseOffset = false;
        }

        private void _Close()
        {
            gameObject.SetActive(false);
        }
    }
}
