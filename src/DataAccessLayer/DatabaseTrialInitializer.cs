/*
 * Seeds a freshly recreated Entity Framework database with trial data for a school administration
 * and fee-payment model. Seed builds entities in dependency order and saves after each batch:
 * application modules and an administrator user first, then educational levels, an institution,
 * schools, students and education years, then class groups with enrolments, education costs and
 * payments. Later batches find earlier rows in one of two ways: by querying the context by id,
 * which reads saved rows from the database, or by filtering in-memory lists whose keys SaveChanges
 * has filled in. Child records such as class levels, branches, enrolments and payment details are
 * added as part of their parent's object graph.
 */
using ClassLibrary.Entities.Helper;
using ClassLibrary.Entities.Models;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace ClassLibrary.Entities.DataAccessLayer
{
    /// <summary>
    /// Deriving from DropCreateDatabaseAlways makes Entity Framework drop and recreate the database
    /// every time this initializer runs, then call Seed on the empty schema. Seed therefore never
    /// checks for existing rows, and any data from an earlier run is lost.
    /// </summary>
    public class DatabaseTrialInitializer : DropCreateDatabaseAlways<DatabaseContext>
    {
        /// <summary>
        /// Runs as one fixed sequence of add-then-save batches. The order matters because most
        /// batches look up earlier rows through context queries. LINQ to Entities queries read the
        /// database and do not return entities that have only been added to the context. If a
        /// lookup is moved above the save it depends on, FirstOrDefault returns null and the
        /// reference is left unset.
        /// </summary>
        protected override void Seed(DatabaseContext context)
        {
            // The module list is built from the enum rather than written out by hand, so the
            // module table mirrors ModuleEnum on every recreate.
            var applicationModules = new List<ApplicationModule>();
            // Enum.GetValues yields one entry per declared member, so each ModuleEnum member
            // produces one ApplicationModule row. Adding a member to the enum adds a row the next
            // time the database is recreated.
            foreach (ModuleEnum module in Enum.GetValues(typeof(ModuleEnum)))
            {
                applicationModules.Add(new ApplicationModule
                {
                    Module = module
                });
            }

            // The modules are added and saved on their own, before the user. The administrator
            // below loads them back with context.ApplicationModules.ToList().
            applicationModules.ForEach(s => context.ApplicationModules.Add(s));
            // Without this save, the ToList query for the administrator would read an empty table
            // and the user would be linked to no modules.
            context.SaveChanges();

            // A single active administrator is created and linked to every module saved above. The
            // payments at the end of Seed take this user as PaymentOfficer by filtering this same
            // in-memory list on UserId 1.
            var users = new List<User>
            {
                new User
                {
                    // Only the hash from Security.GetHashString is stored. The plain value comes
                    // from the SPS_ADMINISTRATOR_PASSWORD environment variable, and the ??
                    // operator substitutes a built-in literal when that variable is unset or null.
                    Email = "admin@admin.com",
                    Tittle = @"IT",
                    Password = Security.GetHashString(Environment.GetEnvironmentVariable("SPS_ADMINISTRATOR_PASSWORD") ?? "Password123"),
                    Name = "Administrator",
                    MobileNumber = "081",
                    TelephoneExtentionNumber = "021",
                    WhatsAppNumber = "081",
                    UnitDivisionDepartment = "Pengembangan Sistem Informasi - PSI",
                    IsActive = true,
                    ApplicationModules = context.ApplicationModules.ToList()
                }
            };
            // The payments later compare UserId with 1 on this list instead of querying. If the
            // key is generated by the store, SaveChanges writes the new key back into the tracked
            // User, so the filter sees that value.
            users.ForEach(s => context.Users.Add(s));
            // This save must come before the payments. Otherwise UserId has not been set yet, and
            // the payment officer filter would match nothing and return null.
            context.SaveChanges();

            // Three educational levels are seeded, each with its class levels as a nested
            // collection. Adding a level adds its class levels in the same graph, so the class
            // levels need no separate Add.
            var educationalLevels = new List<EducationalLevel>(){
                new EducationalLevel{
                    // ClassLevelId runs from 1 to 12 across all three levels: 1 to 6 here, 7 to 9
                    // in the second level and 10 to 12 in the third. ClassLevelOrder restarts at 1
                    // inside each level. Later lookups select class levels and educational levels
                    // by these literal ids, so the stored keys must equal them.
                    // NumberOfSchoolYears matches the count of class levels in each entry (6, 3
                    // and 3).
                    EducationalLevelId = 1,
                    Name = "SD",
                    Detail = "Sekolah Dasar",
                    NumberOfSchoolYears = 6,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>(){
                        new ClassLevel{ ClassLevelId = 1, Name = "Kelas I",   Detail = "Kelas I",   ClassLevelOrder = 1 },
                        new ClassLevel{ ClassLevelId = 2, Name = "Kelas II",  Detail = "Kelas II",  ClassLevelOrder = 2 },
                        new ClassLevel{ ClassLevelId = 3, Name = "Kelas III", Detail = "Kelas III", ClassLevelOrder = 3 },
                        new ClassLevel{ ClassLevelId = 4, Name = "Kelas IV",  Detail = "Kelas IV",  ClassLevelOrder = 4 },
                        new ClassLevel{ ClassLevelId = 5, Name = "Kelas V",   Detail = "Kelas V",   ClassLevelOrder = 5 },
                        new ClassLevel{ ClassLevelId = 6, Name = "Kelas VI",  Detail = "Kelas VI",  ClassLevelOrder = 6 },
                    },
                },
                new EducationalLevel{
                    EducationalLevelId = 2,
                    Name = "SLTP",
                    Detail = "Sekolah Lanjutan Tingkat Pertama",
                    NumberOfSchoolYears = 3,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>(){
                        new ClassLevel{ ClassLevelId = 7, Name = "Kelas VII",   Detail = "Kelas VII",   ClassLevelOrder = 1 },
                        new ClassLevel{ ClassLevelId = 8, Name = "Kelas VIII",  Detail = "Kelas VIII",  ClassLevelOrder = 2 },
                        new ClassLevel{ ClassLevelId = 9, Name = "Kelas IX",    Detail = "Kelas IX",    ClassLevelOrder = 3 },

                    },
                },
                new EducationalLevel{
                    EducationalLevelId = 3,
                    Name = "SLTA",
                    Detail = "Sekolah Lanjutan Tingkat Atas",
                    NumberOfSchoolYears = 3,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>(){
                        new ClassLevel{ ClassLevelId = 10, Name = "Kelas X",    Detail = "Kelas X",     ClassLevelOrder = 1 },
                        new ClassLevel{ ClassLevelId = 11, Name = "Kelas XI",   Detail = "Kelas XI",    ClassLevelOrder = 2 },
                        new ClassLevel{ ClassLevelId = 12, Name = "Kelas XII",  Detail = "Kelas XII",   ClassLevelOrder = 3 },
                    },
                },
            };

            // Adding each level adds the class levels it holds, which gives 3 educational level
            // rows and 12 class level rows in one batch.
            educationalLevels.ForEach(s => context.EducationalLevels.Add(s));
            // The schools query EducationalLevels by id and every class group queries ClassLevels
            // by id. Both lookups depend on this save having written the rows.
            context.SaveChanges();

            // A single institution is seeded with two branches, both marked active and both
            // carrying the same location fields as the institution.
            var institutions = new List<Institution>()
            {
                new Institution
                {
                    // The branches are given only as a collection on the institution, so they are
                    // inserted through the institution's graph and linked to it without an
                    // explicit foreign key value.
                    InstitutionName = "Yayasan TORDALOR",
                    Address = "Jl. Kenanga No. 10",
                    City = "Depok",
                    District = "Beji timur",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranches = new List<InstitutionBranch>()
                    {
                        new InstitutionBranch
                        {
                            // The schools below take context.InstitutionBranches.FirstOrDefault()
                            // with no ordering. All three therefore share whichever branch row
                            // that query returns first, and the second branch gets no school.
                            InstitutionBranchName = "Yayasan TORDALOR Pusat",
                            Address = "Jl. Kenanga No. 10",
                            City = "Depok",
                            District = "Beji timur",
                            Province = "Jawa Barat",
                            Region = "Beji Timur",
                            IsActive = true,
                        },
                        new InstitutionBranch
                        {
                            InstitutionBranchName = "Yayasan TORDALOR Cabang Majalengka",
                            Address = "Jl. Kenanga No. 10",
                            City = "Depok",
                            District = "Beji timur",
                            Province = "Jawa Barat",
                            Region = "Beji Timur",
                            IsActive = true,
                        }
                    }
                }
            };

            // Adding the institution adds both branches with it.
            institutions.ForEach(s => context.Institutions.Add(s));
            // The save is required before the school lookups, which query InstitutionBranches from
            // the database.
            context.SaveChanges();


            // Three schools are created, one per educational level. SchoolId 1, 2 and 3 point to
            // educational levels 1, 2 and 3.
            var schools = new List<School>()
            {
                new School
                {
                    // The education years below select schools by these SchoolId values, so the
                    // stored keys must match them. The EducationalLevel lookup returns null if
                    // level 1 was not saved.
                    SchoolId = 1,
                    Name = "SD TORDALOR",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el=>el.EducationalLevelId == 1).FirstOrDefault(),
                    Address = "Jl. Kenanga No 12",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                },
                new School
                {
                    SchoolId = 2,
                    Name = "SMP TORDALOR",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el=>el.EducationalLevelId == 2).FirstOrDefault(),
                    Address = "Jl. Kenanga No 12",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                },
                new School
                {
                    SchoolId = 3,
                    Name = "SMA TORDALOR",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el=>el.EducationalLevelId == 3).FirstOrDefault(),
                    Address = "Jl. Kenanga No 12",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                }
            };

            // All three schools are inserted in one batch. They reference already-tracked levels
            // and a branch, so Entity Framework links to those rows rather than adding new ones.
            schools.ForEach(s => context.Schools.Add(s));
            // The education years query Schools by id, so the schools must be saved first.
            context.SaveChanges();



            // Thirteen active students are created with StudentId 1 to 13, and the two
            // identification strings mirror each id. Students 1 to 9 receive enrolments, optional
            // cost choices or payments below. Students 10 to 13 stay unattached.
            var students = new List<Student>()
            {
                new Student{ StudentId = 1, Name = "Budi",     IdentificationNumber = "01", NationalIdentificationNumber = "01",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 2, Name = "Ani",      IdentificationNumber = "02", NationalIdentificationNumber = "02",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Female, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 3, Name = "Doni",     IdentificationNumber = "03", NationalIdentificationNumber = "03",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 4, Name = "Dodi",     IdentificationNumber = "04", NationalIdentificationNumber = "04",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 5, Name = "Ahmad",    IdentificationNumber = "05", NationalIdentificationNumber = "05",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 6, Name = "Dini",     IdentificationNumber = "06", NationalIdentificationNumber = "06",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 7, Name = "Asep",     IdentificationNumber = "07", NationalIdentificationNumber = "07",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 8, Name = "Rendi",    IdentificationNumber = "08", NationalIdentificationNumber = "08",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 9, Name = "Adi",      IdentificationNumber = "09", NationalIdentificationNumber = "09",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 10, Name = "Zelan",   IdentificationNumber = "10", NationalIdentificationNumber = "10",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 11, Name = "Yusuf",   IdentificationNumber = "11", NationalIdentificationNumber = "11",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 12, Name = "Yanto",   IdentificationNumber = "12", NationalIdentificationNumber = "12",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},
                new Student{ StudentId = 13, Name = "Dudung",  IdentificationNumber = "13", NationalIdentificationNumber = "13",  Address = "Jalan Kenanga",BiologicalMotherName = "Santi", BirthDate = new DateTime(2000, 1, 1), City = "Depok", District = "Beji", Gender = GenderEnum.Male, PlaceOfBirth = "Depok",PostalCode="", Province="Jawa Barat", Region ="Beji Timur", IsActive=true},

            };
            // The payments later filter this in-memory list by StudentId, so they work with the
            // same tracked Student objects that are inserted here.
            students.ForEach(s => context.Students.Add(s));
            // Enrolments and optional cost choosers query Students by id. Those queries return
            // null or an empty list unless this save has run.
            context.SaveChanges();

            // Six education years are created, three per span and one per school. Ids 1 to 3 cover
            // the first span for schools 1 to 3, and ids 4 to 6 cover the next span for the same
            // schools. Each runs from MonthFrom of YearFrom to MonthTo of the following calendar
            // year.
            var educationYears = new List<EducationYear>()
            {
                new EducationYear
                {
                    // Class groups 1 to 6 use year 1 (school 1) and groups 7 to 15 use year 2
                    // (school 2). Everything from grade X onward uses year 3 (school 3). Years 4
                    // to 6 receive no class groups, enrolments or costs in this seed.
                    EducationYearId = 1,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s=>s.SchoolId == 1).FirstOrDefault()
                },
                new EducationYear
                {
                    EducationYearId = 2,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s=>s.SchoolId == 2).FirstOrDefault()
                },
                new EducationYear
                {
                    EducationYearId = 3,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s=>s.SchoolId == 3).FirstOrDefault()
                },
                new EducationYear
                {
                    EducationYearId = 4,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s=>s.SchoolId == 1).FirstOrDefault()
                },
                new EducationYear
                {
                    EducationYearId = 5,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s=>s.SchoolId == 2).FirstOrDefault()
                },
                new EducationYear
                {
                    EducationYearId = 6,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom=2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s=>s.SchoolId == 3).FirstOrDefault()
                },
            };
            // All six years reference schools already saved and tracked, so only the EducationYear
            // rows are inserted.
            educationYears.ForEach(s => context.EducationYears.Add(s));
            // This save makes the years visible to the class-group queries and to the lookup of
            // year 3 further down.
            context.SaveChanges();
            // The first batch holds six class groups for levels 1 to 6, all in education year 1.
            // Each gets an empty Enrolments list and no students.
            var classGroups = new List<ClassGroup>()
            {
                new ClassGroup{ClassGroupId = 1, 
                                ClassGroupName = "Kelas I",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 1).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 2, 
                                ClassGroupName = "Kelas II",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 2).FirstOrDefault(),  
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 3, 
                                ClassGroupName = "Kelas III",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 3).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 4, 
                                ClassGroupName = "Kelas IV",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 4).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 5, 
                                ClassGroupName = "Kelas V",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 5).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 6, 
                                ClassGroupName = "Kelas VI",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 6).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 1).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
            };
            // The variable classGroups is reused for every batch, so each batch is added and saved
            // before the list is replaced.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // The next batch only queries ClassLevels and EducationYears, which are already saved.
            // Saving here keeps each batch a separate unit in the database.
            context.SaveChanges();

            // Groups 7 to 15 form three sections for each of class levels 7, 8 and 9, all in
            // education year 2. None has enrolments.
            classGroups = new List<ClassGroup>()
            {
                new ClassGroup{ClassGroupId = 7, 
                                ClassGroupName = "Kelas VII-A",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 7).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 8, 
                                ClassGroupName = "Kelas VII-B",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 7).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 9, 
                                ClassGroupName = "Kelas VII-C",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 7).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 10, 
                                ClassGroupName = "Kelas VIII--A",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 8).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 11, 
                                ClassGroupName = "Kelas VIII-B",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 8).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 12, 
                                ClassGroupName = "Kelas VIII-C",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 8).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 13, 
                                ClassGroupName = "Kelas IX-A",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 9).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 14, 
                                ClassGroupName = "Kelas IX-B",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 9).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},
                new ClassGroup{ClassGroupId = 15, 
                                ClassGroupName = "Kelas IX-C",
                                ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 9).FirstOrDefault(), 
                                EducationYear =  context.EducationYears.Where(el=>el.EducationYearId == 2).FirstOrDefault(),
                                    Enrolments = new List<Enrollment>()},

            };
            // Adding these nine groups inserts them with their empty enrolment lists.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // After this save, groups 1 to 15 exist.
            context.SaveChanges();

            // Education year 3 belongs to school 3. Every grade X to XII group, enrolment and
            // education cost below hangs on this single instance. If the query found no row,
            // educationYear would be null and the first read of educationYear.MonthFrom would
            // throw a NullReferenceException.
            var educationYear = context.EducationYears.Where(el => el.EducationYearId == 3).FirstOrDefault();
            // Groups 16 to 25 are ten sections of class level 10. Only groups 16, 17 and 19
            // receive enrolments.
            classGroups = new List<ClassGroup>()
            {
                new ClassGroup{ClassGroupId = 16,
                    ClassGroupName = "Kelas X-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                        new Enrollment(){
                            // The enrolment ends where it starts: EffectiveMonthTo and
                            // EffectiveYearTo are MonthFrom and YearFrom, so it covers only the
                            // first month of the year. Student 1 enrols again in group 19 from the
                            // following month, and the two periods meet without overlapping.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthFrom,
                            EffectiveYearTo = educationYear.YearFrom,
                            Student = context.Students.Where(s=>s.StudentId == 1).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 17,
                    ClassGroupName = "Kelas X-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                        new Enrollment(){
                            // Student 2's enrolment copies the full span of education year 3 into
                            // its effective period, so it lasts the whole year in group 17.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 2).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 18,
                    ClassGroupName = "Kelas X-3",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 19,
                    ClassGroupName = "Kelas X-4",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                        new Enrollment(){
                                // The start month is computed as the integer after MonthFrom and
                                // cast back to MonthEnum. If MonthFrom's value is 3, the result is
                                // value 4. The sum does not wrap: a value of 12 would give 13, and
                                // EffectiveYearFrom would stay at YearFrom.
                                EffectiveMonthFrom = (MonthEnum)( (int)educationYear.MonthFrom + 1),
                                EffectiveYearFrom = educationYear.YearFrom,
                                EffectiveMonthTo = educationYear.MonthTo,
                                EffectiveYearTo = educationYear.YearTo,
                                Student = context.Students.Where(s=>s.StudentId == 1).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 20,
                    ClassGroupName = "Kelas X-5",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 21,
                    ClassGroupName = "Kelas X-6",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 22,
                    ClassGroupName = "Kelas X-7",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 23,
                    ClassGroupName = "Kelas X-8",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 24,
                    ClassGroupName = "Kelas X-9",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 25,
                    ClassGroupName = "Kelas X-10",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
            };
            // Grade X groups 16 to 25 are saved before grade XI, keeping each batch's lookups
            // independent of unsaved entities.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // After this save, the grade X groups and the enrolments for students 1 and 2 are
            // stored.
            context.SaveChanges();

            // Groups 26 to 35 are ten sections of class level 11, named IPA-1 to IPA-4, IPS-1 to
            // IPS-4, BHS-1 and BHS-2 as they stand. Only groups 26 and 27 receive enrolments.
            classGroups = new List<ClassGroup>()
            {
                new ClassGroup{ClassGroupId = 26,
                    ClassGroupName = "Kelas XI-IPA-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                        new Enrollment(){
                            // Student 3 is enrolled in group 26 for the whole of education year 3.
                            // The period fields are copied from the year rather than written as
                            // literals.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 3).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 27,
                    ClassGroupName = "Kelas XI-IPA-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                         new Enrollment(){
                            // Student 4 is enrolled in group 27 for the full year. The same
                            // student is also the only chooser of the grade XI optional cost
                            // below.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 4).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 28,
                    ClassGroupName = "Kelas XI-IPA-3",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 29,
                    ClassGroupName = "Kelas XI-IPA-4",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 30,
                    ClassGroupName = "Kelas XI-IPS-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 31,
                    ClassGroupName = "Kelas XI-IPS-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 32,
                    ClassGroupName = "Kelas XI-IPS-3",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 33,
                    ClassGroupName = "Kelas XI-IPS-4",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 34,
                    ClassGroupName = "Kelas XI-BHS-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 35,
                    ClassGroupName = "Kelas XI-BHS-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },

            };
            // Each enrolment is added through its group's Enrolments collection, which links it to
            // that group. The Student reference points to an already-saved row.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // After this save, the grade XI groups and the enrolments for students 3 and 4 are
            // stored.
            context.SaveChanges();

            // Groups 36 to 45 are ten sections of class level 12 in education year 3, with the
            // same section naming as grade XI. Only groups 36 and 37 carry enrolments.
            classGroups = new List<ClassGroup>()
            {
                new ClassGroup{ClassGroupId = 36,
                    ClassGroupName = "Kelas XII-IPA-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                        new Enrollment(){
                            // Students 5 and 6 share group 36, and students 7 to 9 share group 37.
                            // All of them are in grade XII for the full year, and the payments
                            // below refer to them.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 5).FirstOrDefault()
                        },
                        new Enrollment(){
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 6).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 37,
                    ClassGroupName = "Kelas XII-IPA-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>(){
                         new Enrollment(){
                            // As in every enrolment here, only the period and Student are set
                            // explicitly. The link to group 37 comes from the enrolment's place in
                            // this group's Enrolments collection.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 7).FirstOrDefault()
                        },
                        new Enrollment(){
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 8).FirstOrDefault()
                        },
                        new Enrollment(){
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=>s.StudentId == 9).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup{ClassGroupId = 38,
                    ClassGroupName = "Kelas XII-IPA-3",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 39,
                    ClassGroupName = "Kelas XII-IPA-4",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 40,
                    ClassGroupName = "Kelas XII-IPS-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 41,
                    ClassGroupName = "Kelas XII-IPS-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 42,
                    ClassGroupName = "Kelas XII-IPS-3",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 43,
                    ClassGroupName = "Kelas XII-IPS-4",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 44,
                    ClassGroupName = "Kelas XII-BHS-1",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup{ClassGroupId = 45,
                    ClassGroupName = "Kelas XII-BHS-2",
                    ClassLevel = context.ClassLevels.Where(cl=>cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },

            };
            // This batch inserts the grade XII groups and the five enrolments for students 5 to 9.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // After this save, all 45 class groups exist. Enrolments are stored only for students
            // 1 to 9.
            context.SaveChanges();



            // Education costs for class levels 10, 11 and 12 are all collected in one list and
            // saved as one batch. The payments later search this in-memory list rather than the
            // database, so they reference the same tracked EducationCost objects.
            var educationCosts = new List<EducationCost>();
            //Biaya kelas X
            //SPP
            foreach (MonthYear monthYear in educationYear.MonthYears)
            {
                // One mandatory SPP cost of 150,000 is added for each entry of
                // educationYear.MonthYears. Its name is built from the entry's MonthYearName, and
                // it is due on day 15 of that entry's month and year. The cast treats the month
                // enum's integer value as the calendar month, which DateTime requires to be 1 to
                // 12. The one-off costs that follow fall due on day 15 of the year's last month,
                // MonthTo of YearTo.
                educationCosts.Add(new EducationCost()
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    Cost = new decimal(150000),
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            //Biaya Masuk
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                Cost = new decimal(8000000),
                CostName = "Biaya Masuk",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            //Antar Jemput Opsi
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                Cost = new decimal(1000000),
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 1).ToList()
            });



            //Biaya kelas XI
            //SPP
            foreach (MonthYear monthYear in educationYear.MonthYears)
            {
                // Grade XI uses the same per-month pattern at 200,000 per entry, plus a mandatory
                // 5,000,000 "Registrasi Ulang" cost. Its optional transport cost of 2,000,000 is
                // chosen only by student 4, through a one-element list queried from Students.
                educationCosts.Add(new EducationCost()
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    Cost = new decimal(200000),
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            //Registrasi Ulang
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                Cost = new decimal(5000000),
                CostName = "Registrasi Ulang",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            //Antar Jemput Opsi
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                Cost = new decimal(2000000),
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 4).ToList()
            });


            //Biaya kelas XII
            //SPP
            foreach (MonthYear monthYear in educationYear.MonthYears)
            {
                // Grade XII charges 250,000 per month entry, a mandatory "Registrasi Ulang" cost
                // of 2,000,000 that every payment below settles, and an optional transport cost of
                // 2,500,000. The chooser query takes students 5 and 6 through an OR filter.
                // Optional costs carry OptionalEducationCostChoosers, while mandatory ones leave
                // it unset.
                educationCosts.Add(new EducationCost()
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    Cost = new decimal(250000),
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            //Registrasi Ulang
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                Cost = new decimal(2000000),
                CostName = "Registrasi Ulang",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            //Antar Jemput Opsi
            educationCosts.Add(new EducationCost()
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                Cost = new decimal(2500000),
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 5 || s.StudentId == 6).ToList()
            });


            // All costs are added together. Their ClassLevel, EducationYear and chooser Student
            // references point to tracked rows, so only the cost rows and the chooser links are
            // inserted.
            educationCosts.ForEach(s => context.EducationCosts.Add(s));
            // The payments that follow search the in-memory educationCosts list, not the database.
            // This save is still needed so that the costs exist as rows before payment details
            // reference them.
            context.SaveChanges();


            // Each payment has one detail against the grade XII "Registrasi Ulang" cost. Within a
            // detail, BillAmount equals CostAmount minus PreviousPaymentAmount, and
            // PreviousPaymentAmount is the sum of the same student's earlier PaymentAmount values
            // for that cost. MoneyReceivedAmount equals the single detail's PaymentAmount.
            var payments = new List<Payment>();

            // Student 6 pays the first of two instalments: cost 2,000,000, nothing paid before,
            // bill 2,000,000, payment 1,000,000. That leaves 1,000,000 outstanding.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 3, 4),
                MoneyReceivedAmount = new decimal(1000000),
                PaymentOfficer = users.Where(u=>u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s=>s.StudentId == 6).FirstOrDefault(),
                PaymentDetails=new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // The filter checks both the cost name and the level, because grade XI has
                        // a cost with the same name. ClassLevel.ClassLevelId is read from the
                        // tracked ClassLevel object set above.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(2000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(1000000),
                        PreviousPaymentAmount = new decimal(0)
                               
                    }
                }
            });
            // Student 6 pays the second instalment. Previous 1,000,000 gives a bill of 2,000,000 −
            // 1,000,000 = 1,000,000, and paying 1,000,000 settles the cost.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 4, 4),
                MoneyReceivedAmount = new decimal(1000000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 6).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // This is the same cost object as in the first instalment, so both details
                        // reference one EducationCost row.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(1000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(1000000),
                        PreviousPaymentAmount = new decimal(1000000)

                    }
                }
            });
            // Student 7 pays the whole 2,000,000 in a single payment, with no earlier payment and
            // a bill equal to the full cost.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 4, 4),
                MoneyReceivedAmount = new decimal(2000000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 7).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // The lookup yields the single grade XII "Registrasi Ulang" cost.
                        // FirstOrDefault would return null if that name or level changed above.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(2000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(2000000),
                        PreviousPaymentAmount = new decimal(0)

                    }
                }
            });
            // Student 8 also settles the full 2,000,000 in one payment, mirroring student 7.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 4, 4),
                MoneyReceivedAmount = new decimal(2000000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 8).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // Bill and cost are equal here because PreviousPaymentAmount is 0.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(2000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(2000000),
                        PreviousPaymentAmount = new decimal(0)

                    }
                }
            });
            // Student 9 begins four equal instalments of 500,000. The first has previous 0 and
            // bill 2,000,000, leaving 1,500,000.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 5, 4),
                MoneyReceivedAmount = new decimal(500000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 9).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // The four instalments for student 9 share this cost. Their bill falls by
                        // 500,000 each time: 2,000,000, 1,500,000, 1,000,000 and 500,000.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(2000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(500000),
                        PreviousPaymentAmount = new decimal(0)

                    }
                }
            });
            // This is student 9's second instalment. Previous 500,000 gives a bill of 1,500,000,
            // and paying 500,000 leaves 1,000,000.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 6, 4),
                MoneyReceivedAmount = new decimal(500000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 9).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // The cost lookup is repeated for every payment. Each repetition returns
                        // the same tracked object from the list.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(1500000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(500000),
                        PreviousPaymentAmount = new decimal(500000)

                    }
                }
            });
            // This is student 9's third instalment. Previous 1,000,000 gives a bill of 1,000,000,
            // and paying 500,000 leaves 500,000.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 7, 4),
                MoneyReceivedAmount = new decimal(500000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 9).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // PreviousPaymentAmount 1,000,000 is the sum of the first two 500,000
                        // instalments.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(1000000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(500000),
                        PreviousPaymentAmount = new decimal(1000000)

                    }
                }
            });
            // This is student 9's last instalment. Previous 1,500,000 gives a bill of 500,000, and
            // paying 500,000 brings the total paid to the full 2,000,000.
            payments.Add(new Payment
            {
                PaymentDate = new DateTime(2020, 8, 4),
                MoneyReceivedAmount = new decimal(500000),
                PaymentOfficer = users.Where(u => u.UserId == 1).FirstOrDefault(),
                Notes = "-",
                Student = students.Where(s => s.StudentId == 9).FirstOrDefault(),
                PaymentDetails = new List<PaymentDetail>()
                {
                    new PaymentDetail()
                    {
                        // After this detail, the cumulative amount paid, 1,500,000 + 500,000,
                        // equals CostAmount.
                        EducationCost = educationCosts.Where(ec=>ec.CostName == "Registrasi Ulang" && ec.ClassLevel.ClassLevelId == 12).FirstOrDefault(),
                        BillAmount = new decimal(500000),
                        CostAmount = new decimal(2000000),
                        PaymentAmount = new decimal(500000),
                        PreviousPaymentAmount = new decimal(1500000)

                    }
                }
            });

            // DbSet.Add marks each payment and any of its details not already tracked as Added.
            // The officer, students and costs are already tracked from earlier batches, so they
            // are linked rather than inserted again.
            payments.ForEach(s => context.Payments.Add(s));
            // This final save writes the eight payments and their details. After it, Seed returns
            // and the recreated database holds the full trial data set.
            context.SaveChanges();
        }
    }
}
