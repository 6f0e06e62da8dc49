/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace PO.AI
{
    public class InfluenceMap
    {
        public InfluenceMap() { }
    }
}
