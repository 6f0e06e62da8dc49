/*
 * Runs the item enchant panel: it shows the chosen item's next-level stat, lets the player pick
 * how many enchant attempts to run, and sends the request. SetEnchantInfo is the center of the
 * flow. It finds how many levels the owned stone type and the gold and stone stock allow, clamps
 * the chosen count to that limit, and works out the average success chance and the summed costs.
 * It then wires the counter callback, which repeats that work for each new count. After a request,
 * OnReceiveEnchantResult plays an effect, then shows per-attempt rows and calls SetEnchantInfo
 * again to refresh the panel. The shared fields _formerEnchanted, _enchantEnableCount,
 * _requireGold and _requireItemCount are read and rewritten by most methods, so the order of calls
 * matters.
 */
using System.Collections.Generic;
using System.Globalization;
using PParam3;
using static PParam3.PParamData_One;
using UnityEngine;

namespace PO.UI
{
  public class WigItemEnchant : Widget, IEscapeKeyListener, IConnectListner
  {
    [SerializeField] private WigSelectItemInfo wigSelectItemInfo;
    [SerializeField] private WigEnchantInfo wigEnchantInfo;
    [SerializeField] private WigEnchantNotice wigEnchantNotice;
    [SerializeField] private WigEnchantCounter _wigEnchantCounter;
    [SerializeField] private WigEnchantResult wigEnchantResult;
    [SerializeField] private GameObject _gobjBtnEnchant;
    [SerializeField] private GameObject _btnMin;
    [SerializeField] private GameObject _btnMax;
    [SerializeField] private UIWidget _fxTagetWidget;

    [SerializeField] private GameObject _goEventUpNotice;
    [SerializeField] private UILabel    _labelEventUpNotice;
    [SerializeField] private UISprite   _spriteEventUpNotice;
    
    private GameObject _fxEnchantRun;
    private GameObject _fxEnchantRunMulti;
    
    private ButtonHandler bhBtnEnchant;
    private ButtonHandler _buttonHandlerMin;
    private ButtonHandler _buttonHandlerMax;

    /// <summary>
    /// Item being enchanted. Null means nothing is selected, and the buttons and counter are
    /// disabled in that case.
    /// </summary>
    private Item _selctEnchantDestItem;
    /// <summary>
    /// Enchant level saved by the last SetEnchantInfo call. The result view uses it as the baseline
    /// for the level gained and as the start level of the per-attempt rows.
    /// </summary>
    private int _selectItemEnchantLeval;
    private string _selectItemStat;
    /// <summary>
    /// Value of the item's first base stat at the last SetEnchantInfo call. The result view
    /// subtracts it from the current value to show the stat gained.
    /// </summary>
    private int _selectItemStatValue;
    private int _selectItemStatValueAdd;
    /// <summary>
    /// Summed gold and stone cost. _GetEnchantProbabilityAndCost and _GetEnchantEnableCount both
    /// overwrite these, so they hold whatever the latest of those calls left.
    /// </summary>
    private int _requireGold;
    private int _requireItemCount;
    private int _requireStoneItemID;
    /// <summary>
    /// Largest number of attempts allowed, limited by the max level, by the levels that accept the
    /// matched stone type, and by the owned gold and stones.
    /// </summary>
    private int _enchantEnableCount;
    /// <summary>
    /// Number of attempts currently chosen in the counter. It is 0 when nothing is selected or the
    /// item can't be enchanted, and at least 1 otherwise.
    /// </summary>
    private int _formerEnchanted;
    private EscapeListenerInfo _escapeInfo;
    
    /// <summary>
    /// False once the item has reached its max enchant level. The panel then shows a notice instead
    /// of cost info.
    /// </summary>
    private bool _Enchantable = true;

    /// <summary>
    /// Shortage flags for the current count. The enchant click handler reads them to decide which
    /// shortage messages to push.
    /// </summary>
    private bool _isSatisfyNeedGold = false;
    private bool _isSatisfyNeedMaterial = false;

    private            bool                                                         _isProbEventActive  = false;
    /// <summary>
    /// Chooses which probability column of the enchant table is read. It stays None unless an event
    /// is switched on through SetActive_Enchant_EventProbText.
    /// </summary>
    private            PParamData_One.ProbControlType                               _activeEventProbType= PParamData_One.ProbControlType.ProbControlType_None;
    
    public WigItemEnchant() : base(UpdateType.None)
    {
    }

