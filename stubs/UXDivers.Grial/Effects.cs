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
        public static void SetApplyIOSSafeAreaAsPadding(BindableObject view, string value) => view.SetValue(ApplyIOSSafeAreaAsPaddingProperty, value);
        public static double GetIOSSafeAreaBottomSize(BindableObject view) => (double)view.GetValue(IOSSafeAreaBottomSizeProperty);
        public static void SetIOSSafeAreaBottomSize(BindableObject view, double value) => view.SetValue(IOSSafeAreaBottomSizeProperty, value);
        public static double GetCornerRadius(BindableObject view) => (double)view.GetValue(CornerRadiusProperty);
        public static void SetCornerRadius(BindableObject view, double value) => view.SetValue(CornerRadiusProperty, value);
        public static LinearGradient GetBackgroundGradient(BindableObject view) => (LinearGradient)view.GetValue(BackgroundGradientProperty);
        public static void SetBackgroundGradient(BindableObject view, LinearGradient value) => view.SetValue(BackgroundGradientProperty, value);
    }

    public static class GrialGeneralUtilities
    {
        public static readonly BindableProperty GlyphProperty = BindableProperty.CreateAttached("Glyph", typeof(object), typeof(GrialGeneralUtilities), null);
        public static readonly BindableProperty GlyphColorProperty = BindableProperty.CreateAttached("GlyphColor", typeof(Color), typeof(GrialGeneralUtilities), Color.Default);
        public static readonly BindableProperty GlyphFontSizeProperty = BindableProperty.CreateAttached("GlyphFontSize", typeof(double), typeof(GrialGeneralUtilities), -1d);

        public static object GetGlyph(BindableObject view) => view.GetValue(GlyphProperty);
        public static void SetGlyph(BindableObject view, object value) => view.SetValue(GlyphProperty, value);
        public static Color GetGlyphColor(BindableObject view) => (Color)view.GetValue(GlyphColorProperty);
        public static void SetGlyphColor(BindableObject view, Color value) => view.SetValue(GlyphColorProperty, value);
        public static double GetGlyphFontSize(BindableObject view) => (double)view.GetValue(GlyphFontSizeProperty);
        public static void SetGlyphFontSize(BindableObject view, double value) => view.SetValue(GlyphFontSizeProperty, value);
    }
}
