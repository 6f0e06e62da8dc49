/*
 * Challenge dungeon selection window with UpdateType.None that refreshes the RVROccupy badge
 * whenever it closes.
 */
namespace PO.UI
{
	public class WinDungeonSelectChallenge : WinDungeonSelect
	{
        public WinDungeonSelectChallenge() : base(WinID.DungeonSelectChallenge, PO.UpdateType.None)
		{
		}

		protected override void Awake()
        {
            base.Awake();
        }

        protected override void OnCloseWindow()
        {
            base.OnCloseWindow();

            PO.Logic.RVROccupy.RefreshBadge();
        }
	}

}