    protected override void Awake()
    {
      base.Awake();

      // Both shortage messages can be pushed on one click. The request is sent only when gold and
      // material are both enough, and the button is then disabled until a later refresh turns it
      // back on.
      bhBtnEnchant = ButtonHandler.Click(_gobjBtnEnchant, delegate(ButtonHandler buttonHandler)
      {
        if (!_isSatisfyNeedGold)
        {
          SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(50630);  // 골드가 부족합니다.
        }
        if (!_isSatisfyNeedMaterial)
        {
          SingletonMB<World>.Instance.SystemMsgDeliverer.PushMessage(188442);  // 전환 재료가 부족합니다.
        }
        if (!_isSatisfyNeedMaterial || !_isSatisfyNeedGold) return;

        WorldMainUI worldMainUI = Singleton<Manager>.Instance.GetUIBase<WorldMainUI>();
        if (null != worldMainUI)
        {
          worldMainUI.DestroyUI<ItemDetailInfo>(Manager.Layer.MIDDLE, "ItemDetailInfo_Have");
        }

        ((WinItemWork) _ownerWindow).CheckPrevBattlePower();

        Logic.Items.RequestItemEnchant(_selctEnchantDestItem.Idx, _wigEnchantCounter.GetCount());

        SetEnableButtonEnchant(false);
      });

      // Sets the counter to a single attempt and rebuilds the panel. With no item selected, it
      // disables both Min and Max instead.
      _buttonHandlerMin = ButtonHandler.Click(_btnMin, delegate(ButtonHandler buttonHandler)
      {
        // select item이 할당되어 있지 않은 경우 버튼은 의미가 없다.
        if (null != _selctEnchantDestItem)
        {
          buttonHandler.IsEnabledWithColor = false;
          _buttonHandlerMax.IsEnabledWithColor = true;
          
          _formerEnchanted = 1;

          _wigEnchantCounter.SetCount(_formerEnchanted);
          _wigEnchantCounter.SetEnableBtnMinus(false);
          _wigEnchantCounter.SetEnableBtnPlus(true);
          
          SetEnchantInfo(_selctEnchantDestItem);
        }
        else
        {
          _buttonHandlerMin.IsEnabledWithColor = false;
          _buttonHandlerMax.IsEnabledWithColor = false;
        }
      });
      
      // Sets the counter to the most attempts the player can afford. _GetEnchantEnableCount stops
      // at the current _enchantEnableCount, so this value never exceeds the limit computed by
      // SetEnchantInfo.
      _buttonHandlerMax = ButtonHandler.Click(_btnMax, delegate(ButtonHandler buttonHandler)
      {
        // select item이 할당되어 있지 않은 경우 버튼은 의미가 없다.
        if (null != _selctEnchantDestItem)
        {
          buttonHandler.IsEnabledWithColor = false;
          _buttonHandlerMin.IsEnabledWithColor = true;

          int enableAllEnchantCount = _GetEnchantEnableCount(_selctEnchantDestItem);
          _formerEnchanted = enableAllEnchantCount;

          _wigEnchantCounter.SetCount(_formerEnchanted);
          _wigEnchantCounter.SetEnableBtnMinus(true);
          _wigEnchantCounter.SetEnableBtnPlus(false);
          
          SetEnchantInfo(_selctEnchantDestItem);
        }
        else
        {
          _buttonHandlerMin.IsEnabledWithColor = false;
          _buttonHandlerMax.IsEnabledWithColor = false;
        }
      });
      
      // Run with no item selected, these checks leave the counter, Min, Max and enchant buttons
      // disabled.
      _wigEnchantCounter.Init();
      _CheckEnchantCounterButton(1);
      _CheckEnchatButton();
      _CheckMinMaxButton();
      
      this.SetActive_Enchant_EventProbText(_isProbEventActive, PParamData_One.ProbControlType.ProbControlType_None);
    }

    protected override void Start()
    {
      base.Start();
      // Creates one slot effect for a single result and another for several results. Both start
      // hidden and are shown by OnReceiveEnchantResult.
      _fxEnchantRun = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_Slot", transform, _fxTagetWidget);
      _fxEnchantRun.transform.localPosition = Vector3.up * 62.7f;
      _fxEnchantRun.SetActive(false);
      
      _fxEnchantRunMulti = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_Slot_02", transform, _fxTagetWidget);
      _fxEnchantRunMulti.transform.localPosition = Vector3.up * 62.7f;
      _fxEnchantRunMulti.SetActive(false);

      if (_labelEventUpNotice != null)
      {
        UILabel label = _labelEventUpNotice;

        // Places the event arrow sprite at half the label's printed width plus a fixed gap.
        float fLabelWidthHalf = label.printedSize.x * 0.5f;
        if (_spriteEventUpNotice != null)
        {
          _spriteEventUpNotice.transform.SetLocalPositionX(fLabelWidthHalf + 15f);
        }
      }
    }

