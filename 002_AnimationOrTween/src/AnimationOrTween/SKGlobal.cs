#define DEBUG_CONSOLE
using UnityEngine;

/// <summary>
/// Selects which kind of Tapjoy view to show.
/// </summary>
public enum TapjoyViewType
{
    OFFERWALL,
    FULL_SCREEN_AD,
    DAILY_REWARD_AD,
    VIDEO_AD
};

/// <summary>
/// Description text matches the enum name, so either can be parsed back to a size.
/// </summary>
public enum TapjoyDisplayAdSize
{
    [System.ComponentModel.Description("320x50")]
    SIZE_320X50 = 0, 
    [System.ComponentModel.Description("640x100")]
    SIZE_640X100 = 1, 
    [System.ComponentModel.Description("768x90")]
    SIZE_768X90 = 2
};

public delegate void ShackCallback();

/// <summary>
/// Bands run in declaration order from zero, so comparing values compares frame rates.
/// </summary>
public enum eFPSRate
{
    eLessThan24 = 0,
    e24_30,
    e30_40,
    e40_50,
    e50_60,
    eMoreThan60,
};

namespace AnimationOrTween
{
    /// <summary>
    /// What event will trigger the animation.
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
        OnSelectFalse
    }

    /// <summary>
    /// Which direction to animate the tween
    /// </summary>

    public enum Direction
    {
        /// <summary>
        /// Sign gives the play direction; Toggle at zero flips the current one.
        /// </summary>
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    /// <summary>
    /// Disable the tween depending on its direction.
    /// </summary>

    public enum DisableCondition
    {
        /// <summary>
        /// Negative value lines up with Direction.Reverse.
        /// </summary>
        DisableAfterReverse = -1,

        /// <summary>
        /// The tween will never get disabled automatically in this mode.
        /// </summary>

        DoNotDisable = 0,

        /// <summary>
        /// Shares the value of Direction.Forward.
        /// </summary>
        DisableAfterForward = 1,
    }

    /// <summary>
    /// What to activate when enabling the tween with the specified trigger condition.
    /// </summary>

    public enum EnableCondition
    {
        /// <summary>
        /// The tween will do nothing
        /// </summary>

        DoNothing = 0,

        /// <summary>
        /// The tween will enable the object and play
        /// </summary>

        EnableThenPlay = 1,
    }
}
