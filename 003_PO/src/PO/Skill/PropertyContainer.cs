/*
 * Keeps one hero's skill Property objects, registered by skill ID, and a second map from quick
 * slot to those same objects. It also tracks the charge count, whether the secondary skill is
 * open, the party skill, infinity tower skills and a list of per-hero cooldowns counted down each
 * frame. Create must run _setup, UpdateSkillPropertyList and UpdateQuickSlotList in that order,
 * because slots can only point at skills already registered. The caller then drives update each
 * frame, which advances every registered Property and the extra cooldown list. Any change to the
 * slot map is followed by RefreshMaxChargeCount, which sets the charge cap from the skills now in
 * slots.
 */
using UnityEngine;
using System.Collections.Generic;
using PParam3;
using static PO.Comparer;
using System.Linq;
using PO.UI;
using static PParam3.PParamData_One;

namespace PO
{
	namespace Skill
	{
        /// <summary>
        ///   Property 들을 관리하는 집합체 클래스
        #region 사용법
        ///   1. 생성
        ///      PropertyContainer property_container = PropertyContainer.Create (heroID, skillDataList, skillQuickSlotList);
        ///   2. 매 프레임 갱신
        ///      property_container.update (elapsed_time);
        ///   3. 스킬 퀵슬롯 ID로 변경
        ///      property_container.UpdateQuickSlot (quickSlotID, newSkillID);
        #endregion
        /// </summary>
        public class PropertyContainer
        {
            #region MEMBER_VARIABLES
            /// <summary>
            /// Main registry of every Property the hero holds: normal attacks, dodge, learned
            /// skills, party and infinity tower skills. Dictionary.Add throws on a duplicate key,
            /// so each adding path either checks first or removes the old entry.
            /// </summary>
            private Dictionary<PParamData_One._ID_Skill, Property> _skill_properties = new Dictionary<PParamData_One._ID_Skill, Property>(SkillIDComparer.Instance);
            /// <summary>
            /// Slot entries hold the same Property instances as _skill_properties, so a level or
            /// cooldown change made through one map is seen through the other.
            /// </summary>
            private Dictionary<QuickslotID, Property> _skill_properties_by_slot_id = new Dictionary<QuickslotID, Property>(QuickslotIDComparer.Instance);
            /// <summary>
            /// Also stored in _skill_properties under its ID and in slot _20; SetPartySkill and
            /// ClearPartySkill keep all three in step.
            /// </summary>
            Property _party_skill_property;

            /// <summary>
            /// Filled by _setup in the order the skill table returns entries; only index 0 is
            /// placed in a slot (_0).
            /// </summary>
            private List<Property> _normal_attack_property_list = new List<Property>();
            /// <summary>
            /// While true, update adds unscaled frame time to _secondarySkillActiveTime.
            /// </summary>
            private bool _enable_secondary_skill;
            /// <summary>
            /// Properties added by Set_InfinityTower_Skills; ClearInfinitySkill removes exactly
            /// these from both maps.
            /// </summary>
            private List<Property> _infinityTower_skill_property_list = new List<Property>();

            /// <summary>
            /// Current charge; ChargingSkill caps it at _skillMaxChargeCount, and SetChargeRatio
            /// sets it as a fraction of that cap.
            /// </summary>
            private int _skillChargeCount;
            /// <summary>
            /// Sum of RequireChargeCount over slotted secondary skills, rebuilt by
            /// RefreshMaxChargeCount.
            /// </summary>
            private int _skillMaxChargeCount;
            /// <summary>
            /// Seconds since the secondary skill was opened; compared against AUTO_LIMIT_TIME for
            /// automatic use.
            /// </summary>
            private float _secondarySkillActiveTime;

            /// <summary>
            /// 보조 스킬이 켜진 시점부터 몇 초 동안 자동발동을 억제하기 위한 시간
            /// </summary>
            private const float AUTO_LIMIT_TIME = 10.0f;

            /// <summary>
            /// 보조스킬 사용 가능 횟수
            /// </summary>
            private int _secondarySkillUseCount = PParam.Instance.GetData_ShareConstant(165530).Value; 

            /// <summary>
            /// Key into SkillLearnData.AllData for every learn-type lookup in this class.
            /// </summary>
            private PParamData_One._ID_Hero _bindingHeroID;
            #endregion

            #region TEST_CODE
            public List<Property> testSkillProperties = new List<Property>();
            #endregion
            
            public PParamData_One._ID_Hero BindingHeroID { get { return _bindingHeroID; } }

            public bool ChangedSecondClass { get; set; }


            public PropertyContainer()
            {
                this.ChangedSecondClass = false;
            }

            /// <summary>
            /// _setup must come first: it clears both collections and registers the normal attacks
            /// and dodge skill. Levels are applied next, and only then are slots filled, since
            /// UpdateQuickSlotList finds skills only among those already registered.
            /// </summary>
            public static PropertyContainer Create(PParamData_One._ID_Hero heroID, List<Shared.SkillData> skillDataList, List<int> skillQuickSlotList)
            {
                PropertyContainer instance = new PropertyContainer();
                instance._setup(heroID);
                instance.UpdateSkillPropertyList(skillDataList);
                instance.UpdateQuickSlotList(skillQuickSlotList);
                return instance;
            }

