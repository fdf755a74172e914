/*
 * Animates a favourite star between an idle and a solid look whenever IsFavoritActive changes,
 * whether by binding or code. The change callback picks a fade-in or fade-out, waits
 * AnimationLengthMs, and then SetFavoritStar fixes the final visibility and enabled state of the
 * three star layers. AnimationSizeRequest sizes the star element.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Prinevik.Mobile.CustomControls.FavoritenAnimation;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FavoritenAnimation : Grid
{
    /// <summary>
    /// The default is -1. The callback copies each new value into both the height and the width of
    /// favorit, so the star stays square; until a different value is set, favorit keeps its XAML
    /// size.
    /// </summary>
    public static readonly BindableProperty AnimationSizeRequestProperty = BindableProperty.Create(nameof(AnimationSizeRequest), typeof(double),
        typeof(FavoritenAnimation), -1d, propertyChanged: OnAnimationSizeRequestChanged);

    public double AnimationSizeRequest
    {
        get => (double)GetValue(AnimationSizeRequestProperty);
        set => SetValue(AnimationSizeRequestProperty, value);
    }

    /// <summary>
    /// This one value is both the fade duration and the delay that the state change waits for. It
    /// is a plain property, so it cannot be bound.
    /// </summary>
    public uint AnimationLengthMs { get; set; } = 400;

    /// <summary>
    /// This uses propertyChanging, so the callback starts before the new value is stored. Because
    /// the callback is async void, the store happens at its first await while the fade keeps
    /// running.
    /// </summary>
    public static readonly BindableProperty IsFavoritActiveProperty = BindableProperty.Create(nameof(IsFavoritActive), typeof(bool),
        typeof(FavoritenAnimation), false, BindingMode.TwoWay, propertyChanging: OnIsFavoritActiveChanging);

    public bool IsFavoritActive
    {
        get => (bool)GetValue(IsFavoritActiveProperty);
        set => SetValue(IsFavoritActiveProperty, value);
    }

    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(System.Windows.Input.ICommand),
        typeof(FavoritenAnimation), null, BindingMode.TwoWay);

    public System.Windows.Input.ICommand Command
    {
        get { return (System.Windows.Input.ICommand)GetValue(CommandProperty); }
        set { SetValue(CommandProperty, value); }
    }

    /// <summary>
    /// The control starts in the idle look, which matches the default of false.
    /// </summary>
    public FavoritenAnimation()
    {
        InitializeComponent();
        SetFavoritStar(this, false);
    }

    private static async void OnIsFavoritActiveChanging(BindableObject bindable, object oldValue, object? newValue)
    {
        if (bindable is FavoritenAnimation favoritenAnimation && newValue is bool isFavoritActive)
        {
            if (isFavoritActive)
            {
                await FavoritIdleTapped(favoritenAnimation);
            }
            else
            {
                await FavoritSolidTapped(favoritenAnimation);
            }

            SetFavoritStar(favoritenAnimation, isFavoritActive);
        }
    }

    private static void OnAnimationSizeRequestChanged(BindableObject bindable, object oldValue, object? newValue)
    {
        if (bindable is FavoritenAnimation favoritenAnimation && newValue is double newWidth)
        {
            favoritenAnimation.favorit.HeightRequest = newWidth;
            favoritenAnimation.favorit.WidthRequest = newWidth;
        }
    }

    /// <summary>
    /// The idle star is visible and enabled only while inactive; the transition and solid stars
    /// only while active.
    /// </summary>
    private static void SetFavoritStar(FavoritenAnimation favoritenAnimation, bool isFavoritActive)
    {
        favoritenAnimation.favoritenStarIdle.IsEnabled = !isFavoritActive;
        favoritenAnimation.favoritenStarIdle.IsVisible = !isFavoritActive;
        favoritenAnimation.favoritenStarTransition.IsEnabled = isFavoritActive;
        favoritenAnimation.favoritenStarTransition.IsVisible = isFavoritActive;
        favoritenAnimation.favoritenStarSolid.IsEnabled = isFavoritActive;
        favoritenAnimation.favoritenStarSolid.IsVisible = isFavoritActive;
    }

    /// <summary>
    /// With the default of 400 ms, the solid star fades from 0 to the control's own Opacity over
    /// 400 ms in 16 ms frames. The method returns after a 400 ms timer, not on the animation's
    /// completion.
    /// </summary>
    private static async Task FavoritIdleTapped(FavoritenAnimation favoritenAnimation)
    {
        favoritenAnimation.favoritenStarIdle.IsVisible = false;
        favoritenAnimation.favoritenStarTransition.IsVisible = true;
        favoritenAnimation.favoritenStarSolid.IsVisible = true;

        var animation = new Microsoft.Maui.Controls.Animation(v => favoritenAnimation.favoritenStarSolid.Opacity = favoritenAnimation.Opacity * v, 0, 1);
        animation.Commit(favoritenAnimation, "AnimationFavoritActive", 16, favoritenAnimation.AnimationLengthMs);

        await Task.Delay((int)favoritenAnimation.AnimationLengthMs);
    }

    /// <summary>
    /// The steps run in reverse: the fade-out runs while all stars are still shown, and only after
    /// the delay does the idle star replace them.
    /// </summary>
    private static async Task FavoritSolidTapped(FavoritenAnimation favoritenAnimation)
    {
        var animation = new Microsoft.Maui.Controls.Animation(v => favoritenAnimation.favoritenStarSolid.Opacity = favoritenAnimation.Opacity * v, 1, 0);
        animation.Commit(favoritenAnimation, "AnimationFavoritInactive", 16, favoritenAnimation.AnimationLengthMs);

        await Task.Delay((int)favoritenAnimation.AnimationLengthMs);

        favoritenAnimation.favoritenStarIdle.IsVisible = true;
        favoritenAnimation.favoritenStarTransition.IsVisible = false;
        favoritenAnimation.favoritenStarSolid.IsVisible = false;
    }
}
