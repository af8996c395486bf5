using System.Threading.Tasks;
using Xamanimation;

namespace PatientenAuskunftApp
{
    /// <summary>
    /// A storyboard step that sets the target's values at once; a value left unset stays as it is.
    /// </summary>
    public class Reset : AnimationBase
    {
        public double Opacity { get; set; } = double.NaN;

        public double Scale { get; set; } = double.NaN;

        public double Rotation { get; set; } = double.NaN;

        protected override Task BeginAnimation()
        {
            if (!double.IsNaN(Opacity))
            {
                Target.Opacity = Opacity;
            }

            if (!double.IsNaN(Scale))
            {
                Target.Scale = Scale;
            }

            if (!double.IsNaN(Rotation))
            {
                Target.Rotation = Rotation;
            }

            return Task.CompletedTask;
        }
    }
}
