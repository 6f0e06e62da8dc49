/*
 * Shows the current server name with previous and next buttons that report an account move. Awake
 * copies CharacterSelectUI.OnClickAccountMoveButtonCallback into the instance field, so the
 * handler must be set before this widget wakes. If the copied handler is null, the buttons do
 * nothing.
 */
using UnityEngine;

namespace PO.UI
{
    class WigAccountSelector : Widget
    {
        public WigAccountSelector() : base(UpdateType.None)
        {
            
        }

        [SerializeField] GameObject _btnPrev;
        [SerializeField] GameObject _btNext;
        [SerializeField] UILabel _lblServerName;

        public System.Action<GameState_Character.AccountMove> OnClickAccountMoveButtonCallback;

        protected override void Awake ()
        {
            base.Awake();

            OnClickAccountMoveButtonCallback = CharacterSelectUI.OnClickAccountMoveButtonCallback;

            ButtonHandler.Click(_btnPrev, (x) =>
            {
                _OnClickAccountMove(GameState_Character.AccountMove.Prev);
            });

            ButtonHandler.Click(_btNext, (x) =>
            {
                _OnClickAccountMove(GameState_Character.AccountMove.Next);
            });
        }


        public void SetServerName(string serverName)
        {
            _lblServerName.text = serverName;
        }

        private void _OnClickAccountMove(GameState_Character.AccountMove accountMove)
        {
            if (OnClickAccountMoveButtonCallback != null)
                OnClickAccountMoveButtonCallback(accountMove);
        }
    }
}
