/*
 * Calendar months numbered 1 to 12, matching DateTime.Month, with Indonesian display labels.
 */
using System.ComponentModel.DataAnnotations;

namespace ClassLibrary.Entities.Models
{
    public enum MonthEnum
    {
        /// <summary>
        /// Starts at 1, not 0, so default(MonthEnum) is 0 and names no month.
        /// </summary>
        [Display(Name = "Januari")]
        January = 1,
        [Display(Name = "Februari")]
        February = 2,
        [Display(Name = "Maret")]
        March = 3,
        [Display(Name = "April")]
        April = 4,
        [Display(Name = "Mei")]
        May = 5,
        [Display(Name = "Juni")]
        June = 6,
        [Display(Name = "Juli")]
        July = 7,
        [Display(Name = "Agustus")]
        August = 8,
        [Display(Name = "September")]
        September = 9,
        [Display(Name = "Oktober")]
        October = 10,
        /// <summary>
        /// The label uses the spelling Nopember exactly as written.
        /// </summary>
        [Display(Name = "Nopember")]
        November = 11,
        [Display(Name = "Desember")]
        December = 12
    }
}
