/*
 * Shows the two duel participants, sending the first to item slot 0 and the second to slot 1.
 * Lights are switched off under the second item's camera. Hide also removes both 3D hero models,
 * and OnDestroy calls Hide so the models go away when the screen is destroyed.
 */
using Shared;
#region using

using UnityEngine;

#endregion using

namespace PO.UI
{
  class DeathMatchLoading : LoadingScreenController
  {
    #region public fields

    #endregion public fields

    #region private fields and properties

    [SerializeField]
    private DeathMatchLoadingItem _Player1;
    [SerializeField]
    private DeathMatchLoadingItem _Player2;

    #endregion private fields and properties

    #region public methods

    public override void Show(LoadingScreenData data)
    {
      base.Show(data);

      DeathMatchLoadingData deathMatchLoadingData = data as DeathMatchLoadingData;

      _Player1.SetData(0, deathMatchLoadingData.playerData_1);
      // Slot index 1 places this item's camera lower and mirrors its model rotation.
      _Player2.SetData(1, deathMatchLoadingData.playerData_2);
      _Player2.SetLight(false);
    }

    /// <summary>
    /// The hero models are kept across scene loads, so they are removed here rather than left
    /// behind.
    /// </summary>
    private void OnDestroy()
    {
      Hide();
    }

    public override void Hide()
    {
      base.Hide();
      _Player1.DisappearModel();
      _Player2.DisappearModel();
    }

    #endregion public methods

    #region private methods

    #endregion private methods
  }
}
