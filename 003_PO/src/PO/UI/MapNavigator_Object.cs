/*
 * Shows one entry of a map navigator list, and Click toggles it between selected and unselected.
 * Selecting shows the marker and passes the stored target position and handle to the click
 * callback. Deselecting tells the world's auto-play manager to disable navigation movement.
 * SetDisplayRemainTime wires an optional remaining-time label through ValueNotification, and
 * Destroy removes that registration before destroying the object.
 */
using UnityEngine;
using System;

namespace PO.UI {
	public class MapNavigator_Object : MonoBehaviour {
		public int GetHandle {
			get {
				return _handle;
			}
		}

		public UnityEngine.Vector3 TargetPosition {
			get {
				return _targetPos;
			}
		}

		public string GetName {
			get {
				return _ObjectName.text;
			}
		}

		public bool GetIsSelect {
			get {
				return _isSelect;
			}
		}

		public void InitButton(int handle, string objectName, UnityEngine.Vector3 targetPos, Action<UnityEngine.Vector3, int> btnCallback) {
			_handle = handle;
			this._ObjectName.text = objectName;
			_targetPos = targetPos;
			this._btnCallback = btnCallback;

			// A freshly initialised entry starts with its selection marker and remain-time label
			// hidden; both prefab references are optional.
			if (this._Obj_Select != null)
				this._Obj_Select.SetActive(false);

			if (this._labelRemainTime != null) {
				this._labelRemainTime.enabled = false;
			}
		}

		public void Destroy() {
			if (this._labelRemainTime != null && _changeCallback != null) {
				// Undoes the Register call from SetDisplayRemainTime with the same type and
				// delegate, then clears both fields so the pair is not unregistered twice.
				ValueNotification.Unregister(_valueNotiType, _changeCallback);
				_valueNotiType = ValueNotification.Type.None;
				_changeCallback = null;
			}

			DestroyImmediate(this.gameObject);
		}

		public void ActiveButton() {
			if (this._Obj_Select != null)
				this._Obj_Select.SetActive(true);

			this._isSelect = true;
		}

		public void DeactiveButton() {
			if (this._Obj_Select != null)
				this._Obj_Select.SetActive(false);

			this._isSelect = false;
		}

		public void Click() {
			if (this._isSelect) {
				this.DeactiveButton();
				// Deselecting never calls _btnCallback; it only stops navigation movement through
				// the auto-play manager.
				SingletonMB<World>.Instance.AutoPlayManager.DisableNavMove(false);
			} else {
				this.ActiveButton();

				if (_btnCallback != null)
					this._btnCallback(this._targetPos, this._handle);
			}
		}

		public void SetDisplayRemainTime(bool active, ValueNotification.Type valueNotiType, Action<int> changeCallback) {
			_labelRemainTime.enabled = active;
			ValueNotification.Register(valueNotiType, changeCallback);

			_valueNotiType = valueNotiType;
			_changeCallback = changeCallback;
		}

		public void OnChangedRemainTime(int remainSec) {
			// Skips formatting while the entry is inactive; otherwise the label shows the
			// formatted time inside square brackets.
			if (this.gameObject == null || this.gameObject.activeSelf == false) {
				return;
			}

			_labelRemainTime.text = string.Format("[{0}]", Utility.GetRecordTimeStringFromSec(remainSec));
		}

		[SerializeField]
		UILabel _ObjectName = null;

		[SerializeField]
		GameObject _Obj_Select = null;

		[SerializeField]
		UILabel _labelRemainTime = null;

		Action<UnityEngine.Vector3, int> _btnCallback = null;
		UnityEngine.Vector3 _targetPos = UnityEngine.Vector3.zero;
		bool _isSelect = false;
		int _handle = -1;

		ValueNotification.Type _valueNotiType = ValueNotification.Type.None;
		Action<int> _changeCallback = null;
	}
}