            /// <summary>
            /// elapsed_time drives the skill cooldowns and the extra cooldown list. The
            /// secondary-skill timer instead uses Time.unscaledDeltaTime, so it keeps counting even
            /// when game time is scaled or paused.
            /// </summary>
            public void update(float elapsed_time)
            {
                if (_enable_secondary_skill)
                {
                    _secondarySkillActiveTime += Time.unscaledDeltaTime;
                }

                foreach (var property in _skill_properties)
                {
                    property.Value.update(elapsed_time);
                }

                // The flag lets frames with no pending entries skip the loop entirely.
                if (_stochasticSkillCoolTimeFlag)
                {
                    bool existFlag = false;
                    // Walks backwards so RemoveAt does not shift an unvisited entry into the
                    // current index. Example: RemainTime 0.3 with elapsed 0.5 gives -0.2, so the
                    // entry is removed; with elapsed 0.1 it is stored back as 0.2. Once the list
                    // empties the flag turns false.
                    for (int i = _stochasticSkillCollTimeData.Count - 1; i >= 0; i--)
                    {
                        float remainTime = _stochasticSkillCollTimeData[i].RemainTime;
                        remainTime -= elapsed_time;
                        if (remainTime <= 0.0f)
                        {
                            _stochasticSkillCollTimeData.RemoveAt(i);
                        }
                        else
                        {
                            _stochasticSkillCollTimeData[i].RemainTime = remainTime;
                            existFlag = true;
                        }
                    }
                    _stochasticSkillCoolTimeFlag = existFlag;
                }
            }

            /// <summary>
            /// Registers, at level 1, each table skill owned by this hero whose attack type is
            /// NormalAttack, then the hero's dodge skill. The final Add throws if the dodge ID is
            /// already registered, so it must not also be one of the hero's normal attacks.
            /// </summary>
            private void _setup(PParamData_One._ID_Hero heroID)
            {
                _bindingHeroID = heroID;
                // 기본 공격 다를 벡터들 초기화
                if (_normal_attack_property_list != null)
                    _normal_attack_property_list.Clear();

                if (_skill_properties != null)
                    _skill_properties.Clear();
                                
                // 기본 공격 PParamData 모두 받아오기
                foreach (var skill_pparam in PParam.Instance.GetAllData_Skill())
                {
                    var pparam = skill_pparam.Value;
                    if (pparam.OwnerHero == (int)heroID)
                    {
                        if ((SkillAttackType)pparam.AttackType == SkillAttackType.NormalAttack)
                        {
                            Property p = new Property(pparam);
                            p.setLevel(1);
                            _normal_attack_property_list.Add(p);
                            _skill_properties.Add((PParamData_One._ID_Skill)(skill_pparam.Key), p);
                        }
                    }
                }

                //회피 스킬에 대한 정보
                PParamData_One.Data_Skill dodgeSkillData = PParam.Instance.GetData_Skill((int)Logic.Heroes.GetHeroDodgeSkillID(heroID));
                Property dodgeSkillProperty = new Property(dodgeSkillData);
                dodgeSkillProperty.setLevel(1);
                _skill_properties.Add((PParamData_One._ID_Skill)dodgeSkillData.ID, dodgeSkillProperty);
            }

            /// <summary>
            /// An existing entry only gets its level changed and is returned. An unknown ID is
            /// loaded from the table, levelled and registered. It returns null with an error log
            /// when the table has no such skill. Bonus level is not touched here, unlike the
            /// SkillData overload.
            /// </summary>
            public Property UpdateSkillProperty(PParamData_One._ID_Skill skillID, int skillLevel)
            {
                Property p;
                if (_skill_properties.TryGetValue(skillID, out p))
                {
                    p.setLevel(skillLevel);
                    return p;
                }
                var data = PParam.Instance.GetData_Skill((int)skillID);
                if(data == null)
                {
                    Logger.error("피파람데이터에서 해당 스킬을 찾을 수 없다 - 스킬 ID : {0}",skillID);
                    return null;
                }
                Property newone = new Property(data);
                newone.setLevel(skillLevel);
                _skill_properties.Add(skillID, newone);
                return newone;
            }
            /// <summary>
            /// Delegates each entry to the SkillData overload; entries the table lacks are logged
            /// and skipped.
            /// </summary>
            public void UpdateSkillPropertyList(List<Shared.SkillData> skillDataList)
            {
                for (int i = 0; i < skillDataList.Count; ++i)
                    UpdateSkillProperty(skillDataList[i]);
            }
            /// <summary>
            /// The key is the table's own data.ID rather than skillData.PParamID directly. Both
            /// base level and bonus level (AddLevel) are applied, whether the Property is new or
            /// already present.
            /// </summary>
            public void UpdateSkillProperty(Shared.SkillData skillData)
            {
                var data = PParam.Instance.GetData_Skill(skillData.PParamID);
                if(data == null)
                {
                    Logger.error("스킬데이터를 업데이트 하는데 해당 스킬을 피파람테이블에서 가져올수 없다. SkillPParamID : {0}", (PParamData_One._ID_Skill)skillData.PParamID);
                    return;
                }
                var skillId = (PParamData_One._ID_Skill)data.ID;
                Property p;
                if (_skill_properties.TryGetValue(skillId, out p))
                {
                    p.setLevel(skillData.Level);
                    p.SetBonusLevel(skillData.AddLevel);
                    return;
                }
                Property newone = new Property(data);
                newone.setLevel(skillData.Level);
                newone.SetBonusLevel(skillData.AddLevel);
                _skill_properties.Add(skillId, newone);
            }

