/*
 * Holds one AI unit's tuning values and its skill tables, built from a Data_AIData row and the
 * owning unit. The constructor copies and scales the row's numbers, then fills phase 1 of the
 * normal and range skill tables from fixed slot fields; addNormalSkillData and AddHeroSkill can
 * extend the tables later. update has to be called each tick to count remaining cooldowns down to
 * zero. The random pickers read those counters, each skill's weight and its use count to choose a
 * skill. The ReserveData_* members are public mutable holders, and one of each is kept for the
 * life of the object.
 */
using PO.Skill;
using PParam3;
using System.Collections.Generic;
using UnityEngine;
using static PParam3.PParamData_One;

namespace PO.AI
{
    //! 몬스터 정보.
    public class Property
    {
        /// <summary>
        /// 오브젝트 제어 타입
        /// </summary>
        public enum ControlType
        {
            None,
            Self,
            Server,
        };

        public enum EncircleType
        {
            None,
            Melee,
            Range,
        };

        public ControlType ThisControlType { get; set; }

        public UnitRef TargetUnit { get; set; }
        /// <summary>
        /// Assigned once in the constructor; the owning unit supplies the start position and
        /// direction, the buff state checked by the random pickers, and the monster or hero values
        /// read at construction.
        /// </summary>
        public readonly UnitRef Owner;        // get only
        public EncircleType ThisEncircleType { get; set; }

        public float SpawnElapsedTimeFromServer = 0.0f;
        public float TimeAfterActivated = 0.0f;

        public bool RefreshLocateFlag { get; set; }

        public string AIFile { get; set; }
        public float AttackDelay { get; set; }
        public float SearchingDelay { get; set; }
        public float SearchingDist { get; set; }
        public float PatrolDelay { get; set; }
        public float PatrolDist { get; set; }
        public float EngageMinDist { get; set; }
        public float EngageMaxDist { get; set; }
        public float EscapeDist { get; set; }
        public bool IsGoToEscape { get; set; }
        public float RefreshLocateDelay { get; set; }
        public int MinRelocatePoint { get; set; }
        public int Weight { get; set; }
        public Propensity Propensity { get; set; }
        public float WalkSpeed { get; set; }
        public Vector3 SpawnedPosition { get; set; }
        /// <summary>
        /// Readonly and captured from the owner at construction, so it keeps the starting position
        /// even if SpawnedPosition is reassigned later.
        /// </summary>
        public readonly Vector3 StartPos = Vector3.zero;
        public Vector3 StartDir = Vector3.zero;
        public bool HasRotateAni { get; set; }

        /// <summary>
        /// One holder of each kind is created per Property, and its fields are public, so every
        /// reader of this Property sees the same instance.
        /// </summary>
        public ReserveData_Move ReservedData_Move = new ReserveData_Move();
        public ReserveData_Skill ReservedData_Skill = new ReserveData_Skill();
        public ReserveData_Ani ReservedData_Ani = new ReserveData_Ani();
        public ReserveData_Dash ReservedData_Dash = new ReserveData_Dash();
        public ReserveData_SpecialMove ReservedData_SpecialMove = new ReserveData_SpecialMove();

        /// <summary>
        /// Mutable per-skill runtime record. RemainCooltime is counted down by update, Probability
        /// is the selection weight, MaxDist of 0 means no distance limit, and UseCount is compared
        /// so the least-used skills are preferred.
        /// </summary>
        public class SkillData
        {
            public _ID_Skill ID;
            public int Level;
            public float Probability;
            public float Cooltime;
            public float RemainCooltime;
            public float MaxDist;
            public bool IsNormalAttack;
            public int AniIndex;
            public int UseCount;
            public Vector3 Direction = Vector3.zero;
        }
        
        /// <summary>
        /// Keyed by phase. _setupSkill only fills key 1, so other phases exist only after
        /// addNormalSkillData creates them, and lookups for a missing phase return null or false.
        /// </summary>
        public Dictionary<int/*phase*/, List<SkillData>> NormalSkillList { get; private set; }
        public Dictionary<int/*phase*/, List<SkillData>> RangeSkillList { get; private set; }

        /// <summary>
        /// Starts at 1, the only phase key that _setupSkill creates, so default-phase lookups
        /// succeed right after construction.
        /// </summary>
        public int Phase = 1;
        public PropertyContainer SkillPropertyContainer { get; set; }

