/*
 * Wraps the card list and forwards setup, single-card updates, widget lookup and card positions to
 * it unchanged.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZENMERO;

namespace PO
{
	namespace UI
	{
		internal class WigCostumeCardViewer : Widget
		{
			[SerializeField] private WigCostumeCardItemList _wigCostumeItemList;

            public System.Action<int, int> OnSelectCostumeCardItemCallback;

			public WigCostumeCardViewer() : base(UpdateType.None)
			{
			}

			protected override void Awake()
			{
				base.Awake();

				// This copies the delegate's current value. OnSelectCostumeCardItemCallback must
				// be set before Awake runs, because later assignments here don't reach the list.
				_wigCostumeItemList.OnSelectCostumeCardItemCallback = OnSelectCostumeCardItemCallback;
			}

            public override void OnCloseWindowDone()
            {
                base.OnCloseWindowDone();
            }

			public void Init(List<CostumeCardItemData> _listCostumeCard, int selectItemIdx = -1)
			{
				_wigCostumeItemList.Init(_listCostumeCard, selectItemIdx);
			}

			public void UpdataCostumeCard(int idx, CostumeCardItemData costumeCardItemData)
			{
				_wigCostumeItemList.UpdataCostumeCard(idx, costumeCardItemData);
			}

			public UIWidget GetWidget()
			{
				return _wigCostumeItemList.GetWidget();
			}

			public Vector3 GetCardWorldPosion(int index)
			{
				return _wigCostumeItemList.GetCardWorldPosion(index);
			}
		}
	}
}
