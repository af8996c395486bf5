using System;

namespace PatientenAuskunftApp.Utils
{
    public static class EnumUtils
    {
        /// <summary>
        /// The member of T with this name or numeric value, e.g. "404" gives HttpStatusCode.NotFound.
        /// </summary>
        public static T ValueToEnum<T>(string value) where T : struct
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
    }
}
