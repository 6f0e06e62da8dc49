/*
 * Shows the result of an exchange with one item slot, the item name tinted by grade, and an
 * obtained-amount message. Awake wires the OK button to _Close and builds a background effect that
 * starts hidden. SetData registers for the escape key, fills the slot and labels, and shows the
 * effect. The OK button and the escape key both go through _Close, which hides the effect and the
 * widget and releases the escape registration.
 */
using UnityEngine;
using PO;
using static PParam3.PParamData_One;

namespace PO.UI
{
	public class WigExchangeEtcResult : Widget, IEscapeKeyListener
	{
		[SerializeField]
		private GameObject	_btnOK;

		[SerializeField]
		private UILabel _resultName;
		//몇개를 교환했는지 보여지는 명령어
		[SerializeField]
		private UILabel _gainDescLabel;

		[SerializeField]
		private ItemSlot _exchangeItemSlot;

		[SerializeField]
		private UISprite _fxTargetBackGround;
	
		GameObject _fxExchangeBack;
	
		EscapeListenerInfo _escapeInfo;

		public WigExchangeEtcResult()
			: base(PO.UpdateType.None)
		{
		}
	
		protected override void Awake()
		{
			base.Awake();

			ButtonHandler.Click(_btnOK, (buttonHandler)=>
				{
					_Close();
            	});

			// The effect is built only when a target background is assigned and no effect exists
			// yet, so later Awake calls do not make another.
			if(null == _fxExchangeBack && null != _fxTargetBackGround )
			{
				_fxExchangeBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Conveyance_Gear_ST", transform, _fxTargetBackGround, 0, -1);
				_fxExchangeBack.SetActive(false);
			}
		}

		public override void OnCloseWindowDone()
		{
			base.OnCloseWindowDone();
			this.gameObject.SetActive(false);
		}

		public void SetData(int pparamId, int gainAmount)
		{
			// A new registration is made on every SetData call and is released in _Close.
			_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

			if (null != _exchangeItemSlot)
			{
				var itemParam = PParam.Instance.GetData_Item(pparamId);
				if (null != itemParam)
				{
					_exchangeItemSlot.SetInfo (itemParam, gainAmount);
					_resultName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, itemParam.ID);
					// Grade is read as 1-based, so grade 1 uses TxtGradeColors[0].
					_resultName.color = Utility.hexToColor(Config.TxtGradeColors[itemParam.Grade - 1]);
					_gainDescLabel.text = string.Format (StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_OBTAIN_ITEM_AMOUNT), gainAmount);
				}

				// The effect is shown whenever the slot exists, even if the item lookup returned
				// null.
				if (null != _fxExchangeBack)
					_fxExchangeBack.SetActive(true);
			}
		}
		
		#region IEscapeKeyListener
		public	void	OnTouchEscapeKey()
		{
			_Close();
		}
		#endregion

		private void _Close()
		{
			if (null != _fxExchangeBack)
				_fxExchangeBack.SetActive(false);

			base.gameObject.SetActive(false);

			if(null != _escapeInfo)
				_escapeInfo.Release ();
		}
	}
}
