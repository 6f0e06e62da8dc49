/*
 * Fills a grid with costume effect items, one per data entry, and forwards each item click through
 * OnClickSelectEffectItemCallback with the item's lock icon position, lock flag and open level. A
 * fold button toggles a TweenPosition on the grid to slide it between its from and to positions.
 * Awake caches that tween, which _InitFolding and _ExcuteTween both rely on. Each time the window
 * finishes opening, the fold state is reset.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZENMERO;

namespace PO.UI {
	internal class WigSelectCostumeEffectViewer : Widget {
		[SerializeField]
		private GameObject _title = null;

		[SerializeField]
		private UIGrid _grid = null;

		[SerializeField]
		private GameObject _selectCostumeEffectItem = null;

		[SerializeField]
		private GameObject _btnFold = null;

		[SerializeField]
		private UISprite _imgFold = null;

		public Action<Vector3, bool, int> OnClickSelectEffectItemCallback = null;

		/// <summary>
		/// false means unfolded, with the grid at the tween's from position.
		/// </summary>
		private readonly bool IS_START_FOLDING = false;

		private bool _bFolding;
		private float _defaultDuration;
		private TweenPosition _tweenPosition;
		private Vector3 _fromPos = Vector3.zero;
		private Vector3 _toPos = Vector3.zero;

		public WigSelectCostumeEffectViewer() : base(UpdateType.None) { }

		protected override void Awake() {
			base.Awake();

			var btn = ButtonHandler.Click(_btnFold, (x) => {
				// The arrow turned 180 degrees marks the folded state; Toggle then plays the tween
				// in the other direction.
				_bFolding = !_bFolding;
				if (_bFolding) {
					_imgFold.transform.localRotation = Quaternion.AngleAxis(180f, Vector3.forward);
				} else {
					_imgFold.transform.localRotation = Quaternion.identity;
				}

				_ExcuteTween();
			});
			btn.UseOffset = false;

			_tweenPosition = _grid.GetComponent<TweenPosition>();
			// Saved so that a zero-duration run of _ExcuteTween does not lose the authored
			// duration.
			_defaultDuration = _tweenPosition.duration;
		}

		public override void OnOpenWindowDone() {
			base.OnOpenWindowDone();

			_InitFolding();
		}

		public void SetData(List<CostumeEffectData> listCostumeEffctData) {
			// An empty list only hides the title and leaves existing items in place, unlike
			// SetEmptyData.
			if (listCostumeEffctData.Count == 0) {
				_title.SetActive(false);
				return;
			}

			_DestroyChild();

			for (int i = 0; i < listCostumeEffctData.Count; i++) {
				// The for variable is shared across iterations, so each click lambda needs its own
				// copy of the index.
				var idx = i;
				GameObject result = Instantiate(_selectCostumeEffectItem);
				Transform transform = result.transform;
				transform.SetParent(_grid.transform, false);
				result.SetActive(true);

				var comp = result.GetComponent<WigSelectCostumeEffectItem>();
				comp.SetData(listCostumeEffctData[idx]);
				var buttonHandler = ButtonHandler.Click(result, (x) => {
					OnClickSelectEffectItemCallback?.Invoke(comp.GetLockIconPosition(), listCostumeEffctData[idx].isLock, listCostumeEffctData[idx].openLevel);
				});
				// Only locked items use the button's press offset.
				buttonHandler.UseOffset = listCostumeEffctData[idx].isLock;
			}

			_grid.Reposition();
			_title.SetActive(true);
		}

		public void SetEmptyData() {
			_title.SetActive(false);
			_DestroyChild();
		}

		private void _InitFolding() {
			_bFolding = IS_START_FOLDING;

			var pos = Vector3.zero;
			if (_bFolding) {
				pos = _tweenPosition.to;
				_imgFold.transform.localRotation = Quaternion.AngleAxis(180f, Vector3.forward);
			}
			else {
				pos = _tweenPosition.from;
				_imgFold.transform.localRotation = Quaternion.identity;
			}

			// The tween is rewound only when the grid is away from the expected position.
			if (_grid.transform.localPosition != pos) {
				_tweenPosition.ResetToBeginning();
			}
		}

		private void _DestroyChild() {
			var list = _grid.GetChildList();
			for (int i = 0; i < list.Count; i++) {
				// Immediate destruction keeps old children out of the grid when Reposition runs in
				// the same frame.
				DestroyImmediate(list[i].gameObject);
			}
		}

		private void _ExcuteTween(bool immediately = false) {
			float duration = _defaultDuration;
			if (immediately) {
				duration = 0;
			}

			_tweenPosition.duration = duration;
			_tweenPosition.Toggle();
		}
	}
}
