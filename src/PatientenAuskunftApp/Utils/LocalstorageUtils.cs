using System.Threading.Tasks;
using Xamarin.Forms;

namespace PatientenAuskunftApp.Utils
{
    /// <summary>
    /// Values kept on the device between starts, in the application's persisted properties.
    /// </summary>
    public static class LocalstorageUtils
    {
        private const string SkipWelcomeKey = "SkipWelcome";

        public static bool GetSkipWelcome()
        {
            return Application.Current.Properties.TryGetValue(SkipWelcomeKey, out var value) && value is bool skip && skip;
        }

        public static Task SetSkipWelcome(bool skipWelcome)
        {
            Application.Current.Properties[SkipWelcomeKey] = skipWelcome;
            return Application.Current.SavePropertiesAsync();
        }
    }
}
