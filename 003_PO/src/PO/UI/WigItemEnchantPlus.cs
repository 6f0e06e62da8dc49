using System;
using System.Collections.Generic;
using UnityEngine;
using Shared;
using static PParam3.PParamData_One;

namespace PO.UI {
	/// <summary>
	/// 초강화 강화 비용 대상 아이템 정보
	/// </summary>
	internal class WigEnchantPlusCostItem : Widget
	{
		/// <summary>
		/// One cost row with an icon slot, a name and a have/need text.
		/// </summary>
		[SerializeField] private ItemSlot _itemSlot;
		[SerializeField] private UILabel _lblName;
		[SerializeField] private UILabel _lblValue;

		public WigEnchantPlusCostItem() : base(UpdateType.None)
		{
		}

		protected override void Awake()
		{
			base.Awake();

			SetEmpty();
		}

		public void SetInfo( int id, string name, string value )
		{
			_itemSlot.SetInfo( id, 0 );
			_lblName.text = name;
			_lblValue.text = value;
		}

		public void SetEmpty()
		{
			if ( _itemSlot != null )
			{
				_itemSlot.EmptySlot();
			}

			_lblName.text = string.Empty;
			_lblValue.text = string.Empty;
		}
	}
	
	/// <summary>
	/// 초강화 위젯
	/// </summary>
	internal class WigItemEnchantPlus : Widget, IEscapeKeyListener, IConnectListner
	{
		[SerializeField] private Transform	_itemSlotTr; //슬롯
		[SerializeField] private UILabel	_lblItemName; //품목명
		[SerializeField] private UILabel _lblProb; // 성공 확률
		[SerializeField] private UILabel _lblEnchantPoint; // 소유 초강포인트

		[SerializeField] private UILabel _lblProbValue; // 성공 확률 값
		[SerializeField] private UILabel _lblEnchantPointValue;	// 소유 초강포인트 값
		[SerializeField] private UILabel _lblDesc; //설명

		[SerializeField] private UIGrid _costGrid;
		[SerializeField] private List<WigEnchantPlusCostItem> _costItemList; // 강화 비용
		
		[SerializeField] private GameObject _btnEnchant; //강화

		[SerializeField] private UIWidget _fxTagetWidget; // 이펙트 타겟으로 삼지 않으나 UI에 나타내기 위한 WIDGET 참조 필요

		[SerializeField] private WigItemEnchantPlusResult	_wigItemEnchantPlusResult;	// 강화결과

		// 이벤트 표기 관련 추가
		[SerializeField] private GameObject _goEventUpNotice = null;		// event에 의해 확률값이 변경됨을 명시
		[SerializeField] private UILabel _labelEventUpNotice = null;		// event가 적용된 경우 변경된 내용을 표시하기 위한 label
		[SerializeField] private UISprite _spriteEventUpNotice = null;		// event중임을 표시하기 위한 image

		ItemSlot _enchantItemSlot = null;
		Item _selctEnchantDestItem = null;// 강화 대상 슬롯에 등록된 아이템
		GameObject _fxEnchantRun = null;// 강화 RUN

		ButtonHandler	_buttonHandlerEnchant = null;	// 강화 버튼 핸들러

		bool _isEnoughScroll	=	false;	// 강화 주문서가 충분한가 여부 플래그
		bool _isEnoughEnchantStone	=	false;	// 강화 석이 충분한가 여부 플래그
		bool _isEnoughGold	= false;	// 강화 GOLD가 충분한가 여부 플래그

		// 이벤트 표기 관련 추가
		bool _isProbEventActive = false;									// event에 의해 확률이 증가하는 상태인지의 여부,  auto enchant를 체크하기 위함
		EscapeListenerInfo _escapeInfo = null;
		PParam3.PParamData_One.ProbControlType _activeEventProbType = ProbControlType.ProbControlType_None;		// 확률증가가 적용되는 경우 어떤 이벤트에 의한 것인지 정보 저장

		public WigItemEnchantPlus () : base(UpdateType.None)
		{
		}

