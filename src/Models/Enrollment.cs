/*
 * Places a student in a class group for an effective span, given as a start month and year and an
 * end month and year. The two Name properties format each end as month display text, a space, then
 * the year. IsRemoveable compares the end of the span with the end of the group's education year.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class Enrollment
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Pendaftaran")]
        public int EnrollmentId { get; set; }

        [Required]
        [Display(Name = "Bulan Efektif Dari")]
        public MonthEnum EffectiveMonthFrom { get; set; }

        [Required]
        [Display(Name = "Tahun Efektif Dari")]
        public int EffectiveYearFrom { get; set; }

        /// <summary>
        /// Recomputed on every read from EffectiveMonthFrom and EffectiveYearFrom through
        /// EnumHelper. It is not a stored column value.
        /// </summary>
        public virtual String EffectiveMonthFromName
        {
            get
            {
                return EnumHelper<MonthEnum>.GetDisplayValue(EffectiveMonthFrom) + " " + EffectiveYearFrom.ToString();
            }
        }

        [Required]
        [Display(Name = "Bulan Efektif Sampai")]
        public MonthEnum EffectiveMonthTo { get; set; }

        [Required]
        [Display(Name = "Tahun Efektif Sampai")]
        public int EffectiveYearTo { get; set; }

        public virtual String EffectiveMonthToName
        {
            get
            {
                return EnumHelper<MonthEnum>.GetDisplayValue(EffectiveMonthTo) + " " + EffectiveYearTo.ToString();
            }
        }

        public virtual Student Student { get; set; }

        public virtual ClassGroup ClassGroup { get; set; }

        /// <summary>
        /// True only when EffectiveMonthTo equals ClassGroup.EducationYear.MonthTo and
        /// EffectiveYearTo equals YearTo, meaning the enrollment runs to the end of its year. An
        /// enrollment that ends earlier returns false. ClassGroup and its EducationYear must be
        /// loaded, or a NullReferenceException is thrown.
        /// </summary>
        public virtual Boolean IsRemoveable
        {
            get
            {
                if (EffectiveMonthTo == ClassGroup.EducationYear.MonthTo && EffectiveYearTo == ClassGroup.EducationYear.YearTo)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
