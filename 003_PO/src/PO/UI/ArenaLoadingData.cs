/*
 * Carries the two arena team rosters that ArenaLoading lays out side by side.
 */
#region using
using System.Collections.Generic;
using Shared;
#endregion using

namespace PO.UI
{
  public class ArenaLoadingData : LoadingScreenData
  {
    public List<Shared.HeroSimpleData2> TeamData_Arkand;

    public List<Shared.HeroSimpleData2> TeamData_Belzabue;
  }
}
