/*
 * A singleton that spawns traps under a character root, remembers each trap's registration info,
 * fires the trap's skill when activated and tracks cooldowns. ActivateTrap validates and casts the
 * skill, starts the cooldown and adds the trap to the cooling list. lateUpdate ticks cooldowns
 * unless paused. When a cooldown ends, _FinishedCoolTime drops the trap from the list and fires it
 * again at the same living target if its configured cooltime is positive. Init must precede Spawn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PO.Skill;
using PO.Event;

namespace PO
{
    public sealed class TrapManager : Singleton<TrapManager>
    {
        Dictionary<TrapRef, TrapRegisterInfo> _trapInfoTable = new Dictionary<TrapRef, TrapRegisterInfo>();

        /// <summary>
        /// Traps in this list are refused by ActivateTrap until their cooldown ends.
        /// </summary>
        List<TrapRef> _coolingTrapList = new List<TrapRef>();

        GameObject _characterRoot;

        bool _pause = false;

        public void Init(GameObject characterRoot)
        {
            _characterRoot = characterRoot;
        }

        public void lateUpdate(float elapsed_time)
        {
            if (_pause)
            {
                return;
            }

            for (int i = 0; i < _coolingTrapList.Count; ++i)
            {
                _coolingTrapList[i].get().UpdateCoolTime(elapsed_time);
            }
        }

        public TrapRef Spawn(TrapRegisterInfo info, Vector3 position, Vector3 rotation)
        {
            TrapRef trap = UnitCreator.createTrap(info.Name);
            trap.get().setParent(_characterRoot, false);
            trap.get().setPosition(position, false);
            trap.get().setDirection(rotation, true);

            if (!_trapInfoTable.ContainsKey(trap))
            {
                _trapInfoTable.Add(trap, info);
            }
            else
            {
                // A duplicate keeps the first info and only logs.
                Logger.error("같은 트랩이 이미 테이블 있다고?");
            }

            return trap;
        }

        public void ClearAll()
        {
            _characterRoot = null;
            _trapInfoTable.Clear();
            _coolingTrapList.Clear();
        }

        public Dictionary<TrapRef, TrapRegisterInfo> GetTrapInfos()
        {
            return _trapInfoTable;
        }

		public void DeactivateTrap( TrapRef trap )
		{
			// A null callback means _FinishedCoolTime is not reached, so the trap neither leaves
			// the list twice nor re-fires.
			trap.get().SetCoolTime(0.0f, null);
			trap.get().setMainTargetUnit(null, false, true);
			_coolingTrapList.Remove(trap);
		}

        public void ActivateTrap(TrapRef trap, UnitRef target)
        {
            // An invalid target skips the corpse check and goes on.
            if (Ref.check(target) && target.get().isCorpse())
                return;

            if (_coolingTrapList.Exists(v => (v.Equals(trap))))
                return;

            if (!_trapInfoTable.ContainsKey(trap))
            {
                Logger.error("테이블에 등록안된 Trap이 스킬 트랩을 사용하려 했다.");
                return;
            }

            TrapRegisterInfo info = _trapInfoTable[trap];

            Skill.Property skillProp = new Skill.Property(PParam.Instance.GetData_Skill((int)info.SkillID));
            skillProp.CalcTotalSkillAniLength(trap.asUnit());

            if (Executor.checkValidate(trap.asUnit(), skillProp) != Executor.CheckResult.Success)
            {
                return;
            }

            CastingInfo castingInfo = CastingInfo.create(trap.asUnit(), target, Config.TargetSearchDist, Config.TargetSearchDist_Y);
            Executor.execute(trap.asUnit(), castingInfo, skillProp);

            // Floors the cooldown; a Cooltime of 0 becomes 0.1 seconds, which still blocks
            // re-activation for that long.
            float cooltime = Mathf.Max(info.Cooltime, 0.1f);
            trap.get().SetCoolTime(cooltime, _FinishedCoolTime);
            trap.get().setMainTargetUnit(target, false, true);

            _coolingTrapList.Add(trap);
        }

        public void SetPause(bool pause)
        {
            _pause = pause;
        }

        void _FinishedCoolTime(TrapRef trap)
        {
            TrapRef target = _coolingTrapList.Find(x => x.Equals(trap));
            if (!Ref.check(target))
                return;

            _coolingTrapList.Remove(target);

            if (!_trapInfoTable.ContainsKey(target))
                return;

            // Only a positive configured cooltime re-fires, so a zero-cooltime trap fires once per
            // ActivateTrap call.
            if (_trapInfoTable[target].Cooltime > 0.0f)
            {
                UnitRef targetUnit = target.get().getMainTargetUnit();
                if (Ref.check(targetUnit))
                {
                    ActivateTrap(target, targetUnit);
                }
            }
        }
    }
}
