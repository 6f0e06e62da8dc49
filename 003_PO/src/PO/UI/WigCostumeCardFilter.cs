/*
 * Builds a drop-down style filter for the costume card list from a row of buttons. When folded,
 * only the button for the current filter is shown. Clicking it unfolds all buttons and shows a
 * back shield. Picking a different button reports the new filter through
 * OnClickCostumeCardFilterCallback and folds again. Clicking the shield folds back to the current
 * filter without reporting anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeCardFilter : Widget
		{
			[SerializeField] private UIGrid _grid;
			[SerializeField] private GameObject _backShield;
			/// <summary>
			/// Buttons match filter values by list position: button i stands for ListFilterType i.
			/// The list order must follow the enum order and have a button for every value that can
			/// be selected.
			/// </summary>
			[SerializeField] private List<GameObject> _listButton = null;

			public Action<CostumeContainer.ListFilterType> OnClickCostumeCardFilterCallback;

			private CostumeContainer.ListFilterType _currFilterType;
			private bool _isFolding = true;

			public WigCostumeCardFilter() : base(UpdateType.None)
			{
			}

			protected override void Awake()
			{
				base.Awake();

                // Reselecting the current filter closes the open list and fires no callback.
                ButtonHandler.Click(_backShield, delegate (ButtonHandler x)
                {
					_SelectFilter(_currFilterType);  // 배경 클릭시 원래대로
                }).UseOffset = false;

				for (int iTabIdx = 0; iTabIdx < _listButton.Count; ++iTabIdx)
				{
                    CostumeContainer.ListFilterType selectFilterType = (CostumeContainer.ListFilterType)iTabIdx;
                    ButtonHandler.Click(_listButton[iTabIdx], delegate (ButtonHandler x)
					{
						// The callback fires only when the filter changes, and before the button's
						// own handling. While folded, only the current button is visible, so a
						// click there just unfolds.
						if (_currFilterType != selectFilterType)
						{
							if (null != OnClickCostumeCardFilterCallback)
								OnClickCostumeCardFilterCallback(selectFilterType);
						}

						_OnClickButton(selectFilterType);

					}).UseOffset = false;
                }
			}

			public void Init()
			{
				_isFolding = true;
                // Resets to All without firing the callback.
                _SelectFilter(CostumeContainer.ListFilterType.All);	//init	
			}

			private void _OnClickButton(CostumeContainer.ListFilterType selectFilterType)
			{
				if (_isFolding == true)
				{
					_isFolding = false;

					for (int iTabIdx = 0; iTabIdx < _listButton.Count; ++iTabIdx)
					{
						_listButton[iTabIdx].SetActive(true);
					}

					_backShield.SetActive (true);
					_grid.Reposition();
				}
				else
				{
					// Clicking the already chosen button while unfolded leaves the list open. Only
					// the back shield or another button closes it.
					if (_currFilterType != selectFilterType)
					{
						_SelectFilter(selectFilterType);
					}
				}
            }

			private void _SelectFilter(CostumeContainer.ListFilterType selectFilterType)
			{
                _currFilterType = selectFilterType;

				// The chosen label turns orange. The loop below hides every other button and turns
				// its label white.
				_listButton[(int)selectFilterType].GetComponentInChildren<UILabel>().color = new Color32((byte)255, (byte)138, (byte)0, (byte)255);

                for (int iTabIdx = 0; iTabIdx < _listButton.Count; ++iTabIdx)
				{
                    if (iTabIdx != (int)_currFilterType)
                    {
                        _listButton[iTabIdx].SetActive(false);
						_listButton[iTabIdx].GetComponentInChildren<UILabel>().color = Color.white;
                    }
                    else
                    {
                        _listButton[iTabIdx].SetActive(true);
                    }
                }

				_isFolding = true;
				_backShield.SetActive (false);
                _grid.Reposition();
            }
		}
	}
}
