using PO;
using PO.UI;
using System;
using UnityEngine;

namespace PO.UI
{
    #region 2017.07.26 - 게임 캐릭터 부활 창
    /// <summary>
    /// 게임 캐릭터 부활시 창을 띄우기 위한 클래스
    /// </summary>
    public class SubHeroReviveUI : ManagedMonoBehaviour, IBackShieldHelper, IEscapeKeyListener
    {
        #region SerializeField

        [SerializeField]
        private UILabel costLabel;

        [SerializeField]
        private UITexture costIcon;

        [SerializeField]
        private UILabel labelDesc;

        [SerializeField]
        private UITable costTable;

        [SerializeField]
        private GameObject m_btnRevive;

        [SerializeField]
        private GameObject m_btnNo;

        #endregion

        #region Member Variable
        /// <summary>
        /// 부활 버튼 클릭시 호출 할 Action
        /// </summary>
        private Action _reviveTouchAction = null;

        /// <summary>
        /// 돌아가기 버튼 클릭시 호출 할 Action
        /// </summary>
        private Action _noTouchAction = null;
        #endregion

        public const string GameObjectName = "UIPrefab_SubHeroReviveUI";

        public SubHeroReviveUI()
            : base(UpdateType.None)
        {
        }

        /// <summary>
        /// Each button runs its callback, if set, and then always closes the popup.
        /// </summary>
        void Awake()
        {
            ButtonHandler.Click(m_btnRevive.gameObject, (e) =>
            {
                if (_reviveTouchAction != null)
                {
                    _reviveTouchAction();
                }
                Close();
            });

            ButtonHandler.Click(m_btnNo.gameObject, (e) =>
            {
                if (_noTouchAction != null)
                {
                    _noTouchAction();
                }
                Close();
            });
        }   
        
        /// <summary>
        /// 팝업창 일반 초기화
        /// </summary>
        /// <param name="currencyType">재화 타입</param>
        /// <param name="amount">아이템의 부활에 필요량</param>
        /// <param name="desc">아이템 설명</param>
        /// <param name="costCheck">아이템이 보유량이 부족할떄 표시</param>
        public void init(CurrencyType currencyType, int amount, string desc, bool costCheck = true)
        {
            // Set CurrencyIcon
            var data = CurrencyContainer.GetCostTypeInfo(currencyType);

            var texture = SingletonMB<ResourceManager>.Instance.GetIcon(data.Icon);
            if (texture != null)
                costIcon.mainTexture = texture;

            // The amount is formatted with group separators for the game's culture. Example: 12500
            // becomes "12,500".
            costLabel.text = string.Format("{0}", amount.ToString("n0", Utility.GetCultureInfo()));

            // Repositions after the label changes so the icon and the new text width are laid out
            // again.
            costTable.Reposition();

            // With costCheck false, the label color and the revive button are left as they are.
            if (costCheck)
            {
                // 재화가 부족할 경우 붉은색으로 표시하고 부활 버튼을 비활성화
                if (Singleton<Account>.Instance.getCurrency(currencyType) < amount)
                {
                    costLabel.color = Utility.hexToColor("FE5D5D");

                    ButtonHandler reviveHandler = m_btnRevive.GetComponent<ButtonHandler>();
                    if (reviveHandler != null)
                        reviveHandler.IsEnabledWithColor = false;
                }
                else
                {
                    costLabel.color = Utility.hexToColor("FFFFFF");
                }
            }

            // desc must be a format string; the currency's display name fills {0}.
            labelDesc.text = string.Format(desc, StringTable.GetString(data.Name));
        }

        /// <summary>
        /// 팝업창 초기화(기존과 다르게 이펙트등 비용 이외의 requried로 화면 구성시 사용(코스튬용))
        /// </summary>
        /// <param name="textureName">아이템의 대한 텍스쳐 명</param>
        /// <param name="amount">아이템의 부활에 필요량</param>
        /// <param name="desc">아이템 설명</param>
        public void init(string textureName, int amount, string desc)
        {
            var texture = SingletonMB<ResourceManager>.Instance.GetIcon(textureName);
            if (texture != null)
                costIcon.mainTexture = texture;

            costLabel.text = string.Format("{0}", amount.ToString("n0", Utility.GetCultureInfo()));

            costTable.Reposition();

            labelDesc.text = desc;
        }

        public void SetCostTextColor(Color color)
        {
            costLabel.color = color;
        }

        #region Interface Methods

        /// <summary>
        /// 팝업창의 BackShield 관련 데이터.
        /// </summary>
        /// <returns></returns>
        public UIBackShield.DisplayInfo GetDisplayInfo()
        {
            // AlphaZero and a null CallbackTouch give an invisible shield that does nothing when
            // touched.
            return new UIBackShield.DisplayInfo()
            {
                Depth = GetComponent<UIPanel>().depth,
                AlphaZero = true,
                CallbackTouch = null
            };
        }

        /// <summary>
        /// 팝업창의 escape키 처리시 close
        /// </summary>
        public void OnTouchEscapeKey()
        {
            Close();
        }

        #endregion

        /// <summary>
        /// 버튼별 Action을 입력 합니다.
        /// </summary>
        /// <param name="reviveButton">부활 버튼인지 o, x 버튼인지</param>
        /// <param name="clicked">버튼 클릭시 Action</param>
        public void setButtonInfo(bool reviveButton, Action clicked)
        {
            if (reviveButton)
                _reviveTouchAction = clicked;
            else
                _noTouchAction = clicked;
        }

        /// <summary>
        /// Unregisters from the updater and then destroys the popup on the middle UI layer; any
        /// callbacks must already have run.
        /// </summary>
        public void Close()
        {
            Singleton<Updater>.Instance.Remove(this);
            SingletonMB<World>.Instance.getMainUI().DestroyUI<SubHeroReviveUI>(Manager.Layer.MIDDLE);
        }
    }
    #endregion
}
