using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;

namespace ClassLibrary.Entities.Helper
{
    /// <summary>
    /// Month arithmetic for academic years, which run across a calendar year's end.
    /// </summary>
    public static class EntityHelper
    {
        /// <summary>
        /// Months from one month to another, both included: March 2020 to February 2021 is 12.
        /// </summary>
        public static int CountMonth(DateTime dateFrom, DateTime dateTo)
        {
            return (dateTo.Year - dateFrom.Year) * 12 + dateTo.Month - dateFrom.Month + 1;
        }

        /// <summary>
        /// The first day of each of numberOfMonths consecutive months, starting at month/year.
        /// </summary>
        public static List<DateTime> ListMonth(MonthEnum month, int year, int numberOfMonths)
        {
            DateTime first = new DateTime(year, (int)month, 1);
            List<DateTime> months = new List<DateTime>();
            for (int i = 0; i < numberOfMonths; i++)
            {
                months.Add(first.AddMonths(i));
            }
            return months;
        }
    }
}