		protected override void Awake ()
		{
			base.Awake();

			// 슬롯 생성 및 핸들러 설정
			_InitItemSlot();

			_buttonHandlerEnchant = ButtonHandler.Click(_btnEnchant, _OnClickEnchant);
			// The button starts disabled; only SetEnchantInfo turns it on, after checking the
			// costs.
			_buttonHandlerEnchant.IsEnabledWithColor = false;	// 초기 데이터, 강화 불가 상태로 지정

			// 위젯 초기 상태 이벤트 데이터 없는 상태로 설정
			SetActive_EnchantPlus_EventProbText(_isProbEventActive, ProbControlType.ProbControlType_None);
		}

		protected override void Start()
		{
			base.Start();

			_fxEnchantRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_Slot", this.transform, _fxTagetWidget);
			_fxEnchantRun.transform.localPosition = Vector3.up * 62.7f;
			_fxEnchantRun.SetActive(false);

			// 이벤트 아이콘이 텍스트 길이에 따라 움직이도록 수정
			// 해당 기능은 Start에서 처리해야함. 텍스트의 사이즈를 Start()에서 update하기 때문. Awake에서 고치면 변경값이 갱신이 안됨 
			if (_labelEventUpNotice != null)
			{
				float textPos = _labelEventUpNotice.printedSize.x * 0.5f;
				if (_spriteEventUpNotice != null)
					_spriteEventUpNotice.transform.SetLocalPositionX(textPos + 15f);
			}
		}

		/// <summary>
		/// 강화 정보를 설정합니다.
		/// </summary>
		/// <param name="registerDestItem">강화 대상 아이템</param>
		public void SetEnchantInfo( Item registerDestItem )
		{
			//Max다
			if(true == ItemHelper.IsEnchantPlusMax( registerDestItem ) )
			{
				Clear();
				return;
			}

			// 초강화 정보 PParam 데이터 구하기
			Data_PlusEnchantInfo plusEnchantInfo = PParam.FindData(PParam.Instance.GetAllData_PlusEnchantInfo(), 
				(Data_PlusEnchantInfo t) =>	// 아이템 등급과 강화 단계가 같은 정보 찾기
				{
					// The table row is the one for the next plus level: an item at ExtraLevel 2
					// uses the row with PlusLv 3 for its grade.
					return t.Grade == (int)registerDestItem.Data.Grade && t.PlusLv == registerDestItem.ExtraLevel + 1;
				});
			
			//슬롯 셋팅 
			_SetEnchantItemSlot(registerDestItem);
			_selctEnchantDestItem = registerDestItem;

			// 라벨 셋팅
			_SetEnchantLabel(registerDestItem, plusEnchantInfo);

			//비용 셋팅
			_SetEnchantCostItem(registerDestItem, plusEnchantInfo);
			
			List<ItemStatInfo> allStatList = new List<ItemStatInfo>();		// 아이템 전체 스탯
			allStatList.AddRange(registerDestItem.GetBaseStatInfoList());	// 아이템 Base スタット
			allStatList.AddRange(registerDestItem.GetBonusStatInfoList()); // 아이템 Bonus スタット
			
			// The current stats are saved before any request is sent, so the result popup can
			// compare them with the stats that come back.
			_wigItemEnchantPlusResult.SetBeforeStat(allStatList);

			// 강화 비용 확인
			_buttonHandlerEnchant.IsEnabledWithColor = _CheckEnchantable();
		}

		// 초강화 정보 초기화
		public void Clear()
		{
			_selctEnchantDestItem = null;

			if(_enchantItemSlot != null)
				_enchantItemSlot.EmptySlot();

			_lblItemName.text = StringTable.GetString(56252);
			_lblItemName.color = Color.white;
			_lblDesc.text = StringTable.GetString(826063);
			_lblProbValue.text = StringTable.GetString(14834);
			_lblEnchantPointValue.text = string.Empty;

			for (int i = 0; i < _costItemList.Count; ++i)
			{
				_costItemList[i].SetEmpty();
            }

			_buttonHandlerEnchant.IsEnabledWithColor = false;
		}

