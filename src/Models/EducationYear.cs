/*
 * Models a school year for one school as a start month and year and an end month and year.
 * EducationYearName joins the school name and both ends into a label. MonthYears uses EntityHelper
 * to expand the range into a numbered list of MonthYear items. Both are recomputed on every read
 * and depend on School and the month values being set.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class EducationYear
    {
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        [Display(Name = "Id Tahun Ajaran")]
        public int EducationYearId { get; set; }

        [Display(Name = "Sekolah")]
        public virtual School School { get; set; }

        [Required]
        [Display(Name = "Bulan Dari")]
        public MonthEnum MonthFrom { get; set; }

        [Required]
        [Display(Name = "Tahun Dari")]
        public int YearFrom { get; set; }

        [Required]
        [Display(Name = "Bulan Sampai")]
        public MonthEnum MonthTo { get; set; }

        [Required]
        [Display(Name = "Bulan Sampai")]
        public int YearTo { get; set; }

        [Required]
        [Display(Name = "Aktif")]
        public Boolean IsActive { get; set; }

        public virtual ICollection<ClassGroup> ClassGroups { get; set; }

        /// <summary>
        /// Reads School.Name, so it throws NullReferenceException when School is not loaded. The
        /// months come out as EnumHelper display text, for example "&lt;school&gt; &lt;month&gt;
        /// &lt;year&gt; - &lt;month&gt; &lt;year&gt;".
        /// </summary>
        [Display(Name = "Tahun Ajaran")]
        public virtual String EducationYearName
        {
            get
            {
                return School.Name + " " + EnumHelper<MonthEnum>.GetDisplayValue(MonthFrom) + " "+ YearFrom.ToString() + " - " + EnumHelper<MonthEnum>.GetDisplayValue(MonthTo) + " " + YearTo.ToString();
            }
        }

        /// <summary>
        /// NotMapped keeps this computed list out of the database schema.
        /// </summary>
        [NotMapped]
        public virtual List<MonthYear> MonthYears
        {
            get
            {
                List<MonthYear> monthYears = new List<MonthYear>();
                // (int)MonthFrom and (int)MonthTo must fall between 1 and 12, or the DateTime
                // constructor throws ArgumentOutOfRangeException.
                DateTime monthYearFrom = new DateTime(YearFrom, (int)MonthFrom, 1);
                DateTime monthYearTo = new DateTime(YearTo, (int)MonthTo, 1);
                // The month count from EntityHelper.CountMonth, measured between the two
                // first-of-month dates, decides how many dates ListMonth returns, starting at the
                // first month.
                List<DateTime> months = EntityHelper.ListMonth((MonthEnum)monthYearFrom.Month, monthYearFrom.Year, EntityHelper.CountMonth(monthYearFrom, monthYearTo));
                // Ids are positions counting from 1, so the first month listed gets MonthYearId 1
                // and the next gets 2. They are not database keys.
                int id = 0;
                foreach (DateTime dt in months)
                {
                    id = id + 1;
                    monthYears.Add(new MonthYear
                    {
                        MonthYearId = id,
                        Month = (MonthEnum)dt.Month,
                        Year = dt.Year
                    });
                }
                return monthYears;
            }
        }
    }
}
