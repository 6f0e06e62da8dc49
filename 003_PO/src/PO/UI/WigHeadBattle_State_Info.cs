/*
 * Shows the head battle point breakdown (player and guard kills and assists, boss damage and
 * total) as whole numbers formatted for the game's culture. Any label left unassigned is skipped.
 */
using UnityEngine;

namespace PO.UI
{
	public class WigHeadBattle_State_Info : Widget
	{
		[SerializeField] private UILabel		label_player_kill;
		[SerializeField] private UILabel		label_player_assist;
		[SerializeField] private UILabel		label_guard_kill;
		[SerializeField] private UILabel		label_guard_assist;
		[SerializeField] private UILabel		label_boss_damage;
		[SerializeField] private UILabel		label_total_point;

		public WigHeadBattle_State_Info()
			: base(UpdateType.None)
		{

		}
		protected override void Awake()
		{
			base.Awake();
		}
		public void SetPointInfo( int pointPlayerKill, int pointPlayerAssist, int pointGuardKill, int pointGuardAssist, int totalPoint )
		{
			// "N0" adds group separators and drops decimals; with a comma-grouping culture 12345
			// shows as "12,345".
			System.Globalization.CultureInfo cultureInfo = Utility.GetCultureInfo();
			if( label_player_kill != null )
			{ label_player_kill.text = string.Format( cultureInfo, "{0:N0}", pointPlayerKill ); }
			if( label_player_assist != null )
			{ label_player_assist.text = string.Format( cultureInfo, "{0:N0}", pointPlayerAssist ); }
			if( label_guard_kill != null )
			{ label_guard_kill.text = string.Format( cultureInfo, "{0:N0}", pointGuardKill ); }
			if( label_guard_assist != null )
			{ label_guard_assist.text = string.Format( cultureInfo, "{0:N0}", pointGuardAssist ); }
			if( label_total_point != null )
			{ label_total_point.text = string.Format( cultureInfo, "{0:N0}", totalPoint ); }
		}
		public void SetBossDamagePoint( float point )
		{
			// Boss damage is checked and formatted separately from the other points, so it can be
			// updated on its own.
			if( label_boss_damage != null )
			{
				System.Globalization.CultureInfo cultureInfo = Utility.GetCultureInfo();
				// The float is rounded to a whole number by "N0"; 1234.6 shows as "1,235" under a
				// comma-grouping culture.
				label_boss_damage.text = string.Format( cultureInfo, "{0:N0}", point );
			}
		}
	}
}
