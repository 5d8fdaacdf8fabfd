/*
 * Holds one month of one year, as built by EducationYear.MonthYears, with no database attributes.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace ClassLibrary.Entities.Models
{
    public class MonthYear
    {
        /// <summary>
        /// The item's position in the list built by EducationYear.MonthYears, counting from 1.
        /// </summary>
        public int MonthYearId { get; set; }

        public MonthEnum Month { get; set; }

        public int Year { get; set; }

        /// <summary>
        /// Returns the month's display text from EnumHelper, a space, then the year.
        /// </summary>
        public virtual string MonthYearName
        {
            get
            {
                return EnumHelper<MonthEnum>.GetDisplayValue(Month) + " " + Year.ToString();
            }
        }
    }
}
