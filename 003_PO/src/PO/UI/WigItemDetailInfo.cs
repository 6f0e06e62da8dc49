using PO.Logic;
using System;
using System.Collections.Generic;
using Shared;
using UnityEngine;
using Newtonsoft.Json;
using PO;
using PParam3;
using ZENMERO;
namespace PO.UI
{
    public class WigItemDetailInfo : Widget
    {
		private ItemSlot _itemInfoSlot;
		private Item _currentItem;

		[Header("아이템 기본 정보 UILabel 및 기타 오브젝트")]
		[SerializeField] private UILabel labelItemName;
		[SerializeField] private UILabel labelBaseStatName;
		[SerializeField] private UILabel labelBaseStatValue;
		[SerializeField] private UIGrid _statGrid;
		[SerializeField] private Transform _itemSlotTr;
		[SerializeField] private UILabel _labelBelongingState;
		[SerializeField] private UILabel _labelPeriod;
		[SerializeField] private GameObject _statInfoPrefab;
		[SerializeField] private GameObject _skillInfoPrefab;
		[SerializeField] private GameObject _randomOptionInfo;
		[SerializeField] private GameObject _tableForSkillInfoPrefab;
		[SerializeField] private GameObject _objExchange;
		[SerializeField] private UITable _tableInfo;
		[SerializeField] private UITable _tableLabel;

		[SerializeField] private UILabel labelGrade;
		[SerializeField] private UILabel labelGrade_sub;
		[SerializeField] private UILabel m_labelItemExplain;
		[SerializeField] private UILabel _labelEnchantMaxLevel;
		[SerializeField] private UILabel _labelBreakLimit;

		[Header("아이템 관련 UILabel")]
		[SerializeField] private UILabel m_labelItemInfoTitle;
		[SerializeField] private UILabel m_labelMaterialSellButton;
		[SerializeField] private UIUseResourceManagerTexture m_textureItemType;
		[SerializeField] private UILabel m_labelItemGrade;
		[SerializeField] private UILabel m_labelItemUse;

		[Header("아이템 관련 GameObject")]
		[SerializeField] private GameObject m_buttonItemUse;

		[Header("장비 관련 UILabel")]
		[SerializeField] private UILabel m_labelEqiupItemAttribute;
		[SerializeField] private UILabel m_labelSetItemEffect;
		[SerializeField] private UILabel m_labelGrade;
		[SerializeField] private UILabel m_labelEquipItemType;

		[Header("성장 속성 관련")]
		[SerializeField] private UILabel m_labelEqiupGrowthAttribute;
		[SerializeField] private GameObject _growthAttributeInfoPrefab;
		[SerializeField] private GameObject _tableForGrowthAttributePrefab;
		[SerializeField] private UIGrid _growthAttributeInfoGrid;
		[SerializeField] private UILabel _labelRandomGuideGrowthAttributeText;

		[Header("도감 버튼 관련")]
		[SerializeField] private GameObject _btnCollection;
		[SerializeField] private GameObject _badgeCollection;

		[Header("Lock / Unlock")]
		[SerializeField] private GameObject m_ButtonLock = null;
		[SerializeField] private UITexture m_ButtonLockCoolCover = null;

		public GameObject ObjLockButton { get { return m_ButtonLock; } }

		private GameObject objButtonEnchant;
		private GameObject objButtonItemContents;
		private GameObject objButtonEnchantPlus;
		private GameObject objButtonJewelry;
		private GameObject objButtonSuccession;
		private GameObject objButtonGrowth;
		private GameObject objButtonLink;
		private GameObject objButtonDecompose;
		private GameObject objButtonSell;
		private GameObject objButtonEquip;
		private GameObject objButtonRelease;
		private GameObject objButtonRegister;
		private GameObject objButtonOK;
		private GameObject objButtonItemSell;

		private UITable _table;

		[Header("스탯 비교 관련")]
		[SerializeField] private UILabel m_LabelCompareAttack;
		private ItemDetailInfo.DISPLAY_MODE m_eMode = ItemDetailInfo.DISPLAY_MODE.DM_HAVE_ITEM;

		[Header("보석 소켓 관련")]
		[SerializeField] private GameObject[] _SocketSlots;
		[SerializeField] private GameObject _ObjSocket;
		[SerializeField] private UITexture[] _socketObj;
		[SerializeField] private UILabel[] _socketEnchantName;
		[SerializeField] private UILabel[] _socketEnchantValue;
		[SerializeField] private UILabel[] _socketOptionName_1;
		[SerializeField] private UILabel[] _socketOptionValue_1;
		[SerializeField] private UILabel[] _socketOptionName_2;
		[SerializeField] private UILabel[] _socketOptionValue_2;
		/// <summary>
		/// 소켓위치 기준으로 소켓정보가 있는 배열
		/// </summary>
		private List<JewelLink> _socketIndexGroup = new List<JewelLink>();

		[Header("세트 옵션 테이블")]
		[SerializeField] private UITable _setInfoTable;
		private GameObject _tableForSkillInfo;
		private GameObject objSetGroup;
		private GameObject objSetInfos;
		private UISprite spriteSetGrade;
		private UILabel labelSetName;
		private GameObject objGrowthGroup;

		private UILabel[] _labelSetInfoNames = new UILabel[3];
		private UILabel labelGuide;

        private UILabel _labelPlusInfoDesc;
        
		private ButtonHandler bhEnchant;
		private ButtonHandler bhItemContents;
		private ButtonHandler bhEnchantPlus;
		private ButtonHandler bhJewelry;
		private ButtonHandler bhSuccession;
		private ButtonHandler bhGrowth;
		private ButtonHandler bhItemLink;
		private ButtonHandler bhGradeInfo;

        // 아이템 속성 옵션타입/등급별 컬러정의 -------------------------------------------------

        // 세트이펙트 컬러
        private Color _setStatActiveColor = Color.white;
        private Color _setStatInactiveColor = Color.white;
        // 아이템 등급별 컬러 => Config.TxtGradeColor

        private UIGrid _grid;
        private BadgeItem badgeEnchant;
        private BadgeItem badgeItemContents;
        private BadgeItem badgeEnchantPlus;
        private BadgeItem badgeJewelry;
        private BadgeItem badgeSuccession;
        private BadgeItem badgeGrowth;
        private BadgeItem badgeLink;

        private DateTime _periodEndTime = DateTime.MinValue;
        private ItemDetailInfo _ownerUI = null;

        private Action<Item> _CallbackOnTouchLock = null;
        private List<Item> _itemListForSetInfo = null;

        /// <summary>
        /// 잠금버튼 클릭해서 비활성화하면 1초동안 유지
        /// </summary>
        private float _lockRemainCoolTime = 0.0f;
        private const float LockCoolTime = 1.0f;

        /// <summary>
        /// 장착하기나 교체하기로 상세보기 들어왔을 때 보석 장착/교체 대상 소켓 선택 관련.
        /// </summary>
        private SocketSelectSlot[] _socketSelectSlots;

#if UNITY_EDITOR
		[AddComponentMenu("UI/WigItemDetailInfo")]
		[UnityEditor.CanEditMultipleObjects]
		[UnityEditor.CustomEditor(typeof(WigItemDetailInfo), true)]
		class WigItemDetailInfoEditor : UIWidgetContainerEditor {}
#endif

		public WigItemDetailInfo() 
            : base(PO.UpdateType.Update)
        {
		}

		protected override void Awake() 
        {
			base.Awake();

			_statInfoPrefab.SetActive(false);
			_skillInfoPrefab.SetActive(false);
			_randomOptionInfo.SetActive(false);
			_tableForSkillInfoPrefab.SetActive(false);
			_growthAttributeInfoPrefab.SetActive(false);
			_tableForGrowthAttributePrefab.SetActive(false);

			_itemInfoSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 1.0f);

			objButtonEnchant = Utility.findChild(gameObject, "ButtonEnchant", true, false);
			objButtonItemContents = Utility.findChild(gameObject, "ButtonItemContents", true, false);
			objButtonEnchantPlus = Utility.findChild(gameObject, "ButtonEnchantPlus", true, false);
			objButtonJewelry = Utility.findChild(gameObject, "ButtonJewelry", true, false);
			objButtonSuccession = Utility.findChild(gameObject, "ButtonSuccession", true, false);
			objButtonGrowth = Utility.findChild(gameObject, "ButtonGrowth", true, false);
			objButtonLink = Utility.findChild(gameObject, "ButtonLink", true, false);
			objButtonDecompose = Utility.findChild(gameObject, "ButtonDecompose", true, false);
			objButtonSell = Utility.findChild(gameObject, "ButtonSell", true, false);
			objButtonEquip = Utility.findChild(gameObject, "ButtonEquip", true, false);
			objButtonRelease = Utility.findChild(gameObject, "ButtonRelease", true, false);
			objButtonRegister = Utility.findChild(gameObject, "ButtonRegister", true, false);
			objButtonOK = Utility.findChild(gameObject, "ButtonOK", true, false);
			objButtonItemSell = Utility.findChild(gameObject, "ButtonItemSell", true, false);

			objSetGroup = Utility.findChild(gameObject, "SetItem", true, false);
			objSetInfos = Utility.findChild(gameObject, "SetInfos", true, false);
			spriteSetGrade = Utility.findChildComponent<UISprite>(gameObject, "SetGrade", true);
			labelSetName = Utility.findChildComponent<UILabel>(gameObject, "SetName", true);

			labelGuide = Utility.findChildComponent<UILabel>(gameObject, "LabelGuide", true);

			objGrowthGroup = Utility.findChild(gameObject, "GrowthAttributeGroup", true, false);

            bhEnchant = ButtonHandler.Click(objButtonEnchant, OnTouchEnchant);
			bhItemContents = ButtonHandler.Click(objButtonItemContents, OnTouchItemContents);
			bhEnchantPlus = ButtonHandler.Click(objButtonEnchantPlus, OnTouchEnchantPlus);
			bhJewelry = ButtonHandler.Click(objButtonJewelry, OnTouchJewelry);
			bhSuccession = ButtonHandler.Click(objButtonSuccession, OnTouchSuccession);
			bhGrowth = ButtonHandler.Click(objButtonGrowth, OnTouchGrowth);
			bhItemLink = ButtonHandler.Click(objButtonLink, OnTouchLink);

			badgeEnchant = Utility.findChildComponent<BadgeItem>(objButtonEnchant, "BadgeItem", true);
			badgeItemContents = Utility.findChildComponent<BadgeItem>(objButtonItemContents, "BadgeItem", true);
			badgeEnchantPlus = Utility.findChildComponent<BadgeItem>(objButtonEnchantPlus, "BadgeItem", true);
			badgeJewelry = Utility.findChildComponent<BadgeItem>(objButtonJewelry, "BadgeItem", true);
			badgeSuccession = Utility.findChildComponent<BadgeItem>(objButtonSuccession, "BadgeItem", true);
			badgeGrowth = Utility.findChildComponent<BadgeItem>(objButtonGrowth, "BadgeItem", true);
			badgeLink = Utility.findChildComponent<BadgeItem>(objButtonLink, "BadgeItem", true);

