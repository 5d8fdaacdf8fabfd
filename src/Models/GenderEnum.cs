/*
 * Gender values, 0 male and 1 female, with Indonesian display labels.
 */
using System.ComponentModel.DataAnnotations;

namespace ClassLibrary.Entities.Models
{
    public enum GenderEnum
    {
        [Display(Name = "Laki-Laki")]
        Male = 0,
        [Display(Name = "Perempuan")]
        Female = 1
    }
}
