/*
 * Shows a loading indicator only after a short delay. Show hides it and restarts a timer, and the
 * per-frame update reveals it once 0.5 seconds have passed, unless Show was given false.
 */
using PO;
using UnityEngine;

namespace PO.UI
{
	public class UILoadingCircle : ManagedMonoBehaviour
	{
		#region member
		[SerializeField]
		private GameObject _loadingCircle;
		private float _time = 0f;

		private const float DELAY_TIME = 0.5f;

		private bool _isShowLoadingCircle = true;
		#endregion

		#region Ilife
		public UILoadingCircle() : base(UpdateType.Update) {}

		void Awake()
		{
			this.Show();
		}
		#endregion

		#region implementation

		public override void update(float elapsed_time)
		{
			if(this._loadingCircle.activeSelf)
			{
				return;
			}

			this._time += elapsed_time;
			// Example: frames of 0.2 seconds reach 0.6 on the third, which shows the circle; once
			// it is visible the timer stops counting.
			if(this._time >= DELAY_TIME)
			{
				this._loadingCircle.SetActive(this._isShowLoadingCircle);
			}
		}

		#endregion

		public void Show(bool isShow = true)
		{
			this._isShowLoadingCircle = isShow;
			this._loadingCircle.SetActive(false);

			this._time = 0f;
		}
	}
}
