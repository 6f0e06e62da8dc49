/*
 * Activates an event map prop, looked up by name in the environment manager, when the action
 * executes.
 */
using UnityEngine;

namespace PO.Event
{
    /// <summary>
    /// 이벤트맵 프랍을 보여준다 기본은 비활성화 된 상태.
    /// </summary>
    public sealed class Action_ShowProb : Action
    {
        private string _showProbName = string.Empty;

        protected override void _SetupParameter()
        {
            Helper.ConvertTo<string>(_GetParameter(ParamIdx._1), ref _showProbName);
        }

        public override void PostCreated()
        {

        }

        protected override void _Execute(Message message)
        {
            GameObject retProb = SingletonMB<World>.Instance.EnvironmentManager.GetEventSystemMapProb(_showProbName);
            // A missing prop is logged with its name, and nothing is activated.
            if (retProb == null)
            {
                Logger.error("이벤트시스템용 prob을 찾을수 없다, {0}", _showProbName);
                return;
            }

            retProb.SetActive(true);
        }
    }
}
