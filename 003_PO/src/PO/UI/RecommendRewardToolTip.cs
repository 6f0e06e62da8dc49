/*
 * Shows a popup describing one item: its slot icon, grade-coloured name, grade, sub-category,
 * description and belonging state. Awake creates the item slot, finds the labels and wires the
 * close button, so it must run before SetPotionSimpleInfo, which fills everything from the item's
 * data and the text tables. SetMode fixes the wide layout and panel depths and registers the popup
 * with the back shield. Through GetDisplayInfo, a touch on the shield closes the popup the same
 * way as the close button.
 */
using UnityEngine;

using PParam3;

namespace PO.UI
{
public class RecommendRewardToolTip : MonoBehaviour, IBackShieldHelper
{
    //퀘스트 아이템 슬롯 관련
    [SerializeField]
    private Transform _itemSlotTr;
    private long _currentItemIdx;
    
    //UI관련
    [SerializeField]
    private UIPanel _infoPanel;
    private UILabel _labelItemName;
    private UILabel _labelSubCategory;
    private UILabel _labelGrade;
    private UILabel _labelDesc1;
    [SerializeField]
    private UIPanel _descScrollView;

    [SerializeField]
    private UILabel _labelBelongingState;

	[SerializeField]
	private GameObject _objExchange;

	[SerializeField]
	GameObject _objButtonClose;

	[SerializeField]
	GameObject _spriteHeightLine;
	[SerializeField]
	GameObject _spriteShortWidthLine;
	[SerializeField]
	GameObject _spriteLongWidthLine;

    private Item _dummyPotionItem;
    private ItemSlot _itemInfoSlot;
    private PParam3.PParamData_One.Data_Item _itemData;
    
	private void Awake()
	{
		// The slot is created once under _itemSlotTr and reused for each item shown.
		_itemInfoSlot = ItemHelper.CreateItemSlot(_itemSlotTr, 0.9f);

		ButtonHandler.Click(_objButtonClose, (ButtonHandler e) => 
		{
			Singleton<Manager>.Instance.HideShield();
			this.gameObject.SetActive(false);
		});

        //본문 UI 세팅
        _labelItemName = Utility.findChildComponent<UILabel>(this.gameObject, "LabelItemName", true);
        // These labels are looked up by the child names given here, not serialized.
        _labelSubCategory = Utility.findChildComponent<UILabel>(this.gameObject, "LabelSubCategory", true);
        _labelGrade = Utility.findChildComponent<UILabel>(this.gameObject, "LabelGrade", true);
        _labelDesc1 = Utility.findChildComponent<UILabel>(this.gameObject, "LabelDesc1", true);

        // The belonging label and exchange object are optional references, hence the null checks;
        // they start with empty text and hidden.
        if (_labelBelongingState != null)
        {
            _labelBelongingState.text = "";
        }

		if (_objExchange != null)
		{
			_objExchange.SetActive(false);
		}
	}

	public void SetPotionSimpleInfo(PParamData_One.Data_Item itemData)
	{
        //슬롯 세팅
		_itemInfoSlot.SetInfo(itemData, 0, 0, 0, false);

        //아이템 명 세팅
        string _itemName = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, itemData.ID);
        // The name's colour is taken from the item's grade inside SetPotionName.
        SetPotionName(_itemName, itemData.Grade);

        // 수량세팅
        SetPotionAmount(0);

        //아이템 설명 세팅
        string _itemDesc = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Desc, itemData.ID);
        SetPotionDescription(_itemDesc);

        //등급 세팅
        SetPotionGrade(itemData.Grade);

        //세부 분류 세팅
        _setSubCategoryName((PParamData_One.ItemSubCategory)itemData.SubCategory);

        // ItemHelper's belonging state text decides whether the belonging label and exchange
        // object are shown.
        _setBelongingState(ItemHelper.GetBelongingState((itemData), false));

