/*
 * A plain data holder for a passive's type, value, level and added level, all set through the
 * constructor.
 */
namespace PO
{
    public class PassiveInfo
    {
        public PassiveType Type;
        public int Value;
        public int Level;
        public int AddLevel;

        public PassiveInfo(PassiveType type, int value, int level, int addLevel)
        {
            this.Type = type;
            this.Value = value;
            this.Level = level;
            this.AddLevel = addLevel;
        }
    }
}
