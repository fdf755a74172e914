/*
 * Lets the user take or pick photos, keeps each one as a Base64 string in the bindable Images
 * collection, and removes a photo after a yes/no popup. Changes to Images pass through
 * OnImagesChanged, which points the collection view at the current collection. Both add handlers
 * first call CanAddImage to enforce the ten-photo limit, then AddImage reads the file and inserts
 * its Base64 text. The alert service must be resolvable from the current window's page when the
 * control is constructed.
 */
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Media;
using Prinevik.Mobile.CustomControls.Popups.CustomYesNoPopup;
using System.Collections.ObjectModel;
using Prinevik.Mobile.Services;
using Microsoft.Extensions.DependencyInjection;
using Briraria.Diagnostics;

namespace Prinevik.Mobile.CustomControls.PhotoControls;

public partial class CustomPhotoView : ContentView
{
	private ObservableCollection<string> images;
    private readonly IAlertService alertService;

    /// <summary>Images of the photos</summary>
    public ObservableCollection<string> Images
    {
		get => (ObservableCollection<string>)GetValue(ImagesProperty);
		set => SetValue(ImagesProperty, value);
	}

    /// <summary>
    /// Two-way by default, so a collection the control assigns to Images also flows back to a bound
    /// source.
    /// </summary>
    public static readonly BindableProperty ImagesProperty = BindableProperty.Create(
	    nameof(Images),
	    typeof(ObservableCollection<string>),
	    typeof(CustomPhotoView),
	    defaultValue: new ObservableCollection<string>(),
	    defaultBindingMode: BindingMode.TwoWay,
	    propertyChanged: OnImagesChanged);
#pragma warning disable CS1591 // Fehlende XML-Kommentare für öffentlich sichtbaren Typ oder Element

    /// <summary>Command for deleting an image</summary>
    public Command<string> DeleteImageCommand { get; }
#pragma warning restore CS1591 // Fehlende XML-Kommentare für öffentlich sichtbaren Typ oder Element
    /// <summary>
    /// Constructor for the photo view control
    /// </summary>
    public CustomPhotoView()
	{
		InitializeComponent();
		// Bindings in the XAML, such as DeleteImageCommand, resolve against the control itself.
		BindingContext = this;
        // Any null link in this chain, such as a page without a handler yet, yields null, which
        // the assert below reports.
        alertService = Microsoft.Maui.Controls.Application.Current?.Windows[0].Page?.Handler?.MauiContext?.Services?.GetService<IAlertService>();

		Assert.NotNull(alertService, nameof(alertService));
        DeleteImageCommand = new Command<string>(OnDeleteImage);
        // Assigning a new instance raises OnImagesChanged, which sets the collection view's
        // ItemsSource to it.
        Images = new ObservableCollection<string>();
		imagesColletionView.ItemsSource = new ObservableCollection<string>();
    }

    private static void OnImagesChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var control = (CustomPhotoView)bindable;
        control.imagesColletionView.ItemsSource = (ObservableCollection<string>)newValue;
    }

    private async void OnTakePhotoClicked(object sender, EventArgs e)
    {
		bool canAddImage = await CanAddImage();
		if (!canAddImage) return;

        // A cancelled capture returns null, so nothing is added.
        var result = await MediaPicker.CapturePhotoAsync();

        if (result != null)
        {
            await AddImage(result);
        }
    }

    private async void OnLoadPhotoClicked(object sender, EventArgs e)
    {
		bool canAddImage = await CanAddImage();
		if (!canAddImage) return;

        var result = await FilePicker.Default.PickAsync(new PickOptions
        {
            PickerTitle = "Please select a photo",
            FileTypes = FilePickerFileType.Images
        });

        if (result != null)
        {
            await AddImage(result);
        }
    }

    private async Task AddImage(FileResult result)
    {
		if (result != null)
		{
			var stream = await result.OpenReadAsync();
			var base64Image = ConvertToBase64(stream);

			// Inserting at index 0 shows the newest photo first.
			Images.Insert(0, base64Image);
			OnPropertyChanged(nameof(Images));
		}
	}

	private async Task<bool> CanAddImage()
	{
        // With 9 photos one more is allowed; at 10 the popup is shown and the picker never opens.
        if (Images.Count >= 10)
        {
            await alertService.DisplayPopup("Limit erricht", "Es können maximal 10 Fotos aufgenommen werden");
			return false;
        }

		return true;
    }

    private async void OnDeleteImage(string image)
    {
        if (Images.Contains(image))
        {
            YesNoPopupView yesNoPopup = new(new YesNoPopupViewModel()
            {
                PopupTitel = "Foto löschen?",
                Message = "Soll das Foto wirklich enfernt werden?"
            });

            // Only a bool true from the popup removes the photo; any other result leaves the
            // collection unchanged.
            var popupAnswer = await Microsoft.Maui.Controls.Shell.Current.CurrentPage.ShowPopupAsync(yesNoPopup);

            if (popupAnswer is bool result)
            {
                if (result)
                {
                    Images.Remove(image);
                    // Observable Collection neu erstellen damit auch Command Enabled wird, da es sich dannt um ein neues Objekt handelt
                    Images = new ObservableCollection<string>(Images);
                    OnPropertyChanged(nameof(Images));
                }
            }
		}
	}

	private string ConvertToBase64(Stream stream)
	{
		using MemoryStream memoryStream = new MemoryStream();

		stream.CopyTo(memoryStream);

		// The whole stream is buffered before encoding; every 3 bytes become 4 Base64 characters.
		return Convert.ToBase64String(memoryStream.ToArray());
	}
}