        _itemData = itemData;
    }

    public void SetPotionGrade(int grade)
    {
        // Grade 0 clears the text, resets the colour to white and returns before
        // Config.TxtGradeColors is indexed.
        if (grade == 0)
        {
            _labelGrade.text = "";
            _labelGrade.color = Utility.hexToColor("ffffff");
            return;
        }
        // 등급 세팅
        //1. 컬러 세팅
        int gradeNumber = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)grade);
        // The zero-based grade number is the index into Config.TxtGradeColors, whose hex string
        // colours the label.
        string hexColor = Config.TxtGradeColors[gradeNumber];

        //2. 텍스트내용
        string textStr = ItemHelper.GetStringGrade((PParamData_One.ItemGrade)grade);


        _labelGrade.text = textStr;
        _labelGrade.color = Utility.hexToColor(hexColor);
    }

    /// <summary>
    /// Text and colour are set together; the colour is looked up from the grade the same way as in
    /// SetPotionGrade.
    /// </summary>
    public void SetPotionName(string name, int grade)
    {
        // 아이템 명 세팅
        int gradeNumber = ItemHelper.GetItemGradeNumberZeroBase((PParamData_One.ItemGrade)grade);
        string hexColor = Config.TxtGradeColors[gradeNumber];

        _labelItemName.text = name;
        _labelItemName.color = Utility.hexToColor(hexColor);
    }

    public void SetPotionAmount(int amount)
    {
        // The count goes through the item slot, which exists only once Awake has run.
        if (_itemInfoSlot != null)
        {
            _itemInfoSlot.SetCountLabel(amount, "FFFFFFFF", false);
        }
    }

    public void SetPotionDescription(string desc)
    {
        // 아이템 설명 세팅
        _labelDesc1.text = desc;
    }

    /// <summary>
    /// Of the two layouts set in turn, only the second stays. The vertical and short lines end
    /// hidden, the long width line is shown, the description is 464 wide and the popup sits at
    /// local (0, 0).
    /// </summary>
    public void SetMode()
    {
        _spriteHeightLine.SetActive(true);
        _spriteShortWidthLine.SetActive(true);
        _spriteLongWidthLine.SetActive(false);
        _labelDesc1.width = 314;

        _spriteHeightLine.SetActive(false);
        _spriteShortWidthLine.SetActive(false);
        _spriteLongWidthLine.SetActive(true);
        _labelDesc1.width = 464;
        transform.SetLocalPositionXY(0, 0);

        // The clip region is 464 by 84 around the panel origin. An offset of (232, -42), half of
        // each size, moves it to span x 0 to 464 and y -84 to 0 relative to the panel.
        _descScrollView.baseClipRegion = new Vector4(0, 0, _labelDesc1.width, 84f);
        _descScrollView.clipOffset = new Vector2(_labelDesc1.width / 2, -42f);

        // Both inner panels draw one depth above this popup's own panel. The shield is then
        // refreshed so it picks up this popup's depth from GetDisplayInfo.
        _descScrollView.depth = GetComponent<UIPanel>().depth + 1;
        _infoPanel.depth = GetComponent<UIPanel>().depth + 1;

        Singleton<Manager>.Instance.RefreshShieldHelper(this);
        UIResolutionSupport.SetResolutionModify(this.gameObject);
    }

    private const float OFFSET_X = 112f;
    private const float OFFSET_Y = 21f;

    private const int DESC_WIDTH_SHORT = 314;
    private const int DESC_WIDTH_LONG = 464;

    /// <summary>
    /// The shield takes this panel's depth, and touching it hides both the shield and the popup,
    /// just as the close button does.
    /// </summary>
    public UIBackShield.DisplayInfo GetDisplayInfo()
    {
        UIPanel uiPanel = GetComponent<UIPanel>();

        return new UIBackShield.DisplayInfo()
        {
            Depth = uiPanel.depth,
            AlphaZero = false,
            CallbackTouch = () =>
            {
                Singleton<Manager>.Instance.HideShield();
                this.gameObject.SetActive(false);
            }
        };
    }

    private void _setSubCategoryName(PParamData_One.ItemSubCategory sub)
    {
        // IC_Sub_None shows no sub-category text.
        _labelSubCategory.text = (sub == PParamData_One.ItemSubCategory.IC_Sub_None)
                ? "" : ItemHelper.GetStringItemSubCategory(sub);
    }

    private void _setBelongingState(string state)
    {
        // Without the belonging label, the method returns before touching _objExchange.
        if (_labelBelongingState == null)
        {
            return;
        }

        // An empty state hides the label. _objExchange is switched on with a state and off
        // without one.
        if (state == "")
        {
            _labelBelongingState.gameObject.SetActive(false);
            if (_objExchange != null)
            {
                _objExchange.SetActive(false);
            }
            return;
        }

        _labelBelongingState.gameObject.SetActive(true);
        _labelBelongingState.text = state;
        _objExchange.SetActive(true);
    }
}
}
