// Stand-in for Microsoft.Xaml.Behaviors.Wpf: the XAML namespace its markup uses.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
