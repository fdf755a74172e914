// Stand-in for the Telerik UI for .NET MAUI package (Telerik.Maui.Controls): the XAML namespaces its callers name.
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Compatibility.DataControls")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/maui", "Telerik.Maui.Controls.Compatibility.DataControls.ListView")]
[assembly: XmlnsDefinition("http://schemas.telerik.com/2022/xaml/telerikinput", "Telerik.Maui.Controls")]
