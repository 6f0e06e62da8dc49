/*
 * Describes one path node through a point ID plus lists of linked point IDs and costs, and
 * registers itself with AreaManager under its area name.
 */
using UnityEngine;
using System.Collections.Generic;

namespace PO
{
    public sealed class Area_PathNode : Area
    {
        /// <summary>
        /// Editor selection flag exposed through isEditorSelect; nothing else in this class reads
        /// it.
        /// </summary>
        private bool Selected = false;

        public int PointID
        {
            get { return pointID; }
            set { pointID = value; }
        }

        public bool isEditorSelect
        {
            get { return Selected; }
            set { Selected = value; }
        }

        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);
        }

        public void MakeLine()
        {
        }

        [SerializeField]
        private int pointID = -1;

        [SerializeField]
        public List<int> Linked_Points = new List<int>();
        public List<int> Linked_Costs = new List<int>();

        private string selet_text = string.Empty;
    }
}
