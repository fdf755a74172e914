using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Runtime;

namespace Prinevik
{
  [XamlFilePath("Styles\\SharedMauiControlStyles.xaml")]
  public partial class SharedMauiControlStyles : ResourceDictionary
  {
  }
}