            /// <summary>
            /// Covers every registered Property, including normal attacks, dodge and party skill,
            /// not only slotted ones.
            /// </summary>
            public void ResetAllBonusLevel()
            {
                foreach (var property in _skill_properties)
                {
                    property.Value.SetBonusLevel(0);
                }
            }

            /// <summary>
            /// 퀵슬롯에 등록된 스킬을 변경한다.
            /// </summary>
            public void UpdateQuickSlot(QuickslotID quickSlotID, PParamData_One._ID_Skill skillID)
            {
                // A skill ID the hero does not hold leaves the slot as it is.
                Property p = getProperty(skillID);
                // Unknown IDs return before touching the slot, so the slot keeps whatever it held
                // and the charge cap is not recomputed.
                if (p == null)
                    return;
                if (_skill_properties_by_slot_id.ContainsKey(quickSlotID))
                    _skill_properties_by_slot_id[quickSlotID] = p;
                else
                    _skill_properties_by_slot_id.Add(quickSlotID, p);
                
                // Slotting or replacing a secondary skill changes the charge cap, so it is
                // recomputed on every assignment.
                RefreshMaxChargeCount();
            }
            /// <summary>
            /// Logs and does nothing for an empty slot. Otherwise it removes the slot and
            /// recomputes the cap. The current charge count is left as is even if the new cap is
            /// lower.
            /// </summary>
            public void ClearQuickSlot(QuickslotID quickSlotID)
            {
                if (_skill_properties_by_slot_id.ContainsKey(quickSlotID) == false)
                {
                    Logger.error("등록되지 않은 퀵슬롯이다. - QuickslotID : {0}", quickSlotID); 
                    return;
                }
                _skill_properties_by_slot_id.Remove(quickSlotID);
                RefreshMaxChargeCount();
            }
            /// <summary>
            /// Expects exactly eight IDs. Entries 0-3 fill slots _1.._4 and entries 4-7 fill
            /// _10.._13; for example skillPParamList[5] goes to slot _11. The map is cleared before
            /// the normal-attack check, so if there are no normal attacks the method returns with
            /// every slot empty. The clear also drops infinity tower slots; only the party skill is
            /// put back.
            /// </summary>
            public void UpdateQuickSlotList(List<int> skillPParamList)
            {
                if (skillPParamList.Count != 8)
                {
                    Logger.error("퀵슬롯리스트는 {0}개로 구성되야 하는데 {1}개의 데이터가 왔다.", 8, skillPParamList.Count);
                    return;
                }
                //퀵슬롯을 다시 셋팅 하기 전에 기존것 모두 삭제
                _skill_properties_by_slot_id.Clear();
                
                //기본공격에 대하여 등록
                if (_normal_attack_property_list.Count == 0)
                {
                    Logger.error("퀵슬롯을 다시 셋팅 하려는데 기본 공격데이터가 없다!!!");
                    return;
                }
                _skill_properties_by_slot_id.Add(QuickslotID._0, _normal_attack_property_list[0]);

                int listIndex = 0;
                //4개의 스킬 슬롯에 대하여 등록
                for (int i = (int)QuickslotID._1; i <= (int)QuickslotID._4; i++ )
                {
                    // getProperty(int) searches registered skills by ID, so an entry that was
                    // never registered leaves its slot empty rather than failing.
                    Property p = getProperty(skillPParamList[listIndex++]);
                    if (p != null )
                    {
                        QuickslotID quickslotID = (QuickslotID)i;
                        UpdateQuickSlot(quickslotID, p.ID);
                    }
                }
                
                //10 ~ 13 4개 슬롯에 대하여 등록
                for (int i = (int)QuickslotID._10; i <= (int)QuickslotID._13; i++)
                {
                    Property p = getProperty(skillPParamList[listIndex++]);
                    if (p != null)
                    {
                        QuickslotID quickslotID = (QuickslotID)i;
                        UpdateQuickSlot(quickslotID, p.ID);
                    }
                }

                if (_party_skill_property != null)
                {
                    // Cannot collide with an earlier key, because the map was cleared above and
                    // _20 is filled only here.
                    _skill_properties_by_slot_id.Add(QuickslotID._20, _party_skill_property);
                }

                RefreshMaxChargeCount();
            }
            /// <summary>
            /// ToArray returns a new array, so later changes to the registry do not change what the
            /// caller holds.
            /// </summary>
            public Property[] getAllProperties()
            {
                return _skill_properties.Values.ToArray();
            }
            /// <summary>
            /// PParamData_One._ID_Skill 로 Property 를 찾는다.
            /// </summary>
            public Property getProperty(PParamData_One._ID_Skill skill_id)
            {   
                Property p;
                if (_skill_properties.TryGetValue(skill_id, out p))
                    return p;
                return null;
            }