        /// <summary>
        /// Ticked by update like the other tables, but startAllSkillCooltime does not reset it and
        /// recalculateSkillProbability does not rebalance it.
        /// </summary>
        public List<SkillData> HeroSkillList = new List<SkillData>();

        /// <summary>
        /// 몬스터의 스킬을 예약할 때 필요한 내용을 정리한 것이다.
        /// </summary>
        public class ReserveData_Skill
        {
            public SkillData SkillData;           // 스킬 정보
            public Vector3 Position = Vector3.zero;   // 위치 (지정이 없다면 몬스터.현재위치)
            public Vector3 Direction = Vector3.zero;  // 방향 (지정이 없다면 바라보는 방향 or 타겟쪽 방향)
        }

        public class ReserveData_Ani
        {
            public string AniName = string.Empty;                  // 실행할 애니메이션 이름
            public bool Loop;                // 반복할 것인지?
            public bool AutoChangeToIdle = true;   // 시간이 다 지나가면 자동으로 Idle로 돌릴 것인지?
            public bool NoBlend;             // 애니메이션 전이 효과 표시 (true = 전이 안함)
            public float PlayLimitTime;       // 실행할 시간 (0이면 제한없음. Loop라면 반복하지 않고 PlayLimitTime이 경과되면 AutoChangeToIdle 시킴)
            public float StartTime;           // 시작시간 (0이면 시작하자마자 플레이. 예약은 가능하나 실제 플레이 시간을 지정해주지는 않음. Update에서 시간 증가시키는 방식)
        }

        public class ReserveData_Move
        {
            public Vector3 MovePoint = Vector3.zero;
            public bool NeedCalcMovingSpeed;
            public int TimeMS;
            public bool AlwaysRotateToTarget;
        }

        public class ReserveData_Dash
        {
            public SkillData SkillData;
            public Vector3 MovePoint = Vector3.zero;
        }

        public class ReserveData_SpecialMove
        {
            public AvoidanceMethod avoidanceMethod;
        }


        /// <summary>
        /// Skill tables are built first. Then each tuning value from the row is multiplied by
        /// Constants.DIVIDE_VALUE, except AIFile and MinRelocatePoint, which are copied as they
        /// are.
        /// </summary>
        public Property(Data_AIData ai_data, UnitRef owner)
        {
            Owner = owner;

            _setupSkill(ai_data);

            // StartPos is readonly, so it can only be set here in the constructor.
            StartPos = owner.get().getPosition();
            StartDir = owner.get().getDirection();

            AIFile = ai_data.AIFile;
            AttackDelay = ai_data.AttackDelay * Constants.DIVIDE_VALUE;
            SearchingDelay = ai_data.SearchingDelay * Constants.DIVIDE_VALUE;
            SearchingDist = ai_data.SearchingDist * Constants.DIVIDE_VALUE;
            PatrolDelay = ai_data.PatrolDelay * Constants.DIVIDE_VALUE;
            PatrolDist = ai_data.PatrolDist * Constants.DIVIDE_VALUE;
            EngageMinDist = ai_data.EngageMinDist * Constants.DIVIDE_VALUE;
            EngageMaxDist = ai_data.EngageMaxDist * Constants.DIVIDE_VALUE;
            EscapeDist = ai_data.EscapeDist * Constants.DIVIDE_VALUE;
            RefreshLocateDelay = ai_data.RefreshLocateDelay * Constants.DIVIDE_VALUE;
            MinRelocatePoint = ai_data.MinRelocatePoint;

            // Monster owners take weight, propensity, speed and the rotate flag from their monster
            // data. Hero owners take speed from the hero itself, a fixed AGGRESSIVE propensity and
            // no rotate animation, and leave Weight at 0. Any other owner type leaves all four at
            // their defaults.
            if (owner.Is<Monster>() == true)
            {
                MonsterRef monster = owner.asMonster();
                Weight = monster.get().getMonsterData().Weight;
                Propensity = (Propensity)monster.get().getMonsterData().Propensity;
                WalkSpeed = monster.get().getMonsterData().WalkSpeed * Constants.DIVIDE_VALUE;
                // The monster row stores this flag as an integer, and only 1 counts as true.
                HasRotateAni = (monster.get().getMonsterData().HasRotateAni == 1) ? true : false;
            }
            else if (owner.Is<PO.Hero>() == true)
            {
                HeroRef hero = owner.asHero();
                WalkSpeed = hero.get().getMoveSpeed();
                Propensity = Propensity.AGGRESSIVE;
                HasRotateAni = false;
            }

            // Starts equal to StartPos but, unlike it, can be reassigned later.
            SpawnedPosition = owner.get().getPosition();
        }

