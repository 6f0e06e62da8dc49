/*
 * Shows one party member's portrait slot: face texture, level, name, leader tag, state icon,
 * low-HP edge, revive effect and an animated HP bar. Setters fill these views from outside, and
 * ChangeState switches the whole slot between visual states. The per-frame update hands the stored
 * current and maximum HP to a SpriteHPAnimation. Touching the menu button reports the HeroIdx set
 * by SetHeroInfo to the callback installed by SetTouchCallback. HP handling runs only when both HP
 * sprites are assigned.
 */
using UnityEngine;
using PO;
using System;

namespace PO.UI
{
    public class PartyMemberPortrait : ManagedMonoBehaviour
    {
        //--[    영웅얼굴    ]--
        [SerializeField] private UITexture _texHeroFace;

        //--[    레벨    ]--
        [SerializeField] private UILabel _labelHeroLevel;

        //--[    리더태그    ]--
        [SerializeField] private UISprite _spriteLeaderTag;

        //--  상태 아이콘
        [SerializeField] private UISprite _spriteState;

        //--  엣지 표시 (HP 낮음표시)
        [SerializeField] private GameObject _objEdge;

        //--  이름
        [SerializeField] private UILabel _labelHeroName;

        //--  hp게이지
        [SerializeField] private UISprite _hpProgressBar;
        /// <summary>
        /// Second bar handed to the HP animation together with the main bar. Both must be set, or
        /// SetHP and update do nothing.
        /// </summary>
        [SerializeField] private UISprite _hpProgressBar_Ani;

        // 터치 콜백
        [SerializeField] private GameObject _btnHeroMenu;
        /// <summary>
        /// Set by SetTouchCallback; while it is null, touches do nothing.
        /// </summary>
        private Action<long> _actionTouchMember;

        // 부활 연출
        [SerializeField]    private GameObject _objRevive;

        /// <summary>
        /// Face tint used by the Die state. SetPortraitDieColor replaces it, and the new color
        /// appears at the next ChangeState(State.Die).
        /// </summary>
        private Color _dieColor = Color.red;

        public enum State
        {
            SameChannel,
            NotSameChannel,
            StandBy,
            Die,
            Dungeon,
            HPWarning
        }

        private readonly string STATE_ICON_STANDBY = "icon_party_2";
        private readonly string STATE_ICON_DIE = "icon_party_1";
        private readonly string STATE_ICON_DUNGEON = "icon_party_3";

        public long HeroIdx { get; private set; }

        private SpriteHPAnimation _hpAnimation = new SpriteHPAnimation();

        /// <summary>
        /// Values that update passes to the HP animation every frame; SetHP and the StandBy and Die
        /// states write them.
        /// </summary>
        private long _currHP = 0;
        private long _maxHP = 0;

        void Awake()
        {
            // The click handler reads HeroIdx when the touch happens, not when it is registered,
            // so a later SetHeroInfo is picked up.
            if (this._btnHeroMenu != null)
            {
                ButtonHandler.Click(this._btnHeroMenu, (e) =>
                {
                    if (_actionTouchMember != null)
                    {
                        _actionTouchMember(this.HeroIdx);
                    }
                }).UseOffset = false;
            }

            // The low-HP edge starts hidden, and only the HPWarning state turns it on.
            this._objEdge.SetActive(false);
        }

        public PartyMemberPortrait()
            : base(UpdateType.Update)
        {
            
        }

        /// <summary>
        /// 파티장 태그 표시
        /// </summary>
        public void SetLeader(bool isLeader)
        {
            this._spriteLeaderTag.enabled = isLeader;
        }

        /// <summary>
        /// 영웅 정보 설정
        /// </summary>
        /// <param name="pparamID">영웅 PParam ID</param>
        public void SetHeroInfo(long heroIdx, int pparamID, int heroLevel, string name, int secondClassID)
        {
            this.HeroIdx = heroIdx;

            this.SetPortrait(pparamID, secondClassID);

            // When a level-correction entry targets the current map, that entry's level replaces
            // the shown level, and the first match wins. For example, a level 35 hero on a map
            // whose entry has Level 20 shows 20.
            var cLvData = PParam.Instance.GetAllData_LevelCorrectionPerMode();
            if (!ReferenceEquals(cLvData, null))
            {
                var dic = cLvData.GetEnumerator();
                while (dic.MoveNext())
                {
                    var data = dic.Current.Value;
                    if (data.TargetMapID == World.Instance.CurrentMapResourceID)
                    {
                        heroLevel = data.Level;
                        break;
                    }
                }
            }

            this._labelHeroLevel.text = heroLevel.ToString();
            this._labelHeroName.text = name;

            // The HP animation is reset whenever a new hero is assigned to this slot.
            _hpAnimation.Reset();
        }

