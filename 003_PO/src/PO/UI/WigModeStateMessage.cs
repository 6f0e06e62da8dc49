/*
 * Shows a state message box together with a blocking object, either at once or after a delay
 * counted down in update. Hide turns both off and cancels any pending delay.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigModeStateMessage : Widget
	{
		[SerializeField] private GameObject _messageBoxRoot = null;
		[SerializeField] private UILabel _stateMessageLabel = null;
		[SerializeField] private GameObject _blockGO = null;

		private float _delayTime;

		public WigModeStateMessage() : base(UpdateType.Update)
		{
			// NOP;
		}

		protected override void Awake()
		{
			base.Awake();
			_setEnable(false);
		}

		public override void update(float elapsed_time)
		{
			if (_delayTime > 0)
			{
				_delayTime -= elapsed_time;
				if (_delayTime <= 0)
				{
					_delayTime = 0;
					_setEnable(true);
				}
			}
		}

		public void Show(string msg, float delayTime = 0)
		{
			// A positive delay only arms the countdown; update turns the box on when it runs out.
			if (delayTime <= 0)
				_setEnable(true);
			else
				_delayTime = delayTime;

			// The label text is set right away even when showing is delayed.
			_stateMessageLabel.text = msg;
		}

		public void Hide()
		{
			_setEnable(false);
			_delayTime = 0;
		}

		private void _setEnable(bool enable)
		{
			_blockGO.SetActive(enable);
			_messageBoxRoot.SetActive(enable);
		}
	}
}
