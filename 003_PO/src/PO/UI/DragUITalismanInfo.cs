/*
 * Carries a talisman's shared data alongside the base drag info during a UI drag.
 */
using UnityEngine;
using PO;

namespace PO.UI
{
    public class DragUITalismanInfo : DragUIBaseInfo
    {
        private Shared.TalismanData _talisman_data = null;
        public Shared.TalismanData TalismanData
        {
            get { return _talisman_data; }
            set { _talisman_data = value; }
        }
    }
}
