/*
 * Shows a preview popup for a shop package. Init places the panel, binds the OK button and
 * registers an escape-key listener. The caller then adds one product row per AddContentsProduct
 * call, each cloned from a hidden template into a grid. Close releases the escape registration and
 * asks the main UI to destroy the popup on the middle layer; the OK button, the escape key and a
 * game-server reconnect all lead there.
 */
using UnityEngine;
using PO;
using PParam3;
using DG.Tweening;
using Shared;

namespace PO.UI
{
	public class ShopPreviewPackage : MonoBehaviour, IEscapeKeyListener, IBackShieldHelper, IConnectListner
    {
        [SerializeField] private UILabel _labelPreviewName = null;
        [SerializeField] private UILabel _labelPreviewDesc = null;

        [SerializeField] private GameObject _objBtnOK = null;

        [SerializeField] private UITexture _texPackageIcon = null;

        [SerializeField] private GameObject _prefabProduct = null;
        [SerializeField] private UIGrid _grid = null;

        private EscapeListenerInfo _escapeInfo = null;

        void Awake()
        {
            // The template stays inactive so that only its clones appear in the grid.
            _prefabProduct.SetActive(false);
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // 이스케이프 관련

        public void OnTouchEscapeKey()
        {
            Close();
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // 초기화
       
        public void Init(string packageIconName, string packageName, string desc)
        {
            // Depth is recalculated before anything else so the popup draws above the current UI.
            Manager.RecalculatePanelDepth(gameObject);

            transform.localPosition = new Vector3(0, 90, 0f); // 조금 위에

            ButtonHandler.Click(_objBtnOK, (e) => { Close(); });
            // The returned info is kept so Close can release this listener.
            _escapeInfo = World.Instance.EscapeManager.AddListner(this);
            

            _texPackageIcon.mainTexture = ResourceManager.Instance.GetIcon(packageIconName);
            _labelPreviewName.text = packageName;
            _labelPreviewDesc.text = desc;
         
         
        }

        /// <summary>
        /// Clones the template and converts the reward type and param to a currency type, then
        /// fills the icon, name and amount. For items it also colors the name by grade and makes
        /// the icon open a detail view. The grid is repositioned after each added row.
        /// </summary>
        public void AddContentsProduct( CurrencyType packetageCurrenctType, int rewardType, int rewardParam, int amount)
        {
            GameObject obj = Instantiate(_prefabProduct);
            // Setting the parent keeps the world transform, so local position and scale are reset
            // afterwards to place the row in the grid.
            obj.transform.parent = _grid.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.SetActive(true);
            CurrencyType currencyType = CurrencyContainer.ConvertToCurrencyType((PParamData_One.CostType)rewardType, rewardParam);

            bool isItemTexture = currencyType != CurrencyType.Item;
            if (isItemTexture)
            {
                PParamData_One.Data_CostTypeInfo data = CurrencyContainer.GetCostTypeInfo(currencyType);
                Utility.findChildComponent<UITexture>(obj, "TextureProduct").mainTexture = ItemHelper.GetCurrencyOrItemIcon(data.ID);
                Utility.findChildComponent<UILabel>(obj, "LabelName").text = StringTable.GetString( data.Name);
            }
            else
            {            
                ButtonHandler.Click( Utility.findChild(obj, "ButtonItemTex"), (ButtonHandler touchBtn) =>
                {
                    // The detail view opens ten above this popup's panel depth so it draws on top;
                    // for example, depth 20 gives 30.
                    int depth = GetComponent<UIPanel>().depth + 10;
                    ItemHelper.ShowSimpleView(currencyType, rewardParam, amount, true, WinID.NONE, depth);
                });
                PParamData_One.Data_Item data = PParam.Instance.GetData_Item(rewardParam);

                Utility.findChildComponent<UITexture>(obj, "TextureProduct").mainTexture = ItemHelper.GetCurrencyOrItemIcon(data.ID);

                UILabel itemLabel = Utility.findChildComponent<UILabel>(obj, "LabelName");
                itemLabel.text = StringTable.GetString((int)PParam._Table_ID.Item, (int)PParam_Item._Column.Name, data.ID);
                // Grade is 1-based here: grade 1 picks the first color in Config.TxtGradeColors.
                itemLabel.color = Utility.hexToColor(Config.TxtGradeColors[data.Grade - 1]);
            }
            // For example, amount 5 shows as "x 5".
            Utility.findChildComponent<UILabel>(obj, "LabelAmount").text = string.Format("x {0}", amount);
            _grid.Reposition();
        }

        ///////////////////////////////////////////////////////////////////////////////////
        // 마무리
        
        public void Close()
        {
            // _escapeInfo stays null if Init never ran, so release happens only when a
            // registration exists.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }

            WorldMainUI ui = World.Instance.getMainUI();
            ui.DestroyUI<ShopPreviewPackage>(Manager.Layer.MIDDLE, gameObject.name); // 제거
        }

        /// <summary>
        /// The back shield is placed at this popup's panel depth, is not made transparent, and has
        /// no touch callback.
        /// </summary>
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            UIPanel panel = GetComponent<UIPanel>();

            return new UIBackShield.DisplayInfo()
            {
                Depth = panel.depth,
                AlphaZero = false,
                CallbackTouch = null
            };
        }

       
        public void OnReconnectedGameServer()
        {           
            OnTouchEscapeKey();
        }
        public void OnDisconnectedGameServer()
        {
        }
    }
}
