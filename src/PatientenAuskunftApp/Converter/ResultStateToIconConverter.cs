using PatientenAuskunftApp.Api;
using Xamarin.Forms;

namespace PatientenAuskunftApp.Converter
{
    /// <summary>
    /// The result page's icon by the lab's assessment, and its colour by the result's state.
    /// </summary>
    public static class ResultStateToIconConverter
    {
        public static string ConvertToIcon(ResultAssessment assessment)
        {
            switch (assessment)
            {
                case ResultAssessment.Negative:
                    return "\uE91F";
                case ResultAssessment.Positive:
                    return "\uE925";
                default:
                    return "\uE93C";
            }
        }

        /// <summary>
        /// Green for a negative state, red for a positive one, orange for any other or none.
        /// </summary>
        public static Color ConvertToColor(string state)
        {
            switch (state?.Trim().ToLowerInvariant())
            {
                case "negativ":
                    return Color.FromHex("#85AF4B");
                case "positiv":
                    return Color.FromHex("#E53935");
                default:
                    return Color.FromHex("#F2B342");
            }
        }
    }
}
