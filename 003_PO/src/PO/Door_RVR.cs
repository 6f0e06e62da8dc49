/*
 * Door that switches between two effect objects with fixed names under the linked model. After the
 * base obstacle handling, Open shows the open effect and hides the closed one, and Close does the
 * reverse.
 */
using UnityEngine;

namespace PO
{
    public class Door_RVR : Door
    {
        #region Variables
        
        private GameObject _opendDoorFx;
        private GameObject _closedDoorFx;
        #endregion


        #region LifeCycle

        public override void Init(GameObject map_root)
        {
            base.Init(map_root);
            // Both names must exist under the linked model, because Open and Close use the results
            // without a null check.
            _opendDoorFx = Utility.findChild(GetLinkedModelRoot(), "FX_Event_RVR_DoorOpen");
            _closedDoorFx = Utility.findChild(GetLinkedModelRoot(), "FX_Event_RVR_DoorClose");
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
            _opendDoorFx.SetActive(true);
            _closedDoorFx.SetActive(false);
        }

        public override void Close()
        {
            base.Close();
            _opendDoorFx.SetActive(false);
            _closedDoorFx.SetActive(true);
        }

        #endregion
    }
}
