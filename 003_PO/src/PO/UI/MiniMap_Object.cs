using UnityEngine;
using UnityEngine.SceneManagement;

namespace PO.UI
{
    /// <summary>
    /// Minimap에 표시되는 오브젝트 정보를 가지고 있는 객체.
    /// </summary>
    public abstract class MiniMap_Object : MonoBehaviour
    {
        /// <summary>
        /// Callers use this type to tell markers apart; heads and guardians report Monster, and
        /// party members report Hero.
        /// </summary>
        public enum Type
        {
            None = 0,
            Hero,
            Npc,
            Monster,
            Gimmick,
        }

        protected UISprite _iconImage;              //Icon Image Component.

        protected Transform _objTrans;              //표시하려는 캐릭터의 TransForm 정보.
        protected Vector3 _leftUp = Vector3.zero;   //Minimap이 표시하는 맵의 LeftUp 좌표.
        protected Vector3 _rightDown = Vector3.zero;//Minimap이 표시하는 맵의 RightDown 좌표.
        protected float _mapSize;                   //Minimap이 표시하는 맵의 전체 크기.
                                                    //Minimap이 표시해 주는 월드좌표->Grid좌표 변화시 비율값.
        private Vector2 _ratio = Vector2.zero;
        private float _intervalCheckTimer;          //DataUpdate 함수가 호출된 후 calTimer 체크를 시작하기.
        protected float _intervalCheckTime;         //해당 Second 기준으로 DataUpdate 함수를 호출해 줌.

        private int _depth;                         //Icon 이미지의 depth.
        private string _icon_name = string.Empty;   //Icon 이미지 Name.

        protected Vector3 _prePos = Vector3.zero;   //이전 파티원 좌표.
        protected Transform _myTr;                  //본인 트랜스폼.

        private ButtonHandler _btnHandler;
        private System.Action<MiniMap_Object> _clickCallback = null;

        /// <summary>
        /// MiniMap.cs 에서 오브젝트 컨트롤을 위해 사용되는 고유 ID.
        /// </summary>
        public string Handle { get; protected set; }
        /// <summary>
        /// 타입이 다른 객체를 구분하기 위해 사용.
        /// </summary>
        protected MiniMap_Object.Type _type;

        /// <summary>
        /// 오브젝트의 위치정보를 지속적으로 갱신하는 함수.
        /// </summary>
        /// <param name="elapsed_time"></param>
        public abstract void DataUpdate(float elapsed_time);

        /// <summary>
        /// 오브젝트 초기화.
        /// </summary>
        private void Awake()
        {
            _iconImage = GetComponent<UISprite>();
            // The random interval spreads many markers' updates across frames so they do not all
            // refresh on the same tick. Subclasses set it to 0 to update every call.
            _intervalCheckTime = Random.Range(0.05f, 0.08f);
            _myTr = gameObject.transform;
        }

        /// <summary>
        /// 오브젝트를 초기화.
        /// </summary>
        /// <param name="objtrans"></param>
        /// <param name="leftup"></param>
        /// <param name="rightdown"></param>
        /// <param name="mapsize"></param>
        protected virtual void Init(string handle, Transform objtrans, Vector3 leftup, Vector3 rightdown, float mapsize)
        {
            this.Handle = handle;
            this._objTrans = objtrans;
            this._leftUp = leftup;
            this._rightDown = rightdown;
            this._mapSize = mapsize;
        }

        /// <summary>
        /// X초가 누적이 될때 DataUpdate 함수가 호출된다.
        /// </summary>
        /// <param name="elased_time"></param>
        public virtual void TimerUpdate(float elased_time)
        {

        }

        /// <summary>
        /// 타입에 맞는 이미지를 설정하고 saize 만큼 해상도를 조정해 준다.
        /// </summary>
        /// <param name="icon_name"></param>
        /// <param name="size"></param>
        protected virtual void _setIcon(string icon_name, int size = 0)
        {
            // An unchanged name returns here even when a different size is passed.
            if (_icon_name.Equals(icon_name))
            {
                return;
            }

            _icon_name = icon_name;
            _iconImage.spriteName = icon_name;

            // A size of 0 means the sprite's native pixel size.
            if (size == 0)
            {
                _iconImage.MakePixelPerfect();
            }
            else
            {
                _iconImage.width = size;
                _iconImage.height = size;
            }
        }

        /// <summary>
        /// 현재 활성화된 상태이고, _intervalCheckTime 이 지정한 시간이 넘었는지 확인한다.
        /// </summary>
        /// <param name="elapsed_time"></param>
        /// <returns></returns>
        public virtual bool UpdateCheck(float elapsed_time)
        {
            // Inactive markers do not accumulate time; after Show they resume from the stored
            // timer.
            if (this.gameObject.activeSelf == false)
            {
                return false;
            }

            _intervalCheckTimer += elapsed_time;

            if (_intervalCheckTimer >= _intervalCheckTime)
            {
                // The timer resets to zero rather than keeping the overshoot, so at low frame
                // rates the real period is slightly longer than the interval.
                _intervalCheckTimer = 0f;

                return true;
            }

            return false;
        }

