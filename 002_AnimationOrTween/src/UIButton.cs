using UnityEngine;

/// <summary>
/// The concept of a button is two sprites: one for normal state, one for the pressed state.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Button")]
public class UIButton : UIButtonColor
{
    /// <summary>
    /// What color to tint the sprite when it's disabled.
    /// </summary>
    public Color disabledColor = Color.grey;

    /// <summary>
    /// Enable the button.
    /// </summary>
    protected override void OnEnable()
    {
        // A disabled button skips the base enable and snaps straight to disabledColor with no
        // fade.
        if (isEnabled) base.OnEnable();
        else UpdateColor(false, true);
    }

    /// <summary>
    /// Called when the mouse hovers over the UI element.
    /// </summary>
    protected override void OnHover(bool isOver)
    {
        // Hover and press are ignored while disabled, so the disabled tint is not replaced.
        if (isEnabled) base.OnHover(isOver);
    }

    /// <summary>
    /// Called when the button gets pressed.
    /// </summary>
    protected override void OnPress(bool isPressed)
    {
        if (isEnabled) base.OnPress(isPressed);
    }

    /// <summary>
    /// Whether the collider on the button is enabled or not. If the collider is disabled, the button will be disabled.
    /// </summary>
    public bool isEnabled
    {
        get
        {
            Collider c = collider;
            // A missing collider counts as disabled.
            return c && c.enabled;
        }
        set
        {
            Collider c = collider;
            // Without a collider the setter does nothing, so the button cannot be enabled.
            if (!c) return;

            // The color only changes when the state actually flips.
            if (c.enabled != value)
            {
                c.enabled = value;
                UpdateColor(value, false);
            }
        }
    }

    /// <summary>
    /// Enable or disable the button.
    /// </summary>
    public void UpdateColor(bool shouldBeEnabled, bool immediate)
    {
        if (tweenTarget)
        {
            Color c = shouldBeEnabled ? defaultColor : disabledColor;

            // Fades over 0.15 seconds; with immediate the final color is applied at once and the
            // tween is stopped.
            TweenColor tc = TweenColor.Begin(tweenTarget, 0.15f, c);

            if (immediate)
            {
                tc.color = c;
                tc.enabled = false;
            }
        }
    }
}
