/*
 * Manages the hero slots in the hall of heroes. It fills each slot's level and name, runs timed
 * level-up and awaken effects, and loads illustration textures on window open and releases them on
 * close. SelectedHeroID is static, so WinHallOfHero reads it without an instance. _coroutine runs
 * parallel to _hallOfHeroSlots and holds one pending hide timer per slot.
 */
using UnityEngine;
using PO;
using Shared;
using PParam3;


namespace PO.UI
{
    public class WigHallOfHeroSlots : Widget
    {
        public WigHallOfHeroSlots() : base(UpdateType.None) { }


        [SerializeField]
        private HallOfHeroSlot[] _hallOfHeroSlots;

        /// <summary>
        /// Same length and index as _hallOfHeroSlots; null means no hide is pending for that slot.
        /// </summary>
        private Coroutine[] _coroutine;
        public static PParamData_One._ID_Hero SelectedHeroID { get; private set; }


        protected override void Awake()
        {
            base.Awake();
            Init();
        }

        private void Init()
        {
            _coroutine = new Coroutine[_hallOfHeroSlots.Length];
            // Each Awake resets the shared selection to H_Warrior.
            SelectedHeroID = PParamData_One._ID_Hero.H_Warrior;
        }

        /// <summary>
        /// Each slot falls into one of three cases. The live main hero's slot uses getLevel() and
        /// the hero's name. An owned hero uses Level + BeyondLevel (60 + 5 shows 65). A hero not
        /// owned shows level 0, its name from the string table, and a null account.
        /// </summary>
        public void UpdateUI(PParamData_One._ID_Hero seletedHeroID)
        {
            Hero mainHero = SingletonMB<World>.Instance.getMainHero().@get();

            SelectedHeroID = seletedHeroID;

            // 기본 영웅 정보
            var mainAccount = Logic.Account.GetMainAccountHero();

            for (int i = 0; i < _hallOfHeroSlots.Length; ++i)
            {
                if ((int)_hallOfHeroSlots[i].getHeroID() == mainHero.PParamID)
                {
                    _hallOfHeroSlots[i].UpdateUI(mainHero.getLevel(), mainHero.Name, seletedHeroID, mainAccount);
                }
                else
                {
                    var id = _hallOfHeroSlots[i].getHeroID();

                    var hero = Account.Instance.CurrentHeroList.Find((HeroSimpleData2 v) => v.PParamID == (int)id);
                    if (hero != null)
                    {
                        // For the account's current hero, CurrentHeroData is read instead of the
                        // list entry.
                        if(hero.PParamID == (int)Account.Instance.CurrentHeroID)
                        {
                            _hallOfHeroSlots[i].UpdateUI(Account.Instance.CurrentHeroData.Level + Account.Instance.CurrentHeroData.BeyondLevel,
                                Account.Instance.CurrentHeroData.HeroName, 
                                seletedHeroID, 
                                mainAccount);
                        }
                        else
                        {
                            _hallOfHeroSlots[i].UpdateUI(hero.Level + hero.BeyondLevel, 
                                hero.HeroName, 
                                seletedHeroID, 
                                mainAccount);
                        }
                    }
                    else
                    {
                        var notReleaseNameText = StringTable.GetString((int)PParam._Table_ID.Hero, (int)PParam_Hero._Column.Name, (int)_hallOfHeroSlots[i].getHeroID());

                        _hallOfHeroSlots[i].UpdateUI(0, notReleaseNameText, seletedHeroID, null);
                    }                    
                }
            }            
        }

        /// <summary>
        /// Only the first slot with a matching ID is affected. Any pending hide timer is stopped so
        /// the new effect gets its full 2 seconds. Capturing i in the timer lambda is sound only
        /// because the loop breaks right after, so i never changes later.
        /// </summary>
        public void ShowLevelupEffect(PParamData_One._ID_Hero seletedHeroID)
        {
            for(int i = 0; i < _hallOfHeroSlots.Length; ++i)
            {
                if(_hallOfHeroSlots[i].getHeroID() == seletedHeroID)
                {
                    _hallOfHeroSlots[i].ClearLevelupEffect();

                    if (_coroutine[i] != null)
                    {
                        HideSingletonMB<CoroutineDelegate>.Instance.StopCoroutine(_coroutine[i]);
                        _coroutine[i] = null;
                    }

                    _hallOfHeroSlots[i].SetLevelupActive(true);

                    var heroRef = SingletonMB<World>.Instance.getMainHero();
                    SoundHelper.startSound("SndUI_levelup", heroRef.get().getRootGameObject(), Vector3.zero);

                    _coroutine[i] = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2f, () =>
                    {
                        _HideLevelup(i);
                    });

                    break;
                }
            }
        }

