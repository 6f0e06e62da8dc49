/*
 * Shows one enemy hero in an auto-target list: a portrait by class and second class, distance,
 * level, name, an animated HP bar, and target and crown markers. Setup fills everything from the
 * values passed in and keeps the hero reference. lateUpdate then feeds that hero's live HP into
 * the HP animation each frame. Touching the item makes the main hero target or untarget that
 * enemy, with IsTarget tracking which. ShowDisaplyAni replays an effect and a scale-and-fade pop
 * on the overlay portrait, which hides itself when the scale tween ends.
 */
using UnityEngine;
using PParam3;
using static PParam3.PParamData_One;

namespace PO.UI
{
    public class TargetAutoDisplayItem : PO.ManagedMonoBehaviour
    {
        [SerializeField]
        private UILabel _labelDistance = null;
        [SerializeField]
        private UISprite _spritePortrait = null;
        [SerializeField]  //4개의 초상화 스프라이트에 돌아가면서 이미지 출력(돌아가는 초상화에 투명값 처리용도)
        private UISprite _spritePortrait_Ani = null;
        [SerializeField]
        private UISprite _spriteTarget = null;
        [SerializeField]
        private UISprite _spriteHPBar = null;
        [SerializeField]
        private UISprite _spriteHPBar_Ani = null;
        [SerializeField]
        private UILabel _labelLevel = null;
        [SerializeField]
        private UILabel _labelName = null;
        [SerializeField]
        private UISprite _spriteCrown = null;

        /// <summary>
        /// Set by Setup; Reset leaves it in place, and both lateUpdate and touch handling return
        /// early when it no longer checks as valid.
        /// </summary>
        private HeroRef _targetHero = null;
        private GameObject _objCooldownFX = null;
        

        
        /// <summary>
        /// Mirrors the target marker through SetActiveTarget and is also flipped by touches.
        /// </summary>
        public bool IsTarget { get; private set; }

        /// <summary>
        /// With processedNameCache, lets Setup skip recomputing the ellipsized name when the same
        /// name arrives again.
        /// </summary>
        private string oldName = "";
        private string processedNameCache = "";
        private SpriteHPAnimation _hpAnimation = new SpriteHPAnimation();




        /// <summary>
        /// Passes UpdateType.LateUpdate to the base, so lateUpdate below is the per-frame hook.
        /// </summary>
        public TargetAutoDisplayItem() : base(PO.UpdateType.LateUpdate) { }
        
        
        
        

        protected void Awake()
        {
            ButtonHandler.Click(gameObject, new ButtonHandler.listener(this._OnTouchPortrait));
            
            _objCooldownFX = FXUIHelper.GetFxUI(
                                "FX/Prefabs/FXUI/FX_UI_Skill_CooldownTme_End", 
                                _spritePortrait_Ani.transform,
                                _spritePortrait_Ani, 0, 20);//20 ~ HUD+1
            // The effect starts hidden with a fixed local offset and scale; if it couldn't be
            // created, _showSkillCooldownFx does nothing.
            if(_objCooldownFX != null)
            {
                _objCooldownFX.SetActive(false);
                _objCooldownFX.transform.localPosition = new Vector3(-1, -1, 0);
                _objCooldownFX.transform.localScale = new Vector3(0.82f, 1, 0.9f);
            }
            
        }






        private void _OnTouchPortrait(ButtonHandler handler)
        {
            // Touches are ignored when the hero reference is invalid, the enemy is a corpse, there
            // is no main hero, or the main hero has the taunt buff.
            if (!Ref.check(_targetHero))
                return;
            

            if (_targetHero.get().isCorpse())
                return;
            


            var mainHero = SingletonMB<World>.Instance.getMainHero();
            if (!Ref.check(mainHero))
                return;


            if (mainHero.get().getBuffManager().HasBuff(_ID_Buff.BUFF_Taunt))
                return;


            // Toggles between clearing the touch target (passing true and 0.3f) and targeting this
            // enemy, keeping IsTarget in step.
            if (this.IsTarget)
            {
                PO.Logic.Targeting.SetTouchTarget_Null(mainHero, true, 0.3f);
                this.IsTarget = false;
            }
            else
            {
                PO.Logic.Targeting.SetTouchTarget(mainHero, _targetHero.asUnit());
                this.IsTarget = true;
            }
        }




        private void _showSkillCooldownFx()
        {
            if(_objCooldownFX == null)
                return;
            
            // Switching it off first re-enables it even while it is still active, so effects that
            // start on enable replay.
            _objCooldownFX.SetActive(false);
            _objCooldownFX.SetActive(true);
        }





