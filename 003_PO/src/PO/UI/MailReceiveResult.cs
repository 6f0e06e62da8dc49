/*
 * Shows the rewards just received from mail as a popup list, then hands any items on to an
 * item-get popup when it closes. Awake hides the row template, wires the OK button to the same
 * close path as the escape key, and registers this popup as an escape listener. OnEnable clears
 * the collected items and starts the effect. SetList merges duplicate rewards, adds one grid row
 * per merged entry while collecting item data, and sets the scroll panel above this panel. Closing
 * destroys the UI and opens the item-get popup only if items were collected; OnDestroy removes the
 * effect and releases the escape listener.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;
using System.Globalization;
using System;

namespace PO.UI
{
    public class MailReceiveResult : MonoBehaviour, IEscapeKeyListener, IBackShieldHelper
    {
        [SerializeField] UILabel _labelTitle;
        [SerializeField] UILabel _labelGuide;
        [SerializeField] GameObject _btnOk;
        [SerializeField] UIGrid _grid;
        [SerializeField] GameObject _prefab;
        public const string PrefabName = "UIPrefab_MailReceiveResult";

        private EscapeListenerInfo _escapeInfo = null;
        private GameObject _objFX = null;

        void Awake()
        {
            // The prefab is a hidden in-scene template; each row is an active copy made in
            // _addListItem.
            _prefab.SetActive(false);
            ButtonHandler.Click(_btnOk, v => OnTouchEscapeKey());
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this);

            transform.localPosition = Vector3.zero;
        }

        void OnEnable()
        {
            // Drops items from an earlier showing; rows added by SetList after activation fill the
            // list again.
            _items.Clear();
            ShowFX();
        }

        void OnDestroy()
        {
            if (null != _objFX)
                Destroy(_objFX);

            _escapeInfo.Release();
            _escapeInfo = null;
        }

        public void OnTouchEscapeKey()
        {
            // The UI is destroyed first, then the item-get popup opens with the items gathered
            // while the rows were built.
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<MailReceiveResult>(Manager.Layer.MIDDLE, gameObject.name);

            if (0 != _items.Count)
                Singleton<BMPopupManager>.Instance.OpenBMPopupItemGet(_items);
        }

        public void ShowFX()
        {
            UISprite spr = Utility.findChildComponent<UISprite>(gameObject, "back");
            _objFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Mail_Result", transform, spr);
        }

        public void SetText(string title, string desc)
        {
            _labelTitle.text = title;
            _labelGuide.text = desc;
        }

        public void SetList(List<Shared.CostSet> list)
        {
            // Merges entries with the same Type and Param into one amount. For example, two
            // non-item entries of amounts 2 and 3 become one row of 5, while two entries for an
            // item whose MaxStack is 1 stay as separate rows.
            List<Shared.CostSet> costList = new List<Shared.CostSet>();

            for (int i = 0; i < list.Count; ++i)
            {
                // Find returns the first match, so later duplicates of an unstackable item are
                // added as new entries.
                Shared.CostSet cost = costList.Find(v => v.Type == list[i].Type && v.Param == list[i].Param);
                if (null == cost)
                {
                    cost = new Shared.CostSet();

                    cost.Type = list[i].Type;
                    cost.Param = list[i].Param;
                    cost.Amount = list[i].Amount;

                    costList.Add(cost);
                }
                else
                {
                    // 장비템들은 생성한 인덱스의 레벨 10짜리일 수 있으니(ID는 1인데도) 파람까지 체크해야 한다
                    if (CurrencyType.Item == CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)list[i].Type, list[i].Param))
                    {
                        // 같은 아이템은 합친다!
                        if (PParam.Instance.GetData_Item(list[i].Param).MaxStack > 1)
                            cost.Amount += list[i].Amount;
                        else
                        {
                            cost = new Shared.CostSet();

                            cost.Type = list[i].Type;
                            cost.Param = list[i].Param;
                            cost.Amount = list[i].Amount;

                            costList.Add(cost);
                        }
                    }
                    else
                        cost.Amount += list[i].Amount;
                }
            }

            for (int i = 0; i < costList.Count; ++i)
                _addListItem(costList[i]);

            // Lays out the newly added rows in the grid.
            _grid.Reposition();

            UIPanel panel = Utility.findChildComponent<UIPanel>(gameObject, "Scroll");
            // Puts the scroll panel one depth above this panel so the list draws on top of it.
            if (null != panel)
                panel.depth = GetComponent<UIPanel>().depth + 1;
        }

        private void _addListItem(Shared.CostSet cost)
        {
            GameObject obj = Instantiate(_prefab);
            obj.SetActive(true);

            obj.transform.parent = _grid.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;

            UITexture icon = Utility.findChildComponent<UITexture>(obj, "Icon");
            UILabel name = Utility.findChildComponent<UILabel>(obj, "LabelName");
            UILabel amount = Utility.findChildComponent<UILabel>(obj, "LabelAmount");
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)cost.Type, cost.Param);
            CultureInfo culture_info = Utility.GetCultureInfo();

            // Items, wings, costumes and other currencies each take their icon and name from their
            // own data. Only items and wings color the name by grade, and only items are recorded
            // for the item-get popup.
            if (CurrencyType.Item == currencyType)
            { 
                PParamData_One.Data_Item DataItem = PParam.Instance.GetData_Item(cost.Param);
                icon.mainTexture = ItemHelper.GetCurrencyOrItemIcon(DataItem.ID);
                name.text = StringTable.GetString(PParamData_One._ID_TextTable.T_ITEM_NAME_START, 0, DataItem.ID);
                // Grade is 1-based, so grade 1 uses TxtGradeColors[0].
                name.color = Utility.hexToColor(Config.TxtGradeColors[DataItem.Grade - 1]);
                // Amounts are grouped in the current culture; for example, 12345 shows as X 12,345
                // where the separator is a comma.
                amount.text = string.Format("X {0}", cost.Amount.ToString("#,##0", culture_info));

                _items.Add(DataItem);
            }
            else if (CurrencyType.Wing == currencyType)
            {
                PParamData_One.Data_WingInfo DataItem = PParam.Instance.GetData_WingInfo(cost.Param);
                Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(DataItem.IconName);
                icon.mainTexture = tex;
                name.text = DataItem.Name;
                name.color = Utility.hexToColor(Config.TxtGradeColors[DataItem.Grade - 1]);
                amount.text = string.Format("X {0}", cost.Amount.ToString("#,##0", culture_info));
            }
            else if (CurrencyType.Costume == currencyType)
            {
                PParamData_One.Data_CostumeInfo DataItem = PParam.Instance.GetData_CostumeInfo(cost.Param);
                Texture2D tex = SingletonMB<ResourceManager>.Instance.GetIcon(DataItem.IconName);
                icon.mainTexture = tex;
                name.text = DataItem.Name;
                amount.text = string.Format("X {0}", cost.Amount.ToString("#,##0", culture_info));
            }
            else
            {
                PParamData_One.Data_CostTypeInfo DataItem = CurrencyContainer.GetCostTypeInfo(currencyType);
                icon.mainTexture = ItemHelper.GetCurrencyOrItemIcon(DataItem.ID);
                name.text = StringTable.GetString(DataItem.Name);
                amount.text = string.Format("X {0}", cost.Amount.ToString("#,##0", culture_info));
            }
        }

        #region IBackShieldHelper
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            UIPanel panel = GetComponent<UIPanel>();
            UIBackShield.DisplayInfo info = new UIBackShield.DisplayInfo();
            // The back shield is placed one depth below this panel, behind the popup's own
            // content.
            info.Depth = panel.depth - 1;
            info.AlphaZero = false;

            return info;
        }
        #endregion

        /// <summary>
        /// Item data gathered by _addListItem for the item-get popup; it is cleared on each enable.
        /// </summary>
        List<PParamData_One.Data_Item> _items = new List<PParamData_One.Data_Item>();
    }
}
