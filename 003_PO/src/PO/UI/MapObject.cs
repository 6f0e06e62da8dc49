/*
 * Places one marker on a UI map. InitObject sets the icon, type, handle and a single visible name
 * label, and puts the marker at a screen-space point. It also stores a separate area position,
 * which Touch hands back to the callback along with the handle. The object type sets the draw
 * depth of icon and labels and whether the BoxCollider accepts touches. SetPosition moves the
 * marker later, SetHeroDirection turns a direction arrow, and SetSelect toggles a selection marker
 * whose state GetSelect reports.
 */
using UnityEngine;
using System;

namespace PO.UI {
	public class MapObject : MonoBehaviour {
		public int GetHandle {
			get {
				return _handle;
			}
		}
		public string GetName {
			get {
				// Reads the one label chosen by InitObject; every other label was given empty
				// text.
				return this._info[this._info_location].text;
			}
		}
		public string GetNavigatorName {
			get; private set;
		}

		public Vector3 GetAreaPosition {
			get {
				return _areaPosition;
			}
		}
		
		public eMapObjectType GetObjectType {
			get {
				return _objectType;
			}
		}

		public Transform GetTransform {
			get {
				return _transform;
			}
		}
		public string BossOnTimeEventSpawnobj { get; set; }
		
		public void InitObject(eMapObjectType objecttype, int handle, string icon_name, string info, Vector2 initPosition, Vector3 areaPos, int info_location, Action<Vector3, int> touchCallback, string nameColor = "FFFFFF", string customNavigatorName = null) {
			_objectType = objecttype;
			_handle = handle;
			// The last decimal digit picks which label in _info shows the text, e.g. 23 selects
			// index 3, so it must be a valid index into _info.
			this._info_location = (info_location % 10);
			this._icon.spriteName = icon_name;
			this._icon.MakePixelPerfect();
			GetNavigatorName = customNavigatorName;
			for (int _index = 0; _index < this._info.Count; ++_index) {
				if (_index == this._info_location) {
					this._info[_index].text = info;
					this._info[_index].color = Utility.hexToColor(nameColor);
					// With D as Constants.DIVIDE_VALUE_INT, a quotient info_location / D of
					// exactly 1 shifts the label up-right, and any other quotient shifts it
					// down-left. The distance is (info_location % D) / 10 on both x and y, added
					// to the label's existing local position.
					int sign = (info_location / (int)Constants.DIVIDE_VALUE_INT == 1) ? 1 : -1;
					int moveValue = (info_location % (int)Constants.DIVIDE_VALUE_INT / 10) * sign;
					this._info[_index].transform.localPosition += new Vector3(moveValue, moveValue);					
				} else {
					this._info[_index].text = "";
				}
				
			}
			// z is forced to 0 so the marker stays on the map plane; SetPosition does the same for
			// later moves.
			this.transform.localPosition = new Vector3(initPosition.x, initPosition.y, 0);
			this._areaPosition = areaPos;
			this._touchCallback = touchCallback;			

			// The direction arrow stays hidden until the first SetHeroDirection call.
			this._direction.enabled = false;
			this._select.SetActive(false);

			this._setDepth(objecttype);
			this._setCollieder(objecttype);
		}

		public void Destroy() {
			DestroyImmediate(this.gameObject);
		}

		public void SetPosition(UnityEngine.Vector2 screenPosition) {
			this.transform.localPosition = new UnityEngine.Vector3(screenPosition.x, screenPosition.y, 0);
		}

		public void SetTransform(Transform trans) {
			_transform = trans;
		}

		public void SetHeroDirection(float angleZ) {
			// Enabled lazily because InitObject hides the arrow; the angle is a z rotation in
			// degrees.
			if(this._direction.enabled == false) {
				this._direction.enabled = true;
			}
			
			this._direction.transform.localRotation = UnityEngine.Quaternion.Euler(0, 0, angleZ);
		}

		public void SetSelect(bool active) {
			_select.SetActive(active);
		}

		public bool GetSelect() {
			return _select.activeSelf;
		}
		
		public void Touch() {
			if (this._touchCallback != null) {
				this._touchCallback(this._areaPosition, this._handle);
			}
		}

		void _setDepth(eMapObjectType type) {
			// Icon depth is 100 plus the enum value, and labels sit 10 higher so names draw over
			// icons, e.g. enum value 3 gives icon 103 and labels 113.
			int value = 100 + (int)type;
			this._icon.depth = value;
			for (int i = 0; i < this._info.Count; i++) {
				this._info[i].depth = value + 10;
			}
		}

		void _setCollieder(eMapObjectType type) {
			bool colliderActive = true;
			//자기 자신은 Collider 비활성화

			if (type == eMapObjectType.MyHero || type == eMapObjectType.Party || type == eMapObjectType.Npc) {
				colliderActive = false;
			}

			// Objects without a BoxCollider are left unchanged.
			var boxCol = GetComponent<BoxCollider>();
			if (boxCol != null) {
				boxCol.enabled = colliderActive;
			}
		}

		[SerializeField]
		UISprite _icon = null;

		[SerializeField]
		UISprite _direction = null;

        [SerializeField]
        System.Collections.Generic.List<UILabel> _info = null;

		[SerializeField]
		GameObject _select = null;

		Action<UnityEngine.Vector3, int> _touchCallback = null;
		eMapObjectType _objectType;
		UnityEngine.Vector3 _areaPosition = Vector3.zero;
		int _handle = -1;
		int _info_location = 0;
		Transform _transform = null;
	}
}
