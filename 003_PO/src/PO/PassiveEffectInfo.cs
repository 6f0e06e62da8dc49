/*
 * Holds one passive effect: stat changes keyed by stat ID and compared with StatInfoIDComparer,
 * plus a buff ID and a skill ID.
 */
namespace PO
{
    using static PO.Comparer;
    using PParam3;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public class PassiveEffectInfo
    {
        public Dictionary<PParamData_One._ID_StatInfo, int> dicStatEffect = new Dictionary<PParamData_One._ID_StatInfo, int>(StatInfoIDComparer.Instance);
        public PParamData_One._ID_Buff buffID;
        public PParamData_One._ID_Skill skillID;
    }
}
