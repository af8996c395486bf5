/*
 * Sets up the app: the constructor stores the navigation flag and registers the string resources,
 * and OnStart wires Pushwoosh push handlers, deletes stored PDF files and then calls InitApp. An
 * accepted push replaces the whole page stack with a fresh start page topped by the scanner page.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using PatientenAuskunftApp.Controls;
using PatientenAuskunftApp.Resx;
using PatientenAuskunftApp.Utils;
using Pushwoosh;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PatientenAuskunftApp
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public static string isNotified = null;
        public static string isNotifiedId = null;

        public bool navigating = false;

        public bool IsNotified = false;

        public App(bool shallNavigate)
        {
            navigating = shallNavigate;

            InitializeComponent();

            // Added after InitializeComponent, which loads the App.xaml resource dictionary that
            // this entry joins.
            Resources["DefaultStringResources"] = new AppResources();
        }


        static Page GetMainPage()
        {
            return new TransparentNavigationPage(new Views.StartPage());
        }

        protected override async void OnStart()
        {
            // Set the Pushwoosh actions
            PushManager.Instance.Register();
            // This handler runs later, once per accepted push, not during start-up.
            PushManager.Instance.PushAccepted += (sender, e) =>
            {
                System.Console.WriteLine("Push Accepted");

                // Restart navigate to child view
                var page = new TransparentNavigationPage(new Views.StartPage());
                // Replacing MainPage drops the existing navigation stack, so the scanner page
                // always lands directly above a new start page.
                Current.MainPage = page;
                page.Navigation.PushAsync(new Views.ScannerPage());
            };
            PushManager.Instance.PushReceived += (sender, e) =>
            {
                System.Console.WriteLine("Push Received");
            };

            // A failed delete shows an error but does not stop start-up, so InitApp still runs
            // afterwards.
            try
            {
                DeleteDocuments();
            }
            catch (Exception)
            {
                await ModalUtils.ShowError(AppResources.DeleteDocumentsError);
            }

            InitApp();
        }

        void DeleteDocuments()
        {
            // Files are removed only from the MyDocuments folder, not from subfolders.
            DirectoryInfo dirInfo = new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments));
            // The "PDFPrefix" resource starts the search pattern for GetFiles, so it must be
            // present in the application resources or this lookup throws.
            if (dirInfo.GetFiles(Application.Current.Resources["PDFPrefix"].ToString() + "*").Any())
            {
                // Each file whose name starts with the prefix is deleted by its full path. If a
                // delete throws, the exception reaches the catch in OnStart and any remaining
                // files stay in place.
                foreach (var f in dirInfo.GetFiles(Application.Current.Resources["PDFPrefix"].ToString() + "*"))
                {
                    File.Delete(f.FullName);
                }
            }
        }
    }
}
