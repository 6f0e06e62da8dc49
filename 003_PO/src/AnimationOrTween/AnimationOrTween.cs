/*
 * Declares int-backed enums for play direction, enable and disable conditions, and trigger events;
 * no logic.
 */
namespace AnimationOrTween
{
	public enum Direction : int
	{
		/// <summary>
		/// Reverse -1, Toggle 0, Forward 1; DisableCondition mirrors these signs.
		/// </summary>
		Reverse = -1,
		Toggle,
		Forward,
	}

	public enum DisableCondition : int
	{
		DisableAfterReverse = -1,
		DoNotDisable,
		DisableAfterForward,
	}

	public enum EnableCondition : int
	{
		DoNothing = 0,
		EnableThenPlay,
		IgnoreDisabledState,
	}

	public enum Trigger : int
	{
		OnClick = 0,
		OnHover,
		OnPress,
		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,
		OnDoubleClick,
		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}
}
