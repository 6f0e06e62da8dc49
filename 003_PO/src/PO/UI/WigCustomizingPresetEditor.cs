/*
 * A widget with nothing beyond a constructor passing UpdateType.None.
 */
using UnityEngine;

namespace PO.UI
{
    internal class WigCustomizingPresetEditor : Widget
    {
        public WigCustomizingPresetEditor() : base(UpdateType.None)
        {
        }
    }
}
