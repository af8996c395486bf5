/*
 * Opens a local file in an external app that handles its type. The path is turned into a content
 * URI from the app's file provider and sent with a view intent.
 */
using System;
using System.IO;
using Android.Content;
using Android.Widget;
using AndroidX.Core.Content;
using PatientenAuskunftApp;
using PatientenAuskunftApp.Interfaces;

namespace PatientenAuskunftApp.Droid.Services
{
    public class OpenPdf : IOpenPdf
    {
        public void OpenFile(string filePath)
        {
            Java.IO.File file = new Java.IO.File(filePath);

            Android.Net.Uri uri = FileProvider.GetUriForFile(MainActivity.Current, "com.telvenor.patientenauskunftapp.provider", file);

            Intent intent = new Intent(Intent.ActionView);
            intent.SetFlags(ActivityFlags.NewTask | ActivityFlags.ClearWhenTaskReset);
            string extension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(filePath);
            // The MIME type comes from the lower-cased extension, so report.PDF is looked up as
            // pdf.
            String mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension.ToLower());

            // Granting read permission lets the receiving app open the content URI.
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);
            intent.SetDataAndType(uri, mimeType);
            MainActivity.Current.StartActivity(intent);
        }
    }
}