			_grid = Utility.findChildComponent<UIGrid>(gameObject, "SideButtons", true);
			ButtonHandler.Click(_btnCollection, e => _OnTouchCollectionButton(_currentItem));
			ButtonHandler.Click(m_ButtonLock, e => { if(null != _CallbackOnTouchLock) { _CallbackOnTouchLock(_currentItem); } });
			ButtonHandler.Click(objButtonSell, OnTouchSell);
			ButtonHandler.Click(objButtonEquip, OnTouchEquip);
			ButtonHandler.Click(objButtonDecompose, OnTouchDecompose);
			ButtonHandler.Click(objButtonRelease, OnTouchRelease);
			ButtonHandler.Click(objButtonRegister, OnTouchRegister);
			ButtonHandler.Click(objButtonOK, OnTouchOK);
			ButtonHandler.Click(objButtonItemSell, OnTouchSell);
			ButtonHandler.Click(m_buttonItemUse, _OnTouchItemUse);

			_labelSetInfoNames[0] = Utility.findChildComponent<UILabel>(gameObject, "LabelSetInfo-2", true);
			_labelSetInfoNames[1] = Utility.findChildComponent<UILabel>(gameObject, "LabelSetInfo-3", true);
			_labelSetInfoNames[2] = Utility.findChildComponent<UILabel>(gameObject, "LabelSetInfo-4", true);

            _labelPlusInfoDesc = Utility.findChildComponent<UILabel>(gameObject, "LabelSetInfo-4+", true);


            _setStatActiveColor = Utility.hexToColor(Config.SetItemStatActiveColor);
			_setStatInactiveColor = Utility.hexToColor(Config.SetItemStatInactiveColor);

            _ownerUI = this.GetComponent<ItemDetailInfo>();

            m_LabelCompareAttack.text = "";

            _SetLockButtonCooltimeAmount(0.0f);

            _InitSocketSlotHandler();

            Singleton<Account>.Instance.ItemContainer.AddCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);

