/*
 * Door that plays a DOOR_OPEN or DOOR_CLOSE clip on the linked model after the base class has
 * handled the nav obstacles.
 */
using UnityEngine;

namespace PO
{
    public class Door_Animation : Door
    {
        #region Variables
        private const string DOOR_OPEN_ANI = "DOOR_OPEN";
        private const string DOOR_CLOSE_ANI = "DOOR_CLOSE";

        private AnimationController _aniController;
        #endregion

        #region LifeCycle

        public override void Init(GameObject map_root)
        {
            base.Init(map_root);

            // Takes the first Animation under the linked model and gets or adds an
            // AnimationController on the same object, which _PlayAni then drives.
            var ani_com = GetLinkedModelRoot().GetComponentInChildren<Animation>();
            _aniController = ani_com.transform.GetOrAddComponent<AnimationController>();
        }

        public override void update(float elapsed_time)
        {
            base.update(elapsed_time);
        }

        #endregion
        #region Functions

        public override void Open()
        {
            base.Open();

            _PlayAni(DOOR_OPEN_ANI);
        }

        public override void Close()
        {
            base.Close();

            _PlayAni(DOOR_CLOSE_ANI);
        }

        private void _PlayAni(string name)
        {
            // With no controller this does nothing, so the door only changes its obstacles.
            if (_aniController != null)
            {
                _aniController.PlayAni(name, false, 1.0f);
            }
        }
        #endregion
    }
}
