/*
 * Message box with tribute and Dia buttons that callers show or hide through SetButtonState, plus
 * a close button routed to the base back-button handling.
 */
using UnityEngine;

namespace PO.UI
{
    public class MessageBoxUseCost2 : MessageBox
    {
		[SerializeField]
		private GameObject _tributeButton;

		[SerializeField]
		private GameObject _diaButton;

		[SerializeField]
		private GameObject _closeButton;

		protected override void Awake()
		{
			base.Awake();
			ButtonHandler.Click(this._closeButton, delegate (ButtonHandler b)
			{
				this.OnTouchBackButton();
			});
		}
		public void SetButtonState(bool tributeButtonState, bool diaButtonState)
		{
			// Each flag directly sets its button's active state.
			if (tributeButtonState)
			{
				this._tributeButton.SetActive(true);
			}
			else
			{
				this._tributeButton.SetActive(false);
			}
			if (diaButtonState)
			{
				this._diaButton.SetActive(true);
			}
			else
			{
				this._diaButton.SetActive(false);
			}
		}
	}
}
