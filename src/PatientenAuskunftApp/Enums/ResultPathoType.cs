/*
 * Grades a result in five levels from VeryLow to VeryHigh, and JSON carries each level by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Runtime.Serialization;

namespace PatientenAuskunftApp.Enums
{
    /// <summary>
    /// StringEnumConverter writes the EnumMember value, so High serializes as "High" rather than 1.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ResultPathoType
    {
        [EnumMember(Value = "Normal")]
        Normal,
        [EnumMember(Value = "High")]
        High,
        [EnumMember(Value = "VeryHigh")]
        VeryHigh,
        [EnumMember(Value = "Low")]
        Low,
        [EnumMember(Value = "VeryLow")]
        VeryLow,
    }
}