            _SetRandomGuideGrowthAttribute(false);
        }

        public override void update(float elapsed_time)
        {
            if(_lockRemainCoolTime > 0.0f)
            {
                _lockRemainCoolTime -= elapsed_time;
                if(_lockRemainCoolTime < 0.0f)
                {
                    _lockRemainCoolTime = 0.0f;
                }
                float fillAmount = _lockRemainCoolTime / LockCoolTime;
                _SetLockButtonCooltimeAmount(fillAmount);
            }

			if(_currentItem != null)
			{
				if(_currentItem.Data.PeriodOfUse > 0)
					_labelPeriod.text = ItemHelper.GetPeriodItemRemainTime(_currentItem.Data, _currentItem.GetPeridoInfo());
			}

			_SetHideContentCollection();
			_SetHideJewelleryBtn();
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();

			if(Singleton<Account>.Instance != null && Singleton<Account>.Instance.ItemContainer != null)
            {
				Singleton<Account>.Instance.ItemContainer.RemoveCallbackPeriodEnd(_OnCallbackPeriodItemTimeEnd);
			}

            _itemListForSetInfo = null;
        }

		public void SetItemPreviewInfo(PParamData_One._ID_Item itemPparamID)
        {
			var itemData = PParam.Instance.GetData_Item((int)itemPparamID);
			if(itemData == null)
            {
				_currentItem = null;
				Logger.error("없는 아이템이다 : {0}", itemPparamID);
				return;
            }

			var itemEnchantData = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(PParam.Instance.GetAllData_ItemEnchantBase(), v => v.Grade == itemData.Grade);
			_SetItemInfoFromPParam(itemData);
			_SetLabelAboutEqipmentItem(itemData, itemEnchantData.MaxLV, 0, itemEnchantData.BreakCount);
			_btnCollection.SetActive(false);
			_labelBelongingState.text = ItemHelper.GetBelongingState(itemData, false);

			var periodInfo = new ItemPeriodInfo { ForTooltip = true };

			_labelPeriod.text = ItemHelper.GetPeriodItemRemainTime(itemData, periodInfo);
			if(itemData.PeriodOfUse > 0)
				_objExchange.SetActive(true);
			else
				_objExchange.SetActive(false);

			labelGrade_sub.gameObject.SetActive(false);
			var subGradeName = Logic.Items.GetItemSubGradeName((PParamData_One.EquipmentSubGrade)itemData.EquipmentSubGrade);
			if(string.IsNullOrEmpty(subGradeName) == false)
            {
				labelGrade_sub.text = subGradeName;
				labelGrade_sub.gameObject.SetActive(true);
			}
			_tableLabel.Reposition();

			var statTypes = new PParamData_One._ID_StatInfo[] { (PParamData_One._ID_StatInfo)itemData.BasicOption, (PParamData_One._ID_StatInfo)itemData.SubOption1, (PParamData_One._ID_StatInfo)itemData.SubOption2, (PParamData_One._ID_StatInfo)itemData.SubOption3 };
			var statValues = new int[] { itemData.BasicOptionValue, itemData.SubOptionValue1, itemData.SubOptionValue2, itemData.SubOptionValue3 };
			string statName = string.Empty;
			string statValue = string.Empty;

			var itemStatInfoList = new List<ItemStatInfo>();
			for(var i = 0; i < 4; ++i)
			{
				Utility.GetStatNameAndValueToString(statTypes[i], statValues[i], out statName, out statValue);
				if(statTypes[i] != 0 && statTypes[i] != PParamData_One._ID_StatInfo.STAT_None)
				{
					int shape = 0;
					var stat = new ItemStatInfo(statTypes[i], statValues[i]);
					_compareStat(ItemDetailInfo.DISPLAY_MODE.DM_PREVIEW_ITEM, stat, true, itemData.MiddleCategory, itemData.SubCategory, out shape);

                    _setStatInfo(statName, statValue, STAT_OPTION_TYPE.STAT_BASE, shape);

                    itemStatInfoList.Add(stat);
                }
			}

            // 랜덤 옵션개수
            if(itemData.RandOptionCount > 0)
            {
                string strRandomOption = string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_EQUIPMENT_RND_OPTION_COUNT), itemData.RandOptionCount);
                _setRandomOptionInfo(strRandomOption);
            }

            // 유니크인 경우
            if(1 == itemData.EquipmentSubGrade) // 등급이 유니크로 되어있음
            {
                // 무기
                if(1 == itemData.MiddleCategory)
                {
                    _setRandomOptionInfo(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_UNIQUE_RND_OPTION));
                    _setRandomOptionInfo(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_UNIQUE_RND_SKILL_OPTION));
                }
                // 방어구
                else if(2 == itemData.MiddleCategory)
                {
                    // none
                }
                // 액세서리
                else if(3 == itemData.MiddleCategory)
                {
                    _setRandomOptionInfo(StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_UNIQUE_RND_SKILL_OPTION));
                }
            }


            // 전투력 계산을 위한 아이템 생성.
            ItemData dbItem = new ItemData();
            dbItem.PParamID = itemData.ID;
            dbItem.ItemIdx = 999999;
            dbItem.ItemStack = 1;
            dbItem.EnchantLevel = 0;

            dbItem.itemOptionDataList = new List<ItemOptionData>();
            for(int i = 0; i < itemStatInfoList.Count; ++i)
            {
                ItemOptionData optionData = new ItemOptionData();
                optionData.PParamID = (int)itemStatInfoList[i]._type;
                optionData.Ratio = itemStatInfoList[i]._value;
                dbItem.itemOptionDataList.Add(optionData);
            }

            bool isAddGrowth = itemData.Grade >= 8;                // 성장 속성 (진화)유니크 등급 이상일때만 

            // 성장 속성 부분은 프리뷰에서 보여주지 않는다.
            _GrowthAttributeIconAndSpriteSetting(isAddGrowth);
            _SetRandomGuideGrowthAttribute(isAddGrowth);

            _setBattlePowerByItem(new Item(dbItem));

            _SetTextureItemType(itemData);

            DisplaySetItemInfo(itemData);

            _itemInfoSlot.SetInfo(itemData, 0, 0, 0, false);
            _itemInfoSlot.SetSockets(itemData);

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(()=>
            {
                _tableInfo.Reposition();
            });
        }


        public void SetItemDetailInfo(Item destItem, List<Item> itemListForSetInfo, bool btnCollectionForceOff = false)
        {
			var itemData = destItem.Data;
			if(itemData == null)
            {
				_currentItem = null;
				Logger.error("없는 아이템이다 : {0}", destItem.PParamID);
				return;
            }

            _itemListForSetInfo = itemListForSetInfo;
            _currentItem = destItem;

            // 채집 도감 여기서 꺼버림
            bool isCollectionContents = ItemHelper.IsCollectionItem(_currentItem.PParamID);

            // 착용중인 아이템은 비활성 시킨다
            if(_currentItem.IsEquipped())
            {
                _btnCollection.SetActive(false);
                _badgeCollection.SetActive(false);
            }
            else
            {
                _btnCollection.SetActive(isCollectionContents && !btnCollectionForceOff);

                if(isCollectionContents)
                {
                    bool hasRegisterPossible = Account.Instance.CollectionContainer.IsRegisterPossibleByPParamID(destItem.PParamID);
                    _badgeCollection.SetActive(hasRegisterPossible);
                }
                else
                {
                    _badgeCollection.SetActive(false);
                }
            }

            var enchantData = PParam.FindData<int, PParamData_One.Data_ItemEnchantBase>(PParam.Instance.GetAllData_ItemEnchantBase(), v => v.Grade == _currentItem.Data.Grade);
            int enchantMaxLv = enchantData.MaxLV + (_currentItem.BreakLimitCount * enchantData.BreakAddLV);

            _SetItemInfoFromPParam(itemData, destItem.Idx);

            _SetLabelAboutEqipmentItem(itemData, enchantMaxLv, _currentItem.BreakLimitCount, enchantData.BreakCount);
            _labelBelongingState.text = ItemHelper.GetBelongingState(itemData, destItem.IsBelongingDone());
            _labelPeriod.text = ItemHelper.GetPeriodItemRemainTime(itemData, destItem.GetPeridoInfo());

            bool isExchange = destItem.IsBelongingDone() || destItem.IsPeriod();
            _objExchange.SetActive(isExchange);
            _tableLabel.Reposition();

            _SetLabelAboutNormalItem(destItem.Data);
            _SetTextureItemType(destItem.Data);
            _SetBtnLabel();

            labelGrade_sub.gameObject.SetActive(false);
            var subGradeName = Logic.Items.GetItemSubGradeName(destItem.SubGrade);
            if(string.IsNullOrEmpty(subGradeName) == false)
            {
                labelGrade_sub.text = subGradeName;
                labelGrade_sub.gameObject.SetActive(true);
            }

            // 강화
            bool enableEnchant = _currentItem.EnableEnchant;
            badgeEnchant.SetBadge(enableEnchant ? BadgeState.Always : BadgeState.Hide);

            // 아이템 특화
            bool hasItemContents = (_currentItem.EnableBreakLimit || _currentItem.EnablePromotion || _currentItem.EnableUniqueCraft);
            badgeItemContents.SetBadge(hasItemContents ? BadgeState.Always : BadgeState.Hide);

            // 강화 추가
            bool enableEnchantPlus = _currentItem.EnableEnchantPlus;
            badgeEnchantPlus.SetBadge(enableEnchantPlus ? BadgeState.Always : BadgeState.Hide);

            // 보석
            bool jewelBadgeOn = false;
            badgeJewelry.SetBadge(jewelBadgeOn ? BadgeState.Always : BadgeState.Hide);


            // 승계
            bool successionBadgeOn = false;
            badgeSuccession.SetBadge(successionBadgeOn ? BadgeState.Always : BadgeState.Hide);

            // 성장
            bool growthBadgeOn = false;
            badgeGrowth.SetBadge(growthBadgeOn ? BadgeState.Always : BadgeState.Hide);

            // 위키 링크
            bool wikiLinkBadgeOn = false;
            badgeLink.SetBadge(wikiLinkBadgeOn ? BadgeState.Always : BadgeState.Hide);

            if(ItemHelper.IsEnchantMax(destItem) == false && itemData.IsEnchant != 0)
            {
                bhEnchant.IsEnabledWithColor = true;
                bhEnchant.gameObject.GetComponentInChildren<UILabel>().text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT);
            }
            else
            {
                bhEnchant.IsEnabledWithColor = false;
                bhEnchant.gameObject.GetComponentInChildren<UILabel>().text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_DISABLE);
            }

            bhItemContents.IsEnabledWithColor = true;

            // 강화 추가 (3레벨 이상 작제, 유니 일때만 표시)
            //waypoint. 강화추가 버튼
            var subGrade = destItem.Data.EquipmentSubGrade;
            bool enableEnchantPlusSubGrade = subGrade == 2 ||
                                             subGrade == 3 ||
                                             subGrade == 5 ||
                                             subGrade == 7;
            bhEnchantPlus.IsEnabledWithColor = enableEnchantPlusSubGrade && ItemHelper.EnableEnchantPlus(destItem, false);


            // 보석
            if(null != bhJewelry)
            {
                var isOpenContents = Singleton<ContentsVersionController>.Instance.IsOpenContents(ContentsVersionController.ContentsType.Jewellery);
                // 1. 보석모드에 따른 컨텐츠 오픈 여부
                // 2. 소켓 갯수가 있거나, 달렸던 흔적이 하나라도 있었을 때(recivePower)
                bhJewelry.IsEnabledWithColor = isOpenContents && _GetSocketCount(_currentItem) > 0 && itemData.DontPerforation < 1;

				if(bhJewelry.IsEnabledWithColor == true)
				{
					if(itemData.EquipHero != (int)Account.Instance.CurrentHeroID)
						bhJewelry.IsEnabledWithColor = itemData.MiddleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Accessory;
				}
			}
            
            
            // 승계 버튼
            if(_currentItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment
               && _currentItem.Data.IsEnchant != 0
               && (_currentItem.EnchantLV > 0 || _currentItem.ExtraLevel > 0)
               && !Logic.Jewellery.IsJewelContain(_currentItem))        // 보석 장착 중이면 비활성화
            {
                bhSuccession.IsEnabledWithColor = true;
            }
            else
            {
                bhSuccession.IsEnabledWithColor = false;
            }

            //waypoint. 성장 버튼
            // 성장버튼은 유니크 아이템 성장 속성 옵션이 있을 때만 활성화 합니다.
            bhGrowth.IsEnabledWithColor = ItemHelper.IsEnableGrowth(_currentItem);

            bhItemLink.IsEnabledWithColor = true;

            string name       = string.Empty;
            string value      = string.Empty;
            List<ItemStatInfo> itemStatInfos = _currentItem.GetBaseStatInfoList();
            for (int i = 0; i < itemStatInfos.Count; ++i)
            {
                var stat = itemStatInfos[i];
                Utility.GetStatNameAndValueToString(stat._type, stat._value, out name, out value);
                if(stat._type != PParamData_One._ID_StatInfo.STAT_None)
                {
                    int shape = 0;
                    _compareStat(m_eMode, stat, true, (int)_currentItem.MiddleCategory, _currentItem.Data.SubCategory, out shape);

					_setStatInfo(name, value, STAT_OPTION_TYPE.STAT_BASE, shape);
				}
            }

            List<ItemStatInfo> itemBonusInfos = _currentItem.GetBonusStatInfoList();
            for(int i = 0; i < itemBonusInfos.Count; ++i)
            {
                var stat = itemBonusInfos[i];
                Utility.GetStatNameAndValueToString(stat._type, stat._value, out name, out value);
                if(stat._type != PParamData_One._ID_StatInfo.STAT_None)
				{
					int shape = 0;
					_compareStat(m_eMode, stat, false, _currentItem.Data.MiddleCategory, _currentItem.Data.SubCategory, out shape);

                    _setStatInfo(name, value, STAT_OPTION_TYPE.STAT_BONUS, shape);
				}
            }

            //===========================================
            //불멸 고유 방어구
            bool isImmortalArmor = false;
			var type = _currentItem.MiddleCategory;
			if(type == PParamData_One.ItemMiddleCategory.IC_Middle_Armor)
			{
                var grade = (PParamData_One.EquipmentSubGrade)_currentItem.SubGrade;
                if (grade == PParamData_One.EquipmentSubGrade.ESG_UncommonUnique || grade == PParamData_One.EquipmentSubGrade.ESG_UnspeakableUnique)
                {
                    if (_currentItem.Data.Grade >= 7)
                    {
                        string statName_4 = string.Empty;
                        string statValue_4 = string.Empty;

                        string statName_5 = string.Empty;
                        string statValue_5 = string.Empty;

                        string statName_6 = string.Empty;
                        string statValue_6 = string.Empty;

                        List<ItemStatInfo> uniqueStatInfos = _currentItem.GetUniqueStatInfoList();

                        var stat_4 = uniqueStatInfos[0];
                        Utility.GetStatNameAndValueToString(stat_4._type, stat_4._value, out statName_4, out statValue_4);
                        var stat_5 = uniqueStatInfos[1];
                        Utility.GetStatNameAndValueToString(stat_5._type, stat_5._value, out statName_5, out statValue_5);
                        var stat_6 = uniqueStatInfos[2];
                        Utility.GetStatNameAndValueToString(stat_6._type, stat_6._value, out statName_6, out statValue_6);

                        var immortal_db_name = _currentItem.GetImmortalDBName(0);

                        var immortal_db_desc = string.Format(StringTable.GetString(871521), statName_4, statValue_4, statName_5, statValue_5, statValue_6);

                        _setSkillInfo(immortal_db_name, immortal_db_desc);
                        isImmortalArmor = true;
                    }
                }
            }


            //===========================================

            if (isImmortalArmor == false)
            {
                List<ItemStatInfo> itemUniqueInfos = _currentItem.GetUniqueStatInfoList();
                for (int i = 0; i < itemUniqueInfos.Count; ++i)
                {
                    var stat = itemUniqueInfos[i];
                    Utility.GetStatNameAndValueToString(stat._type, stat._value, out name, out value);
                    if (stat._type != PParamData_One._ID_StatInfo.STAT_None)
                    {
                        int shape = 0;
                        _compareStat(m_eMode, stat, false, _currentItem.Data.MiddleCategory, _currentItem.Data.SubCategory, out shape);

                        _setStatInfo(name, value, STAT_OPTION_TYPE.STAT_UNIQUE, shape);
                    }
                }
            }

            //===========================================
            List<PParamData_One.Data_RelaceSkill> replace_skill_list = null;
            int second_class_temp = Account.Instance.CurrentHeroData.SecondClassID;
            if (second_class_temp > 0)
            {
                replace_skill_list = new List<PParamData_One.Data_RelaceSkill>();
                foreach (var itr in PParam.Instance.GetAllData_RelaceSkill())
                {
                    if (itr.Value.SecondClass == second_class_temp)
                    {
                        replace_skill_list.Add(itr.Value);
                    }
                }
            }

            string skillName = string.Empty;

            string skill_name_temp = string.Empty;
            string skill_desc_temp = string.Empty;

            string replace_2nd_skill_name_temp = string.Empty;

            PParamData_One.Data_Passive p_temp = null;
            PParamData_One.Data_SkillLearnData sk_temp = null;
            PParamData_One.Data_Skill sk2_temp = null;


            List<OptionSkillData> optionSkillDatas = _currentItem.DBData.OptionSkillDataList;
            for(int i = 0; i < optionSkillDatas.Count; i++)
            {
                skill_name_temp = string.Empty;
                skill_desc_temp = string.Empty;

                p_temp = PParam.Instance.GetData_Passive(optionSkillDatas[i].PParamID);
                if (p_temp != null)
                {
                    skillName = StringTable.GetString(p_temp.PassiveSlotName);
                    if (second_class_temp > 0 && _TryProcess2ndReplaceSkill(ref replace_skill_list,
                                                                             optionSkillDatas[i].PParamID,
                                                                             out replace_2nd_skill_name_temp))
                    {
                        skillName = replace_2nd_skill_name_temp;
                    }
                    skill_name_temp = string.Format("[FFD908]{0} {1}[-] [00FF01]+{2}[-]", skillName, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LEVEL), optionSkillDatas[i].Level);
                    _setSkillInfo(skill_name_temp, skill_desc_temp);
                    continue;
                }

                sk_temp = PParam.FindData<int, PParamData_One.Data_SkillLearnData>(PParam.Instance.GetAllData_SkillLearnData(), x => x.SkillID == optionSkillDatas[i].PParamID);
                if (sk_temp != null)
                {
                    skillName = StringTable.GetString((int)PParam._Table_ID.Skill, 0, optionSkillDatas[i].PParamID);
                    if (second_class_temp > 0 &&
                        _TryProcess2ndReplaceSkill(ref replace_skill_list,
                                                   sk_temp.SkillID,
                                                   out replace_2nd_skill_name_temp))
                    {
                        skillName = replace_2nd_skill_name_temp;
                    }


					//===============
					//불멸 악세
					if (_currentItem.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Accessory)
					{
						var grade = (PParamData_One.EquipmentSubGrade)_currentItem.SubGrade;
						if (grade == PParamData_One.EquipmentSubGrade.ESG_UncommonUnique || grade == PParamData_One.EquipmentSubGrade.ESG_UnspeakableUnique)
						{
							if (_currentItem.Data.Grade >= 7)
							{
								string immortal_stat_first = string.Empty;
								string immortal_stat_second = string.Empty;
                                string immortal_stat_third = string.Empty;

                                Logic.Items.GetImmortalDBAccDesc(optionSkillDatas[i],
                                                                 _currentItem.Data.Grade,
                                                                 out immortal_stat_second,
                                                                 out immortal_stat_first,
                                                                 out immortal_stat_third);
                                 
                                var immortal_db_desc = StringTable.GetString(871522);
                                
                                skill_name_temp = _currentItem.GetImmortalDBName(i);
                                skill_desc_temp = string.Format(immortal_db_desc, skillName, immortal_stat_second, immortal_stat_first, immortal_stat_third);
								_setSkillInfo(skill_name_temp, skill_desc_temp);
								continue;
							} 
						}                       
                    }
                    //===============

                    skill_name_temp = string.Format("[FFD908]{0} {1}[-] [00FF01]+{2}[-]", skillName, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_LEVEL), optionSkillDatas[i].Level);
					
					sk2_temp = PParam.Instance.GetData_Skill(optionSkillDatas[i].PParamID);
                    if( sk2_temp != null 
						&& Account.Instance.CurrentHeroID == (PParamData_One._ID_Hero)sk2_temp.OwnerHero 
						&& Account.Instance.CurrentHeroData.Level < sk_temp.LearnLevel)
                    {
						skill_desc_temp = string.Format(string.Format("[FE5D5D]({0})[-] ", StringTable.GetString(757292)), sk_temp.LearnLevel);
                    }
                    _setSkillInfo(skill_name_temp, skill_desc_temp);
                    continue;
                }

                sk2_temp = PParam.Instance.GetData_Skill(optionSkillDatas[i].PParamID);
                if( sk2_temp != null)
                {
                    skillName = StringTable.GetString((int)PParam._Table_ID.Skill, 0, optionSkillDatas[i].PParamID);
                    if (second_class_temp > 0 &&
                        _TryProcess2ndReplaceSkill(ref replace_skill_list,
                                                   sk2_temp.ID,
                                                   out replace_2nd_skill_name_temp))
                    {
                        skillName = replace_2nd_skill_name_temp;
                    }

					//=============================
					if ((PParamData_One.EquipmentSubGrade)_currentItem.SubGrade == PParamData_One.EquipmentSubGrade.ESG_UncommonUnique || (PParamData_One.EquipmentSubGrade)_currentItem.SubGrade == PParamData_One.EquipmentSubGrade.ESG_UnspeakableUnique)
					{
                        if (_currentItem.Data.Grade >= 7)
                        {
                            if (_currentItem.Data.SkillID > 0)
                            {
                                skill_name_temp = string.Format("[FFD908]{0}[-]", skillName);
							}
							else
							{
								var immortal_skill_name = _currentItem.GetImmortalDBName(0);
                                skill_name_temp = string.Format("[FFD908]{0}[-] - {1}", skillName, immortal_skill_name);
                            }
							
						}
						else
						{
							skill_name_temp = string.Format("[FFD908]{0}[-]", skillName);

                        }
					}
					else
					{
						skill_name_temp = string.Format("[FFD908]{0}[-]", skillName);
                    }
					//=============================
					skill_desc_temp = PO.Logic.Items.GetSkillItemDesc(optionSkillDatas[i], destItem.Data.Grade);
                    _setSkillInfo(skill_name_temp, skill_desc_temp);
                }
            }

            // 스탯 전투력은 장착중인 아이템을 제외한 상태로만 계산되어야한다.
            _setBattlePowerByItem(_currentItem);

            m_eMode = ItemDetailInfo.DISPLAY_MODE.DM_HAVE_ITEM;

            _ClearAllEquipmentItemIconTexture();
            
            //=======================================================
            // 세트 아이템 부분 - 무기는 안보여준다.
            if(_currentItem.MiddleCategory != PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
                DisplaySetItemInfo(_currentItem.Data);

            _GrowthAttributeIconAndSpriteSetting(false);

            //=======================================================
            // 성장속성 옵션이 있으면 보여준다.
            if(_currentItem.Data.AddGrowthOption == 1)
            {
				var growth_list = destItem.DBData.GrowthAttributeDataList;
				if(growth_list != null)
                {
                    _GrowthAttributeIconAndSpriteSetting(true);

                    foreach(var itr in growth_list)
                    {
                        GameObject go = UnityEngine.Object.Instantiate(_growthAttributeInfoPrefab) as GameObject;

                        go.SetActive(true);
                        go.transform.parent = _growthAttributeInfoGrid.transform;
                        go.transform.localScale = Vector3.one;
                        go.transform.localPosition = Vector3.zero;

                        var grIfnfo = go.GetComponent<GrowthChangeInfo>();

                        grIfnfo.SetInfo(itr);
                    }
                }
            }

            //=================================================
            // 보석 소켓 설정.
            int socketCount = 0;
            bool setSocket = false;
            if(_currentItem.Data.MainCategory == (int)PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                socketCount = _GetSocketCount(_currentItem);
                _itemInfoSlot.SetInfo(_currentItem.Idx, _currentItem.SubGrade, _currentItem.Data, _currentItem.ItemStack, _currentItem.EnchantLV, (int)_currentItem.ExtraLevel, ItemHelper.IsEnchantMax(_currentItem), false);
                _itemInfoSlot.SetNowEquip(_currentItem.IsEquipped());
                _itemInfoSlot.SetLock(_currentItem.IsLock);
                _itemInfoSlot.SetClass((int)Account.Instance.CurrentHeroID != _currentItem.Data.EquipHero, (PParamData_One._ID_Hero)_currentItem.Data.EquipHero);
                _itemInfoSlot.SetSockets(_currentItem);
                if (_currentItem.DBData.JewelLinkList != null && _currentItem.DBData.JewelLinkList.Count > 0)
                {
                    setSocket = true;
                    for (int i = 0; i < socketCount; ++i)
                    {
                        var jewelLink = _currentItem.DBData.JewelLinkList.Find(v => v.Socket == (i + 1));
                        if(jewelLink != null)
                        {
                            _socketIndexGroup.Add(jewelLink);
                        }
                        else // 방판에는 장착한 보석만 보내주기때문에 비장착 상황에 대한 처리.
                        {
                            JewelLink nullLink = new JewelLink();
                            nullLink.ItemIdx = 0;
                            nullLink.SocketType = 0;
                            nullLink.Socket = (byte)(i + 1);
                            _socketIndexGroup.Add(nullLink);
                        }

                        _SetSocketItem(i);
                        _SocketSlots[i].SetActive(true);
                    }
                }
            } else
            {
                _itemInfoSlot.SetInfo(_currentItem.Data, _currentItem.ItemStack, 0, 0, false);
            }
            //  ======================================================

            if (_ObjSocket != null)
                _ObjSocket.SetActive(setSocket);

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(()=>
            {
                _tableInfo.Reposition();
            });
        }


        public void SetDisplayMode(ItemDetailInfo.DISPLAY_MODE mode)
        {
            m_eMode = mode;
        }

        /// <summary>
        /// 노멀 아이템 설명칸, 아이템 버튼 관련 문구.
        /// </summary>
        /// <param name="itemData"></param>
        private void _SetLabelAboutNormalItem(PParamData_One.Data_Item itemData)
        {
            m_labelItemExplain.text                         = StringTable.GetString((int)PParam._Table_ID.Item, 1, itemData.ID);
            m_labelItemInfoTitle.text                       = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_ITEM_EXPLAIN);

            string enchantLevelPrefixString     = StringTable.GetString(757292);

            m_labelItemGrade.text               = string.Format(enchantLevelPrefixString, ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)itemData.Grade).ToString());
        }


        /// <summary>
        /// 아이템 겸용, 장비 아이템들을 착용할 수 있는 클래스 텍스쳐 설정.
        /// </summary>
        /// <param name="itemData"></param>
        private void _SetTextureItemType(PParamData_One.Data_Item itemData)
        {
            if (m_textureItemType.mainTexture != null)
                ResourceManager.unloadTexture(m_textureItemType.mainTexture);

            switch ((PParamData_One._ID_Hero)itemData.EquipHero)
            {
                case PParamData_One._ID_Hero.H_Warrior:     m_textureItemType.mainTexture   = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Equip_Job_01"); break;
                case PParamData_One._ID_Hero.H_Assassin:    m_textureItemType.mainTexture   = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Equip_Job_02"); break;
                case PParamData_One._ID_Hero.H_Mage:        m_textureItemType.mainTexture   = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Equip_Job_03"); break;
                case PParamData_One._ID_Hero.H_Gunslinger:  m_textureItemType.mainTexture   = SingletonMB<ResourceManager>.Instance.GetIcon("ETC/Equip_Job_04"); break;
                default:                                    m_textureItemType.mainTexture   = null; break;
            }
        }

        /// <summary>
        /// 판매/사용 버튼 문구 설정.
        /// </summary>
        private void _SetBtnLabel()
        {
			m_labelMaterialSellButton.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SELL);
			m_labelItemUse.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_USE);
        }

        /// <summary>
        /// 방어구/무기/보석 등 장비형 아이템에 대한 최대 강화, 착용 가능 클래스 명시.
        /// </summary>
        private void _SetLabelAboutEqipmentItem(PParamData_One.Data_Item itemData, int enchantMaxLv, int breakLimit, int breakLimitMax)
        {
            m_labelEqiupItemAttribute.text              = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_EQUIPMENT_ITEM_ATTRIBUTE);
            m_labelSetItemEffect.text                   = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_EQUIPMENT_SET);
            m_labelEqiupGrowthAttribute.text            = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_EQUIPMENT_ITEM_ATTRIBUTE_02);

            if(0 == enchantMaxLv)
                _labelEnchantMaxLevel.text = "-";
            else
                _labelEnchantMaxLevel.text = enchantMaxLv.ToString();

            if(breakLimitMax == 0)
                _labelBreakLimit.text = string.Format("-");
            else
                _labelBreakLimit.text = string.Format("{0} / {1}", breakLimit, breakLimitMax);

            m_labelEquipItemType.text                   = ItemHelper.GetStringItemSubCategory((PParamData_One.ItemSubCategory)itemData.SubCategory);
        }

        private bool _TryProcess2ndReplaceSkill(ref List<PParamData_One.Data_RelaceSkill> replace_skill_list,
                                                int skill_id,
                                                out string replace_2nd_skill_name)
        {
            bool found = false;
            replace_2nd_skill_name = string.Empty;
            var retr = replace_skill_list.Find(v => v.SrcID == skill_id);
            if(null != retr)
            {
                found = true;
                replace_2nd_skill_name = StringTable.GetString((int)PParam._Table_ID.Skill, 0, retr.RelaceID);
            }
            return found;
        }

        /// <summary>
        /// 아이템 능력치 탭의 "스탯 전투력" 버프.
        /// </summary>
        private void _setBattlePowerByItem(Item item)
        {
            var equipItemList = Account.Instance.ItemContainer.GetEquipItemList();

            Item findItem = null;
            if(item.MiddleCategory == PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
            {
                findItem = equipItemList.Find(v => v.Data.MiddleCategory == (int)item.MiddleCategory);
            } else
            {
                findItem = equipItemList.Find(v => v.Data.SubCategory == (int)item.SubCategory);
            }

            int item_battle_power = ItemHelper.GetBattlePowerByItem(item);

            labelBaseStatName.text = StringTable.GetString(PParamData_One._ID_TextTable.T_STAT_BATTLEPOWER);
            labelBaseStatValue.text = item_battle_power.ToString("N0", Utility.GetCultureInfo());

            int equip_battle_power = 0;
            if(findItem != null)
            {
                equip_battle_power = ItemHelper.GetBattlePowerByItem(findItem);
            }

            _CompareBattlePower(item_battle_power, equip_battle_power);
        }


        /// <summary>
        /// 색깔 및 능력치 변화 수치.
        /// </summary>
        private void _CompareBattlePower(int currentValue, int equipValue)
        {
            int attackValue     = currentValue - equipValue;
            bool isUpStat       = attackValue > 0.0f;
            bool isDownStat     = attackValue < 0.0f;

            if (isUpStat)
            {
                m_LabelCompareAttack.text   = _GetCompareValues(currentValue, equipValue);
                m_LabelCompareAttack.color  = Utility.hexToColor("79F773");        // 다른 상세정보도 같은 색이니 이렇게.
            }
            else if (isDownStat)
            {
                m_LabelCompareAttack.text   = _GetCompareValues(currentValue, equipValue);
                m_LabelCompareAttack.color  = Utility.hexToColor("F77373");
            }
            else
            {
                m_LabelCompareAttack.text = _GetCompareValues(currentValue, equipValue);
                m_LabelCompareAttack.color = Utility.hexToColor("79F773");
            }
        }

        /// <summary>
        /// "체력", "공격력", "방어력", "치명타확률", "불구대천(고유옵션)" 능력치에 따른 
        /// 현재 교체버튼 대상 아이템과 비교 화살표 방향 지정.
        /// </summary>
        private void _compareStat(ItemDetailInfo.DISPLAY_MODE mode, ItemStatInfo stat, bool isBase, int middleCategory, int subCategory, out int shape)
        {
            if(mode == ItemDetailInfo.DISPLAY_MODE.DM_PREVIEW_ITEM)
            {
                shape = 0;
                return;
            }

            var equipItemList = Account.Instance.ItemContainer.GetEquipItemList();

            Item findItem = null;
            if(middleCategory == (int)PParamData_One.ItemMiddleCategory.IC_Middle_Weapon)
            {
                findItem = equipItemList.Find(v => v.Data.MiddleCategory == middleCategory);
            }
            else
            {
                findItem = equipItemList.Find(v =>v.Data.SubCategory == subCategory);
            }

            if(findItem == null)
            {
                shape = 1;
                return;
            }

            var statList = new List<ItemStatInfo>();
            if(isBase == true)
            {
                statList = findItem.GetBaseStatInfoList();
            }
            else
            {
                var tmpStatListA = findItem.GetBonusStatInfoList();
                var tmpStatListB = findItem.GetUniqueStatInfoList();

                for(int i = 0; i < tmpStatListA.Count; ++i)
                {
                    statList.Add(new ItemStatInfo(tmpStatListA[i]._type, tmpStatListA[i]._value));
                }

                for (int i = 0; i < tmpStatListB.Count; ++i)
                {
                    ItemStatInfo findUpItem = statList.Find(x => x._type == tmpStatListB[i]._type);
                    if(findUpItem != null)
                    {
                        findUpItem._value += tmpStatListB[i]._value;
                    }
                    else
                    {
                        statList.Add(new ItemStatInfo(tmpStatListB[i]._type, tmpStatListB[i]._value));
                    }
                }
            }

            if(statList.Exists(v => v._type == stat._type) == true)
            {
                var findStat = statList.Find(v => v._type == stat._type);
                if(findStat._value < stat._value)
                {
                    shape = 1;
                }
                else if(findStat._value > stat._value)
                {
                    shape = 2;
                }
                else
                {
                    shape = 3;
                }
            }
            else
            {
                shape = 1;
            }
        }

        private string _GetCompareValues(int firstvalue, int secondValue)
        {
            int attackValue = firstvalue - secondValue;
            bool isUpStat   = attackValue > 0.0f;
            bool isDownStat = attackValue < 0.0f;

            if(isUpStat)
            {
                return string.Format("( ▲ {0} )", Mathf.Abs(attackValue));
            }
            else if(isDownStat)
            {
                return string.Format("( ▼ {0} )", Mathf.Abs(attackValue));
            }

            return "";
        }

        /// <summary>
        /// 잠금버튼 상태 변경.
        /// </summary>
        /// <param name="isLock"></param>
        public void SetLockButtonState(bool isLock)
        {
            if(isLock == true)
            {
                m_ButtonLock.GetComponent<UISprite>().spriteName = "button_lock_on";
            }
            else
            {
                m_ButtonLock.GetComponent<UISprite>().spriteName = "button_lock_off";
            }
            
            if(_itemInfoSlot != null)
            {
                _itemInfoSlot.SetLock(isLock);
            }
        }

        public void SetCallbackOnTouchLockButton(Action<Item> touchCallback)
        {
            _CallbackOnTouchLock = touchCallback;
        }

        public override void OnOpenWindowDone()
        {
		}

		public override void OnCloseWindowDone()
		{
            _currentItem = null;
		}

        public void RunLockButtonCooltime()
        {
            _lockRemainCoolTime = LockCoolTime;
            m_ButtonLock.GetComponent<ButtonHandler>().IsEnabled = false;
            m_ButtonLockCoolCover.fillAmount = 1.0f;
        }

        /// <summary>
        /// PParamData_One.DataItem 정보를 받아 UI에 매핑
        /// </summary>
        /// <param name="itemData"></param>
        private void _SetItemInfoFromPParam(PParamData_One.Data_Item itemData, long dbIdx = 0)
        {
			labelItemName.text = StringTable.GetString((int)PParam._Table_ID.Item, 0, itemData.ID);
			var itemRank = (int)ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)itemData.Grade);
			labelItemName.color = Utility.hexToColor(Config.TxtGradeColors[itemRank]);
			_itemInfoSlot.SetIcon(itemData.IconName, false);
			labelGrade.text = ItemHelper.GetStringGrade((PParamData_One._ID_Item)itemData.ID);
			labelGrade.color = labelItemName.color;

			_grid.hideInactive = true;
			_grid.Reposition();


            bool isDecompose = itemData.IsDecompose == 0;       // 분해
            bool isEnhancement = itemData.IsEnchant == 0;       // 강화

            if (isDecompose && isEnhancement)
            {
                labelGuide.text = StringTable.GetString(297030);    // 분해, 강화 안됨
            }
            else
            {
                if (isDecompose)
                    labelGuide.text = StringTable.GetString(297028);      // 분해 안됨
                else if (isEnhancement)
                    labelGuide.text = StringTable.GetString(297029);      // 강화 안됨
                else
                    labelGuide.text = "";
            }
        }

        /// <summary>
        /// PParamData_One.DataItem의 세트 정보를 얻어 UI에 매핑
        /// </summary>
        private void DisplaySetItemInfo(PParamData_One.Data_Item itemPParamData)
        {
			_ClearAllEquipmentItemIconTexture();
			if(itemPParamData.SetOptionGroup > 0)
			{
                string statName = string.Empty;
                string statValue = string.Empty;

                var setItemInfo = PParam.FindDataList<int, PParamData_One.Data_ItemSetOptionInfo>(PParam.Instance.GetAllData_ItemSetOptionInfo(), v => v.SetOptionGroup == itemPParamData.SetOptionGroup);
				int[] bonusStatType = new int[] { setItemInfo[0].BonusStatType, setItemInfo[1].BonusStatType, setItemInfo[2].BonusStatType };

				// 현재 상세보기 중인 아이템과 세트가 되는 장착중인 아이템 리스트
				// 리스트는 비교할 아이템이 있거나 혹은 장착중인 아이템을 불러온다.
				List<CompleteSetItemInfo> completeSetList = null;

				if(_itemListForSetInfo != null)
                    completeSetList = ItemHelper.CheckSetItemInfo(_itemListForSetInfo);
                else
					completeSetList = ItemHelper.CheckSetItemInfo(Account.Instance.ItemContainer.GetEquipItemList());
				
				_itemListForSetInfo = null;

				// 현재 획득한 세트 갯수.
				CompleteSetItemInfo completeSetItemInfo = completeSetList.Find(v => v.CompleteOptionGroup == itemPParamData.SetOptionGroup);
				
				// 1. type이 0이면 스탯이 없는 상황이기때문에 암것도 안띄운다.
				// 2. type이 (0 < && != 1301)면 스탯이 표시되야한다는 뜻이다. 근데 이 표시가 위치상 배열순서와 맞지 않다.
				// 3. 첫 번째로 걸린 브릿지 번호만 기억한다.	(_setStatGroupIndex - 배열 시작기준 2 3 4)
				int setStartIndex = -1;

				for (var i = 0; i < 3; ++i)
				{
					PParamData_One._ID_StatInfo statType = PParamData_One._ID_StatInfo.STAT_None;

					if (0 < bonusStatType[i] && bonusStatType[i] != 1301)
					{
						statType = (PParamData_One._ID_StatInfo)bonusStatType[i];

						if (setStartIndex.Equals(-1))
						{
							setStartIndex = i;
						}
                    }

					float avgGrade = 0.0f;
					if(completeSetItemInfo != null)
                    {
						ActiveSetItemStatInfo(completeSetItemInfo.CompleteCount, setStartIndex);
						
						_SetAverageGrade(completeSetItemInfo.AverageGrade);
						avgGrade = completeSetItemInfo.AverageGrade;
                    }
					else
                    {
						ActiveSetItemStatInfo(0, setStartIndex);

						_SetAverageGrade(0.0f);
					}

					List<int> starValues = new List<int> { 0, setItemInfo[i].BonusStatValue_Star_1, setItemInfo[i].BonusStatValue_Star_2, setItemInfo[i].BonusStatValue_Star_3, setItemInfo[i].BonusStatValue_Star_4, setItemInfo[i].BonusStatValue_Star_5, setItemInfo[i].BonusStatValue_Star_6, setItemInfo[i].BonusStatValue_Star_7, setItemInfo[i].BonusStatValue_Star_8 };

					// 평균 등급.
					if((int)avgGrade == 0)
					{
						avgGrade = itemPParamData.Grade; 
                    }

					Utility.GetStatNameAndValueToString(statType, starValues[(int)avgGrade], out statName, out statValue);
					
					_labelSetInfoNames[i].text = statName==""?"- - -":statName;
					Utility.SetLabelValue(_labelSetInfoNames[i], "LabelValue", statValue);
				}

                // 7성 이상 추가 옵션 표시(하나만 내려오는 특성상 등급기준으로 붙일 위치가 정해짐)
                var plusOption = PParam.Instance.GetData_EquipPlusOption(setItemInfo[2].BonusSkill_Star_6_Plus);
                if(plusOption != null)
                {
                    _labelPlusInfoDesc.gameObject.SetActive(true);
                    _labelPlusInfoDesc.text = StringTable.GetString((int)PParam._Table_ID.EquipPlusOption, 0, plusOption.ID);
                }
                else
                {
                    _labelPlusInfoDesc.gameObject.SetActive(false);
                }

				_setInfoTable.Reposition();

				// 세트옵션 아이템 이름.
				_SetGroupName(setItemInfo[0].Name);

				// 세트구슬 아이콘과 배경 켜주기.
				_SetItemIconAndSpriteSetting();
			}
			else
			{
				for (var i = 0; i < _labelSetInfoNames.Length; ++i)
				{
					_labelSetInfoNames[i].text = "";

					Utility.SetLabelValue(_labelSetInfoNames[i], "LabelValue", "");
				}

				ActiveSetItemStatInfo(0, -1);
			}
		}

		/// <summary>
		/// 획득한 세트 효과에 따라 세트 스탯 UILabel의 ActiveColor, InactiveColor 설정
		/// </summary>
		private void ActiveSetItemStatInfo(int completeCount, int setStartIndex)
        {
			var isActive = false;

			for(var i = 0; i < _labelSetInfoNames.Length; ++i)
            {
				var findIndex = i + 2;

				if(setStartIndex <= i && findIndex <= completeCount)
                {
					isActive = true;
					SetStatLabelColor(_labelSetInfoNames[i], _setStatActiveColor);

                    if(i == 2)      // 7성 이상 추가 옵션
                    {
                        SetStatLabelColor(_labelPlusInfoDesc, _setStatActiveColor);
                    }
                } 
                else 
                {
                    SetStatLabelColor(_labelSetInfoNames[i], _setStatInactiveColor);

                    if(i == 2)      // 7성 이상 추가 옵션
                    {
                        SetStatLabelColor(_labelPlusInfoDesc, _setStatInactiveColor);
                    }
                }
            }
			//waypoint, 세트 슬롯 등급 및 수
			if(isActive == true)
				m_labelGrade.color = _setStatActiveColor;
			else
				m_labelGrade.color = _setStatInactiveColor;
        }
        
        /// <summary>
        /// 장착된 아이템들의 평균등급 설정.
        /// </summary>
        private void _SetAverageGrade(float avg)
        {
			// 7등급 이전의 세트 아이템들은 비정수 등급이 없었으니 단순히 배 해줄 수 있었다.
		float fMaxValue = 0.142f;
			float fAvg = Mathf.Floor(avg);
			float fPercent = fMaxValue * fAvg;

			if (avg < 1.0f)
				fPercent = 0;

			spriteSetGrade.fillAmount = fPercent;
		}
        
        /// <summary>
        /// 세트 장착 슬롯의 시작 아이템(0부터 시작) 이름 설정.
        /// </summary>
        private void _SetGroupName(int textTableID)
        {
            if (null == labelSetName)
                return;
            
            labelSetName.text = StringTable.GetString((PParamData_One._ID_TextTable)textTableID);
        }

        /// <summary>
        /// 설정이 완료되면 보여준다.
        /// </summary>
        private void _SetItemIconAndSpriteSetting()
        {
			objSetInfos.SetActive(true);
			objSetGroup.SetActive(true);
		}

        private void _GrowthAttributeIconAndSpriteSetting(bool isActive)
        {
                objGrowthGroup.SetActive(isActive);
        }

        private void _SetRandomGuideGrowthAttribute(bool isActive)
        {
            _labelRandomGuideGrowthAttributeText.gameObject.SetActive(isActive);
            if(isActive)
            {
                _labelRandomGuideGrowthAttributeText.text = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_EQUIPMENT_ITEM_ATTRIBUTE_02_DESC);
            }
        }

		/// <summary>
		/// 설정 초기화.
		/// </summary>
		private void _ClearAllEquipmentItemIconTexture()
		{
			objSetInfos.SetActive(false);
			objSetGroup.SetActive(false);
		}

        ///////////////////////// 
        /// 아이템 액션 버튼 관련 - 리팩토링시 각 메소드를 컴포넌트페이지로 전부 이동
        ///////////////////////// 
        private void OnTouchEnchant(ButtonHandler touchedButton)
        {
            if(Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.Enchant, _currentItem))
            {
                WorldMainUI mainUi = Manager.Instance.GetUIBase<WorldMainUI>();

                if (mainUi.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip") != null)
                    mainUi.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

                _closeWidgetItemInfo();
                _close();
            }
        }

        /// <summary>
        /// '분해' 버튼 선택 시.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void OnTouchDecompose(ButtonHandler touchedButton)
        {
            Account.Instance.ItemContainer.AddSelectItem(_currentItem.Idx);
            Logic.Items.RequestItemDecompose((result) =>
            {
                Account.Instance.ItemContainer.ClearSelectItemList();
                if (result)
                    _close();
            });    
        }

        /// <summary>
        /// 특화하기 버튼 클릭.
        /// </summary>
        private void OnTouchItemContents(ButtonHandler touchedButton)
        {
			if(Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.BreakLimit, _currentItem))
            {
                _closeWidgetItemInfo();
                _close();

                return;
            }

			if (Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.Promotion, _currentItem))
			{
				_closeWidgetItemInfo();
				_close();

				return;
			}

			if (Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.UniqueCraft, _currentItem))
			{
				_closeWidgetItemInfo();
				_close();

				return;
			}

			WorldMainUI worldUI = Manager.Instance.GetUIBase<WorldMainUI>();

			var win = worldUI.GetWindow(WinID.ItemWork) as WinItemWork;
			win.SetCurrentTab(WinItemWork.eTabCategory.Enchant);
			win.SetItemCategoryTab(_currentItem.MiddleCategory);
			win.Open(WinID.Bag);

			// 강화 상세정보창 열려있으면 강제로 닫음. - 잘 동작안해서 _closeWidgetItemInfo()로 대체홰줌.
			if(worldUI.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip") != null)
				worldUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

            _closeWidgetItemInfo();
            _close();
        }



		/// <summary>
		/// 승계 버튼 클릭.
		/// </summary>
		private void OnTouchSuccession(ButtonHandler touchedButton)
		{
			if (Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.Succession, _currentItem))
			{
				_closeWidgetItemInfo();
				_close();
			}
		}

		/// <summary>
		/// 보석 버튼 클릭.
		/// </summary>
		private void OnTouchJewelry(ButtonHandler touchedButton)
		{
            var win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinJewellery>(WinID.Jewellery);

            var equipType = WinJewellery.eMenuTabCategory.Equip;
            var tabCategory = WinJewellery.eTabCategory.Weapon;

            if(_currentItem != null)
            {
                switch(_currentItem.MiddleCategory)
                {
                    case PParamData_One.ItemMiddleCategory.IC_Middle_Weapon:
                        equipType = WinJewellery.eMenuTabCategory.Equip;
                        tabCategory = WinJewellery.eTabCategory.Weapon;
                        break;
                    case PParamData_One.ItemMiddleCategory.IC_Middle_Armor:
                        equipType = WinJewellery.eMenuTabCategory.Equip;
                        tabCategory = WinJewellery.eTabCategory.Equip;
                        break;
                    case PParamData_One.ItemMiddleCategory.IC_Middle_Jewel:
                        equipType = WinJewellery.eMenuTabCategory.Enchant;
                        tabCategory = WinJewellery.eTabCategory.Jewel;
                        break;
                    default:
                        break;
                }
            }

            win.Open();
            win.InitGotoWidow(_currentItem.Idx, equipType, tabCategory);
            win.ChangeTabCategory(equipType, true);
            win.Refresh(_currentItem.Idx);
		}


		/// <summary>
		/// 도감 - 임시 구현 (Copy From WinCollectionDetail)
		/// </summary>
		private void _OnTouchCollectionButton(Item destItem)
		{
			List<CollectionProgressInfo> progressList = Account.Instance.CollectionContainer.GetCollectionProgressInfoByPParamID(destItem.PParamID);

			// 메시지 박스 - Po식 스크롤 목록
			MessageBoxScrollCollectionProgress msg_box = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxScrollCollectionProgress>(eMessageBox.CollectionProgress);
			msg_box.setTitle(StringTable.GetString((int)PParam._Table_ID.Item, 0, destItem.PParamID));
			msg_box.Input_Datas(progressList,
				(slot) =>
				{
					var data = slot.P_Data.PParamData;

					msg_box.Close();

					SingletonMB<World>.Instance.getMainUI().GetWindowManager().CloseWindowAll();

                    var windowCollection = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow(WinID.Collection);
					if(windowCollection != null)
				    {
                        windowCollection.Open();
                    }

                    WorldMainUI worldMainUi = SingletonMB<World>.Instance.getMainUI();

                    WinCollectionDetail win = null;

                    if(worldMainUi != null)
                    {
					    win = worldMainUi.GetWindow<WinCollectionDetail>(WinID.Collection_Detail);
                    }
                    else
                    {
                        win = UITestMain_Widget.Instance.GetNextOpenWindow(WinID.Collection_Detail) as WinCollectionDetail;
                    }

					win.Open(WinID.Collection);

					PParamData_One.CollectionType category = (PParamData_One.CollectionType)data.CollectionType;
					win.OpenCategory(category);

					PParamData_One.SubCategoryType subCategory = (PParamData_One.SubCategoryType)data.SubCategoryType;
					win.ChangeSubCategory(subCategory);
					win.ChangeTabManually(subCategory);

					win.MoveSlot(slot.P_Data);
				});
		}


		/// <summary>
		/// 판매버튼 선택시.
		/// </summary>
		private void OnTouchSell(ButtonHandler touchedButton)
        {
			// 장착된 보석 탈착 없으면 판매 불가
			var isContainJewel = Logic.Jewellery.IsJewelContain(_currentItem);
            if (isContainJewel)
            {
                var title = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SELL_ITEM);
                var description = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_MESSAGE_JEWELLERY_NOT_SELL);
                SingletonMB<MessageBoxManager>.Instance.Show(title, description, eMessageBox.OK);

                Account.Instance.ItemContainer.ClearSelectItemList();
                return;
            }

			bool isEnchantValue = _currentItem.Data.Grade >= 2 || _currentItem.EnchantLV > 0;
			var getGold = _currentItem.Data.SellGoldPrice * _currentItem.ItemStack;
            var infoString = string.Empty;
			if(isEnchantValue)
			{
				// 강화된 {0} 아이템을 판매하면 강화 수치가 초기화 됩니다.
				var itemGrade = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)_currentItem.Data.Grade);
				var itemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, _currentItem.Data.ID);
				var itemFullName = string.Format("[{0}]+{1} {2}[-]", Config.TxtGradeColors[itemGrade], _currentItem.EnchantLV, itemName);
				infoString = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_ITEM_INFO, itemFullName);
			}
			else
			{
				infoString = StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_QUESTION);
            }


			MessageBoxUseCost mbBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxUseCost>(eMessageBox.UseCost);

			mbBox.setTitle(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_SELL_ITEM));
			mbBox.init(CurrencyType.Gold, getGold, infoString, false);
			mbBox.SetWarning(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_BAG_MESSAGE_SELL_WARNING));
			mbBox.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
			{
				_closeWidgetItemInfo();
				_close();
				Logic.Items.RequestSellItem(_currentItem.Idx, _currentItem.ItemStack, 0);
			});
			mbBox.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_CANCEL));
		}
        /// <summary>
        /// '장착' 버튼 클릭.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void OnTouchEquip(ButtonHandler touchedButton)
        {
            Logic.Items.RequestEquipItem(_currentItem);

			_closeWidgetItemInfo();
			_close();
        }

        /// <summary>
        /// '링크 하기' 버튼 선택에 대한 처리 계산.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void OnTouchLink(ButtonHandler touchedButton)
        {
            PParamData_One.Data_Item itemData = PParam.Instance.GetData_Item(_currentItem.Data.ID);

            var msgBox = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxChatChannelSelect>(eMessageBox.ChatChannelSelect);

            // 이 부분의 경우 "{0}" 안에 들어갈 텍스트가 바뀌어야 한다. CS 넘버는 이전하다보니 꼬이는 곳이 많아서 데이터 테이블로 넘어갔다.
            msgBox.setTitleAndDesc(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_TITLE), 
                                   string.Format(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_CHAT_ITEM_LINK_CHANNEL_SELECT_DESC),ChatManager.ConvertItemLinkString(itemData ,_currentItem.EnchantLV)));
            msgBox.Init();
            msgBox.setButtonInfo(MessageBox.ButtonType._1, () => 
            {
                Singleton<ChatManager>.Instance.SendItemLink(_currentItem, msgBox.ChatMegType);
            });
        }

        /// <summary>
        /// 장착된 아이템 '장착해제' 버튼 클릭.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void OnTouchRelease(ButtonHandler touchedButton)
        {
            if (_currentItem.MainCategory == PParamData_One.ItemMainCategory.IC_Main_Equipment)
            {
                Logic.Items.RequestUnEquipItem(_currentItem);
            }
            else
            {
                Logger.error("알 수 없는 타입을 장착해제 {0}", _currentItem.MainCategory);
            }

			_closeWidgetItemInfo();
			_close();
        }

        /// <summary>
        /// 밖에서 등록하기를 눌렀을 때 처리.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void OnTouchRegister(ButtonHandler touchedButton)
        {
            var mainUi = Manager.Instance.GetUIBase<WorldMainUI>();
            //waypoint.
            if(mainUi.IsActiveWindow(WinID.ItemWork) == true)
            {
                var win = mainUi.GetWindow(WinID.ItemWork) as WinItemWork;
                win.RegisterItem(_currentItem);
			}
			else if (mainUi.IsActiveWindow(WinID.Jewellery) == true)
			{
                var win = mainUi.GetWindow<WinJewellery>(WinID.Jewellery);
                win.Refresh();
			}
			else if (mainUi.IsActiveWindow(WinID.Exchange) == true)
			{
                var win = mainUi.GetWindow<WinExchange>(WinID.Exchange);
                win.RegisterItem(_currentItem);
			}
            else if(mainUi.IsActiveWindow(WinID.EquipGrowth) == true)
            {
                mainUi.GetWindow<WinEquipGrowth>(WinID.EquipGrowth).RegisterItem(_currentItem);
            }
            
            _close();
		}

        private void OnTouchOK(ButtonHandler touchedButton)
        {
             _close();
        }

        /// <summary>
        /// 강화플러스 버튼 클릭.
        /// </summary>
        private void OnTouchEnchantPlus(ButtonHandler touchedButton)
        {
			if (Logic.Items.OpenItemWorkWindow(WinItemWork.eTabCategory.EnchantPlus, _currentItem))
			{
                WorldMainUI mainUi = Manager.Instance.GetUIBase<WorldMainUI>();

                if (mainUi.GetUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip") != null)
                    mainUi.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Equip");

                _closeWidgetItemInfo();
				_close();
			}
		}

        //waypoint. 성장
        /// <summary>
        /// 성장 버튼 클릭.
        /// </summary>
        private void OnTouchGrowth(ButtonHandler touchedButton)
        {
            var win = SingletonMB<World>.Instance.getMainUI().GetWindow<WinEquipGrowth>(WinID.EquipGrowth);

            win.SetTab(WinEquipGrowth.eTabCategory.GrowthAttributeEnchant);
            
            win.SetItemCategoryTab(_currentItem.MiddleCategory);

            win.Open(WinID.NONE);
        }

        private void SetStatLabelColor(UILabel parentLabel, Color destColor)
        {
            parentLabel.color = destColor;

            UILabel[] labels = parentLabel.GetComponentsInChildren<UILabel>();
            foreach(UILabel iter in labels)
            {
                iter.color = destColor;
            }
        }

        /// <summary>
        /// 아이템 사용하기 버튼 눌림.
        /// </summary>
        /// <param name="touchedButton"></param>
        private void _OnTouchItemUse(ButtonHandler touchedButton)
        {
            bool hasManual = Manager.Instance.GetUIBase<WorldMainUI>().GetWindow<WinBag>(WinID.Bag).OpenRewardChoiceWig(_currentItem.Idx);

            if(hasManual)
            {
                _closeWidgetItemInfo();
				_close();
                return;
            }

            // 메뉴얼 사용 패킷 보내기.
            Logic.Items.RequestOpenUnknownBox(0, _currentItem.Idx, 1);
            _closeWidgetItemInfo();
			_close();
        }

		private void _close()
		{
            if(null != _ownerUI)
            {
                _ownerUI.Close();
            }
		}

		/// <summary>
		/// 상세정보 지우기.
		/// </summary>
		private void _closeWidgetItemInfo()
		{
			WorldMainUI mainUi = Manager.Instance.GetUIBase<WorldMainUI>();
            if(mainUi == null)
            {
                return;
            }

            string destroyUiName = string.Empty;

			if (m_eMode == ItemDetailInfo.DISPLAY_MODE.DM_HAVE_ITEM)
			{
                destroyUiName = "ItemDetailInfo_Equip";
            }
			else if (m_eMode == ItemDetailInfo.DISPLAY_MODE.DM_PREVIEW_ITEM)
			{
                destroyUiName = "ItemDetailInfo_Have";
			}

            if(destroyUiName != string.Empty)
                mainUi.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, destroyUiName);

            if(mainUi.GetUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "") != null)
                mainUi.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "");
		}

		/// <summary>
		/// 배지 설정.
		/// </summary>
		/// <param name="state"></param>
		private void _setBadge(BadgeState state)
		{
			if (_itemInfoSlot != null)
				_itemInfoSlot.SetBadge(state);
		}

		/// <summary>
		/// 아이템 특수효과(스킬 포함) 리스트 정보 설정.
		/// </summary>
		/// <param name="skillName">스킬 이름</param>
		/// <param name="skillDesc">아이템 특수효과 설명.</param>
		private void _setSkillInfo(string skillName, string skillDesc)
        {
            if (_tableForSkillInfo == null)
            {
                // 스킬 설명에 연달아 붙이기때문에 테이블이 여러개 필요하다. 이런 이유로 아이템별로 테이블을 하나 생성 후 설명을 채워넣는다.
                _tableForSkillInfo = UnityEngine.Object.Instantiate(_tableForSkillInfoPrefab) as GameObject;

                _tableForSkillInfo.SetActive(true);
                _tableForSkillInfo.transform.parent = _statGrid.transform;
                _tableForSkillInfo.transform.localScale = Vector3.one;
                _tableForSkillInfo.transform.localPosition = Vector3.zero;
            }

            GameObject ob = UnityEngine.Object.Instantiate(_skillInfoPrefab) as GameObject;

            ob.SetActive(true);
			ob.transform.parent         = _tableForSkillInfo.transform;
			ob.transform.localScale     = Vector3.one;
			ob.transform.localPosition  = Vector3.zero;

            if (_table == null)
            {
                _table = _tableForSkillInfo.GetComponent<UITable>();
            }
            _table.Reposition();

            UIGrid grid                 = ob.GetComponent<UIGrid>();
            UILabel itemSkillName       = Utility.findChildComponent<UILabel>(ob, "LabelSkill_Name", true);
            UILabel skillDescription    = Utility.findChildComponent<UILabel>(ob, "LabelSkill_Desc", true);

            itemSkillName.text          = skillName;
            skillDescription.text       = skillDesc;

            bool isSkillNameEmpty       = string.IsNullOrEmpty(skillName);
            bool isSkillDescEmpty       = string.IsNullOrEmpty(skillDesc);
            itemSkillName.gameObject.SetActive(!isSkillNameEmpty);
            skillDescription.gameObject.SetActive(!isSkillDescEmpty);

            // 전체 스킬명 + 설명칸 높이 계산.
            float totalCellHeight = 0.0f;
            if(isSkillNameEmpty == false)
                totalCellHeight = itemSkillName.localSize.y;

            if(isSkillDescEmpty == false)
            {
                if(grid != null)
                {
                    // 스킬명이 설명칸 위에 위치 가능하게끔 제한법 걸어서 원 스킬명 배치.
                    grid.cellHeight = totalCellHeight;
                    grid.Reposition();
                }

                totalCellHeight += skillDescription.localSize.y;
            }

            BoxCollider boxCollider = ob.GetComponent<BoxCollider>();
            if(boxCollider != null)
            {
                boxCollider.size    = new Vector3(boxCollider.size.x, totalCellHeight, boxCollider.size.z);
                boxCollider.center  = new Vector3(boxCollider.center.x, -totalCellHeight / 2.0f, boxCollider.center.z);
            }

            _statGrid.Reposition();
        }


		private void _setStatInfo(string name, string value, STAT_OPTION_TYPE optionType, int sprite = 0)
        {
            GameObject ob               = UnityEngine.Object.Instantiate(_statInfoPrefab) as GameObject;
            ob.SetActive(true);
			ob.transform.parent         = _statGrid.transform;
			ob.transform.localScale     = Vector3.one;
			ob.transform.localPosition  = Vector3.zero;


			UILabel itemStatName        = Utility.findChildComponent<UILabel>(ob, "LabelStat", true);
            UILabel itemStatValue       = Utility.findChildComponent<UILabel>(ob, "LabelValue", true);
            UISprite itemStatCompare    = Utility.findChildComponent<UISprite>(ob, "SpriteCompare", true);

			itemStatName.text           = name;
            itemStatValue.text          = value;

            switch (optionType)
            {
                case STAT_OPTION_TYPE.STAT_BASE:
                    itemStatName.color  = Color.white;
                    itemStatValue.color = Color.white;
                    break;
                case STAT_OPTION_TYPE.STAT_BONUS:
                    itemStatName.color  = Utility.hexToColor("41B98F");
                    itemStatValue.color = Utility.hexToColor("41B98F");
                    break;
                case STAT_OPTION_TYPE.STAT_UNIQUE:
                    itemStatName.color  = Utility.hexToColor("FFD908");
                    itemStatValue.color = Utility.hexToColor("FFD908");
                    break;
                default:
                    break;
            }

            if (sprite > 0)
            {

                itemStatCompare.enabled = true;
                itemStatCompare.spriteName = string.Format("shape_0{0}", sprite);
            }
            else
                itemStatCompare.enabled = false;

            _statGrid.Reposition();
        }

		private void _setRandomOptionInfo(string randomOptionInfo)
        {
            GameObject go = UnityEngine.Object.Instantiate(_randomOptionInfo) as GameObject;
          

            go.SetActive(true);
            go.transform.parent         = _statGrid.transform;
            go.transform.localScale     = Vector3.one;
            go.transform.localPosition  = Vector3.zero;
        
            UILabel itemLabelValue      = Utility.findChildComponent<UILabel>(go, "LabelInfo", true);
            itemLabelValue.text         = randomOptionInfo;

            _statGrid.Reposition();
        }

        private void _SetLockButtonCooltimeAmount(float amount)
        {
            m_ButtonLockCoolCover.fillAmount = amount;
            if (Mathf.Approximately(amount, 0.0f))
            {
                m_ButtonLock.GetComponent<ButtonHandler>().IsEnabled = true;
            }
            else
            {
                m_ButtonLock.GetComponent<ButtonHandler>().IsEnabled = false;
            }
        }

        private void _OnCallbackPeriodItemTimeEnd(Item endItem)
        {
            _ownerUI.OnPeriodTimeEnd();
        }

        public void SetQuickLinkBtn(bool enable)
        {
            if(bhGradeInfo != null)
            {
                bhGradeInfo.IsEnabledWithColor = enable;
            }
        }

        private enum STAT_OPTION_TYPE
        {
            STAT_BASE = 0,
            STAT_BONUS,
            STAT_UNIQUE
        }

        private enum STAT_TYPE
        {
            ST_ATTACK = 0,  // PParamData.STAT_Attack
            ST_STAT_1,      // PParamData.STAT_HP
            ST_STAT_2,      // PParamData.STAT_MP
            ST_STAT_3,      // PParamData.STAT_Critical
        }

        private void _InitSocketSlotHandler()
        {
            // 보석 관련.
            int socketMaxCount = SharedConstants.SOCKET_MAX_COUNT;
            for (int i = 0; i < socketMaxCount; ++i)
            {
                int index = i;
                ButtonHandler.Click(_socketObj[i].gameObject, e => _OnTouchSocketIcon(index));
            }
        }

        private void _SetSocketItem(int index)
        {
            long jewelIdx = _socketIndexGroup[index].ItemIdx;
            string statName = string.Empty;
            string statValue = string.Empty;
            string resName = string.Empty;
            if (_socketObj[index] != null)
            {
                BoxCollider boxCollider = _socketObj[index].GetComponent<BoxCollider>();
                if (boxCollider != null && jewelIdx == 0)
                {
                    boxCollider.size = Vector3.zero;
                }
            }

            // 보석 장착 슬롯에 정보 바인딩.
            Item destItem = null;
            if(_currentItem != null)
            {
                if (_currentItem.DBData.ItemState == ItemState.Inven)
                {
                    destItem = Account.Instance.ItemContainer.GetItemByIdx(jewelIdx);
                }
                else
                {
                    destItem = Account.Instance.WareHouseContainer.GetItemByIdx(jewelIdx);
                }
            }
            
            // 비장착 or 이전에 금강석 장착 기록이 있는지 확인.
            RemoteSocketInfo recievePowerInfo = null;
            var remoteInfoList = _currentItem.GetRemoteSocketInfoList();
            if (remoteInfoList != null)
                recievePowerInfo = remoteInfoList.Find(v => v.Socket == _socketIndexGroup[index].Socket);

            // 1. 장착하고 있는 보석
            // 2. 해체한 이력이 있는(RemoteSocketInfo) 보석
            bool hasEquipJewell = destItem != null;
            bool hasUnEquipJewell = recievePowerInfo != null && recievePowerInfo.JewelPParamID != Constants.INVALID_ITEM_IDX;

            if (hasEquipJewell || hasUnEquipJewell)
            {
                bool isBroken;
                int enchantLv;
                int socketPParamID;
                // 서버상에서 소켓에 장착된 보석 정보가 있다
                if (hasEquipJewell)
                {
                    isBroken = destItem.DBData.BreakCount == 1 ? true : false;
                    enchantLv = destItem.DBData.EnchantLevel;
                    socketPParamID = destItem.PParamID;
                }
                else // 보유했음 없으나 회귀한적이 있다.
                {
                    isBroken = recievePowerInfo.breakcount == 1;
                    enchantLv = recievePowerInfo.EnchantLevel;
                    socketPParamID = recievePowerInfo.JewelPParamID;
                }

                resName = PParam.Instance.GetData_Item(socketPParamID).IconName;
                _socketEnchantName[index].text          = StringTable.GetString(197183, enchantLv);
                _socketEnchantValue[index].text         = isBroken ? StringTable.GetString(114911) : string.Empty;
                string enchantColor = isBroken ? "FE5D5D" : "FFFFFF";
                _socketEnchantName[index].color         = Utility.hexToColor(enchantColor);
                _socketEnchantValue[index].color        = Utility.hexToColor(enchantColor);
                var jewelStatData = ItemHelper.GetSpecificJewellData(socketPParamID, enchantLv);
                if (jewelStatData != null)
                {
                    Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)jewelStatData.Option1, jewelStatData.Option1_Value, out statName, out statValue);
                    if (_socketOptionName_1[index] != null && _socketOptionValue_1[index] != null)
                    {
                        _socketOptionName_1[index].text = statName;
                        _socketOptionValue_1[index].text = statValue;
                    }
                    Utility.GetStatNameAndValueToString((PParamData_One._ID_StatInfo)jewelStatData.Option2, jewelStatData.Option2_Value, out statName, out statValue);
                    if (_socketOptionName_2[index] != null && _socketOptionValue_2[index] != null)
                    {
                        _socketOptionName_2[index].text = statName;
                        _socketOptionValue_2[index].text = statValue;
                    }
                }
            }
            else
            {
                // 빈 슬롯의 경우
                PParamData_One.SocketType type = (PParamData_One.SocketType)_socketIndexGroup[index].SocketType;
                _socketEnchantName[index].text          = string.Empty;
                _socketEnchantValue[index].text         = string.Empty;
                _socketOptionName_1[index].text         = string.Empty;
                _socketOptionValue_1[index].text        = string.Empty;
                _socketOptionName_2[index].text         = string.Empty;
                _socketOptionValue_2[index].text        = string.Empty;
                resName = _SetSocketBackGround(type);
            }

            if (resName != string.Empty)
            {
                Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(resName);
                _socketObj[index].mainTexture = tex;
            }
            _socketObj[index].enabled = resName != string.Empty ? true : false;
        }

        private string _SetSocketBackGround(PParamData_One.SocketType socketType)
        {
            switch (socketType)
            {
                case PParamData_One.SocketType.Socket_None: return string.Empty;
                case PParamData_One.SocketType.Quadrangle: return "item/Icon_Furrow_Quadrangle";
                case PParamData_One.SocketType.Triangle: return "item/Icon_Furrow_Triangle";
                case PParamData_One.SocketType.Circle: return "item/Icon_Furrow_Circle";
            }

            return string.Empty;
        }

        private void _OnTouchSocketIcon(int index)
        {
            _DestroyPotionInfo();
            // 소켓 장착 이력이 있는지 체크.
            var jewelIdx = _socketIndexGroup[index].ItemIdx;
            Item destItem = null;
            if(_currentItem.DBData.ItemState == ItemState.Inven)
            {
                destItem = Account.Instance.ItemContainer.GetItemByIdx(jewelIdx);
            }
            else
            {
                destItem = Account.Instance.WareHouseContainer.GetItemByIdx(jewelIdx);
            }

            if (destItem != null)
            {
                var mainUi = Manager.Instance.GetUIBase<WorldMainUI>();
                if (mainUi != null)
                {
                    var curModeBack = _currentItem.IsEquipped() ? "PotionDetailInfo_Equip" : "PotionDetailInfo_Have";
                    var go = mainUi.CreateUI<PotionDetailInfo>("UIPrefab_PotionDetailInfo", Manager.Layer.MIDDLE, 960, curModeBack);
                    if (go != null)
                    {
                        go.SetPotionDetailInfo(destItem);
                        go.SetMode(PotionDetailInfo.DISPLAY_MODE.DM_JEWEL_ITEM);
                    }
                }
            }
        }

        private void _DestroyPotionInfo(bool have = true, bool equip = true)
        {
            var mainUi = Manager.Instance.GetUIBase<WorldMainUI>();
            if (mainUi != null)
            {
                if (have)    mainUi.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Have");
                if (equip)   mainUi.DestroyUI<PotionDetailInfo>(Manager.Layer.MIDDLE, "PotionDetailInfo_Equip");
            }
        }

        /// <summary>
        /// 장비의 등급, 장비의 타입으로 소켓 개수 체크하기.
        /// </summary>
        private int _GetSocketCount(Item destItem)
        {
            int socketCount = 0;
            var socketList = PParam.Instance.GetAllData_SocketInfo();
            foreach (var iter in socketList)
            {
                if (iter.Value.ItemGrade == destItem.Data.Grade && iter.Value.ItemMiddleCategory == destItem.Data.MiddleCategory)
                    ++socketCount;
                if(socketCount >= SharedConstants.SOCKET_MAX_COUNT)
                {
                    break;
                }
            }

            return socketCount;
        }

        //*************************************************
        // 보석 장착 모드 부분.
        //*************************************************

        // 컨텐츠에서 호출하는 부분.
        public void SetSocketInfos(SocketSelectSlot[] slots)
        {
            if (_currentItem == null)
                return;
            
            if (labelGuide != null)
            {
                labelGuide.text = string.Empty;
            }

            // 이전에 선택한 정보가 있는지 확인
            long prevSelectJewel = Constants.INVALID_ITEM_IDX;
            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if(mainUI != null)
            {
                if(mainUI.IsActiveWindow(WinID.Jewellery))
                {
                    var jewelCenterInstance = mainUI.GetWidget<WigJewelleryEnchant>();
                    if(jewelCenterInstance != null)
                    {
                        prevSelectJewel = jewelCenterInstance.GetTargetIdx();
                    }
                }
            }

            _socketSelectSlots = slots;

            var jewelLinkList = _currentItem.DBData.JewelLinkList;
            for(int i = 0; i < slots.Length; ++i)
            {
                // 슬롯을 재활용해서 만들었기때문에 Active == false 인 슬롯이 상태가 있을 수 있음.
                if(slots[i].gameObject.activeSelf == false)
                {
                    continue;
                }

                JewelLink findJewelInfo = jewelLinkList.Find(v => v.Socket == (i + 1));
                if (findJewelInfo == null)
                {
                    slots[i].SetSocketInfo(PParamData_One.SocketType.Socket_None);
                    continue;
                }

                // 소켓에 해당되는 아이템이 없을때는 타입만 필요하니깐 해당 데이터만보냄.
                if(findJewelInfo.ItemIdx == Constants.INVALID_ITEM_IDX)
                {
                    slots[i].SetSocketInfo((PParamData_One.SocketType)findJewelInfo.SocketType);
                    continue;
                }

                // 드래그로 장착된 보석 아이템.
                Item destItem = Account.Instance.ItemContainer.GetItemByIdx(findJewelInfo.ItemIdx);
                if (destItem != null)
                {
                    bool isBroken = Logic.Jewellery.IsBroken(destItem);
                    bool hasEnchant = Logic.Jewellery.IsEnchantable(destItem);
                    slots[i].SetSocketInfo(destItem.Data, destItem.EnchantLV, isBroken, hasEnchant, destItem.Idx, _OnTouchSocketRegister);
                    slots[i].SetNowEquip(true);
                }
                
                // 퀵 선택으로 선택된 소켓인경우 체크상태붙여주기.
                if(slots[i].ItemIdx == prevSelectJewel)
                {
                    slots[i].SetChecked(true);
                    slots[i].SetDimmed(true);
                }
            }
        }

        // 보석 장착할 소켓을 선택했을 떄, 컨트롤을 무기/장비/보석 퀵 tab 하단 기능으로 넘김.
        private void _OnTouchSocketRegister(long idx)
        {
            Item targetItem = Account.Instance.ItemContainer.GetItemByIdx(idx);
            if(targetItem != null)
            {
                Logic.Jewellery.ClearEnchantSocketInfo();
                Logic.Jewellery.SetEnchantTargetSocketInfo(targetItem);
            }
            
            // 비교를 위한 직접 판정.
            for (int i = 0; i < _socketSelectSlots.Length; ++i)
            {
                if (_socketSelectSlots[i].gameObject.activeSelf)
                {
                    if (_socketSelectSlots[i].ItemIdx == idx)
                    {
                        _socketSelectSlots[i].SetChecked(true);
                        _socketSelectSlots[i].SetDimmed(true);
                    }
                    else
                    {
                        _socketSelectSlots[i].SetChecked(false);
                        _socketSelectSlots[i].SetDimmed(false);
                    }
                }
            }

            // 상세보기 닫기.
            Logic.Jewellery.CloseDetailInfo();

            Logic.Jewellery.ChangeTabCategory(WinJewellery.eTabCategory.Jewel);
        }

        private void _SetHideContentCollection()
        {
            if(Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_Collection) == false && _btnCollection != null)
            {
                _btnCollection.SetActive(false);
            }
        }

        private void _SetHideJewelleryBtn()
        {
			if(Singleton<ContentsHideInfo>.Instance.GetContentHideInfo(PParamData_One.ContentName.CN_Jewellery) == false)
			{
				objButtonJewelry.SetActive(false);
			}

            _grid.Reposition();
		}
	}
}