            /// <summary>
            /// Null when nothing is in that slot.
            /// </summary>
            public Property getProperty(QuickslotID slot_id)
            {
                Property p;
                if (_skill_properties_by_slot_id.TryGetValue(slot_id, out p))
                    return p;
                return null;
            }

            /// <summary>
            /// Linear scan comparing each Property's ID to the integer; it returns the first match
            /// or null.
            /// </summary>
            public Property getProperty(int skillID)
            {
                foreach (var item in _skill_properties)
                {
                    if ((int)item.Value.ID == skillID)
                        return item.Value;
                }
                return null;
            }
            

            /// <summary>
            /// Returns the container's own list, so changes made by the caller affect it directly.
            /// </summary>
            public List<Property> getNormalAttackList()
            {
                return _normal_attack_property_list;
            }

            /// <summary>
            /// An empty slot yields the skill ID value 0.
            /// </summary>
            public PParamData_One._ID_Skill getSkillID(QuickslotID slot_id)
            {
                Property p;
                if (_skill_properties_by_slot_id.TryGetValue(slot_id, out p) == false)
                    return 0;
                return p.ID;
            }
            /// <summary>
            /// A slot holding a normal attack matches any ID in _normal_attack_property_list, so
            /// every normal attack ID maps to the slot holding index 0. Other slots need an exact
            /// ID match. The first match in dictionary enumeration order wins; None means no slot
            /// matched.
            /// </summary>
            public QuickslotID getQuickslotID(PParamData_One._ID_Skill skill_id)
            {
                foreach (var item in _skill_properties_by_slot_id)
                {
                    if (item.Value.IsNormalAttack)
                    {
                        if (_normal_attack_property_list.Find(x => x.ID == skill_id) != null)
                            return item.Key;
                    }
                    else if (item.Value.ID == skill_id)
                        return item.Key;
                }
                return QuickslotID.None;
            }
            /// <summary>
            /// 큐슬롯에 등록 된 첫번째 스킬 ID 리스트 (4개)
            /// </summary>
            public List<PParamData_One._ID_Skill> getFirstSkillQuickslotIDList()
            {
                List<PParamData_One._ID_Skill> ret = new List<PParamData_One._ID_Skill>();
                for (int i = (int)QuickslotID._1; i <= (int)QuickslotID._4; ++i)
                {
                    PParamData_One._ID_Skill id = 0;

                    Property property;
                    if (_skill_properties_by_slot_id.TryGetValue((QuickslotID)i, out property))
                    {
                        PParamData_One._ID_Skill skillID = property.ID;
                        var learnData = SkillLearnData.AllData[_bindingHeroID].getData(skillID);
                        if (learnData.LearnType == PParamData_One.SkillLearnType.SLT_First)
                            id = skillID;
                    }

                    ret.Add(id);
                }
                return ret;
            }

            /// <summary>
            /// 스킬 리스트에 있는 스킬에 대한 남은 쿨타임을 리스트 순서대로 출력한다. (스킬 ID 리스트 순서, 남은 쿨타임 순서 일치)
            /// </summary>
            /// <param name="skillIDs"> 알고자 하는 스킬 아이디 리스트 </param>
            /// <returns> 스킬별 남은 쿨타임 </returns>
            public List<float> getSkillRemainCooltimeList(List<PParamData_One._ID_Skill> skillIDs)
            {
                List<float> skillRemainCooltimeList = new List<float>();
                for (int i = 0; i < skillIDs.Count; i++)
                {
                    float remainCooltime = 0.0f;
                    if (getProperty(skillIDs[i]) != null)
                    {
                        remainCooltime = getProperty(skillIDs[i]).getRemainCooltime();
                    }
                    skillRemainCooltimeList.Add(remainCooltime);
                }
                return skillRemainCooltimeList;
            }

            /// <summary>
            /// Same shape as the first-skill list, but for slots _10.._13 and learn type
            /// SLT_Secondary.
            /// </summary>
            public List<PParamData_One._ID_Skill> getSecondarySkillQuickslotIDList()
            {
                List<PParamData_One._ID_Skill> ret = new List<PParamData_One._ID_Skill>();
                for (int i = (int)QuickslotID._10; i <= (int)QuickslotID._13; ++i)
                {
                    PParamData_One._ID_Skill id = 0;

                    Property property;
                    if (_skill_properties_by_slot_id.TryGetValue((QuickslotID)i, out property))
                    {
                        PParamData_One._ID_Skill skillID = property.ID;
                        var learnData = SkillLearnData.AllData[_bindingHeroID].getData(skillID);
                        if (learnData.LearnType == PParamData_One.SkillLearnType.SLT_Secondary)
                            id = skillID;
                    }

                    ret.Add(id);
                }

                return ret;
            }

