// Stand-in for UXDivers.Grial: the gradient and border types the themes declare.
using System.Collections.Generic;
using Xamarin.Forms;

namespace UXDivers.Grial
{
    [ContentProperty(nameof(Colors))]
    public class LinearGradient
    {
        public double Angle { get; set; }

        public IList<GradientColor> Colors { get; } = new List<GradientColor>();
    }

    public class GradientColor
    {
        public Color Color { get; set; }

        public double Opacity { get; set; } = 1;

        public double Position { get; set; }
    }

    public enum BorderStyle
    {
        RoundRect,
        RoundedRectangle,
        Lozenge
    }
}
