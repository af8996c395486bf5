/*
 * What APIController.GetAsync sends: code, last name and a yyyy-MM-dd date of birth.
 */
using labGate.Core.Components;

namespace PatientenAuskunftApp.Models
{
    public class Patient
    {
        public string Code { get; set; }

        public string Lastname { get; set; }

        public DateZero DateOfBirth { get; set; }
    }
}
