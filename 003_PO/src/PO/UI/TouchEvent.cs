/*
 * Shows a click effect at each left or right mouse press by cycling through a pool of up to five
 * ready-made effect objects, and resets the AFK timer in two game modes on each press. Start
 * builds the pool. lateUpdate, run in the LateUpdate phase requested from the base class, reacts
 * to input. Hide and Show turn this handling off and on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace PO.UI
{
    public class TouchEvent : ManagedMonoBehaviour
    {
        const string TOUCH_FX = "FX/Prefabs/FXUI/FX_UI_Click";
        private List<GameObject> _fx_list = new List<GameObject>();
        const int MAX_COUNT = 5;
        private int _touch_count;
        private int index = 0;
        private bool _hide;

        public TouchEvent() : base(PO.UpdateType.LateUpdate)
        {
        }

        protected override void Start()
        {
            base.Start();

            for (int i = 0; i < MAX_COUNT; i++)
            {
                GameObject fx = FXUIHelper.GetFxUI(TOUCH_FX, transform, null, 0, 1);

                if (fx != null)
                {
                    fx.SetActive(false);
                    _fx_list.Add(fx);
                }
            }

            // _touch_count is the number of effects actually created, and the ring index wraps on
            // it.
            _touch_count = _fx_list.Count;
        }

        public override void lateUpdate(float elapsed_time)
        {
            if (_hide) return;

            // If any effect failed to load, the pool stays below MAX_COUNT and touch handling
            // stays off.
            if (_fx_list == null || _fx_list.Count < MAX_COUNT || gameObject.activeSelf == false) return;

            if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
            {
                Vector3 screen_pos = Input.mousePosition;
                // The screen point is converted through the UI camera, so the effect lands in UI
                // space.
                Vector3 world_pos = UICamera.mainCamera.ScreenToWorldPoint(screen_pos);

                _showFx(world_pos);

                if (SingletonMB<World>.Instance != null)
                {
                    if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.RVROccupy)
                        SingletonMB<World>.Instance.getGameMode<GameMode.RVROccupy>().ResetAfkUserTimer();
                }
                if (SingletonMB<World>.Instance != null)
                {
                    if (SingletonMB<World>.Instance.getCurrentGameModeType() == GameMode.Type.HeadBattle)
                        SingletonMB<World>.Instance.getGameMode<GameMode.HeadBattle>().ResetAfkUserTimer();
                }
            }
        }

        void _showFx(Vector3 worldPos)
        {
            if (_fx_list != null && _fx_list.Count > 0)
            {
                // Deactivating and then reactivating restarts the effect even if that slot is
                // still playing. For example, the sixth press reuses slot 0 after the index wraps
                // from 5 back to 0.
                _fx_list[index].SetActive(false);
                _fx_list[index].transform.position = worldPos;
                _fx_list[index].SetActive(true);

                index += 1;

                if (index == _touch_count)
                    index = 0;
            }
        }

        public void Show()
        {
            _hide = false;
        }

        /// <summary>
        /// Also stops every effect that is playing. lateUpdate then ignores input until Show is
        /// called.
        /// </summary>
        public void Hide()
        {
            _hide = true;

            for (int i = 0; i < _touch_count; i++)
            {
                _fx_list[i].SetActive(false);
            }
        }
    }
}
