/*
 * Builds a grid of reward item slots and plays a one-time highlight effect on it. StartFX turns on
 * the center-on-child control. When centering finishes, OnCenterCallback shows the frame, spawns
 * the effect and starts a delay timer. update counts that timer down only after centering has
 * finished, and at zero it calls FinishFX to destroy the effect and hide the frame. IsFxFinish
 * turns true at that same point, and Clear destroys the slots between uses.
 */
using UnityEngine;

namespace PO.UI
{
	public class SuppressionResultList : ManagedMonoBehaviour
	{
		[SerializeField] private GameObject		_itemPrefab;
		[SerializeField] private UIGrid			_itemListGrid;
		[SerializeField] private UILabel		_countLabel;

		private GameObject						_fxObj;
		private UICenterOnChild					_centerControll;
		private UISprite						_selectFrame;
		private float							_fxDelayTimer;
		private const float						FXDelayTime = 0.5f;
		private const float						FXDelaySkipTime = 0.01f;
		private const string					FX_Name = "FX/Prefabs/FXUI/FX_UI_subjugation_1_4";

		private bool							_isCenter;
		private bool							_isSkip;

		private System.Collections.Generic.List< ItemSlot >		_itemSlotList = new System.Collections.Generic.List< ItemSlot >();

		public bool			IsFirst = false;

		public enum State
		{
			Move,
			FX_Start,
			Delay,
		}

		public SuppressionResultList() : base(UpdateType.Update)
		{
		}

		private void						Awake()
		{
			_centerControll = GetComponent< UICenterOnChild >();
			// Kept off until StartFX, so centering and its callback run only when an effect is
			// requested.
			_centerControll.enabled = false;

			_selectFrame = Utility.findChildComponent< UISprite >(base.gameObject, "Frame");
			_selectFrame.enabled = false;
		}

		public void							SetFirst(bool isFirst)
		{
			IsFirst = isFirst;
			// The count label's parent is shown only for the first list, which hides the whole
			// count group on the others.
			_countLabel.transform.parent.gameObject.SetActive(IsFirst);
		}

		public void							SetCount(int count)
		{
			// For example, a count of 3 gives "3" and a space, then the common count text from the
			// string table.
			_countLabel.text = string.Format("{0} {1}", count, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_COUNT));
		}

		public void							AddReward(Shared.CostSet reward)
		{
			// Experience rewards get no slot at all.
			if (reward.Type == (int)PParam3.PParamData_One.CostType.Exp) return;

			var itemSlot = _createItem(_itemPrefab, _itemListGrid.transform);
			// A null slot leaves the reward unshown, and it is not added to _itemSlotList, so
			// Clear will not touch it.
			if (itemSlot == null)
			{
				return;
			}

			_itemSlotList.Add(itemSlot);

			PO.Logic.Items.SetReward(itemSlot, (PParam3.PParamData_One.CostType)reward.Type, reward.Param, reward.Amount);
		}

		private ItemSlot					_createItem(GameObject prefab, Transform rootTrans)
		{
			var uiObj = Object.Instantiate(prefab);
			if (uiObj == null)
			{
				return null;
			}
			
			uiObj.transform.SetParent(rootTrans);
			// SetParent keeps the world transform, so the scale is reset to stop the UI root's
			// scale from distorting the slot.
			uiObj.transform.localScale = Vector3.one;

			return uiObj.GetComponent< ItemSlot >();
		}

		public override void				update(float elapsed_time)
		{
			if (_isCenter == false) return;

			if (_fxDelayTimer > 0)
			{
				// Example: with a timer of 0.5 and 0.2 s frames, the timer goes 0.3, then 0.1,
				// then -0.1. It is clamped to 0 and FinishFX runs on the third frame.
				_fxDelayTimer -= elapsed_time;
				if (_fxDelayTimer <= 0)
				{
					_fxDelayTimer = 0f;
					FinishFX();
				}
			}
		}

		public void							StartFX()
		{
			_centerControll.onFinished = OnCenterCallback;
			_centerControll.springStrength = 30f;
			_centerControll.enabled = true;

			_isCenter = false;
			// This resets _isSkip, so SkipFX only shortens the delay when it is called after
			// StartFX.
			_isSkip = false;
		}

		public void							SkipFX()
		{
			_isSkip = true;
			// If centering has not finished yet, update ignores this timer, and OnCenterCallback
			// sets it again using _isSkip.
			_fxDelayTimer = FXDelaySkipTime;
		}

		public void							FinishFX()
		{
			if (_fxObj != null)
			{
				Object.DestroyImmediate(_fxObj);
				_fxObj = null;
			}

			_selectFrame.enabled = false;
		}

		public bool							IsFxFinish()
		{
			if (_isCenter == false) return false;

			if (_fxDelayTimer > 0) return false;

			return true;
		}
		private void						OnCenterCallback()
		{
			// Repeated finish notifications are ignored until StartFX clears _isCenter, so only
			// one effect is spawned per run.
			if (_isCenter) return;

			_isCenter = true;

			if (_isSkip)
			{ 
				_fxDelayTimer = FXDelaySkipTime;
			}
			else
			{
				_fxDelayTimer = FXDelayTime;
			}
			_selectFrame.enabled = true;
			_fxObj = FXUIHelper.GetFxUI(FX_Name, _selectFrame.transform, _selectFrame, 0, 1);
			_fxObj.transform.localPosition = Vector3.zero;
			_fxObj.transform.localRotation = Quaternion.identity;
			_fxObj.transform.localScale = Vector3.one;

			// 매번 FX 시작마다 켜주기 때문에 끈다.
			_centerControll.enabled = false;
		}

		public void							RefreshUI()
		{
			// Slots are parented without any layout, so the grid has to be repositioned after
			// rewards are added.
			_itemListGrid.Reposition();
		}

		public void							Clear()
		{
			for (int i = 0; i < _itemSlotList.Count; ++i)
			{
				Object.DestroyImmediate(_itemSlotList[i].gameObject);
			}
			_itemSlotList.Clear();

			// Dropping the callback stops a later centering from spawning an effect on a cleared
			// list.
			_centerControll.onFinished = null;
		}
	}
}
