/*
 * Shows a bubble-style talk box over NPCs or monsters chosen by unit tag. Setup reads a talk ID,
 * the unit tag and an optional main-quest condition. _Execute checks the quest first, then uses
 * the registered unit lists to tell whether the tag names an NPC or a monster, and shows the
 * bubble over the matching unit or units. Each bubble appears one frame later, after the unit is
 * checked again by its index.
 */
using System.Collections.Generic;

namespace PO.Event
{
    public sealed class Action_OpenTalkBoxBubble : Action
    {
        private string _unitTag = string.Empty;
        PParam3.PParamData_One._ID_Talk _talkId;
        private int _mainQuestPParamId;

        /// <summary>
        /// The Arkand and Belzabue quest parameters are both read into _mainQuestPParamId, so
        /// together they give a single quest condition.
        /// </summary>
        protected override void _SetupParameter()
        {
            Helper.ConvertTo<PParam3.PParamData_One._ID_Talk>(_GetParameter(ParamIdx._1), ref _talkId);

            // 대화창을 보여줄 npc의 unit-tag
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._2), ref _unitTag);

            //아칸드 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._3), ref _mainQuestPParamId, AllianceType.Arkand);

            //벨잡 메인퀘스트 조건
            Helper.ConvertToQuestPParamID(_GetParameter(ParamIdx._4), ref _mainQuestPParamId, AllianceType.Belzabue);
        }

        public override void PostCreated() { }

        protected override void _Execute(Message message)
        {
            // A quest ID of 0 means there is no condition. Otherwise the main quest must exist and
            // be in progress or achieved, or nothing is shown.
            if (_mainQuestPParamId != 0)
            {
                QuestBase main = Account.Instance.QuestContainer.Find(QuestType.Main, _mainQuestPParamId);
                if (main == null)
                {
                    // 메인퀘스트 진행안하는 유저는 무시
                    return;
                }
                if (main.GetState() != QuestState.Progress && main.GetState() != QuestState.Achieve)
                {
                    // 메인퀘스트 진행안하는 유저는 무시
                    return;
                }
            }

            // npc 타입인지 몬스터 타입인지 알기 위해 idx를 먼저 찾는다
            UnitType unitType = _FindUnitType(_unitTag);
            // A tag found in neither registered list yields None, and then no bubble is shown.
            if (unitType == UnitType.Npc)
            {
                NpcRef npcRef = Singleton<NpcManager>.Instance.FindNpc(_unitTag);
                if (Ref.check(npcRef) == true)
                {
                    _ShowBubble(npcRef.get().UnitIdx);
                }
            }
            else if (unitType == UnitType.Monster)
            {
                List<MonsterRef> monsters = Singleton<UnitManager>.Instance.getAllMonsters();
                for (int i = 0; i < monsters.Count; i++)
                {
                    MonsterRef monster_ref = monsters[i];
                    if (Ref.check(monster_ref) == false)
                    {
                        continue;
                    }

                    if (monster_ref.get().isCorpse() == true)
                    {
                        continue;
                    }

                    // Every living monster with the tag gets its own bubble, while the NPC branch
                    // shows at most one.
                    if (monster_ref.get().getMonsterTag() == _unitTag)
                    {
                        _ShowBubble(monster_ref.get().UnitIdx);
                    }
                }
                
            }
            

            
        }

        private void _ShowBubble(int unitIdx)
        {
            // The work runs on the next frame, so the unit is looked up again by index in case it
            // died or vanished. The _stop flag is also read at that point, not when the bubble was
            // scheduled.
            HideSingletonMB<CoroutineDelegate>.Instance.nextFrame( () => {
                UnitRef unitRef = Singleton<UnitManager>.Instance.getUnit(unitIdx);
                if (Ref.check(unitRef) == false || unitRef.get().isCorpse() == true)
                {
                    return;
                }

                if(_stop)
                {
                    return;
                }


                // The unit tag is added before the talk box is shown for that unit.
                UI.UnitTagManager.Instance.AddUnitTag(unitIdx);

                PO.UI.TalkBox talkBox = UI.TalkBoxManager.Instance.Show(_talkId, unitIdx);

                if (talkBox == null)
                {
                    return;
                }

                // A talk box of a type other than Bubble is only logged, not closed.
                if (talkBox.GetBoxType() != PO.UI.eTalkBoxType.Bubble)
                {
                    Logger.error("대화창 액션이 잘못된 타입의 박스를 열었다. talkID{0}", _talkId);
                }
            });
        }

        private UnitType _FindUnitType(string unitTag)
        {
            // Monsters are checked before NPCs, so a tag registered in both lists counts as a
            // monster.
            MonsterRegisterInfo monster = Singleton<Register>.Instance.getMonsterList().Find( v => v.Tag == unitTag);
            if(monster != null)
            {
                return UnitType.Monster;
            }

            NpcRegisterInfo npc = Singleton<Register>.Instance.getNpcList().Find( v => v.Tag == unitTag);
            if (npc != null)
            {
                return UnitType.Npc;
            }

            return UnitType.None;
        }

        private int _FindUnitID(string unitTag)
        {
            MonsterRegisterInfo monster = Singleton<Register>.Instance.getMonsterList().Find( v => v.Tag == unitTag);
            if (monster != null)
            {
                return (int)monster.MonsterID;
            }

            NpcRegisterInfo npc = Singleton<Register>.Instance.getNpcList().Find( v => v.Tag == unitTag);
            if (npc != null)
            {
                return (int)npc.NpcID;
            }

            return 0;
        }
    }
}
