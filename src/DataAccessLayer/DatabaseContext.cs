using ClassLibrary.Entities.Models;
using System.Data.Entity;

namespace ClassLibrary.Entities.DataAccessLayer
{
    /// <summary>
    /// The school database; the caller reads its connection string from the licence store and
    /// chooses the initializer (DatabaseInitializer or DatabaseTrialInitializer) before opening it.
    /// </summary>
    public class DatabaseContext : DbContext
    {
        public DatabaseContext(string connectionString)
            : base(connectionString)
        {
        }

        public DbSet<ApplicationModule> ApplicationModules { get; set; }

        public DbSet<User> Users { get; set; }

        public DbSet<EducationalLevel> EducationalLevels { get; set; }

        public DbSet<ClassLevel> ClassLevels { get; set; }

        public DbSet<Institution> Institutions { get; set; }

        public DbSet<InstitutionBranch> InstitutionBranches { get; set; }

        public DbSet<School> Schools { get; set; }

        public DbSet<Student> Students { get; set; }

        public DbSet<EducationYear> EducationYears { get; set; }

        public DbSet<ClassGroup> ClassGroups { get; set; }

        public DbSet<EducationCost> EducationCosts { get; set; }

        public DbSet<Payment> Payments { get; set; }

        public DbSet<PaymentCancellation> PaymentCancellations { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // A student may choose several optional fees, so the choosers form a link table
            // rather than a key on Student.
            modelBuilder.Entity<EducationCost>().HasMany(ec => ec.OptionalEducationCostChoosers).WithMany();
        }
    }
}
