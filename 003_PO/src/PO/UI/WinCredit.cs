/*
 * Plays scrolling end credits. Awake builds a UITable of credit rows once from every CreditInfo
 * entry, choosing a prefab by each entry's layout and summing the row heights. Entries with the
 * triple layout are buffered and emitted three names to a row. update then moves the table upward
 * at a fixed speed until it has travelled past the summed height, then stops and shows a logo
 * chosen by language. Closing the window hides the logo and puts the table back at its start
 * position, so the next opening replays the credits.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.Logic;
using PParam3;

namespace PO.UI
{
    public class WinCredit : WindowBase
    {
        [SerializeField] private UIScrollView _scrollView = null;
        [SerializeField] private UITable _table = null;
        [SerializeField] private List<CreditItem> _creditItemPrefabs = new List<CreditItem>();
        [SerializeField] private UIWidget _widgetCredit = null;
        [SerializeField] private GameObject _objLogo = null;
        
        private int _sumHeight = 0;
        private float _targetHeight = 0;
        
        [SerializeField] private Transform _targetTransform = null;
        [SerializeField] private float _startPositionY = -200f;
        [SerializeField] private float _speed = 40.0f;
        
        private bool _isScroll = true;
        
        public WinCredit()
           : base(WinID.Credit, UpdateType.Update)
        {
        }
        
        protected override void Awake()
        {
            base.Awake();

            // The scroll distance starts from the credit widget's own height and grows by every
            // row added below.
            _sumHeight = _widgetCredit.height;

            _targetHeight = _targetTransform.localPosition.y;
            
            Dictionary<int, PParamData_One.Data_CreditInfo> creditList = PParam.Instance.GetAllData_CreditInfo();

            var iter = creditList.GetEnumerator();

            string[] strTri = new string[3];
            for (int i = 0; i < strTri.Length; ++i)
                strTri[i] = string.Empty;
            
            int count_3 = 0;
            int idx = 0;
            while (iter.MoveNext())
            {
                idx++;
                PParamData_One.Data_CreditInfo creditInfo = iter.Current.Value;
                GameObject obj = null;
                CreditItem item = null;

                var isLayout3 = creditInfo.Layout == (int)ECreditLayout.Triple;
                if (isLayout3 == false)
                {
                    // Non-triple prefabs are picked by using the layout value as the list index,
                    // while triple rows use index 3.
                    obj = GameObject.Instantiate<GameObject>(_creditItemPrefabs[creditInfo.Layout].gameObject);
                    obj.SetActive(true);
                    _sumHeight += obj.GetComponent<UIWidget>().height;
                    item = obj.GetComponent<CreditItem>();    
                }

                string strTitle = string.Empty;
                string strMiddle = string.Empty;

                // Text column 1 holds the main line for every layout; only the double layout also
                // reads column 0, as its first argument.
                strTitle = StringTable.GetString((int)PParam._Table_ID.CreditInfo, 1, creditInfo.Index);

                switch ((ECreditLayout)creditInfo.Layout)
                {
                    case ECreditLayout.Title:    //타이틀
                    case ECreditLayout.Info3:
                        item.SetTitle(strTitle);
                        break;

                    case ECreditLayout.Single:   //인명
                        item.SetSingle(strTitle);
                        break;

                    case ECreditLayout.Double:   //좌우 정렬
                        strMiddle = StringTable.GetString((int)PParam._Table_ID.CreditInfo, 0, creditInfo.Index);
                        item.SetDouble(strMiddle, strTitle);
                        break;

                    case ECreditLayout.Triple:   
                        // Triple names wait in strTri until a row of three can be filled or the
                        // group ends.
                        strTri[count_3] = strTitle;
                        count_3++;
                        break;

                    default:
                        break;
                }

                // A triple row is flushed when the buffer is full, when a non-triple entry arrives
                // with one or two names buffered, or when the last entry is a triple. For example,
                // with triple names A and B followed by a single C, two names are buffered when C
                // arrives. A triple row holding A, B and an empty slot is then added before C's
                // own row.
                if (isLayout3 == false && 0 < count_3 && count_3 < 3 || idx == creditList.Count && isLayout3 || count_3 >= 3)
                {
                    GameObject obj_triple = GameObject.Instantiate<GameObject>(_creditItemPrefabs[3].gameObject);
                    obj_triple.SetActive(true);
                    
                    _sumHeight += obj_triple.GetComponent<UIWidget>().height;
                    
                    _table.gameObject.AddChild(obj_triple);

                    item = obj_triple.GetComponent<CreditItem>();
                    item.SetTriple(strTri[0], strTri[1], strTri[2]);

                    // Resetting to empty keeps names from the previous group out of unused slots.
                    for (int i = 0; i < strTri.Length; ++i)
                        strTri[i] = string.Empty;
                        
                    count_3 = 0;
                }
                
                if(obj != null)_table.gameObject.AddChild(obj);
            }

            _table.Reposition();
        }

        public override void update(float elapsed_time)
        {
            if (_isScroll == false)
                return;

            float continuousMoveAmount = elapsed_time * _speed;

            var localPos = _table.transform.localPosition;

            _table.transform.localPosition = new Vector3(localPos.x, localPos.y + continuousMoveAmount, localPos.z);

            // Starting from _startPositionY of -200, with a target of 100 and a summed height of
            // 2000, the table stops after moving 2300 units, about 57.5 s at speed 40.
            if (_targetHeight + _sumHeight <= _table.transform.localPosition.y)
            {
                _isScroll = false;
                SetLogoByLanguageType();
                _objLogo.SetActive(true);
            }
        }

        /// <summary>
        /// Awake does not run again, so the rows built once are reused; only the scroll state, logo
        /// and position are reset here.
        /// </summary>
        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();
            _isScroll = true;
            _objLogo.SetActive(false);
            _table.transform.SetLocalPositionY(_startPositionY);
        }


        private void SetLogoByLanguageType()
        {
            UITexture logoTexture = _objLogo.GetComponent<UITexture>();
            if(logoTexture == null)
            {
                Logger.error("엔딩 크레딧 로고를 설정할 수 없습니다!!, Logo Texture is null!!");
                return;    
            }


            // Each logo texture holds two logos stacked vertically, and the uvRect picks the lower
            // half with y 0 or the upper half with y 0.5.
            switch (Options.GetLanguageType())
            {
                case PParamData_One.LanguageType.LT_Japanese:
                    logoTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture("NewLogo01");
                    logoTexture.uvRect = new Rect(0, 0.0f, 1.0f, 0.5f);
                    break;

                case PParamData_One.LanguageType.LT_TraditionalChinese:
                    logoTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture("NewLogo02");
                    logoTexture.uvRect = new Rect(0, 0.5f, 1.0f, 0.5f);
                    break;
                case PParamData_One.LanguageType.LT_SimpleChinese:
                    logoTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture("NewLogo02");
                    logoTexture.uvRect = new Rect(0, 0.0f, 1.0f, 0.5f);
                    break;
                default:
                    logoTexture.mainTexture = SingletonMB<ResourceManager>.Instance.GetUITexture("NewLogo01");
                    logoTexture.uvRect = new Rect(0, 0.5f, 1.0f, 0.5f);
                    break;
            }        
        }
    }
}
