/*
 * Highlights the equip button of the popup that sends Message_RecommandItem. It does so only when
 * no equipped item shares the recommended item's sub-category. The work is done in a message
 * observer that Init subscribes and DeactiveNewbieGuide unsubscribes, so it runs only between
 * those two calls.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_RecommandItem : NewbieGuide
	{
		public override bool CheckActiveCondition ()
		{
			IsActiveGuide = false;

			// 10 레벨 이하
			if (Singleton<Account>.Instance.CurrentHeroData.Level <= 10)
				IsActiveGuide = true;

			return IsActiveGuide;
		}

		public override void Init ()
		{
			Singleton<MessageCenter>.Instance.Add<Message_RecommandItem>(_recommandItemObserver);
		}

		public override void DeactiveNewbieGuide ()
		{
			// 하이라이트 오브젝트 제거
			if (_fxHighlight != null)
			{
				GameObject.Destroy(_fxHighlight);
				_fxHighlight = null;
			}

			Singleton<MessageCenter>.Instance.Remove<Message_RecommandItem>(_recommandItemObserver);
		}

		public override GameObject FindTargetObject ()
		{
			// 여기선 사용 안함

			return null;
		}

		public override void Update (float elapsed_time)
		{
			// Only refreshes IsActiveGuide; the highlight itself is created from the message
			// observer, not here.
			CheckActiveCondition ();
		}

		void _recommandItemObserver(object sender, Message_RecommandItem msg)
		{
			Item recommandItem = msg.item;
			List<Item> equipItemList = Singleton<Account>.Instance.ItemContainer.GetEquipItemList();
			// The first equipped item whose SubCategory matches the recommendation ends the
			// method; for example, a match on the third equipped item stops the loop there and no
			// highlight is made.
			for (int i = 0; i < equipItemList.Count; i++)
			{
				// 장비창에 이미 추천한 아이템과 같은 종류의 아이템이 있을때
				if (recommandItem.Data.SubCategory == equipItemList[i].Data.SubCategory)
					return;
			}

			// The sender must be an ImmediatlyEquipUse; the explicit cast throws
			// InvalidCastException for any other sender, and Transform.Find looks for
			// "ButtonEquip" among direct children only.
			_targetObject = ((ImmediatlyEquipUse)sender).transform.Find ("ButtonEquip").gameObject;

			if (_targetObject != null)
			{
				// Each qualifying message creates a new effect and assigns it to _fxHighlight,
				// sized from the button's UIWidget plus a margin of 40.
				_fxHighlight = CreateHighlightFX(FXType.Rectangle);
				_fxHighlight.transform.Rotate(Vector3.up, 180f);

				if (_fxHighlight != null)
				{
					_fxHighlight.transform.SetParent(_targetObject.transform, false);
					_fxHighlight.transform.position = _targetObject.transform.position;

					UIWidget targetWidget = _targetObject.GetComponent<UIWidget>();
					_SetHighlightFXSize (new Vector3 (targetWidget.width, targetWidget.height, 0f), 40);
				}
			}
		}
	}
}
