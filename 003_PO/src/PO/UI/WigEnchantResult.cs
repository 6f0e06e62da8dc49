/*
 * Presents the outcome of one or more enchant attempts. SetData counts the true entries in
 * resultList and fills the summary panel. When more than one attempt was made, it also fills the
 * per-attempt list and shifts the summary left. It shows the success background effect if at least
 * one attempt succeeded, otherwise the fail effect. Every SetData registers the window with the
 * escape manager. The OK button and the escape key both go through _Close, which hides the effects
 * and the window, runs the stored close callback once and releases the escape registration.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Logic;
using PParam3;


namespace PO.UI
{
    /// <summary>
    /// One row of the multi-attempt list: a success flag plus the three strings shown in that row.
    /// </summary>
    class EnchantResultInfo
    {
        public bool bSuccess;
        public string strEnchantResult;
        public string strEnchantProb;
        public string strEnchantLevel;
    }

    class WigEnchantResult : Widget, IEscapeKeyListener
    {
        /*** Member Variables ***/

        [SerializeField] UISprite _imgBack;
        [SerializeField] WigEnchantResultInfo wigEnchantResultInfo;
        [SerializeField] WigEnchantResultList wigEnchantResultList;
        [SerializeField] GameObject _btnOK;

        bool _isShowList;
        Action _onClickCloseCallback;

        const int _RESULT_INFO_SINGLE_POSX = 0;
        const int _RESULT_INFO_MULTI_POSX = -140;

        /// <summary>
        /// Both widths are 630, so the background width is the same in single and list mode; only
        /// the summary's X position differs.
        /// </summary>
        readonly int WIDTH_SHOW_RESULT_LIST_BACKGROUND = 630;
        readonly int WIDTH_SHOW_RESULT_BACKGROUND = 630;

        GameObject _fxEnchantResultSuccessBack;
        GameObject _fxEnchantResultFailBack;

        EscapeListenerInfo _escapeInfo;

        /*** Constructors ***/
        public WigEnchantResult() : base() { }

        /*** Override Methods***/
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btnOK, delegate (ButtonHandler buttonHandler)
            {
                _Close();
            });

            // Init creates the item slot whose icon GetResultInfoUIWidget returns, so it must run
            // before the effects below are anchored to that widget.
            wigEnchantResultInfo.Init();

            _fxEnchantResultSuccessBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_L", this.transform, this.GetResultInfoUIWidget(), 0, -5);
            _fxEnchantResultFailBack = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_Gear_Strengthen_DL", this.transform, this.GetResultInfoUIWidget(), 0, -5);

            _fxEnchantResultSuccessBack.SetActive(false);
            _fxEnchantResultFailBack.SetActive(false);
        }


        /*** Methods***/
        public void SetData(List<bool> resultList, List<EnchantResultInfo> resultInfoList, Item resultItem, int beforeEnchantLevel, string itemStat, int itemStatValue, int addLevelValue, int addStatValue, Action onClickCloseCallback)
        {
            // The window is parked far below the screen for one frame and moved back to the origin
            // on the next frame, so it is laid out before it becomes visible.
            transform.localPosition = Vector3.up * -10000f;

            _escapeInfo = World.Instance.EscapeManager.AddListner(this);

            gameObject.SetActive(true);

            // Exactly one result centres the summary at X 0 and hides the list. Any other count
            // uses list mode with the summary at X -140.
            if (resultList.Count == 1)
            {
                _isShowList = false;
                _imgBack.width = WIDTH_SHOW_RESULT_BACKGROUND;
                wigEnchantResultInfo.transform.SetLocalPositionX(_RESULT_INFO_SINGLE_POSX);
            }
            else
            {
                _isShowList = true;
                _imgBack.width = WIDTH_SHOW_RESULT_LIST_BACKGROUND;
                wigEnchantResultInfo.transform.SetLocalPositionX(_RESULT_INFO_MULTI_POSX);
            }


            wigEnchantResultList.gameObject.SetActive(_isShowList);

            int sucessCount = 0;
            for (int i = 0; i < resultList.Count; ++i)
                if (resultList[i]) sucessCount++;

            wigEnchantResultInfo.SetData(sucessCount > 0, sucessCount, resultItem, _GetResultText(sucessCount > 0), StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_LEVEL),
                beforeEnchantLevel, itemStat, itemStatValue, addLevelValue, addStatValue);

            if (resultList.Count > 1)
            {
                wigEnchantResultList.SetData(resultInfoList);
                GetResultListUIWidget();
            }
            else
            {
                GetResultInfoUIWidget();
            }

            // For example, results [false, true, false] give sucessCount 1, so the success effect
            // plays and the summary reports success.
            bool sucess = sucessCount >= 1 ? true : false;

            _fxEnchantResultSuccessBack.SetActive(sucess);
            _fxEnchantResultFailBack.SetActive(!sucess);

            _onClickCloseCallback = onClickCloseCallback;

            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate ()
            {
                this.transform.localPosition = Vector3.zero;
            });
        }

        public UIWidget GetResultInfoUIWidget()
        {
            return wigEnchantResultInfo.GetUIWidget();
        }

        public UIWidget GetResultListUIWidget()
        {
            return wigEnchantResultList.GetUIWidget();
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }

        void _Close()
        {
            if (_fxEnchantResultSuccessBack != null)
            {
                _fxEnchantResultSuccessBack.SetActive(false);
            }

            if (_fxEnchantResultFailBack != null)
            {
                _fxEnchantResultFailBack.SetActive(false);
            }

            gameObject.SetActive(false);

            // The callback is cleared after it runs, so a second close does not call it again
            // until SetData stores a new one.
            if (_onClickCloseCallback != null)
            {
                _onClickCloseCallback();
                _onClickCloseCallback = null;
            }

            // Releases the registration that SetData made with the escape manager.
            if (_escapeInfo != null)
            {
                _escapeInfo.Release();
            }
        }

        string _GetResultText(bool bResult)
        {
            if (bResult) return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_SUCCESS);
            else return StringTable.GetString(PParamData_One._ID_TextTable.T_WINDOW_ITEM_CONTENTS_ENCHANT_FAIL);
        }
    }

}
