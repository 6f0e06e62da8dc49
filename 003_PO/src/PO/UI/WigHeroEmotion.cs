/*
 * Runs the hero social-action bar. Its toggle button opens or closes the bar and rebuilds two
 * lists each time: instantiated emotion buttons in a UIGrid and emoticon cells in a UIReuseGrid,
 * both filled from the account's SocialActionContainer. Using an item sends
 * SocialAction.ReqUseSocialAction with the data ID, starts a cooldown shared by every item of that
 * kind and closes the bar in view mode. update counts both cooldowns down and hands each item the
 * remaining fraction for its overlay.
 */
using System.Collections.Generic;
using UnityEngine;
using PO;
using PO.Logic;
using PParam3;


namespace PO.UI
{
    public class WigHeroEmotion : Widget
    {
        /// <summary>
        /// Ties one emoticon's data to the owning widget, so its cell can call PlayEmoticon back.
        /// </summary>
        public class EmoticonItemCellData : IReuseCellData
        {
            public PParamData_One.Data_SocialActionInfo pparmData;
            public WigHeroEmotion parent;
            private int _index = 0;
            public int Index
            {
                get
                {
                    return _index;
                }
                set
                {
                    _index = value;
                }
            }

            public bool Selected { get; set; }
        }


        [SerializeField]
        private GameObject _btnEmotion;

        [SerializeField]
        private GameObject _btnClose;

        [SerializeField]
        private GameObject _socialActionBar;

        [SerializeField]
        private GameObject _emotionItem;

        [SerializeField]
        private UIGrid _emotionGrid;

        [SerializeField]
        private GameObject _emoticonItem;

        [SerializeField]
        private UIReuseGrid _reuseGridEmoticonItemList;

        /// <summary>
        /// Seconds left on the shared emotion and emoticon cooldowns. Zero means no cooldown, and
        /// update stops touching the items once a timer reaches it.
        /// </summary>
        private float currEmotionCoolTime;
        private float currEmoticonCoolTime;

        private List<WigHeroEmotionItem> _heroEmotionItems = new List<WigHeroEmotionItem>();

        public WigHeroEmotion()
            : base(UpdateType.Update)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            _socialActionBar.SetActive(false);

            ButtonHandler.Click(_btnEmotion, _OnClickEmotion);
            ButtonHandler.Click(_btnClose, _OnClickClose);
        }

        public override void update(float elapsed_time)
        {
            // Clamping to [0, Config.UseEmotionCoolTime] makes the timer land exactly on zero, and
            // that last pass sends 0, which hides every overlay. Example: with a cool time of 10
            // and 4 s left, each item receives 0.4.
            if(currEmotionCoolTime != 0)
            {
                currEmotionCoolTime = Mathf.Clamp(currEmotionCoolTime - elapsed_time, 0, Config.UseEmotionCoolTime);

                float time = currEmotionCoolTime / Config.UseEmotionCoolTime;

                for (int i = 0; i < _heroEmotionItems.Count; ++i)
                {
                    _heroEmotionItems[i].SetCoolTime(time);
                }
            }

            if(currEmoticonCoolTime != 0)
            {
                // The emoticon timer is clamped and divided by the same emotion cool time
                // constant.
                currEmoticonCoolTime = Mathf.Clamp(currEmoticonCoolTime - elapsed_time, 0, Config.UseEmotionCoolTime);

                var time = currEmoticonCoolTime / Config.UseEmotionCoolTime;

                foreach(var item in _reuseGridEmoticonItemList.CellListData)
                {
                    (item as WigHeroEmoticonItem).UpdateCoolTime(time);
                }
            }
        }

        private void _OnClickEmotion(ButtonHandler buttonHandle)
        {
            // The toggle works from the current hierarchy state, and both lists are rebuilt on
            // every click, including the click that closes the bar.
            _socialActionBar.SetActive(!_socialActionBar.activeInHierarchy);

            _CreateEmotionItem();

            _CreateEmoticonItem();
        }

        private void _OnClickClose(ButtonHandler buttonHandle)
        {
            _socialActionBar.SetActive(false);
        }

        private void _CreateEmotionItem()
        {
            // The old buttons are removed first, so opening the bar again does not stack
            // duplicates.
            _ClearEmotionItems();

            for (int i = 0; i < Singleton<Account>.Instance.SocialActionContainer.CurrentHeroEmotionPParamDatas.Count; i++)
            {
                // Clones of the template go under the grid and are activated explicitly, so the
                // template object's own state does not matter.
                var item = Instantiate(_emotionItem, _emotionGrid.transform);
                item.SetActive(true);

                // data is captured per iteration by the click closure, so each button requests its
                // own social action ID.
                PParamData_One.Data_SocialActionInfo data = Singleton<Account>.Instance.SocialActionContainer.CurrentHeroEmotionPParamDatas[i];

                var emotionItem = item.GetComponent<WigHeroEmotionItem>();
            
                emotionItem.SetData(data.IconName);

                _heroEmotionItems.Add(emotionItem);

                ButtonHandler.Click(item, (x) =>
                {
                    // Any emotion click restarts the cooldown that is shared by all emotion
                    // buttons.
                    currEmotionCoolTime = Config.UseEmotionCoolTime;
                    SocialAction.ReqUseSocialAction(data.ID);

                    if (Singleton<Manager>.Instance.IsInViewMode())
                    {
                        _socialActionBar.SetActive(false);
                    }
                });
            }

            _emotionGrid.Reposition();
        }

        private void _ClearEmotionItems()
        {
            for(int i = 0; i < _heroEmotionItems.Count; ++i)
            {
                // Destroy takes effect only at the end of the frame, so deactivating first hides
                // the old buttons while the new ones are created and positioned in the same frame.
                _heroEmotionItems[i].gameObject.SetActive(false);
                Destroy(_heroEmotionItems[i].gameObject);
            }

            _heroEmotionItems.Clear();
        }

        private void _CreateEmoticonItem()
        {
            // The reuse grid is reset and emptied before refilling, so each opening shows the
            // current emoticon list exactly once.
            _reuseGridEmoticonItemList.InitData(null);
            _reuseGridEmoticonItemList.ClearItem(false);


            Singleton<Account>.Instance.SocialActionContainer.CurrentHeroEmoticonPParamDatas.ForEach(x =>
            {
                EmoticonItemCellData newCellData = new EmoticonItemCellData();
                newCellData.pparmData = x;
                newCellData.parent = this;
                // Index is read from MaxCellData before each AddItem call.
                newCellData.Index = _reuseGridEmoticonItemList.MaxCellData;

                _reuseGridEmoticonItemList.AddItem(newCellData, false);
            });

            _reuseGridEmoticonItemList.UpdateAllCellData(false);
        }

        /// <summary>
        /// Called from WigHeroEmoticonItem. It follows the emotion click path, but starts the
        /// emoticon cooldown instead.
        /// </summary>
        public void PlayEmoticon( int emoticonID)
        {
            currEmoticonCoolTime = Config.UseEmotionCoolTime;

            SocialAction.ReqUseSocialAction(emoticonID);

            if (Singleton<Manager>.Instance.IsInViewMode())
            {
                _socialActionBar.SetActive(false);
            }
        }

    }

}
