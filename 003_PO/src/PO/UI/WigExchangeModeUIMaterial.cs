/*
 * Runs a material-for-item exchange dialog where the player picks how many times to repeat the
 * exchange. Input_Data does one-time setup on its first call, registers for the escape key, stores
 * the InputInfo, and hooks a counter from 1 to the allowed maximum. Each counter change sets
 * _cur_count and redraws through _Refresh, which multiplies the amounts and cost for one exchange
 * by that count. Confirm disables the button and passes the count to the caller. The caller then
 * reports back through Input_Result, which plays the slot effect and closes after it on success,
 * and closes at once otherwise.
 */
using UnityEngine;
using PO;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class WigExchangeModeUIMaterial : Widget , IEscapeKeyListener
    {
        /// <summary>
        /// The counts and cost here are for a single exchange, and _Refresh scales them by the
        /// chosen count.
        /// </summary>
        public class InputInfo
        {
            public  PParam3.PParamData_One.Data_Item _material_item { get; set; }
            public  int                     _material_count { get; set; }

            public  PParam3.PParamData_One.Data_Item _exchange_item { get; set; }
            public  int                     _exchange_count { get; set; }



            public  int                     _cost_type  { get; set; }
            public  int                     _cost_subtype  { get; set; }
            public  int                     _cost_amount  { get; set; }
            public  int                     _cost_amount_max { get; set; }

			/// <summary>
			/// Used as the counter's upper bound, with a lower bound of 1.
			/// </summary>
			public	int						_exchange_max_count { get; set; }
        }

        [SerializeField]
        private GameObject _btnClose;

		[SerializeField]
		private GameObject	_btn_confirm;

        [SerializeField]
        private GameObject _devDummyButton;

        [SerializeField]
        GameObject _fxExchangeRun;
        
        [SerializeField]
        private UIWidget _fxTagetWidget;
        
        [SerializeField]
        WigCounter _wigCounter;
       


        [SerializeField]
        Transform _targetItemTr;

        [SerializeField]
        Transform _materialItemTr;

        /// <summary>
        /// Kept so Input_Data can re-enable the confirm button and _OnConfirm can disable it.
        /// </summary>
        ButtonHandler bhBtnExchange;

        [SerializeField]
        UILabel _targetName;

        [SerializeField]
        UILabel _materialName;
        //제작 될 아이템의 갯수를 보라는 문구
        [SerializeField]
        UILabel _gainDescLabel;
        //소모될 아이템의 갯수를 보라는 문구
        [SerializeField]
        UILabel _consumeDescLabel;

        [SerializeField]
        UILabel _priceAmountLabel;

        [SerializeField]
        UILabel _costValueLabel;
        
        [SerializeField]
        UITexture _texture_Currency;

		ItemSlot _rscItemSlot;
		ItemSlot _targetItemSlot;

        /// <summary>
        /// Ensures _Init runs only on the first Input_Data call.
        /// </summary>
        bool _is_first_setting;

		InputInfo _input_info;

		EscapeListenerInfo _escapeInfo;

        /// <summary>
        /// Starts at 1 to match the counter's minimum.
        /// </summary>
        int _cur_count = 1;

        System.Action<int> _on_confirm;

        public WigExchangeModeUIMaterial()
            : base(PO.UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();   
        }

        protected override void Start()
        {
            base.Start();


        }

		/// <summary>
		/// Runs from the first Input_Data call, not from Awake. It builds the effect under the
		/// target widget and creates both item slots.
		/// </summary>
		private	void	_Init()		
		{
			_fxExchangeRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_PieceExchange_Slot", _fxTagetWidget.transform, _fxTagetWidget, 0, 1);
			_fxExchangeRun.transform.localPosition = Vector3.zero;
			_fxExchangeRun.SetActive(false);


			// 에디터에서 테스트용으로 사용하는 Dummy버튼은 참조만 제거해두고 아직 삭제하지 않고 나둔다
			_devDummyButton.SetActive(false);


			ButtonHandler.Click(_btnClose, (buttonHandler) =>
			{
				_Close();
			});



			
			_targetItemSlot = ItemHelper.CreateItemSlot(_targetItemTr, 0.8f);
			_rscItemSlot = ItemHelper.CreateItemSlot(_materialItemTr, 0.8f);

			// The returned handler is stored so the button's enabled state can be toggled later.
			bhBtnExchange = ButtonHandler.Click(_btn_confirm, _OnConfirm);
		}

        /// <summary>
        /// Turning the effect off and then on restarts it even if it is still active from an
        /// earlier run.
        /// </summary>
        void _RunExchangeEffect()
        {
            _fxExchangeRun.SetActive(false);
            _fxExchangeRun.SetActive(true);
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();
            
        }

        /// <summary>
        /// _Init must run before _Refresh because _Refresh writes into the slots that _Init
        /// creates.
        /// </summary>
        public void Input_Data(InputInfo info, System.Action<int> on_confirm)
        {
            if (!_is_first_setting)
            {
                _Init();
                _is_first_setting = true;
            }

			if(null != SingletonMB<World>.Instance.EscapeManager)
				_escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);


			_input_info = info;
			_Refresh();

            // Re-enabled on each call because _OnConfirm leaves the button disabled.
            bhBtnExchange.IsEnabledWithColor = true;

            _wigCounter.Input_Data(1, _input_info._exchange_max_count , (callback_count) =>
            {
                _cur_count = callback_count;
                _Refresh();
            }
            );

            // Stored last. It is called only from _OnConfirm, with the current count.
            _on_confirm = on_confirm;
        }

        public void Input_Result(Shared.Error_Exchange result, System.Action callback_fx_end)
        {
            switch (result)
            {
                case Shared.Error_Exchange.SUCCESS:
                _RunExchangeEffect();
                // Waits for the effect's duration, then runs callback_fx_end before closing.
                HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(_fxExchangeRun), () =>
                {
                    callback_fx_end();
                    _Close();
                });
                break;

                // A storage shortage and any other result close the dialog without the effect, and
                // callback_fx_end is not called.
                case Shared.Error_Exchange.FAILED_ITEM_STORAGE_SHORTAGE:
                default:
                _Close();
                break;
            }
        }

        /// <summary>
        /// Example: with a material count of 3, an exchange count of 1, a cost of 500 and
        /// _cur_count 4, the target slot shows 4, the material slot shows 12, and the cost label
        /// shows 2000 grouped in the culture Utility returns.
        /// </summary>
        void _Refresh()
        {
            _targetItemSlot.SetInfo(_input_info._exchange_item.ID, _input_info._exchange_count * _cur_count);
            _targetName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, _input_info._exchange_item.ID);
            // Grade is 1-based and indexes TxtGradeColors from 0.
            _targetName.color = Utility.hexToColor(Config.TxtGradeColors[_input_info._exchange_item.Grade - 1]);

            _rscItemSlot.SetInfo(_input_info._material_item.ID, _input_info._material_count * _cur_count);
            _materialName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, _input_info._material_item.ID);
            _materialName.color = Utility.hexToColor(Config.TxtGradeColors[_input_info._material_item.Grade - 1]);

            // The currency icon changes only when cost type info is found; otherwise the previous
            // texture stays.
            PParam3.PParamData_One.Data_CostTypeInfo data = CurrencyContainer.GetCostTypeInfo((PParam3.PParamData_One.CostType)_input_info._cost_type, _input_info._cost_subtype);
            if (null != data)
            {
                var icon = ItemHelper.GetCurrencyOrItemIcon(data.ID);
                _texture_Currency.mainTexture = icon;
            }

			// The amounts are wrapped in NGUI color markup so the numbers stand out inside the
			// localized sentences.
			string exchangeAmount = string.Format("[04CDFF]{0}[-]", _input_info._exchange_count * _cur_count);
			string materialAmount = string.Format("[04CDFF]{0}[-]", _input_info._material_count * _cur_count); //원재료

            _gainDescLabel.text = string.Format( StringTable.GetString( (int)PParam3.PParamData_One._ID_TextTable.T_OBTAIN_ITEM_AMOUNT), exchangeAmount);
            _priceAmountLabel.text = string.Format( "{0} {1}" ,StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_ITEM_CATEGORY3) , (_input_info._material_count * _cur_count));
            _consumeDescLabel.text = string.Format(StringTable.GetString((int)PParam3.PParamData_One._ID_TextTable.T_CONSUME_ITEM_AMOUNT), materialAmount);
            _costValueLabel.text = string.Format(Utility.GetCultureInfo(), "{0:N0}", _input_info._cost_amount * _cur_count);
        }


		void 	_OnConfirm(ButtonHandler buttonHandle)
		{
			// Disabled so the exchange cannot be confirmed again until the next Input_Data call
			// re-enables it.
			bhBtnExchange.IsEnabledWithColor = false;
			_on_confirm(_cur_count);
		}

		void	_Close()
		{
			// Clearing _escapeInfo after the release means a second close does not release it
			// again.
			_fxExchangeRun.SetActive(false); 
			
			base.gameObject.SetActive(false);

			if(null != _escapeInfo)
			{
				_escapeInfo.Release ();
				_escapeInfo = null;
			}
		}

		#region	Interface
		public	void	OnTouchEscapeKey()
		{
			_Close ();
		}
		#endregion
	}
}