    /// <summary>
    /// Rebuilds the whole panel for the given item. The stat add value on the next line is computed
    /// with the previous _formerEnchanted, before this call clamps it. The after-stat text is
    /// recomputed further down, once the count is final.
    /// </summary>
    public void SetEnchantInfo(Item enchantDestItem)
    {
      _selctEnchantDestItem    = enchantDestItem;
      _selectItemEnchantLeval  = enchantDestItem.EnchantLV;
      _requireGold             = 0;
      _requireItemCount        = 0;
      _selectItemStatValueAdd  = 0;

      // 강화치 보정값 가져와서 계산
      _selectItemStatValueAdd = _GetEnchantAddValue(enchantDestItem);
      // 강화석 정보 가져오기
      _requireStoneItemID = ItemHelper.GetMatchEnchantStoneID(enchantDestItem);

      //강화 수치 정보 가져오기
      List<ItemStatInfo> baseStatList = enchantDestItem.GetBaseStatInfoList();

      // Only the first base stat is shown and tracked, so the list must have at least one entry.
      _selectItemStatValue = baseStatList[0]._value;

      string strBefStatValue = string.Empty;
      Utility.GetStatNameAndValueToString(baseStatList[0]._type, baseStatList[0]._value,                          out _selectItemStat, out strBefStatValue);

      string strAfterStatValue = string.Empty;
      Utility.GetStatNameAndValueToString(baseStatList[0]._type, baseStatList[0]._value + _selectItemStatValueAdd, out _selectItemStat, out strAfterStatValue);

      // 강화대상 아이템 정보 셋팅
      string strItemName = StringTable.GetString((int)PParam._Table_ID.Item, 0, enchantDestItem.Data.ID);
      wigSelectItemInfo.setData(enchantDestItem.Idx, enchantDestItem.SubGrade, strItemName, enchantDestItem.EnchantLV.ToString(), _selectItemStat, strBefStatValue, (enchantDestItem.EnchantLV + 1).ToString(), strAfterStatValue, enchantDestItem.IsLock);
      // Touching the item slot unregisters the item from the owner window and clears the panel, so
      // a new item can be chosen.
      wigSelectItemInfo.SetOnTouchSlotCallback(delegate(ItemSlot itemSlot)
      {
        // 아이템 선택을 다시 하도록 한다.
        ((WinItemWork) _ownerWindow).Unregister(_selctEnchantDestItem);
        _selctEnchantDestItem = null;
        Clear();
      });

      // 강화 최대인지 여부 판단
      _Enchantable = !ItemHelper.IsEnchantMax(_selctEnchantDestItem);

      wigEnchantInfo.Show(_Enchantable);
      wigEnchantNotice.Show(!_Enchantable);

      // 강화 최대 레벨
      int currEnchantMaxLevel = ItemHelper.GetEnchantMaxLevel(_selctEnchantDestItem);

      // 강화 가능한 횟수(\무기의 경우 강화 최대횟수 제한만 있으면 되지만 방어구는 중분류 수치가 다르게 된다.)
      _enchantEnableCount = currEnchantMaxLevel - enchantDestItem.EnchantLV;

      // 강화 재료
      int requireItemCategory = 0;

      // 강화석 정보 적합성 여부 체크하여 강화가 가능한 횟수 보정(무기의 경우 대분류가 방어구와 다르기 때문에 고려 필요 없지만 어쨌든 돌아감)
      if (0 < _requireStoneItemID)
      {
        Data_Item requireItemPParam = PParam.Instance.GetData_Item(_requireStoneItemID);
        if (null != requireItemPParam)
        {
          requireItemCategory = (int)requireItemPParam.MiddleCategory;
        }

        // Walks up from the current level and stops at the first level whose required stone
        // category differs from the matched stone's category. For example, at level 5 with max 10,
        // a mismatch at level 8 gives 8 - 5 = 3 levels.
        for (int i = enchantDestItem.EnchantLV; i < currEnchantMaxLevel; ++i)
        {
          // 레벨에 따라 서로 바뀐다
          int middleCategory = _GetRequireItemMiddleCategory(i, enchantDestItem.Data.Grade);
          if (requireItemCategory != middleCategory)
          {
            // 도달 가능한 최대 강화 레벨로 보정
            _enchantEnableCount = i - enchantDestItem.EnchantLV;
            break;
          }
        }
      }

      // 강화석 체크
      int enableCountByStone = _GetEnchantEnableCount(_selctEnchantDestItem);
      _enchantEnableCount = (enableCountByStone <= _enchantEnableCount) ? enableCountByStone : _enchantEnableCount;
      
      
      bool overEnchant = false;
      // Keeps the previously chosen count where possible and trims it to the new limit. For
      // example, 5 chosen with 3 allowed becomes 3.
      overEnchant = (_enchantEnableCount < _formerEnchanted) ?true : false;
      if (overEnchant)
      {
        _formerEnchanted = _enchantEnableCount;
      
      }
      
      if (_Enchantable == true)
      {
        // If nothing is affordable, the count becomes 1 anyway, so the costs shown describe one
        // attempt and the shortage flags come out false.
        if (_formerEnchanted <= 0) _formerEnchanted = 1;
        double    fTotalProb  = 0;
        _GetEnchantProbabilityAndCost(enchantDestItem, _formerEnchanted, out fTotalProb, out _requireGold, out _requireItemCount);
        
        _isSatisfyNeedGold = _CheckEnoughGold(_requireGold);
        _isSatisfyNeedMaterial = _CheckEnoughItem(ItemHelper.GetMatchEnchantStoneID(enchantDestItem), _requireItemCount);
                                
        if (0 == this._requireStoneItemID)
        {
          Logger.error("대상 아이템 {0}의 강화석 정보를 제대로 못찾았다.", enchantDestItem.PParamID);
          return;
        }

        // 필요 아이템 정보 가져오기
        Data_Item requireItemPParam = PParam.Instance.GetData_Item(this._requireStoneItemID);
        wigEnchantInfo.setData(
          StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_CHANCE, _GetProbabilityText(fTotalProb)),
          CurrencyType.Gold,
          Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold),
          _requireGold,
          requireItemPParam,
          Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_requireStoneItemID),
          _requireItemCount);

