/*
 * Two buttons on the total map switch the shown alliance through Logic.Map, one for Arkand and one
 * for Belzabue.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigTotalMap : Widget
    {
        [SerializeField]
        private GameObject _arkand = null;

        [SerializeField]
        private GameObject _belzabue = null;

        public WigTotalMap() : base(UpdateType.None)
        {
        }
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_arkand, (e) => { Logic.Map.ChangeAlliance(AllianceType.Arkand); });
            ButtonHandler.Click(_belzabue, (e) => { Logic.Map.ChangeAlliance(AllianceType.Belzabue); });
        }
    }
}
