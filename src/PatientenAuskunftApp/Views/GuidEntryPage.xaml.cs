/*
 * Shows a popup that collects a 43-character code, inserting dashes while the user types and
 * enabling the confirm button only at full length. Confirm sends "FilledData" with the entered
 * text through MessagingCenter, and cancel sends "NoData", both with this page as sender.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GuidEntryPage : PopupPage
    {
        /// <summary>
        /// Full accepted length, counted with the automatically inserted dashes.
        /// </summary>
        const int MaxGuidLength = 43;

        public GuidEntryPage(string Header, string Description, string Placeholder, string Ok, string Cancel)
        {
            InitializeComponent();

            HeadingLabel.Text = Header;
            DescriptionLabel.Text = Description;
            DialogResultText.Placeholder = Placeholder;
            ConfirmButton.Text = Ok;
            CancelButton.Text = Cancel;

            DialogResultText.TextChanged += OnTextChanged;
            DialogResultText.Focus();
            ConfirmButton.IsEnabled = false;
        }
        void OnCancelClick(object sender, System.EventArgs e)
        {
            MessagingCenter.Instance.Send<GuidEntryPage>(this, "NoData");
        }
        void OnOkClick(object sender, System.EventArgs e)
        {
            MessagingCenter.Instance.Send<GuidEntryPage, string>(this, "FilledData", DialogResultText.Text);
        }
        void OnTextChanged(object sender, TextChangedEventArgs args)
        {
            // When the new text is the old text minus a trailing dash, the user has deleted an
            // inserted dash; returning here keeps it deleted instead of appending it again.
            if (!string.IsNullOrEmpty(args.NewTextValue) && args.NewTextValue + "-" == args.OldTextValue)
            {
                return;
            }

            string text = DialogResultText.Text;
            // lock Button
            if (text.Length == MaxGuidLength)
            {
                ConfirmButton.IsEnabled = true;
            }
            else
            {
                ConfirmButton.IsEnabled = false;
            }

            // display dashes on 6, 15, 20, 25, 30
            string textDisplay = string.Empty;
            switch (text.Length)
            {
                case 0:
                    textDisplay = text;
                    break;

                // Typing the sixth character, for example "abcdef", gives "abcdef-"; the following
                // pass sees length 7 and keeps that text.
                case 6:
                case 15:
                case 20:
                case 25:
                case 30:

                    // A dash typed by hand at these lengths is kept as typed.
                    if (text[text.Length - 1] == '-')
                    {
                        textDisplay = text;
                        break;
                    }

                    textDisplay = text + '-';
                    break;

                case int n when (n <= MaxGuidLength):

                    textDisplay = text;
                    break;

                default:
                    // Input past 43 characters loses its last character, so 44 characters are cut
                    // back to 43.
                    textDisplay = text.Substring(0, text.Length - 1);
                    break;

            }

            // Setting Text raises TextChanged again, so this handler runs once more on the
            // adjusted text.
            DialogResultText.Text = textDisplay;



        }
    }
}
