/*
 * Quality levels are listed high-first but numbered upward, so Low is zero.
 */
namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0,
    }
}