        /// <summary>
        /// Needs to run every tick with the frame's elapsed time. Without it RemainCooltime never
        /// drops, and the random pickers never offer cooled-down skills. Example: RemainCooltime
        /// 0.3 with elapsed 0.5 becomes 0, not -0.2.
        /// </summary>
        public void update(float elapsed_time)
        {
            _updateCooltime(NormalSkillList, elapsed_time);
            _updateCooltime(RangeSkillList, elapsed_time);
            _updateCooltime(HeroSkillList, elapsed_time);
        }

        /// <summary>
        /// 외부 요구에 의해 스킬의 쿨타임을 초기화한다. 주로 보스 전투의 시작시에 사용됨.
        /// </summary>
        public void startAllSkillCooltime()
        {
            {
                // Puts every skill in every phase back on its full cooldown, so none can be picked
                // until update counts it down again.
                var enumerator = NormalSkillList.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                    {
                        enumerator.Current.Value[i].RemainCooltime = enumerator.Current.Value[i].Cooltime;
                    }
                }
            }

            {
                // Same reset for the range table.
                var enumerator = RangeSkillList.GetEnumerator();
                while (enumerator.MoveNext() == true)
                {
                    for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                    {
                        enumerator.Current.Value[i].RemainCooltime = enumerator.Current.Value[i].Cooltime;
                    }
                }
            }
        }

        /// <summary>
        /// Picks only from skills that are off cooldown, have a nonzero weight and fit within dist.
        /// Among those, only the ones with the lowest UseCount can be chosen. A dist of 0 disables
        /// the distance check.
        /// </summary>
        public SkillData getRandomNormalSkillData(int phase = 1, float dist = 0.0f)
        {
            return _getRandomSkillData(NormalSkillList, phase, dist);
        }

        public SkillData getRandomRangeSkillData(int phase = 1, float dist = 0.0f)
        {
            return _getRandomSkillData(RangeSkillList, phase, dist);
        }

        /// <summary>
        /// Returns null when the phase has no table or when index is at or past the end of the
        /// list.
        /// </summary>
        public SkillData getNormalSkillData(int index, int phase = 1)
        {
            List<SkillData> skill_data_list;
            if (NormalSkillList.TryGetValue(phase, out skill_data_list) == false)
            {
                return null;
            }

            if (skill_data_list.Count > index)
            {
                return skill_data_list[index];
            }

            return null;
        }

        /// <summary>
        /// Linear search by ID within one phase; returns the first match or null.
        /// </summary>
        public SkillData getNormalSkillData(_ID_Skill skill_id, int phase = 1)
        {
            List<SkillData> skill_data_list;
            if (NormalSkillList.TryGetValue(phase, out skill_data_list) == false)
            {
                return null;
            }

            for (int i = 0; i < skill_data_list.Count; ++i)
            {
                if (skill_data_list[i].ID == skill_id)
                {
                    return skill_data_list[i];
                }
            }

            return null;
        }

        /// <summary>
        /// True if any skill in the phase can reach dist, with MaxDist 0 counting as unlimited.
        /// Example: MaxDist values 3 and 5 with dist 4 return true through the 5; with dist 6 they
        /// return false. Cooldown and weight are not checked here.
        /// </summary>
        public bool existSkillInDist(float dist, int phase = 1)
        {
            List<SkillData> skill_data_list;
            if (NormalSkillList.TryGetValue(phase, out skill_data_list) == false)
            {
                return false;
            }

            for (int i = 0; i < skill_data_list.Count; ++i)
            {
                if (skill_data_list[i].MaxDist == 0 || skill_data_list[i].MaxDist >= dist)
                {
                    return true;
                }
            }

            return false;
        }

        public SkillData getRangeSkillData(int index, int phase = 1)
        {
            List<SkillData> skill_data_list;
            if (RangeSkillList.TryGetValue(phase, out skill_data_list) == false)
            {
                return null;
            }

            if (skill_data_list.Count > index)
            {
                return skill_data_list[index];
            }
            return null;
        }

