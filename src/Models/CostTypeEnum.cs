/*
 * Cost kinds, mandatory or optional, with Indonesian display labels for the UI.
 */
using System.ComponentModel.DataAnnotations;

namespace ClassLibrary.Entities.Models
{    
    public enum CostTypeEnum
    {
        [Display(Name = "Wajib")]
        Mandatory = 0,
        [Display(Name = "Pilihan")]
        Optional = 1
    }
}
