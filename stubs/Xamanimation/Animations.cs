// Stand-in for Xamanimation: animations declared in XAML, run through Xamarin.Forms' own view
// animations; a storyboard runs its animations one after another.
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamanimation
{
    public abstract class AnimationBase : BindableObject
    {
        public static readonly BindableProperty TargetProperty = BindableProperty.Create(nameof(Target), typeof(VisualElement), typeof(AnimationBase));

        public VisualElement Target
        {
            get => (VisualElement)GetValue(TargetProperty);
            set => SetValue(TargetProperty, value);
        }

        /// <summary>Milliseconds.</summary>
        public uint Duration { get; set; } = 1000;

        public Task Begin() => Target == null && !(this is StoryBoard) ? Task.CompletedTask : BeginAnimation();

        protected abstract Task BeginAnimation();
    }

    [ContentProperty(nameof(Animations))]
    public class StoryBoard : AnimationBase
    {
        public List<AnimationBase> Animations { get; } = new List<AnimationBase>();

        protected override async Task BeginAnimation()
        {
            foreach (var animation in Animations)
                await animation.Begin();
        }
    }

    public class FadeToAnimation : AnimationBase
    {
        public double Opacity { get; set; }

        protected override Task BeginAnimation() => Target.FadeTo(Opacity, Duration);
    }

    public class FadeInAnimation : AnimationBase
    {
        protected override Task BeginAnimation() => Target.FadeTo(1, Duration);
    }

    public class ScaleToAnimation : AnimationBase
    {
        public double Scale { get; set; }

        protected override Task BeginAnimation() => Target.ScaleTo(Scale, Duration);
    }

    public class RotateToAnimation : AnimationBase
    {
        public double Rotation { get; set; }

        protected override Task BeginAnimation() => Target.RotateTo(Rotation, Duration);
    }

    public class TurnstileInAnimation : AnimationBase
    {
        protected override Task BeginAnimation()
        {
            Target.RotationY = 75;
            return Target.RotateYTo(0, Duration);
        }
    }

    public class BeginAnimation : TriggerAction<VisualElement>
    {
        public AnimationBase Animation { get; set; }

        protected override async void Invoke(VisualElement sender)
        {
            if (Animation != null)
                await Animation.Begin();
        }
    }
}
