/*
 * Builds one guide paragraph from an optional name, image and description. Each null or empty part
 * hides its widget. A non-empty image name loads a prefab and parents it under the image slot. The
 * UITable is repositioned last.
 */
using UnityEngine;
using UnityEngine;

namespace PO.UI
{
    public class GuideParagragh : MonoBehaviour
    {
        [SerializeField]
        UILabel _labelName;

        [SerializeField]
        GameObject _objImage;

        [SerializeField]
        UILabel _labelDesc;

        public void Init(string name, string image, string desc)
        {
            // Name
            if(string.IsNullOrEmpty(name))
                _labelName.gameObject.SetActive(false);
            else
                _labelName.text = name;

            // Image
            if (string.IsNullOrEmpty(image))
                _objImage.SetActive(false);
            else
            {
                GameObject objImage = SingletonMB<ResourceManager>.Instance.Load("UI/Prefabs/Guied/" + image, false) as GameObject;
                // Setting transform.parent keeps the world transform, so the lines below reset
                // local position and scale to fit the slot, with a left pivot.
                objImage.transform.parent = _objImage.transform;
                objImage.GetComponent<UITexture>().pivot = UIWidget.Pivot.Left;
                objImage.transform.localPosition = Vector3.zero;
                objImage.transform.localScale = Vector3.one;
            }

            // Desc
            if (string.IsNullOrEmpty(desc))
                _labelDesc.gameObject.SetActive(false);
            else
                _labelDesc.text = desc;

            // Runs after all three parts are set, so the table lays out their final sizes.
            GetComponent<UITable>().Reposition();
        }
    }
}
