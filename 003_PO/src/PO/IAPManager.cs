/*
 * Wraps the HiveIAP calls for store setup, restoring purchases and buying. Init starts HiveIAP,
 * then collects the store products keyed by marketPid. CheckAndRestore restores pending purchases
 * and shows a notice. Purchase passes success to Logic.Shop and shows a message box on failure.
 * Each call stores its callback in a field and always invokes it, whether the store call succeeds
 * or fails.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PParam3;

namespace PO
{
	using PO.UI;
	using Shared;

	public class IAPManager : Singleton<IAPManager>
    {
        public delegate void ResultCallback();

        private bool _isInit = false;
        public bool IsInit() { return true; }

        private Dictionary<string, hive.IAPV4.IAPV4Product> _products = new Dictionary<string, hive.IAPV4.IAPV4Product>();

		public Dictionary<string, hive.IAPV4.IAPV4Product> Products { get { return _products; } }

        private ResultCallback _initCallback;
        /// <summary>
        /// If setup has already succeeded, the callback runs at once. Otherwise it runs after
        /// HiveIAP setup and the product request finish. A second call before then replaces the
        /// stored callback, so only the latest one is invoked.
        /// </summary>
        public void Init(ResultCallback initCallback)
        {
            _initCallback = initCallback;
            
			if (_isInit)
            {
                _initCallback();
                return;
            }

			// Empties the product cache before a new setup attempt, so products from a failed or
			// earlier attempt do not remain.
			_products.Clear();

            HiveIAP.init((bool init_result) =>
            {
                _isInit = init_result;
                if (init_result == false)
                {
                    // On failure _isInit stays false and the callback still runs. Callers cannot
                    // tell from the callback alone whether setup worked.
                    _initCallback();
                    return;
                }

                HiveIAP.requestProducts((hive.IAPV4.IAPV4Product product) =>
                {
                    // Called once per product. For a duplicate marketPid the first product is kept
                    // and the duplicate is logged.
                    if (_products.ContainsKey(product.marketPid))
                    {
                        Logger.error("IAPManager 상품 리스트에 marketPid가 " + product.marketPid + " 값이 이미 존재한다. 상품명 : " + product.title);
                        return;
                    }
                        
                    _products.Add(product.marketPid, product);
                }, 
                ((bool request_product_result) => {
					// Runs whatever request_product_result is, so the cache may be partial or
					// empty at this point.
					_initCallback();
                }));
				
            }, true);
        }

		private ResultCallback _restoreCallback;
	    public void CheckAndRestore(ResultCallback restoreCallback)
        {
            _restoreCallback = restoreCallback;

            // Without a successful Init, no restore is tried and the callback runs right away.
            if (_isInit == false)
            {
                _restoreCallback();
                return;
            }

			HiveIAP.checkAndRestore((bool restore_result, bool exist_resotre) => 
			{
				// The notice is shown only when the restore succeeded and something was actually
				// restored.
				if ( restore_result && exist_resotre )
				{
					// 팝업 메시지 설정
					string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
					string desc = StringTable.GetString(319278);
					SingletonMB<MessageBoxManager>.Instance.Show(title, desc, eMessageBox.OK, "SndUI_Popup_01");
				}

                _restoreCallback();
            });
        }
        
        public void Purchase(ShopGoods shopGoods)
        {
            // The action is built and then invoked right away.
            Action purchase = () => {
				string name = Logic.Shop.GetGoodsName(shopGoods);
				double price = shopGoods.PriceInfo.Amount;
				HiveIAP.purchase(shopGoods.ProductID, name, price, ((bool is_success, string request_pid, string hive_pid, string transaction_id, int statusCode, string err_log) => {
                    if (is_success)
                    {
                        // 마켓 결제 성공이라는 응답
                        Logic.Shop.ResPurchasShopGoods(Error_Shop.SUCCESS, false , shopGoods);
                    }
                    else
                    {
                        // 서버에서 영수증 체크하느라 바빠서 메시지 박스 팝업이 안뜨는 현상 대응
                        HideSingletonMB<CoroutineDelegate>.Instance.nextFrame(delegate () {
                            string title = StringTable.GetString(PParamData_One._ID_TextTable.T_COMMON_NOTICE);
							string desc;
							// A statusCode of -1 shows the cancellation text. Otherwise the
							// store's error log is shown, with the generic purchase error text as
							// a fallback.
							if(statusCode == -1)
							{
								desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_PURCHASE_CANCELED);
								if (string.IsNullOrEmpty(desc))
									desc = "";
							}
							else if (!string.IsNullOrEmpty(err_log))
							{
								desc = err_log;
							}
							else
							{
								desc = StringTable.GetString(PParamData_One._ID_TextTable.T_MB_PURCHASE_ERROR);
								if (string.IsNullOrEmpty(desc))
									desc = "";
							}
							MessageBox messageBox = SingletonMB<MessageBoxManager>.Instance.Show(eMessageBox.OK, "SndUI_Popup_01");
							if (messageBox != null)
                                messageBox.setTitleAndDesc(title, desc);
                        });
                    }
                }));
            };
            purchase();
        }


	}
}
