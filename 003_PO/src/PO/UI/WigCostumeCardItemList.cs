/*
 * Builds a scrollable grid of costume cards, one WigCostumeCardItem per data entry, cloned from a
 * template. Init clears the old cards, creates new ones and can preselect one. A card click
 * reports its index and data ID through OnSelectCostumeCardItemCallback and moves a selection
 * effect onto that card. The effect is created lazily, reparented to whichever card is selected,
 * and destroyed when the list is disabled or destroyed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeCardItemList : Widget
		{   
			[SerializeField] private UIGrid _grid;
			[SerializeField] private UIScrollView _scrollview;
			[SerializeField] private GameObject _costumeCardItem;
			[SerializeField] private GameObject _Selector;

            public System.Action<int, int> OnSelectCostumeCardItemCallback;

            private GameObject _fxCostumeCardSelect;
            /// <summary>
            /// Cards in creation order. The index used by UpdataCostumeCard, GetCardWorldPosion and
            /// selection refers to this list.
            /// </summary>
            private List<WigCostumeCardItem> _listChildCostumeCardItem = new List<WigCostumeCardItem>();


			public WigCostumeCardItemList() : base(UpdateType.None)
			{
			}
				
			protected override void Awake()
			{
				base.Awake();
			}
				
			public void Init(List<CostumeCardItemData> _listCostumeCard, int selectItemIdx = -1)
			{
				_Selector.SetActive(false);

				// Old cards go before new ones are made, so the grid and the list hold only this
				// call's cards.
				_DestroyCostumeCardItem();
				_CreateListItem(_listCostumeCard);

				// A negative index leaves no card selected.
				if (selectItemIdx >= 0)
					_SelectCostumeCard(selectItemIdx);
            }

			public void UpdataCostumeCard(int idx, CostumeCardItemData costumeCardItemData)
			{
				_listChildCostumeCardItem[idx].SetData(costumeCardItemData);
			}

            public UIWidget GetWidget()
            {
                return gameObject.GetComponentInChildren<UIWidget>();
            }

			public Vector3 GetCardWorldPosion(int index)
			{
				// Needs a Collider on the card. Returns the world-space center of its bounds.
				return _listChildCostumeCardItem[index].GetComponent<Collider>().bounds.center;
            }

			private void _CreateListItem(List<CostumeCardItemData> _listCostumeCard)
			{
				for (int i = 0; i < _listCostumeCard.Count; ++i)
				{  
					GameObject newCostumeCardItem = (GameObject)GameObject.Instantiate(_costumeCardItem);
					// Parenting with worldPositionStays false keeps the template's local layout
					// under the grid. The clone copies the template's active state, so it is
					// switched on explicitly.
					newCostumeCardItem.transform.SetParent(_grid.transform, false);
					newCostumeCardItem.SetActive(true);
					WigCostumeCardItem wigCostumeCardItem = newCostumeCardItem.GetComponent<WigCostumeCardItem>();
					wigCostumeCardItem.SetData(_listCostumeCard[i]);
					_listChildCostumeCardItem.Add(wigCostumeCardItem);

                    // These are per-iteration copies for the click closure. The index comes from
                    // the sibling position at click time, so it matches the list only while
                    // exactly one sibling precedes the cards. A card at sibling 3 reports index 2.
                    var _newCostumeCardItem = newCostumeCardItem;
					int _id = _listCostumeCard[i].pparamData.ID;

					ButtonHandler.Click(newCostumeCardItem, delegate (ButtonHandler x)
					{  
                        int _index = _newCostumeCardItem.transform.GetSiblingIndex() - 1;   // 타이틀 바 때문에 -1을 해줌

						if (null != OnSelectCostumeCardItemCallback)
                            OnSelectCostumeCardItemCallback(_index, _id);

						_SelectCostumeCard(_index);
                    }).UseOffset = false;
                }

				// Layout runs first, then the scroll view returns to its start, so the new cards
				// show from the top.
				_grid.Reposition();
				_scrollview.ResetPosition();
			}

            private void _DestroyCostumeCardItem()
			{
				List<Transform> list = _grid.GetChildList();
				for (int i = 0; i < list.Count; ++i)
				{
                    // DestroyImmediate removes children at once, so the following creation and
                    // Reposition never see old cards. A deferred Destroy would leave them until
                    // the frame ends.
                    GameObject.DestroyImmediate(list[i].gameObject);
				}

                _listChildCostumeCardItem.Clear();
			}

            private void _SelectCostumeCard(int SelectItemIdx = 0)
			{
                // The effect is made once and then moved between cards. If it was destroyed
                // together with the card it was parented to, Unity's overloaded null check makes
                // this branch create it again.
                if (_fxCostumeCardSelect == null)
                {
                    _fxCostumeCardSelect = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_FourBM_Select", transform, GetWidget());
                }

                _fxCostumeCardSelect.SetActive(true);
				// The effect is parented to the card, then placed at the card collider's world
				// center.
				_fxCostumeCardSelect.transform.SetParent(_listChildCostumeCardItem[SelectItemIdx].transform, false);
				_fxCostumeCardSelect.transform.localPosition = Vector3.zero;
				_fxCostumeCardSelect.transform.position = GetCardWorldPosion(SelectItemIdx);
            }

			protected override void OnDisable()
			{
				base.OnDisable();

                // Clearing the field lets the next selection make a new effect.
                if (_fxCostumeCardSelect != null)
                {
                    GameObject.DestroyImmediate(_fxCostumeCardSelect);
                    _fxCostumeCardSelect = null;
                }
			}

			protected override void OnDestroy()
			{
				base.OnDestroy();

				if (_fxCostumeCardSelect != null)
				{
					GameObject.DestroyImmediate(_fxCostumeCardSelect);
					_fxCostumeCardSelect = null;
				}
			}
		}
	}
}
