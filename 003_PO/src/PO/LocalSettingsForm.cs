namespace PO
{
	/// <summary>
	/// Local display settings read from the game data.
	/// </summary>
	public static class LocalSettingsForm
	{
		/// <summary>
		/// Data_StochasticSkill.ShowHeroFX: 0, the default, shows the name FX with its voice.
		/// </summary>
		public enum StochasticSkillView
		{
			FXOn_VoiceOff = 1,
		}
	}
}
