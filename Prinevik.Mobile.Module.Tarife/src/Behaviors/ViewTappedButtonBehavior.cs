/*
 * Adds one tap recognizer to the attached view and plays the animation chosen by AnimationType on
 * each tap. Fade is the default. Detaching removes the recognizer and unhooks the handler, so a
 * detached view no longer animates.
 */
namespace Prinevik.Mobile.Behaviors;

/// <summary>
/// Animates the view it is attached to when the view is tapped, as chosen by AnimationType.
/// </summary>
public class ViewTappedButtonBehavior : Behavior<View>
{
    public static readonly BindableProperty AnimationTypeProperty =
        BindableProperty.Create(nameof(AnimationType), typeof(AnimationType), typeof(ViewTappedButtonBehavior), AnimationType.Fade);

    /// <summary>
    /// There is one recognizer per behavior instance; it is added on attach and removed on detach.
    /// </summary>
    private readonly TapGestureRecognizer tapGesture = new();

    public AnimationType AnimationType
    {
        get => (AnimationType)GetValue(AnimationTypeProperty);
        set => SetValue(AnimationTypeProperty, value);
    }

    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        tapGesture.Tapped += OnTapped;
        bindable.GestureRecognizers.Add(tapGesture);
    }

    protected override void OnDetachingFrom(View bindable)
    {
        // This runs in the reverse order of attaching.
        bindable.GestureRecognizers.Remove(tapGesture);
        tapGesture.Tapped -= OnTapped;
        base.OnDetachingFrom(bindable);
    }

    private async void OnTapped(object? sender, TappedEventArgs e)
    {
        // The recognizer sits on the attached view, so sender is that view.
        var view = (View)sender!;
        switch (AnimationType)
        {
            case AnimationType.Fade:
                // Fade and Scale each take 200 ms: 100 ms out, then 100 ms back.
                await view.FadeTo(0.3, 100);
                await view.FadeTo(1, 100);
                break;
            case AnimationType.FlipHorizontal:
                await view.RotateYTo(360, 250);
                // Resetting to 0 lets the next tap turn a full circle again; left at 360, another
                // RotateYTo(360) would have nothing to do.
                view.RotationY = 0;
                break;
            case AnimationType.FlipVertical:
                await view.RotateXTo(360, 250);
                view.RotationX = 0;
                break;
            case AnimationType.Rotate:
                await view.RotateTo(360, 250);
                view.Rotation = 0;
                break;
            case AnimationType.Scale:
                await view.ScaleTo(0.95, 100);
                await view.ScaleTo(1, 100);
                break;
            case AnimationType.Shake:
                // The shake moves left 10, right 10, then back to 0 at 50 ms per step, 150 ms in
                // all.
                await view.TranslateTo(-10, 0, 50);
                await view.TranslateTo(10, 0, 50);
                await view.TranslateTo(0, 0, 50);
                break;
        }
    }
}
