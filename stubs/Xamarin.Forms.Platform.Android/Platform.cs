// Stand-in for Xamarin.Forms' Android platform: the activity that loads the application, and the
// platform that shows its pages on the phone's screen (1080 x 1920 pixels at density 3), creates
// their renderers from Xamarin.Forms' renderer registry and keeps the modal stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
    {
        Application application;

        protected void LoadApplication(Application application)
        {
            this.application = application;
            Platform.Attach(this, application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            application?.SendStart();
        }
    }

    public static class ContextExtensions
    {
        public static double FromPixels(this Context context, double pixels) => pixels / Platform.Density;
    }

    public class Platform : INavigation
    {
        /// <summary>
        /// Fixed numbers in this stub: Xamarin.Forms takes screen size and density from the
        /// device's display metrics, so here every page is laid out at 360 by 640 and FromPixels
        /// always divides by 3.
        /// </summary>
        public const int ScreenWidthPixels = 1080;
        public const int ScreenHeightPixels = 1920;
        public const double Density = 3;

        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        static readonly List<Page> modalStack = new List<Page>();
        static Context context;

        public static Page MainPage { get; private set; }

        internal static void Attach(Context activity, Application application)
        {
            context = activity;
            application.NavigationProxy.Inner = new Platform();
            application.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    SetPage(application.MainPage);
            };
            application.PageAppearing += (sender, page) => CreateRenderers(page);
            if (application.MainPage != null)
                SetPage(application.MainPage);
        }

        static void SetPage(Page page)
        {
            var old = Visible;
            modalStack.Clear();
            MainPage = page;
            if (old != null)
                ((IPageController)old).SendDisappearing();
            Show(page);
        }

        /// <summary>The page on top: the last modal page, else the main page.</summary>
        static Page Visible => modalStack.LastOrDefault() ?? MainPage;

        static void Show(Page page)
        {
            page.Layout(new Rectangle(0, 0, ScreenWidthPixels / Density, ScreenHeightPixels / Density));
            (GetRenderer(page) as global::Android.Views.View)?.Layout(0, 0, ScreenWidthPixels, ScreenHeightPixels);
            ((IPageController)page).SendAppearing();
        }

        static void CreateRenderers(Element element)
        {
            if (element is VisualElement visual)
            {
                // On the platform, as each element is once it has its renderer, so pages lay it out.
                visual.IsPlatformEnabled = true;
                GetRenderer(visual);
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                CreateRenderers(child);
        }

        /// <summary>The element's renderer, made on first use from the renderer registry; null where none is registered.</summary>
        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            renderers.GetValue(element, e => CreateRendererWithContext(e, context));

        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var type = Internals.Registrar.Registered.GetHandlerTypeForObject(element);
            if (type == null)
                return null;
            var renderer = (IVisualElementRenderer)(type.GetConstructor(new[] { typeof(Context) }) != null
                ? Activator.CreateInstance(type, context)
                : Activator.CreateInstance(type));
            renderer.SetElement(element);
            return renderer;
        }

        public IReadOnlyList<Page> ModalStack => modalStack;

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            ((IPageController)Visible).SendDisappearing();
            modalStack.Add(page);
            Show(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modalStack.Last();
            modalStack.Remove(page);
            ((IPageController)page).SendDisappearing();
            ((IPageController)Visible).SendAppearing();
            return Task.FromResult(page);
        }

        public void InsertPageBefore(Page page, Page before) => throw NotGlobal();

        public Task<Page> PopAsync() => throw NotGlobal();

        public Task<Page> PopAsync(bool animated) => throw NotGlobal();

        public Task PopToRootAsync() => throw NotGlobal();

        public Task PopToRootAsync(bool animated) => throw NotGlobal();

        public Task PushAsync(Page page) => throw NotGlobal();

        public Task PushAsync(Page page, bool animated) => throw NotGlobal();

        public void RemovePage(Page page) => throw NotGlobal();

        static Exception NotGlobal() => new InvalidOperationException("Page navigation is not supported globally on Android; use a NavigationPage.");
    }
}
