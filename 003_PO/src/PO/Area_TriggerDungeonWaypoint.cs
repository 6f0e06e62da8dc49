/*
 * A trigger box whose collider stays off after registration and turns on in activate only once
 * SetCheckPoint has been called; before that, activate just sets _activated to true.
 */
using UnityEngine;
using PO;

namespace PO
{
    public sealed class Area_TriggerDungeonWaypoint : Area_TriggerBox
    {
        private bool _checkPoint = false;

        public override void Register()
        {
            base.Register();
            // 씬에서 활성화된 상태로 배치후 디폴트 디액티베이트 시킴(편집용)
            deactivate();
        }

        public void SetCheckPoint()
        {
            _checkPoint = true;
        }

        public override void activate()
        {
            if (_checkPoint == true)
            {
                base.activate();
            }
            else
            {
                _activated = true;
            }
        }
    }
}
