/*
 * Entity Framework 6 context over a LocalDB database attached from the app data folder, giving
 * access to license records and stored database connection settings. The constructor registers an
 * initializer that creates the database only when it does not exist yet, and seeds one
 * connection-settings row that points at a second LocalDB database.
 */
using ClassLibrary.Entities.Models;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;

namespace ClassLibrary.Entities.DataAccessLayer
{
    public class LicenseContext : DbContext
    {
        public LicenseContext()
            : base("Data Source=(LocalDb)\\MSSQLLocalDB;Initial Catalog=License;Integrated Security=SSPI;AttachDBFilename=|DataDirectory|\\License.mdf")
        {
            // Set before the context first touches the database, so that the first use can create
            // and seed it.
            Database.SetInitializer<LicenseContext>(new LicenseInitializer());
        }

        public DbSet<ApplicationLicense> ApplicationLicenses { get; set; }

        public DbSet<DatabaseConnectionString> DatabaseConnectionStrings { get; set; }
    }

    public class LicenseInitializer : CreateDatabaseIfNotExists<LicenseContext>
    {
        protected override void Seed(LicenseContext context)
        {
            var dbConnectionString = @"Data Source=(LocalDb)\MSSQLLocalDB;Initial Catalog=SPS;Integrated Security=SSPI;AttachDBFilename=|DataDirectory|\SPS.mdf";
            var databaseConnectionStrings = new List<DatabaseConnectionString>
            {
                 new DatabaseConnectionString()
                 {
                    // Current and pending types are both LocalDB with no scheduled change, so the
                    // seeded row starts with nothing to switch.
                    DatabaseType = DatabaseTypeEnum.MSSQL_LOCALDB,
                    MSSQLLocalDBConnectionString = @dbConnectionString,
                    MSSQLServerConnectionString = @"Server=sql-host.example\MSSQLSERVER;Database=SPS;User Id=sa;Password=<password>;",
                    MYSQLConnectionString = @"server=localhost;port=3306;database=SPS;uid=root;password=<password>",
                    DatabaseTypeChange = DatabaseTypeEnum.MSSQL_LOCALDB,
                    IsScheduledChange = false,
                    DBConnectionString = @dbConnectionString,  
                 },
            };

            databaseConnectionStrings.ForEach(s => context.DatabaseConnectionStrings.Add(s));

            // Seed runs only right after the database is created, so this row is inserted once.
            context.SaveChanges();
        }
    }
}
