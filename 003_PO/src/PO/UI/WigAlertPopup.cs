/*
 * Queues field-boss and enemy-area alert requests and shows them one at a time. Each Add call
 * stores a type plus its parameters and reactivates the object. update dequeues one entry whenever
 * the state is None, and _showPopup loads and parents the matching prefab and fades the root panel
 * in. While in FadeIn, update drives the popup's timer until it reports finished, then _hidePopup
 * fades the panel out. The fade-out callback destroys the popup and returns the state to None,
 * which lets the next queued alert show; with the queue empty in the None state the object
 * deactivates itself.
 */
using UnityEngine;

namespace PO.UI
{
    public class WigAlertPopup : Widget
    {
        /// <summary>
        /// Set only once the loaded prefab has an AlertPopup_Base component; cleared again by the
        /// fade-out callback.
        /// </summary>
        AlertPopup_Base _currentAlertPopup = null;

        /// <summary>
        /// None means ready for the next queued alert; update does nothing during FadeOut and waits
        /// for the tween callback to reset the state to None.
        /// </summary>
        public enum State
        {
            None,
            FadeIn,
            FadeOut,
        }

        public enum Type
        {
            FieldBoss,
            EnemyArea,
        }

        private class PopupData
        {
            public Type Type;
            /// <summary>
            /// Passed unchanged to AlertPopup_Base.Show; each Add method stores exactly one
            /// element.
            /// </summary>
            public object[] Params;
        }

        private State _state = State.None;

        private UIPanel _rootPanel;
        private TweenAlpha _tweenAlpha;

        /// <summary>
        /// Pending alerts in arrival order; a burst of Add calls is shown in turn, one popup after
        /// another.
        /// </summary>
        private System.Collections.Generic.Queue<PopupData> _reservedData = new System.Collections.Generic.Queue<PopupData>();

        public WigAlertPopup() : base(UpdateType.Update)
        {

        }

        protected override void Awake()
        {
            base.Awake();
            _rootPanel = gameObject.GetOrAddComponent<UIPanel>();
            _rootPanel.depth = 301;   //!< 메시지 보이는 패널 다음으로 높게
        }

        public void AddEnemyAreaAlert(AllianceType enemyAlliance)
        {
            PopupData data = new PopupData();
            data.Type = Type.EnemyArea;
            data.Params = new object[1] { enemyAlliance };
            
            _reservedData.Enqueue(data);

            // update hides this object when the queue runs dry, so each new alert turns it back
            // on.
            gameObject.SetActive( true );
        }

        public void AddFieldBossAlert( string bossInfo )
        {
            PopupData data = new PopupData();
            data.Type = Type.FieldBoss;
            data.Params = new object[1] { bossInfo };
            
            _reservedData.Enqueue(data);

            gameObject.SetActive( true );
        }

        public override void update(float elapsed_time)
        {
            if (_state == State.None)
            {
                //! 큐에 예약된 정보가 없다면
                if( _reservedData.Count == 0 )
                {
                    //! 알림창을 숨긴다
                    gameObject.SetActive( false );
                    return;
                }

                //! 예약된 정보로 팝업을 보여준다
                _showPopup( _reservedData.Dequeue() );
            }
            else if( _state == State.FadeIn && _currentAlertPopup != null )
            {
                _currentAlertPopup.UpdateTimer( elapsed_time );

                if( _currentAlertPopup.IsFinished() )
                {
                    _hidePopup();
                }
            }
        }

        private void _showPopup( PopupData popupdata )
        {
            // Keeps a second popup from overlapping one that is still fading in or out.
            if( _state != State.None )
            {
                return;
            }

            _state = State.FadeIn;

            //! 프리팹을 불러온다
            string path = "UI/Prefabs";
            string fileName = string.Empty;

            switch( popupdata.Type )
            {
                case Type.FieldBoss:
                    fileName = AlertPopup_FieldBoss.PrefabName;
                    break;
                case Type.EnemyArea:
                    fileName = AlertPopup_EnemyArea.PrefabName;
                    break;
                default:
                    return;
            }

            var popup = SingletonMB<ResourceManager>.Instance.Load( path, fileName, false ) as GameObject;
            if( popup == null )
            {
                return;
            }

            popup.transform.SetParent( transform );
            popup.transform.localPosition = Vector3.zero;
            popup.transform.localRotation = Quaternion.identity;
            popup.transform.localScale = Vector3.one;

            AlertPopup_Base popupControl = popup.GetComponent<AlertPopup_Base>();
            // A prefab without the control script is destroyed rather than left under this widget.
            if( popupControl == null )
            {
                GameObject.DestroyImmediate( popup );
                return;
            }

            _currentAlertPopup = popupControl;
            _currentAlertPopup.Show( popupdata.Params );

            // The zero-length tween snaps the panel to fully transparent, so the following 0.3
            // second fade always starts from alpha 0.
            _tweenAlpha = TweenAlpha.Begin( _rootPanel.gameObject, 0f, 0f, 0f );

            //! 보여지는 연출
            _tweenAlpha = TweenAlpha.Begin( _rootPanel.gameObject, 0.3f, 1f, 0f );
            // TweenAlpha.Begin reuses the tween on the panel object, so the callback added by the
            // previous _hidePopup is removed here; otherwise it would destroy the new popup when
            // this fade-in ends.
            _tweenAlpha.onFinished.Clear();
        }

        private void _hidePopup()
        {
            if( _state != State.FadeIn )
            {
                return;
            }

            _state = State.FadeOut;

            _tweenAlpha = TweenAlpha.Begin( _rootPanel.gameObject, 0.3f, 0f, 0f );
            // The state stays FadeOut until this callback runs, so the next alert only appears
            // after the fade has finished and the old popup is gone.
            _tweenAlpha.onFinished.Add( new EventDelegate( () =>
            {
                GameObject.DestroyImmediate( _currentAlertPopup.gameObject );
                _currentAlertPopup = null;
                _state = State.None;
            } ) );
        }
    }
}
