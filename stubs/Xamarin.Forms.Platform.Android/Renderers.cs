// Stand-in for Xamarin.Forms' Android platform: the renderer bases the app's renderers extend.
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            var old = Element;
            if (old != null)
                old.PropertyChanged -= OnElementPropertyChanged;
            Element = (TElement)element;
            Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) =>
            Element.Layout(new Rectangle(Context.FromPixels(l), Context.FromPixels(t), Context.FromPixels(r - l), Context.FromPixels(b - t)));
    }

    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            Control = control;
            RemoveAllViews();
            AddView(control);
        }
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, EditText>
    {
        [Obsolete("Use DatePickerRenderer(Context) instead.")]
        public DatePickerRenderer() : base(Forms.Context)
        {
        }

        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<DatePicker> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
                e.OldElement.FocusChangeRequested -= OnFocusChangeRequested;
            if (Control == null)
                SetNativeControl(new EditText(Context));
            Element.FocusChangeRequested += OnFocusChangeRequested;
            UpdateDate();
            UpdateTextColor();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == DatePicker.DateProperty.PropertyName || e.PropertyName == DatePicker.FormatProperty.PropertyName)
                UpdateDate();
            else if (e.PropertyName == DatePicker.TextColorProperty.PropertyName)
                UpdateTextColor();
        }

        void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
        {
            if (e.Focus)
                OnClick();
            e.Result = true;
        }

        /// <summary>The user taps the field: it takes the focus and the date dialog opens.</summary>
        public void OnClick()
        {
            ((IVisualElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true);
            CreateDatePickerDialog(Element.Date.Year, Element.Date.Month - 1, Element.Date.Day).Show();
        }

        protected virtual DatePickerDialog CreateDatePickerDialog(int year, int month, int day) =>
            new DatePickerDialog(Context, (sender, e) =>
            {
                Element.Date = new DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth);
                ((IVisualElementController)Element).SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false);
            }, year, month, day);

        void UpdateDate() => Control.Text = Element.Date.ToString(Element.Format);

        void UpdateTextColor()
        {
            var color = Element.TextColor;
            // With Color.Default this stub leaves the control's colour as it was; Xamarin.Forms
            // puts the EditText back to its default text colour.
            if (color != Color.Default)
                Control.SetTextColor(new global::Android.Graphics.Color((int)(color.R * 255), (int)(color.G * 255), (int)(color.B * 255), (int)(color.A * 255)));
        }
    }
}

namespace Xamarin.Forms.Platform.Android.AppCompat
{
    /// <summary>A toolbar over the page container; the pages are laid out below the toolbar.</summary>
    public class NavigationPageRenderer : VisualElementRenderer<NavigationPage>
    {
        /// <summary>
        /// A fixed 168 pixels, 56 at density 3, in this stub; Xamarin.Forms takes the toolbar
        /// height from the theme's action bar size.
        /// </summary>
        const int ToolbarHeightPixels = 168;

        readonly AndroidX.AppCompat.Widget.Toolbar toolbar;
        readonly global::Android.Widget.LinearLayout container;

        public NavigationPageRenderer(Context context) : base(context)
        {
            toolbar = new AndroidX.AppCompat.Widget.Toolbar(context);
            container = new global::Android.Widget.LinearLayout(context);
            AddView(toolbar);
            AddView(container);
        }

        /// <summary>The page shown in the container appears; the one it covers or replaces disappears.</summary>
        protected override void OnElementChanged(ElementChangedEventArgs<NavigationPage> e)
        {
            base.OnElementChanged(e);
            e.NewElement.Pushed += (sender, args) =>
            {
                var stack = e.NewElement.Navigation.NavigationStack;
                if (stack.Count > 1)
                    ((IPageController)stack[stack.Count - 2]).SendDisappearing();
                ((IPageController)args.Page).SendAppearing();
            };
            e.NewElement.Popped += (sender, args) =>
            {
                ((IPageController)args.Page).SendDisappearing();
                ((IPageController)e.NewElement.CurrentPage).SendAppearing();
            };
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            toolbar.Layout(0, 0, r - l, ToolbarHeightPixels);
            container.Layout(0, ToolbarHeightPixels, r - l, b - t);
            ((IPageController)Element).ContainerArea = new Rectangle(0, Context.FromPixels(ToolbarHeightPixels), Context.FromPixels(r - l), Context.FromPixels(b - t - ToolbarHeightPixels));
            base.OnLayout(changed, l, t, r, b);
        }
    }
}

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}
