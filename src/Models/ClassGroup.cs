/*
 * Models a named class group that belongs to one education year and one class level, and lists the
 * enrollments that place students in it.
 */
using ClassLibrary.Entities.Models;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class ClassGroup
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Rombongan Belajar / Kelas")]
        public int ClassGroupId { get; set; }

        public string ClassGroupName { get; set; }

        public virtual EducationYear EducationYear { get; set; }

        public virtual ClassLevel ClassLevel { get; set; }

        /// <summary>
        /// Enrollment.IsRemoveable reads this group's EducationYear, so that link must be loaded
        /// before it is used.
        /// </summary>
        public virtual ICollection<Enrollment> Enrolments { get; set; }
    }
}
