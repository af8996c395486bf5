/*
 * Carries the content of one step page as bindable properties: header, text, icon glyph and
 * colour, button text, colour and action, and a comment. It turns three method calls into events
 * that the page's XAML can react to. WalkthroughBasePage calls Initialize when it adds the page as
 * a child. When the current page changes or the tour page appears, it calls ItemDisappear on the
 * item that was showing and then ItemAppear on the new one, and it makes no calls when the current
 * item stays the same.
 */
using System;
using PatientenAuskunftApp.Enums;
using Xamarin.Forms;

namespace PatientenAuskunftApp.Views.Templates
{
    /// <summary>
    /// A page of one tour step, also the base of the validation and result pages. Its XAML starts
    /// its animations from the ItemInitialized, ItemAppearing and ItemDisappearing events.
    /// </summary>
    public class WalkthroughBaseStepItemTemplate : ContentPage
    {
        /// <summary>
        /// Each property pairs a BindableProperty with a wrapper that only calls GetValue and
        /// SetValue, so XAML bindings, styles and code all read and write the same stored value.
        /// </summary>
        public static readonly BindableProperty HeaderProperty =
                BindableProperty.Create(nameof(Header), typeof(string), typeof(WalkthroughBaseStepItemTemplate), string.Empty);

        public static readonly BindableProperty TextProperty =
                BindableProperty.Create(nameof(Text), typeof(string), typeof(WalkthroughBaseStepItemTemplate), string.Empty);

        public static readonly BindableProperty IconTextProperty =
                BindableProperty.Create(nameof(IconText), typeof(string), typeof(WalkthroughBaseStepItemTemplate), string.Empty);

        /// <summary>
        /// Color.Default stands for the platform's own colour, so an item that sets no IconColor
        /// keeps the usual look.
        /// </summary>
        public static readonly BindableProperty IconColorProperty =
                BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(WalkthroughBaseStepItemTemplate), Color.Default);

        public static readonly BindableProperty ButtonTextProperty =
                BindableProperty.Create(nameof(ButtonText), typeof(string), typeof(WalkthroughBaseStepItemTemplate), string.Empty);

        public static readonly BindableProperty ButtonBackgroundColorProperty =
                BindableProperty.Create(nameof(ButtonBackgroundColor), typeof(Color), typeof(WalkthroughBaseStepItemTemplate), Color.Default);

        public static readonly BindableProperty CommentProperty =
                BindableProperty.Create(nameof(Comment), typeof(string), typeof(WalkthroughBaseStepItemTemplate), string.Empty);

        /// <summary>
        /// An item that sets no ButtonAction gets Scanner.
        /// </summary>
        public static readonly BindableProperty ButtonActionProperty =
                BindableProperty.Create(nameof(ButtonAction), typeof(ButtonAction), typeof(WalkthroughBaseStepItemTemplate), ButtonAction.Scanner);

        public event EventHandler ItemInitialized;

        public event EventHandler ItemAppearing;

        public event EventHandler ItemDisappearing;

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public string IconText
        {
            get { return (string)GetValue(IconTextProperty); }
            set { SetValue(IconTextProperty, value); }
        }

        public Color IconColor
        {
            get { return (Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }

        public string ButtonText
        {
            get { return (string)GetValue(ButtonTextProperty); }
            set { SetValue(ButtonTextProperty, value); }
        }

        public Color ButtonBackgroundColor
        {
            get { return (Color)GetValue(ButtonBackgroundColorProperty); }
            set { SetValue(ButtonBackgroundColorProperty, value); }
        }

        public string Comment
        {
            get { return (string)GetValue(CommentProperty); }
            set { SetValue(CommentProperty, value); }
        }

        public ButtonAction ButtonAction
        {
            get { return (ButtonAction)GetValue(ButtonActionProperty); }
            set { SetValue(ButtonActionProperty, value); }
        }

        /// <summary>
        /// WalkthroughBasePage calls this from its ChildAdded handler, once each time the page is
        /// added. If nothing is subscribed, the call does nothing.
        /// </summary>
        public void Initialize()
        {
            ItemInitialized?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// WalkthroughBasePage calls this when the page becomes the carousel's current item, either
        /// by swipe, by MoveNext or on the tour page's OnAppearing.
        /// </summary>
        public void ItemAppear()
        {
            ItemAppearing?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// WalkthroughBasePage calls this on the item that was showing, just before the newly
        /// current item gets ItemAppearing.
        /// </summary>
        public void ItemDisappear()
        {
            ItemDisappearing?.Invoke(this, EventArgs.Empty);
        }
    }
}
