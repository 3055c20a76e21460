using UnityEngine;

namespace AnimationOrTween
{
/// <summary>
/// How the tween will behave if something triggers it.
/// </summary>

public enum EnableCondition
{
	DoNothing,
	EnableThenPlay,
}

/// <summary>
/// Condition that will cause the tween to disable itself.
/// </summary>

public enum DisableCondition
{
	/// <summary>
	/// Nonzero values follow the play direction, matching Reverse = -1 and Forward = 1 in
	/// Direction.
	/// </summary>
	DisableAfterReverse = -1,
	DoNotDisable = 0,
	DisableAfterForward = 1,
}

/// <summary>
/// Direction to animate the tween.
/// </summary>

public enum Direction
{
	Reverse = -1,
	/// <summary>
	/// Zero plays the opposite way from the current direction rather than a fixed one.
	/// </summary>
	Toggle = 0,
	Forward = 1,
}

/// <summary>
/// Easy to use enum defining how tweens are triggered.
/// </summary>

public enum Trigger
{
	OnClick,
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
