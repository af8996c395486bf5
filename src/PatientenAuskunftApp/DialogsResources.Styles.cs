/*
 * Builds the dialog, action-sheet and notification resources in code. Style setters hold either
 * fixed values, entries looked up immediately in this dictionary or the application's resources,
 * or dynamic keys that are resolved when the style is applied.
 */
namespace PatientenAuskunftApp {
    using System.Collections.Generic;
    using Xamarin.Forms;
    using Xamarin.Forms.Internals;
    
    
    /// <summary>
    /// Resource Dictionary for UIElements
    /// </summary>
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Controls/Popups/Resources/DialogsResources.xaml")]
    public partial class DialogsResources : global::Xamarin.Forms.ResourceDictionary {
        
        private void InitializeComponent() {
            this.Add("DialogsCloseWhenBackgroundIsClicked", false);
            this.Add("DialogsIconsSize", 22d);
            this.Add("CustomActionSheetPositioning", LayoutOptions.End);
            this.Add("CustomActionSheetFontSize", 16d);
            this.Add("DialogsVerticalPositioning", LayoutOptions.Center);
            this.Add("DialogsIsSeparatorVisible", true);
            this.Add("DialogsTitleFontSize", 16d);
            this.Add("DialogsBodyFontSize", 16d);
            this.Add("NotificationsVerticalPositioning", LayoutOptions.Start);
            this.Add("NotificationsFontSize", 14d);
            this.Add("NotificationsIconSize", 40d);
            this.Add("NotificationsPadding", new Thickness(20d));

            Style actionSheetStyle = new Style(typeof(VisualElement));
            actionSheetStyle.Setters.Add(CreateDynamicSetter(VisualElement.BackgroundColorProperty, "CustomActionSheetBackgroundColor"));
            actionSheetStyle.Setters.Add(CreateDynamicSetter(global::UXDivers.Grial.Effects.BackgroundGradientProperty, "CustomActionSheetGradient"));
            this.Add("CustomActionSheetStyle", actionSheetStyle);

            Style actionSheetListViewStyle = new Style(typeof(ListView));
            actionSheetListViewStyle.Setters.Add(new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Transparent });
            actionSheetListViewStyle.Setters.Add(new Setter { Property = ListView.SeparatorVisibilityProperty, Value = SeparatorVisibility.None });
            actionSheetListViewStyle.Setters.Add(new Setter { Property = ListView.RowHeightProperty, Value = 55 });
            this.Add("CustomActionSheetListViewStyle", actionSheetListViewStyle);

            Style actionSheetTitleStyle = new Style(typeof(Label));
            actionSheetTitleStyle.Setters.Add(CreateDynamicSetter(Label.TextColorProperty, "CustomActionSheetTextColor"));
            actionSheetTitleStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            actionSheetTitleStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            actionSheetTitleStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            actionSheetTitleStyle.Setters.Add(new Setter { Property = Label.FontFamilyProperty, Value = GetStaticResource("AppBoldFontFamily") });
            actionSheetTitleStyle.Setters.Add(new Setter { Property = Label.FontAttributesProperty, Value = FontAttributes.Bold });
            this.Add("CustomActionSheetTitleStyle", actionSheetTitleStyle);

            Style actionSheetLabelStyle = new Style(typeof(Label));
            actionSheetLabelStyle.BasedOn = (Style)GetStaticResource("LabelBoldStyle");
            actionSheetLabelStyle.Setters.Add(CreateDynamicSetter(Label.TextColorProperty, "CustomActionSheetTextColor"));
            actionSheetLabelStyle.Setters.Add(new Setter { Property = Label.VerticalTextAlignmentProperty, Value = TextAlignment.Center });
            actionSheetLabelStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            actionSheetLabelStyle.Setters.Add(new Setter { Property = View.HorizontalOptionsProperty, Value = LayoutOptions.FillAndExpand });
            actionSheetLabelStyle.Setters.Add(new Setter { Property = Label.HorizontalTextAlignmentProperty, Value = TextAlignment.Start });
            actionSheetLabelStyle.Setters.Add(new Setter { Property = View.VerticalOptionsProperty, Value = LayoutOptions.CenterAndExpand });
            actionSheetLabelStyle.Setters.Add(new Setter { Property = Label.LineBreakModeProperty, Value = LineBreakMode.TailTruncation });
            this.Add("CustomActionSheetLabelStyle", actionSheetLabelStyle);

            Style actionSheetIconStyle = new Style(typeof(Label));
            actionSheetIconStyle.BasedOn = (Style)GetStaticResource("FontIcon");
            actionSheetIconStyle.Setters.Add(new Setter { Property = Label.FontSizeProperty, Value = GetStaticResource("CustomActionSheetFontSize") });
            actionSheetIconStyle.Setters.Add(CreateDynamicSetter(Label.TextColorProperty, "CustomActionSheetTextColor"));
            this.Add("CustomActionSheetIconStyle", actionSheetIconStyle);

            Style primaryActionButtonStyle = CreateDialogButtonStyle("PrimaryActionButtonStyle");
            primaryActionButtonStyle.Setters.Add(CreateDynamicSetter(View.MarginProperty, "DialogsButtonMargin"));
            this.Add("DialogPrimaryActionButtonStyle", primaryActionButtonStyle);

            this.Add("DialogSecondaryActionButtonStyle", CreateDialogButtonStyle("SecondaryActionButtonStyle"));
            this.Add("DialogSaveButtonStyle", CreateDialogButtonStyle("SaveButtonStyle"));
            this.Add("DialogDeleteButtonStyle", CreateDialogButtonStyle("DeleteButtonStyle"));
            this.Add("DialogOutlineInverseButtonStyle", CreateDialogButtonStyle("OutlineInverseButtonStyle"));
            this.Add("DialogOutlineButtonStyle", CreateDialogButtonStyle("OutlineButtonStyle"));
            this.Add("DialogPrimaryActionOutlineButtonStyle", CreateDialogButtonStyle("PrimaryActionOutlineButtonStyle"));
            this.Add("DialogSecondaryActionOutlineButtonStyle", CreateDialogButtonStyle("SecondaryActionOutlineButtonStyle"));
            this.Add("DialogSaveOutlineButtonStyle", CreateDialogButtonStyle("SaveOutlineButtonStyle"));
            this.Add("DialogDeleteOutlineButtonStyle", CreateDialogButtonStyle("DeleteOutlineButtonStyle"));
        }

        private Style CreateDialogButtonStyle(string basedOnKey) {
            Style style = new Style(typeof(Button));
            style.BasedOn = (Style)GetStaticResource(basedOnKey);
            style.Setters.Add(CreateDynamicSetter(VisualElement.HeightRequestProperty, "DialogsButtonHeightRequest"));
            style.Setters.Add(CreateDynamicSetter(Button.CornerRadiusProperty, "DialogsButtonCornerRadius"));
            style.Setters.Add(CreateDynamicSetter(VisualElement.WidthRequestProperty, "DialogsButtonWidthRequest"));
            return style;
        }

        /// <summary>
        /// Stores only the key name, so changing that resource later restyles elements that already
        /// use the style.
        /// </summary>
        private static Setter CreateDynamicSetter(BindableProperty property, string key) {
            return new Setter { Property = property, Value = new DynamicResource(key) };
        }

        private object GetStaticResource(string key) {
            object value;
            // Keys in this dictionary take precedence over application keys with the same name.
            if (this.TryGetValue(key, out value)) {
                return value;
            }
            if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                return value;
            }
            throw new KeyNotFoundException("StaticResource not found for key " + key);
        }
    }
}