            /// <summary>
            /// 파티 스킬을 셋팅한다.
            /// </summary>
            public void SetPartySkill(PParamData_One._ID_Skill partySkillID)
            {
                if (_party_skill_property != null)
                {
                    _skill_properties.Remove(_party_skill_property.ID);
                    _skill_properties_by_slot_id.Remove(QuickslotID._20);
                    _party_skill_property = null;
                }

                var data = PParam.Instance.GetData_Skill((int)partySkillID);
                if (data == null)
                {
                    Logger.error("스킬ID : {0}을 피파람 데이터에서 찾을 수 없다.", partySkillID);
                    return;
                }
                _party_skill_property = new Property(data);
                _skill_properties.Add(partySkillID, _party_skill_property);
                _skill_properties_by_slot_id.Add(QuickslotID._20, _party_skill_property);
            }
            
            /// <summary>
            /// 파티 스킬을 클리어한다.
            /// </summary>
            public void ClearPartySkill()
            {
                if (_party_skill_property != null)
                {
                    _skill_properties.Remove(_party_skill_property.ID);
                    _skill_properties_by_slot_id.Remove(QuickslotID._20);
                    _party_skill_property = null;
                }
            }

            /// <summary>
            /// 파티 스킬 Property 를 찾는다. 
            /// </summary>
            public Property getPartyskillproperty()
            {
                return _party_skill_property;
            }


            /// <summary>
            /// Returns the live slot map, not a copy.
            /// </summary>
            public Dictionary<QuickslotID, Property> getSkillQuickslotDictionary()
            {
                return _skill_properties_by_slot_id;
            }

            /// <summary>
            /// 모든 스킬은 0 으로 리셋
            /// </summary>
            public void resetAllCooltime()
            {
                foreach (var item in _skill_properties_by_slot_id)
                {
                    item.Value.IsServerLock = false;
                    item.Value.resetCooltime();
                }
            }

            /// <summary>
            /// Covers every registered Property, slotted or not.
            /// </summary>
            public void resetAllActivation()
            {
                foreach (var item in _skill_properties)
                {
                    item.Value.Activated = false;
                }
            }

            /// <summary>
            /// 모든 스킬 삭제
            /// </summary>
            public void removeAll()
            {
                _skill_properties.Clear();
                _skill_properties_by_slot_id.Clear();
                _normal_attack_property_list.Clear();
            }

            /// <summary>
            /// The matching slots are collected with ToList before removal, because removing from a
            /// Dictionary while enumerating it throws.
            /// </summary>
            public void ClearInfinitySkill()
            {
                for(int i=0;i< _infinityTower_skill_property_list.Count; i++)
                {
                    _skill_properties.Remove(_infinityTower_skill_property_list[i].ID);
                }
                foreach (var slot in _skill_properties_by_slot_id.Where(v => _infinityTower_skill_property_list.Contains(v.Value)).ToList())
                    _skill_properties_by_slot_id.Remove(slot.Key);
                _infinityTower_skill_property_list.Clear();
            }

            #region 차징 관련 코드
            /// <summary>
            /// 기본 공격 데이터를 가지고 온다.
            /// </summary>
            public List<Property> GetNormalAttackSkillList()
            {
                return _normal_attack_property_list;
            }

            /// <summary>
            /// 큎슬롯에 등록된 첫번째 스킬 ID를 가지고 온다.
            /// </summary>
            public List<PParamData_One._ID_Skill> GetFirstSkillIDList()
            {
                List<PParamData_One._ID_Skill> ret = new List<PParamData_One._ID_Skill>();

                foreach (var item in _skill_properties)
                {
                    var property = item.Value;
                    if (property.IsNormalAttack)
                        continue;
                    if (IsPartySkill(property.ID))
                        continue;

                    var learnData = SkillLearnData.AllData[_bindingHeroID].getData(property.ID);
                    if (learnData == null)
                        continue;
                    if (learnData.LearnType == PParamData_One.SkillLearnType.SLT_First)
                        ret.Add(property.ID);
                }

                return ret;
            }

            /// <summary>
            /// 큎슬롯에 등록된 보조 스킬 ID를 가지고 온다.
            /// </summary>
            public List<PParamData_One._ID_Skill> GetSecondarySkillIDList()
            {
                List<PParamData_One._ID_Skill> ret = new List<PParamData_One._ID_Skill>();

                foreach (var item in _skill_properties)
                {
                    var property = item.Value;
                    if (property.IsNormalAttack)
                        continue;
                    if (IsPartySkill(property.ID))
                        continue;


                    var learnData = SkillLearnData.AllData[_bindingHeroID].getData(property.ID);
                    if (learnData == null)
                        continue;
                    if (learnData.LearnType == PParamData_One.SkillLearnType.SLT_Secondary)
                        ret.Add(property.ID);
                }
                return ret;
            }


