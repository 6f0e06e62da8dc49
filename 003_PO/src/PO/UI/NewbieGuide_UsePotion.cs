/*
 * Points a hero of level 10 or below at the first item quick slot and offers to switch on its auto
 * use. The first frame that finds the slot button only caches it. Each later frame works out
 * IsShow from the slot's item, ownership and auto state, creates the circle effect once, and shows
 * or hides it. Tapping the effect turns on auto use for that slot, after which IsShow goes false
 * and the effect hides.
 */
using UnityEngine;
using PParam3;

namespace PO.UI
{
	class NewbieGuide_UsePotion : NewbieGuide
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
		}

		public override void Update (float elapsed_time)
		{
			// 조건에 따라 가이드를 활성화 시킨다
			if (CheckActiveCondition ())
			{
				// 캐릭터가 10렙 이하이면
				// 1. 체력 물약을 자동사용 버튼에 보라를 이용해 표시한다
				if (_targetObject == null)
				{
					// This branch only caches the button; the highlight logic starts on the frame
					// after one is found.
					_targetObject = FindTargetObject();
				}
				else
				{
					var mainUI = SingletonMB<World>.Instance.getMainUI ();
					var itemQuickslot = mainUI.GetWidget<WigItemQuickslot>();

					// Slot index 0 is the one the effect sits on; an ID of 0 makes IsShow false
					// below.
					int itemPParamID = Singleton<Account>.Instance.CurrentHeroData.ItemQuickSlotPParamIDs[0]; 

					bool itemHaving = Singleton<Account>.Instance.ItemContainer.IsHaveItem(itemPParamID);

					bool itemAutoActive = false;
					if (itemQuickslot != null)
						itemAutoActive = itemQuickslot.GetAutoInfo (QuickslotID._0).IsAuto;

					// All three must hold: a nonzero item ID, the account owns that item, and auto
					// use is off; a missing quick slot widget counts as auto off.
					IsShow = (itemPParamID != 0) && (itemHaving != false) && (itemAutoActive == false);

					if (_fxHighlight == null)
					{
						// 2. 보라 디자인은 Highlight_Circle_Posion이다
						_fxHighlight = CreateHighlightFX(FXType.Circle_Potion);
						_fxHighlight.transform.Rotate(Vector3.up, 180f);
						_fxHighlight.transform.SetParent(_targetObject.transform, false);
						_fxHighlight.transform.position = _targetObject.transform.position;

						// 보라를 3. 체력 물약 버튼 다음으로 뎁스 조정
						var widget = _fxHighlight.AddComponent<UIWidget>();
						// Uses the button's depth plus 1 so the effect draws over it; without a
						// UIWidget on the button, the new widget keeps its default depth.
						var targetWidget = _targetObject.GetComponent<UIWidget>();
						if (targetWidget != null)
							widget.depth = targetWidget.depth + 1;

						// The 75 x 75 collider lets the effect take the tap itself. The handler
						// uses the itemQuickslot captured at creation, sets both the auto effect
						// and the auto info on slot 0, and then refreshes the icons.
						_fxHighlight.AddComponent<BoxCollider>().size = new Vector3(75, 75, 0);
						// 4. 클릭 시 그 자동 사용이 활성화되는데 버튼 처리 막기
						var btnHander = ButtonHandler.Click(_fxHighlight, delegate(ButtonHandler buttonHandler) {
							// 자동사용 활성화
							itemQuickslot.SetAutoEffect(QuickslotID._0, true);
							// 자동사용 정보
							itemQuickslot.SetAutoInfo(QuickslotID._0, true);
							itemQuickslot.RefreshIconAndStack();
						});
						btnHander.UseOffset = false;
					}

					// Applied every frame, so the effect tracks IsShow as the item, ownership or
					// auto state changes.
					if(_fxHighlight != null)
						_fxHighlight.SetActive(IsShow);
				}
			}
		}

		public override GameObject FindTargetObject ()
		{
			GameObject targetObject = null;

			var mainUI = SingletonMB<World>.Instance.getMainUI ();
			if (mainUI != null)
			{
				var itemQuickslot = mainUI.GetWidget<WigItemQuickslot>();
				if (itemQuickslot != null)
				{
					targetObject = itemQuickslot.GetItemQuickslotBtn (0).gameObject;
				}
			}

			return targetObject;
		}

		public override void DeactiveNewbieGuide ()
		{
			// 하이라이트 오브젝트 제거
			if (_fxHighlight != null)
			{
				GameObject.Destroy(_fxHighlight);
				_fxHighlight = null;
			}
		}
	}
}
