// Stand-in for UXDivers.Grial: the attached properties the pages set. There is no iOS here and
// no native drawing, so each keeps its value for whoever lays the view out.
using Xamarin.Forms;

namespace UXDivers.Grial
{
    public static class Effects
    {
        public static readonly BindableProperty ApplyIOSSafeAreaAsPaddingProperty = BindableProperty.CreateAttached("ApplyIOSSafeAreaAsPadding", typeof(string), typeof(Effects), null);
        public static readonly BindableProperty IOSSafeAreaBottomSizeProperty = BindableProperty.CreateAttached("IOSSafeAreaBottomSize", typeof(double), typeof(Effects), 0d);
        public static readonly BindableProperty CornerRadiusProperty = BindableProperty.CreateAttached("CornerRadius", typeof(double), typeof(Effects), 0d);
        public static readonly BindableProperty BackgroundGradientProperty = BindableProperty.CreateAttached("BackgroundGradient", typeof(LinearGradient), typeof(Effects), null);

        public static string GetApplyIOSSafeAreaAsPadding(BindableObject view) => (string)view.GetValue(ApplyIOSSafeAreaAsPaddingProperty);
        public static double GetIOSSafeAreaBottomSize(BindableObject view) => (double)view.GetValue(IOSSafeAreaBottomSizeProperty);
        public static double GetCornerRadius(BindableObject view) => (double)view.GetValue(CornerRadiusProperty);
        public static LinearGradient GetBackgroundGradient(BindableObject view) => (LinearGradient)view.GetValue(BackgroundGradientProperty);
    }

    public static class GrialGeneralUtilities
    {
        public static readonly BindableProperty GlyphProperty = BindableProperty.CreateAttached("Glyph", typeof(object), typeof(GrialGeneralUtilities), null);
        public static readonly BindableProperty GlyphColorProperty = BindableProperty.CreateAttached("GlyphColor", typeof(Color), typeof(GrialGeneralUtilities), Color.Default);
        public static readonly BindableProperty GlyphFontSizeProperty = BindableProperty.CreateAttached("GlyphFontSize", typeof(double), typeof(GrialGeneralUtilities), -1d);

        public static object GetGlyph(BindableObject view) => view.GetValue(GlyphProperty);
        public static Color GetGlyphColor(BindableObject view) => (Color)view.GetValue(GlyphColorProperty);
        public static double GetGlyphFontSize(BindableObject view) => (double)view.GetValue(GlyphFontSizeProperty);
    }
}
