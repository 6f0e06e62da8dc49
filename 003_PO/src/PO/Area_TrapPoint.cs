/*
 * Registers a trap point with AreaManager under its area name; it carries no data of its own.
 */
using UnityEngine;
using PO;

namespace PO
{
    public sealed class Area_TrapPoint : Area
    {
        public override void Register()
        {
            Singleton<AreaManager>.Instance.addArea(this);
        }
    }
}