        public void Setup(_ID_Hero heroID, int secondClassID, float distance, int currHP, int maxHP, int level, string name, HeroRef hero, bool isTarget, bool hasCrown)
        {
            if (!Ref.check(hero))
                return;


            _targetHero = hero;



            // subNumber chooses between the two second-class portraits per class: 1 gives the
            // first, anything else (including 0 when the row is missing) gives the second.
            // Example: a Mage whose second class has SubNumber 1 shows enemy_2ndClass_05.
            var subNumber = 0;
            if(secondClassID != 0)
            {
                var sClass = PParam.Instance.GetData_SecondClass(secondClassID);
                if(sClass != null)
                    subNumber = sClass.SubNumber;
            }



            // The overlay portrait always takes the base-class sprite; a hero ID not listed leaves
            // both sprites as they were.
            switch (heroID)
            {
                case _ID_Hero.H_Warrior:
                {
                    if(secondClassID == 0)//1차전직
                        _spritePortrait.spriteName = "enemy_warrior";
                    else//2차전직
                        _spritePortrait.spriteName = (subNumber == 1) ? "enemy_2ndClass_01" : "enemy_2ndClass_02";
                        
                    _spritePortrait_Ani.spriteName = "enemy_warrior";
                }
                break;
                case _ID_Hero.H_Assassin:
                {
                    if(secondClassID == 0)//1차전직
                        _spritePortrait.spriteName = "enemy_assassin";
                    else//2차전직
                        _spritePortrait.spriteName = (subNumber == 1) ? "enemy_2ndClass_03" : "enemy_2ndClass_04";
                        
                    _spritePortrait_Ani.spriteName = "enemy_assassin";
                }
                break;
                case _ID_Hero.H_Mage:
                {
                    if(secondClassID == 0)//1차전직
                        _spritePortrait.spriteName = "enemy_wizard";
                    else//2차전직
                        _spritePortrait.spriteName = (subNumber == 1) ? "enemy_2ndClass_05" : "enemy_2ndClass_06";
                        
                    _spritePortrait_Ani.spriteName = "enemy_wizard";
                }
                break;

                case _ID_Hero.H_Gunslinger:
                {
                    if(secondClassID == 0)//1차전직
                        _spritePortrait.spriteName = "enemy_gunslinger";
                    else//2차전직
                        _spritePortrait.spriteName = (subNumber == 1) ? "enemy_2ndClass_07" : "enemy_2ndClass_08";
                        
                    _spritePortrait_Ani.spriteName = "enemy_gunslinger";
                }
                break;                
            }


            // Rounded to whole meters inside NGUI color markup; 12.6 shows as 13m.
            this._labelDistance.text = string.Format("[FFFF00]{0}[-]m", Mathf.RoundToInt(distance));
            // Reinitialized from the passed values on every Setup; lateUpdate keeps it current
            // afterwards.
            _hpAnimation.Reset();
            this._hpAnimation.InitHP(this._spriteHPBar, this._spriteHPBar_Ani, currHP, maxHP);
            this._labelLevel.text = level.ToString();
            

            // 오버플로우 코스트 줄이기
            if (oldName != name)
            {
                // A new name is ellipsized by NGUI and its processed text cached; a repeated name
                // gets the cached text with ellipsis off, avoiding the overflow work.
                _labelName.overflowEllipsis = true;
                this._labelName.text = name;
                oldName = name;
                processedNameCache = _labelName.processedText;
            }
            else
            {
                _labelName.overflowEllipsis = false;
                _labelName.text = processedNameCache;
            }


            // The name color below follows IsTarget as just set here: red when targeted, white
            // otherwise.
            this.SetActiveTarget(isTarget);
            this.SetActiveCrown(hasCrown);
            
            
            // 적 UI 타겟 전용
            if (IsTarget)
                _labelName.color = Color.red;
            else
                _labelName.color = Color.white;
        }
        
        
        
        
        
        /// <summary>
        /// Only HP is refreshed per frame; distance, level and name change only on the next Setup.
        /// </summary>
        public override void lateUpdate(float elapsed_time)
        {
            if (!Ref.check(_targetHero))
                return;
                

            var hero = _targetHero.get();
            _hpAnimation.UpdateHP(hero.getHP(), hero.getMaxHP());
        }





        public void Reset()
        {
            this.SetActiveTarget(false);
            this.SetActiveCrown(false);
            gameObject.SetActive(false);
        }

        public void SetActiveTarget(bool active)
        {
            this._spriteTarget.gameObject.SetActive(active);
            this.IsTarget = active;
        }

        public void SetActiveCrown(bool active)
        {
            this._spriteCrown.gameObject.SetActive(active);
        }
        
        
        
        /// <summary>
        /// 적 초상화 갱신시  4개의 초상화 스프라이트 순환후 마지막 초상화 애니효과 처리.적 초상화 갱신시 마지막초상화 스프라이트 에니메이션 활성화
        /// </summary>
        public void ShowDisaplyAni()
        {
            _showSkillCooldownFx();
            
            this._spritePortrait_Ani.gameObject.SetActive(true);
            
            // Both tweens must already be on the overlay sprite; each call replays alpha 0 to 1
            // and scale 1.8 to 1 over 0.2s after a 0.05s delay.
            TweenAlpha tweenA = this._spritePortrait_Ani.GetComponent<TweenAlpha>();
            tweenA.from = 0.0f;
            tweenA.to = 1.0f;
            tweenA.delay = 0.05f;
            tweenA.duration = 0.2f;
            tweenA.ResetToBeginning();
            tweenA.enabled = true;
            
            TweenScale tweenS = this._spritePortrait_Ani.GetComponent<TweenScale>();
            tweenS.from = new Vector3(1.8f, 1.8f, 1.8f);
            tweenS.to = Vector3.one;
            tweenS.delay = 0.05f;
            tweenS.duration = 0.2f;
            tweenS.ResetToBeginning();
            tweenS.enabled = true;
            tweenS.method = UITweener.Method.QuarticIn;
            
            // Cleared first so repeated calls don't stack hide callbacks.
            tweenS.onFinished.Clear();
            tweenS.onFinished.Add(new EventDelegate(delegate () {
                this._spritePortrait_Ani.gameObject.SetActive(false);
            }));
        }
    }
}
