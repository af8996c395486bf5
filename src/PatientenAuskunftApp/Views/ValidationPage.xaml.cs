/*
 * Asks for the last name and birth date that go with a scanned QR code, looks up the patient's
 * result through the API and replaces the app's main page with a result page. The constructor
 * creates a Patient holding the code. Btn_SendClicked validates the inputs, fills in the Patient,
 * calls APIController.GetAsync and turns API exceptions into error dialogs. HandleScanResult then
 * branches on the response's HTTP state to build the next page. The page is its own binding
 * context, so the XAML can bind to IsLoading.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using labGate.Core.Components;
using Newtonsoft.Json;
using PatientenAuskunftApp.Api;
using PatientenAuskunftApp.Controls;
using PatientenAuskunftApp.Converter;
using PatientenAuskunftApp.Models;
using PatientenAuskunftApp.Resx;
using PatientenAuskunftApp.Utils;
using PatientenAuskunftApp.Views.Templates;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationPage : WalkthroughBaseStepItemTemplate
    {
        #region Private Members

        /// <summary>
        /// Created once with the scanned code; Lastname and DateOfBirth are overwritten on every
        /// send, so repeated attempts reuse the same object.
        /// </summary>
        private readonly Patient patient;
        private bool _isLoading = false;

        #endregion

        #region Public Members

        public bool IsLoading
        {
            get => _isLoading;
            set
            {
                _isLoading = value;
                // With no argument, the caller's name is used, so bindings to IsLoading are
                // notified.
                OnPropertyChanged();
            }
        }

        #endregion

        #region Constructor

        public ValidationPage(string qrCodeString)
        {
            InitializeComponent();

            patient = new Patient { Code = qrCodeString };

            // Capping the picker at today keeps birth dates in the future from being chosen.
            dp_datePicker.MaximumDate = DateTime.Now;
            dp_datePicker.Focused += Dp_datePicker_Focused;
            dp_datePicker.Placeholder = AppResources.ChooseBirthday;
            entry_LastName.PlaceholderColor = Color.FromRgb(206,206,206);
            NavigationPage.SetBackButtonTitle(this, AppResources.Back);

            BindingContext = this;
        }

        #endregion

        #region UI/UX

        private void Dp_datePicker_Focused(object sender, FocusEventArgs e)
        {
            // Only the first focus sets Date to this fixed value, so a date chosen later is kept;
            // the black text marks the field as filled.
            dp_datePicker.Focused -= Dp_datePicker_Focused;
            dp_datePicker.Date = new DateTime(1985, 7, 15);
            dp_datePicker.TextColor = Color.Black;
        }

        private void ButtonDisable(bool disable) => btn_Send.IsEnabled = !disable;

        #endregion

        #region Validation

        private async Task<bool> ValidateInputs()
        {
            if (String.IsNullOrEmpty(entry_LastName.Text))
            {
                await ModalUtils.ShowError(AppResources.EnterLastname);
                entry_LastName.Focus();
                return false;
            }

            if (dp_datePicker.Date == DateTime.MinValue)
            {
                await ModalUtils.ShowError(AppResources.EnterBirthdate);
                dp_datePicker.Focus();
                return false;
            }

            return true;
        }

        #endregion

        #region Event Handlers

        private void LoadingIndicator(bool loading)
        {
            // Making the text the same colour as the button background hides the label while
            // loading; false restores white text.
            btn_Send.TextColor = loading ? btn_Send.BackgroundColor : Color.White;
            ButtonDisable(loading);
            IsLoading = loading;
        }

        private async void Btn_SendClicked(object sender, EventArgs e)
        {
            var resultData = new Result();
            ResultDisplay displayInformation = null;

            ButtonDisable(true);
            // The button stays disabled until each return below calls LoadingIndicator(false), so
            // a second request cannot start while one is running.
            LoadingIndicator(true);

            if (!(await ValidateInputs()))
            {
                LoadingIndicator(false);
                return;
            }

            patient.Lastname = entry_LastName.Text;
            // Only the calendar date reaches DateZero.Parse; for example, 15 July 1985 is passed
            // as "1985-07-15".
            patient.DateOfBirth = DateZero.Parse(dp_datePicker.Date.ToString("yyyy-MM-dd"));

            ApiResponseModel response;

            try
            {
                response = await APIController.GetAsync(patient);
                // A ResultInformation carries the display texts and raw JSON, while an
                // ApiException<ProblemDetails> carries an HTTP status code.
                switch (response.Result)
                {
                    case ResultInformation value:
                        displayInformation = value.Display;
                        // Replaces the empty Result created at the start of the handler with the
                        // deserialized raw JSON.
                        resultData = JsonConvert.DeserializeObject<Result>(value.Result.Raw);
                        break;

                    case ApiException<ProblemDetails> exception:
                        // The numeric status code is converted through its string form to
                        // HttpStatusCode. Only 404 and 400 stop here; other codes fall through to
                        // HandleScanResult with the empty Result.
                        switch (EnumUtils.ValueToEnum<HttpStatusCode>(exception.StatusCode.ToString()))
                        {
                            case HttpStatusCode.NotFound:
                                await ModalUtils.ShowError(AppResources.PatientNotFound);
                                ButtonDisable(false);
                                LoadingIndicator(false);
                                return;

                            case HttpStatusCode.BadRequest:
                                await ModalUtils.ShowError(AppResources.WrongData);
                                ButtonDisable(false);
                                LoadingIndicator(false);
                                return;
                        }
                        break;
                }
            }
            catch (Exception)
            {
                await ModalUtils.ShowError(AppResources.GetResultError);
                ButtonDisable(false);
                LoadingIndicator(false);
                return;
            }

            ButtonDisable(false);
            LoadingIndicator(false);

            // HandleScanResult is async void and is not awaited, so this handler finishes before
            // its dialogs or navigation complete.
            HandleScanResult(resultData, response, displayInformation);
        }

        private async void HandleScanResult(Result resultData, ApiResponseModel response, ResultDisplay displayInformation)
        {
            // For 400, 404 and unlisted states, only an error is shown and the user stays on this
            // page. OK and Conflict fill nextPage before navigating.
            var nextPage = new ResultPage(resultData);

            switch (response.State)
            {
                case HttpStatusCode.OK:
                    // This branch reads displayInformation, which is set only when the response
                    // result was a ResultInformation.
                    nextPage.Header = displayInformation.State;
                    nextPage.Text = displayInformation.Header;
                    nextPage.IconText = ResultStateToIconConverter.ConvertToIcon(displayInformation.Assessment);
                    nextPage.IconColor = ResultStateToIconConverter.ConvertToColor(displayInformation.State);
                    nextPage.Comment = displayInformation.Text;
                    nextPage.ButtonText = AppResources.BackToStart;
                    nextPage.ButtonAction = Enums.ButtonAction.Start;
                    break;

                case HttpStatusCode.BadRequest:
                    await ModalUtils.ShowError(AppResources.CheckEntries);
                    return;

                case HttpStatusCode.NotFound:
                    await ModalUtils.ShowError(AppResources.NoDataFound);
                    return;

                case HttpStatusCode.Conflict:
                    nextPage.Header = AppResources.InProgress;
                    nextPage.Text = AppResources.InProgressDescription;
                    // While the result is in progress there is no assessment yet, so the Unknown
                    // icon and the colour for a null state are used.
                    nextPage.IconText = ResultStateToIconConverter.ConvertToIcon(ResultAssessment.Unknown);
                    nextPage.IconColor = ResultStateToIconConverter.ConvertToColor(null);
                    nextPage.ButtonText = AppResources.BackToStart;
                    nextPage.ButtonAction = Enums.ButtonAction.Start;
                    break;

                default:
                    // Unlisted states show their numeric code, for example 500.
                    await ModalUtils.ShowError(string.Format(AppResources.HttpStatusCodeNotHandled, (int)response.State));
                    return;
            }

            if (nextPage == null)
            {
                await ModalUtils.ShowError(AppResources.ViewCreationError);
                return;
            }

            // The result page becomes the root of a new navigation page, set on the main thread,
            // so Back cannot return to this page.
            Device.BeginInvokeOnMainThread(async () => Application.Current.MainPage = new TransparentNavigationPage(nextPage));
        }

        private void Entry_LastName_OnCompleted(object sender, EventArgs e)
        {
            // Finishing the last name moves focus to the date picker; on its first focus, that
            // also fills in the default date.
            dp_datePicker.Focus();
        }
        #endregion
    }
}