        // Replaces the counter callback on every call. It captures this item and its stat list,
        // clamps the clicked count to _enchantEnableCount, and redoes the stat, probability, cost
        // and button updates for the new count.
        _wigEnchantCounter.SetOnClickBtnCallback(delegate(int count)
        {
          _formerEnchanted = count;
          overEnchant = (_enchantEnableCount < _formerEnchanted) ?true : false;
          if (overEnchant)
          {
            _formerEnchanted = _enchantEnableCount;
          }
          
          //강화 수치 정보 다시 가져오기
          Utility.GetStatNameAndValueToString(baseStatList[0]._type, baseStatList[0]._value + _GetEnchantAddValue(enchantDestItem), out _selectItemStat, out strAfterStatValue);
          wigSelectItemInfo.RefreshAfterData((enchantDestItem.EnchantLV + _formerEnchanted).ToString(), strAfterStatValue);

          double fTotalProb = 0;
          int outRequireItemCount = 0;
          int outRequireGold = 0;
          _GetEnchantProbabilityAndCost(enchantDestItem, _formerEnchanted, out fTotalProb, out outRequireGold, out outRequireItemCount);

          // The shortage flags are set here from the recomputed costs, before the fields are
          // overwritten on the next lines.
          _isSatisfyNeedGold = _CheckEnoughGold(outRequireGold);
          _isSatisfyNeedMaterial = _CheckEnoughItem(ItemHelper.GetMatchEnchantStoneID(enchantDestItem), outRequireItemCount);
            
          _requireGold = outRequireGold;
          _requireItemCount = outRequireItemCount;
          wigEnchantInfo.RefreshEnchantCount(StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_CHANCE, _GetProbabilityText(fTotalProb)),
                                             Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold), _requireGold,
                                             Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(this._requireStoneItemID), _requireItemCount);
          
