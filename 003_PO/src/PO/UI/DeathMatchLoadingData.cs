/*
 * Holds the two duel participants, one for each item slot.
 */
using Shared;
#region using

using UnityEngine;

#endregion using

namespace PO.UI
{
  public class DeathMatchLoadingData : LoadingScreenData
  {
    public HeroSimpleData2 playerData_1;
    public HeroSimpleData2 playerData_2;
  }
}
