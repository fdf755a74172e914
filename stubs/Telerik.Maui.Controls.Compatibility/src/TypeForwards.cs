// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls.Compatibility): XAML names the list view's
// namespaces with this assembly as well as with Telerik.Maui.Controls, where the types are; this assembly forwards them.
using System.Runtime.CompilerServices;

[assembly: TypeForwardedTo(typeof(Telerik.Maui.Controls.Compatibility.DataControls.RadListView))]
[assembly: TypeForwardedTo(typeof(Telerik.Maui.Controls.Compatibility.DataControls.ListView.ListViewItemStyle))]
[assembly: TypeForwardedTo(typeof(Telerik.Maui.Controls.Compatibility.DataControls.ListView.ListViewTemplateCell))]
