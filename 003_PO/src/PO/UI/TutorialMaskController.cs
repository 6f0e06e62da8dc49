/*
 * Sizes a tutorial mask by scaling the mesh to the given width and height and resizing the
 * gradient texture to match, so both cover the same area.
 */
using UnityEngine;

namespace PO.UI
{
    public class TutorialMaskController : MonoBehaviour
    {
        [SerializeField]
        private Transform _meshTransform;

        [SerializeField]
        private UITexture _imgGradation;

        public void SetSize(int width, int height)
        {
            _meshTransform.localScale = new Vector3(width, height, 1);
            _imgGradation.width = width;
            _imgGradation.height = height;
        }
    }
}
