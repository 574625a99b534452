using System.Runtime.CompilerServices;
using System.Windows;

[assembly: InternalsVisibleTo("RichEditWpf.Tests")]
// The controls' default styles are in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
