/*
 * Builds a buff object for a buff id by reflection. It looks in PO.Buff for a class named exactly
 * after the id's enum name and falls back to plain Base when none exists.
 */
using static PParam3.PParamData_One;


namespace PO.Buff
{
    public class Factory
    {
        public static Base create(_ID_Buff buff_id, UnitRef owner, UnitRef caster)
        {
            Base instance = null;

            System.Type type = System.Type.GetType(string.Format("PO.Buff.{0}", buff_id.ToString()));
            if(type != null)
            {
                // The matched type must derive from Base and accept (owner, caster), since
                // CreateInstance passes both by position.
                instance = (Base)System.Activator.CreateInstance(type, owner, caster);
            }
            else
            {
                instance = new Base(owner, caster);
            }

            return instance;
        }
    }
}

namespace PO.Buff
{
    public class DecrescenceProperty
    {
        public int Stack;
        public float RemainDuration;
    }
}
