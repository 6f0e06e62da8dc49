/*
 * Shows an event banner card by activating, from a list of child prefabs, the one whose GameObject
 * name matches the banner data's prefab name, and reports clicks through a static callback. Start
 * adds a start effect and a click handler. SetCardInfo can run any time after the card exists. It
 * stores the banner info that the click handler later passes to ClickHelperCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

namespace PO.UI
{
    public class HelperCard_Event : HelperCard
    {
        [SerializeField]
        private UIWidget _targetWidget = null;
        [SerializeField]
        private List<GameObject> _inCardList = null;

        private GameObject _startFX;

        private EventBannerInfo _old_eventInfo = null;

        /// <summary>
        /// Set by the owner of the cards and shared by every event card. It is only invoked when
        /// non-null, so a click before it is assigned does nothing.
        /// </summary>
        public static System.Action<EventBannerInfo> ClickHelperCallback
        {
            private get;
            set;
        }

        protected override void Start()
        {
            base.Start();

            // The effect may fail to load, so it is only activated when non-null.
            _startFX = FXUIHelper.GetFxUI("FX/Prefabs/FXUI/FX_UI_NewGuest_Button", _fxContainer, _targetWidget);

            if (_startFX != null)
            {
                _startFX.SetActive(true);
            }

            ButtonHandler.Click(gameObject, (e) =>
            {
                _OnClickBanner();
            });
        }

        private void _OnClickBanner()
        {
            if (ClickHelperCallback != null)
            {
                ClickHelperCallback(_old_eventInfo);
            }
        }

        public void SetCardInfo(EventBannerInfo info)
        {
            // Stored before matching so a click reports this banner even when no prefab matches.
            _old_eventInfo = info;

            var isMathedAll = false;
            // Every non-matching child is deactivated. If several children share the matching
            // name, all of them are shown and animated.
            for (var i = 0; i < _inCardList.Count; ++i)
            {
                var child = _inCardList[i];

                if (child.name == info.PParamData.PrefabName)
                {
                    child.SetActive(true);

                    // The description label is optional. Its text is looked up by the banner's
                    // table index.
                    var findDesc = Utility.findChildComponent<UILabel>(child, "Desc");
                    if (findDesc != null)
                    {
                        var desc = StringTable.GetString((int)PParam._Table_ID.EventBanner, 0, info.PParamData.Index);
                        findDesc.text = desc;
                    }

                    isMathedAll = true;

                    //이벤트 배너 Tween
                    TweenPosition.Begin(child, 0, new Vector3(300, 0, 0));
                    // The first call snaps the card 300 units to the right with zero duration. The
                    // second slides it back to the origin over 0.25 s with cubic ease-out.
                    TweenPosition.Begin(child, 0.25f, new Vector3(0, 0, 0)).method = UITweener.Method.CubicOut;
                }
                else
                {
                    child.SetActive(false);
                }
            }

            // With no match every child stays hidden and only an error is logged.
            if (isMathedAll == false)
            {
                Logger.error("@eventBanner 설정된 이벤트 배너 프리팹을 찾을수 없다, {0}",
                    info.PParamData.PrefabName);
            }
        }
    }
}
