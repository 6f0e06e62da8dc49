/*
 * Runs the minimap for RvR battles. Init clones a MiniMapCore under the root, and callers add
 * heroes, NPCs, monsters and occupy or revive gimmicks to it by string handle, then update icons
 * and effects through the same handles. Enemy hero icons are hidden by default and shown only
 * while their handle sits in a timed list fed by ShowEnemyHeroObject. Each fixed update counts
 * those timers down, drops expired entries, applies visibility to every icon and lets the core
 * refresh. After HideWhenOccupyResultShow, updates stop. Many methods use the core and their casts
 * directly, so they expect Init to have run and the handle to name an icon of the right kind.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;
namespace PO.UI
{
    public class WigRvRMiniMap_Basic : Widget
    {
        [SerializeField]
        private GameObject _minimapRoot;

        [SerializeField]
        private GameObject _minimapCoreGO;
        private MiniMapCore _minimapCore;
        private bool _isEndOfGame = false;

        public WigRvRMiniMap_Basic()
             : base(UpdateType.FixUpdate | UpdateType.WithAlwaysUpdate) { }
        // minimapCore 생성
        public virtual void Init(string mapName, string minimapnormal, string minimapFullscreen, Vector3 leftup, Vector3 rightdown, int rotateAngle)
        {
            // Same setup as the field minimap but without a map label. mapName and
            // minimapFullscreen are not used.
            GameObject obj = Instantiate(_minimapCoreGO, _minimapRoot.transform);
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = Vector3.zero;
            _minimapCore = obj.GetComponent<MiniMapCore>();
            _minimapCore.Init(minimapnormal, leftup, rightdown, rotateAngle);
            _minimapRoot.transform.localRotation = Quaternion.Euler(0, 0, rotateAngle);
        }
        /// <summary>
        /// MinimapCore size magnification
        /// </summary>
        /// <param name="scale">Sets the size of the map to be enlarged or reduced.</param>
        // minimap core scale 조절
        public void SetScale(float scale)
        {
            // Uses the core directly, so it expects Init to have run first.
            _minimapCore.SetMapSizeMagnification(scale);
        }
        // 승전보 창 보일 때 미니맵의 Background와 Blur를 숨김처리
        public void HideWhenOccupyResultShow()
        {
            // Setting the flag stops fixedUpdate's work, and nothing in this class clears it
            // again.
            _isEndOfGame = true;
            _minimapCore.HideWhenOccupyResultShow();
        }
        public override void fixedUpdate(float elapsed_time)
        {
            if (_minimapCore == null)
            {
                return;
            }

            if (_isEndOfGame)
                return;

            // 적팀 60% 영역으로 들어오면 체크되는 bool값용 List
            for (int i = _enemyHeroInfo.Count - 1; 0 <= i; i--)
            {
                // The list is walked backwards so that RemoveAt does not skip the next entry. With
                // timers 0.3 and 2.0 and an elapsed time of 0.5, the first drops to -0.2 and is
                // removed, and the second becomes 1.5.
                _enemyHeroInfo[i].Timer -= elapsed_time;
                if(_enemyHeroInfo[i].Timer <= 0)
                {
                    _enemyHeroInfo.RemoveAt(i);
                }
            }

            var allMinimapObject = _minimapCore.GetAllMinimapObject();
            for (int i = 0; i < allMinimapObject.Count; i++)
            {
                // Enemy heroes are shown only while their handle is still in the timed list and
                // are hidden otherwise. Every other icon, including non-enemy heroes, is forced
                // visible each tick.
                if (allMinimapObject[i].GetObjectType() == MiniMap_Object.Type.Hero)
                {
                    MiniMap_OtherHero otherHero = allMinimapObject[i] as MiniMap_OtherHero;
                    if(otherHero != null && otherHero.IsEnemy())
                    {
                        // 적 영웅이 적팀 60% 영역에 있을 때
                        if (_enemyHeroInfo.Exists(x=> x.Handle == otherHero.Handle))
                        {
                            otherHero.Show();
                            continue;
                        }
                        else
                        {
                            otherHero.Hide();
                            continue;
                        }
                    }
                }
                allMinimapObject[i].Show();
            }
            // The core refresh runs after the visibility pass and does not run at all once the
            // game has ended.
            _minimapCore.DataUpdate(elapsed_time);
        }

        /// <summary>
        /// Only two icon kinds exist here: the player's own hero, and everyone else with an enemy
        /// flag. There is no party-icon branch and no own-transform tracking.
        /// </summary>
        public virtual void AddHeroObject(HeroRef hero)
        {
            if (!Ref.check(hero))
            {
                return;
            }

            if (_minimapCore == null)
                return;

            string handle = hero.get().UnitIdx.ToString();

            bool isPartyLeader = Singleton<Account>.Instance.PartyDataContainer.IsPartyLeader(hero.get().HeroIdx);
            bool isPartyMember = Singleton<Account>.Instance.PartyDataContainer.IsPartyMember(hero.get().HeroIdx);

            // 내 캐릭터이면
            if (SingletonMB<World>.Instance.isMyHero(hero))
            {
                MiniMap_MyHero minimapObj = _minimapCore.Add_MyHeroObject(handle, hero.get().getRootTransform());
                if(minimapObj == null)
                {
                    Logger.error("내 영웅을 추가하는데 실패했다.");
                    return;
                }
                minimapObj.IconUpdate(isPartyLeader);
            }
            else
            {
                // 적인지 타입 체크
                bool isEnemy = Target.checkRelation(SingletonMB<World>.Instance.getMainHero().asUnit(), hero.asUnit()) == PParamData_One.FactionRelationType.FRT_Enemy;

                MiniMap_OtherHero minimapObj = _minimapCore.Add_OtherHeroObject(handle, hero.get().getRootTransform());
                if(minimapObj == null)
                {
                    Logger.error("영웅을 추가하는데 실패했다.");
                    return;
                }
                minimapObj.IconUpdate(isPartyLeader, isPartyMember, isEnemy);
            }
        }

        /// <summary>
        /// Only important NPCs get an icon. Job 0 stands for no job; otherwise the first job
        /// decides the icon. The icon returned by Add_NpcObject is used directly.
        /// </summary>
        public virtual void AddNpcObject(NpcRef npc)
        {
            if (!Ref.check(npc))
            {
                return;
            }

            if (npc.get().IsImportantNpc())
            {
                string handle = npc.get().UnitIdx.ToString();

                QuestMarkType questMarkType = Singleton<Manager>.Instance.QuestMarkManager.GetQuestMarkType((PParamData_One._ID_Npc)npc.get().PParamID);

                PParamData_One._ID_NpcJob jobID = (PParamData_One._ID_NpcJob)0;
                if (npc.get().HasJob())
                {
                    jobID = npc.get().GetJobInfo(0).JobID;
                }

                _minimapCore.Add_NpcObject(handle, npc.get().getRootTransform()).IconUpdate(questMarkType, jobID);
            }
        }

        /// <summary>
        /// These updates cast the lookup result and call into it directly, so the handle must name
        /// an existing icon of exactly that kind.
        /// </summary>
        public virtual void MyHeroObjectUpdate(string handle, bool isPartyLeader)
        {
            (_minimapCore.GetMinimapObject(handle) as MiniMap_MyHero).IconUpdate(isPartyLeader);
        }

        public virtual void OtherHeroObjectUpdate(string handle, bool isPartyLeader, bool isPartyMember, bool enemy)
        {
            (_minimapCore.GetMinimapObject(handle) as MiniMap_OtherHero).IconUpdate(isPartyLeader, isPartyMember, enemy);
        }

        public virtual void NpcObjectUpdate(string handle, QuestMarkType questMarkType, PParamData_One._ID_NpcJob jobID = 0)
        {
            (_minimapCore.GetMinimapObject(handle) as MiniMap_Npc).IconUpdate(questMarkType, jobID);
        }

        public MiniMap_Object GetMinimapObject(string handle)
        {
            return _minimapCore.GetMinimapObject(handle);
        }


        /// <summary>
        /// Handles are the raw strings used when the icon was added: unit index, area name, or
        /// index_PParamID for occupy gimmicks.
        /// </summary>
        public virtual void DeleteMinimapObj(string handle)
        {
            if (_minimapCore == null)
            {
                Logger.error("WigRvRMiniMap_Basic.DeleteMinimapObj - MinimapCore = null인데 호출되었다. handle : {0}", handle);
                return;
            }
            _minimapCore.DeleteMinimapObject(handle);
        }

        #region EnemyHeroInfo

        /// <summary>
        /// Pairs an enemy hero handle with the seconds its icon may stay visible.
        /// </summary>
        public class EnemyInfo
        {
            public string Handle;
            public float Timer;
            public EnemyInfo(string handle, float timer)
            {
                Handle = handle;
                Timer = timer;
            }
        }

        // 적팀 60% 영역으로 들어오면 체크되는 bool값용 List
        // 해당 리스트 타이머 끝나면 삭제하면서 체크
        private List<EnemyInfo> _enemyHeroInfo = new List<EnemyInfo>();

        /// <summary>
        /// Adds the handle with remain_time seconds, or resets the timer of an existing entry, so
        /// repeated calls extend the time instead of adding duplicates.
        /// </summary>
        public void ShowEnemyHeroObject(string handle, float remain_time)
        {
            var _enemy = _enemyHeroInfo.Find(x => x.Handle == handle);
            if(_enemy == null)
            {
                _enemyHeroInfo.Add(new EnemyInfo(handle, remain_time));
            }
            else
            {
                _enemy.Timer = remain_time;
            }            
        }

        /// <summary>
        /// Zeroing the timer lets the next fixedUpdate remove the entry and hide the icon, instead
        /// of removing it here.
        /// </summary>
        public void HideEnemyheroObjec(string handle)
        {
            var _enemy = _enemyHeroInfo.Find(x => x.Handle == handle);
            if (_enemy != null)
            {
                _enemy.Timer = 0.0f;
            }
        }
        #endregion

        // 생성 부분과 갱신(변경)부분에 대한 매개변수들 분리
        public virtual void AddRVR_Gimmick_Occupy(string handle, Transform areaTrans, PParamData_One._ID_Gimmick gimmickID, bool isOurGimmick)
        {
            // isOurGimmick is not used. Clicking the icon goes to Logic.RVROccupy's callback.
            _minimapCore.Add_GimmickOccupyObject(handle, areaTrans, gimmickID).SetClickCallback(Logic.RVROccupy.MinimapObject_ClickCallback);
        }

        public virtual void AddRVR_Gimmick_Revive(string area_name, Transform areaTrans, PParamData_One.FactionGroupType factionType)
        {
            // Revive points are keyed by area name.
            string handle = area_name;

            _minimapCore.Add_GimmickReviveObject(handle, areaTrans, factionType);
        }

        public void Add_MonsterObject(MonsterRef monster)
        {
            if (_minimapCore == null)
            {
                return;
            }

            if (!Ref.check(monster))
            {
                return;
            }

            var _monster = monster.get();
            bool isBoss = false;
            // Types 3 and 4 both count as boss here, while Add_HeadBattle_Unit treats only type 3
            // as boss.
            if (3 == _monster.getMonsterData().Type || 4 == _monster.getMonsterData().Type)
            {
                isBoss = true;
            }

            string handle = _monster.UnitIdx.ToString();
            _minimapCore.Add_MonsterObject(handle, _monster.getRootTransform(), isBoss);
        }

        //  마인드 리페어 전용 몬스터
        public void Add_HeadBattle_Unit(MonsterRef monUnit)
        {
            if (!Ref.check(monUnit))
            {
                return;
            }

            if (_minimapCore == null)
            {
                return;
            }

            HeroRef mainHero = SingletonMB<World>.Instance.getMainHero();
            Monster _monUnit = monUnit.get(); 

            PParamData_One.FactionRelationType _type = Target.checkRelation(mainHero.asUnit(), monUnit.asUnit());
            // Neutral and friendly relations both count as helper monsters; enemy relations do
            // not.
            bool isHelperMonster = ((_type == PParamData_One.FactionRelationType.FRT_Neutral) ||
                                          (_type == PParamData_One.FactionRelationType.FRT_Friendly));

            bool isBoss = (3 == _monUnit.getMonsterData().Type); // 보스(네임드) 몬스터 여부

            string id = _monUnit.UnitIdx.ToString(); // 고유idx는 패킷에 넘어오므로 어차피 중복은 안됨 
            _minimapCore.Add_HeadBattle_Object(id, _monUnit.getRootTransform(), isHelperMonster, isBoss);
        }

        // 게이지바 차오를때 클릭 이펙트 보여주기
        public virtual void ShowGimmcikClickEffect(int gimmickIdx, int gimmickPParamID, bool isEnemy)
        {
            // Occupy gimmick handles join the gimmick index and PParam ID, so index 7 with ID 1201
            // gives "7_1201". This must match the handle passed to AddRVR_Gimmick_Occupy.
            string handle = string.Format("{0}_{1}", gimmickIdx, gimmickPParamID);
            (_minimapCore.GetMinimapObject(handle) as MiniMap_Gimmick_Occupy).ShowClickEffect(isEnemy);
        }

        public virtual void HideGimmcikClickEffect(int gimmickIdx, int gimmickPParamID)
        {
            string handle = string.Format("{0}_{1}", gimmickIdx, gimmickPParamID);
            (_minimapCore.GetMinimapObject(handle) as MiniMap_Gimmick_Occupy).HideClickEffect();
        }

        public virtual void ChangeGimmickIcon(int gimmickIdx, int gimmickPParamID, Occypy_State state)
        {
            string handle = string.Format("{0}_{1}", gimmickIdx, gimmickPParamID);
            (_minimapCore.GetMinimapObject(handle) as MiniMap_Gimmick_Occupy).IconUpdate(state);
        }

        public virtual void ClickMinimapObjectByrOrder(int gimmickIdx, int gimmickPParamID)
        {
            string handle = string.Format("{0}_{1}", gimmickIdx, gimmickPParamID);
            (_minimapCore.GetMinimapObject(handle) as MiniMap_Gimmick_Occupy).ShowLeaderEffect();
        }

        /// <summary>
        /// The as-cast skips every icon that is not an occupy gimmick.
        /// </summary>
        public virtual void HideLeaderEffectAll()
        {
            var allMinimapObject = _minimapCore.GetAllMinimapObject();

            for (int i = 0; i < allMinimapObject.Count; i++)
            {
                MiniMap_Gimmick_Occupy occupy = allMinimapObject[i] as MiniMap_Gimmick_Occupy;
                if (occupy != null)
                    occupy.HideLeaderEffect();
            }
        }

        public void ResetMinimapObject()
        {
            // Afterwards the core is null, so the null-checked methods return early and the others
            // throw until Init runs again.
            _minimapCore.Destroy();
            Destroy(_minimapCore.gameObject);
            _minimapCore = null;
        }
    }
}
