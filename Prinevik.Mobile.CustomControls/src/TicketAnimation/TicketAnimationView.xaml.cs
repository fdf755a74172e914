/*
 * Slides two elements sideways in endless loops of equal length, with the background covering half
 * the foreground's distance; both loops start from the constructor.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Graphics;

namespace Prinevik.Mobile.CustomControls.TicketAnimation;

public partial class TicketAnimationView : ContentView
{
    public static readonly BindableProperty AnimationSizeRequestProperty = BindableProperty.Create(
        nameof(AnimationSizeRequest),
        typeof(double),
        typeof(TicketAnimationView), -1d, defaultBindingMode: BindingMode.OneWay);

    public double AnimationSizeRequest
    {
        get => (double)GetValue(AnimationSizeRequestProperty);
        set => SetValue(AnimationSizeRequestProperty, value);
    }

    /// <summary>
    /// Read once, when the constructor commits the animations, so later changes don't affect them.
    /// </summary>
    public uint AnimationLengthMs { get; set; } = 4000;

    public TicketAnimationView()
    {
        BindingContext = this;
        InitializeComponent();
        InitializeAnimation();
    }

    private void InitializeAnimation()
    {
        // Maps v from -1 to 1 onto TranslationX; with Width 200, the element slides from -200 to
        // 200.
        Animation foregroundAnimation = new(v => { AnimForeground.TranslationX = AnimForeground.Width * v; },
            -1, 1);
        // Steps every 16 ms and repeats forever; distinct handle names keep the two animations
        // from replacing each other.
        foregroundAnimation.Commit(this, "TicketAnimationForeground", 16, AnimationLengthMs, repeat: () => true);

        Animation backgroundAnimation = new(v => { AnimBackground.TranslationX = AnimBackground.Width * v; },
            -0.5, 0.5);
        backgroundAnimation.Commit(this, "TicketAnimationBackground", 16, AnimationLengthMs, repeat: () => true);
    }
}
