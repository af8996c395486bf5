// Stand-in for UXDivers.Grial: the XML namespace the app's XAML names.
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://uxdivers.com/grial", "UXDivers.Grial")]
