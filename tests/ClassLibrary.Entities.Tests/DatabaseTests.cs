/*
 * Integration tests that open the licence store and the school database through Entity Framework,
 * each in a fresh temporary data folder. The static constructor installs LocalDbConfiguration
 * before any context is built. Each test first calls UseNewDataDirectory, then opens the school
 * database with OpenDatabase, which reads its connection string from the licence store. The tests
 * check seed counts, that a forced re-initialisation neither duplicates nor loses rows, and that
 * the trial initializer restores its seeded state.
 */
using ClassLibrary.Entities.DataAccessLayer;
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using LocalDb;
using System;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace ClassLibrary.Entities.Tests
{
    /// <summary>
    /// SQLite's native library, under the LocalDB stand-in, ships for x64 only.
    /// </summary>
    public sealed class X64FactAttribute : FactAttribute
    {
        public X64FactAttribute()
        {
            // When the process is not x64, setting Skip makes xUnit report every test marked with
            // this attribute as skipped instead of running it.
            if (RuntimeInformation.ProcessArchitecture != Architecture.X64)
            {
                Skip = "SQLite's native library ships for x64 only";
            }
        }
    }

    /// <summary>
    /// Each test opens the licence store and the school database as the caller does, in a data
    /// directory of its own.
    /// </summary>
    public class DatabaseTests
    {
        static DatabaseTests()
        {
            // Runs once, before any test in this class creates a context, because Entity Framework
            // needs its configuration in place before the first context is used.
            DbConfiguration.SetConfiguration(new LocalDbConfiguration());
        }

        private static void UseNewDataDirectory()
        {
            // GetRandomFileName returns a new name on each call, so every call yields an empty
            // folder and no test sees data left by an earlier one.
            string folder = Path.Combine(Path.GetTempPath(), "ClassLibrary.Entities.Tests", Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // This app-domain value is global, so it applies to every context opened afterwards
            // until the next call replaces it.
            AppDomain.CurrentDomain.SetData("DataDirectory", folder);
        }

        private static DatabaseContext OpenDatabase()
        {
            using (var licenseContext = new LicenseContext())
            {
                // The licence context is disposed on return and only the connection string carries
                // over, so DatabaseContext opens its own connection. First throws if the licence
                // store has no rows.
                return new DatabaseContext(licenseContext.DatabaseConnectionStrings.First().DBConnectionString);
            }
        }

        [X64Fact]
        public void LicenseStoreSeedsItsConnectionRowOnce()
        {
            UseNewDataDirectory();
            using (var licenseContext = new LicenseContext())
            {
                // Assert.Single fails on zero rows as well as on several, so this checks that
                // seeding produced exactly one row.
                DatabaseConnectionString row = Assert.Single(licenseContext.DatabaseConnectionStrings.ToList());
                Assert.Equal(DatabaseTypeEnum.MSSQL_LOCALDB, row.DatabaseType);
                Assert.Equal(row.MSSQLLocalDBConnectionString, row.DBConnectionString);
                Assert.False(row.IsScheduledChange);
                Assert.Empty(licenseContext.ApplicationLicenses);
            }
            using (var licenseContext = new LicenseContext())
            {
                // Forcing the initializer on the existing store shows that a second run leaves the
                // count at 1 instead of adding another row.
                licenseContext.Database.Initialize(force: true);
                Assert.Equal(1, licenseContext.DatabaseConnectionStrings.Count());
            }
        }

        [X64Fact]
        public void DatabaseInitializerSeedsOnceAndKeepsTheData()
        {
            UseNewDataDirectory();
            // SetInitializer is global per context type, so each test that relies on an
            // initializer sets it again before opening the database.
            Database.SetInitializer(new DatabaseInitializer());
            using (DatabaseContext context = OpenDatabase())
            {
                Assert.Equal(19, context.ApplicationModules.Count());
                Assert.Equal(3, context.EducationalLevels.Count());
                Assert.Equal(12, context.ClassLevels.Count());
                Assert.Equal(1, context.Institutions.Count());
                Assert.Equal(2, context.InstitutionBranches.Count());
                Assert.Equal(3, context.Schools.Count());
                Assert.Equal(6, context.EducationYears.Count());
                Assert.Equal(45, context.ClassGroups.Count());
                // Enrolments are counted through the class groups that own them.
                Assert.Equal(10, context.ClassGroups.SelectMany(cg => cg.Enrolments).Count());
                Assert.Equal(42, context.EducationCosts.Count());
                Assert.Equal(0, context.Payments.Count());

                User administrator = Assert.Single(context.Users.ToList());
                // The stored password is the GetHashString hash, so the test compares it with a
                // fresh hash of the expected text.
                Assert.Equal(Security.GetHashString("Password123"), administrator.Password);
                Assert.Equal(19, administrator.ApplicationModules.Count);
            }
            using (DatabaseContext context = OpenDatabase())
            {
                // After the forced re-run, the seeded rows are still present and not doubled.
                context.Database.Initialize(force: true);
                Assert.Equal(13, context.Students.Count());
                Assert.Equal(42, context.EducationCosts.Count());
                Assert.Equal(1, context.Users.Count());
            }

            // A deployment's own administrator password replaces the built-in one.
            UseNewDataDirectory();
            // The variable must be set before OpenDatabase so that the initializer reads it while
            // seeding the new folder. The finally block clears it so later tests get the built-in
            // password again.
            Environment.SetEnvironmentVariable("SPS_ADMINISTRATOR_PASSWORD", "Rahasia-Sekolah-2026");
            try
            {
                using (DatabaseContext context = OpenDatabase())
                {
                    Assert.Equal(Security.GetHashString("Rahasia-Sekolah-2026"), context.Users.Single().Password);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("SPS_ADMINISTRATOR_PASSWORD", null);
            }
        }

        [X64Fact]
        public void StudentKeepsEveryOptionalFeeHeChose()
        {
            UseNewDataDirectory();
            Database.SetInitializer(new DatabaseInitializer());
            using (DatabaseContext context = OpenDatabase())
            {
                Student student = context.Students.Single(s => s.Name == "Budi");
                EducationCost secondFee = context.EducationCosts.Single(ec => ec.CostType == CostTypeEnum.Optional && ec.ClassLevel.ClassLevelId == 11);
                // Adds Budi as a chooser of the optional fee for class level 11, on top of any
                // optional fee he already has.
                secondFee.OptionalEducationCostChoosers.Add(student);
                context.SaveChanges();
            }
            using (DatabaseContext context = OpenDatabase())
            {
                // Two fees name Budi: the one he had before and the one just added, so the earlier
                // choice survived the save.
                Assert.Equal(2, context.EducationCosts.Count(ec => ec.OptionalEducationCostChoosers.Any(s => s.Name == "Budi")));
                // This fee ends with two choosers, the one it already had plus Budi.
                Assert.Equal(2, context.EducationCosts.Single(ec => ec.CostType == CostTypeEnum.Optional && ec.ClassLevel.ClassLevelId == 11).OptionalEducationCostChoosers.Count);
            }
        }

        [X64Fact]
        public void TrialInitializerRebuildsTheDatabaseWithItsPaymentsOnEveryStart()
        {
            UseNewDataDirectory();
            Database.SetInitializer(new DatabaseTrialInitializer());
            using (DatabaseContext context = OpenDatabase())
            {
                Assert.Equal(8, context.Payments.Count());
                // Each class group is stored under the id it is listed with.
                Assert.Equal(new[] { "Kelas VII-A", "Kelas VII-B", "Kelas VII-C", "Kelas VIII--A" },
                    context.ClassGroups.Where(cg => cg.ClassGroupId >= 7 && cg.ClassGroupId <= 10).OrderBy(cg => cg.ClassGroupId).Select(cg => cg.ClassGroupName).ToArray());
                Assert.Equal("Kelas X-1", context.ClassGroups.Find(16).ClassGroupName);
                // Adi's payments hold four instalment lines totalling 2,000,000.
                var instalments = context.Payments.Where(p => p.Student.Name == "Adi").SelectMany(p => p.PaymentDetails).ToList();
                Assert.Equal(4, instalments.Count);
                Assert.Equal(2000000m, instalments.Sum(pd => pd.PaymentAmount));
                // Every line bills the cost less what was paid before it.
                Assert.All(context.Payments.SelectMany(p => p.PaymentDetails).ToList(),
                    pd => Assert.Equal(pd.CostAmount - pd.PreviousPaymentAmount, pd.BillAmount));

                // Adds a fourteenth student so that the next block can show whether a rebuild
                // discards it.
                context.Students.Add(new Student { Name = "Baru", IdentificationNumber = "14", NationalIdentificationNumber = "14", Address = "Jalan Kenanga", BiologicalMotherName = "Sari", BirthDate = new DateTime(2001, 1, 1), City = "Depok", District = "Beji", PlaceOfBirth = "Depok", Province = "Jawa Barat", IsActive = true });
                context.SaveChanges();
                Assert.Equal(14, context.Students.Count());
            }
            using (DatabaseContext context = OpenDatabase())
            {
                // Forcing the trial initializer brings the count back to 13 and the payments back
                // to 8, so the student added above is gone.
                context.Database.Initialize(force: true);
                Assert.Equal(13, context.Students.Count());
                Assert.Equal(8, context.Payments.Count());
            }
        }
    }
}
