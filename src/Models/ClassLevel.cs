/*
 * Describes one class level inside an educational level, with a sort position, name and detail
 * text, and links it to its class groups and education costs.
 */
using ClassLibrary.Entities.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class ClassLevel
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Tingkat Kelas")]
        public int ClassLevelId { get; set; }

        /// <summary>
        /// This is an integer rank compared between levels; nothing here checks that it is unique
        /// or positive.
        /// </summary>
        [Display(Name = "Urutan Tingkat Kelas")]
        [Required]
        public int ClassLevelOrder { get; set; }

        [Display(Name = "Nama Tingkat Kelas")]
        [Required]
        public string Name { get; set; }

        [Display(Name = "Keterangan")]
        [Required]
        public string Detail { get; set; }

        /// <summary>
        /// [Required] on this navigation property makes validation fail when no educational level
        /// is assigned.
        /// </summary>
        [Display(Name = "Jenjang Pendidikan")]
        [Required]
        public virtual EducationalLevel EducationalLevel { get; set; }

        public virtual ICollection<ClassGroup> ClassGroups { get; set; }

        public virtual ICollection<EducationCost> EducationCosts { get; set; }
    }
}
