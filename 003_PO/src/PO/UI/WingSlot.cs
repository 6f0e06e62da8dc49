/*
 * Cell of a recycling scroll list for wing selection. UpdateData takes a WingSlotCellData and
 * looks the wing up in the account's WingContainer by its ID. It then refreshes the equip and
 * display marks, selection effect, icon, level, frame, ownership shield and badge, and for owned
 * wings a battle power comparison against the equipped wing. Touching the cell raises the static
 * OnSelectWingSlot with the wing ID. The selection effect is created on demand and destroyed when
 * the cell is deselected, disabled or destroyed.
 */
using System;
using PO;
using PParam3;
using ProtoBuf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;
namespace PO.UI {
using System;
using UnityEngine;

/// <summary>
/// 날개 선택 UI의 날개 슬롯에 대한 UI 클래스
/// </summary>
public class WingSlot : UIReuseScrollViewCell
{
    [SerializeField] UISprite _frame;
    [SerializeField] GameObject _selectGO;
    [SerializeField] UIGrid _stateMarkGrid;

    [SerializeField] GameObject _equipMark;
    [SerializeField] GameObject _displayWingMark;

    [SerializeField] UIUseResourceManagerTexture _wingTexture;
    [SerializeField] UILabel _level;

    [SerializeField] GameObject _battlePowerGO;
    [SerializeField] UISprite _battlePowerCompare;
    [SerializeField] UILabel _battlePowerDiff;

    [SerializeField] GameObject _hasItemBlackShield;

    [SerializeField] BadgeItem _badge;

    //임시 캐릭터개방
    [SerializeField] GameObject _cheatBtn;

    WingSlotCellData _currentCellData;
    WingSlotCellData _battlePowerCellData;
    GameObject _selcetFX;

    public static Action<int> OnSelectWingSlot;

    /// <summary>
    /// Valid only after UpdateData has stored cell data.
    /// </summary>
    public override int Index
    {
        get
        {
            return _currentCellData.Index;
        }
    }

    void Awake()
    {
        ButtonHandler.Click(gameObject, OnTouchItem).UseOffset = false;

        // The button is removed on wake, so it never appears.
        Destroy(_cheatBtn);
    }

    public override void UpdateData(IReuseCellData slotData)
    {
        _currentCellData = slotData as WingSlotCellData;

        // Data of another type leaves the cell showing its previous contents. A wing ID with no
        // WingData does the same just below.
        if (_currentCellData == null)
        {
            return;
        }

        WingData wingData = Singleton<Account>.Instance.WingContainer.GetWingDataByPparamID((PParamData_One._ID_WingInfo)_currentCellData.WingPParamID);

        if (wingData == null)
        {
            return;
        }

        _equipMark.SetActive(wingData.IsEquipped);

        bool displayWingMark = false;
        //전시날개표시
        PParamData_One.Data_WingInfo displayWingInfo = PParam.Instance.GetData_WingInfo((int)Singleton<Account>.Instance.WingContainer.DISPLAY_WING_ID);
        // This marks every wing whose GroupID equals the list group of the displayed wing, not
        // only that one wing.
        if (displayWingInfo != null && displayWingInfo.ListGroup == wingData.GroupID)
        {
            displayWingMark = true;
        }

        _displayWingMark.SetActive(displayWingMark);
        // Re-lays the mark grid after toggling, so the visible marks close up.
        _stateMarkGrid.Reposition();

        _level.gameObject.SetActive(wingData.HasItem);

        _selectGO.SetActive(_currentCellData.IsSelected);

        if (_currentCellData.IsSelected == true)
        {
            // The effect is created once and kept across refreshes while the cell stays selected.
            if (_selcetFX == null)
            {
                _selcetFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_FourBM_Select", _selectGO.transform, _frame);
            }
        }
        else
        {
            if (_selcetFX != null)
            {
                // DestroyImmediate removes the effect within this same frame.
                DestroyImmediate(_selcetFX);
                _selcetFX = null;
            }
        }

        _wingTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetIcon(wingData.WingPParamData.IconName);

        if (wingData.HasItem == true)
        {
            // The text-table entry is used as a format string, with the enchant level as {0}.
            _level.text = string.Format(StringTable.GetString(300500), wingData.EnchantLevel);
            _frame.spriteName = string.Format("window_slot_{0}", wingData.WingPParamData.Grade);
        }
        else
        {
            // Unowned wings show a fixed frame instead of their grade frame.
            _frame.spriteName = "window_slot_1";
        }

        // 맥스 강화 표시
        if (wingData.EnchantLevel >= wingData.WingPParamData.MaxLevel)
        {
            _level.text += "\nMAX";
        }

        _level.enabled = wingData.HasItem;

        _hasItemBlackShield.SetActive(!wingData.HasItem);

        // 새로운 아이템 표시
        _badge.SetBadge(wingData.IsNewBadge, wingData.IsActiveBadge);

        // Unowned wings hide the comparison and stop here, leaving _battlePowerCellData as it was.
        if (wingData.HasItem == false)
        {
            _battlePowerGO.SetActive(false);
            return;
        }

        // 비교 수치 갱신 (배틀파워, 특성치)
        if (_currentCellData.BattlePowerUpdateFlag == true || _battlePowerCellData != _currentCellData)
        {
            // The flag is cleared so the comparison runs once per request. Later refreshes of the
            // same cell data keep the last values shown.
            _currentCellData.BattlePowerUpdateFlag = false;
            // Remembering the data object by reference means a recycled cell bound to a different
            // object recomputes even without the flag.
            _battlePowerCellData = _currentCellData;

            bool isSame = false;
            // Both values stay zero when there is no main hero, so the comparison counts as equal
            // and is hidden.
            long hero_persentage = 0;
            long hero_all_persentage = 0;

            HeroRef hero = SingletonMB<World>.Instance.getMainHero();
            if (Ref.check(hero))
            {
                ItemHelper.CompareBattlePowerByWing(hero.get().GetStatForBattlePower(), Singleton<Account>.Instance.WingContainer.GetEquippedWing(), wingData, out hero_persentage, out hero_all_persentage);
            }

            isSame = (hero_persentage == hero_all_persentage);

            if (isSame == false)
            {
                // For example, 1000 and 1200 give +200, shown as an up icon and a green "200".
                // 1000 and 950 give -50, shown as a down icon and a red "50".
                long diffValue = hero_all_persentage - hero_persentage;

                bool isPlus = diffValue > 0;

                _battlePowerCompare.spriteName = isPlus ? "icon_up" : "icon_down";
                _battlePowerDiff.text = Mathf.Abs(diffValue).ToString("N0", Utility.GetCultureInfo());
                _battlePowerDiff.color = isPlus ? Utility.hexToColor("79F773FF") : Utility.hexToColor("FE5D5D");
            }

            _battlePowerGO.SetActive(!isSame);
        }
    }


    /// <summary>
    /// 슬롯 터치 이벤트 처리 함수
    /// </summary>
    /// <param name="touchButton">슬롯 오브젝트 핸들러</param>
    public void OnTouchItem(ButtonHandler touchButton)
    {
        if (OnSelectWingSlot != null)
        {
            // This static delegate is shared by all slots, so every cell reports through the same
            // listener.
            OnSelectWingSlot(_currentCellData.WingPParamID);
        }
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        if (_selcetFX != null)
        {
            DestroyImmediate(_selcetFX);
            _selcetFX = null;
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();

        if (_selcetFX != null)
        {
            DestroyImmediate(_selcetFX);
            _selcetFX = null;
        }
    }
}
}
