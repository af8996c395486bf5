using Xamarin.Forms;

namespace PatientenAuskunftApp.Views.Templates
{
    /// <summary>
    /// The tour page: its step items are its pages, shown one at a time.
    /// </summary>
    public class WalkthroughBasePage : CarouselPage
    {
        private WalkthroughBaseStepItemTemplate _currentItem;

        public WalkthroughBasePage()
        {
            ChildAdded += (sender, e) => (e.Element as WalkthroughBaseStepItemTemplate)?.Initialize();
            CurrentPageChanged += (sender, e) => ShowItem(CurrentPage as WalkthroughBaseStepItemTemplate);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            ShowItem(CurrentPage as WalkthroughBaseStepItemTemplate);
        }

        private void ShowItem(WalkthroughBaseStepItemTemplate item)
        {
            if (item == _currentItem)
            {
                return;
            }

            _currentItem?.ItemDisappear();
            _currentItem = item;
            _currentItem?.ItemAppear();
        }

        public async void Close()
        {
            await Navigation.PopModalAsync();
        }

        /// <summary>
        /// Shows the next step; on the last step it closes the tour.
        /// </summary>
        public void MoveNext()
        {
            int index = Children.IndexOf(CurrentPage);
            if (index < Children.Count - 1)
            {
                CurrentPage = Children[index + 1];
            }
            else
            {
                Close();
            }
        }
    }
}
