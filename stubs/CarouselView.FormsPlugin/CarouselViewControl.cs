// Stand-in for CarouselView.FormsPlugin: a carousel of items made from a template, one shown at
// its Position.
using System.Collections;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public enum SnapPointsAlignment
    {
        Start,
        Center,
        End
    }

    public class LinearItemsLayout : BindableObject
    {
        public static readonly BindableProperty SnapPointsAlignmentProperty = BindableProperty.Create(nameof(SnapPointsAlignment), typeof(SnapPointsAlignment), typeof(LinearItemsLayout), SnapPointsAlignment.Start);

        public SnapPointsAlignment SnapPointsAlignment
        {
            get => (SnapPointsAlignment)GetValue(SnapPointsAlignmentProperty);
            set => SetValue(SnapPointsAlignmentProperty, value);
        }
    }

    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(CarouselViewControl), propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());
        public static readonly BindableProperty ItemTemplateProperty = BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(CarouselViewControl), propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0, BindingMode.TwoWay, propertyChanged: (b, o, n) => ((CarouselViewControl)b).Show());
        public static readonly BindableProperty ItemsLayoutProperty = BindableProperty.Create(nameof(ItemsLayout), typeof(LinearItemsLayout), typeof(CarouselViewControl), defaultValueCreator: b => new LinearItemsLayout());

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }
        public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }
        public LinearItemsLayout ItemsLayout { get => (LinearItemsLayout)GetValue(ItemsLayoutProperty); set => SetValue(ItemsLayoutProperty, value); }

        /// <summary>
        /// Only the item at Position is built from the template, and it becomes the whole Content,
        /// made anew on every change to the source, template or position. A Position past the end
        /// leaves the control empty. The real carousel instead lets the user swipe between its
        /// items.
        /// </summary>
        void Show()
        {
            int index = 0;
            object item = null;
            if (ItemsSource != null)
                foreach (var candidate in ItemsSource)
                    if (index++ == Position)
                        item = candidate;
            var view = item != null ? ItemTemplate?.CreateContent() as View : null;
            if (view != null)
                view.BindingContext = item;
            Content = view;
        }
    }
}
