/*
 * Holds a grid for guild buff items; Refresh does nothing, and _RemoveGridChildAll destroys the
 * grid's children.
 */
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    class WigGuildBuff : Widget
    {
        [SerializeField] private GameObject         _gobGuildBuffItem;
        [SerializeField] private UIGrid             _grid;

        public WigGuildBuff() : base(UpdateType.None)
        {
        }

        public void Refresh()
        {
        }

        void _RemoveGridChildAll()
        {
            List<Transform> list = _grid.GetChildList();

            for (int i = 0; i < list.Count; i++)
            {
                // DestroyImmediate removes each child at once, not at the end of the frame.
                DestroyImmediate(list[i].gameObject);
            }
        }
    }
}
