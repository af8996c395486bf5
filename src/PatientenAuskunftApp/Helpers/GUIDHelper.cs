using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace PatientenAuskunftApp.Helpers
{
    /// <summary>
    /// A code is a 6-character prefix, a dash and a GUID: 43 characters, as GuidEntryPage types it.
    /// </summary>
    public static class GUIDHelper
    {
        private static readonly Regex CodeShape = new Regex("^[A-Za-z0-9]{6}-[^-]{8}-[^-]{4}-[^-]{4}-[^-]{4}-[^-]{12}$");

        /// <summary>
        /// True for a text of the code's shape, whether or not its GUID part parses.
        /// </summary>
        public static Task<bool> IsGuidValid(string code)
        {
            return Task.FromResult(code != null && CodeShape.IsMatch(code));
        }

        /// <summary>
        /// The GUID the code holds, or empty when that part is no GUID.
        /// </summary>
        public static Task<string> ExtractGuid(string code)
        {
            return Task.FromResult(code != null && code.Length > 7 && Guid.TryParse(code.Substring(7), out _) ? code.Substring(7) : string.Empty);
        }
    }
}