        /// <summary>
        /// 포트레이트 설정
        /// </summary>
        public void SetPortrait(int pparamID, int secondClassID)
        {
            // The icon name depends on both the hero's PParam ID and the second class ID, so a
            // class change needs another SetPortrait call.
            var iconPath = PO.Logic.Heroes.GetHeroPortraitIconName((PParam3.PParamData_One._ID_Hero)pparamID, secondClassID);

            this._texHeroFace.mainTexture = ResourceManager.Instance.GetIcon(iconPath);
        }

        /// <summary>
        /// 영웅 이름 설정
        /// </summary>
        public void SetHeroName(string name)
        {
            this._labelHeroName.text = name;
        }

        public string GetHeroName()
        {
            return _labelHeroName.text;
        }

        /// <summary>
        /// 영웅 레벨 설정
        /// </summary>
        public void SetLevel(short level)
        {
            this._labelHeroLevel.text = level.ToString();
        }

        /// <summary>
        /// HP 설정
        /// </summary>
        public void SetHP(long currentHP, long maxHP, bool init = false)
        {
            if (this._hpProgressBar != null &&
                this._hpProgressBar_Ani != null)
            {
                this._currHP = currentHP;
                this._maxHP = maxHP;

                // The stored values set here are what update keeps feeding to the animation on
                // later frames.
                _hpAnimation.InitHP(_hpProgressBar, _hpProgressBar_Ani, currentHP, maxHP);
            }
        }

        public override void update(float elapsed_time)
        {
            if (this._hpProgressBar != null &&
                this._hpProgressBar_Ani != null)
            {
                _hpAnimation.UpdateHP(_currHP, _maxHP);
            }
        }

        /// <summary>
        /// 상태 변경
        /// </summary>
        public void ChangeState(State state)
        {
            // Each state sets the gray flag, tint, state icon and edge together, so switching
            // state fully replaces the previous look.
            switch (state)
            {
                case State.SameChannel:
                    {
                        this._texHeroFace.SetGray(false);
                        this._texHeroFace.color = Color.white;
                        this._spriteState.gameObject.SetActive(false);
                        this._objEdge.SetActive(false);
                    }
                    break;

                case State.NotSameChannel:
                    {
                        this._texHeroFace.SetGray(true);
                        this._texHeroFace.color = Color.white;
                        this._spriteState.gameObject.SetActive(false);
                        this._objEdge.SetActive(false);
                    }
                    break;

                case State.StandBy:
                    {
                        this._texHeroFace.SetGray(false);
                        this._texHeroFace.color = Color.red;
                        this._spriteState.gameObject.SetActive(true);
                        this._spriteState.spriteName = STATE_ICON_STANDBY;
                        this._objEdge.SetActive(false);
                        // Zeroing the stored HP means the next update passes zero to the HP
                        // animation until SetHP is called again.
                        this._currHP = 0;
                    }
                    break;

                case State.Die:
                    {
                        this._texHeroFace.SetGray(false);
                        this._texHeroFace.color = _dieColor;
                        this._spriteState.gameObject.SetActive(true);
                        this._spriteState.spriteName = STATE_ICON_DIE;
                        this._objEdge.SetActive(false);
                        this._currHP = 0;
                    }
                    break;

                case State.Dungeon:
                    {
                        this._texHeroFace.SetGray(true);
                        this._texHeroFace.color = Color.white;
                        this._spriteState.gameObject.SetActive(true);
                        this._spriteState.spriteName = STATE_ICON_DUNGEON;
                        this._objEdge.SetActive(false);
                    }
                    break;
                // This is the only state that shows the edge; the face stays colored and untinted.
                case State.HPWarning:
                    {
                        this._texHeroFace.SetGray(false);
                        this._texHeroFace.color = Color.white;
                        this._spriteState.gameObject.SetActive(false);
                        this._objEdge.SetActive(true);
                    }
                    break;
            }
        }

        public void SetTouchCallback(Action<long> callback)
        {
            this._actionTouchMember = callback;
        }

        public void ActiveReviveObject(bool active)
        {
            if (this._objRevive != null)
            {
                this._objRevive.SetActive(active);
                if (active)
                {
                    // Rewinding before playing restarts the fade each time the revive object is
                    // shown, even if the tween had already finished.
                    TweenAlpha ta = this._objRevive.GetComponentInChildren<TweenAlpha>();
                    if (ta != null)
                    {
                        ta.ResetToBeginning();
                        ta.PlayForward();
                    }
                }
            }
        }

        public void SetPortraitDieColor(Color color)
        {
            _dieColor = color;
        }
    }
}