        private void _HideLevelup(int index)
        {
            // Length >= index + 1 means index < Length; for example, index 3 with four slots
            // passes. Negative indices are not checked.
            if(_hallOfHeroSlots.Length >= (index + 1))
            { 
                _hallOfHeroSlots[index].SetLevelupActive(false);
            }
            else
            {
                Logger.error("WigHallOfHeroSlots의 _hallOfHeroSlots의 없는 요소를 접근하려고 한다!!!");
            }
            
        }

        /// <summary>
        /// This uses the same per-slot timer as the level-up effect, so starting either effect
        /// cancels the other's pending hide on that slot.
        /// </summary>
        public void ShowAwakenLevelupEffect(PParamData_One._ID_Hero seletedHeroID)
        {
            for (int i = 0; i < _hallOfHeroSlots.Length; ++i)
            {
                if (_hallOfHeroSlots[i].getHeroID() == seletedHeroID)
                {
                    _hallOfHeroSlots[i].ClearLevelupEffect();

                    if (_coroutine[i] != null)
                    {
                        HideSingletonMB<CoroutineDelegate>.Instance.StopCoroutine(_coroutine[i]);
                        _coroutine[i] = null;
                    }

                    _hallOfHeroSlots[i].SetAwakenLevelupActive(true);

                    var heroRef = SingletonMB<World>.Instance.getMainHero();
                    SoundHelper.startSound("SndUI_levelup", heroRef.get().getRootGameObject(), Vector3.zero);

                    _coroutine[i] = HideSingletonMB<CoroutineDelegate>.Instance.startTimer(2f, () =>
                    {
                        _HideAwakenLevelup(i);
                    });

                    break;
                }
            }
        }

        private void _HideAwakenLevelup(int index)
        {
            if (_hallOfHeroSlots.Length >= (index + 1))
            {
                _hallOfHeroSlots[index].SetAwakenLevelupActive(false);
            }
            else
            {
                Logger.error("WigHallOfHeroSlots의 _hallOfHeroSlots의 없는 요소를 접근하려고 한다!!!");
            }
        }

        /// <summary>
        /// Maps the four hero IDs to slots 0–3; any other ID also yields 0.
        /// </summary>
        private int _GetHeroIDToSlotID(PParamData_One._ID_Hero heroID)
        {
            var slotID = 0;
            switch (heroID)
            {
                case PParamData_One._ID_Hero.H_Warrior: slotID = 0; break;
                case PParamData_One._ID_Hero.H_Assassin: slotID = 1; break;
                case PParamData_One._ID_Hero.H_Mage: slotID = 2; break;
                case PParamData_One._ID_Hero.H_Gunslinger: slotID = 3; break;
            }
            return slotID;
        }

        public override void OnOpenWindowDone()
        {
            base.OnOpenWindowDone();

            for(int i = 0; i < _hallOfHeroSlots.Length; ++i) {
                var heroID = _hallOfHeroSlots[i].getHeroID();

                // A hero not found in the account list uses second class 0 when the illustration
                // name is chosen.
                var heroData = Account.Instance.CurrentHeroList.Find((HeroSimpleData2 v) => v.PParamID == (int) heroID);
                var secondClassID = 0;
                if (heroData != null)
                {
                    secondClassID = heroData.SecondClassID;
                }

                var textureName = Logic.HallOfHero.GetIllustTextureName(heroID, secondClassID);
                Texture texture = SingletonMB<ResourceManager>.Instance.GetUITexture(textureName);
                _hallOfHeroSlots[i].SetHeroTexture(texture);
            }
        }

        /// <summary>
        /// Turns off both effects and releases the textures loaded in OnOpenWindowDone.
        /// </summary>
        public override void OnCloseWindowDone()
        {
            base.OnCloseWindowDone();

            for (int i = 0; i < _hallOfHeroSlots.Length; ++i)
            {
                _hallOfHeroSlots[i].SetLevelupActive(false);
                _hallOfHeroSlots[i].SetAwakenLevelupActive(false);
                _hallOfHeroSlots[i].ReleaseTexture();
            }
        }
    }
}