        /// <summary>
        /// phase에 해당하는 NormalSkillList에 skill data를 추가한다. 
        /// </summary>
        /// <param name="phase"></param>
        /// <param name="data"></param>
        public void addNormalSkillData(int phase, SkillData data)
        {
            // Creates the phase's list on first use, which is how phases above 1 get skills.
            List<SkillData> skill_data_list;
            if (NormalSkillList.TryGetValue(phase, out skill_data_list) == false)
            {
                skill_data_list = new List<SkillData>();
                NormalSkillList.Add(phase, skill_data_list);
            }

            // 같은 스킬이 있다면 갱신시킨다.
            bool is_exist = false;
            for (int i = 0; i < skill_data_list.Count; ++i)
            {
                // On an ID match the existing record is updated in place rather than replaced.
                // Cooldown and weight come from data, RemainCooltime restarts at the full
                // cooldown, and MaxDist and IsNormalAttack are reloaded from the skill table.
                // Level and UseCount from data are not copied, and data itself is not stored.
                if (skill_data_list[i].ID == data.ID)
                {
                    is_exist = true;

                    skill_data_list[i].Cooltime = data.Cooltime;
                    skill_data_list[i].Probability = data.Probability;
                    skill_data_list[i].RemainCooltime = data.Cooltime;

                    var skill_data = PParam.Instance.GetData_Skill((int)data.ID);
                    skill_data_list[i].MaxDist = skill_data.AttackMaxDist * Constants.DIVIDE_VALUE;
                    skill_data_list[i].IsNormalAttack = skill_data.AttackType == (int)SkillAttackType.NormalAttack;
                    break;
                }
            }

            if (is_exist == false)
            {
                // New skills are stored by reference, so later changes made through data show up
                // in the table.
                skill_data_list.Add(data);
            }
        }


        /// <summary>
        /// Hero가 사용하는 Normal스킬을 추가한다. 
        /// 히어로빌 리스트에 넣을 때 데이터 리스트에 넣고, view에서도 동일한 인덱스에 스킬 이미지를 넣어줘야 한다.
        /// 즉 히어로 스킬은 데이터 슬롯과 이미지 슬롯의 인덱스를 맞춰줘야 한다.
        /// </summary>
        /// <param name="data"></param>
        public void AddHeroSkill(SkillData data)
        {
            // A second skill with the same ID is ignored, so the first record added keeps its
            // index.
            if (HeroSkillList.Find((SkillData x) => { return x.ID == data.ID; }) != null)
            {
                return;
            }
            HeroSkillList.Add(data);
        }

        /// <summary>
        /// HeroSkillList에서 스킬 ID와 매치되는 스킬을 리턴해준다. 매치되는게 없으면 null 리턴
        /// </summary>
        /// <param name="skillID"></param>
        /// <returns></returns>
        public SkillData GetHeroSkill(_ID_Skill skillID)
        {
            return HeroSkillList.Find((SkillData x) => { return (x.ID == skillID); });
        }

        /// <summary>
        /// Only the normal and range tables are rebalanced.
        /// </summary>
        public void recalculateSkillProbability()
        {
            _recalculateSkillProbability(NormalSkillList);
            _recalculateSkillProbability(RangeSkillList);
        }

