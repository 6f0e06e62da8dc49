/*
 * Drives a camera on the same GameObject that renders one frame at start-up and then stays
 * disabled until Active is called. SetTarget parents it to a hero's root object the first time, 1
 * up and 1.5 along the root's local z axis, turned 180 degrees so it looks back toward the root.
 */
using UnityEngine;
using PO;
using PO.UI;

namespace PO.UI
{
    public sealed class CameraInvenRTT : MonoBehaviour
    {
        private GameObject targetObj = null;
        Camera rttCam = null;
        // Start is called before the first frame update
        void Start()
        {
            rttCam = GetComponent<Camera>();

            rttCam.Render();

            Inactive();
        }

        void Update()
        {
        }

        public void Active()
        {
            if (null != rttCam)
                rttCam.enabled = true;

            enabled = true;
        }

        public void Inactive()
        {
            if (null != rttCam)
                rttCam.enabled = false;

            enabled = false;
        }

        public void SetTarget(UnitRef invenHero)
        {
            // Only the first call does anything; a call before Start has found the camera records
            // the target without moving the camera, and later calls are ignored.
            if (targetObj == null)
            {
                // 타겟정보 저장 
                // 타겟에 자식으로 넣어줌
                // 타겟에서 조금 떨어지게 위치시키고
                // 타겟을 바라보게 하심..됨..
                targetObj = invenHero.get().getRootGameObject();


                if (rttCam != null)
                {
                    rttCam.transform.parent = targetObj.transform;
                    rttCam.transform.localPosition = new Vector3(0f,1f,1.5f);
                    rttCam.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                }
            }
        }
    }
}
