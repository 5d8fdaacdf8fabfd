/*
 * Describes an educational level with a name, detail text, the number of school years it spans,
 * the number of semesters per year and an active flag. Class levels and schools link back to it.
 */
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class EducationalLevel
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Jenjang Pendidikan")]
        public int EducationalLevelId { get; set; }

        [Display(Name = "Nama Jenjang Pendidikan")]
        [Required]
        public string Name { get; set; }

        [Display(Name = "Keterangan")]
        [Required]
        public string Detail { get; set; }

        /// <summary>
        /// For these int counts [Required] never fails because an int always has a value, so zero
        /// or a negative number still passes validation.
        /// </summary>
        [Display(Name = "Jumlah Tahun Ajaran")]
        [Required]
        public int NumberOfSchoolYears { get; set; }

        [Display(Name = "Jumlah Semester per Tahun Ajaran")]
        [Required]
        public int NumberOfSemestersPerSchoolYear { get; set; }

        /// <summary>
        /// A bool is never null, so [Required] passes for both true and false.
        /// </summary>
        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }

        public virtual ICollection<ClassLevel> ClassLevels { get; set; }

        public virtual ICollection<School> Schools { get; set; }
    }
}
