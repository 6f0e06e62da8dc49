/*
 * Destroys its whole GameObject during Awake whenever that same object also carries a UICamera
 * component.
 */
using UnityEngine;

namespace PO.UI
{
    public class AutoUICameraOff : MonoBehaviour
    {
        void Awake()
        {
            UICamera uiCamera = gameObject.GetComponent<UICamera>();

            if (null != uiCamera)
            {
                Destroy(gameObject);
            }
        }
    }
}
