/*
 * Shows the gold, experience and items gathered in power-save mode as a closable result panel.
 * SetData chooses between two label groups, depending on whether beyond experience was gained. It
 * then clones a hidden row template once per item into a grid and lifts the scroll panel above
 * this panel. The OK button and the escape key both destroy the UI through the main UI's MIDDLE
 * layer. The escape registration made in Awake is released in OnDestroy.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace PO.UI {
    public class PowerSaveAcquiredResult : MonoBehaviour, IEscapeKeyListener, IBackShieldHelper {
        public const string PrefabName = "UIPrefab_PowerSaveAcquiredResult";

        [SerializeField]
        private GameObject _resultGroup1;

        [SerializeField]
        private GameObject _resultGroup2;

        [SerializeField]
        private UILabel _LabelGoldAmount_Group1;

        [SerializeField]
        private UILabel _LabelExpValue_Group1;

        [SerializeField]
        private UILabel _LabelGoldAmount_Group2;

        [SerializeField]
        private UILabel _LabelExpValue_Group2;

        [SerializeField]
        private UILabel _LabelBeyondExpValue_Group2;

        [SerializeField]
        private UIGrid _grid;

        [SerializeField]
        private GameObject _btnOk;

        [SerializeField]
        private GameObject _prefab;

        private EscapeListenerInfo _escapeInfo;

        private void Awake() {
            // The template stays hidden; _addListItem activates each clone.
            _prefab.SetActive(false);
            ButtonHandler.Click(
                _btnOk,
                delegate{OnTouchEscapeKey();});
            // Registers this panel with the escape manager at priority 0; the returned handle is
            // released in OnDestroy.
            _escapeInfo = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            transform.localPosition = Vector3.zero;
        }

        private void OnDestroy() {
            _escapeInfo.Release();
            _escapeInfo = null;
        }

        /// <summary>
        /// A positive gainBeyondExp switches to the second group, which has an extra label. Every
        /// number is formatted with thousands separators in the utility culture.
        /// </summary>
        public void SetData(List<Shared.ItemData> gainItems, int gainGold, int gainExp, long gainBeyondExp) {
            CultureInfo cultureInfo = Utility.GetCultureInfo();
            if (gainBeyondExp > 0L) {
                _resultGroup1.SetActive(false);
                _resultGroup2.SetActive(true);
                _LabelGoldAmount_Group2.text = gainGold.ToString("N0", cultureInfo);
                _LabelExpValue_Group2.text = gainExp.ToString("N0", cultureInfo);
                _LabelBeyondExpValue_Group2.text = gainBeyondExp.ToString("N0", cultureInfo);
            } else {
                _resultGroup1.SetActive(true);
                _resultGroup2.SetActive(false);
                _LabelGoldAmount_Group1.text = gainGold.ToString("N0", cultureInfo);
                _LabelExpValue_Group1.text = gainExp.ToString("N0", cultureInfo);
            }

            if (gainItems.Count < 0) {
                return;
            }

            int count = gainItems.Count;
            for (int i = 0; i < count; i++) {
                _addListItem(gainItems[i]);
            }

            // The grid is laid out once after all rows are added. The Scroll panel gets a depth of
            // this panel's depth plus 1, so the list draws above it.
            _grid.Reposition();
            UIPanel uipanel = Utility.findChildComponent<UIPanel>(gameObject, "Scroll", true);
            if (uipanel != null) {
                uipanel.depth = GetComponent<UIPanel>().depth + 1;
            }
        }

        /// <summary>
        /// Rows whose item id has no table data are still added, but they keep the template's icon
        /// and text.
        /// </summary>
        private void _addListItem(Shared.ItemData item) {
            GameObject gameObject = Object.Instantiate(_prefab);
            gameObject.SetActive(true);
            gameObject.transform.parent = _grid.transform;
            gameObject.transform.localScale = Vector3.one;
            gameObject.transform.localPosition = Vector3.zero;
            UITexture component = Utility.findChildComponent<UITexture>(gameObject, "Icon", true);
            UILabel component2 = Utility.findChildComponent<UILabel>(gameObject, "LabelName", true);
            UILabel component3 = Utility.findChildComponent<UILabel>(gameObject, "LabelAmount", true);
            PParam3.PParamData_One.Data_Item data_Item = PParam.Instance.GetData_Item(item.PParamID);
            if (data_Item != null) {
                component.mainTexture = ItemHelper.GetCurrencyOrItemIcon(data_Item.ID);
                component2.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, data_Item.ID);
                // Grade is treated as 1-based: grade 1 uses the first configured color.
                component2.color = Utility.hexToColor(Config.TxtGradeColors[data_Item.Grade - 1]);
                component3.text = string.Format("X {0}", item.ItemStack.ToString("#,##0", Utility.GetCultureInfo()));
            }
        }

        /// <summary>
        /// Invoked by both the OK button and the escape manager.
        /// </summary>
        public void OnTouchEscapeKey() {
            Singleton<Manager>.Instance.GetUIBase<WorldMainUI>().DestroyUI<PowerSaveAcquiredResult>(
                Manager.Layer.MIDDLE,
                gameObject.name);
        }

        /// <summary>
        /// Lets the back shield take this panel's depth and stay visible (AlphaZero false).
        /// </summary>
        public UIBackShield.DisplayInfo GetDisplayInfo() {
            UIPanel component = GetComponent<UIPanel>();
            return new UIBackShield.DisplayInfo{
                Depth = component.depth,
                AlphaZero = false
            };
        }
    }
}
