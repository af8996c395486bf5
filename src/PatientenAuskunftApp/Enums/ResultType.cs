/*
 * Names report status kinds, and because Unknown comes first it is the zero default.
 */
using System.Runtime.Serialization;

namespace PatientenAuskunftApp.Enums
{
    /// <summary>
    /// The EnumMember text is used only by serializers that write enums as strings.
    /// </summary>
    public enum ResultType
    {
        [EnumMember(Value = "Unknown")]
        Unknown,
        [EnumMember(Value = "Endbefund")]
        Endbefund,
        [EnumMember(Value = "Teilbefund")]
        Teilbefund,
        [EnumMember(Value = "VorlaeufigerBefund")]
        VorlaeufigerBefund,
        [EnumMember(Value = "ArchivBefund")]
        ArchivBefund,
        [EnumMember(Value = "Nachforderung")]
        Nachforderung,
    }
}
