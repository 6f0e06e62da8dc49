/*
 * Shows a dormant account's status panel. SetState turns on only the child at the enum's index and
 * hides the whole widget on Complete, and the recovery button calls the callback copied from
 * CharacterSelectUI in Awake.
 */
using System.Collections.Generic;
using UnityEngine;
using PO.UI;

namespace PO.UI
{
    public class WigDormancyAccount : Widget
    {
        public System.Action OnClickDormancyRecoveryCallback;

        [SerializeField]
        private List<GameObject> _states;
        [SerializeField]
        private GameObject _btnRecovery;

        public WigDormancyAccount() : base(UpdateType.None)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            // Copied once, so a value assigned to the static later is not seen.
            OnClickDormancyRecoveryCallback = CharacterSelectUI.OnClickDormancyRecoveryCallback;
            ButtonHandler.Click(_btnRecovery, new ButtonHandler.listener(_OnClickRecovery));
        }

        public void SetState(State state)
        {
            gameObject.SetActive(state != State.Complete);

            for (int i = 0; i < _states.Count; i++)
            {
                // SetState(Progress) keeps the widget visible, turns on _states[1] and turns off
                // the others.
                _states[i].SetActive(i == (int)state);
            }
        }

        private void _OnClickRecovery(ButtonHandler buttonHandle)
        {
            if (OnClickDormancyRecoveryCallback != null)
            {
                OnClickDormancyRecoveryCallback();
            }
        }

        public enum State
        {
            Lock,
            Progress,
            Complete,
        }
    }
}
