/*
 * xUnit tests that build entities in memory, with no database, and check their computed values:
 * payment totals and change, an education year's months and names, when an enrollment may be
 * removed, enum display names and password hashing. MarchToFebruary builds the academic year from
 * March 2020 to February 2021 that the month and enrollment tests share.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ClassLibrary.Entities.Tests
{
    public class ModelTests
    {
        private static EducationYear MarchToFebruary()
        {
            return new EducationYear
            {
                School = new School { Name = "SMA Bina Ilmu" },
                MonthFrom = MonthEnum.March,
                YearFrom = 2020,
                MonthTo = MonthEnum.February,
                YearTo = 2021
            };
        }

        [Fact]
        public void PaymentSumsItsLinesAndGivesChange()
        {
            // The payment lines are summed into PaymentAmountSum, which Change subtracts from the
            // money received.
            var payment = new Payment
            {
                MoneyReceivedAmount = 100000,
                PaymentDetails = new List<PaymentDetail>
                {
                    new PaymentDetail { PaymentAmount = 50000 },
                    new PaymentDetail { PaymentAmount = 25000 }
                }
            };
            // 50000 + 25000 = 75000, and 100000 − 75000 leaves 25000 change.
            Assert.Equal(75000m, payment.PaymentAmountSum);
            Assert.Equal(25000m, payment.Change);

            payment.MoneyReceivedAmount = 70000;
            // Change is not held at zero: 70000 − 75000 gives −5000 when too little money is
            // received.
            Assert.Equal(-5000m, payment.Change);
        }

        [Fact]
        public void PaymentCancellationSumsItsCopiedLines()
        {
            var cancellation = new PaymentCancellation
            {
                MoneyReceivedAmount = 500000,
                PaymentCancellationDetails = new List<PaymentCancellationDetail>
                {
                    new PaymentCancellationDetail { PaymentAmount = 150000 },
                    new PaymentCancellationDetail { PaymentAmount = 200000 }
                }
            };
            Assert.Equal(350000m, cancellation.PaymentAmountSum);
            // 150000 + 200000 = 350000 paid, and 500000 − 350000 = 150000 change.
            Assert.Equal(150000m, cancellation.Change);
        }

        [Fact]
        public void EducationYearListsEveryMonthAcrossTheYearEnd()
        {
            EducationYear educationYear = MarchToFebruary();
            List<MonthYear> monthYears = educationYear.MonthYears;

            // March 2020 to February 2021 spans 12 months across the year end, numbered 1 to 12.
            Assert.Equal(Enumerable.Range(1, 12), monthYears.Select(my => my.MonthYearId));
            // Month names come from the Indonesian display names of MonthEnum, followed by the
            // year.
            Assert.Equal("Maret 2020", monthYears.First().MonthYearName);
            Assert.Equal("Februari 2021", monthYears.Last().MonthYearName);
            // The year's name joins the school's name with its first and last month names.
            Assert.Equal("SMA Bina Ilmu Maret 2020 - Februari 2021", educationYear.EducationYearName);
        }

        [Fact]
        public void EnrollmentIsRemoveableOnlyWhenItRunsToTheYearsLastMonthAndYear()
        {
            var enrollment = new Enrollment
            {
                EffectiveMonthFrom = MonthEnum.April,
                EffectiveYearFrom = 2020,
                EffectiveMonthTo = MonthEnum.February,
                EffectiveYearTo = 2021,
                ClassGroup = new ClassGroup { EducationYear = MarchToFebruary() }
            };
            Assert.Equal("April 2020", enrollment.EffectiveMonthFromName);
            Assert.Equal("Februari 2021", enrollment.EffectiveMonthToName);
            // EffectiveMonthTo and EffectiveYearTo match the year's last month and year, February
            // 2021, so the enrollment counts as removeable.
            Assert.True(enrollment.IsRemoveable);

            enrollment.EffectiveYearTo = 2020;
            // February 2020 no longer matches February 2021, the year's last month and year, so it
            // is no longer removeable.
            Assert.False(enrollment.IsRemoveable);
        }

        [Fact]
        public void EnumsShowTheirDisplayNames()
        {
            Assert.Equal("Wajib", new EducationCost { CostType = CostTypeEnum.Mandatory }.CostTypeName);
            Assert.Equal("Pilihan", new EducationCost { CostType = CostTypeEnum.Optional }.CostTypeName);
            // Nopember is the Display name on MonthEnum.November, read through EnumHelper.
            Assert.Equal("Nopember", EnumHelper<MonthEnum>.GetDisplayValue(MonthEnum.November));
        }

        [Fact]
        public void PasswordHashIsStableAndHidesThePassword()
        {
            string hash = Security.GetHashString("Password123");

            // The same input always yields the same hash, which a login relies on.
            Assert.Equal(hash, Security.GetHashString("Password123"));
            // A one-character change gives a different hash.
            Assert.NotEqual(hash, Security.GetHashString("Password124"));
            // The output is hexadecimal digits, so the plain password cannot appear in it.
            Assert.DoesNotContain("Password123", hash);
        }
    }
}
