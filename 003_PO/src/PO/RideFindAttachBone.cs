/*
 * On Awake, caches the child named "ride_bone_exp" found through Utility.findChild, and
 * GetRideBone returns that cached object.
 */
using UnityEngine;


namespace PO
{
    public class RideFindAttachBone : MonoBehaviour
    {
        private GameObject _objRideBone;

        private void Awake()
        {
            Init();
        }

        private void Init()
        {
           _objRideBone = Utility.findChild(gameObject, "ride_bone_exp", true, false);
        }

        public GameObject GetRideBone()
        {
            return _objRideBone;
        }
    }
}
