namespace Prinevik.Mobile.Behaviors;

/// <summary>
/// Represent the animation type.
/// </summary>
public enum AnimationType
{
    /// <summary>
    /// Fade the view on tapped.
    /// </summary>
    Fade,

    /// <summary>
    /// Animation type for flip horizontally.
    /// </summary>
    FlipHorizontal,

    /// <summary>
    /// Animation type for flip vertically.
    /// </summary>
    FlipVertical,

    /// <summary>
    /// Rotate the view on tapped.
    /// </summary>
    Rotate,

    /// <summary>
    /// Scale the view on tapped.
    /// </summary>
    Scale,

    /// <summary>
    /// Create the shaking of the view with animation.
    /// </summary>
    Shake,
}