		public void SetResult(Shared.Error_Extra result)
		{
			_wigItemEnchantPlusResult.SetResult(result);
		}

		/// <summary>
		/// Opens the popup with the new item, and on close fills this screen again from that same
		/// item so it shows the next level's costs.
		/// </summary>
		public void ShowResult(Item enchantItem)
		{
			_wigItemEnchantPlusResult.Open();
			_wigItemEnchantPlusResult.SetResultInfo(enchantItem);
			_wigItemEnchantPlusResult.ActiveWorkEffect();
			_wigItemEnchantPlusResult.SetCloseCallback(() =>
				{
					SetEnchantInfo(enchantItem);
				}
			);
		}

		public void ActiveWorkEffect(Action callback)
        {
            _fxEnchantRun.SetActive(true); // 이펙트 출력
            // The escape listener is registered during the effect and released once the callback
            // has run.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);	// 강화중에 cancel 입력시 해당 코드 후 처리가 안되는 문제 

            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxEnchantRun), () =>   // 이펙트가 끝나는 시간만큼 대기후              
            {
                _ActiveWorkEffect(callback);    // 실제 로직을 수행한다.
            });

            // The effect is hidden 0.3 seconds after the callback fires, so a second run cannot
            // stack on a still-visible effect.
            CoroutineDelegate.Instance.startTimer(Utility.GetFXDuration(_fxEnchantRun) + 0.3f, _HideRunFX); // 일정 시간 차이로 이펙트를 상활고.(이펙트가 중첩되니 하나만)
        }

		#region 인터페이스
		public void OnTouchEscapeKey()
		{
			
		}

		public void OnReconnectedGameServer()
		{
			
		}

		/// <summary>
		/// On disconnect the escape listener is released so it does not stay registered.
		/// </summary>
		public void OnDisconnectedGameServer()
		{
			if (_escapeInfo != null)
			{
				_escapeInfo.Release();
				_escapeInfo = null;
			}
		}

		#endregion
		
		// 이벤트 발동시 기존 데이터에에 변경된 데이터를 표기하기 위해 현재 이벤트에 대한 정보 저장해놓는다.
		/// <summary>
		/// current event에 대해 listen, 단일 이벤트당 호출되도록 설계. 중복 event생각X
		/// </summary>
		public void SetActive_EnchantPlus_EventProbText(bool active, ProbControlType activeEventType)
		{
			_isProbEventActive = active;
			if (active == true)
				_activeEventProbType = activeEventType;
			else
				_activeEventProbType = ProbControlType.ProbControlType_None;
			
			if (_goEventUpNotice != null)
				_goEventUpNotice.SetActive(active);
		}


		/// <summary>
		/// 비용 표시 포멧 문자열
		/// </summary>
		private string _GetCostValueFormat(bool isEnough, int haveCount, int needCount)
		{
			System.Globalization.CultureInfo cultureInfo = Utility.GetCultureInfo();
			if (!isEnough)
			{
				// A shortage draws the owned count in the NGUI colour tag; the needed count goes
				// on a second line after "/".
				return string.Format(cultureInfo, "[f77373]{0:N0}[-]\n/{1:N0}", haveCount, needCount);
			}
			else
			{
				return string.Format(cultureInfo, "{0:N0}\n/{1:N0}", haveCount, needCount);
			}
		}

		private void _SetEnchantItemSlot( Item registerDestItem)
		{
			//슬롯 셋팅 
			_enchantItemSlot.SetInfo(registerDestItem.Idx, registerDestItem.SubGrade, registerDestItem.Data, registerDestItem.ItemStack, registerDestItem.EnchantLV, (int)registerDestItem.ExtraLevel, ItemHelper.IsEnchantMax(registerDestItem), false);
			_enchantItemSlot.SetLock(registerDestItem.IsLock);
			_enchantItemSlot.SetNowEquip(registerDestItem.IsEquipped());
			_enchantItemSlot.SetSockets(registerDestItem);
			_enchantItemSlot.SetSelected(false);
		}

		private void _SetEnchantLabel( Item registerDestItem, Data_PlusEnchantInfo plusEnchantInfo )
		{	
			_lblItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, registerDestItem.PParamID);
			int gradeNumber = ItemHelper.GetItemGradeNumberZeroBase((PParam3.PParamData_One.ItemGrade)registerDestItem.Data.Grade);
			_lblItemName.color = Utility.hexToColor(Config.TxtGradeColors[gradeNumber]);

			_SetProbabilityText(registerDestItem, plusEnchantInfo);
			System.Globalization.CultureInfo culture = Utility.GetCultureInfo();
			// The points are wrapped in an NGUI colour tag and use culture grouping, for example
			// 1,500.
			_lblEnchantPointValue.text = string.Format(culture ,@"[{0}]{1:N0}[-]", "00ff5a", registerDestItem.ExtraEnchantPoint);
			_lblDesc.text = StringTable.GetString(826064);
		}

		/// <summary>
		/// 등록된 슬롯 아이템에서 모든 재료를 획득했을 때 표기할 성공 확률 라벨을 갱신합니다.
		/// </summary>
		private void _SetProbabilityText( Item registerDestItem, PParam3.PParamData_One.Data_PlusEnchantInfo plusEnchantInfo)
		{
			if(plusEnchantInfo != null)
			{
				int addProb = 0;
				// With zero points addProb stays 0, and the label uses the text without a bonus
				// figure.
				if (registerDestItem.ExtraEnchantPoint != 0)
				{
					// add가 더해진 형태, 실질적인 이벤트 확률 부분 데이터는 Excel, PRX 쪽에 맞추기 때문에 이벤트 확률에 대한 부분은 계산하지 않는다.
					addProb = Mathf.RoundToInt(registerDestItem.ExtraEnchantPoint * Constants.DIVIDE_VALUE_HUNDRED);
				}
				// Both values are scaled by DIVIDE_VALUE and added, giving the chance on a 0 to 1
				// scale that _GetProbabilityText expects.
				double fProbability = (plusEnchantInfo.SucceedProb * Constants.DIVIDE_VALUE);
				double fEnchantPoint = (registerDestItem.ExtraEnchantPoint * Constants.DIVIDE_VALUE);
				_lblProbValue.text =_GetProbabilityText (fProbability + fEnchantPoint, addProb);
			}
		}

		/// <summary>
		/// 성공 확률 구간에 맞는 표기 문자열을 구합니다.
		/// </summary>
		/// <param name="fProbability">성공 확률 (0 ~ 1)</param>
		/// <param name="addProb">초강포인트로 추가된 확률</param>
		private string _GetProbabilityText(double fProbability, int addProb = 0)
		{
			// Rounds to two decimals first, so 0.795 becomes 0.80 and falls in the 0.8 band.
			fProbability = Math.Round(fProbability * 100d) * 0.01;

			int textId;		// 추가 확률이 없는 경우의 문자열
			int addTextId;	// 추가 확률이 있는 경우의 문자열
			if (fProbability >= 1d)
			{
				textId = 70111;
				addTextId = 828503;
			}
			else if (fProbability >= 0.8)
			{
				textId = 70112;
				addTextId = 828504;
			}
			else if (fProbability >= 0.6)
			{
				textId = 70113;
				addTextId = 828505;
			}
			else if (fProbability >= 0.4)
			{
				textId = 70114;
				addTextId = 828506;
			}
			else if (fProbability >= 0.2)
			{
				textId = 70115;
				addTextId = 828507;
			}
			else if (fProbability > 0.1)
			{
				textId = 70116;
				addTextId = 828508;
			}
			else
			{
				textId = 70117;
				addTextId = 828509;
			}

			if (addProb == 0)
				return StringTable.GetString(textId);

			// The with-bonus text takes the whole bonus percent as its {0} argument.
			return string.Format(StringTable.GetString(addTextId), addProb);
		}

		/// <summary>
		/// 비용 세팅
		/// </summary>
		private void _SetEnchantCostItem( Item registerDestItem, Data_PlusEnchantInfo plusEnchantInfo )
		{
			// 주문서
			int scrollItemId = ItemHelper.GetMatchEnchantPlusScrollItemID(plusEnchantInfo.Scroll_ItemMiddleCategory, registerDestItem);
			int scrollItemCount = Account.Instance.ItemContainer.GetItemTotalCount(scrollItemId);
			_isEnoughScroll = (scrollItemCount >= plusEnchantInfo.Cost_NeedScroll);
			_costItemList[0].SetInfo(scrollItemId, StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, scrollItemId), _GetCostValueFormat(_isEnoughScroll, scrollItemCount, plusEnchantInfo.Cost_NeedScroll));

			//강화석
			int stoneItemId = ItemHelper.GetMatchEnchantStone(registerDestItem, (ItemMiddleCategory)plusEnchantInfo.ItemMiddleCategory);
			int stoneCount = Account.Instance.ItemContainer.GetItemTotalCount(stoneItemId);
			_isEnoughEnchantStone = (stoneCount >= plusEnchantInfo.Cost_EnchantStone);
			_costItemList[1].SetInfo(stoneItemId, StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, stoneItemId), _GetCostValueFormat( _isEnoughEnchantStone, stoneCount, plusEnchantInfo.Cost_EnchantStone));

			//골드
			int currentGold = Account.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
			int needGold = plusEnchantInfo.Cost_Gold;
			// Each flag is true when the owned amount meets or exceeds the need; a need of zero
			// always counts as enough.
			_isEnoughGold	=	(currentGold >= needGold);

			Data_CostTypeInfo costTypeInfo		=	CurrencyContainer.GetCostTypeInfo(CurrencyType.Gold);
			// Gold is shown using item id 768 as its icon; the name comes from the currency's cost
			// type.
			_costItemList[2].SetInfo(768, StringTable.GetString(costTypeInfo.Name), _GetCostValueFormat(_isEnoughGold, currentGold, needGold));
		}

		/// <summary>
		/// 강화가 가능한지 확인합니다.
		/// </summary>
		private bool _CheckEnchantable()
		{
			return _isEnoughScroll && _isEnoughEnchantStone && _isEnoughGold;
		}

		/// <summary>
		/// 아이템 슬롯 셋팅
		/// </summary>
		private void _InitItemSlot()
		{
			_enchantItemSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.8f);
			_enchantItemSlot.SetCallbackWhenTouch(_OnTouchEnchantItemSlot);
		}

		#region UI 이벤트

		// 강화 대상 슬롯 터치 핸들러
		private void _OnTouchEnchantItemSlot(ItemSlot itemSlot)
		{
			((WinItemWork)_ownerWindow).Unregister( _selctEnchantDestItem );

			_selctEnchantDestItem = null;
		}

		// 강화 버튼 터치 핸들러
		private void _OnClickEnchant(ButtonHandler buttonHandle)
		{
			// [아이템] 버그 수정 : 강화/연마창에서 버튼 홈으로 들어갈 시 UI 버그 수정
			// Description : Item - Bug Fix : Bug Fix from Enhance / Mockup to Button Home Entering UI
			// 아이템 - 버그 수정 : 강화/연마창에서 버튼 홈으로 들어갈 시 UI 버그 수정
			WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
			if (worldMainUI != null)
			{
				worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
			}

			((WinItemWork)_ownerWindow).CheckPrevBattlePower();
			Logic.Items.ReqEnchantPlusItem( _enchantItemSlot.GetItemIdx() );
		}

		#endregion

		// 실질적인 WorkEffect 처리부분
		private void _ActiveWorkEffect(Action effectDoneCallback)
        {
            if (effectDoneCallback != null)
            {
                effectDoneCallback();
            }

            if (_escapeInfo != null)
				_escapeInfo.Release();
        }

        private void _HideRunFX()
        {
            if (_fxEnchantRun != null)
            {
                _fxEnchantRun.SetActive(false);
            }
            else
            {
                Logger.error("_fxEnchantRun is null");
            }
        }
	}
}