        private void _updateCooltime(Dictionary<int/*phase*/, List<SkillData>> dic, float elapsed_time)
        {
            // The dictionary itself is only read here; only the SkillData records it points to
            // change.
            var enumerator = dic.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                {
                    // Skills already at 0 are skipped, and the subtraction is clamped so
                    // RemainCooltime never goes below zero.
                    if (enumerator.Current.Value[i].RemainCooltime > 0.0f)
                    {
                        enumerator.Current.Value[i].RemainCooltime -= elapsed_time;
                        if (enumerator.Current.Value[i].RemainCooltime < 0.0f)
                        {
                            enumerator.Current.Value[i].RemainCooltime = 0.0f;
                        }
                    }
                }
            }
        }

        private void _updateCooltime(List<SkillData> skillList, float elapsed_time)
        {
            for (int i = 0; i < skillList.Count; ++i)
            {
                if (skillList[i].RemainCooltime > 0.0f)
                {
                    skillList[i].RemainCooltime -= elapsed_time;
                    if (skillList[i].RemainCooltime < 0.0f)
                    {
                        skillList[i].RemainCooltime = 0.0f;
                    }
                }
            }
        }

        /// <summary>
        /// Works on each phase list in turn. A weight of exactly -1 leaves a skill out of the
        /// totals, and other weights of 0 or below are counted as empty slots. If the positive
        /// weights sum to under 100, the shortfall is divided by that count and written into the
        /// weights that are exactly 0. If no slot was counted, every weight other than -1 is
        /// multiplied by 100 / shortfall. Sums of 100 or more are left unchanged.
        /// </summary>
        private void _recalculateSkillProbability(Dictionary<int/*phase*/, List<SkillData>> dic)
        {
            // 현재 가진 확률을 모두 더해서 남는 확률이 없는지 체크
            // 만약 있다면 (0) 인 놈에게 나눠준다. 0이 없다면 모든 수치를 증가비율로 늘려준다.

            var enumerator = dic.GetEnumerator();
            while (enumerator.MoveNext() == true)
            {
                var current_value = 0.0f;
                var remain_value = 0.0f;
                var minus_count = 0;
                for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                {
                    if (enumerator.Current.Value[i].Probability.Equals(-1))
                        continue;

                    if (enumerator.Current.Value[i].Probability > 0f)
                    {
                        current_value += enumerator.Current.Value[i].Probability;
                    }
                    else
                    {
                        minus_count++;
                    }
                }

                // Example: weights 30, 20, 0 and 0 sum to 50, which leaves 50, so each 0 becomes
                // 25 and the list totals 100.
                if (current_value <= 100)
                {
                    remain_value = 100 - current_value;
                }

                float divide, scale;
                if (remain_value > 0)
                {
                    if (minus_count > 0)
                    {
                        divide = remain_value / minus_count;
                        for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                        {
                            if (enumerator.Current.Value[i].Probability == 0)
                                enumerator.Current.Value[i].Probability = divide;
                        }
                    }
                    else
                    {
                        // Example: weights 40 and 20 leave 40, so scale is 2.5 and the weights
                        // become 100 and 50.
                        scale = 100f / remain_value;
                        for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                        {
                            if (enumerator.Current.Value[i].Probability.Equals(-1) == false)
                                enumerator.Current.Value[i].Probability *= scale;
                        }
                    }
                }

                // The -1 markers end as 0, and _getRandomSkillData never selects a skill whose
                // weight is approximately 0.
                for (int i = 0; i < enumerator.Current.Value.Count; ++i)
                {
                    if (enumerator.Current.Value[i].Probability.Equals(-1))
                    {
                        enumerator.Current.Value[i].Probability = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the phase has no list or when no skill passes the filters.
        /// </summary>
        private SkillData _getRandomSkillData(Dictionary<int/*phase*/, List<SkillData>> dic, int phase = 1, float dist = 0.0f)
        {
            List<SkillData> skill_list;
            if (dic.TryGetValue(phase, out skill_list) == false)
            {
                return null;
            }

            int min_use_count = int.MaxValue;

            // 1. 사용 가능한 스킬을 담는다. ex) 첫번째는 강공 두번째는 기술이다. 강공을 먼저 뽑아서 사용하고, 다시 기술을 뽑아서 사용한다.
            bool is_slience = Owner.get().getBuffManager().hasFeature(BuffFeature.BF_Slience);
            List<SkillData> shuffle_list = new List<SkillData>();
            // Under the BF_Slience buff only normal attacks pass. Skills still cooling down,
            // skills with a weight of about 0, and skills whose nonzero MaxDist is shorter than a
            // positive dist are dropped. min_use_count tracks the lowest UseCount among the skills
            // that remain.
            for (int i = 0; i < skill_list.Count; ++i)
            {
                if (is_slience == true && skill_list[i].IsNormalAttack == false)
                    continue;

                if (skill_list[i].RemainCooltime > 0.0f)
                    continue;

                if (Mathf.Approximately(skill_list[i].Probability, 0.0f))
                    continue;

                if (dist > 0.0f && skill_list[i].MaxDist != 0.0f && skill_list[i].MaxDist < dist)
                    continue;

                shuffle_list.Add(skill_list[i]);

                if (min_use_count > skill_list[i].UseCount)
                {
                    min_use_count = skill_list[i].UseCount;
                }
            }

            float total_probability = 0.0f;
            List<SkillData> ready_skill_list = new List<SkillData>();
            // Only the least-used remaining skills compete, so a skill with a lower UseCount wins
            // over a more-used one regardless of weight.
            for (int i = 0; i < shuffle_list.Count; ++i)
            {
                if (shuffle_list[i].UseCount != min_use_count)
                {
                    continue;
                }

                total_probability += shuffle_list[i].Probability;
                ready_skill_list.Add(shuffle_list[i]);
            }

            // 총 합이 0이 되지 않도록 보정한다. float 에러. 
            total_probability += 0.001f;

            // 2. 스킬 전체 확률에서 임의의 수를 하나 뽑는다.
            float random_value = UnityEngine.Random.Range(0.001f, total_probability);

            // 3. 준비된 스킬의 확률을 1번부터 차례로 누적시킨다.
            // 예)  0.0f -> 스킬 1번 (6.0f)  -> 스킬 2번 (9.0f)  -> 스킬 3번(15.0f) -> 스킬 4번 (25.f)  -> 스킬 5번 (55.0f)   -> 스킬 6번 (100.f)
            //      랜덤 값이 6하고 9사이에 있다면 스킬 2번이 되는 것이다. 이런 식으로 하여 높은 값이 확률 높은 값이 되고 낮은 값은 확률 낮은 값이 된다.

            float floating_value = 0.0f;
            // Walks the cumulative weights in order. Example: ready weights 30 and 10 give a total
            // of 40.001; a draw of 35 passes the first sum of 30 and stops at 40, returning the
            // second skill.
            for (int i = 0; i < ready_skill_list.Count; ++i)
            {
                floating_value += ready_skill_list[i].Probability;
                if (floating_value >= random_value)
                {
                    return ready_skill_list[i];
                }
            }

            return null;
        }

        /// <summary>
        /// Both tables are created here. Ten normal slots and three range slots are read, all into
        /// phase 1. The phase 1 list is stored even when every slot is empty, so lookups find an
        /// empty list rather than no entry.
        /// </summary>
        private void _setupSkill(Data_AIData ai_data)
        {
            NormalSkillList = new Dictionary<int, List<SkillData>>();
            RangeSkillList = new Dictionary<int, List<SkillData>>();

            List<SkillData> skill_data_list = new List<SkillData>();
            _setupOneSkill(ai_data.N_AttackID1, ai_data.N_AttackLV1, ai_data.N_AttackProbability1, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID2, ai_data.N_AttackLV2, ai_data.N_AttackProbability2, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID3, ai_data.N_AttackLV3, ai_data.N_AttackProbability3, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID4, ai_data.N_AttackLV4, ai_data.N_AttackProbability4, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID5, ai_data.N_AttackLV5, ai_data.N_AttackProbability5, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID6, ai_data.N_AttackLV6, ai_data.N_AttackProbability6, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID7, ai_data.N_AttackLV7, ai_data.N_AttackProbability7, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID8, ai_data.N_AttackLV8, ai_data.N_AttackProbability8, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID9, ai_data.N_AttackLV9, ai_data.N_AttackProbability9, skill_data_list);
            _setupOneSkill(ai_data.N_AttackID10, ai_data.N_AttackLV10, ai_data.N_AttackProbability10, skill_data_list);
            NormalSkillList.Add(1, skill_data_list);

            skill_data_list = new List<SkillData>();
            _setupOneSkill(ai_data.R_AttackID1, ai_data.R_AttackLV1, ai_data.R_AttackProbability1, skill_data_list);
            _setupOneSkill(ai_data.R_AttackID2, ai_data.R_AttackLV2, ai_data.R_AttackProbability2, skill_data_list);
            _setupOneSkill(ai_data.R_AttackID3, ai_data.R_AttackLV3, ai_data.R_AttackProbability3, skill_data_list);
            RangeSkillList.Add(1, skill_data_list);
        }

        /// <summary>
        /// A skill_id of 0 marks an unused slot and adds nothing. Weight, cooldown and MaxDist are
        /// scaled by Constants.DIVIDE_VALUE. RemainCooltime starts at the full cooldown, so every
        /// skill begins on cooldown until update counts it down.
        /// </summary>
        private void _setupOneSkill(int skill_id, int level, int probability, List<SkillData> list)
        {
            if (skill_id != 0)
            {
                var skill_data = PParam.Instance.GetData_Skill(skill_id);
                list.Add(new SkillData
                {
                    ID = (_ID_Skill)skill_id,
                    Level = level,
                    Probability = probability * Constants.DIVIDE_VALUE,
                    Cooltime = skill_data.Cooltime * Constants.DIVIDE_VALUE,
                    MaxDist = skill_data.AttackMaxDist * Constants.DIVIDE_VALUE,
                    RemainCooltime = skill_data.Cooltime * Constants.DIVIDE_VALUE,
                    IsNormalAttack = skill_data.AttackType == (int)SkillAttackType.NormalAttack,
                });
            }
        }
    }
}
