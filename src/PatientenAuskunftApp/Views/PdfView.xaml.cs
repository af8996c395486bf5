using System;
using System.IO;
using System.Threading.Tasks;
using PatientenAuskunftApp.Interfaces;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PdfView : ContentPage
    {
        private readonly string _fileName;

        /// <summary>
        /// documentString must be Base64 text, or Convert.FromBase64String throws and the page is
        /// not built. The file name carries the time to the second, so each opening writes a new
        /// file; if two open within the same second, the existing file is kept.
        /// </summary>
        public PdfView(string documentString, string resultId)
        {
            InitializeComponent();

            // Set local folder path to My Documents
            var path = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) +
                       "/" +
                       Application.Current.Resources["PDFPrefix"]?.ToString() +
                       DateTime.Now.ToString("dd-MM-yyyy:HH-mm-ss") + ".pdf";

            // Check if the File exists
            if (!File.Exists(path))
            {
                // Decode the Base64 string into the bytes of the PDF document and write them to the file.
                File.WriteAllBytes(path, Convert.FromBase64String(documentString));
            }

            // On other platforms the file is written but not shown.
            if (Device.RuntimePlatform == Device.iOS)
            {
                // The WebView loads the saved PDF from its local path.
                pdfView.Source = path;
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                // The file is opened once the permission request has been answered.
                Device.BeginInvokeOnMainThread(async () =>
                {
                    await RequestPermission();

                    DependencyService.Get<IOpenPdf>().OpenFile(path);
                });
            }

            // The full path is kept so sharing sends the same file that was written.
            _fileName = path;
        }

        /// <summary>
        /// Activate Permission for accessing local Storage
        /// </summary>
        private static async Task RequestPermission()
        {
            var status = CrossPermissions.Current.CheckPermissionStatusAsync(Permission.Storage).Result;

            if (status == PermissionStatus.Denied)
            {
                await CrossPermissions.Current.RequestPermissionsAsync(Permission.Storage);
            }
        }

        public object Document { get; set; }

        /// <summary>
        /// Share Method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Btn_Share_OnClicked(object sender, EventArgs e)
        {
            await Share.RequestAsync(new ShareFileRequest
            {
                Title = _fileName,
                File = new ShareFile(_fileName)
            });
        }
    }
}
