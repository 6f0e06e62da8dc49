/*
 * Adds a coupon entry flow to the WigEvents base. A button opens a text-input message box, and
 * confirming sends the entered code to the server through PO.Logic.Events.ReqUseItemCoupon. A
 * success result shows a plain OK box. Each failure result reopens the same input box with an
 * explanation added, so the user can retry until it succeeds or they cancel.
 */
using UnityEngine;
using Shared;
using PO.UI;

namespace PO
{
    public class WigCoupon : WigEvents
    {
        [SerializeField]
        private UnityEngine.GameObject _btn_couponNum;

        /// <summary>
        /// Unity calls only this override, so base.Awake is invoked explicitly to keep the
        /// WigEvents setup.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            ButtonHandler.Click(_btn_couponNum, e => {
                _ClickShowCouponInputButton();
            });
        }

        /// <summary>
        /// Builds and shows the coupon input box, with failedType choosing the message; NONE gives
        /// the plain prompt used on first open and after an empty entry.
        /// </summary>
        private void _ClickShowCouponInputButton(UseCouponFailedType failedType = UseCouponFailedType.NONE)
        {
            string title                = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_TITLE);
            string success_desc         = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_SUCCESS);
            string default_message      = string.Empty;

            switch (failedType)
            {
                case UseCouponFailedType.NONE:
                {
                    default_message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_DEFAULT_MESSAGE);
                }break;

                // Each reuse or mismatch failure appends its reason and a re-enter prompt to the
                // default message, inside a color tag closed by [-].
                case UseCouponFailedType.INCORRECT:
                {
                    default_message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_DEFAULT_MESSAGE);
                    string failed_Desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_FAILED_NUMBER);
                    string reConfirm_msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_RECONFIRM_NUMBER);
                    default_message = string.Format(default_message + "\n\n[FF1212]" + failed_Desc + "\n" + reConfirm_msg + "[-]");
                }break;

                case UseCouponFailedType.ALREADY_USED:
                {
                    default_message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_DEFAULT_MESSAGE);
                    string failed_Desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_ALREADY_USED);
                    string reConfirm_msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_RECONFIRM_NUMBER);
                    default_message = string.Format(default_message + "\n\n[FF1212]" + failed_Desc + "\n" + reConfirm_msg + "[-]");
                }break;

                case UseCouponFailedType.ALREADY_USED_GROUP:
                {
                    default_message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_DEFAULT_MESSAGE);
                    string failed_Desc = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_FAILED_USED);
                    string reConfirm_msg = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_WINDOW_COUPON_POPUP_RECONFIRM_NUMBER);
                    default_message = string.Format(default_message + "\n\n[FF1212]" + failed_Desc + "\n" + reConfirm_msg + "[-]");
                }break;

                // A general failure replaces the prompt with a single table string rather than
                // appending to it.
                case UseCouponFailedType.FAILED:
                {
                    default_message = StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_MB_ACCOUNT_DELETE__DONE_DESC_03);
                }break;
            }
            
            MessageBoxConfirmString msbConfirmstring = SingletonMB<MessageBoxManager>.Instance.Show<MessageBoxConfirmString>(title,
                                                                        default_message,
                                                                        eMessageBox.ConfirmString);
            // Confirm reads the typed code; an empty entry reopens the prompt without contacting
            // the server.
            msbConfirmstring.setButtonInfo(MessageBox.ButtonType._1, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CONFIRM), () =>
            {
                string coupon_num = msbConfirmstring.GetConfirmString();

                if (string.IsNullOrEmpty(coupon_num))
                {
                    _ClickShowCouponInputButton();
                    return;
                }

                // Each failure opens a new prompt through this method, so every attempt gets its
                // own box; a result value not listed in the switch shows nothing further.
                PO.Logic.Events.ReqUseItemCoupon(coupon_num, result =>
                {
                    switch (result)
                    {
                        case Shared.UseCouponResult.UCR_SUCCESS:
                        {
                            SingletonMB<MessageBoxManager>.Instance.Show(title, success_desc, eMessageBox.OK);
                        }break;

                        case Shared.UseCouponResult.UCR_INCORRECT_COUPON:
                        {
                            _ClickShowCouponInputButton(UseCouponFailedType.INCORRECT);
                        }break;

                        case Shared.UseCouponResult.UCR_ALREADY_USED_COUPON:
                        {
                            _ClickShowCouponInputButton(UseCouponFailedType.ALREADY_USED);
                        }break;

                        case Shared.UseCouponResult.UCR_FAILED:
                        {
                            _ClickShowCouponInputButton(UseCouponFailedType.FAILED);
                        }break;

                        case Shared.UseCouponResult.UCR_ALREADY_USED_GROUP_COUPON:
                        {
                            _ClickShowCouponInputButton(UseCouponFailedType.ALREADY_USED_GROUP);
                        }break;
                    }
                });
            });
            // Cancel is given no callback, so pressing it sends no request and opens no further
            // box.
            msbConfirmstring.setButtonInfo(MessageBox.ButtonType._2, StringTable.GetString(PParam3.PParamData_One._ID_TextTable.T_COMMON_CANCEL), null);
        }
    }
}
