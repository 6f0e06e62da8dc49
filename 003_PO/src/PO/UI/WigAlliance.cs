/*
 * Map selection widget for two alliances. SelectAlliance switches which root of map buttons is
 * active and sets the alliance name label. SetCurrentMap marks the current map on the active
 * alliance's buttons and caches that list's WM_Battlefield_02 button. The update hides that button
 * while the CN_OutLaw content check returns false. The name label is looked up in Awake, which
 * must run before SelectAlliance.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;

namespace PO.UI {
	public class WigAlliance : Widget {
		public WigAlliance() : base(UpdateType.Update) {

		}
		

		protected override void Awake() {
			base.Awake();
			this._allianceName = Utility.findChildComponent<UILabel>(this.gameObject, "areaName", true);
		}

		public override void update(float elapsed_time) {
			_setHideContentsOutLawMap();
		}

		public AllianceType CurrentAlliance {
			get {
				return _currentAlliaceType;
			}
		}

		public void SelectAlliance(AllianceType alliance) {
			// Reselecting the current alliance returns early, skipping the label and root updates.
			if (this._currentAlliaceType == alliance)
				return;

			this._currentAlliaceType = alliance;
			this._setAliianceName(this._currentAlliaceType);

			this._arkandRoot.SetActive(alliance == AllianceType.Arkand);
			this._belzabueRoot.SetActive(alliance == AllianceType.Belzabue);
		}

		public void SetCurrentMap(PParamData_One._ID_Map map_id) {

			// Only the active alliance's list is updated; any non-Arkand value uses the Belzabue
			// list.
			if(this._currentAlliaceType == AllianceType.Arkand) {
				for (int i = 0; i < this.mapButtons_arkand.Count; i++) {
					this.mapButtons_arkand[i].setCurrent(map_id);
				}

				// Find returns null when the list has no such button, which turns the hiding check
				// off.
				_hideOutLawMapButton = mapButtons_arkand.Find((x) => x.MapID == PParamData_One._ID_Map.WM_Battlefield_02);
			} else {
				for (int i = 0; i < this.mapButtons_belzabue.Count; i++) {
					this.mapButtons_belzabue[i].setCurrent(map_id);
				}

				_hideOutLawMapButton = mapButtons_belzabue.Find((x) => x.MapID == PParamData_One._ID_Map.WM_Battlefield_02);
			}
		}

		void _setAliianceName(AllianceType alliance) {
			string name = string.Empty;
			// Any other alliance value leaves the label empty.
			switch (alliance) {
				case AllianceType.Arkand:
					name = StringTable.GetString(15608);
					break;
				case AllianceType.Belzabue:
					name = StringTable.GetString(15609);
					break;
			}

			this._allianceName.text = name;
		}

		void _setHideContentsOutLawMap() {
			// This only hides the button; nothing here reactivates it if the check later returns
			// true.
			if(!Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_OutLaw) && _hideOutLawMapButton != null) {
				_hideOutLawMapButton.gameObject.SetActive(false);
			}
		}

		[SerializeField]
		List<AllianceMapButton> mapButtons_arkand = new List<AllianceMapButton>();

		[SerializeField]
		List<AllianceMapButton> mapButtons_belzabue = new List<AllianceMapButton>();

		[SerializeField]
		GameObject _arkandRoot = null;

		[SerializeField]
		GameObject _belzabueRoot = null;


		UILabel _allianceName = null;
		AllianceType _currentAlliaceType;
		AllianceMapButton _hideOutLawMapButton;
	}
}
