/*
 * Stores passive effect data per hero, alongside the current passive selection and an
 * apply-complete flag. The effect dictionary is keyed by the DBUniqueIdx read from the hero's unit
 * description. Get, Set and Remove all derive this key the same way, so there is at most one entry
 * per hero.
 */
namespace PO
{
    using PParam3;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class PassiveContainer
    {
        private Dictionary<long, PassiveEffectInfo> _dicPassiveEffectInfo;
        private PassiveInfo _currentPassiveSelectInfo;
        private bool _isPassiveApplyComplete;

        public PassiveContainer()
        {
            this._dicPassiveEffectInfo = new Dictionary<long, PassiveEffectInfo>();
        }

        /// <summary>
        /// Empties only the effect dictionary; PassiveSelectInfo and PassiveApplyComplete keep
        /// their values.
        /// </summary>
        public void Clear()
        {
            this._dicPassiveEffectInfo.Clear();
        }

        /// <summary>
        /// Returns null when no entry is stored for this hero.
        /// </summary>
        public PassiveEffectInfo GetPassiveEffectInfo(HeroRef heroRef)
        {
            PassiveEffectInfo info;
            long dBUniqueIdx = heroRef.asUnit().get().getDescription().DBUniqueIdx;
            if (this._dicPassiveEffectInfo.TryGetValue(dBUniqueIdx, out info))
            {
                return info;
            }
            return null;
        }

        public void RemovePassiveEffectInfo(HeroRef heroRef)
        {
            this._dicPassiveEffectInfo.Remove(heroRef.asUnit().get().getDescription().DBUniqueIdx);
        }

        public void SetPassiveEffectInfo(HeroRef heroRef, PassiveEffectInfo passiveEffectInfo)
        {
            long dBUniqueIdx = heroRef.asUnit().get().getDescription().DBUniqueIdx;
            // Dictionary.Add throws when the key already exists, so a hero's entry must be removed
            // before it is set again.
            this._dicPassiveEffectInfo.Add(dBUniqueIdx, passiveEffectInfo);
        }

        public PassiveInfo PassiveSelectInfo
        {
            get => 
                this._currentPassiveSelectInfo;
            set
            {
                this._currentPassiveSelectInfo = value;
            }
        }

        public bool PassiveApplyComplete
        {
            get => 
                this._isPassiveApplyComplete;
            set
            {
                this._isPassiveApplyComplete = value;
            }
        }
    }
}
