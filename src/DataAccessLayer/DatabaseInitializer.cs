/*
 * Fills a newly created database with a demo data set for a school administration system. Seed
 * adds each group of entities and calls SaveChanges before the next group, in this order: modules,
 * the administrator user, educational levels with their class levels, an institution with
 * branches, schools, students, education years, class groups with enrollments, and education
 * costs. Later groups find earlier rows by querying the context with hard-coded ids, so the ids
 * assigned here and the order of the batches must stay in step. The 2020–2021 year of school 3
 * holds all the enrollments and costs.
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
    /// Entity Framework runs this initializer's Seed only when it has just created the database; an
    /// existing database is left alone and is not seeded again, so changes here reach only fresh
    /// databases.
    /// </summary>
    public class DatabaseInitializer : CreateDatabaseIfNotExists<DatabaseContext>
    {
        /// <summary>
        /// Every batch below is saved before the next batch is built. A LINQ query on a DbSet goes
        /// to the database and does not return entities that were added but not yet saved. Because
        /// of this, a lookup such as EducationalLevels.Where(...).FirstOrDefault() only finds rows
        /// that an earlier SaveChanges has written. If two batches are merged without a save
        /// between them, those lookups return null.
        /// </summary>
        protected override void Seed(DatabaseContext context)
        {
            // Application Module
            var applicationModules = new List<ApplicationModule>();
            // Enum.GetValues returns the members of ModuleEnum ordered by their underlying value.
            // Each value becomes one ApplicationModule row, so adding a member to the enum adds a
            // module row to every new database.
            foreach (ModuleEnum module in Enum.GetValues(typeof(ModuleEnum)))
            {
                // Only Module is set here; any key is left for the database or the model
                // configuration to assign.
                applicationModules.Add(new ApplicationModule
                {
                    Module = module
                });
            }
            // Add only marks each module as Added in the context; nothing reaches the database
            // until the next line.
            applicationModules.ForEach(s => context.ApplicationModules.Add(s));
            // This save must happen before the user is built. The user's ApplicationModules comes
            // from a database query, which sees only the modules saved here.
            context.SaveChanges();


            // User
            var users = new List<User>
            {
                new User
                {
                    // Security.GetHashString hashes the password before it is stored. The login
                    // path must apply the same hashing before comparing. The SPS_ADMINISTRATOR_PASSWORD
                    // setting replaces the built-in password.
                    Email = "admin@admin.com",
                    Tittle = "IT",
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
            // The administrator's ApplicationModules list was loaded from the rows saved above, so
            // with every ModuleEnum value seeded, this user is linked to all modules.
            users.ForEach(s => context.Users.Add(s));
            // The user is saved in a batch of its own. No later step in Seed looks up users.
            context.SaveChanges();

            // EducationalLevel
            var educationalLevels = new List<EducationalLevel>
            {
                new EducationalLevel
                {
                    // Later school lookups filter on EducationalLevelId 1, 2 and 3. They find
                    // these rows only if the stored keys end up equal to these values. ClassLevels
                    // are nested in each level, so Add on the level also inserts its class levels
                    // as one object graph.
                    EducationalLevelId = 1,
                    Name = "SD",
                    Detail = "Sekolah Dasar",
                    NumberOfSchoolYears = 6,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>
                    {
                        new ClassLevel
                        {
                            // ClassLevelId runs from 1 to 12 across all three educational levels,
                            // while ClassLevelOrder restarts at 1 inside each level. Class-group
                            // and cost lookups below use ClassLevelId, never the order.
                            ClassLevelId = 1,
                            Name = "Kelas I",
                            Detail = "Kelas I",
                            ClassLevelOrder = 1
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 2,
                            Name = "Kelas II",
                            Detail = "Kelas II",
                            ClassLevelOrder = 2
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 3,
                            Name = "Kelas III",
                            Detail = "Kelas III",
                            ClassLevelOrder = 3
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 4,
                            Name = "Kelas IV",
                            Detail = "Kelas IV",
                            ClassLevelOrder = 4
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 5,
                            Name = "Kelas V",
                            Detail = "Kelas V",
                            ClassLevelOrder = 5
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 6,
                            Name = "Kelas VI",
                            Detail = "Kelas VI",
                            ClassLevelOrder = 6
                        }
                    }
                },
                new EducationalLevel
                {
                    EducationalLevelId = 2,
                    Name = "SLTP",
                    Detail = "Sekolah Lanjutan Tingkat Pertama",
                    NumberOfSchoolYears = 3,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>
                    {
                        new ClassLevel
                        {
                            // Ids continue from the primary level, so 7, 8 and 9 here have
                            // ClassLevelOrder 1, 2 and 3. NumberOfSchoolYears is 3, which matches
                            // the three class levels listed.
                            ClassLevelId = 7,
                            Name = "Kelas VII",
                            Detail = "Kelas VII",
                            ClassLevelOrder = 1
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 8,
                            Name = "Kelas VIII",
                            Detail = "Kelas VIII",
                            ClassLevelOrder = 2
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 9,
                            Name = "Kelas IX",
                            Detail = "Kelas IX",
                            ClassLevelOrder = 3
                        }
                    }
                },
                new EducationalLevel
                {
                    EducationalLevelId = 3,
                    Name = "SLTA",
                    Detail = "Sekolah Lanjutan Tingkat Atas",
                    NumberOfSchoolYears = 3,
                    NumberOfSemestersPerSchoolYear = 2,
                    IsActive = true,
                    ClassLevels = new List<ClassLevel>
                    {
                        new ClassLevel
                        {
                            // Class levels 10, 11 and 12 belong to educational level 3. These are
                            // the ids that the class X, XI and XII groups and all the education
                            // costs below refer to.
                            ClassLevelId = 10,
                            Name = "Kelas X",
                            Detail = "Kelas X",
                            ClassLevelOrder = 1
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 11,
                            Name = "Kelas XI",
                            Detail = "Kelas XI",
                            ClassLevelOrder = 2
                        },
                        new ClassLevel
                        {
                            ClassLevelId = 12,
                            Name = "Kelas XII",
                            Detail = "Kelas XII",
                            ClassLevelOrder = 3
                        }
                    }
                }
            };
            // Adding the three levels also adds their twelve nested ClassLevel entities, because
            // Add follows the navigation collection.
            educationalLevels.ForEach(s => context.EducationalLevels.Add(s));
            // The class levels must be in the database before class groups and costs query
            // ClassLevels by id.
            context.SaveChanges();


            // Institutions
            var institutions = new List<Institution>
            {
                new Institution
                {
                    // One institution is seeded. Its branches are nested under
                    // InstitutionBranches, so they are inserted with it and linked to it by the
                    // relationship rather than by an id set here.
                    InstitutionName = "Yayasan Bina Ilmu",
                    Address = "Jl. Contoh No. 1",
                    City = "Depok",
                    District = "Beji timur",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranches = new List<InstitutionBranch>
                    {
                        new InstitutionBranch
                        {
                            // Both branches repeat the parent institution's address fields word
                            // for word. No key is given, so the database assigns branch
                            // identities.
                            InstitutionBranchName = "Yayasan Bina Ilmu Pusat",
                            Address  = "Jl. Contoh No. 1",
                            City  = "Depok",
                            District  = "Beji timur",
                            Province  = "Jawa Barat",
                            Region  = "Beji Timur",
                            IsActive = true
                        },
                        new InstitutionBranch
                        {
                            InstitutionBranchName = "Yayasan Bina Ilmu Cabang Majalengka",
                            Address  = "Jl. Contoh No. 1",
                            City  = "Depok",
                            District  = "Beji timur",
                            Province  = "Jawa Barat",
                            Region  = "Beji Timur",
                            IsActive = true
                        }
                    }
                }
            };
            // Add on the institution carries both nested branches into the context with it.
            institutions.ForEach(s => context.Institutions.Add(s));
            // The branches must be saved here, because each school below takes its branch from a
            // database query on InstitutionBranches.
            context.SaveChanges();


            // Schools
            var schools = new List<School>()
            {
                new School()
                {
                    // SchoolId 1 to 3 pairs each school with educational level 1 to 3 through a
                    // lookup. FirstOrDefault gives null if no level with that id exists, and the
                    // school is then saved with no level. All three schools take
                    // InstitutionBranches.FirstOrDefault(), which has no ordering, so they share
                    // whichever branch the database returns first.
                    SchoolId = 1,
                    Name = "SD Bina Ilmu",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el => el.EducationalLevelId == 1).FirstOrDefault(),
                    Address = "Jl. Contoh No 2",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                },
                new School()
                {
                    SchoolId = 2,
                    Name = "SMP Bina Ilmu",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el => el.EducationalLevelId == 2).FirstOrDefault(),
                    Address = "Jl. Contoh No 2",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                },
                new School()
                {
                    SchoolId = 3,
                    Name = "SMA Bina Ilmu",
                    IsActive = true,
                    EducationalLevel = context.EducationalLevels.Where(el => el.EducationalLevelId == 3).FirstOrDefault(),
                    Address = "Jl. Contoh No 2",
                    City = "Depok",
                    District = "Beji",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    InstitutionBranch = context.InstitutionBranches.FirstOrDefault()
                }
            };
            // Each school is added with references to entities that are already tracked. Entity
            // Framework records these as relationships and does not insert the level or the branch
            // again.
            schools.ForEach(s => context.Schools.Add(s));
            // Education years look schools up by SchoolId, so the schools must be saved first.
            context.SaveChanges();

            // Students
            var students = new List<Student>()
            {
                new Student()
                {
                    // Thirteen students get StudentIds 1 to 13. Enrollments and optional-cost
                    // choosers below look up ids 1 to 9. Students 10 to 13 are never enrolled and
                    // choose no cost. PostalCode is set to an empty string, not left null.
                    StudentId = 1,
                    Name = "Budi",
                    IdentificationNumber = "01",
                    NationalIdentificationNumber = "01",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 2,
                    Name = "Ani",
                    IdentificationNumber = "02",
                    NationalIdentificationNumber = "02",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Female,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 3,
                    Name = "Doni",
                    IdentificationNumber = "03",
                    NationalIdentificationNumber = "03",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 4,
                    Name = "Dodi",
                    IdentificationNumber = "04",
                    NationalIdentificationNumber = "04",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 5,
                    Name = "Ahmad",
                    IdentificationNumber = "05",
                    NationalIdentificationNumber = "05",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 6,
                    Name = "Dini",
                    IdentificationNumber = "06",
                    NationalIdentificationNumber = "06",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 7,
                    Name = "Asep",
                    IdentificationNumber = "07",
                    NationalIdentificationNumber = "07",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 8,
                    Name = "Rendi",
                    IdentificationNumber = "08",
                    NationalIdentificationNumber = "08",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 9,
                    Name = "Adi",
                    IdentificationNumber = "09",
                    NationalIdentificationNumber = "09",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 10,
                    Name = "Zelan",
                    IdentificationNumber = "10",
                    NationalIdentificationNumber = "10",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 11,
                    Name = "Yusuf",
                    IdentificationNumber = "11",
                    NationalIdentificationNumber = "11",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 12,
                    Name = "Yanto",
                    IdentificationNumber = "12",
                    NationalIdentificationNumber = "12",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                },
                new Student()
                {
                    StudentId = 13,
                    Name = "Dudung",
                    IdentificationNumber = "13",
                    NationalIdentificationNumber = "13",
                    Address = "Jalan Contoh",
                    BiologicalMotherName = "Santi",
                    BirthDate = new DateTime(2000, 1, 1),
                    City = "Depok",
                    District = "Beji",
                    Gender = GenderEnum.Male,
                    PlaceOfBirth = "Depok",
                    PostalCode = "",
                    Province = "Jawa Barat",
                    Region = "Beji Timur",
                    IsActive = true
                }
            };
            // The students have no navigation data of their own here; they are linked to classes
            // only through the Enrollment entities created later.
            students.ForEach(s => context.Students.Add(s));
            // Enrollment and chooser lookups query Students by id, so this save has to come before
            // the class groups are built.
            context.SaveChanges();

            // EducationYear
            var educationYears = new List<EducationYear>()
            {
                new EducationYear()
                {
                    // Ids 1 to 3 are the March 2020 to February 2021 year for schools 1, 2 and 3.
                    // Ids 4 to 6 repeat the same schools for March 2021 to February 2022. Only ids
                    // 1, 2 and 3 are used below; years 4 to 6 get no class groups or costs.
                    EducationYearId = 1,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s => s.SchoolId == 1).FirstOrDefault()
                },
                new EducationYear()
                {
                    EducationYearId = 2,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s => s.SchoolId == 2).FirstOrDefault()
                },
                new EducationYear()
                {
                    EducationYearId = 3,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2020,
                    MonthTo = MonthEnum.February,
                    YearTo = 2021,
                    School = context.Schools.Where(s => s.SchoolId == 3).FirstOrDefault()
                },
                new EducationYear()
                {
                    EducationYearId = 4,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s => s.SchoolId == 1).FirstOrDefault()
                },
                new EducationYear()
                {
                    EducationYearId = 5,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s => s.SchoolId == 2).FirstOrDefault()
                },
                new EducationYear()
                {
                    EducationYearId = 6,
                    IsActive = true,
                    MonthFrom = MonthEnum.March,
                    YearFrom = 2021,
                    MonthTo = MonthEnum.February,
                    YearTo = 2022,
                    School = context.Schools.Where(s => s.SchoolId == 3).FirstOrDefault()
                }
            };
            // Each year refers to a school loaded by the query in its initializer. A missing
            // school gives a null School, not an exception.
            educationYears.ForEach(s => context.EducationYears.Add(s));
            // Class groups look up EducationYears by id, so the years are saved before them.
            context.SaveChanges();

            // Class Group
            var classGroups = new List<ClassGroup>()
            {
                new ClassGroup()
                {
                    // This first batch puts one group on each primary class level, 1 to 6, all in
                    // education year 1, which is school 1's 2020–2021 year. Enrolments starts as
                    // an empty list, so these groups have no students.
                    ClassGroupId = 1,
                    ClassGroupName = "Kelas I",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 1).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 2,
                    ClassGroupName = "Kelas II",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 2).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 3,
                    ClassGroupName = "Kelas III",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 3).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 4,
                    ClassGroupName = "Kelas IV",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 4).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 5,
                    ClassGroupName = "Kelas V",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 5).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 6,
                    ClassGroupName = "Kelas VI",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 6).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 1).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                }
            };
            // Each group carries references to a tracked ClassLevel and EducationYear. Add links
            // them without inserting those entities again.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // The primary groups are saved before the list variable is reused for the next batch.
            context.SaveChanges();

            // The classGroups variable is replaced with a new list. The groups from the previous
            // list are already saved, so reassigning the variable does not affect them.
            classGroups = new List<ClassGroup>
            {
                new ClassGroup()
                {
                    // This batch gives three groups to each lower-secondary class level (7, 8 and
                    // 9), all in education year 2 for school 2. All nine groups start with no
                    // enrollments.
                    ClassGroupId = 7,
                    ClassGroupName = "Kelas VII-A",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 7).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 8,
                    ClassGroupName = "Kelas VII-B",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 7).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 9,
                    ClassGroupName = "Kelas VII-C",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 7).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 10,
                    ClassGroupName = "Kelas VIII--A",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 8).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 11,
                    ClassGroupName = "Kelas VIII-B",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 8).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 12,
                    ClassGroupName = "Kelas VIII-C",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 8).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 13,
                    ClassGroupName = "Kelas IX-A",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 9).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 14,
                    ClassGroupName = "Kelas IX-B",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 9).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 15,
                    ClassGroupName = "Kelas IX-C",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 9).FirstOrDefault(),
                    EducationYear = context.EducationYears.Where(el => el.EducationYearId == 2).FirstOrDefault(),
                    Enrolments = new List<Enrollment>()
                }
            };
            // Only the nine lower-secondary groups are in this list, so only they are added here.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // Saved before the upper-secondary year is loaded, so the context holds all earlier
            // groups.
            context.SaveChanges();

            // Year 3 (school 3, March 2020 to February 2021) is loaded once and reused for every
            // class X, XI and XII group and every education cost below. If the query finds
            // nothing, educationYear is null, and the first read of educationYear.MonthFrom in an
            // Enrollment initializer throws NullReferenceException.
            var educationYear = context.EducationYears.Where(el => el.EducationYearId == 3).FirstOrDefault();
            // This batch holds ten class-X groups, all on ClassLevelId 10 and all pointing at the
            // same tracked educationYear instance.
            classGroups = new List<ClassGroup>
            {
                new ClassGroup()
                {
                    // The Enrollment is nested in the group's Enrolments, so adding the group also
                    // inserts the enrollment and links it to this group and to student 1.
                    ClassGroupId = 16,
                    ClassGroupName = "Kelas X-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // For student 1 the end of the enrollment is set to the year's
                            // starting month and year, not its end. With MonthFrom March and
                            // YearFrom 2020, the span is March 2020 to March 2020, a single month.
                            // Group 19 below continues the same student from the following month.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthFrom,
                            EffectiveYearTo = educationYear.YearFrom,
                            Student = context.Students.Where(s=> s.StudentId == 1).FirstOrDefault()
                        }
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 17,
                    ClassGroupName = "Kelas X-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // Student 2 is enrolled for the whole year: MonthFrom/YearFrom to
                            // MonthTo/YearTo, which is March 2020 to February 2021 for year 3.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 2).FirstOrDefault()
                        }
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 18,
                    ClassGroupName = "Kelas X-3",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 19,
                    ClassGroupName = "Kelas X-4",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // The start month is built by adding one to MonthFrom's underlying
                            // value and casting back, with no wrap-around, so MonthFrom must not
                            // be the last MonthEnum member. For March 2020 the result is the
                            // member after March, so student 1 is in group 19 from the month after
                            // their single March in group 16 until February 2021.
                            EffectiveMonthFrom = (MonthEnum)((int)educationYear.MonthFrom +1),
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 1).FirstOrDefault()
                        },
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 20,
                    ClassGroupName = "Kelas X-5",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 21,
                    ClassGroupName = "Kelas X-6",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 22,
                    ClassGroupName = "Kelas X-7",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                 new ClassGroup()
                {
                    ClassGroupId = 23,
                    ClassGroupName = "Kelas X-8",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                 new ClassGroup()
                {
                    ClassGroupId = 24,
                    ClassGroupName = "Kelas X-9",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 25,
                    ClassGroupName = "Kelas X-10",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                }
            };
            // All ten class-X groups are added, along with the three nested enrollments in groups
            // 16, 17 and 19.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // The class-X groups and their enrollments are written in this single save.
            context.SaveChanges();

            // The XI batch has ten groups on ClassLevelId 10's successor, 11: four IPA groups,
            // four IPS groups and two BHS groups, all in education year 3.
            classGroups = new List<ClassGroup>
            {
                 new ClassGroup()
                {
                    // Student 3 is the only student enrolled in this group.
                    ClassGroupId = 26,
                    ClassGroupName = "Kelas XI-IPA-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // A full-year enrollment copies both ends of educationYear, giving
                            // March 2020 to February 2021.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 3).FirstOrDefault()
                        }
                    }
                },
                 new ClassGroup()
                {
                    ClassGroupId = 27,
                    ClassGroupName = "Kelas XI-IPA-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // Student 4 is enrolled for the whole year in XI-IPA-2. The same
                            // student is chosen below for the class-11 optional transport cost.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 4).FirstOrDefault()
                        }
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 28,
                    ClassGroupName = "Kelas XI-IPA-3",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 29,
                    ClassGroupName = "Kelas XI-IPA-4",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 30,
                    ClassGroupName = "Kelas XI-IPS-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 31,
                    ClassGroupName = "Kelas XI-IPS-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 32,
                    ClassGroupName = "Kelas XI-IPS-3",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 33,
                    ClassGroupName = "Kelas XI-IPS-4",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 34,
                    ClassGroupName = "Kelas XI-BHS-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 35,
                    ClassGroupName = "Kelas XI-BHS-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                }
            };
            // Only groups 26 and 27 bring enrollments, one each; the other eight XI groups start
            // empty.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // The XI groups are saved before the XII list replaces the variable.
            context.SaveChanges();

            // The XII batch follows the same ten-group layout as XI, on ClassLevelId 12, and puts
            // students 5 to 9 into the first two groups.
            classGroups = new List<ClassGroup>
            {
                 new ClassGroup()
                {
                    // Group 36 holds two enrollments, for students 5 and 6. Those two are also the
                    // choosers of the class-12 optional transport cost.
                    ClassGroupId = 36,
                    ClassGroupName = "Kelas XII-IPA-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // Each student in this group gets the full-year span of education year
                            // 3.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 5).FirstOrDefault()
                        },
                        new Enrollment()
                        {
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 6).FirstOrDefault()
                        }
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 37,
                    ClassGroupName = "Kelas XII-IPA-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                    {
                        new Enrollment()
                        {
                            // Group 37 holds three enrollments, for students 7, 8 and 9, each
                            // covering the full year.
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 7).FirstOrDefault()
                        },
                        new Enrollment()
                        {
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 8).FirstOrDefault()
                        },
                        new Enrollment()
                        {
                            EffectiveMonthFrom = educationYear.MonthFrom,
                            EffectiveYearFrom = educationYear.YearFrom,
                            EffectiveMonthTo = educationYear.MonthTo,
                            EffectiveYearTo = educationYear.YearTo,
                            Student = context.Students.Where(s=> s.StudentId == 9).FirstOrDefault()
                        }
                    }
                },
                new ClassGroup()
                {
                    ClassGroupId = 38,
                    ClassGroupName = "Kelas XII-IPA-3",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 39,
                    ClassGroupName = "Kelas XII-IPA-4",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 40,
                    ClassGroupName = "Kelas XII-IPS-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 41,
                    ClassGroupName = "Kelas XII-IPS-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 42,
                    ClassGroupName = "Kelas XII-IPS-3",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 43,
                    ClassGroupName = "Kelas XII-IPS-4",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 44,
                    ClassGroupName = "Kelas XII-BHS-1",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                },
                new ClassGroup()
                {
                    ClassGroupId = 45,
                    ClassGroupName = "Kelas XII-BHS-2",
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    EducationYear = educationYear,
                    Enrolments = new List<Enrollment>()
                }
            };
            // Adding the XII groups also inserts their five nested enrollments.
            classGroups.ForEach(s => context.ClassGroups.Add(s));
            // After this save every class group and enrollment exists, and the cost section below
            // adds only EducationCost rows and their links.
            context.SaveChanges();

            // The costs for class levels 10, 11 and 12 are collected in one list and saved
            // together at the end. Each level gets one monthly SPP cost per month-year of
            // educationYear, one mandatory lump-sum cost and one optional transport cost.
            var educationCosts = new List<EducationCost>();
            // MonthYears is read from the education year loaded above. Each entry supplies a name,
            // a year and a month for one SPP charge of 150000 on class level 10.
            foreach (var monthYear in educationYear.MonthYears)
            {
                // Each monthly charge is due on the 15th, a day that exists in every month.
                // DateTime accepts only months 1 to 12, so the cast of monthYear.Month must give a
                // calendar month number, or the constructor throws ArgumentOutOfRangeException.
                // For example, a March 2020 entry gives a due date of 15 March 2020.
                educationCosts.Add(new EducationCost
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                    Cost = 150000,
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            // The entry fee of 8000000 for class level 10 is due at the year's end month. YearTo
            // 2021 and MonthTo February give 15 February 2021.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                Cost = 8000000,
                CostName = "Biaya Masuk",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            // This is the only optional cost for class level 10. OptionalEducationCostChoosers is
            // a list queried from Students, so student 1 (enrolled in class X groups 16 and 19) is
            // linked as its only chooser.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 10).FirstOrDefault(),
                Cost = 1000000,
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 1).ToList()
            });


            // Class level 11 repeats the monthly pattern at 200000 per month. The same MonthYears
            // sequence is read again, so both levels get the same set of due dates.
            foreach (var monthYear in educationYear.MonthYears)
            {
                // The ClassLevel lookup runs a separate database query for every month entry, just
                // like the class-10 loop. Each query returns the same saved class level 11.
                educationCosts.Add(new EducationCost
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                    Cost = 200000,
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            // The re-registration fee for class level 11 is 5000000, due 15 February 2021 with
            // this education year.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                Cost = 5000000,
                CostName = "Registrasi Ulang",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            // The class-11 transport option costs 2000000. Its only chooser is student 4, who is
            // enrolled in XI-IPA-2.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 11).FirstOrDefault(),
                Cost = 2000000,
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 4).ToList()
            });

            // Class level 12 repeats the monthly pattern at 250000 per month, again one charge per
            // MonthYears entry.
            foreach (var monthYear in educationYear.MonthYears)
            {
                // Like the two loops above, this one sets no chooser list. All monthly SPP charges
                // are Mandatory.
                educationCosts.Add(new EducationCost
                {
                    ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                    Cost = 250000,
                    CostName = "SPP - " + monthYear.MonthYearName,
                    CostType = CostTypeEnum.Mandatory,
                    DueDate = new DateTime(monthYear.Year, (int)monthYear.Month, 15),
                    EducationYear = educationYear,
                    IsActive = true
                });
            }
            // The re-registration fee for class level 12 is 2000000, due 15 February 2021.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                Cost = 2000000,
                CostName = "Registrasi Ulang",
                CostType = CostTypeEnum.Mandatory,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true
            });
            // The class-12 transport option costs 2500000. The query matches StudentId 5 or 6, so
            // both students from XII-IPA-1 become choosers.
            educationCosts.Add(new EducationCost
            {
                ClassLevel = context.ClassLevels.Where(cl => cl.ClassLevelId == 12).FirstOrDefault(),
                Cost = 2500000,
                CostName = "Antar Jemput Wilayah Depok",
                CostType = CostTypeEnum.Optional,
                DueDate = new DateTime(educationYear.YearTo, (int)educationYear.MonthTo, 15),
                EducationYear = educationYear,
                IsActive = true,
                OptionalEducationCostChoosers = context.Students.Where(s => s.StudentId == 5 || s.StudentId == 6).ToList()
            });
            // Each cost is added with references to an already tracked class level, year and
            // students. Only the cost rows and their chooser links are new.
            educationCosts.ForEach(s => context.EducationCosts.Add(s));
            // This single save writes all costs and chooser links together. The earlier batches
            // were already committed by their own SaveChanges calls, so a failure here leaves them
            // in the database.
            context.SaveChanges();
        }
    }
}
