/*
 * Base payload for LoadingScreenController.Show; NormalLoadingData adds a destination map id.
 */
#region using

using UnityEngine;

#endregion using

namespace PO.UI
{
  public class LoadingScreenData
  {
      public LoadingScreenData()
      {

      }
  }

  public class NormalLoadingData : LoadingScreenData
  {
      public int DestinationMapID;
  }
}
