/*
 * Describes a dragged item: its ids, its size in grid cells, and a prefab path.
 */
#region using

using UnityEngine;

#endregion using

namespace PO.UI
{
  public class DragUIBaseInfo
  {
    public int ID { get; set; }
    public long Idx { get; set; }

    public int Width { get; set; }
    public int Height { get; set; }

    public string PrefabPath { get; set; }



  }
}
