/*
 * Shows a bottom-anchored popup with a fixed German explanation of why a subscription needs its
 * own SEPA direct debit mandate. The constructor builds all of it: a header row holding a bold
 * question and a close icon, then the body text. Tapping outside does not dismiss it, so the
 * icon's command is how this code closes it.
 */
using CommunityToolkit.Maui.Views;
using Prinevik.Helpers;
using System.Windows.Input;
using Colors = Microsoft.Maui.Graphics.Colors;
using FontAttributes = Microsoft.Maui.Controls.FontAttributes;
using GridLength = Microsoft.Maui.GridLength;
using LayoutAlignment = Microsoft.Maui.Primitives.LayoutAlignment;
using LayoutOptions = Microsoft.Maui.Controls.LayoutOptions;
using LineBreakMode = Microsoft.Maui.LineBreakMode;
using Thickness = Microsoft.Maui.Thickness;

namespace Prinevik.Mobile.Module.Abo.Features.SepaLastschrift;

public sealed class SepaLastschriftmandatPopup : Popup
{
	public ICommand CloseCommand { get; }
	public SepaLastschriftmandatPopup()
	{
		CanBeDismissedByTappingOutsideOfPopup = false;

		// Must be assigned before the header is built, because the image button copies
		// CloseCommand's current value when it is created.
		CloseCommand = new Command(() => Close());
		// Pixel width divided by density gives device-independent units, e.g. 1080 px at density
		// 2.75 gives about 392.7, so the panel spans the screen width.
		var screenWidth = DeviceDisplay.Current.MainDisplayInfo.Width / DeviceDisplay.Current.MainDisplayInfo.Density;

		VerticalOptions = LayoutAlignment.Fill;

		var headerGrid = new Grid()
		{
			ColumnDefinitions =
			{
				new ColumnDefinition { Width = GridLength.Star },
				new ColumnDefinition { Width = GridLength.Auto }
			},
			Padding = new Thickness(0, 10),
			Children =
			{
				new Label()
				{
					Text = "Warum benörigt Dein Abonnement ein eigenes SEPA-Lastschriftmandat?",
					Style = ResourceHelper.TryGetResourceStyle("SubTitleLabelStyle"),
					VerticalOptions = LayoutOptions.Center,
					FontAttributes = FontAttributes.Bold,
					LineBreakMode = LineBreakMode.WordWrap,
				}
			}
		};
		// Column 1 is the Auto column, so the 20-unit icon keeps its size and the label in the
		// star column wraps in the remaining width.
		headerGrid.Add(new ImageButton()
		{
			Source = "abo_close_icon",
			HeightRequest = 20,
			WidthRequest = 20,
			Command = CloseCommand,
			HorizontalOptions = LayoutOptions.Center,
			VerticalOptions = LayoutOptions.Center
		}, 1, 0);

		// End alignment plus the 100-unit bottom padding keeps the white panel at the bottom of
		// the full-height popup.
		Content = new Grid()
		{
			RowDefinitions = new()
			{
				new RowDefinition { Height = GridLength.Auto },
				new RowDefinition { Height = GridLength.Star }
			},
			BackgroundColor = Colors.White,
			WidthRequest = screenWidth,
			VerticalOptions = LayoutOptions.End,
			Padding = new Thickness(0, 10, 0, 100),
			Children =
			{
				new VerticalStackLayout()
				{
					Spacing = 20,
					Padding = new Thickness(20, 10),
					Children =
					{
						headerGrid,
						new Label()
						{
							Text = "Ein klar formulierter Antworttext, der die Notwendigkeit eines eigenen SEPA-Lastschriftmandats erklärt.",
							Style = ResourceHelper.TryGetResourceStyle("BodyLabelStyle"),
							LineBreakMode = LineBreakMode.WordWrap,
							LineHeight = 1.2,
						}
					}
				}
			}
		};
	}
}