            /// <summary>
            /// 스킬 차징 횟수를 추가 한다.
            /// </summary>
            public void ChargingSkill(PParamData_One._ID_Skill skillID, int stack)
            {
                var skill = getProperty(skillID);
                if (skill == null)
                    return;

                if (IsPartySkill(skillID))
                    return;

                if (skill.IsNormalAttack)
                {
                    stack = PParam.Instance.GetData_ShareConstant(165527).Value;
                    _skillChargeCount += stack;
                    if (_skillChargeCount >= _skillMaxChargeCount)
                        _skillChargeCount = _skillMaxChargeCount;
                }
                else
                {
                    SkillLearnData.SkillData skillData = SkillLearnData.AllData[_bindingHeroID].getData(skill.ID);
                    if (skillData == null)
                        return;
                    if (SkillLearnData.AllData[_bindingHeroID].getData(skill.ID).LearnType == PParamData_One.SkillLearnType.SLT_First)
                    {
                        _skillChargeCount += stack;
                        if (_skillChargeCount >= _skillMaxChargeCount)
                            _skillChargeCount = _skillMaxChargeCount;
                    }
                }
            }

            /// <summary>
            /// 현재 차징된 스킬 횟수
            /// </summary>
            public int GetCurrentChargeCount()
            {
                return _skillChargeCount;
            }

            /// <summary>
            /// 위치에 따라 기력 양을 셋팅한다.  
            /// </summary>
            public void SetChargeRatio(float chargeRatio) 
            {   
                float ratio = chargeRatio / Constants.DIVIDE_VALUE_HUNDRED_INT;
                ratio = Mathf.Clamp01(ratio);
                _skillChargeCount = Mathf.RoundToInt((_skillMaxChargeCount) * ratio);
            }

            /// <summary>
            /// Only flips the flag; unlike the server variant it leaves the charge count and active
            /// time alone.
            /// </summary>
            public void SetEnableSecondarySkill(bool enable)
            {
                _enable_secondary_skill = enable;
            }

            /// <summary>
            /// The use count from the server is pushed to the UI every time. Charge and the
            /// auto-use timer restart only when opening, so closing keeps them.
            /// </summary>
            public void SetEnableSecondarySkillForServer(bool enable, byte useCount)
            {
                _enable_secondary_skill = enable;
                _secondarySkillUseCount = useCount;
                UpdateSecondarySkillUseCount();
                if(_enable_secondary_skill)//보조스킬을 열어줄때만 기력과 기력 지속 시간을 초기화 해준다.
                {
                    _skillChargeCount = 0;
                    _secondarySkillActiveTime = 0;
                }
            }

            /// <summary>
            /// 현재 사용 가능한 기력의 MAX 양
            /// </summary>
            public int GetMaxChargeCount()
            {
                return _skillMaxChargeCount;
            }

            /// <summary>
            /// 보조 스킬 사용 가능한지 체크 한다.
            /// </summary>
            public bool UseableSecondarySkill(bool is_auto = false)
            {
                if (is_auto)
                {
                    return _enable_secondary_skill == true && AUTO_LIMIT_TIME < _secondarySkillActiveTime;
                }
                return _enable_secondary_skill;
            }

            /// <summary>
            /// Restores the use count from the shared table constant and closes the secondary
            /// skill. The cap is kept, and the UI count is not refreshed here.
            /// </summary>
            public void ResetAllCharge()
            {
                _skillChargeCount = 0;
                _secondarySkillActiveTime = 0f;
                _secondarySkillUseCount = PParam.Instance.GetData_ShareConstant(165530).Value;
                _enable_secondary_skill = false;
            }

            /// <summary>
            /// 보조 스킬 사용 가능한 MAX 기력 양을 갱신한다.
            /// </summary>
            public void RefreshMaxChargeCount()
            {
                _skillMaxChargeCount = 0;

                foreach (var item in _skill_properties_by_slot_id)
                {
                    var property = item.Value;
                    if (property.IsNormalAttack)
                        continue;

                    PParamData_One._ID_Skill skillID = property.ID;
                    if (IsPartySkill(skillID))
                        continue;

                        // A slotted skill with no learn entry for this hero, such as an infinity
                        // tower skill, adds nothing.
                        SkillLearnData.SkillData skillData = SkillLearnData.AllData[_bindingHeroID].getData(skillID);
                        // Skills whose learn type is not SLT_Secondary add nothing.
                        if (skillData != null && skillData.LearnType == PParamData_One.SkillLearnType.SLT_Secondary)
                            _skillMaxChargeCount += skillData.RequireChargeCount;
                }
            }

            /// <summary>
            /// The ID must be registered: getProperty returns null otherwise, and reading
            /// IsNormalAttack on it throws.
            /// </summary>
            public bool IsNormalAttack(PParamData_One._ID_Skill skillID)
            {
                var property = getProperty(skillID);
                return property.IsNormalAttack;
            }

