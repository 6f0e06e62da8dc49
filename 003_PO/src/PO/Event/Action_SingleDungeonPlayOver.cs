/*
 * Ends the current single-player dungeon once. It turns off floating damage numbers and hides the
 * combo widget, then tells the Dungeon_Single game mode to finish with the configured reason and
 * result wait time.
 */
using System;
using PO.GameMode;
using PO.UI;

namespace PO.Event
{
    public sealed class Action_SingleDungeonPlayOver : Action
    {
        private Dungeon_Single.OverReason _playOverReason;
        private float _resultWaitTime = 0.0f;

        /// <summary>
        /// Parameters are the over reason, then the number of seconds to wait before the result.
        /// </summary>
        protected override void _SetupParameter()
        {
            Helper.ConvertTo<Dungeon_Single.OverReason>(_GetParameter(ParamIdx._1), ref _playOverReason);
            Helper.ConvertTo<float>(_GetParameter(ParamIdx._2), ref _resultWaitTime);
        }

        public override void PostCreated()
        {
            // Limits this action to one execution, so Finished is reached a single time.
            _SetExecuteOnce();
        }

        protected override void _Execute(Message message)
        {
            Singleton<UI.Manager>.Instance.DamageFlotter.EnabledFlot = false;

            WorldMainUI mainUI = SingletonMB<World>.Instance.getMainUI();
            if (mainUI != null)
            {
                WigCombo combo = mainUI.GetWidget<UI.WigCombo>();
                if (combo != null)
                {
                    combo.gameObject.SetActive(false);
                }
            }
            SingletonMB<World>.Instance.getGameMode<Dungeon_Single>().Finished(_playOverReason, _resultWaitTime);
        }
    }
}
