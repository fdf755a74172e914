using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Telerik.Maui.Controls;
using Telerik.Maui.Controls.Compatibility.Data.PropertyGrid;
using Telerik.Maui.Controls.Data.Calendar;
using Telerik.Maui.Controls.Gauges;
using Telerik.Maui.Controls.Signature;

namespace Prinevik;

[XamlFilePath("Styles\\SharedMauiControlStyles.xaml")]
public partial class SharedMauiControlStyles : ResourceDictionary { }
