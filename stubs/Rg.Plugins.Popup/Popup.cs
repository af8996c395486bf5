// Stand-in for Rg.Plugins.Popup: a popup is a page shown over the current one. The stack is kept
// here; the platform draws it on top of the screen and is told of each push and pop.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Animations
{
    public enum MoveAnimationOptions
    {
        Top
    }

    public interface IPopupAnimation
    {
    }

    public class MoveAnimation : IPopupAnimation
    {
        public MoveAnimationOptions PositionIn { get; set; }

        public MoveAnimationOptions PositionOut { get; set; }
    }
}

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(nameof(Animation), typeof(IPopupAnimation), typeof(PopupPage));

        public IPopupAnimation Animation
        {
            get => (IPopupAnimation)GetValue(AnimationProperty);
            set => SetValue(AnimationProperty, value);
        }
    }
}

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        static readonly Lazy<PopupNavigation> instance = new Lazy<PopupNavigation>(() => new PopupNavigation());

        public static PopupNavigation Instance => instance.Value;

        readonly List<PopupPage> stack = new List<PopupPage>();

        public IReadOnlyList<PopupPage> PopupStack => stack;

        public event EventHandler<PopupPage> Pushed;

        public event EventHandler<PopupPage> Popped;

        public Task PushAsync(PopupPage page, bool animate = true)
        {
            // Resources resolve from the application, as they do for a popup on a phone.
            page.Parent = Application.Current;
            stack.Add(page);
            ((IPageController)page).SendAppearing();
            Pushed?.Invoke(this, page);
            return Task.CompletedTask;
        }

        public Task PopAsync(bool animate = true)
        {
            if (stack.Count == 0)
                throw new IndexOutOfRangeException("No popup to pop.");
            Remove(stack[stack.Count - 1]);
            return Task.CompletedTask;
        }

        public Task PopAllAsync(bool animate = true)
        {
            foreach (var page in stack.AsEnumerable().Reverse().ToList())
                Remove(page);
            return Task.CompletedTask;
        }

        void Remove(PopupPage page)
        {
            stack.Remove(page);
            ((IPageController)page).SendDisappearing();
            page.Parent = null;
            Popped?.Invoke(this, page);
        }
    }
}
