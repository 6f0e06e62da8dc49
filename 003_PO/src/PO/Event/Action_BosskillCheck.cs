/*
 * Handles a confirmed boss kill. It always closes the current message box and opens the next one.
 * When the first parameter is 0, it also sets the dungeon widget's exit button state to false and
 * marks the single-dungeon game mode with SingleBossKilled.
 */
using System;
using UnityEngine;
using PO.UI;
using PO.GameMode;

namespace PO.Event
{
	public class Action_BosskillCheck : Action
	{
		private int _dungeonModeFlag;
		protected override void _SetupParameter()
        {
            Helper.ConvertTo(_GetParameter(ParamIdx._1), ref _dungeonModeFlag);
		}

		public override void PostCreated()
		{
		}

		protected override void _Execute(Message message)
		{
			SingletonMB<MessageBoxManager>.Instance.CloseAndNextBoxOpen();

			// Any nonzero flag skips both the exit button change and the SingleBossKilled update.
			if (_dungeonModeFlag == 0)
            {
				PO.UI.Base baseUI = Singleton<PO.UI.Manager>.Instance.UIBase;
				if (baseUI != null)
				{
					WigRightTopDungeon wig = baseUI.GetWidget<WigRightTopDungeon>();
					if (wig != null)
					{
						wig.SetExitButtonState(false);
					}
				}

				//싱글던전_보스를 죽였다면 나갈수 있도록 제어
				Dungeon_Single a = SingletonMB<World>.Instance.getGameMode<Dungeon_Single>();
				if (a != null)
				{
					a.SingleBossKilled = true;
				}
			}
		}
	}
}