            /// <summary>
            /// Like IsNormalAttack, this reads the Property without a null check, so the ID must be
            /// registered. Normal attack, party and infinity tower skills return false before the
            /// learn data is read.
            /// </summary>
            public bool IsFirstSkill(PParamData_One._ID_Skill skillID)
            {
                var prop = getProperty(skillID);

                if (prop.IsNormalAttack)
                    return false;

                if (IsPartySkill(skillID))
                    return false;

                if(_IsInfinityTowerSkill(skillID))
                {
                    return false;
                }

                // property -> skill
                var learnData = SkillLearnData.AllData[_bindingHeroID].getData(prop.ID);
                if (learnData.LearnType != PParamData_One.SkillLearnType.SLT_First)
                    return false;

                return true;
            }

            /// <summary>
            /// Unlike IsFirstSkill, an unregistered ID returns false instead of throwing.
            /// </summary>
            public bool IsSecondarySkill(PParamData_One._ID_Skill skillID)
            {
                var prop = getProperty(skillID);

                if (prop == null)
                    return false;

                if (prop.IsNormalAttack)
                    return false;

                if (IsPartySkill(skillID))
                    return false;

                if (_IsInfinityTowerSkill(skillID))
                {
                    return false;
                }

                // property -> skill
                var learnData = SkillLearnData.AllData[_bindingHeroID].getData(prop.ID);
                if (learnData.LearnType != PParamData_One.SkillLearnType.SLT_Secondary)
                    return false;

                return true;
            }
            
            public int GetSecondSkillUseCount()
            {
                return _secondarySkillUseCount;
            }

            /// <summary>
            /// Pushes the current use count to the main UI widget; when that widget is null the
            /// count changes only here.
            /// </summary>
            public void UpdateSecondarySkillUseCount()
            {
                WigMainController wigMainController = World.Instance.getMainUI().WigMainController;
                if (wigMainController != null)
                {
                    wigMainController.SetSeconarySkillCount(_secondarySkillUseCount);
                }
            }

            /// <summary>
            /// No lower bound is applied, so repeated calls keep counting down past zero.
            /// </summary>
            public void DecreaseSecondarySkillUseCount()
            {
                _secondarySkillUseCount--;
                UpdateSecondarySkillUseCount();
            }

