/*
 * Shows a message popup at a given world position; clicking the back shield hides the whole widget
 * again.
 */
using UnityEngine;

namespace PO.UI {
	internal class WigSelectCostumeEffectPopup : Widget {
		[SerializeField]
		private GameObject _backshield = null;

		[SerializeField]
		private GameObject _popup = null;

		[SerializeField]
		private UILabel _lblMsg = null;

		public WigSelectCostumeEffectPopup() : base(UpdateType.None) { }

		protected override void Awake() {
			base.Awake();
			
			ButtonHandler.Click(_backshield, (x) => {
				gameObject.SetActive(false);
			});
		}

        public void Show(Vector3 pos, string msg) {
			gameObject.SetActive(true);
			// Only the inner popup is moved; the shield keeps its own position.
			_popup.transform.position = pos;
			_lblMsg.text = msg;
		}
	}
}