        /// <summary>
        /// 활성화 시킨다.
        /// </summary>
        public virtual void Show()
        {
            if(this.gameObject.activeSelf == true)
            {
                return;
            }

            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// 비활성화 시킨다.
        /// </summary>
        public virtual void Hide()
        {
            if (this.gameObject.activeSelf == false)
            {
                return;
            }

            this.gameObject.SetActive(false);
        }

        /// <summary>
        /// 소멸.
        /// </summary>
        public virtual void Destroy()
        {
            GameObject.Destroy(this.gameObject);
        }

        /// <summary>
        /// 객체 타입 전달.
        /// </summary>
        /// <returns></returns>
        public Type GetObjectType()
        {
            return _type;
        }

        /// <summary>
        /// [World 좌표] -> [Minimap 좌표]로 변경해 준다.
        /// </summary>
        /// <param name="objPos"></param>
        /// <param name="leftUp"></param>
        /// <param name="rightDown"></param>
        /// <returns></returns>
        protected Vector3 _calcPosition(Vector3 objPos, Vector3 leftUp, Vector3 rightDown)
        {
            //Grid상에서의 오브젝트 비율.
            _ratio = _calcRatio(objPos, leftUp, rightDown);
            //Grid상 비율에 정렬되있는 Minimap 좌표 Return.
            return _calcPosByRatio(_ratio.x, _ratio.y);
        }

        /// <summary>
        /// Ratio 란 [Minimap 좌표계(Grid)] 을 기준으로 했을때.
        /// 오브젝트 X 좌표와 Y 좌표의 비율을 나타낸다.
        /// 오브젝트 위치에 아이콘 이미지를 표시하기 위해 계산함.
        /// </summary>
        /// X             Y
        /// _                      
        /// (0,0) = 0         0
        /// (0,1) = 0         1 
        /// (1,0) = 1         0
        /// (1,1) = 1         1
        public Vector2 GetRatio()
        {
            return _ratio;
        }

        /// <summary>
        /// 월드 좌표를 이용해 minimap 이미지에 대한 비율을 구한다.
        /// </summary>
        private Vector2 _calcRatio(Vector3 objPos, Vector3 leftUp, Vector3 rightDown)
        {
            Vector2 ratio = Vector2.zero;

            // Maps world X and Z linearly between the bounds. Example: leftUp.x 0, rightDown.x
            // 200, object x 50 gives 0.25. Positions outside the bounds give ratios outside 0–1,
            // and equal bounds on an axis divide by zero.
            ratio.x = (objPos.x - leftUp.x) / (rightDown.x - leftUp.x);
            ratio.y = (objPos.z - leftUp.z) / (rightDown.z - leftUp.z);

            return ratio;
        }

        /// <summary>
        /// 화면에 Minimap에 표시될 위치정보를 계산.
        /// </summary>
        private Vector2 _calcPosByRatio(float ratioX, float ratioY)
        {
            Vector2 pos = Vector2.zero;
            float mapSize = _mapSize * 0.5f;

            // The map origin is at its centre. Example: _mapSize 256 and ratio (0.25, 0.25) give
            // (−64, 64). Y is negated, so a larger Z ratio moves the icon down.
            pos.x = -mapSize + _mapSize * ratioX;
            pos.y = mapSize - _mapSize * ratioY;

            return pos;
        }

        /// <summary>
        /// Icon 이미지의 String 값을 반환한다.
        /// </summary>
        /// <returns></returns>
        public string GetIconName()
        {
            return _icon_name;
        }

        /// <summary>
        /// Depth 우선순위.
        /// </summary>
        /// <param name="depth"></param>
        protected virtual void _setDepth(int depth)
        {
            // _depth starts at 0, so a first call of _setDepth(0) leaves the sprite's depth
            // untouched.
            if (_depth == depth)
            {
                return;
            }

            _depth = depth;
            _iconImage.depth = _depth;
        }

        public Transform GetObjectTrans()
        {
            return _objTrans;
        }

        public void SetClickCallback(System.Action<MiniMap_Object> callback)
        {
            if (callback == null)
            {
                return;
            }

            // When a handler already exists, it is rebound with a null callback before the new one
            // is registered.
            if (_btnHandler != null)
            {
                _btnHandler = ButtonHandler.Click(this.gameObject, null);
            }

            _clickCallback = callback;
            // The callback receives this marker, so a single handler can serve every marker.
            _btnHandler = ButtonHandler.Click(this.gameObject, e => _onClick());
            _btnHandler.UseOffset = false;
        }

        private void _onClick()
        {
            _clickCallback?.Invoke(this);
        }
    }
}