          // The order matters: _CheckMinMaxButton calls _GetEnchantEnableCount, which overwrites
          // the cost fields that _CheckEnchatButton reads. _CheckEnchatButton therefore runs
          // first.
          _CheckEnchantCounterButton(_formerEnchanted);
          _CheckEnchatButton();
          _CheckMinMaxButton();
        });
      }
      else
      {
        // 강화 불가능한 상황 8567
        if (ItemHelper.IsBreakCountMax(_selctEnchantDestItem))
        {
          if (ItemHelper.IsEnablePromotion(_selctEnchantDestItem, true))
          {
             wigEnchantNotice.SetData(StringTable.GetString(197176)); // $$_아이템승급_가능_안내$$ 강화 제한 최대, 승급 가능
          }
          else
          {
             wigEnchantNotice.SetData(StringTable.GetString(197175)); // $$_아이템승급_불가_안내$$ 강화 제한 최대, 승급 불가
          }
        }
        else
        {
          wigEnchantNotice.SetData(StringTable.GetString(197177)); // $$_아이템강화_최대_안내$$ 강화 최대 레벨
        }
        
        wigEnchantInfo.SetEmptyInfo();
        // A zero count here keeps the counter at 0 and turns off the plus and minus buttons.
        _formerEnchanted = 0;
      }
      
      _wigEnchantCounter.SetCount(_formerEnchanted);

      // 강화 수치 정보 일단 그리고
      Utility.GetStatNameAndValueToString(baseStatList[0]._type, baseStatList[0]._value + _GetEnchantAddValue(enchantDestItem), out _selectItemStat, out strAfterStatValue);
      wigSelectItemInfo.RefreshAfterData((enchantDestItem.EnchantLV + _formerEnchanted).ToString(), strAfterStatValue);
      
      _CheckEnchantCounterButton(_formerEnchanted);
      _CheckEnchatButton();
      _CheckMinMaxButton();
    }

    /// <summary>
    /// Uses the single-result effect only when exactly one result came back. Escape is registered
    /// for this widget, whose OnTouchEscapeKey does nothing, while the effect plays. The result
    /// screen opens after the effect's duration.
    /// </summary>
    public void OnReceiveEnchantResult(List<bool> resultList, System.Action closeCallback)
    {
      GameObject fxGameObject = _fxEnchantRun;
      if (1 != resultList.Count)
      {
        fxGameObject = _fxEnchantRunMulti;
      }
      fxGameObject.SetActive(true);

      _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner( this, 0);
      HideSingletonMB<CoroutineDelegate>.Instance.startTimer(Utility.GetFXDuration(fxGameObject),
                                                         delegate()
                                                         {
                                                           _OnReceiveEnchantResult(fxGameObject, resultList, closeCallback);
                                                         });
    }

    /// <summary>
    /// Timer callback after the effect. It hides the effect, plays the battle power effect, and
    /// builds the result view. The escape listener is released at the end of a normal run.
    /// </summary>
    private void _OnReceiveEnchantResult(GameObject slotFxObject, List<bool> resultList, System.Action closeCallback)
    {
      if (slotFxObject != null)
      {
        slotFxObject.SetActive(false);
      }
      else
      {
        Logger.error("WigItemEncahnt의 slotFxObject가 null 이다!!!");
      }

      if ((_ownerWindow as WinItemWork) != null)
      {
        (_ownerWindow as WinItemWork).ShowBattlePowerFX();
      }
      else
      {
        Logger.error("_ownerWindow가 WinItemWork가 아니다!!!");
      }

      // 텐생 팝업일때 아이템 팝업이 뜬경우.. fx호출 후 텐생하면았슴.
      if (null == _selctEnchantDestItem && closeCallback != null)
      {
        closeCallback();
        return;
      }

      if  (null == _selctEnchantDestItem)
      {
        Logger.error("WigItemEnchant의 _selctEnchantDestItem가 null 이다!!!");
        return;
      }

      List<ItemStatInfo> baseStatList = _selctEnchantDestItem.GetBaseStatInfoList();

      List<EnchantResultInfo> enchantResultInfoList = new List<EnchantResultInfo>();
      if (null == resultList)
      {
        Logger.error("WigItemEnchant의 resultList가 null 이다!!!");
        return;
      }

      // Per-attempt rows are built only for multi-attempt results. Each row shows the chance for
      // the level that attempt started at, and the level rises only on success. For example, start
      // 4 with results success, fail, success uses the chances for levels 4, 5 and 5 and shows
      // levels 5, 5 and 6.
      if (1 < resultList.Count)
      {
        int enchantLevel = _selectItemEnchantLeval; 
        for (int i = 0; i < resultList.Count; ++i)
        {
          Data_ItemEnchantInfo intchantInfo = PParam.Instance.GetData_ItemEnchantInfo(enchantLevel);

          int        enchantProb = intchantInfo.Enchant_Prob;
          if(_activeEventProbType == ProbControlType.ProbControlType_EnchantItem_1)
            enchantProb = intchantInfo.Enchant_Prob_Event1;
          else if(_activeEventProbType == ProbControlType.ProbControlType_EnchantItem_2)
            enchantProb = intchantInfo.Enchant_Prob_Event2;
          
          EnchantResultInfo enchantResultInfo = new EnchantResultInfo();
          enchantResultInfo.bSuccess = resultList[i];
          // The per-level table value is scaled by Constants.DIVIDE_VALUE before bucketing, the
          // same scaling used by _GetEnchantProbabilityAndCost.
          enchantResultInfo.strEnchantProb = _GetProbabilityText(enchantProb * Constants.DIVIDE_VALUE);
          enchantResultInfo.strEnchantResult = _GetResultText(resultList[i]);
          if (enchantResultInfo.bSuccess)
          {
            ++enchantLevel;
          }
          enchantResultInfo.strEnchantLevel = StringTable.GetString(197183, enchantLevel);
          enchantResultInfoList.Add(enchantResultInfo);
        }
      }

      // Level and stat gains are the item's current EnchantLV and first stat minus the values
      // saved by the last SetEnchantInfo.
      wigEnchantResult.SetData(resultList,
                               enchantResultInfoList,
                               _selctEnchantDestItem,
                               _selectItemEnchantLeval,
                               _selectItemStat,
                               _selectItemStatValue,
                               _selctEnchantDestItem.EnchantLV - _selectItemEnchantLeval,
                               baseStatList[0]._value - _selectItemStatValue,
                               delegate()
                               {
                                 if (_selctEnchantDestItem == null)
                                 {
                                   if (closeCallback != null)
                                   {
                                     closeCallback();
                                   }
                                   return;
                                 }
                                 if (null != _selctEnchantDestItem)
                                 {
                                   SetEnchantInfo(_selctEnchantDestItem);
                                 }

                                 if(closeCallback != null)
                                 {
                                   closeCallback();
                                 }
                               });

      if (null != _escapeInfo)
      {
        _escapeInfo.Release();
      }
    }

    /// <summary>
    /// Resets the panel to its empty state. It drops the selection, passes an escape touch to the
    /// result widget, empties the info widgets, and disables the counter and buttons through the
    /// usual checks.
    /// </summary>
    public void Clear()
    {
      _selctEnchantDestItem = null;
      wigEnchantResult.OnTouchEscapeKey();
      wigSelectItemInfo.SetEmptyInfo();
      wigEnchantInfo.Show(false, false);
      wigEnchantInfo.SetEmptyInfo();
      wigEnchantNotice.Show(false);

      _formerEnchanted = 0;

      _wigEnchantCounter.SetCount(_formerEnchanted);

      _CheckEnchantCounterButton(_formerEnchanted);
      _CheckEnchatButton();
      _CheckMinMaxButton();
    }

    /// <summary>
    /// Sums the per-level stat add for _formerEnchanted steps from the current level, so the caller
    /// must set _formerEnchanted first. The sum stops early at the max level or at a missing table
    /// row. Weapons use the middle category. Other items use the sub category, and an unmatched sub
    /// category adds nothing.
    /// </summary>
    private int _GetEnchantAddValue(Item enchantDestItem)
    {
      int result = 0;

      int enchantMaxLevel = ItemHelper.GetEnchantMaxLevel(enchantDestItem);
      
      for (int i = 0; i < _formerEnchanted; ++i)
      {
        if (enchantDestItem.EnchantLV + i == enchantMaxLevel)
        {
          return result;
        }
        
        Data_ItemEnchantInfo pparamPer = PParam.Instance.GetData_ItemEnchantInfo(enchantDestItem.EnchantLV + i);
        if (null != pparamPer)
        {
          if (ItemMiddleCategory.IC_Middle_Weapon == enchantDestItem.MiddleCategory)
          {
            result += pparamPer.OptionAdd_Weapon;
          }
          else if (ItemSubCategory.IC_Sub_Boots == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Boots;
          }
          else if (ItemSubCategory.IC_Sub_Chest == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Chest;
          }
          else if (ItemSubCategory.IC_Sub_Gloves == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Gloves;
          }
          else if (ItemSubCategory.IC_Sub_Head == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Head;
          }
          else if (ItemSubCategory.IC_Sub_EarRing == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Earing;
          }
          else if (ItemSubCategory.IC_Sub_Necklace == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Necklace;
          }
          else if (ItemSubCategory.IC_Sub_Ring == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Ring;
          }
          else if (ItemSubCategory.IC_Sub_Bracelet == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Bracelet;
          }
          else if (ItemSubCategory.IC_Sub_Brooch == enchantDestItem.SubCategory)
          {
            result += pparamPer.OptionAdd_Brooch;
          }
        }
        else
        {
          Logger.error("강화레벨 : {0}의 테이터 못찾음 / 대상 아이템 {1}", enchantDestItem.EnchantLV + i, enchantDestItem.Data.Name);
          return result;
        }
      }

      return result;
    }

    /// <summary>
    /// Formats owned against needed amounts using the culture's digit grouping. The owned part is
    /// wrapped in a color markup tag when it falls short.
    /// </summary>
    private string _GetHaveAndNeedGold()
    {
      int account = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);
      CultureInfo cultureInfo = Utility.GetCultureInfo();

      if (!_CheckEnoughGold(_requireGold))
      {
        return string.Format(cultureInfo, "[f77373]{0:N0}[-] / {1:N0}", account, _requireGold);
      }
      else
      {
        return string.Format(cultureInfo, "{0:N0} / {1:N0}", account, _requireGold);
      }
    }

    private string _GetHaveAndNeedItem()
    {
      int account = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_requireStoneItemID);
      CultureInfo cultureInfo = Utility.GetCultureInfo();
      
      if (!_CheckEnoughItem(_requireStoneItemID, _requireItemCount))
      {
        return string.Format(cultureInfo, "[f77373]{0:N0}[-] / {1:N0}", account, _requireItemCount);
      }
      else
      {
        return string.Format(cultureInfo, "{0:N0} / {1:N0}", account, _requireItemCount);
      }
    }

    /// <summary>
    /// Rounds to four decimals first so values just under a boundary land in the higher bucket. For
    /// example, 0.19996 becomes 0.2, which falls in the 0.2–0.4 bucket. Exactly 0.1 falls through
    /// to the last bucket because the lower bound there is strict.
    /// </summary>
    private string _GetProbabilityText(double fProbability)
    {
      fProbability = System.Math.Round(fProbability * 10000) * 0.0001;
      if (fProbability >= 1)
      {
        return StringTable.GetString(70111);
      }
      else if (fProbability >= 0.8 && fProbability < 1)
      {
        return StringTable.GetString(70112);
      }
      else if (fProbability >= 0.6 && fProbability < 0.8)
      {
        return StringTable.GetString(70113);
      }
      else if (fProbability >= 0.4 && fProbability < 0.6)
      {
        return StringTable.GetString(70114);
      }
      else if (fProbability >= 0.2 && fProbability < 0.4)
      {
        return StringTable.GetString(70115);
      }
      else if (fProbability > 0.1 && fProbability < 0.2)
      {
        return StringTable.GetString(70116);
      }
      else
      {
        return StringTable.GetString(70117);
      }
    }

    /// <summary>
    /// Picks the gold column for grades 1 to 8. Any other grade, or a missing table row, gives 0,
    /// and the step then counts as free.
    /// </summary>
    private int _GetRequireGold(int currEnchantLevel, int currGrade)
    {
      Data_ItemEnchantInfo pParamData = PParam.Instance.GetData_ItemEnchantInfo(currEnchantLevel);
      if (null == pParamData)
      {
        return 0;
      }

      if (currGrade == 1)
      {
        return pParamData.Gold_S1;
      }
      else if (currGrade == 2)
      {
        return pParamData.Gold_S2;
      }
      else if (currGrade == 3)
      {
        return pParamData.Gold_S3;
      }
      else if (currGrade == 4)
      {
        return pParamData.Gold_S4;
      }
      else if (currGrade == 5)
      {
        return pParamData.Gold_S5;
      }
      else if (currGrade == 6)
      {
        return pParamData.Gold_S6;
      }
      else if (currGrade == 7)
      {
        return pParamData.Gold_S7;
      }
      else if (currGrade == 8)
      {
        return pParamData.Gold_S8;
      }

      return 0;
    }
    
    /// <summary>
    /// Picks the stone count column for grades 1 to 8. Any other grade gives 0.
    /// </summary>
    private int _GetRequireItemCount(int currEnchantLevel, int currGrade)
    {
      Data_ItemEnchantInfo pParamData = PParam.Instance.GetData_ItemEnchantInfo(currEnchantLevel);

      if (currGrade == 1)
      {
        return pParamData.CostValue_S1;
      }
      if (currGrade == 2)
      {
        return pParamData.CostValue_S2;
      }
      if (currGrade == 3)
      {
        return pParamData.CostValue_S3;
      }
      if (currGrade == 4)
      {
        return pParamData.CostValue_S4;
      }
      if (currGrade == 5)
      {
        return pParamData.CostValue_S5;
      }
      if (currGrade == 6)
      {
        return pParamData.CostValue_S6;
      }
      if (currGrade == 7)
      {
        return pParamData.CostValue_S7;
      }
      if (currGrade == 8)
      {
        return pParamData.CostValue_S8;
      }

      return 0;
    }

    /// <summary>
    /// Reads the field named CostType_S followed by the grade through reflection. For example,
    /// grade 3 reads CostType_S3.
    /// </summary>
    private int _GetRequireItemMiddleCategory(int currEnchantLevel, int currGrade)
    {
      Data_ItemEnchantInfo pParamData = PParam.Instance.GetData_ItemEnchantInfo(currEnchantLevel);

      return (int)typeof(Data_ItemEnchantInfo).GetField(string.Format("CostType_S{0}", currGrade)).GetValue(pParamData);
    }

    private string _GetResultText(bool bResult)
    {
      if (bResult)
      {
        return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_SUCCESS);
      }
      else
      { 
        return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_FAIL);
      }
    }

    /// <summary>
    /// Plus stays enabled below the limit, and minus is enabled for any count other than 1.
    /// _CheckMinMaxButton runs after this in every shown sequence and sets both counter buttons
    /// again.
    /// </summary>
    private void _CheckEnchantCounterButton(int count)
    {
      if (false == _Enchantable || null == _selctEnchantDestItem)
      {
        _wigEnchantCounter.SetEnableBtnPlus(false);
        _wigEnchantCounter.SetEnableBtnMinus(false);
      }
      else
      {
        _wigEnchantCounter.SetEnableBtnPlus(count < _enchantEnableCount);
        _wigEnchantCounter.SetEnableBtnMinus(1 != count);
      }
    }

    private bool _CheckEnoughGold(int requreCount)
    {
      return Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold) >= requreCount;
    }

    private bool _CheckEnoughItem(int enchantItemPParamID, int needItemCount)
    {
      return Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(_requireStoneItemID) >= needItemCount;
    }
    
    /// <summary>
    /// Counts how many consecutive levels from the current one the player can pay for, up to the
    /// current _enchantEnableCount. It leaves the cumulative gold and stone sums, including the
    /// first unaffordable step, in _requireGold and _requireItemCount. For example, with 1000 gold
    /// and steps costing 300, 400 and 500, it returns 2 and leaves 1200 in _requireGold.
    /// </summary>
    private int _GetEnchantEnableCount(Item destItem)
    {
      Item enchantDestItem = destItem;
      int enchantEnableCount = 0;
      int maxEnableCount = _enchantEnableCount;
      int currStone = 0;
      int currGold = 0;
      int requireStoneItemID = 0;
      int itemCount = 0;

      _requireGold = 0;
      _requireItemCount = 0;

      currGold = Singleton<Account>.Instance.CurrencyContainer.GetCurrency(CurrencyType.Gold);

      requireStoneItemID = ItemHelper.GetMatchEnchantStoneID(destItem);
      itemCount = Singleton<Account>.Instance.ItemContainer.GetItemTotalCount(requireStoneItemID);

      for (int i = 0; i < maxEnableCount; ++i)
      {
        _requireGold += _GetRequireGold(enchantDestItem.EnchantLV + i, destItem.Data.Grade);
        _requireItemCount += _GetRequireItemCount(enchantDestItem.EnchantLV + i, enchantDestItem.Data.Grade);

        if (currGold < _requireGold || itemCount < _requireItemCount)
        {
          enchantEnableCount = i;
          break;
        }

        enchantEnableCount++;
      }

      return enchantEnableCount;
    }

    /// <summary>
    /// The enchant button is enabled only with a selected item that can still be enchanted and
    /// enough gold and stones for the current costs.
    /// </summary>
    private void _CheckEnchatButton()
    {
      SetEnableButtonEnchant(null != _selctEnchantDestItem && _CheckEnoughGold(_requireGold) && _CheckEnoughItem(_requireStoneItemID, _requireItemCount) && _Enchantable);
    }
    
    private void _CheckMinMaxButton()
    {
      bool bBtnEnable = (_selctEnchantDestItem == null) ? false : true;
      
      if (bBtnEnable)
      {
        // Min is disabled when one attempt is already chosen or nothing is affordable.
        bool bMinEnable = (_formerEnchanted == 1 || _enchantEnableCount <= 0) ? false : true;
        _wigEnchantCounter.SetEnableBtnMinus(bMinEnable);
        _buttonHandlerMin.IsEnabledWithColor = bMinEnable;
        
        var count = _GetEnchantEnableCount(_selctEnchantDestItem);
        // Max is disabled once the chosen count reaches the affordable count. The counter's plus
        // button follows the same rule.
        bool bMaxEnable = _formerEnchanted >= count;
        _wigEnchantCounter.SetEnableBtnPlus(!bMaxEnable);
        _buttonHandlerMax.IsEnabledWithColor = !bMaxEnable;
      }
      else
      {
        _buttonHandlerMin.IsEnabledWithColor = bBtnEnable;
        _buttonHandlerMax.IsEnabledWithColor = bBtnEnable;
      }
    }

    /**
     * 강화 버튼 활성화 여부
     * @param 버튼 활성화 여부
     */
    private void SetEnableButtonEnchant(bool bEnchant)
    {
      // Returns early if the enchant button handler has not been created yet.
      if (bhBtnEnchant == null)
        return;

      bhBtnEnchant.IsEnabledWithColor = bEnchant;
      Utility.SetColorAtButtonSpriteAndLabel(_gobjBtnEnchant, bEnchant);

      if (_selctEnchantDestItem != null && _Enchantable)
      {
        // On a shortage, the button keeps its disabled color but stays clickable, so a click still
        // reaches the handler that pushes the shortage messages.
        if (!_CheckEnoughGold(_requireGold) || !_CheckEnoughItem(_requireStoneItemID, _requireItemCount)) bhBtnEnchant.IsEnabled = true;
      }

    }
    
    /**
     * 강화 확률 및 비용을 계산 
     * @param 대상 아이템, 강화레벨, return 전체 확률, return 필요 골드, return 필요 아이템 수
     */
    private void _GetEnchantProbabilityAndCost( Item item , int enchantCount , out double outTotalProb, out int requireGold, out int requireItemCount )
    {
      double totalProb = 0;
      int _itemCount = 0;
      int _requireGold = 0;
      
      for(int i = 0; i < enchantCount; ++i)
      {
        Data_ItemEnchantInfo pParamData = PParam.Instance.GetData_ItemEnchantInfo(item.EnchantLV + i);

        int enchantProb = pParamData.Enchant_Prob;
        if(_activeEventProbType == ProbControlType.ProbControlType_EnchantItem_1)
          enchantProb = pParamData.Enchant_Prob_Event1;
        else if(_activeEventProbType == ProbControlType.ProbControlType_EnchantItem_2)
          enchantProb = pParamData.Enchant_Prob_Event2;

        totalProb      += (enchantProb * Constants.DIVIDE_VALUE);
        _requireGold   += _GetRequireGold(item.EnchantLV + i, item.Data.Grade);
        _itemCount     += _GetRequireItemCount(item.EnchantLV + i, item.Data.Grade);
      }

      totalProb /= _formerEnchanted;
      
      outTotalProb    = totalProb;
      requireGold     = _requireGold;
      requireItemCount = _itemCount;
    }

    public void OnTouchEscapeKey()
    {
      //do nothing.
    }

    public void OnReconnectedGameServer()
    {
      // do nothing.
    }

    /// <summary>
    /// Releases the escape listener added while the result effect plays. Closing the window does
    /// the same.
    /// </summary>
    public void OnDisconnectedGameServer()
    {
      if (_escapeInfo != null)
      {
        _escapeInfo.Release();
      }
    }
    
    public override void OnCloseWindowDone()
    {
      if (_escapeInfo != null)
      {
        _escapeInfo.Release();
      }
    }

    /// <summary>
    /// The event type is kept only while the event is active. Probability text reads it on the next
    /// SetEnchantInfo call or counter click.
    /// </summary>
    public void SetActive_Enchant_EventProbText(bool active, PParamData_One.ProbControlType activeEventType)
    {
      _isProbEventActive    = active;
      if (active) 
        _activeEventProbType  = activeEventType;
      else 
        _activeEventProbType  = PParamData_One.ProbControlType.ProbControlType_None;
      
      if (this._goEventUpNotice != null)
      {
        this._goEventUpNotice.SetActive(active);
      }
    }
  }
}
