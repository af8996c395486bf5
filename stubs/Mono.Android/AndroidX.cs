// Stand-in for the AndroidX bindings: the AppCompat activity and toolbar, and the FileProvider.
using System;
using System.IO;
using System.Linq;
using Android.Content;

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace AndroidX.AppCompat.Widget
{
    public class Toolbar : Android.Views.ViewGroup
    {
        public Toolbar(Context context) : base(context)
        {
        }
    }
}

namespace AndroidX.Core.Content
{
    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// A content URI for a file under one of the roots that the provider's paths resource names;
        /// the authority must be one the app's manifest declares.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            var provider = AndroidManifest.Provider(authority)
                ?? throw new ArgumentException("Couldn't find meta-data for provider with authority " + authority);
            string resource = provider.Elements("meta-data")
                .Select(m => (string)m.Attribute(AndroidManifest.Android + "resource")).First(r => r != null);
            string path = file.AbsolutePath;
            foreach (var root in AndroidManifest.XmlResource(resource).Root.Elements())
            {
                // Only cache-path roots (mapped to the temporary folder) and files-path roots are
                // matched in this stub; any other root type is skipped, unlike AndroidX, whose
                // FileProvider also serves external-path and similar roots.
                string folder = root.Name.LocalName == "cache-path" ? Path.GetTempPath()
                    : root.Name.LocalName == "files-path" ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : null;
                if (folder == null)
                    continue;
                folder = Path.GetFullPath(Path.Combine(folder, (string)root.Attribute("path") ?? "."));
                if (path.StartsWith(folder.TrimEnd('/') + "/"))
                {
                    string relative = path.Substring(folder.TrimEnd('/').Length + 1);
                    string encoded = string.Join("/", relative.Split('/').Select(Uri.EscapeDataString));
                    return Android.Net.Uri.Parse($"content://{authority}/{(string)root.Attribute("name")}/{encoded}");
                }
            }
            throw new ArgumentException("Failed to find configured root that contains " + path);
        }
    }
}
