/*
 * Pop-up picker of special pocket slots. Init registers an escape listener, stores the selection
 * callback and shows the widget. A button tap reports its slot and closes, and the escape key
 * closes without reporting. Either way the listener is released.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace PO.UI
{
    public class WigSlotSelect : Widget, IEscapeKeyListener
    {
        [SerializeField] private List<GameObject> _slotList;
        private EscapeListenerInfo _escape_info;
        private Action<WigPocketItemArea.SlotType> _selectSlotCallback;


        public WigSlotSelect() : base(UpdateType.None)
        {
        }

        protected override void Awake()
        {
            base.Awake();

            for (int i = 0; i < _slotList.Count; i++)
            {
                var idx = i;
                var btn = ButtonHandler.Click(_slotList[i], buttonHandler =>
                 {
                     if (_selectSlotCallback != null)
                     {
                         // Buttons map to slot types from the third value on, so the first button
                         // reports Special_1 and the fourth reports Special_4.
                         _selectSlotCallback((WigPocketItemArea.SlotType)(2 + idx));
                     }

                     _Close();
                 });
                btn.UseOffset = false;
            }
        }

        public void Init(Action<WigPocketItemArea.SlotType> selectSlotCallback)
        {
            // The listener is added on every Init and released by _Close. Calling Init again while
            // open would replace the stored info without releasing the earlier listener.
            _escape_info = SingletonMB<World>.Instance.EscapeManager.AddListner(this, 0);
            _selectSlotCallback = selectSlotCallback;
            gameObject.SetActive(true);
        }

        public void OnTouchEscapeKey()
        {
            _Close();
        }

        private void _Close()
        {
            if (_escape_info != null)
            {
                _escape_info.Release();
                _escape_info = null;
            }
            gameObject.SetActive(false);
        }
    }
}