            #region 파티스킬 관련
            /// <summary>
            /// True only when a party skill is set and its ID equals the argument.
            /// </summary>
            public bool IsPartySkill(PParamData_One._ID_Skill skillID)
            {
                if (_party_skill_property == null)
                    return false;

                if (_party_skill_property.ID != skillID)
                    return false;

                return true;
            }
            #endregion
            #endregion
            #region 무한대전 관련
            /// <summary>
            /// Matches by Property ID against the infinity tower list.
            /// </summary>
            private bool _IsInfinityTowerSkill(PParamData_One._ID_Skill skillID)
            {
                if (_infinityTower_skill_property_list == null)
                {
                    return false;
                }
                if (_infinityTower_skill_property_list.Exists(v => v.ID == skillID) == false)
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Zero IDs are skipped. A missing table entry logs and returns, leaving any skills
            /// added earlier in the loop in place. Add throws if an ID is already registered, so
            /// earlier infinity skills must be cleared before a repeat call with the same IDs.
            /// Dodge-type skills are registered but not slotted; others go to one slot per
            /// destination hero (Warrior _22, Assassin _23, Mage _24, Gunslinger _25).
            /// </summary>
            public void Set_InfinityTower_Skills(PParamData_One._ID_Hero destHeroId, List<PParamData_One._ID_Skill> skill_ID_List)
            {
                if (_infinityTower_skill_property_list == null)
                {
                    _infinityTower_skill_property_list = new List<Property>();
                }
                for (int i = 0; i < skill_ID_List.Count; i++)
                {
                    if ((PParamData_One._ID_Skill)0 == skill_ID_List[i])
                    {
                        continue;
                    }
                    var data = PParam.Instance.GetData_Skill((int)skill_ID_List[i]);
                    if (data == null)
                    {
                        Logger.error("스킬ID : {0}을 피파람 데이터에서 찾을 수 없다.", skill_ID_List[i]);
                        return;
                    }
                    Property newProperty = new Property(data);
                    _infinityTower_skill_property_list.Add(newProperty);
                    _skill_properties.Add(skill_ID_List[i], newProperty);

                    //서버에서  type이 5(회피 스킬)인 것들을 슬롯에 저장해서 내려줬음
                    if (data.Type != (int)PParamData_One.SkillType.ST_Dodge)
                    {
                        // Any other hero leaves the key as None. When several non-dodge skills
                        // target the same hero, each overwrites the slot and the last one stays.
                        QuickslotID destQuickSlotId = QuickslotID.None;
                        switch (destHeroId)
                        {
                            case PParamData_One._ID_Hero.H_Warrior:
                                destQuickSlotId = QuickslotID._22;
                                break;
                            case PParamData_One._ID_Hero.H_Assassin:
                                destQuickSlotId = QuickslotID._23;
                                break;
                            case PParamData_One._ID_Hero.H_Mage:
                                destQuickSlotId = QuickslotID._24;
                                break;
                            case PParamData_One._ID_Hero.H_Gunslinger:
                                destQuickSlotId = QuickslotID._25;
                                break;
                        }
                        if (_skill_properties_by_slot_id.ContainsKey(destQuickSlotId))
                        {
                            _skill_properties_by_slot_id[destQuickSlotId] = newProperty;
                        }
                        else
                        {
                            _skill_properties_by_slot_id.Add(destQuickSlotId, newProperty);
                        }
                    }
                }
            }
            /// <summary>
            /// Picks the infinity tower Property whose ID equals the hero table's
            /// Expedition_Skill_Active; null when none matches.
            /// </summary>
            public Property Get_InfinityTower_ActiveSkillProperty(PParamData_One._ID_Hero destHeroID)
            {
                if (_infinityTower_skill_property_list == null)
                {
                    return null;
                }
                PParamData_One.Data_Hero pparamData = PParam.Instance.GetData_Hero((int)destHeroID);
                PParamData_One._ID_Skill activeSkillID = (PParamData_One._ID_Skill)pparamData.Expedition_Skill_Active;

                return _infinityTower_skill_property_list.Find(v => v.ID == activeSkillID);
            }
            /// <summary>
            /// Returns a new list holding the entries whose skill type is ST_Passive.
            /// </summary>
            public List<Property> Get_InfinityTower_AllPassiveSkillProperty()
            {
                if (_infinityTower_skill_property_list == null)
                {
                    return null;
                }
                return _infinityTower_skill_property_list.FindAll(v => v.getSkillType() == PParamData_One.SkillType.ST_Passive);
            }
            #endregion

            #region 영구적으로 쿨타임 상셜해야 하는 특수 스킬 정보 관리
            /// <summary>
            /// One entry per hero and skill pair; update counts RemainTime down and drops the entry
            /// at zero or below.
            /// </summary>
            public class SkillCoolTimeData
            {
                public PParamData_One._ID_Hero HeroID;
                public PParamData_One._ID_Skill SkillID;
                public float RemainTime;

                public SkillCoolTimeData(PParamData_One._ID_Hero heroID, PParamData_One._ID_Skill skillID, float remainTime)
                {
                    HeroID = heroID;
                    SkillID = skillID;
                    RemainTime = remainTime;
                }
            }

            /// <summary>
            /// Set whenever an entry is added or refreshed; update clears it once the list empties.
            /// </summary>
            private bool _stochasticSkillCoolTimeFlag = false;
            private List<SkillCoolTimeData> _stochasticSkillCollTimeData = new List<SkillCoolTimeData>();

            /// <summary>
            /// An existing entry for the same hero and skill has its time replaced, not added to,
            /// so a second call restarts the countdown.
            /// </summary>
            public void SetStochasticSkillCoolTime(PParamData_One._ID_Hero heroID,PParamData_One._ID_Skill skillID, float coolTime)
            {
                SkillCoolTimeData skillCoolTimeData = 
                    _stochasticSkillCollTimeData.Find(x => 
                    x.HeroID == heroID && 
                    x.SkillID == skillID);
                if(skillCoolTimeData != null)
                {
                    skillCoolTimeData.RemainTime = coolTime;
                }
                else
                {
                    _stochasticSkillCollTimeData.Add(new SkillCoolTimeData(heroID, skillID, coolTime));
                }
                _stochasticSkillCoolTimeFlag = true;
            }

            /// <summary>
            /// True when no countdown is pending for the pair; false while an entry remains in the
            /// list.
            /// </summary>
            public bool StochasticSkillCoolTimeCheck(PParamData_One._ID_Hero heroID, PParamData_One._ID_Skill skillID)
            {
                SkillCoolTimeData skillCoolTimeData =
                    _stochasticSkillCollTimeData.Find(x =>
                    x.HeroID == heroID &&
                    x.SkillID == skillID);
                if (skillCoolTimeData != null)
                {
                    return false;
                }

                return true;
            }
            #endregion

            //해당 컨테이너가 가지고 있는 모든 스킬의 사전 계산 실행
            public void CalcTotalSkillAniLength(UnitRef ownerUnit)
            {
                if (!Ref.check(ownerUnit))
                    return;
                var skillList = getAllProperties();
                foreach (var skill in skillList)
                {
                    skill.CalcTotalSkillAniLength(ownerUnit);
                }
            }

            /// <summary>
            /// 회파스킬 교체 할 때 사용함
            /// </summary>
            /// <param name="destDodgeSkillProperty">교체할 회피스킬의 Property</param>
            public void ChangeDodgeSkill(PParamData_One._ID_Hero heroID, Property destDodgeSkillProperty)
            {
                PParamData_One._ID_Skill baseDodgeSkillID = Logic.Heroes.GetHeroDodgeSkillID(heroID);

                _skill_properties[baseDodgeSkillID] = destDodgeSkillProperty;
            }
        }
	}
}
