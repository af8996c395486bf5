/*
 * Scans codes with a ZXing scanner, checks each result with GUIDHelper and opens a ValidationPage
 * with the extracted value. Analysis is paused while a result is handled, and every failure path
 * shows an error and resumes scanning. When the page disappears, the scanner view is detached from
 * ScannerLayout and kept in a field. When the page reappears, it is put back at index 0 with its
 * result handler, so one view is reused across navigation. Manual entry goes through a
 * GuidEntryPage popup, whose answer arrives as a "FilledData" or "NoData" message.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using PatientenAuskunftApp.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing;
using ZXing.Mobile;
using PatientenAuskunftApp.Utils;
using PatientenAuskunftApp.Resx;
using ZXing.Net.Mobile.Forms;

namespace PatientenAuskunftApp.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ScannerPage : ZXing.Net.Mobile.Forms.ZXingScannerPage
	{
		/// <summary>
		/// Null until the page first disappears, so the first appearance simply uses the scanner
		/// declared in XAML.
		/// </summary>
		private ZXingScannerView _existingScanner;

		public ScannerPage() : base()
		{
			InitializeComponent();

			NavigationPage.SetBackButtonTitle(this, AppResources.Back);
		}

		protected override void OnAppearing() {
			// Reinsertion comes first so the settings below apply to the view that is actually
			// shown.
			InsertExistingScanner();
			base.OnAppearing();

			BarcodeScanView.Options.AutoRotate = false;
			BarcodeScanView.IsScanning = true;
			BarcodeScanView.IsAnalyzing = true;
		}

		public async void Handle_OnScanResult(ZXing.Result result) {
			try {
				// Stops analysis at once so no further results arrive while this one is handled.
				BarcodeScanView.IsAnalyzing = false;

				try {
					// Vibration failures are swallowed so a scan still proceeds on devices that
					// cannot vibrate.
					Xamarin.Essentials.Vibration.Vibrate(TimeSpan.FromSeconds(1));
				} catch (Exception) {
				}

				if (string.IsNullOrWhiteSpace (result.Text)) {
					await ModalUtils.ShowError(AppResources.EmptyCodeScan);
					// The error stays visible for three seconds before all popups are closed and
					// scanning restarts.
					await Task.Delay(3000);
					await PopupNavigation.Instance.PopAllAsync();

					BarcodeScanView.IsScanning = true;
					BarcodeScanView.IsAnalyzing = true;
					return;
				}

				await ValidateAndSendGuid(result.Text);
			}
			catch (Exception) {
				await ModalUtils.ShowError(AppResources.ScanError);
				BarcodeScanView.IsScanning = true;
				BarcodeScanView.IsAnalyzing = true;
			}
		}

		/// <summary>
		/// The input must pass IsGuidValid and then yield a non-empty value from ExtractGuid.
		/// Either failure shows its own error, closes popups and resumes scanning without
		/// navigating.
		/// </summary>
		private async Task ValidateAndSendGuid(string inputValue) {
			string guid = string.Empty;

			if (await GUIDHelper.IsGuidValid(inputValue)) {
				string guidString = await GUIDHelper.ExtractGuid(inputValue);
				if (!String.IsNullOrEmpty(guidString)) {
					guid = guidString;
				}
				else {
					await ModalUtils.ShowError(AppResources.InvalidGuidInMuster10C);
					await PopupNavigation.Instance.PopAllAsync();

					BarcodeScanView.IsScanning = true;
					BarcodeScanView.IsAnalyzing = true;
					return;
				}
			}
			else {
				await ModalUtils.ShowError(AppResources.InvalidCodeScanned);
				await PopupNavigation.Instance.PopAllAsync();

				BarcodeScanView.IsScanning = true;
				BarcodeScanView.IsAnalyzing = true;
				return;
			}

			// Switches the torch off before leaving the page.
			if (BarcodeScanView.HasTorch && BarcodeScanView.IsTorchOn) {
				BarcodeScanView.ToggleTorch();
			}

			BarcodeScanView.IsScanning = false;
			BarcodeScanView.IsAnalyzing = false;
			// Navigation is marshalled to the main thread.
			Device.BeginInvokeOnMainThread(async () => {
				await Navigation.PushAsync(new ValidationPage(guid));
			});
		}

		protected override void OnDisappearing() {
			RemoveScanner();
			base.OnDisappearing();
		}

		private void RemoveScanner() {
			BarcodeScanView.IsScanning = false;
			// Detaching the handler keeps the removed view from raising results. RemoveAt(0)
			// relies on the scanner sitting first in ScannerLayout, matching Insert(0) on
			// reappearing.
			BarcodeScanView.OnScanResult -= Handle_OnScanResult;
			_existingScanner = BarcodeScanView;
			ScannerLayout.Children.RemoveAt(0);
		}

		async void DoLight(object sender, EventArgs args)
		{
			BarcodeScanView.ToggleTorch();
			// The button glyph follows the torch state after toggling.
			if (BarcodeScanView.IsTorchOn)
			{
				btn_Light.Text = "\uF137";
			}
			else
			{
				btn_Light.Text = "\uF136";
			}
		}

		private void InsertExistingScanner() {
			if (_existingScanner != null) {
				ScannerLayout.Children.Insert(0, _existingScanner);

				BarcodeScanView.OnScanResult += Handle_OnScanResult;
			}
		}

		async void btn_EnterGuidManual_Clicked(object sender, EventArgs e)
		{
			BarcodeScanView.IsScanning = false;
			BarcodeScanView.IsAnalyzing = false;

			GuidEntryPage guidEntryPopup = new GuidEntryPage(AppResources.EnterCodeManual, AppResources.EnterCodeManualExplanation, AppResources.Code, "Ok", AppResources.Cancel);
			await PopupNavigation.Instance.PushAsync(guidEntryPopup);

			// Unsubscribing before subscribing keeps repeated taps from stacking handlers. An
			// empty answer just resumes scanning.
			MessagingCenter.Unsubscribe<GuidEntryPage, string>(this, "FilledData");
			MessagingCenter.Subscribe<GuidEntryPage, string>(this, "FilledData", async (GuidEntryPage filledSender, string arg) => {
				await PopupNavigation.Instance.PopAsync();

				if (!string.IsNullOrEmpty(arg)) {
					await ValidateAndSendGuid(arg);
				}
				else {
					BarcodeScanView.IsScanning = true;
					BarcodeScanView.IsAnalyzing = true;
				}
			});

			MessagingCenter.Unsubscribe<GuidEntryPage>(this, "NoData");
			MessagingCenter.Subscribe<GuidEntryPage>(this, "NoData", async (GuidEntryPage noDataSender) => {
				await PopupNavigation.Instance.PopAsync();

				BarcodeScanView.IsScanning = true;
				BarcodeScanView.IsAnalyzing = true;
			});
		}
	}
}
